/*
 * Starts both demo programs through their real entry points with the licence off, then opens both
 * forms with the licence on and checks that their labels and toolbar images load without any
 * message box. Both tests share the Servers collection so that switching the static licence flag
 * cannot overlap with tests in the other classes.
 */
using System.Drawing;
using System.Windows.Forms;
using ComponentPro.Net;
using EmailValidatorDemo;
using MultipleThreads;
using Xunit;

namespace EmailValidatorTests
{
    [Collection("Servers")]
    public class ProgramTests
    {
        [Fact]
        public void WithoutTheLicenceBothProgramsShowTheMessageAndClose()
        {
            // Set before the entry points run; the finally block restores it even if the test
            // fails.
            EmailValidator.LicenseGranted = false;
            try
            {
                Ui.Run(ui =>
                {
                    // Each entry point returns after its message box closes, so both programs run
                    // one after the other on the same UI thread.
                    typeof(Main).Assembly.EntryPoint.Invoke(null, null);
                    typeof(MTForm).Assembly.EntryPoint.Invoke(null, null);
                    Assert.Equal(new[] { "The email validator is not licensed on this machine.", "The email validator is not licensed on this machine." }, ui.Messages);
                });
            }
            finally
            {
                EmailValidator.LicenseGranted = true;
            }
        }

        [Fact]
        public void BothFormsOpenWithTheirTextsAndImages()
        {
            EmailValidator.LicenseGranted = true;
            Ui.Run(ui =>
            {
                var main = new Main();
                main.Show();
                // Each of these labels on the main window is expected to begin with the same first
                // step.
                foreach (string label in new[] { "label3", "label4", "lblMXIntroduction" })
                {
                    Assert.StartsWith("1: Configure", Ui.Field<Label>(main, label).Text);
                }
                Assert.NotNull(Ui.Field<ToolStripButton>(main, "settingsToolStripMenuItem").Image);
                Assert.NotNull(Ui.Field<ToolStripButton>(main, "proxySettingsToolStripMenuItem").Image);

                var form = new MTForm();
                form.Show();
                Assert.NotNull(Ui.Field<Button>(form, "btnProxy").Image);
                foreach (string button in new[] { "btnSingleThread", "btnTwoThreads", "btnAbort" })
                {
                    Assert.NotNull(Ui.Field<ToolStripButton>(form, button).Image);
                }
                Assert.Empty(ui.Messages);
            });
        }
    }
}
