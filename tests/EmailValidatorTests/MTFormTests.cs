/*
 * Drives the multi-threaded validation form through its toolbar buttons and checks the summary
 * message box, the per-thread logs, the progress bar and the proxy dialog. The checks run against
 * the local DNS, mail and proxy servers that the Servers fixture starts. Each test opens a fresh
 * form inside Ui.Run, clicks a button, then blocks in NextMessage until the form reports its
 * result. Dialogs are answered by actions queued with OnDialog before the click that opens them. A
 * second form opened later in the same test reads back the settings the first one kept, because
 * Ui.Run gives each test its own settings location.
 */
using System.Linq;
using System.Windows.Forms;
using ComponentPro.Net;
using ComponentPro.Net.Mail;
using MultipleThreads;
using Xunit;

namespace EmailValidatorTests
{
    /// <summary>
    /// Joins the collection that shares one Servers instance, so these tests run one after another
    /// with the other classes in it.
    /// </summary>
    [Collection("Servers")]
    public class MTFormTests
    {
        private readonly Servers _servers;

        public MTFormTests(Servers servers)
        {
            _servers = servers;
            // LicenseGranted is static and ProgramTests turns it off for one test, so each
            // constructor grants it again before any form is created.
            EmailValidator.LicenseGranted = true;
        }

        private static MTForm Open()
        {
            // Show returns at once and leaves the UI thread with the test; ShowDialog would block
            // until the form closed.
            var form = new MTForm();
            form.Show();
            return form;
        }

        private static void Click(MTForm form, string button)
        {
            // The form's toolbar buttons are ToolStripButtons, so Ui.Click, which casts to Button,
            // cannot be used for them.
            Ui.Field<ToolStripButton>(form, button).PerformClick();
        }

        [Fact]
        public void ListFileIsValidatedWithOneThread()
        {
            Ui.Run(ui =>
            {
                MTForm form = Open();
                // No file name is set here, so the run uses the name the form starts with, and
                // NextMessage pumps messages until the completion box appears.
                Click(form, "btnSingleThread");
                Assert.Equal("Single thread validation completed. 5 email(s) processed, 2 passed", ui.NextMessage());
                // One separator line is logged per address, so 5 separators match the 5 addresses
                // processed.
                Assert.Equal(5, Ui.Items(form, "lst1Log").Count(line => line == "----------------"));
                Assert.Equal(100, Ui.Field<ProgressBar>(form, "progressBar").Value);

                // A missing file must end in a message box that names the file, not in an
                // unhandled exception.
                Ui.Field<TextBox>(form, "txtEmailListThread").Text = "/nonexistent/EmailList.txt";
                Click(form, "btnSingleThread");
                Assert.Contains("EmailList.txt", ui.NextMessage());
                // An empty name is rejected with its own message before any file is opened.
                Ui.Field<TextBox>(form, "txtEmailListThread").Text = string.Empty;
                Click(form, "btnSingleThread");
                Assert.Equal("Please enter file name.", ui.NextMessage());
            });
        }

        [Fact]
        public void ListFileIsValidatedWithTwoThreads()
        {
            Ui.Run(ui =>
            {
                MTForm form = Open();
                Ui.Field<TextBox>(form, "txtEmailListThread").Text = Ui.TempFile("john@example.com", "mary@example.com",
                    "nobody@example.com", "foo@@bar", "someone@example.com", "x@nomx.example.org");
                Click(form, "btnTwoThreads");
                Assert.Equal("Multi-threads validation completed. 6 email(s) processed, 2 passed", ui.NextMessage());
                // Each thread's log reports three of the six addresses with one pass apiece, so
                // john and mary are handled by different threads.
                Assert.Contains("Validation completed. 3 email(s) processed, 1 passed", Ui.Items(form, "lst1Log"));
                Assert.Contains("Validation completed. 3 email(s) processed, 1 passed", Ui.Items(form, "lst2Log"));
                Assert.NotEmpty(Ui.Items(form, "lst2AdvancedLog"));

                Ui.Field<TextBox>(form, "txtEmailListThread").Text = "/nonexistent/EmailList.txt";
                Click(form, "btnTwoThreads");
                Assert.Contains("EmailList.txt", ui.NextMessage());
                // After a run that fails to start, the button must be enabled again so that
                // another run can be made.
                Assert.True(Ui.Field<ToolStripButton>(form, "btnTwoThreads").Enabled);
            });
        }

