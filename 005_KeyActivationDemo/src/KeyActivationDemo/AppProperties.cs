/*
 * Holds one application's identity (name, key, info and version) and keeps its activation settings
 * under SOFTWARE\<ApplicationName>\Activation in LocalMachine and CurrentUser. The AppActivation
 * value is read once, when the object is constructed.
 */
using System;
using Microsoft.Win32;

namespace KeyActivationDemo
{
    public class AppProperties
    {
        #region Properties
        string _appName = "";
        string _appKey = "";
        string _appInfo = "";
        string _appVersion = "";
        string _appNote = "";
        string _appActivation = "";
        #endregion 
        #region Constructors
        public AppProperties(String AppName, string AppKey, string AppInfo, string AppVersion)
        {
            _appName = AppName;
            _appKey = AppKey;
            _appInfo = AppInfo;
            _appVersion = AppVersion;
            // This reads ApplicationVersion, so it must come after _appVersion is assigned. For
            // example, "1.2" gives "Version : 1.2".
            _appNote = "Version : " + ApplicationVersion;
            // GetProperty builds its key path from ApplicationName, so _appName has to be set
            // first. A missing key is created here with an empty AppActivation value. The "."
            // fallback on the next line keeps ApplicationActivation from ever being empty.
            _appActivation = GetProperty("AppActivation");
            if(Functions.NoValue(_appActivation)) _appActivation = ".";
        }
        #endregion 
        #region Propertis 
        public string ApplicationActivation { get { return _appActivation; } }
        public string ApplicationName { get { return _appName; } }
        public string ApplicationKey { get { return _appKey; } }
        public string ApplicationInfo { get { return _appInfo; } }
        public string ApplicationVersion { get { return _appVersion; } }
        public string ApplicationNote { get { return _appNote; } }
        #endregion 
        /// <summary>
        /// Writes the value to LocalMachine first and then to CurrentUser. A hive whose key cannot
        /// be obtained is skipped silently.
        /// </summary>
        public void SetProperty(String PrpName, string value)
        {
           
                RegistryKey RegKey = null;
                try { RegKey = Registry.LocalMachine.OpenSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation", true); }
                catch {

                    try { RegKey = Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation", RegistryKeyPermissionCheck.ReadWriteSubTree); }
                    catch { }
                }
                if (RegKey != null) RegKey.SetValue(PrpName, value, RegistryValueKind.String);

                try { RegKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation", true);  }
                catch {

                    try { RegKey = Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation", RegistryKeyPermissionCheck.ReadWriteSubTree); }
                    catch { }
                } 
                if (RegKey != null) RegKey.SetValue(PrpName, value, RegistryValueKind.String);
             
        }
        /// <summary>
        /// LocalMachine is read first. CurrentUser is consulted only when that value is empty or
        /// whitespace, because NoValue trims. For example, LocalMachine "" and CurrentUser "X"
        /// return "X". A missing key makes GetValue fail on null, and the catch creates the key
        /// with an empty value. The method returns "" when neither hive has a value.
        /// </summary>
        public string GetProperty(String PrpName)
        {
            string Rt = "";
            try { Rt = Functions.CString(Registry.LocalMachine.OpenSubKey("SOFTWARE\\"+ this.ApplicationName + "\\Activation").GetValue(PrpName)); }
            catch(Exception) { 
                try { Registry.LocalMachine.CreateSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation", RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, ""); }catch{}  

            }
            try { if (Functions.NoValue(Rt)) Rt = Functions.CString(Registry.CurrentUser.OpenSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation").GetValue(PrpName)); }
            catch {

                try {
                    Registry.CurrentUser.CreateSubKey("SOFTWARE\\" + this.ApplicationName + "\\Activation", RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, "");
                }catch{}  
                	 
            } 
            return Rt;
        }
    }
}
