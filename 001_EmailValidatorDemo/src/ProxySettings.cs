/*
 * A modal dialog for a proxy server, port, user name, password, domain, proxy type and HTTP
 * CONNECT authentication method. Each property reads or writes its control directly, so the values
 * live only in the controls. Built with a settings object, the dialog copies that object's proxy
 * values into the controls, and clicking OK copies the controls back into the same object. Built
 * without one, the caller sets and reads the properties itself, and OK writes nothing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ComponentPro.Net.Mail;
using MultipleThreads;

namespace EmailValidatorDemo
{
    /// <summary>
    /// Represents the Proxy Settings dialog.
    /// </summary>
    public class ProxySettings : Form
    {
        /// <summary>
        /// Null when the parameterless constructor built the dialog; btnOK_Click then skips the
        /// write-back.
        /// </summary>
        private readonly SettingInfo _settings;

        #region Properties

        public string ProxyServer
        {
            get { return txtServer.Text; }
            set { txtServer.Text = value; }
        }

        public int Port
        {
            // NumericUpDown holds a decimal, and its range of 0 to 65535 from InitializeComponent
            // fits an int.
            get { return (int)nudPort.Value; }
            // A port outside 0 to 65535 makes NumericUpDown throw ArgumentOutOfRangeException.
            set { nudPort.Value = value; }
        }

        public string UserName
        {
            get { return txtUserName.Text; }
            set { txtUserName.Text = value; }
        }

        public string Password
        {
            get { return txtPassword.Text; }
            set { txtPassword.Text = value; }
        }

        public string Domain
        {
            get { return txtDomain.Text; }
            set { txtDomain.Text = value; }
        }

        public ProxyType Type
        {
            // Unboxes the selected enum value, so an item must be selected; the constructors
            // select one. With no selection, unboxing the null throws.
            get { return (ProxyType)cbxType.SelectedItem; }
            set { cbxType.SelectedItem = value; }
        }

        public ProxyHttpConnectAuthMethod AuthenticationMethod
        {
            get { return (ProxyHttpConnectAuthMethod)cbxMethod.SelectedItem; }
            set { cbxMethod.SelectedItem = value; }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Initializes a new instance of ProxySettings; the caller sets and reads its properties.
        /// </summary>
        public ProxySettings()
        {
            InitializeComponent();

            // The lists must be filled before Type and AuthenticationMethod are set, because
            // SelectedItem can only pick an item already in Items. Cast<object> turns the Array
            // from GetValues into the object[] that AddRange takes.
            cbxType.Items.AddRange(Enum.GetValues(typeof(ProxyType)).Cast<object>().ToArray());
            cbxMethod.Items.AddRange(Enum.GetValues(typeof(ProxyHttpConnectAuthMethod)).Cast<object>().ToArray());
            Type = ProxyType.None;
            AuthenticationMethod = ProxyHttpConnectAuthMethod.NoAuth;
        }

        /// <summary>
        /// Initializes a new instance of ProxySettings that shows the settings and writes them back on OK.
        /// </summary>
        public ProxySettings(SettingInfo settings) : this()
        {
            // Runs after this(), so the combo boxes already hold every enum value. A ProxyPort
            // outside 0 to 65535 makes the Port setter throw.
            _settings = settings;
            ProxyServer = settings.ProxyServer;
            Port = settings.ProxyPort;
            UserName = settings.ProxyUser;
            Password = settings.ProxyPassword;
            Domain = settings.ProxyDomain;
            Type = settings.ProxyType;
            AuthenticationMethod = settings.ProxyMethod;
        }

        #endregion

        #region User Events

        /// <summary>
        /// btnOK carries DialogResult.OK and is the AcceptButton, so a click or the Enter key runs
        /// this handler and the form then closes. Cancel has no handler, which leaves the settings
        /// object as it was.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (_settings != null)
            {
                _settings.ProxyServer = ProxyServer;
                _settings.ProxyPort = Port;
                _settings.ProxyUser = UserName;
                _settings.ProxyPassword = Password;
                _settings.ProxyDomain = Domain;
                _settings.ProxyType = Type;
                _settings.ProxyMethod = AuthenticationMethod;
            }
        }

        #endregion

        #region Windows Form Designer generated code

        private IContainer components;
        private Label lblServer;
        private TextBox txtServer;
        private Label lblPort;
        private NumericUpDown nudPort;
        private Label lblUserName;
        private TextBox txtUserName;
        private Label lblPassword;
        private TextBox txtPassword;
        private Label lblDomain;
        private TextBox txtDomain;
        private Label lblType;
        private ComboBox cbxType;
        private Label lblMethod;
        private ComboBox cbxMethod;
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
        /// Lays out the controls. The password box masks its text with '*', and both combo boxes
        /// are DropDownList, so only the listed enum values can be picked.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            lblServer = new Label();
            txtServer = new TextBox();
            lblPort = new Label();
            nudPort = new NumericUpDown();
            lblUserName = new Label();
            txtUserName = new TextBox();
            lblPassword = new Label();
            txtPassword = new TextBox();
            lblDomain = new Label();
            txtDomain = new TextBox();
            lblType = new Label();
            cbxType = new ComboBox();
            lblMethod = new Label();
            cbxMethod = new ComboBox();
            btnOK = new Button();
            btnCancel = new Button();
            ((ISupportInitialize)nudPort).BeginInit();
            SuspendLayout();
            // 
            // lblServer
            // 
            lblServer.Location = new Point(12, 15);
            lblServer.Name = "lblServer";
            lblServer.Size = new Size(110, 13);
            lblServer.TabIndex = 0;
            lblServer.Text = "Proxy Server:";
            // 
            // txtServer
            // 
            txtServer.Location = new Point(128, 12);
            txtServer.Name = "txtServer";
            txtServer.Size = new Size(200, 20);
            txtServer.TabIndex = 1;
            // 
            // lblPort
            // 
            lblPort.Location = new Point(12, 41);
            lblPort.Name = "lblPort";
            lblPort.Size = new Size(110, 13);
            lblPort.TabIndex = 2;
            lblPort.Text = "Port:";
            // 
            // nudPort
            // 
            nudPort.Location = new Point(128, 38);
            nudPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            nudPort.Name = "nudPort";
            nudPort.Size = new Size(80, 20);
            nudPort.TabIndex = 3;
            // 
            // lblUserName
            // 
            lblUserName.Location = new Point(12, 67);
            lblUserName.Name = "lblUserName";
            lblUserName.Size = new Size(110, 13);
            lblUserName.TabIndex = 4;
            lblUserName.Text = "User Name:";
            // 
            // txtUserName
            // 
            txtUserName.Location = new Point(128, 64);
            txtUserName.Name = "txtUserName";
            txtUserName.Size = new Size(200, 20);
            txtUserName.TabIndex = 5;
            // 
            // lblPassword
            // 
            lblPassword.Location = new Point(12, 93);
            lblPassword.Name = "lblPassword";
            lblPassword.Size = new Size(110, 13);
            lblPassword.TabIndex = 6;
            lblPassword.Text = "Password:";
            // 
            // txtPassword
            // 
            txtPassword.Location = new Point(128, 90);
            txtPassword.Name = "txtPassword";
            txtPassword.PasswordChar = '*';
            txtPassword.Size = new Size(200, 20);
            txtPassword.TabIndex = 7;
            // 
            // lblDomain
            // 
            lblDomain.Location = new Point(12, 119);
            lblDomain.Name = "lblDomain";
            lblDomain.Size = new Size(110, 13);
            lblDomain.TabIndex = 8;
            lblDomain.Text = "Domain:";
            // 
            // txtDomain
            // 
            txtDomain.Location = new Point(128, 116);
            txtDomain.Name = "txtDomain";
            txtDomain.Size = new Size(200, 20);
            txtDomain.TabIndex = 9;
            // 
            // lblType
            // 
            lblType.Location = new Point(12, 145);
            lblType.Name = "lblType";
            lblType.Size = new Size(110, 13);
            lblType.TabIndex = 10;
            lblType.Text = "Proxy Type:";
            // 
            // cbxType
            // 
            cbxType.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxType.Location = new Point(128, 142);
            cbxType.Name = "cbxType";
            cbxType.Size = new Size(200, 21);
            cbxType.TabIndex = 11;
            // 
            // lblMethod
            // 
            lblMethod.Location = new Point(12, 172);
            lblMethod.Name = "lblMethod";
            lblMethod.Size = new Size(110, 13);
            lblMethod.TabIndex = 12;
            lblMethod.Text = "Authentication:";
            // 
            // cbxMethod
            // 
            cbxMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            cbxMethod.Location = new Point(128, 169);
            cbxMethod.Name = "cbxMethod";
            cbxMethod.Size = new Size(200, 21);
            cbxMethod.TabIndex = 13;
            // 
            // btnOK
            // 
            btnOK.DialogResult = DialogResult.OK;
            btnOK.Location = new Point(172, 205);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(75, 23);
            btnOK.TabIndex = 14;
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point(253, 205);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(75, 23);
            btnCancel.TabIndex = 15;
            btnCancel.Text = "Cancel";
            // 
            // ProxySettings
            // 
            AcceptButton = btnOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size(340, 240);
            Controls.Add(lblServer);
            Controls.Add(txtServer);
            Controls.Add(lblPort);
            Controls.Add(nudPort);
            Controls.Add(lblUserName);
            Controls.Add(txtUserName);
            Controls.Add(lblPassword);
            Controls.Add(txtPassword);
            Controls.Add(lblDomain);
            Controls.Add(txtDomain);
            Controls.Add(lblType);
            Controls.Add(cbxType);
            Controls.Add(lblMethod);
            Controls.Add(cbxMethod);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ProxySettings";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Proxy Settings";
            ((ISupportInitialize)nudPort).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
