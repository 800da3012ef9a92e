using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using ComponentPro;
using ComponentPro.Net;
using ComponentPro.Net.Mail;

namespace EmailValidatorDemo
{
    /// <summary>
    /// Represents the Main form.
    /// </summary>
    public class Main : Form
    {

        private readonly bool _exception;
        private string _blackListFile;
        private string _whiteListFile;
        private int _selectedTabIndex;
        private string _dataDir;
        private int _processed;
        private int _passed;

        #region Properties
        public string DataDir
        {
            get
            {
                if (_dataDir == null)
                {
                    _dataDir = AppDomain.CurrentDomain.BaseDirectory + @"..\..\Data";
                    if (!Directory.Exists(_dataDir))
                    {
                        _dataDir = AppDomain.CurrentDomain.BaseDirectory + @"Data";
                    }                 
                }
                return _dataDir;
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Initializes a new instance of Main.
        /// </summary>
        public Main()
        {
            try
            {
                InitializeComponent();
            }
            catch (ComponentPro.Licensing.EmailValidator.UltimateLicenseException ex)
            {
                MessageBox.Show(ex.Message);
                _exception = true;
                return;
            }

           
            
            string dataFile = DataDir  + @"\EmailList.txt";

            txtEmailListFile.Text = dataFile;
            txtEmailListThread.Text = dataFile;

            emailValidator.ValidateCompleted += sfbEmailValidator_ValidateCompleted;
            emailValidator.ValidateEmailsCompleted += sfbEmailValidator_ValidateTextFileCompleted;
            emailValidator.GetMailExchangeRecordsCompleted +=
                sfbEmailValidator_GetMailExchangeRecordsCompleted;
        }

        #endregion

        #region Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            if (_exception)
            {
                Close();
                return;
            }

            LoadConfig();
        }

        protected override void OnClosing(CancelEventArgs e)
        {
            if (!_exception)
                SaveConfig();
            base.OnClosing(e);
        }

        private void LoadConfig()
        {
            _blackListFile = (string)Util.GetProperty("BlackList", DataDir + @"\BlackList.txt");
            _whiteListFile = (string)Util.GetProperty("WhiteList", DataDir + @"\WhiteList.txt");
            emailValidator.SmtpFromEmail = (string)Util.GetProperty("From", "someone@microsoft.com");
            emailValidator.SmtpHeloDomain = (string)Util.GetProperty("FromDomain", "microsoft.com");
            emailValidator.SmtpPort = Util.GetIntProperty("SmtpPort", 25);
            emailValidator.SmtpTimeout = Util.GetIntProperty("Timeout", 15000);
            emailValidator.DnsTimeout = Util.GetIntProperty("DnsTimeout", 15000);
            emailValidator.ValidationLevel = (ValidationLevel)Util.GetIntProperty("Level", (int)ValidationLevel.EmailExistenceInformation);
            emailValidator.UseMailExchangeRecordCache = (Util.GetIntProperty("UseMailExchangeRecordCache", 1) == 1);
            emailValidator.EmailSyntaxPattern = (string)Util.GetProperty("Pattern", @"^[\w-\.]{1,}\@([\da-zA-Z-]{1,}\.){1,}[\da-zA-Z-]{2,3}$");
            emailValidator.MailExchangeRecordCacheTimeout = Util.GetIntProperty("MailExchangeRecordCacheTimeout", 30);


            emailValidator.ProxyHost = (string)Util.GetProperty("ProxyHost", string.Empty);
            emailValidator.ProxyPort = Util.GetIntProperty("ProxyPort", 1080);
            emailValidator.ProxyUserName = (string)Util.GetProperty("ProxyUser", string.Empty);
            emailValidator.ProxyPassword = (string)Util.GetProperty("ProxyPass", string.Empty);
            emailValidator.ProxyDomain = (string)Util.GetProperty("ProxyDomain", string.Empty);
            emailValidator.ProxyHttpConnectAuthMethodMethod = (ProxyHttpConnectAuthMethod)Util.GetIntProperty("ProxyAuth", (int)ProxyHttpConnectAuthMethod.NoAuth);
            emailValidator.ProxyType = (ProxyType)Util.GetIntProperty("ProxyType", (int)ProxyType.None);
        }

        private void SaveConfig()
        {
            Util.SaveProperty("BlackList", _blackListFile);
            Util.SaveProperty("WhiteList", _whiteListFile);
            Util.SaveProperty("From", emailValidator.SmtpFromEmail);
            Util.SaveProperty("FromDomain", emailValidator.SmtpHeloDomain);
            Util.SaveProperty("SmtpPort", emailValidator.SmtpPort);
            Util.SaveProperty("Timeout", emailValidator.SmtpTimeout);
            Util.SaveProperty("DnsTimeout", emailValidator.DnsTimeout);
            Util.SaveProperty("Level", (int)emailValidator.ValidationLevel);
            Util.SaveProperty("UseMailExchangeRecordCache", (emailValidator.UseMailExchangeRecordCache ? 1 : 0));
            Util.SaveProperty("Pattern", emailValidator.EmailSyntaxPattern);
            Util.SaveProperty("MailExchangeRecordCacheTimeout", emailValidator.MailExchangeRecordCacheTimeout);

            Util.SaveProperty("ProxyHost", emailValidator.ProxyHost);
            Util.SaveProperty("ProxyPort", emailValidator.ProxyPort);
            Util.SaveProperty("ProxyUser", emailValidator.ProxyUserName);
            Util.SaveProperty("ProxyPass", emailValidator.ProxyPassword);
            Util.SaveProperty("ProxyDomain", emailValidator.ProxyDomain);
            Util.SaveProperty("ProxyAuth", (int)emailValidator.ProxyHttpConnectAuthMethodMethod);
            Util.SaveProperty("ProxyType", (int)emailValidator.ProxyType);
        }

        // Log the messages passed back from the EmailValidator
        private void sfbEmailValidator_MessageLogging(object sender, EmailValidatorLogEventArgs e)
        {
            if (!IsDisposed)
            {
                Invoke(new EventHandler<EmailValidatorLogEventArgs>(MessageLogging), sender, e);
            }
        }

        
        private void MessageLogging(object sender, EmailValidatorLogEventArgs e)
        {
            string messageInfo = e.SmtpTranscript.Replace("\r\n", string.Empty);

            AdvancedLog(messageInfo, e.ThreadId);
        }

        private void AdvancedLog(string msg, int threadId)
        {
            switch (_selectedTabIndex)
            {
                case 0:
                    lst1AdvancedLog.Items.Add(msg);
                    break;
                case 1:
                    lst2AdvancedLog.Items.Add(msg);
                    break;
                case 2:
                    ListBox listBox = threadId == 0 ?
                                            lst3AdvancedLog : lst4AdvancedLog;
                    listBox.Items.Add(msg);
                    listBox.Invalidate();
                    break;
            }
        }

        private void Log(string msg, int threadId)
        {
            switch (_selectedTabIndex)
            {
                case 0:
                    lst1Log.Items.Add(msg);
                    break;
                case 1:
                    lst2Log.Items.Add(msg);
                    break;
                case 2:
                    ListBox listBox = threadId == 0 ?
                                            lst3Log : lst4Log;
                    listBox.Items.Add(msg);
                    listBox.Invalidate();
                    break;
            }
        }

        // Handles the EmailValidated event
        private void sfbEmailValidator_EmailValidated(object sender, EmailValidatedEventArgs e)
        {           
            if (!IsDisposed)
            {
                Invoke(new EventHandler<EmailValidatedEventArgs>(EmailValidated), sender, e);
            }
        }

        private void EmailValidated(object sender, EmailValidatedEventArgs e)
        {
            if(e.Error != null)
            {
                AdvancedLog(String.Format("Email '{0}' validated at level {1} with error: {2}.", e.EmailAddress, e.ValidatedLevel, e.Error.Message),
                    e.ThreadId);

                Log(String.Format("    Mailbox '{0}' is invalid - completed with error: {1}", e.EmailAddress, e.Error.Message), e.ThreadId);
            }
            else
            {
                AdvancedLog(string.Format("Email '{0}' validated at level {1}.", e.EmailAddress, e.ValidatedLevel), e.ThreadId);

                if (e.ValidatedLevel == ValidationLevel.CompletedSuccessfully)
                {
                    Log(String.Format("    Completed successfully - Mailbox {0} is valid", e.EmailAddress), e.ThreadId);
                    _passed++;
                }
                else
                {
                    Log(String.Format("    Mailbox '{0}' is invalid - completed at level: {1}", e.EmailAddress, e.ValidatedLevel), e.ThreadId);
                }
            }

            AdvancedLog("------------------------------------", e.ThreadId);
            Log("----------------", e.ThreadId);
            _processed++;
        }

        private void LoadBlackAndWhiteListFiles()
        {

            if (!String.IsNullOrEmpty(_blackListFile))
            {
                try
                {
                    emailValidator.BlackList.LoadFromFile(_blackListFile);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load: " + _blackListFile + "\r\n" + ex.Message);
                }
            }
            else
            {
                emailValidator.BlackList.Clear();
            }
            if (!String.IsNullOrEmpty(_whiteListFile))
            {
                try
                {
                    emailValidator.WhiteList.LoadFromFile(_whiteListFile);
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Unable to load: " + _whiteListFile + "\r\n" + ex.Message);
                }
            }
            else
            {
                emailValidator.WhiteList.Clear();
            }
        }
        #endregion

        #region User Events

        //Shows the Settings dialog where settings are configured
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var settingsDialog = new SettingsDialog(emailValidator, _whiteListFile, _blackListFile);
            settingsDialog.ShowDialog();
            _blackListFile = settingsDialog.BlackListFile;
            _whiteListFile = settingsDialog.WhiteListFile;

            EmailValidator.ClearDnsCache();
        }