        [Fact]
        public void CancelEndsATwoThreadRunEarly()
        {
            Ui.Run(ui =>
            {
                MTForm form = Open();
                Ui.Field<TextBox>(form, "txtEmailListThread").Text = Ui.TempFile(Enumerable.Repeat("bob@slow.example.net", 8).ToArray());
                Click(form, "btnTwoThreads");
                // Waiting for the first separator makes sure at least one address is finished
                // before Abort, which is why the summary accepts 1 to 7 of the 8.
                ui.WaitFor(() => Ui.Items(form, "lst1Log").Contains("----------------"));
                Click(form, "btnAbort");
                Assert.Matches("^Multi-threads validation completed. [1-7] email", ui.NextMessage());
                Assert.True(Ui.Field<ToolStripButton>(form, "btnTwoThreads").Enabled);
                Assert.False(Ui.Field<ToolStripButton>(form, "btnAbort").Enabled);
            });
        }

        [Fact]
        public void ProxyDialogSetsTheProxyAndTheSettingsAreKept()
        {
            Ui.Run(ui =>
            {
                MTForm form = Open();
                // Queued before the click, so the dialog timer fills in and confirms the proxy
                // dialog once it is shown modally.
                ui.OnDialog(dialog =>
                {
                    Ui.Field<TextBox>(dialog, "txtServer").Text = "127.0.0.1";
                    Ui.Field<NumericUpDown>(dialog, "nudPort").Value = int.Parse(Servers.Socks5Port);
                    Ui.Field<TextBox>(dialog, "txtUserName").Text = Servers.ProxyUser;
                    Ui.Field<TextBox>(dialog, "txtPassword").Text = Servers.ProxyPassword;
                    Ui.Field<ComboBox>(dialog, "cbxType").SelectedItem = ProxyType.Socks5;
                    Ui.Click(dialog, "btnOK");
                });
                // The button is on the form's toolbar, where a user can click it.
                Assert.Same(form, Ui.Field<Button>(form, "btnProxy").FindForm());
                Ui.Field<Button>(form, "btnProxy").PerformClick();
                // Counts the proxy log lines written so far; the run below must add at least one,
                // which shows that the mail server was reached through the SOCKS5 proxy.
                int connections = _servers.SocksLog.Split('\n').Length;
                Ui.Field<TextBox>(form, "txtEmailListThread").Text = Ui.TempFile("mary@example.com");
                Click(form, "btnSingleThread");
                Assert.Equal("Single thread validation completed. 1 email(s) processed, 1 passed", ui.NextMessage());
                Assert.True(_servers.SocksLog.Split('\n').Length > connections);
                form.Close();

                // A new form has to load the settings that the closed form kept.
                form = Open();
                ui.OnDialog(dialog =>
                {
                    Assert.Equal(ProxyType.Socks5, Ui.Field<ComboBox>(dialog, "cbxType").SelectedItem);
                    Assert.Equal(Servers.ProxyUser, Ui.Field<TextBox>(dialog, "txtUserName").Text);
                    Ui.Field<ComboBox>(dialog, "cbxType").SelectedItem = ProxyType.None;
                    // Cancel must throw away the switch to None, so the validator keeps the SOCKS5
                    // proxy and its port.
                    Ui.Click(dialog, "btnCancel");
                });
                Ui.Field<Button>(form, "btnProxy").PerformClick();
                Assert.Equal(ProxyType.Socks5, Ui.Field<EmailValidator>(form, "emailValidator").ProxyType);
                Assert.Equal(int.Parse(Servers.Socks5Port), Ui.Field<EmailValidator>(form, "emailValidator").ProxyPort);
            });
        }
    }
}
