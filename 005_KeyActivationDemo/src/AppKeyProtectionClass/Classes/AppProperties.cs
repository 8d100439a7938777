/*
 * Keeps the activation library's settings in two places. Named string values live under
 * SOFTWARE\SpActivation, optionally in a subkey, where LocalMachine is tried first and CurrentUser
 * second. Small .spprp text files sit next to the executable. PHPLocation builds the server
 * address from the Server and Without_https settings, and WebTools uses it as the base of every
 * request. PcTools uses the file helpers to keep its generated identifiers.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AppKeyProtectionClass.Classes
{
    public static class AppProperties
    {
        private static string _p1 = "";
        public static string PHPLocation {
            get {
                    if (Functions.NoValue(_p1)) {
                        if (GetIntProperty("Without_https", "") > 0) _p1 = "http://" + Server + "/keyapp/index.php";
                        else _p1 = "https://" + Server + "/keyapp/index.php"; 
                    } return _p1;
                }
            set { _p1 = value; }
        }
        // The activation server: SOFTWARE\SpActivation, value Server (host, or host:port).
        private static string Server { get { string Sv = GetProperty("Server", ""); return Functions.NoValue(Sv) ? "203.0.113.10" : Sv; } }
        /// <summary>
        /// Returns 0 when the value is missing or not numeric. Any fraction that CDouble returns is
        /// dropped by the int cast, which truncates toward zero.
        /// </summary>
        public static int GetIntProperty(String PrpName, string KyLoc){
            string Rt = GetProperty(PrpName, KyLoc);
            if (Functions.IsNumber(Rt)) return (int)Functions.CDouble(Rt); 
                else return 0;
        }
        public static string GetProperty(String PrpName)  { return AppProperties.GetProperty(PrpName, ""); }
        /// <summary>
        /// An empty KyLoc reads the base key, and any other value reads a subkey of it. CurrentUser
        /// is consulted only when LocalMachine gave no value. A missing key makes OpenSubKey return
        /// null, so GetValue throws. The catch then creates the key with an empty value, and any
        /// failure there is swallowed. The result is "" when neither hive has a value.
        /// </summary>
        public static string GetProperty(String PrpName, string KyLoc) {
            if (!Functions.NoValue(KyLoc)) KyLoc = "SOFTWARE\\SpActivation\\" + KyLoc;
            else KyLoc = "SOFTWARE\\SpActivation";
            string Rt = "";
            try { Rt = Functions.CString(Registry.LocalMachine.OpenSubKey(KyLoc).GetValue(PrpName)); }
            catch { try { Registry.LocalMachine.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, ""); } catch { } }
            try { if (Functions.NoValue(Rt)) Rt = Functions.CString(Registry.CurrentUser.OpenSubKey(KyLoc).GetValue(PrpName)); }
            catch { try { Registry.CurrentUser.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, ""); }catch{} }
            return Rt;
        }
        /// <summary>
        /// The name is trimmed, and ".spprp" is appended unless it already ends that way in any
        /// letter case. For example, "HardRandomNumber" reads &lt;startup
        /// folder&gt;\HardRandomNumber.spprp. A missing file yields "".
        /// </summary>
        public static string ReadFileProperty(string FlName) { 
            FlName = FlName.Trim();  
            if (!FlName.ToLowerInvariant().EndsWith(".spprp"))  FlName += ".spprp"; 
            return ReadFile(LocalLocation + FlName);
        }
        /// <summary>
        /// Builds the name with the same rule as ReadFileProperty, so a value written here is found
        /// again under the same name.
        /// </summary>
        public static void WriteFileProperty(string FlName, string Vlu)
        {
            FlName = FlName.Trim();
            if (!FlName.ToLowerInvariant().EndsWith(".spprp")) FlName += ".spprp";
            SaveToFile(LocalLocation + FlName, Vlu);
        }
        /// <summary>
        /// The trailing backslash lets callers append a bare file name directly.
        /// </summary>
        public static string LocalLocation{
            get { string Rt = Application.StartupPath; if(!Rt.EndsWith("\\")) Rt += "\\"; return Rt; }
        }
        /// <summary>
        /// A missing file returns "" rather than throwing, and callers treat that as no stored
        /// value.
        /// </summary>
        public static string ReadFile(string FlName){
            if (!File.Exists(FlName)) return ""; else {
                StreamReader objR = new StreamReader(FlName);
                string Rt = ""; 
                Rt = objR.ReadToEnd();
                objR.Close(); 
                return Rt;
            }
        }
        /// <summary>
        /// Replaces any existing file completely with Vlu.
        /// </summary>
        public static void SaveToFile(string FlName, string Vlu)
        {
                if (File.Exists(FlName)) File.Delete(FlName);
                StreamWriter objR = new StreamWriter(FlName);
                objR.Write(Vlu);
                objR.Close();
        }
        /// <summary>
        /// Writes the same string to LocalMachine first and then to CurrentUser. A hive whose key
        /// cannot be obtained is skipped without raising an error.
        /// </summary>
        public static void SetProperty(String PrpName, string value, string KyLoc)
        {
            if (!Functions.NoValue(KyLoc)) KyLoc = "SOFTWARE\\SpActivation\\" + KyLoc;
            else KyLoc = "SOFTWARE\\SpActivation";
            RegistryKey RegKey = null;
            try { RegKey = Registry.LocalMachine.OpenSubKey(KyLoc, true); }
            catch {
                try { RegKey = Registry.LocalMachine.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree); } catch { }
            }
            if (RegKey != null) RegKey.SetValue(PrpName, value, RegistryValueKind.String);
            try { RegKey = Registry.CurrentUser.OpenSubKey(KyLoc, true); }
            catch { try { RegKey = Registry.CurrentUser.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree); }catch { } }
            if (RegKey != null) RegKey.SetValue(PrpName, value, RegistryValueKind.String);
        }
    }
}