        //Link click for Mail Exchange records
        private void lblSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsToolStripMenuItem_Click(null, null);
        }

        //Form controlling
        private void EnableDialog(bool enable)
        {
            toolbarMain.Enabled = enable;
            Util.EnableCloseButton(this, enable);
        }

        // Tab: Mail Exchange Records
        private void EnableMailXChangeRecord(bool enable)
        {
            EnableDialog(enable);
            lblSettings.Enabled = enable;
            tpValidateSingleEmail.Enabled = enable;
            tpEmails.Enabled = enable;
            tpMultipleThreads.Enabled = enable;
            btnGet.Enabled = enable;
            txtMXServerAddress.Enabled = enable;
        }

        private void btnGet_Click(object sender, EventArgs e)
        {
            _selectedTabIndex = 3;
            lstMXRecords.Items.Clear();
            EnableMailXChangeRecord(false);
            emailValidator.GetMailExchangeRecordsAsync(txtMXServerAddress.Text);
        }

        private void ShowResult(MailExchangeRecord[] result)
        {
            foreach (MailExchangeRecord rec in result)
            {
                lstMXRecords.Items.Add(rec.ToString());
            }

            if (lstMXRecords.Items.Count == 0)
            {
                MessageBox.Show("No MX Records found", "ComponentPro Email Validator",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        // Handle the completion of the async operation
        private void sfbEmailValidator_GetMailExchangeRecordsCompleted(object sender, ExtendedAsyncCompletedEventArgs<MailExchangeRecord[]> e)
        {

            if (e.Error != null)
            {
                Util.ShowError(e.Error);
            }
            else
            {
                ShowResult(e.Result);
            }
            EnableMailXChangeRecord(true);
        }

        // Tab: Validate Single Email Address
        private void EnableSingleMode(bool enable)
        {
            EnableDialog(enable);
            lnkSettingsSingle.Enabled = enable;
            tpEmails.Enabled = enable;
            tpGetMxRecords.Enabled = enable;
            tpMultipleThreads.Enabled = enable;
            txtEmailSingle.Enabled = enable;
            btnValidateSingle.Text = enable ? "Validate" : "Stop";

            if (enable)
            {
                btnValidateSingle.Enabled = true;
            }
        }

        // Begins the validation of the email address
        private void btnValidateSingle_Click(object sender, EventArgs e)
        {
            if (btnValidateSingle.Text == "Validate")
            {
                _selectedTabIndex = 0;
                lst1AdvancedLog.Items.Clear();
                lst1Log.Items.Clear();

                EnableSingleMode(false);

                LoadBlackAndWhiteListFiles();
                emailValidator.ValidateAsync(txtEmailSingle.Text);
            }
            else
            {
                btnValidateSingle.Enabled = false;

                emailValidator.Cancel();
            }
        }

        // Handles the completion of the async operation
        private void ShowSingleEmailResult(ValidationLevel level)
        {
            MessageBox.Show("E-mail address validation completed at level: " + level.ToString(),
                   "Email Validator Demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void sfbEmailValidator_ValidateCompleted(object sender, ExtendedAsyncCompletedEventArgs<ValidationLevel> e)
        {
            if (e.Error != null)
            {
                Util.ShowError(e.Error);
            }
            else
            {
                ShowSingleEmailResult(e.Result);
            }
            EnableSingleMode(true);
        }

        // Tab: Validate Email List
        private void EnableValidateFile(bool enable)
        {
            EnableDialog(enable);
            lnkSettingsEmailList.Enabled = enable;
            tpGetMxRecords.Enabled = enable;
            tpMultipleThreads.Enabled = enable;
            tpValidateSingleEmail.Enabled = enable;
            txtEmailListFile.Enabled = enable;
            btnBrowseListFile.Enabled = enable;           
            btnValidateFile.Text = enable ? "Validate" : "Stop";
            if (enable)
            {
                btnValidateFile.Enabled = true;
            }
        }

        private void btnValidateFile_Click(object sender, EventArgs e)
        {
            if (btnValidateFile.Text == "Validate")
            {
                _selectedTabIndex = 1;
                lst2AdvancedLog.Items.Clear();
                lst2Log.Items.Clear();

                EnableValidateFile(false);

                LoadBlackAndWhiteListFiles();
                _processed = 0;
                _passed = 0;
                emailValidator.ValidateTextFileAsync(txtEmailListFile.Text);
            }
            else
            {
                btnValidateFile.Enabled = false;

                emailValidator.Cancel();
            }
        }
       
        private void ShowSummary()
        {
            MessageBox.Show(
                String.Format("E-mail addresses validation has completed. {0} email(s) processed, {1} passed.",
                    _processed, _passed),
                   "Email Validator Demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        //Completes the validation process
        private void sfbEmailValidator_ValidateTextFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                Util.ShowError(e.Error);
            }
            else
            {
                ShowSummary();   
            }

            EnableValidateFile(true);
        }

        // Tab: Multiple Threads
        private void EnableValidateWithThreads(bool enable)
        {
            EnableDialog(enable);
            lnkMultiThreadsSettings.Enabled = enable;
            tpEmails.Enabled = enable;
            tpGetMxRecords.Enabled = enable;
            tpValidateSingleEmail.Enabled = enable;
            txtEmailListThread.Enabled = enable;
            btnBrowseThread.Enabled = enable;
            btnValidateThreads.Text = enable ? "Validate" : "Stop";

            if (enable)
            {
                btnValidateThreads.Enabled = true;
            }
        }

        private void btnValidateThreads_Click(object sender, EventArgs e)
        {
            if (btnValidateThreads.Text == "Validate")
            {
                _selectedTabIndex = 2;
                lst3AdvancedLog.Items.Clear(); 
                lst4AdvancedLog.Items.Clear();
                lst3Log.Items.Clear();
                lst4Log.Items.Clear();

                try
                {
                    EnableValidateWithThreads(false);

                    LoadBlackAndWhiteListFiles();                  
                    emailValidator.MultiThreadsValidateTextFile(txtEmailListThread.Text, 2, true);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    EnableValidateWithThreads(true);
                }
            }
            else
            {
                 btnValidateThreads.Enabled = false;

                 emailValidator.Cancel();
            }
        }

        private void sfbEmailValidator_ThreadsCompleted(object sender, EmailValidatorThreadsCompletedEventArgs e)
        {
            if (!IsDisposed)
            {
                Invoke(new EventHandler<EmailValidatorThreadsCompletedEventArgs>(ThreadsCompleted), sender, e);
            }
        }

        private void ThreadsCompleted(object sender, EmailValidatorThreadsCompletedEventArgs e)
        {            
            EnableValidateWithThreads(true);

            var errors = new StringBuilder();  

            foreach (EmailValidatorThreadInfo info in e.Result)
            {
                if (info.LastException != null)
                {
                    errors.AppendFormat("\r\nThread {0} error: {1}", info.ThreadId,info.LastException.Message);
                }
            }         

            MessageBox.Show("Multi-threads validation completed!" + errors + 
                String.Format("\r\n{0} email(s) processed, {1} passed", e.EmailsProcessed, e.EmailsPassed),
                "Email Validator Demo", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void sfbEmailValidator_ThreadCompleted(object sender, EmailValidatorThreadCompletedEventArgs e)
        {
            if (!IsDisposed)
            {
                Invoke(new EventHandler<EmailValidatorThreadCompletedEventArgs>(ThreadCompleted), sender, e);
            }
        }

        private void ThreadCompleted(object sender, EmailValidatorThreadCompletedEventArgs e)
        {
            Log(String.Format("Validation completed. {0} email(s) processed, {1} passed",
                e.EmailsProcessed,e.EmailsPassed), e.ThreadId);

            if (e.LastException != null)
            {              
                Log("Last error: " + e.LastException.Message, e.ThreadId);
            }
        }

        private void lnkSettingsSingle_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsToolStripMenuItem_Click(null, null);
        }

        private void lnkMultiThreadsSettings_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsToolStripMenuItem_Click(null, null);
        }

        private void btnBrowseListFile_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();

            try
            {
                openFileDialog.FileName = txtEmailListFile.Text;
                openFileDialog.Filter = "List File (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = @"Select Email List File";

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                txtEmailListFile.Text = openFileDialog.FileName;
            }
            catch
            {
                MessageBox.Show(openFileDialog.FileName + @" is not a valid address list", @"Error");
            }
        }

        private void btnBrowseThread_Click(object sender, EventArgs e)
        {
            var openFileDialog = new OpenFileDialog();

            try
            {
                openFileDialog.FileName = txtEmailListThread.Text;
                openFileDialog.Filter = "List File (*.txt)|*.txt|All files (*.*)|*.*";
                openFileDialog.FilterIndex = 1;
                openFileDialog.Title = @"Select Email List File";

                if (openFileDialog.ShowDialog() != DialogResult.OK)
                    return;

                txtEmailListThread.Text = openFileDialog.FileName;
            }
            catch
            {
                MessageBox.Show(openFileDialog.FileName + @" is not a valid address list", @"Error");
            }
        }

        private void lnkSettingsEmailList_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            settingsToolStripMenuItem_Click(null, null);
        }

        private void proxySettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var dlg = new ProxySettings();
            dlg.ProxyServer = emailValidator.ProxyHost;
            dlg.UserName = emailValidator.ProxyUserName;
            dlg.Password = emailValidator.ProxyPassword;
            dlg.Domain = emailValidator.ProxyDomain;
            dlg.Port = emailValidator.ProxyPort;
            dlg.AuthenticationMethod = emailValidator.ProxyHttpConnectAuthMethodMethod;

            dlg.Type = emailValidator.ProxyType;
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                emailValidator.ProxyHost = dlg.ProxyServer;
                emailValidator.ProxyUserName = dlg.UserName;
                emailValidator.ProxyPassword = dlg.Password;
                emailValidator.ProxyDomain = dlg.Domain;
                emailValidator.ProxyPort = dlg.Port;
                emailValidator.ProxyHttpConnectAuthMethodMethod = dlg.AuthenticationMethod;
                emailValidator.ProxyType = dlg.Type;
            }
        }

        // Tab: Validate Single Email Address and Tab: Validate Email List
        private void sfbEmailValidator_EmailValidating(object sender, EmailValidatingEventArgs e)
        {          
            if (!IsDisposed)
            {
                Invoke(new EventHandler<EmailValidatingEventArgs>(EmailValidating), sender, e);
            }
        }

        private void EmailValidating(object sender, EmailValidatingEventArgs e)
        {
            Log(String.Format("Start validating e-mail address: '{0}'", e.EmailAddress), e.ThreadId);
        }

        private void sfbEmailValidator_Progress(object sender, EmailValidatorProgressEventArgs e)
        {
            if (!IsDisposed)
            {
                Invoke(new EventHandler<EmailValidatorProgressEventArgs>(Progress), sender, e);
            }
        }

        private void Progress(object sender, EmailValidatorProgressEventArgs e)
        {
            if (e.EmailAddress != null)
            {
                if (e.Passed)
                {
                    Log("    Passed: " + e.Level, e.ThreadId);               
                }
                else
                {
                    Log("    Failed: " + e.Level, e.ThreadId);
                }
            }

            if (_selectedTabIndex == 0)
            {
                return;
            }
            
            if (_selectedTabIndex == 1)
            {
                progressBar.Value = e.ProgressPercentage;
            }
            else
            {
                progressBarThreads.Value = e.ProgressPercentage;
            }
        }

        #endregion       

        #region Windows Form Designer generated code

        private IContainer components;
        private TabControl tc;
        private TabPage tpValidateSingleEmail;
        private TabPage tpEmails;
        private TabPage tpMultipleThreads;
        private TabPage tpGetMxRecords;
        private ToolStripButton settingsToolStripMenuItem;
        private Label lblMXIntroduction;
        private LinkLabel lblSettings;
        private Label lblServerName;
        private ListBox lstMXRecords;
        private Button btnGet;
        private TextBox txtMXServerAddress;
        private LinkLabel lnkSettingsSingle;
        private Button btnValidateSingle;
        private TextBox txtEmailSingle;
        private Label lblEmailAddress;
        private Label lbSingleIntroduction;
        private LinkLabel lnkSettingsEmailList;
        private Button btnValidateFile;
        private TextBox txtEmailListFile;
        private Label lblEmailListFile;
        private Label label3;
        private Button btnBrowseListFile;
        private Button btnBrowseThread;
        private LinkLabel lnkMultiThreadsSettings;
        private Button btnValidateThreads;
        private TextBox txtEmailListThread;
        private Label lblEmailListFile2;
        private Label label4;
        private EmailValidator emailValidator;
        private ToolStripButton proxySettingsToolStripMenuItem;
        private TabControl tc1Log;
        private TabPage tp1Log;
        private ListBox lst1Log;
        private TabPage tp1AdvancedLog;
        private ListBox lst1AdvancedLog;
        private TabControl tc2Log;
        private TabPage tp2Log;
        private ListBox lst2Log;
        private TabPage tp2AdvancedLog;
        private ListBox lst2AdvancedLog;
        private TabControl tc4Log;
        private TabPage tp4Log;
        private ListBox lst4Log;
        private TabPage tp4AdvancedLog;
        private ListBox lst4AdvancedLog;
        private TabControl tc3Log;
        private TabPage tp3Log;
        private ListBox lst3Log;
        private TabPage tp3AdvancedLog;
        private ListBox lst3AdvancedLog;
        private ProgressBar progressBar;
        private ProgressBar progressBarThreads;
        private ToolStrip toolbarMain;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(Main));
            tc = new TabControl();
            tpValidateSingleEmail = new TabPage();
            tc1Log = new TabControl();
            tp1Log = new TabPage();
            lst1Log = new ListBox();
            tp1AdvancedLog = new TabPage();
            lst1AdvancedLog = new ListBox();
            lnkSettingsSingle = new LinkLabel();
            btnValidateSingle = new Button();
            txtEmailSingle = new TextBox();
            lblEmailAddress = new Label();
            lbSingleIntroduction = new Label();
            tpEmails = new TabPage();
            progressBar = new ProgressBar();
            tc2Log = new TabControl();
            tp2Log = new TabPage();
            lst2Log = new ListBox();
            tp2AdvancedLog = new TabPage();
            lst2AdvancedLog = new ListBox();
            btnBrowseListFile = new Button();
            lnkSettingsEmailList = new LinkLabel();
            btnValidateFile = new Button();
            txtEmailListFile = new TextBox();
            lblEmailListFile = new Label();
            label3 = new Label();
            tpMultipleThreads = new TabPage();
            progressBarThreads = new ProgressBar();
            tc4Log = new TabControl();
            tp4Log = new TabPage();
            lst4Log = new ListBox();
            tp4AdvancedLog = new TabPage();
            lst4AdvancedLog = new ListBox();
            tc3Log = new TabControl();
            tp3Log = new TabPage();
            lst3Log = new ListBox();
            tp3AdvancedLog = new TabPage();
            lst3AdvancedLog = new ListBox();
            btnBrowseThread = new Button();
            lnkMultiThreadsSettings = new LinkLabel();
            btnValidateThreads = new Button();
            txtEmailListThread = new TextBox();
            lblEmailListFile2 = new Label();
            label4 = new Label();
            tpGetMxRecords = new TabPage();
            lstMXRecords = new ListBox();
            btnGet = new Button();
            txtMXServerAddress = new TextBox();
            lblServerName = new Label();
            lblSettings = new LinkLabel();
            lblMXIntroduction = new Label();
            settingsToolStripMenuItem = new ToolStripButton();
            proxySettingsToolStripMenuItem = new ToolStripButton();
            emailValidator = new EmailValidator();
            toolbarMain = new ToolStrip();
            tc.SuspendLayout();
            tpValidateSingleEmail.SuspendLayout();
            tc1Log.SuspendLayout();
            tp1Log.SuspendLayout();
            tp1AdvancedLog.SuspendLayout();
            tpEmails.SuspendLayout();
            tc2Log.SuspendLayout();
            tp2Log.SuspendLayout();
            tp2AdvancedLog.SuspendLayout();
            tpMultipleThreads.SuspendLayout();
            tc4Log.SuspendLayout();
            tp4Log.SuspendLayout();
            tp4AdvancedLog.SuspendLayout();
            tc3Log.SuspendLayout();
            tp3Log.SuspendLayout();
            tp3AdvancedLog.SuspendLayout();
            tpGetMxRecords.SuspendLayout();
            toolbarMain.SuspendLayout();
            SuspendLayout();
            // 
            // tc
            // 
            tc.Controls.Add(tpValidateSingleEmail);
            tc.Controls.Add(tpEmails);
            tc.Controls.Add(tpMultipleThreads);
            tc.Controls.Add(tpGetMxRecords);
            tc.Dock = DockStyle.Fill;
            tc.Location = new Point(0, 39);
            tc.Name = "tc";
            tc.SelectedIndex = 0;
            tc.Size = new Size(565, 562);
            tc.TabIndex = 0;
            // 
            // tpValidateSingleEmail
            // 
            tpValidateSingleEmail.Controls.Add(tc1Log);
            tpValidateSingleEmail.Controls.Add(lnkSettingsSingle);
            tpValidateSingleEmail.Controls.Add(btnValidateSingle);
            tpValidateSingleEmail.Controls.Add(txtEmailSingle);
            tpValidateSingleEmail.Controls.Add(lblEmailAddress);
            tpValidateSingleEmail.Controls.Add(lbSingleIntroduction);
            tpValidateSingleEmail.Location = new Point(4, 22);
            tpValidateSingleEmail.Name = "tpValidateSingleEmail";
            tpValidateSingleEmail.Padding = new Padding(3);
            tpValidateSingleEmail.Size = new Size(557, 536);
            tpValidateSingleEmail.TabIndex = 0;
            tpValidateSingleEmail.Text = "Validate Single Email";
            // 
            // tc1Log
            // 
            tc1Log.Alignment = TabAlignment.Bottom;
            tc1Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tc1Log.Controls.Add(tp1Log);
            tc1Log.Controls.Add(tp1AdvancedLog);
            tc1Log.Location = new Point(6, 79);
            tc1Log.Name = "tc1Log";
            tc1Log.SelectedIndex = 0;
            tc1Log.Size = new Size(545, 451);
            tc1Log.TabIndex = 42;
            // 
            // tp1Log
            // 
            tp1Log.Controls.Add(lst1Log);
            tp1Log.Location = new Point(4, 4);
            tp1Log.Name = "tp1Log";
            tp1Log.Padding = new Padding(3);
            tp1Log.Size = new Size(537, 425);
            tp1Log.TabIndex = 0;
            tp1Log.Text = "Log";
            // 
            // lst1Log
            // 
            lst1Log.Dock = DockStyle.Fill;
            lst1Log.FormattingEnabled = true;
            lst1Log.IntegralHeight = false;
            lst1Log.Location = new Point(3, 3);
            lst1Log.Name = "lst1Log";
            lst1Log.Size = new Size(531, 419);
            lst1Log.TabIndex = 2;
            // 
            // tp1AdvancedLog
            // 
            tp1AdvancedLog.Controls.Add(lst1AdvancedLog);
            tp1AdvancedLog.Location = new Point(4, 4);
            tp1AdvancedLog.Name = "tp1AdvancedLog";
            tp1AdvancedLog.Padding = new Padding(3);
            tp1AdvancedLog.Size = new Size(541, 427);
            tp1AdvancedLog.TabIndex = 1;
            tp1AdvancedLog.Text = "Advanced Log";
            // 
            // lst1AdvancedLog
            // 
            lst1AdvancedLog.Dock = DockStyle.Fill;
            lst1AdvancedLog.FormattingEnabled = true;
            lst1AdvancedLog.IntegralHeight = false;
            lst1AdvancedLog.Location = new Point(3, 3);
            lst1AdvancedLog.Name = "lst1AdvancedLog";
            lst1AdvancedLog.Size = new Size(535, 421);
            lst1AdvancedLog.TabIndex = 3;
            // 
            // lnkSettingsSingle
            // 
            lnkSettingsSingle.AutoSize = true;
            lnkSettingsSingle.BackColor = Color.Transparent;
            lnkSettingsSingle.Location = new Point(244, 7);
            lnkSettingsSingle.Name = "lnkSettingsSingle";
            lnkSettingsSingle.Size = new Size(64, 13);
            lnkSettingsSingle.TabIndex = 8;
            lnkSettingsSingle.TabStop = true;
            lnkSettingsSingle.Text = "\"Settings...\"";
            lnkSettingsSingle.LinkClicked += lnkSettingsSingle_LinkClicked;
            // 
            // btnValidateSingle
            // 
            btnValidateSingle.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnValidateSingle.Location = new Point(483, 53);
            btnValidateSingle.Name = "btnValidateSingle";
            btnValidateSingle.Size = new Size(68, 20);
            btnValidateSingle.TabIndex = 1;
            btnValidateSingle.Text = "Validate";
            btnValidateSingle.Click += btnValidateSingle_Click;
            // 
            // txtEmailSingle
            // 
            txtEmailSingle.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailSingle.Location = new Point(95, 53);
            txtEmailSingle.Name = "txtEmailSingle";
            txtEmailSingle.Size = new Size(384, 20);
            txtEmailSingle.TabIndex = 0;
            // 
            // lblEmailAddress
            // 
            lblEmailAddress.Location = new Point(7, 56);
            lblEmailAddress.Name = "lblEmailAddress";
            lblEmailAddress.Size = new Size(76, 13);
            lblEmailAddress.TabIndex = 7;
            lblEmailAddress.Text = "Email Address:";
            // 
            // lbSingleIntroduction
            // 
            lbSingleIntroduction.Location = new Point(7, 7);
            lbSingleIntroduction.Name = "lbSingleIntroduction";
            lbSingleIntroduction.Size = new Size(472, 39);
            lbSingleIntroduction.TabIndex = 3;
            lbSingleIntroduction.Text = "1: Configure the Settings for Validator by selecting \"Settings...\" on the toolbar.\r\n2: Enter an Email Address you want to validate.\r\n3: Press 'Validate' to validate the given Email Address.";
            // 
            // tpEmails
            // 
            tpEmails.Controls.Add(progressBar);
            tpEmails.Controls.Add(tc2Log);
            tpEmails.Controls.Add(btnBrowseListFile);
            tpEmails.Controls.Add(lnkSettingsEmailList);
            tpEmails.Controls.Add(btnValidateFile);
            tpEmails.Controls.Add(txtEmailListFile);
            tpEmails.Controls.Add(lblEmailListFile);
            tpEmails.Controls.Add(label3);
            tpEmails.Location = new Point(4, 22);
            tpEmails.Name = "tpEmails";
            tpEmails.Padding = new Padding(3);
            tpEmails.Size = new Size(557, 536);
            tpEmails.TabIndex = 1;
            tpEmails.Text = "Validate Email List";
            // 
            // progressBar
            // 
            progressBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            progressBar.Location = new Point(7, 515);
            progressBar.Name = "progressBar";
            progressBar.Size = new Size(544, 16);
            progressBar.TabIndex = 44;
            // 
            // tc2Log
            // 
            tc2Log.Alignment = TabAlignment.Bottom;
            tc2Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tc2Log.Controls.Add(tp2Log);
            tc2Log.Controls.Add(tp2AdvancedLog);
            tc2Log.Location = new Point(6, 79);
            tc2Log.Name = "tc2Log";
            tc2Log.SelectedIndex = 0;
            tc2Log.Size = new Size(545, 432);
            tc2Log.TabIndex = 43;
            // 
            // tp2Log
            // 
            tp2Log.Controls.Add(lst2Log);
            tp2Log.Location = new Point(4, 4);
            tp2Log.Name = "tp2Log";
            tp2Log.Padding = new Padding(3);
            tp2Log.Size = new Size(537, 406);
            tp2Log.TabIndex = 0;
            tp2Log.Text = "Log";
            // 
            // lst2Log
            // 
            lst2Log.Dock = DockStyle.Fill;
            lst2Log.FormattingEnabled = true;
            lst2Log.IntegralHeight = false;
            lst2Log.Location = new Point(3, 3);
            lst2Log.Name = "lst2Log";
            lst2Log.Size = new Size(531, 400);
            lst2Log.TabIndex = 2;
            // 
            // tp2AdvancedLog
            // 
            tp2AdvancedLog.Controls.Add(lst2AdvancedLog);
            tp2AdvancedLog.Location = new Point(4, 4);
            tp2AdvancedLog.Name = "tp2AdvancedLog";
            tp2AdvancedLog.Padding = new Padding(3);
            tp2AdvancedLog.Size = new Size(541, 406);
            tp2AdvancedLog.TabIndex = 1;
            tp2AdvancedLog.Text = "Advanced Log";
            // 
            // lst2AdvancedLog
            // 
            lst2AdvancedLog.Dock = DockStyle.Fill;
            lst2AdvancedLog.FormattingEnabled = true;
            lst2AdvancedLog.IntegralHeight = false;
            lst2AdvancedLog.Location = new Point(3, 3);
            lst2AdvancedLog.Name = "lst2AdvancedLog";
            lst2AdvancedLog.Size = new Size(535, 400);
            lst2AdvancedLog.TabIndex = 3;
            // 
            // btnBrowseListFile
            // 
            btnBrowseListFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseListFile.Location = new Point(424, 53);
            btnBrowseListFile.Name = "btnBrowseListFile";
            btnBrowseListFile.Size = new Size(56, 20);
            btnBrowseListFile.TabIndex = 1;
            btnBrowseListFile.Text = "Browse";
            btnBrowseListFile.Click += btnBrowseListFile_Click;
            // 
            // lnkSettingsEmailList
            // 
            lnkSettingsEmailList.AutoSize = true;
            lnkSettingsEmailList.BackColor = Color.Transparent;
            lnkSettingsEmailList.Location = new Point(244, 7);
            lnkSettingsEmailList.Name = "lnkSettingsEmailList";
            lnkSettingsEmailList.Size = new Size(64, 13);
            lnkSettingsEmailList.TabIndex = 14;
            lnkSettingsEmailList.TabStop = true;
            lnkSettingsEmailList.Text = "\"Settings...\"";
            lnkSettingsEmailList.LinkClicked += lnkSettingsEmailList_LinkClicked;
            // 
            // btnValidateFile
            // 
            btnValidateFile.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnValidateFile.Location = new Point(483, 53);
            btnValidateFile.Name = "btnValidateFile";
            btnValidateFile.Size = new Size(68, 20);
            btnValidateFile.TabIndex = 2;
            btnValidateFile.Text = "Validate";
            btnValidateFile.Click += btnValidateFile_Click;
            // 
            // txtEmailListFile
            // 
            txtEmailListFile.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailListFile.Location = new Point(95, 53);
            txtEmailListFile.Name = "txtEmailListFile";
            txtEmailListFile.Size = new Size(324, 20);
            txtEmailListFile.TabIndex = 0;
            // 
            // lblEmailListFile
            // 
            lblEmailListFile.Location = new Point(7, 56);
            lblEmailListFile.Name = "lblEmailListFile";
            lblEmailListFile.Size = new Size(73, 13);
            lblEmailListFile.TabIndex = 13;
            lblEmailListFile.Text = "Email List File:";
            // 
            // label3
            // 
            label3.Location = new Point(7, 7);
            label3.Name = "label3";
            label3.Size = new Size(384, 39);
            label3.TabIndex = 12;
            label3.Text = resources.GetString("label3.Text");
            // 
            // tpMultipleThreads
            // 
            tpMultipleThreads.Controls.Add(progressBarThreads);
            tpMultipleThreads.Controls.Add(tc4Log);
            tpMultipleThreads.Controls.Add(tc3Log);
            tpMultipleThreads.Controls.Add(btnBrowseThread);
            tpMultipleThreads.Controls.Add(lnkMultiThreadsSettings);
            tpMultipleThreads.Controls.Add(btnValidateThreads);
            tpMultipleThreads.Controls.Add(txtEmailListThread);
            tpMultipleThreads.Controls.Add(lblEmailListFile2);
            tpMultipleThreads.Controls.Add(label4);
            tpMultipleThreads.Location = new Point(4, 22);
            tpMultipleThreads.Name = "tpMultipleThreads";
            tpMultipleThreads.Padding = new Padding(3);
            tpMultipleThreads.Size = new Size(557, 536);
            tpMultipleThreads.TabIndex = 2;
            tpMultipleThreads.Text = "Multiple Threads";
            // 
            // progressBarThreads
            // 
            progressBarThreads.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            progressBarThreads.Location = new Point(7, 515);
            progressBarThreads.Name = "progressBarThreads";
            progressBarThreads.Size = new Size(544, 16);
            progressBarThreads.TabIndex = 47;
            // 
            // tc4Log
            // 
            tc4Log.Alignment = TabAlignment.Bottom;
            tc4Log.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            tc4Log.Controls.Add(tp4Log);
            tc4Log.Controls.Add(tp4AdvancedLog);
            tc4Log.Location = new Point(6, 250);
            tc4Log.Name = "tc4Log";
            tc4Log.SelectedIndex = 0;
            tc4Log.Size = new Size(545, 261);
            tc4Log.TabIndex = 46;
            // 
            // tp4Log
            // 
            tp4Log.Controls.Add(lst4Log);
            tp4Log.Location = new Point(4, 4);
            tp4Log.Name = "tp4Log";
            tp4Log.Padding = new Padding(3);
            tp4Log.Size = new Size(537, 235);
            tp4Log.TabIndex = 0;
            tp4Log.Text = "Thread 2 - Log";
            // 
            // lst4Log
            // 
            lst4Log.Dock = DockStyle.Fill;
            lst4Log.FormattingEnabled = true;
            lst4Log.IntegralHeight = false;
            lst4Log.Location = new Point(3, 3);
            lst4Log.Name = "lst4Log";
            lst4Log.Size = new Size(531, 229);
            lst4Log.TabIndex = 2;
            // 
            // tp4AdvancedLog
            // 
            tp4AdvancedLog.Controls.Add(lst4AdvancedLog);
            tp4AdvancedLog.Location = new Point(4, 4);
            tp4AdvancedLog.Name = "tp4AdvancedLog";
            tp4AdvancedLog.Padding = new Padding(3);
            tp4AdvancedLog.Size = new Size(541, 236);
            tp4AdvancedLog.TabIndex = 1;
            tp4AdvancedLog.Text = "Thread 2 - Advanced Log";
            // 
            // lst4AdvancedLog
            // 
            lst4AdvancedLog.Dock = DockStyle.Fill;
            lst4AdvancedLog.FormattingEnabled = true;
            lst4AdvancedLog.IntegralHeight = false;
            lst4AdvancedLog.Location = new Point(3, 3);
            lst4AdvancedLog.Name = "lst4AdvancedLog";
            lst4AdvancedLog.Size = new Size(535, 230);
            lst4AdvancedLog.TabIndex = 3;
            // 
            // tc3Log
            // 
            tc3Log.Alignment = TabAlignment.Bottom;
            tc3Log.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tc3Log.Controls.Add(tp3Log);
            tc3Log.Controls.Add(tp3AdvancedLog);
            tc3Log.Location = new Point(6, 79);
            tc3Log.Name = "tc3Log";
            tc3Log.SelectedIndex = 0;
            tc3Log.Size = new Size(545, 168);
            tc3Log.TabIndex = 45;
            // 
            // tp3Log
            // 
            tp3Log.Controls.Add(lst3Log);
            tp3Log.Location = new Point(4, 4);
            tp3Log.Name = "tp3Log";
            tp3Log.Padding = new Padding(3);
            tp3Log.Size = new Size(537, 142);
            tp3Log.TabIndex = 0;
            tp3Log.Text = "Thread 1 - Log";
            // 
            // lst3Log
            // 
            lst3Log.Dock = DockStyle.Fill;
            lst3Log.FormattingEnabled = true;
            lst3Log.IntegralHeight = false;
            lst3Log.Location = new Point(3, 3);
            lst3Log.Name = "lst3Log";
            lst3Log.Size = new Size(531, 136);
            lst3Log.TabIndex = 2;
            // 
            // tp3AdvancedLog
            // 
            tp3AdvancedLog.Controls.Add(lst3AdvancedLog);
            tp3AdvancedLog.Location = new Point(4, 4);
            tp3AdvancedLog.Name = "tp3AdvancedLog";
            tp3AdvancedLog.Padding = new Padding(3);
            tp3AdvancedLog.Size = new Size(541, 142);
            tp3AdvancedLog.TabIndex = 1;
            tp3AdvancedLog.Text = "Thread 1 - Advanced Log";
            // 
            // lst3AdvancedLog
            // 
            lst3AdvancedLog.Dock = DockStyle.Fill;
            lst3AdvancedLog.FormattingEnabled = true;
            lst3AdvancedLog.IntegralHeight = false;
            lst3AdvancedLog.Location = new Point(3, 3);
            lst3AdvancedLog.Name = "lst3AdvancedLog";
            lst3AdvancedLog.Size = new Size(535, 136);
            lst3AdvancedLog.TabIndex = 3;
            // 
            // btnBrowseThread
            // 
            btnBrowseThread.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnBrowseThread.Location = new Point(424, 53);
            btnBrowseThread.Name = "btnBrowseThread";
            btnBrowseThread.Size = new Size(56, 20);
            btnBrowseThread.TabIndex = 1;
            btnBrowseThread.Text = "Browse";
            btnBrowseThread.Click += btnBrowseThread_Click;
            // 
            // lnkMultiThreadsSettings
            // 
            lnkMultiThreadsSettings.AutoSize = true;
            lnkMultiThreadsSettings.BackColor = Color.Transparent;
            lnkMultiThreadsSettings.Location = new Point(244, 7);
            lnkMultiThreadsSettings.Name = "lnkMultiThreadsSettings";
            lnkMultiThreadsSettings.Size = new Size(64, 13);
            lnkMultiThreadsSettings.TabIndex = 21;
            lnkMultiThreadsSettings.TabStop = true;
            lnkMultiThreadsSettings.Text = "\"Settings...\"";
            lnkMultiThreadsSettings.LinkClicked += lnkMultiThreadsSettings_LinkClicked;
            // 
            // btnValidateThreads
            // 
            btnValidateThreads.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnValidateThreads.Location = new Point(483, 53);
            btnValidateThreads.Name = "btnValidateThreads";
            btnValidateThreads.Size = new Size(68, 20);
            btnValidateThreads.TabIndex = 2;
            btnValidateThreads.Text = "Validate";
            btnValidateThreads.Click += btnValidateThreads_Click;
            // 
            // txtEmailListThread
            // 
            txtEmailListThread.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtEmailListThread.Location = new Point(95, 53);
            txtEmailListThread.Name = "txtEmailListThread";
            txtEmailListThread.Size = new Size(324, 20);
            txtEmailListThread.TabIndex = 0;
            // 
            // lblEmailListFile2
            // 
            lblEmailListFile2.Location = new Point(7, 56);
            lblEmailListFile2.Name = "lblEmailListFile2";
            lblEmailListFile2.Size = new Size(73, 13);
            lblEmailListFile2.TabIndex = 20;
            lblEmailListFile2.Text = "Email List File:";
            // 
            // label4
            // 
            label4.Location = new Point(7, 7);
            label4.Name = "label4";
            label4.Size = new Size(384, 39);
            label4.TabIndex = 19;
            label4.Text = resources.GetString("label4.Text");
            // 
            // tpGetMxRecords
            // 
            tpGetMxRecords.Controls.Add(lstMXRecords);
            tpGetMxRecords.Controls.Add(btnGet);
            tpGetMxRecords.Controls.Add(txtMXServerAddress);
            tpGetMxRecords.Controls.Add(lblServerName);
            tpGetMxRecords.Controls.Add(lblSettings);
            tpGetMxRecords.Controls.Add(lblMXIntroduction);
            tpGetMxRecords.Location = new Point(4, 22);
            tpGetMxRecords.Name = "tpGetMxRecords";
            tpGetMxRecords.Padding = new Padding(3);
            tpGetMxRecords.Size = new Size(557, 536);
            tpGetMxRecords.TabIndex = 3;
            tpGetMxRecords.Text = "Mail Exchange Records";
            // 
            // lstMXRecords
            // 
            lstMXRecords.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            lstMXRecords.FormattingEnabled = true;
            lstMXRecords.IntegralHeight = false;
            lstMXRecords.Location = new Point(6, 79);
            lstMXRecords.Name = "lstMXRecords";
            lstMXRecords.Size = new Size(545, 450);
            lstMXRecords.TabIndex = 2;
            // 
            // btnGet
            // 
            btnGet.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btnGet.Location = new Point(481, 53);
            btnGet.Name = "btnGet";
            btnGet.Size = new Size(70, 20);
            btnGet.TabIndex = 1;
            btnGet.Text = "Get";
            btnGet.Click += btnGet_Click;
            // 
            // txtMXServerAddress
            // 
            txtMXServerAddress.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            txtMXServerAddress.Location = new Point(95, 53);
            txtMXServerAddress.Name = "txtMXServerAddress";
            txtMXServerAddress.Size = new Size(382, 20);
            txtMXServerAddress.TabIndex = 0;
            txtMXServerAddress.Text = "gmail.com";
            // 
            // lblServerName
            // 
            lblServerName.Location = new Point(7, 56);
            lblServerName.Name = "lblServerName";
            lblServerName.Size = new Size(82, 13);
            lblServerName.TabIndex = 2;
            lblServerName.Text = "Server Address:";
            // 
            // lblSettings
            // 
            lblSettings.AutoSize = true;
            lblSettings.BackColor = Color.Transparent;
            lblSettings.Location = new Point(244, 7);
            lblSettings.Name = "lblSettings";
            lblSettings.Size = new Size(64, 13);
            lblSettings.TabIndex = 1;
            lblSettings.TabStop = true;
            lblSettings.Text = "\"Settings...\"";
            lblSettings.LinkClicked += lblSettings_LinkClicked;
            // 
            // lblMXIntroduction
            // 
            lblMXIntroduction.Location = new Point(7, 7);
            lblMXIntroduction.Name = "lblMXIntroduction";
            lblMXIntroduction.Size = new Size(395, 39);
            lblMXIntroduction.TabIndex = 0;
            lblMXIntroduction.Text = resources.GetString("lblMXIntroduction.Text");
            // 
            // settingsToolStripMenuItem
            // 
            settingsToolStripMenuItem.Image = (Image)resources.GetObject("settingsToolStripMenuItem.Image");
            settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            settingsToolStripMenuItem.Size = new Size(94, 36);
            settingsToolStripMenuItem.Text = "&Settings...";
            settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
            // 
            // proxySettingsToolStripMenuItem
            // 
            proxySettingsToolStripMenuItem.Image = (Image)resources.GetObject("proxySettingsToolStripMenuItem.Image");
            proxySettingsToolStripMenuItem.Name = "proxySettingsToolStripMenuItem";
            proxySettingsToolStripMenuItem.Size = new Size(125, 36);
            proxySettingsToolStripMenuItem.Text = "Proxy Settings...";
            proxySettingsToolStripMenuItem.Click += proxySettingsToolStripMenuItem_Click;
            // 
            // emailValidator
            // 
            emailValidator.Progress += sfbEmailValidator_Progress;
            emailValidator.ThreadCompleted += sfbEmailValidator_ThreadCompleted;
            emailValidator.MessageLogging += sfbEmailValidator_MessageLogging;
            emailValidator.EmailValidating += sfbEmailValidator_EmailValidating;
            emailValidator.EmailValidated += sfbEmailValidator_EmailValidated;
            emailValidator.ThreadsCompleted += sfbEmailValidator_ThreadsCompleted;
            // 
            // toolbarMain
            // 
            toolbarMain.ImageScalingSize = new Size(32, 32);
            toolbarMain.Items.AddRange(new ToolStripItem[] {
                settingsToolStripMenuItem,
                proxySettingsToolStripMenuItem});
            toolbarMain.Location = new Point(0, 0);
            toolbarMain.Name = "toolbarMain";
            toolbarMain.Size = new Size(565, 39);
            toolbarMain.TabIndex = 1;
            // 
            // Main
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(565, 601);
            Controls.Add(tc);
            Controls.Add(toolbarMain);
            Name = "Main";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ComponentPro EmailValidator Demo";
            tc.ResumeLayout(false);
            tpValidateSingleEmail.ResumeLayout(false);
            tpValidateSingleEmail.PerformLayout();
            tc1Log.ResumeLayout(false);
            tp1Log.ResumeLayout(false);
            tp1AdvancedLog.ResumeLayout(false);
            tpEmails.ResumeLayout(false);
            tpEmails.PerformLayout();
            tc2Log.ResumeLayout(false);
            tp2Log.ResumeLayout(false);
            tp2AdvancedLog.ResumeLayout(false);
            tpMultipleThreads.ResumeLayout(false);
            tpMultipleThreads.PerformLayout();
            tc4Log.ResumeLayout(false);
            tp4Log.ResumeLayout(false);
            tp4AdvancedLog.ResumeLayout(false);
            tc3Log.ResumeLayout(false);
            tp3Log.ResumeLayout(false);
            tp3AdvancedLog.ResumeLayout(false);
            tpGetMxRecords.ResumeLayout(false);
            tpGetMxRecords.PerformLayout();
            toolbarMain.ResumeLayout(false);
            toolbarMain.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
       
    }
}
