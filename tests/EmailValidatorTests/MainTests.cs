using System.IO;
using System.Linq;
using System.Windows.Forms;
using ComponentPro.Net;
using EmailValidatorDemo;
using Xunit;

namespace EmailValidatorTests
{
    [Collection("Servers")]
    public class MainTests
    {
        private readonly Servers _servers;

        public MainTests(Servers servers)
        {
            _servers = servers;
            EmailValidator.LicenseGranted = true;
        }

        private static Main Open()
        {
            var main = new Main();
            main.Show();
            return main;
        }

        private static string ValidateSingle(Ui ui, Main main, string address)
        {
            Ui.Field<TextBox>(main, "txtEmailSingle").Text = address;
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

                Assert.Equal("E-mail address validation completed at level: EmailExistenceInformation", ValidateSingle(ui, main, "nobody@example.com"));
                Assert.Contains("550 No such mailbox: nobody@example.com", Ui.Items(main, "lst1AdvancedLog"));
                Assert.Equal("E-mail address validation completed at level: Syntax", ValidateSingle(ui, main, "foo@@bar"));
                Assert.Equal("Validate", Ui.Field<Button>(main, "btnValidateSingle").Text);
            });
        }

        [Fact]
        public void BlackListedAddressFailsAtTheListsAndWhiteListedPasses()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                Assert.Equal("E-mail address validation completed at level: Lists", ValidateSingle(ui, main, "spam@example.com"));
                // trusted.example.net has no MX records, so only the white list lets it pass.
                Assert.Equal("E-mail address validation completed at level: CompletedSuccessfully", ValidateSingle(ui, main, "ann@trusted.example.net"));
            });
        }

        [Fact]
        public void ListFileIsValidatedAndSummed()
        {
            Ui.Run(ui =>
            {
                Main main = Open();
                Ui.Click(main, "btnValidateFile");
                Assert.Equal("E-mail addresses validation has completed. 5 email(s) processed, 2 passed.", ui.NextMessage());
                Assert.Equal(5, Ui.Items(main, "lst2Log").Count(line => line == "----------------"));
                Assert.Equal(100, Ui.Field<ProgressBar>(main, "progressBar").Value);

                Ui.Field<TextBox>(main, "txtEmailListFile").Text = "/nonexistent/EmailList.txt";
                Ui.Click(main, "btnValidateFile");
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
                Ui.Field<TextBox>(main, "txtMXServerAddress").Text = "example.com";
                Ui.Click(main, "btnGet");
                ui.WaitFor(() => Ui.Field<Button>(main, "btnGet").Enabled);
                Assert.Empty(ui.Messages);
                Assert.Equal(new[] { "10 mx.example.com", "20 mx2.example.com" }, Ui.Items(main, "lstMXRecords"));

                Ui.Field<TextBox>(main, "txtMXServerAddress").Text = "nomx.example.org";
                Ui.Click(main, "btnGet");
                Assert.Equal("No MX Records found", ui.NextMessage());
            });
        }
    }
}
