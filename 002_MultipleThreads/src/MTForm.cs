/*
 * Validates the addresses in an e-mail list file on one thread or on two, using the validator
 * component, and shows each thread's progress in its own pair of log lists. A run starts from a
 * toolbar button, which locks the inputs through EnableDialog(false). The validator then raises
 * events that the handlers below pass to the UI thread with Invoke before touching any control.
 * The per-address handler keeps the shared passed/processed counters, which the single-thread
 * completion message reads. A completion handler, or a failed start of the two-thread run, calls
 * EnableDialog(true) to unlock the form again.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;

using ComponentPro.Net;
using ComponentPro.Licensing.EmailValidator;
using EmailValidatorDemo;

namespace MultipleThreads {
	/// <summary>
	/// Main form that validates the e-mail addresses of a list file using one or two threads.
	/// </summary>
	public class MTForm : System.Windows.Forms.Form {
		// Checking for license exceptions
		bool _exception;
		/// <summary>
		/// Stays null until OnLoad loads it, so OnClosing can tell whether there is anything to
		/// save.
		/// </summary>
		SettingInfo settings;

		/// <summary>
		/// Bumped on the UI thread by EmailValidated and reset only when a single-thread run
		/// starts; the two-thread summary uses the counts carried by its event instead.
		/// </summary>
		int passed; 
		int processed;

		#region Generated code
	    
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnBrowseFile;
		private System.Windows.Forms.ListBox lst1Log;
		private System.Windows.Forms.ToolStripButton btnTwoThreads;
		private System.Windows.Forms.TextBox txtEmailListThread;
		private System.Windows.Forms.Label lblEmailListFile2;
		private ComponentPro.Net.EmailValidator emailValidator;
		private ToolStripButton btnSingleThread;
		private System.Windows.Forms.Button btnProxy;
		private TabControl tc1Log;
		private TabPage tp1Log;
		private TabPage tp1AdvancedLog;
		private ListBox lst1AdvancedLog;
		private TabControl tc2Log;
		private TabPage tp2Log;
		private ListBox lst2Log;
		private TabPage tp2AdvancedLog;
		private ListBox lst2AdvancedLog;
		private ProgressBar progressBar;
		private ToolStrip toolbarMain;
		private Panel panelBack;
		private ToolStripButton btnAbort;
	
		#endregion 

		public MTForm() {
			try {
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				
				// Only this completion event is wired here; the validator's other events are wired
				// in InitializeComponent.
				emailValidator.ValidateEmailsCompleted += new System.ComponentModel.AsyncCompletedEventHandler(this.sfbEmailValidator_ValidateTextFileCompleted);
			} catch (UltimateLicenseException ex) {
				MessageBox.Show(ex.Message);
				_exception = true;
			}
		}
	    
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			// After a license failure in the constructor the form closes before settings load, so
			// settings stays null and OnClosing saves nothing.
			if (_exception) {
				Close();
				return;
			}	
			// Pushes the stored proxy values into the validator and restores the last list path
			// before any run can start.
			settings = SettingInfo.LoadConfig();	
			emailValidator.ProxyHttpConnectAuthMethodMethod = settings.ProxyMethod;
			emailValidator.ProxyHost = settings.ProxyServer;
			emailValidator.ProxyPassword = settings.ProxyPassword;
			emailValidator.ProxyPort = settings.ProxyPort;
			emailValidator.ProxyType = settings.ProxyType;
			emailValidator.ProxyUserName = settings.ProxyUser;
			emailValidator.ProxyDomain = settings.ProxyDomain;	
			txtEmailListThread.Text = settings.EmailListFile;		
		}

		protected override void OnClosing(System.ComponentModel.CancelEventArgs e) {
			// Writes the current path back into the settings before saving them.
			if (settings != null) {
				settings.EmailListFile = txtEmailListThread.Text;			
				settings.SaveConfig();
			}
			base.OnClosing (e);
		}

		private void btnBrowseFile_Click(object sender, EventArgs e) {
			OpenFileDialog oFileDialog = new OpenFileDialog();
			try {
				// Seeds the dialog with the current path so it opens at the last chosen file.
				oFileDialog.FileName = txtEmailListThread.Text;				
				oFileDialog.Filter = "List File (*.txt)|*.txt|All files (*.*)|*.*";
				oFileDialog.FilterIndex = 1 ;
				oFileDialog.Title = "Select Email List File";
				if (oFileDialog.ShowDialog() == DialogResult.OK) {
					txtEmailListThread.Text = oFileDialog.FileName;
				}
			} catch {
				MessageBox.Show(oFileDialog.FileName + " is not a valid address list", "Error");
			} 
		}

		/// <summary>
		/// This function, when passed true, enables all controls that should be available
		/// to the user when no validation is running, and disables the Cancel button.
		/// If passed false, all those controls are disabled and the Cancel button is enabled,
		/// to be switched back later when the validation has completed.
		/// </summary>
		/// <param name="enable"></param>
		private void EnableDialog(bool enable) {			
			txtEmailListThread.Enabled = enable;
			btnBrowseFile.Enabled = enable;
			btnProxy.Enabled = enable;
			btnSingleThread.Enabled = enable;
			btnTwoThreads.Enabled = enable;
			btnAbort.Enabled = !enable;

            // The same flag goes to Util.EnableCloseButton for this form, so closing follows the
            // same lock as the inputs.
            Util.EnableCloseButton(this, enable);
		}

		private void btnTwoThreads_Click(object sender, EventArgs e) {
			lst1AdvancedLog.Items.Clear();
			lst2AdvancedLog.Items.Clear();
			lst1Log.Items.Clear();
			lst2Log.Items.Clear();

			try {
				// Inputs are locked before the call; only the ThreadsCompleted handler unlocks
				// them after a run that starts.
				EnableDialog(false);					
				emailValidator.MultiThreadsValidateTextFile(txtEmailListThread.Text, 2, true);
			} catch (Exception ex) {
				MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// If the run cannot start, no completion event unlocks the form, so it is unlocked
				// here.
				EnableDialog(true);
			}
		}

		private void sfbEmailValidator_MessageLogging(object sender, EmailValidatorLogEventArgs e) {
			// Skips events that arrive after the form is disposed, since Invoke on a disposed form
			// cannot reach its controls.
			if (!IsDisposed) {
				this.Invoke(new EventHandler<EmailValidatorLogEventArgs>(MessageLogging), new object[] {sender, e});
			}
		}

		private void MessageLogging(object sender, EmailValidatorLogEventArgs e) {
			AdvancedLog(e.SmtpTranscript, e.ThreadId);
		}

		private void AdvancedLog(String message, int threadId) {
			// Strips CRLF pairs so a transcript line such as "250 OK\r\n" shows as the single
			// entry "250 OK".
			message = message.Replace("\r\n", string.Empty);
			// Thread id 0 goes to the first list and every other id to the second.
			ListBox log = threadId == 0 ? lst1AdvancedLog : lst2AdvancedLog;
			log.Items.Add(message);
		}

		private void Log(String message, int threadId) {
			ListBox log = threadId == 0 ? lst1Log : lst2Log;
			log.Items.Add(message);
		}

		private void btnAbort_Click(object sender, EventArgs e) {
			// Disables itself at once so the cancel request is sent only once; EnableDialog(true)
			// leaves it disabled when the run ends.
			btnAbort.Enabled = false;
			emailValidator.Cancel();			
		}

		private void btnSingleThread_Click(object sender, EventArgs e) {
			// An empty path is rejected here before any control is locked.
			if (txtEmailListThread.Text.Length == 0) {
				MessageBox.Show("Please enter file name.");
				return;
			}
		
			EnableDialog(false);

			lst1AdvancedLog.Items.Clear();
			lst2AdvancedLog.Items.Clear();
			lst1Log.Items.Clear();
			lst2Log.Items.Clear();

			// Counters start from zero so the completion message counts only this run.
			processed = 0;
			passed = 0;

			// Returns at once; results arrive through the events, and the ValidateEmailsCompleted
			// handler reports the totals.
			emailValidator.ValidateTextFileAsync(txtEmailListThread.Text);
		}

		private void sfbEmailValidator_ThreadsCompleted(object sender, EmailValidatorThreadsCompletedEventArgs e) {
			if (!IsDisposed) {
				this.Invoke(new EventHandler<EmailValidatorThreadsCompletedEventArgs>(ThreadsCompleted), new object[] {sender, e});
			}
		}

		private void ThreadsCompleted(object sender, EmailValidatorThreadsCompletedEventArgs e) {			
			// Totals come from the event, not from the form's counters.
			MessageBox.Show(String.Format("Multi-threads validation completed. {0} email(s) processed, {1} passed", e.EmailsProcessed, e.EmailsPassed));

			EnableDialog(true);
		}

		private void sfbEmailValidator_ThreadCompleted(object sender, EmailValidatorThreadCompletedEventArgs e) {
			if (!IsDisposed) {
				this.Invoke(new EventHandler<EmailValidatorThreadCompletedEventArgs>(ThreadCompleted), new object[] {sender, e});
			}
		}

		private void ThreadCompleted(object sender, EmailValidatorThreadCompletedEventArgs e) {
			Log(String.Format("Validation completed. {0} email(s) processed, {1} passed", e.EmailsProcessed, e.EmailsPassed), e.ThreadId);

			// Only the last error for the thread is shown, not each failure.
			if (e.LastException != null) {
				Log("Last error: " + e.LastException.Message, e.ThreadId);
			}
		}

		private void sfbEmailValidator_ValidateTextFileCompleted(object sender, System.ComponentModel.AsyncCompletedEventArgs e) {
			if (e.Error != null) {
				Util.ShowError(e.Error);
			} else {
				// Reports the counters that EmailValidated kept during the run.
				MessageBox.Show(String.Format("Single thread validation completed. {0} email(s) processed, {1} passed", processed, passed));
			}

			EnableDialog(true);
		}

		private void btnProxy_Click(object sender, EventArgs e) {
			ProxySettings dialog = new ProxySettings(settings);
			if (dialog.ShowDialog() == DialogResult.OK) {
				// The dialog gets the shared settings object, and the proxy values are read back
				// from it only after OK.
				emailValidator.ProxyHttpConnectAuthMethodMethod = settings.ProxyMethod;
				emailValidator.ProxyHost = settings.ProxyServer;
				emailValidator.ProxyPassword = settings.ProxyPassword;
				emailValidator.ProxyPort = settings.ProxyPort;
				emailValidator.ProxyType = settings.ProxyType;
				emailValidator.ProxyUserName = settings.ProxyUser;
				emailValidator.ProxyDomain = settings.ProxyDomain;
			}
		}

		private void sfbEmailValidator_EmailValidated(object sender, EmailValidatedEventArgs e) {
			if (!IsDisposed) {
				this.Invoke(new EventHandler<EmailValidatedEventArgs>(EmailValidated), new object[] {sender, e});
			}
		}
		
		private void EmailValidated(object sender, EmailValidatedEventArgs e) {
			if (e.Error != null) {
				AdvancedLog(String.Format("Email '{0}' validated at level {1} with error: {2}.", e.EmailAddress, e.ValidatedLevel, e.Error.Message), e.ThreadId);
				Log(String.Format("    Mailbox '{0}' is invalid - completed with error: {1}", e.EmailAddress, e.Error.Message), e.ThreadId);
			} else {
				AdvancedLog(String.Format("Email '{0}' validated at level {1}.", e.EmailAddress, e.ValidatedLevel), e.ThreadId);
				// An address counts as passed only with no error and level CompletedSuccessfully.
				// For example, three events with one error, one success and one lower level give
				// processed 3 and passed 1.
				if (e.ValidatedLevel == ValidationLevel.CompletedSuccessfully) {
					Log(String.Format("    Completed successfully - Mailbox {0} is valid", e.EmailAddress), e.ThreadId);
					passed++;
				} else {
					Log(String.Format("    Mailbox '{0}' is invalid - completed at level: {1}", e.EmailAddress, e.ValidatedLevel), e.ThreadId);
				}
			}

			AdvancedLog("------------------------------------", e.ThreadId);
			Log("----------------", e.ThreadId);
			// Every validated address is counted, whatever its outcome.
			processed++;
		}

		private void sfbEmailValidator_Progress(object sender, EmailValidatorProgressEventArgs e) {
			if (!IsDisposed) {
				this.Invoke(new EventHandler<EmailValidatorProgressEventArgs>(Progress), new object[] {sender, e});
			}
		}

		private void Progress(object sender, EmailValidatorProgressEventArgs e) {
			// Events without an address only move the bar and add nothing to the log.
			if (e.EmailAddress != null) {
				if (e.Passed == true) {
					Log("    Passed: " + e.Level, e.ThreadId);
				} else {
					Log("    Failed: " + e.Level, e.ThreadId);
				}
			} 

			// The bar keeps its default range of 0 to 100, so the percentage has to stay within
			// it.
			progressBar.Value = e.ProgressPercentage;
		}

		private void sfbEmailValidator_EmailValidating(object sender, EmailValidatingEventArgs e) {
			if (!IsDisposed) {
				this.Invoke(new EventHandler<EmailValidatingEventArgs>(EmailValidating), new object[] {sender, e});
			}
		}

		private void EmailValidating(object sender, EmailValidatingEventArgs e) {
			Log(String.Format("Start validating e-mail address: '{0}'", e.EmailAddress), e.ThreadId);
		}

		protected override void Dispose( bool disposing ) {
            // The container is disposed only on explicit disposal, not from a finalizer.
            if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout, with thread 1 logs above and thread 2 logs below. It hosts the proxy
		/// button in the toolbar through a ToolStripControlHost, starts Cancel disabled and wires
		/// six validator events to the handlers above.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MTForm));
			this.panelBack = new System.Windows.Forms.Panel();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.tc2Log = new System.Windows.Forms.TabControl();
			this.tp2Log = new System.Windows.Forms.TabPage();
			this.lst2Log = new System.Windows.Forms.ListBox();
			this.tp2AdvancedLog = new System.Windows.Forms.TabPage();
			this.lst2AdvancedLog = new System.Windows.Forms.ListBox();
			this.tc1Log = new System.Windows.Forms.TabControl();
			this.tp1Log = new System.Windows.Forms.TabPage();
			this.lst1Log = new System.Windows.Forms.ListBox();
			this.tp1AdvancedLog = new System.Windows.Forms.TabPage();
			this.lst1AdvancedLog = new System.Windows.Forms.ListBox();
			this.btnBrowseFile = new System.Windows.Forms.Button();
			this.txtEmailListThread = new System.Windows.Forms.TextBox();
			this.lblEmailListFile2 = new System.Windows.Forms.Label();
			this.btnProxy = new System.Windows.Forms.Button();
			this.btnSingleThread = new System.Windows.Forms.ToolStripButton();
			this.btnTwoThreads = new System.Windows.Forms.ToolStripButton();
			this.emailValidator = new ComponentPro.Net.EmailValidator();
			this.toolbarMain = new System.Windows.Forms.ToolStrip();
			this.btnAbort = new System.Windows.Forms.ToolStripButton();
			this.panelBack.SuspendLayout();
			this.tp2Log.SuspendLayout();
			this.tp2AdvancedLog.SuspendLayout();
			this.tp1Log.SuspendLayout();
			this.tp1AdvancedLog.SuspendLayout();
			this.toolbarMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelBack
			// 
			this.panelBack.Controls.Add(this.progressBar);
			this.panelBack.Controls.Add(this.tc2Log);
			this.panelBack.Controls.Add(this.tc1Log);
			this.panelBack.Controls.Add(this.btnBrowseFile);
			this.panelBack.Controls.Add(this.txtEmailListThread);
			this.panelBack.Controls.Add(this.lblEmailListFile2);
			this.panelBack.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBack.Location = new System.Drawing.Point(0, 143);
			this.panelBack.Name = "panelBack";
			this.panelBack.Size = new System.Drawing.Size(526, 439);
			this.panelBack.TabIndex = 117;
			this.panelBack.Text = "panel1";
			// 
			// progressBar
			// 
			this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.progressBar.Location = new System.Drawing.Point(7, 415);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(510, 16);
			this.progressBar.TabIndex = 43;
			// 
			// tc2Log
			// 
			this.tc2Log.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tc2Log.Location = new System.Drawing.Point(8, 205);
			this.tc2Log.Name = "tc2Log";
			this.tc2Log.SelectedIndex = 0;
			this.tc2Log.Size = new System.Drawing.Size(510, 203);
			this.tc2Log.TabIndex = 42;
			this.tc2Log.TabPages.AddRange(new System.Windows.Forms.TabPage[] {
            this.tp2Log,
            this.tp2AdvancedLog});
			this.tc2Log.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			// 
			// tp2Log
			// 
			this.tp2Log.Controls.Add(this.lst2Log);
			this.tp2Log.Name = "tp2Log";
			this.tp2Log.Padding = new System.Windows.Forms.Padding(3);
			this.tp2Log.Size = new System.Drawing.Size(508, 182);
			this.tp2Log.TabIndex = 0;
			this.tp2Log.Text = "Thread 2 - Log";
			// 
			// lst2Log
			// 
			this.lst2Log.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst2Log.FormattingEnabled = true;
			this.lst2Log.IntegralHeight = false;
			this.lst2Log.Location = new System.Drawing.Point(3, 3);
			this.lst2Log.Name = "lst2Log";
			this.lst2Log.Size = new System.Drawing.Size(502, 176);
			this.lst2Log.TabIndex = 2;
			// 
			// tp2AdvancedLog
			// 
			this.tp2AdvancedLog.Controls.Add(this.lst2AdvancedLog);
			this.tp2AdvancedLog.Name = "tp2AdvancedLog";
			this.tp2AdvancedLog.Padding = new System.Windows.Forms.Padding(3);
			this.tp2AdvancedLog.Size = new System.Drawing.Size(508, 182);
			this.tp2AdvancedLog.TabIndex = 1;
			this.tp2AdvancedLog.Text = "Thread 2 - Advanced Log";
			// 
			// lst2AdvancedLog
			// 
			this.lst2AdvancedLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst2AdvancedLog.FormattingEnabled = true;
			this.lst2AdvancedLog.IntegralHeight = false;
			this.lst2AdvancedLog.Location = new System.Drawing.Point(3, 3);
			this.lst2AdvancedLog.Name = "lst2AdvancedLog";
			this.lst2AdvancedLog.Size = new System.Drawing.Size(502, 176);
			this.lst2AdvancedLog.TabIndex = 3;
			// 
			// tc1Log
			// 
			this.tc1Log.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.tc1Log.Location = new System.Drawing.Point(8, 34);
			this.tc1Log.Name = "tc1Log";
			this.tc1Log.SelectedIndex = 0;
			this.tc1Log.Size = new System.Drawing.Size(510, 165);
			this.tc1Log.TabIndex = 41;
			this.tc1Log.TabPages.AddRange(new System.Windows.Forms.TabPage[] {
            this.tp1Log,
            this.tp1AdvancedLog});
			this.tc1Log.Alignment = System.Windows.Forms.TabAlignment.Bottom;
			// 
			// tp1Log
			// 
			this.tp1Log.Controls.Add(this.lst1Log);
			this.tp1Log.Name = "tp1Log";
			this.tp1Log.Padding = new System.Windows.Forms.Padding(3);
			this.tp1Log.Size = new System.Drawing.Size(508, 144);
			this.tp1Log.TabIndex = 0;
			this.tp1Log.Text = "Thread 1 - Log";
			// 
			// lst1Log
			// 
			this.lst1Log.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst1Log.FormattingEnabled = true;
			this.lst1Log.IntegralHeight = false;
			this.lst1Log.Location = new System.Drawing.Point(3, 3);
			this.lst1Log.Name = "lst1Log";
			this.lst1Log.Size = new System.Drawing.Size(502, 138);
			this.lst1Log.TabIndex = 2;
			// 
			// tp1AdvancedLog
			// 
			this.tp1AdvancedLog.Controls.Add(this.lst1AdvancedLog);
			this.tp1AdvancedLog.Name = "tp1AdvancedLog";
			this.tp1AdvancedLog.Padding = new System.Windows.Forms.Padding(3);
			this.tp1AdvancedLog.Size = new System.Drawing.Size(508, 144);
			this.tp1AdvancedLog.TabIndex = 1;
			this.tp1AdvancedLog.Text = "Thread 1 - Advanced Log";
			// 
			// lst1AdvancedLog
			// 
			this.lst1AdvancedLog.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lst1AdvancedLog.FormattingEnabled = true;
			this.lst1AdvancedLog.IntegralHeight = false;
			this.lst1AdvancedLog.Location = new System.Drawing.Point(3, 3);
			this.lst1AdvancedLog.Name = "lst1AdvancedLog";
			this.lst1AdvancedLog.Size = new System.Drawing.Size(502, 138);
			this.lst1AdvancedLog.TabIndex = 3;
			// 
			// btnBrowseFile
			// 
			this.btnBrowseFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowseFile.Location = new System.Drawing.Point(462, 6);
			this.btnBrowseFile.Name = "btnBrowseFile";
			this.btnBrowseFile.Size = new System.Drawing.Size(56, 21);
			this.btnBrowseFile.TabIndex = 1;
			this.btnBrowseFile.Text = "Browse";
			this.btnBrowseFile.Click += new System.EventHandler(this.btnBrowseFile_Click);
			// 
			// txtEmailListThread
			// 
			this.txtEmailListThread.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.txtEmailListThread.Location = new System.Drawing.Point(99, 7);
			this.txtEmailListThread.Name = "txtEmailListThread";
			this.txtEmailListThread.Size = new System.Drawing.Size(358, 21);
			this.txtEmailListThread.TabIndex = 0;
			// 
			// lblEmailListFile2
			// 
			this.lblEmailListFile2.Location = new System.Drawing.Point(7, 10);
			this.lblEmailListFile2.Name = "lblEmailListFile2";
			this.lblEmailListFile2.Size = new System.Drawing.Size(73, 13);
			this.lblEmailListFile2.TabIndex = 38;
			this.lblEmailListFile2.Text = "Email List File:";
			// 
			// btnProxy
			// 
			this.btnProxy.Image = ((System.Drawing.Image)(resources.GetObject("btnProxy.LargeImages.Images")));
			this.btnProxy.Location = new System.Drawing.Point(7, 2);
			this.btnProxy.Name = "btnProxy";
			this.btnProxy.Size = new System.Drawing.Size(43, 66);
			this.btnProxy.TabIndex = 4;
			this.btnProxy.Text = "Proxy Settings";
			this.btnProxy.Click += new System.EventHandler(this.btnProxy_Click);
			// 
			// btnSingleThread
			// 
			this.btnSingleThread.Image = ((System.Drawing.Image)(resources.GetObject("btnSingleThread.LargeImages.Images")));
			this.btnSingleThread.Name = "btnSingleThread";
			this.btnSingleThread.Size = new System.Drawing.Size(69, 66);
			this.btnSingleThread.Text = "Single Thread Validate";
			this.btnSingleThread.Click += new System.EventHandler(this.btnSingleThread_Click);
			// 
			// btnTwoThreads
			// 
			this.btnTwoThreads.Image = ((System.Drawing.Image)(resources.GetObject("btnTwoThreads.LargeImages.Images")));
			this.btnTwoThreads.Name = "btnTwoThreads";
			this.btnTwoThreads.Size = new System.Drawing.Size(66, 66);
			this.btnTwoThreads.Text = "Two Threads Validate";
			this.btnTwoThreads.Click += new System.EventHandler(this.btnTwoThreads_Click);
			// 
			// emailValidator
			// 
			this.emailValidator.Progress += new ComponentPro.Net.EmailValidatorProgressEventHandler(this.sfbEmailValidator_Progress);
			this.emailValidator.ThreadCompleted += new ComponentPro.Net.EmailValidatorThreadCompletedEventHandler(this.sfbEmailValidator_ThreadCompleted);
			this.emailValidator.MessageLogging += new ComponentPro.Net.EmailValidatorLogEventHandler(this.sfbEmailValidator_MessageLogging);
			this.emailValidator.EmailValidating += new ComponentPro.Net.EmailValidatingEventHandler(this.sfbEmailValidator_EmailValidating);
			this.emailValidator.EmailValidated += new ComponentPro.Net.EmailValidatedEventHandler(this.sfbEmailValidator_EmailValidated);
			this.emailValidator.ThreadsCompleted += new ComponentPro.Net.EmailValidatorThreadsCompletedEventHandler(this.sfbEmailValidator_ThreadsCompleted);
			// 
			// toolbarMain
			// 
			this.toolbarMain.ImageScalingSize = new System.Drawing.Size(32, 32);
			this.toolbarMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			new System.Windows.Forms.ToolStripControlHost(this.btnProxy),
			this.btnSingleThread,
			this.btnTwoThreads,
			this.btnAbort});
			// 
			// btnAbort
			// 
			this.btnAbort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAbort.Enabled = false;
			this.btnAbort.Image = ((System.Drawing.Image)(resources.GetObject("btnAbort.LargeImages.Images")));
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(42, 66);
			this.btnAbort.Text = "Cancel";
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// MTForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(526, 582);
			this.Controls.Add(this.panelBack);
			this.Controls.Add(this.toolbarMain);
			this.MinimizeBox = false;
			this.Name = "MTForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Validating emails using multiple threads";
			this.panelBack.ResumeLayout(false);
			this.panelBack.PerformLayout();
			this.tp2Log.ResumeLayout(false);
			this.tp2AdvancedLog.ResumeLayout(false);
			this.tp1Log.ResumeLayout(false);
			this.tp1AdvancedLog.ResumeLayout(false);
			this.toolbarMain.ResumeLayout();
			this.ResumeLayout(false);
		}

	}
}
