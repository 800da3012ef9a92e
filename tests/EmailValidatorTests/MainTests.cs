/*
 * Drives the demo's main window tab by tab and checks the message boxes, the logs and the
 * validator's settings against the servers of the shared fixture. The tabs cover a single address,
 * a list file, MX lookup, two threads, and the settings and proxy dialogs. Results are read from
 * the level at which a validation stopped: CompletedSuccessfully when every check passes,
 * otherwise the first check that failed. ValidateSingle bundles the common step of typing an
 * address, clicking Validate and waiting for the message box. Settings are checked for persistence
 * by closing the window and opening a new one within the same Ui.Run.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentPro.Net;
using ComponentPro.Net.Mail;
using EmailValidatorDemo;
using Xunit;

namespace EmailValidatorTests
{
    /// <summary>
    /// Shares the Servers fixture with the other classes of the collection and runs serially with
    /// them.
    /// </summary>
    [Collection("Servers")]
    public class MainTests
    {
        private readonly Servers _servers;

        public MainTests(Servers servers)
        {
            _servers = servers;
            // Granted again in every constructor because ProgramTests switches the static flag off
            // for one test.
            EmailValidator.LicenseGranted = true;
        }

        private static Main Open()
        {
            var main = new Main();
            main.Show();
            return main;
        }

        /// <summary>
        /// Returns the text of the next message box, blocking while the UI thread keeps pumping
        /// messages so that the validation can finish.
        /// </summary>
        private static string ValidateSingle(Ui ui, Main main, string address)
        {
            Ui.Field<TextBox>(main, "txtEmailSingle").Text = address;
            // Ui.Click brings the button's tab page to the front first, as a user would have to.
            Ui.Click(main, "btnValidateSingle");
            return ui.NextMessage();
        }

        [Fact]
        public void SingleAddressEndsWhereAValidationFails()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                Assert.Equal("E-mail address validation completed at level: CompletedSuccessfully", ValidateSingle(ui, main, "john@example.com"));
                Assert.Contains("    Completed successfully - Mailbox john@example.com is valid", Ui.Items(main, "lst1Log"));
                Assert.Contains("RCPT TO:<john@example.com>", Ui.Items(main, "lst1AdvancedLog"));
                Assert.Contains("250 OK", Ui.Items(main, "lst1AdvancedLog"));

                // The server answers 550 for nobody, so the validation stops at the mailbox
                // existence check.
                Assert.Equal("E-mail address validation completed at level: EmailExistenceInformation", ValidateSingle(ui, main, "nobody@example.com"));
                Assert.Contains("550 No such mailbox: nobody@example.com", Ui.Items(main, "lst1AdvancedLog"));
                // A double @ fails the first check, so no DNS or SMTP is tried.
                Assert.Equal("E-mail address validation completed at level: Syntax", ValidateSingle(ui, main, "foo@@bar"));
                // The button text must return to Validate after each run.
                Assert.Equal("Validate", Ui.Field<Button>(main, "btnValidateSingle").Text);
            });
        }

        [Fact]
        public void BlackListedAddressFailsAtTheListsAndWhiteListedPasses()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                // Stops at the Lists check, before DNS and SMTP are reached.
                Assert.Equal("E-mail address validation completed at level: Lists", ValidateSingle(ui, main, "spam@example.com"));
                // trusted.example.net has no MX records, so only the white list lets it pass.
                Assert.Equal("E-mail address validation completed at level: CompletedSuccessfully", ValidateSingle(ui, main, "ann@trusted.example.net"));

                // With the white list taken out in the Settings dialog, the address is checked in full again.
                ui.OnDialog(dialog =>
                {
                    // Clearing the box and confirming with OK must remove the white list from the
                    // validator, not just from the dialog.
                    Ui.Field<TextBox>(dialog, "txtWhiteList").Text = string.Empty;
                    Ui.Click(dialog, "btnOK");
                });
                Ui.Field<ToolStripButton>(main, "settingsToolStripMenuItem").PerformClick();
                // Without the white list the address goes on to DNS, where the local server
                // answers for example.net and has no MX record for trusted.example.net.
                Assert.Equal("E-mail address validation completed at level: MailExchangeRecords", ValidateSingle(ui, main, "ann@trusted.example.net"));
            });
        }

        [Fact]
        public void ListFileIsValidatedAndSummed()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                // The file name is left as the form starts with it.
                Ui.Click(main, "btnValidateFile");
                Assert.Equal("E-mail addresses validation has completed. 5 email(s) processed, 2 passed.", ui.NextMessage());
                // One separator is logged per address: 5 separators for the 5 addresses processed.
                Assert.Equal(5, Ui.Items(main, "lst2Log").Count(line => line == "----------------"));
                Assert.Equal(100, Ui.Field<ProgressBar>(main, "progressBar").Value);

                Ui.Field<TextBox>(main, "txtEmailListFile").Text = "/nonexistent/EmailList.txt";
                Ui.Click(main, "btnValidateFile");
                // A missing file must produce a message box naming it, and the button must be
                // reset afterwards.
                Assert.Contains("EmailList.txt", ui.NextMessage());
                Assert.Equal("Validate", Ui.Field<Button>(main, "btnValidateFile").Text);
            });
        }

        [Fact]
        public void MailExchangeRecordsAreListedBestFirst()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                // The DNS server lists mx2 with preference 20 before mx with 10, so sorting is
                // required to get 10 first.
                Ui.Field<TextBox>(main, "txtMXServerAddress").Text = "example.com";
                Ui.Click(main, "btnGet");
                ui.WaitFor(() => Ui.Field<Button>(main, "btnGet").Enabled);
                // A lookup that finds records shows no message box at all.
                Assert.Empty(ui.Messages);
                Assert.Equal(new[] { "10 mx.example.com", "20 mx2.example.com" }, Ui.Items(main, "lstMXRecords"));

                Ui.Field<TextBox>(main, "txtMXServerAddress").Text = "nomx.example.org";
                Ui.Click(main, "btnGet");
                // nomx.example.org has only an address record.
                Assert.Equal("No MX Records found", ui.NextMessage());
            });
        }

        [Fact]
        public void ListIsValidatedWithTwoThreads()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                Ui.Field<TextBox>(main, "txtEmailListThread").Text = Ui.TempFile("john@example.com", "mary@example.com",
                    "nobody@example.com", "foo@@bar", "ann@trusted.example.net", "x@nomx.example.org");
                Ui.Click(main, "btnValidateThreads");
                Assert.Equal("Multi-threads validation completed!\r\n6 email(s) processed, 3 passed", ui.NextMessage());
                // The two logs split the six 3 and 3; the RCPT checks below show john was sent in
                // the first thread and mary in the second.
                Assert.Contains("Validation completed. 3 email(s) processed, 2 passed", Ui.Items(main, "lst3Log"));
                Assert.Contains("Validation completed. 3 email(s) processed, 1 passed", Ui.Items(main, "lst4Log"));
                Assert.Contains("RCPT TO:<john@example.com>", Ui.Items(main, "lst3AdvancedLog"));
                Assert.Contains("RCPT TO:<mary@example.com>", Ui.Items(main, "lst4AdvancedLog"));

                Ui.Field<TextBox>(main, "txtEmailListThread").Text = "/nonexistent/EmailList.txt";
                Ui.Click(main, "btnValidateThreads");
                Assert.Contains("EmailList.txt", ui.NextMessage());
                Assert.Equal("Validate", Ui.Field<Button>(main, "btnValidateThreads").Text);
                // The toolbar must be enabled again after a run that fails to start.
                Assert.True(Ui.Field<ToolStrip>(main, "toolbarMain").Enabled);
            });
        }

        [Fact]
        public void StopEndsAListRunEarlyAndTheWindowStaysOpenMeanwhile()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                Ui.Field<TextBox>(main, "txtEmailListFile").Text = Ui.TempFile(Enumerable.Repeat("ann@slow.example.net", 6).ToArray());
                Ui.Click(main, "btnValidateFile");
                ui.WaitFor(() => Ui.Items(main, "lst2Log").Contains("----------------"));
                // Closing during a run must leave the window open: it is not disposed and its
                // button still answers.
                main.Close();
                Assert.False(main.IsDisposed);
                // While a run is going, a second click on the same button stops it.
                Ui.Click(main, "btnValidateFile");
                string summary = ui.NextMessage();
                // At least one address was finished before the stop and not all six, so the count
                // is 1 to 5.
                Assert.Matches("^E-mail addresses validation has completed. [1-5] email\\(s\\) processed", summary);
                Assert.Equal("Validate", Ui.Field<Button>(main, "btnValidateFile").Text);
                Assert.True(Ui.Field<Button>(main, "btnValidateFile").Enabled);
            });
        }

        [Fact]
        public void SettingsDialogChangesTheValidatorAndTheSettingsAreKept()
        {
            // The black-list file exists before the run, so its path can be compared after
            // reopening.
            string blackList = Ui.TempFile("nobody@example.com");
            Ui.Run(ui =>
            {
                Main main = Open();
                ui.OnDialog(dialog =>
                {
                    Ui.Field<ComboBox>(dialog, "cbxLevel").SelectedItem = ValidationLevel.Syntax;
                    Ui.Field<NumericUpDown>(dialog, "nudSmtpPort").Value = 2525;
                    Ui.Field<TextBox>(dialog, "txtBlackList").Text = blackList;
                    Ui.Click(dialog, "btnOK");
                });
                Ui.Field<ToolStripButton>(main, "settingsToolStripMenuItem").PerformClick();
                // OK must copy the port from the dialog into the validator at once.
                Assert.Equal(2525, Ui.Field<EmailValidator>(main, "emailValidator").SmtpPort);
                // Only the syntax is checked now, so a mailbox that the mail server refuses passes.
                Assert.Equal("E-mail address validation completed at level: CompletedSuccessfully", ValidateSingle(ui, main, "nobody@example.com"));
                main.Close();

                // A new window must load the level and the black-list path kept by the closed one.
                main = Open();
                ui.OnDialog(dialog =>
                {
                    Assert.Equal(ValidationLevel.Syntax, Ui.Field<ComboBox>(dialog, "cbxLevel").SelectedItem);
                    Assert.Equal(blackList, Ui.Field<TextBox>(dialog, "txtBlackList").Text);
                    Ui.Field<ComboBox>(dialog, "cbxLevel").SelectedItem = ValidationLevel.EmailExistenceInformation;
                    Ui.Field<TextBox>(dialog, "txtBlackList").Text = string.Empty;
                    // Cancel must leave the kept Syntax level and the SMTP port unchanged.
                    Ui.Click(dialog, "btnCancel");
                });
                Ui.Field<ToolStripButton>(main, "settingsToolStripMenuItem").PerformClick();
                Assert.Equal(2525, Ui.Field<EmailValidator>(main, "emailValidator").SmtpPort);
                Assert.Equal(ValidationLevel.Syntax, Ui.Field<EmailValidator>(main, "emailValidator").ValidationLevel);
            });
        }

        [Fact]
        public void ValidationGoesThroughTheProxyOfTheDialog()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                // Each row gives the proxy type, port and HTTP authentication method. The last row
                // uses port 1, where nothing listens.
                foreach (string[] proxy in new[] { new[] { "Socks5", Servers.Socks5Port, "NoAuth" }, new[] { "HttpConnect", Servers.HttpPort, "Basic" }, new[] { "Socks5", "1", "NoAuth" } })
                {
                    ui.OnDialog(dialog =>
                    {
                        Ui.Field<TextBox>(dialog, "txtServer").Text = "127.0.0.1";
                        // The closure reads the loop variable of the current pass, which C# gives
                        // a fresh copy on each foreach iteration.
                        Ui.Field<NumericUpDown>(dialog, "nudPort").Value = int.Parse(proxy[1]);
                        Ui.Field<TextBox>(dialog, "txtUserName").Text = Servers.ProxyUser;
                        Ui.Field<TextBox>(dialog, "txtPassword").Text = Servers.ProxyPassword;
                        Ui.Field<ComboBox>(dialog, "cbxType").SelectedItem = Enum.Parse(typeof(ProxyType), proxy[0]);
                        Ui.Field<ComboBox>(dialog, "cbxMethod").SelectedItem = Enum.Parse(typeof(ProxyHttpConnectAuthMethod), proxy[2]);
                        Ui.Click(dialog, "btnOK");
                    });
                    Ui.Field<ToolStripButton>(main, "proxySettingsToolStripMenuItem").PerformClick();
                    // With the proxy on port 1 no validation is made inside the loop; it is tried
                    // after the loop, where it must fail.
                    if (proxy[1] != "1")
                    {
                        Assert.Equal("E-mail address validation completed at level: CompletedSuccessfully", ValidateSingle(ui, main, "john@example.com"));
                    }
                }
                // Both proxies must have passed the SMTP connection on to port 25 of the fast mail
                // server.
                Assert.Contains("connected to 127.0.0.1:25", _servers.SocksLog);
                Assert.Contains("CONNECT 127.0.0.1:25", _servers.HttpLog);

                // The unreachable proxy makes the connection fail, the message reports a refusal,
                // and the log shows the validation stopped at SmtpConnection.
                Assert.Contains("refused", ValidateSingle(ui, main, "john@example.com"));
                Assert.Contains(Ui.Items(main, "lst1AdvancedLog"), line => line.StartsWith("Email 'john@example.com' validated at level SmtpConnection with error"));
            });
        }
    }
}
