using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;

namespace EmailValidatorDemo
{
    /// <summary>
    /// Settings kept between runs, and small helpers of the forms.
    /// </summary>
    public static class Util
    {
        #region Properties

        /// <summary>
        /// The settings file of this program, in the user's application data folder.
        /// </summary>
        private static string SettingsFile
        {
            get
            {
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                    typeof(Util).Assembly.GetName().Name + ".settings.xml");
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets a saved setting, or the default where none was saved.
        /// </summary>
        public static object GetProperty(string name, object defaultValue)
        {
            XElement property = LoadSettings().Elements("property").FirstOrDefault(p => (string)p.Attribute("name") == name);
            return property == null ? defaultValue : property.Value;
        }

        /// <summary>
        /// Gets a saved number, or the default where none was saved.
        /// </summary>
        public static int GetIntProperty(string name, int defaultValue)
        {
            return Convert.ToInt32(GetProperty(name, defaultValue));
        }

        /// <summary>
        /// Saves a setting for the next run.
        /// </summary>
        public static void SaveProperty(string name, object value)
        {
            XElement settings = LoadSettings();
            settings.Elements("property").Where(p => (string)p.Attribute("name") == name).Remove();
            settings.Add(new XElement("property", new XAttribute("name", name), value));
            Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
            settings.Save(SettingsFile);
        }

        private static XElement LoadSettings()
        {
            return File.Exists(SettingsFile) ? XElement.Load(SettingsFile) : new XElement("settings");
        }

        /// <summary>
        /// Lets the form be closed from its title bar, or stops that while a validation runs.
        /// </summary>
        public static void EnableCloseButton(Form form, bool enable)
        {
            form.FormClosing -= CancelClosing;
            if (!enable)
            {
                form.FormClosing += CancelClosing;
            }
        }

        private static void CancelClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
        }

        /// <summary>
        /// Shows the message of an error.
        /// </summary>
        public static void ShowError(Exception exception)
        {
            MessageBox.Show(exception.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        #endregion
    }
}
