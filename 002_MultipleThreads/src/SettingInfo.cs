using System;
using EmailValidatorDemo;

namespace MultipleThreads
{
    ///<summary>
    /// The information of the proxy and email address list file.
    ///</summary>
    public class SettingInfo
    {
        #region Fields
        private string _proxyServer;
        private int _proxyPort;
        private string _proxyUser;
        private string _proxyPassword;
        private string _proxyDomain;
        private ComponentPro.Net.Mail.ProxyType _proxyType;
        private ComponentPro.Net.Mail.ProxyHttpConnectAuthMethod _proxyMethod;
        private string _emailListFile;
        #endregion

        #region Properties
        ///<summary>
        /// The proxy server.
        ///</summary>
        public string ProxyServer
        {
            get { return _proxyServer; }
            set { _proxyServer = value; }
        }

        ///<summary>
        /// The proxy port.
        ///</summary>
        public int ProxyPort
        {
            get { return _proxyPort; }
            set { _proxyPort = value; }
        }

        ///<summary>
        /// The proxy user to connect.
        ///</summary>
        public string ProxyUser
        {
            get { return _proxyUser; }
            set { _proxyUser = value; }
        }

        ///<summary>
        /// The proxy user password.
        ///</summary>
        public string ProxyPassword
        {
            get { return _proxyPassword; }
            set { _proxyPassword = value; }
        }

        ///<summary>
        /// The proxy domain.
        ///</summary>
        public string ProxyDomain
        {
            get { return _proxyDomain; }
            set { _proxyDomain = value; }
        }

        ///<summary>
        /// The proxy type.
        ///</summary>
        public ComponentPro.Net.Mail.ProxyType ProxyType
        {
            get { return _proxyType; }
            set { _proxyType = value; }
        }

        ///<summary>
        /// The proxy http connect authentication method.
        ///</summary>
        public ComponentPro.Net.Mail.ProxyHttpConnectAuthMethod ProxyMethod
        {
            get { return _proxyMethod; }
            set { _proxyMethod = value; }
        }

        ///<summary>
        /// The email address list file path.
        ///</summary>
        public string EmailListFile
        {
            get { return _emailListFile; }
            set { _emailListFile = value; }
        }
        #endregion

        ///<summary>
        /// Save the proxy information to file system storage.
        ///</summary>
        public void SaveConfig()
        {
            Util.SaveProperty("ProxyServer", ProxyServer);
            Util.SaveProperty("ProxyPort", ProxyPort);
            Util.SaveProperty("ProxyUser", ProxyUser);
            Util.SaveProperty("ProxyPassword", ProxyPassword);
            Util.SaveProperty("ProxyDomain", ProxyDomain);
            // Enums are stored as their integer values, so LoadConfig must cast them back to the
            // same enum types, and reordering or renumbering those enum members changes what saved
            // settings mean.
            Util.SaveProperty("ProxyType", (int)ProxyType);
            Util.SaveProperty("ProxyMethod", (int)ProxyMethod);
            Util.SaveProperty("EmailListFile", EmailListFile);
        }

        ///<summary>
        /// Load the proxy information form file system storage to memory.
        ///</summary>
        ///<returns>A SettingInfo instance.</returns>
        public static SettingInfo LoadConfig()
        {
            // Text settings default to an empty string rather than null when nothing is stored.
            SettingInfo info = new SettingInfo();
            info.ProxyServer = (string)Util.GetProperty("ProxyServer", string.Empty);
            // 1080 is used when no port has been stored.
            info.ProxyPort = Util.GetIntProperty("ProxyPort", 1080);
            info.ProxyUser = (string)Util.GetProperty("ProxyUser", string.Empty);
            info.ProxyPassword = (string)Util.GetProperty("ProxyPassword", string.Empty);
            info.ProxyDomain = (string)Util.GetProperty("ProxyDomain", string.Empty);
            // A stored value of 0, or no stored value, becomes the enum member numbered 0; any
            // other stored integer is cast without a range check.
            info.ProxyType = (ComponentPro.Net.Mail.ProxyType)Util.GetIntProperty("ProxyType", 0);
            info.ProxyMethod = (ComponentPro.Net.Mail.ProxyHttpConnectAuthMethod)Util.GetIntProperty("ProxyMethod", 0);
            // Tries the Data folder two levels above the executable first, so a run from a build
            // output folder (for example bin\Debug) finds the project's Data folder; BaseDirectory
            // ends with a separator, so plain concatenation builds a valid path.
            string defaultEmailListFile = AppDomain.CurrentDomain.BaseDirectory + @"..\..\Data";
            if (!System.IO.Directory.Exists(defaultEmailListFile))
            {
                // Falls back to a Data folder beside the executable; this folder is not checked
                // for existence, so the default path may still point nowhere.
                defaultEmailListFile = AppDomain.CurrentDomain.BaseDirectory + "Data";
            }
            // The default only applies when nothing is stored; a saved path is returned as is,
            // even if the file has since moved.
            info.EmailListFile = (string)Util.GetProperty("EmailListFile", defaultEmailListFile + @"\EmailList.txt");
            return info;
        }
    }
}
