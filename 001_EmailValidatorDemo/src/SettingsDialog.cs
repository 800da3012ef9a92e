/*
 * A modal dialog that edits an EmailValidator's SMTP, DNS, cache, validation level and syntax
 * pattern settings, plus the paths of a black list file and a white list file. The constructor
 * copies the validator's values and the two paths into the controls. Clicking OK writes the values
 * straight back into that same validator and stores the two paths, which the caller then reads
 * through BlackListFile and WhiteListFile. Cancel changes nothing. The paths are only text here;
 * no list is loaded.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentPro.Net;

namespace EmailValidatorDemo
{
    /// <summary>
    /// Represents the Settings dialog where the validator settings are configured.
    /// </summary>
    public class SettingsDialog : Form
    {
        /// <summary>
        /// The validator is edited in place and the dialog keeps no copy of its settings, so the
        /// changes made on OK land on the caller's object.
        /// </summary>
        private readonly EmailValidator _validator;
        /// <summary>
        /// These hold the paths passed in until OK replaces them with the text boxes' contents.
        /// </summary>
        private string _whiteListFile;
        private string _blackListFile;

        #region Properties

        /// <summary>
        /// The black list file, changed only when the dialog is confirmed.
        /// </summary>
        public string BlackListFile
        {
            get { return _blackListFile; }
        }

        /// <summary>
        /// The white list file, changed only when the dialog is confirmed.
        /// </summary>
        public string WhiteListFile
        {
            get { return _whiteListFile; }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of SettingsDialog that shows the validator settings and writes them back on OK.
        /// </summary>
        public SettingsDialog(EmailValidator validator, string whiteListFile, string blackListFile)
        {
            InitializeComponent();

            _validator = validator;
            _whiteListFile = whiteListFile;
            _blackListFile = blackListFile;

            // Filled before the level is selected below, since SelectedItem only picks an item
            // already in Items.
            cbxLevel.Items.AddRange(Enum.GetValues(typeof(ValidationLevel)).Cast<object>().ToArray());
            txtFrom.Text = validator.SmtpFromEmail;
            txtHeloDomain.Text = validator.SmtpHeloDomain;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside its range, so the
            // validator's values must fit the ranges from InitializeComponent. Those ranges are
            // port 1 to 65535, timeouts 0 to 600000 ms and cache timeout 0 to 100000 minutes. For
            // example, a port of 25 and timeouts of 15000 fit, while a port of 0 throws.
            nudSmtpPort.Value = validator.SmtpPort;
            nudSmtpTimeout.Value = validator.SmtpTimeout;
            nudDnsTimeout.Value = validator.DnsTimeout;
            cbxLevel.SelectedItem = validator.ValidationLevel;
            chkUseCache.Checked = validator.UseMailExchangeRecordCache;
            nudCacheTimeout.Value = validator.MailExchangeRecordCacheTimeout;
            txtPattern.Text = validator.EmailSyntaxPattern;
            // OK reads back the text boxes, not the fields, so typed edits and Browse choices take
            // effect only on OK.
            txtBlackList.Text = blackListFile;
            txtWhiteList.Text = whiteListFile;
        }

        #endregion

        #region User Events

        /// <summary>
        /// Writes every control back into the validator, then replaces the two stored paths. It
        /// runs before the form closes because btnOK carries DialogResult.OK. The level cast needs
        /// a selected item, which the constructor set.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            _validator.SmtpFromEmail = txtFrom.Text;
            _validator.SmtpHeloDomain = txtHeloDomain.Text;
            _validator.SmtpPort = (int)nudSmtpPort.Value;
            _validator.SmtpTimeout = (int)nudSmtpTimeout.Value;
            _validator.DnsTimeout = (int)nudDnsTimeout.Value;
            _validator.ValidationLevel = (ValidationLevel)cbxLevel.SelectedItem;
            _validator.UseMailExchangeRecordCache = chkUseCache.Checked;
            _validator.MailExchangeRecordCacheTimeout = (int)nudCacheTimeout.Value;
            _validator.EmailSyntaxPattern = txtPattern.Text;
            _blackListFile = txtBlackList.Text;
            _whiteListFile = txtWhiteList.Text;
        }

        private void btnBrowseBlackList_Click(object sender, EventArgs e)
        {
            BrowseListFile(txtBlackList, "Select Black List File");
        }

        private void btnBrowseWhiteList_Click(object sender, EventArgs e)
        {
            BrowseListFile(txtWhiteList, "Select White List File");
        }

        /// <summary>
        /// Shared by both Browse buttons. It opens a file dialog that starts at the path already in
        /// the box, and only an OK choice replaces that text; Cancel leaves it unchanged.
        /// </summary>
        private static void BrowseListFile(TextBox textBox, string title)
        {
            var openFileDialog = new OpenFileDialog();

            try
            {
                openFileDialog.FileName = textBox.Text;
                openFileDialog.Filter = "List File (*.txt)|*.txt|All files (*.*)|*.*";
                // Index 1 is the first filter pair, so .txt files are shown first and All files
                // stays selectable.
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = title;

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                textBox.Text = openFileDialog.FileName;
            }
            catch
            {
                // Any exception from setting up or showing the dialog ends here. The message names
                // whatever file name the dialog held at that point.
                MessageBox.Show(openFileDialog.FileName + @" is not a valid list file", @"Error");
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private Label lblFrom;
        private TextBox txtFrom;
        private Label lblHeloDomain;
        private TextBox txtHeloDomain;
        private Label lblSmtpPort;
        private NumericUpDown nudSmtpPort;
        private Label lblSmtpTimeout;
        private NumericUpDown nudSmtpTimeout;
        private Label lblDnsTimeout;
        private NumericUpDown nudDnsTimeout;
        private Label lblLevel;
        private ComboBox cbxLevel;
        private CheckBox chkUseCache;
        private Label lblCacheTimeout;
        private NumericUpDown nudCacheTimeout;
        private Label lblPattern;
        private TextBox txtPattern;
        private Label lblBlackList;
        private TextBox txtBlackList;
        private Button btnBrowseBlackList;
        private Label lblWhiteList;
        private TextBox txtWhiteList;
        private Button btnBrowseWhiteList;
        private Button btnOK;
        private Button btnCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the ranges that the constructor's values must fit. OK and Cancel are the Accept and
        /// Cancel buttons, so Enter runs btnOK_Click, and Esc closes the dialog without writing
        /// anything back.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblFrom = new Label();
            txtFrom = new TextBox();
            lblHeloDomain = new Label();
            txtHeloDomain = new TextBox();
            lblSmtpPort = new Label();
            nudSmtpPort = new NumericUpDown();
            lblSmtpTimeout = new Label();
            nudSmtpTimeout = new NumericUpDown();
            lblDnsTimeout = new Label();
            nudDnsTimeout = new NumericUpDown();
            lblLevel = new Label();
            cbxLevel = new ComboBox();
            chkUseCache = new CheckBox();
            lblCacheTimeout = new Label();
            nudCacheTimeout = new NumericUpDown();
            lblPattern = new Label();
            txtPattern = new TextBox();
            lblBlackList = new Label();
            txtBlackList = new TextBox();
            btnBrowseBlackList = new Button();
            lblWhiteList = new Label();
            txtWhiteList = new TextBox();
            btnBrowseWhiteList = new Button();
            btnOK = new Button();
            btnCancel = new Button();
            ((ISupportInitialize)nudSmtpPort).BeginInit();
            ((ISupportInitialize)nudSmtpTimeout).BeginInit();
            ((ISupportInitialize)nudDnsTimeout).BeginInit();
            ((ISupportInitialize)nudCacheTimeout).BeginInit();
            SuspendLayout();
            // 
            // lblFrom
            // 
            lblFrom.Location = new Point(12, 15);
            lblFrom.Name = "lblFrom";
            lblFrom.Size = new Size(130, 13);
            lblFrom.TabIndex = 0;
            lblFrom.Text = "From Email:";
            // 
            // txtFrom
            // 
            txtFrom.Location = new Point(148, 12);
            txtFrom.Name = "txtFrom";
            txtFrom.Size = new Size(300, 20);
            txtFrom.TabIndex = 1;
            // 
            // lblHeloDomain
            // 
            lblHeloDomain.Location = new Point(12, 41);
            lblHeloDomain.Name = "lblHeloDomain";
            lblHeloDomain.Size = new Size(130, 13);
            lblHeloDomain.TabIndex = 2;
            lblHeloDomain.Text = "HELO Domain:";
            // 
            // txtHeloDomain
            // 
            txtHeloDomain.Location = new Point(148, 38);
            txtHeloDomain.Name = "txtHeloDomain";
            txtHeloDomain.Size = new Size(300, 20);
            txtHeloDomain.TabIndex = 3;
            // 
            // lblSmtpPort
            // 
            lblSmtpPort.Location = new Point(12, 67);
            lblSmtpPort.Name = "lblSmtpPort";
            lblSmtpPort.Size = new Size(130, 13);
            lblSmtpPort.TabIndex = 4;
            lblSmtpPort.Text = "SMTP Port:";
            // 
            // nudSmtpPort
            // 
            nudSmtpPort.Location = new Point(148, 64);
            nudSmtpPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudSmtpPort.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nudSmtpPort.Name = "nudSmtpPort";
            nudSmtpPort.Size = new Size(80, 20);
            nudSmtpPort.TabIndex = 5;
            nudSmtpPort.Value = new decimal(new int[] { 25, 0, 0, 0 });
            // 
            // lblSmtpTimeout
            // 
            lblSmtpTimeout.Location = new Point(12, 93);
            lblSmtpTimeout.Name = "lblSmtpTimeout";
            lblSmtpTimeout.Size = new Size(130, 13);
            lblSmtpTimeout.TabIndex = 6;
            lblSmtpTimeout.Text = "SMTP Timeout (ms):";
            // 
            // nudSmtpTimeout
            // 
            nudSmtpTimeout.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            nudSmtpTimeout.Location = new Point(148, 90);
            nudSmtpTimeout.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            nudSmtpTimeout.Name = "nudSmtpTimeout";
            nudSmtpTimeout.Size = new Size(80, 20);
            nudSmtpTimeout.TabIndex = 7;
            // 
            // lblDnsTimeout
            // 
            lblDnsTimeout.Location = new Point(12, 119);
            lblDnsTimeout.Name = "lblDnsTimeout";
            lblDnsTimeout.Size = new Size(130, 13);
            lblDnsTimeout.TabIndex = 8;
            lblDnsTimeout.Text = "DNS Timeout (ms):";
            // 
            // nudDnsTimeout
            // 
            nudDnsTimeout.Increment = new decimal(new int[] { 1000, 0, 0, 0 });
            nudDnsTimeout.Location = new Point(148, 116);
            nudDnsTimeout.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            nudDnsTimeout.Name = "nudDnsTimeout";
            nudDnsTimeout.Size = new Size(80, 20);
            nudDnsTimeout.TabIndex = 9;
            // 
            // lblLevel
            // 
            lblLevel.Location = new Point(12, 145);
            lblLevel.Name = "lblLevel";
            lblLevel.Size = new Size(130, 13);
            lblLevel.TabIndex = 10;
            lblLevel.Text = "Validation Level:";
            // 
            // cbxLevel
            // 
            cbxLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxLevel.Location = new Point(148, 142);
            cbxLevel.Name = "cbxLevel";
            cbxLevel.Size = new Size(200, 21);
            cbxLevel.TabIndex = 11;
            // 
            // chkUseCache
            // 
            chkUseCache.Location = new Point(12, 169);
            chkUseCache.Name = "chkUseCache";
            chkUseCache.Size = new Size(300, 20);
            chkUseCache.TabIndex = 12;
            chkUseCache.Text = "Cache Mail Exchange Records";
            // 
            // lblCacheTimeout
            // 
            lblCacheTimeout.Location = new Point(12, 198);
            lblCacheTimeout.Name = "lblCacheTimeout";
            lblCacheTimeout.Size = new Size(130, 13);
            lblCacheTimeout.TabIndex = 13;
            lblCacheTimeout.Text = "Cache Timeout (min):";
            // 
            // nudCacheTimeout
            // 
            nudCacheTimeout.Location = new Point(148, 195);
            nudCacheTimeout.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            nudCacheTimeout.Name = "nudCacheTimeout";
            nudCacheTimeout.Size = new Size(80, 20);
            nudCacheTimeout.TabIndex = 14;
            // 
            // lblPattern
            // 
            lblPattern.Location = new Point(12, 224);
            lblPattern.Name = "lblPattern";
            lblPattern.Size = new Size(130, 13);
            lblPattern.TabIndex = 15;
            lblPattern.Text = "Email Syntax Pattern:";
            // 
            // txtPattern
            // 
            txtPattern.Location = new Point(148, 221);
            txtPattern.Name = "txtPattern";
            txtPattern.Size = new Size(300, 20);
            txtPattern.TabIndex = 16;
            // 
            // lblBlackList
            // 
            lblBlackList.Location = new Point(12, 250);
            lblBlackList.Name = "lblBlackList";
            lblBlackList.Size = new Size(130, 13);
            lblBlackList.TabIndex = 17;
            lblBlackList.Text = "Black List File:";
            // 
            // txtBlackList
            // 
            txtBlackList.Location = new Point(148, 247);
            txtBlackList.Name = "txtBlackList";
            txtBlackList.Size = new Size(238, 20);
            txtBlackList.TabIndex = 18;
            // 
            // btnBrowseBlackList
            // 
            btnBrowseBlackList.Location = new Point(392, 247);
            btnBrowseBlackList.Name = "btnBrowseBlackList";
            btnBrowseBlackList.Size = new Size(56, 20);
            btnBrowseBlackList.TabIndex = 19;
            btnBrowseBlackList.Text = "Browse";
            btnBrowseBlackList.Click += btnBrowseBlackList_Click;
            // 
            // lblWhiteList
            // 
            lblWhiteList.Location = new Point(12, 276);
            lblWhiteList.Name = "lblWhiteList";
            lblWhiteList.Size = new Size(130, 13);
            lblWhiteList.TabIndex = 20;
            lblWhiteList.Text = "White List File:";
            // 
            // txtWhiteList
            // 
            txtWhiteList.Location = new Point(148, 273);
            txtWhiteList.Name = "txtWhiteList";
            txtWhiteList.Size = new Size(238, 20);
            txtWhiteList.TabIndex = 21;
            // 
            // btnBrowseWhiteList
            // 
            btnBrowseWhiteList.Location = new Point(392, 273);
            btnBrowseWhiteList.Name = "btnBrowseWhiteList";
            btnBrowseWhiteList.Size = new Size(56, 20);
            btnBrowseWhiteList.TabIndex = 22;
            btnBrowseWhiteList.Text = "Browse";
            btnBrowseWhiteList.Click += btnBrowseWhiteList_Click;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(292, 310);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 23;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(373, 310);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 24;
            btnCancel.Text = "Cancel";
            // 
            // SettingsDialog
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(460, 345);
            Controls.Add(lblFrom);
            Controls.Add(txtFrom);
            Controls.Add(lblHeloDomain);
            Controls.Add(txtHeloDomain);
            Controls.Add(lblSmtpPort);
            Controls.Add(nudSmtpPort);
            Controls.Add(lblSmtpTimeout);
            Controls.Add(nudSmtpTimeout);
            Controls.Add(lblDnsTimeout);
            Controls.Add(nudDnsTimeout);
            Controls.Add(lblLevel);
            Controls.Add(cbxLevel);
            Controls.Add(chkUseCache);
            Controls.Add(lblCacheTimeout);
            Controls.Add(nudCacheTimeout);
            Controls.Add(lblPattern);
            Controls.Add(txtPattern);
            Controls.Add(lblBlackList);
            Controls.Add(txtBlackList);
            Controls.Add(btnBrowseBlackList);
            Controls.Add(lblWhiteList);
            Controls.Add(txtWhiteList);
            Controls.Add(btnBrowseWhiteList);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "SettingsDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Settings";
            ((ISupportInitialize)nudSmtpPort).EndInit();
            ((ISupportInitialize)nudSmtpTimeout).EndInit();
            ((ISupportInitialize)nudDnsTimeout).EndInit();
            ((ISupportInitialize)nudCacheTimeout).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
