/*
 * Holds an application's name, key and info text, and reads and writes string settings in the
 * registry under SOFTWARE\<application name>\Activation in both the local-machine and current-user
 * hives. GetProperty prefers the machine value and creates the key with an empty value when the
 * key is missing. That created key is what lets SetProperty's later open calls find something to
 * write to.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using Microsoft.Win32;

namespace KeyActivationDemo
{
    /// <summary>
    /// The fields are set only in the constructor, and the application name also fixes the registry
    /// path.
    /// </summary>
    public class AppProperties
    {
        private string _appName = "";
        private string _appKey = "";
        private string _appInfo = "";
        /// <summary>
        /// Constructor of AppProperties class.
        /// </summary>
        /// <param name="AppName">Application Name</param>
        /// <param name="AppKey">Application Key Number</param>
        /// <param name="AppInfo">Application Key Information</param>
        public AppProperties(string AppName, string AppKey, string AppInfo)
        {
            _appName = AppName;
            _appKey = AppKey;
            _appInfo = AppInfo;
        }

        /// <summary>
        /// Get the Application Name.
        /// </summary>
        public string ApplicationName
        {
            get
            {
                return _appName;
            }
        }

        /// <summary>
        /// Get Application Key Number.
        /// </summary>
        public string ApplicationKey
        {
            get
            {
                return _appKey;
            }
        }

        /// <summary>
        /// Get Application Key Information.
        /// </summary>
        public string ApplicationInfo
        {
            get
            {
                return _appInfo;
            }
        }

        /// <summary>
        /// Set Property for Application in Registery
        /// </summary>
        /// <param name="PrpName">Name of Property</param>
        /// <param name="value">Value of Property</param>
        public void SetProperty(string PrpName, string value)
        {
            // OpenSubKey with write access returns null for a missing key, and then nothing is
            // written to that hive. The create branch runs only when opening throws, for example
            // without the needed rights.
            RegistryKey rt = null;
            try
            {
                rt = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + ApplicationName + "\\Activation", true);
            }
            catch
            {
                try
                {
                    rt = Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + ApplicationName + "\\Activation",
                        RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                catch
                {
                }
            }
            if (rt != null)
            {
                rt.SetValue(PrpName, value, RegistryValueKind.String);
            }

            // This assignment replaces rt with the current-user key, or with null when that key is
            // missing.
            try
            {
                rt = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + ApplicationName + "\\Activation", true);
            }
            catch
            {
                try
                {
                    rt = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + ApplicationName + "\\Activation",
                        RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                catch
                {
                }
            }
            if (rt != null)
            {
                rt.SetValue(PrpName, value, RegistryValueKind.String);
            }
        }

        /// <summary>
        /// Get Property of Application from Registery
        /// </summary>
        /// <param name="PrpName">Name of Property</param>
        public string GetProperty(string PrpName)
        {
            string rt = "";
            try
            {
                // A missing key makes OpenSubKey return null and GetValue throw, which leads to
                // the key being created with an empty value. A key that exists without the value
                // gives "".
                rt = Functions.CString(Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + ApplicationName + "\\Activation").GetValue(PrpName));
            }
            catch
            {
                try
                {
                    Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + ApplicationName + "\\Activation",
                        RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, "", RegistryValueKind.String);
                }
                catch
                {
                }
            }
            try
            {
                // The current-user hive is consulted only when the machine hive gave a blank
                // value.
                if (Functions.NoValue(rt))
                {
                    rt = Functions.CString(Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + ApplicationName + "\\Activation").GetValue(PrpName));
                }
            }
            catch
            {
                try
                {
                    Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + ApplicationName + "\\Activation",
                        RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, "", RegistryValueKind.String);
                }
                catch
                {
                }
            }
            return rt;
        }
    }
}
