/*
 * Shared plumbing for activation: string pair and triple structs, settings kept in the registry
 * and in small files beside the assembly, an HTTP GET client for the activation server, and a
 * hardware identity reader. WebTools turns a list of name/value pairs into a query string on the
 * endpoint from AppProperties.PHPLocation, using a proxy taken from registry settings. PcTools
 * reads disk, motherboard and OS details through WMI. When a serial is missing or "none", it falls
 * back to a GUID kept in a .spprp file and encoded with QuickEncrypt keyed on the OS caption, so
 * that caption must stay the same for the stored value to read back.
 */
using System;
using Microsoft.Win32;
using System.IO;
using System.Collections.Generic;
using System.Net;
using System.Net.Security;
using System.Management;

namespace Classes
{
    /// <summary>
    /// Name/value pair: WebTools uses Value1 as the query name and Value2 as its value.
    /// </summary>
    public struct TowStrings
    {
        public string Value1;
        public string Value2;
        public TowStrings(string Vl1, string Vl2)
        {
            Value1 = Vl1;
            Value2 = Vl2;
        }
    }
    /// <summary>
    /// PcTools fills the third field with a disk serial.
    /// </summary>
    public struct ThreeStrings
    {
        public string Value1;
        public string Value2;
        public string Value3;
        public ThreeStrings(string Vl1, string Vl2, string Vl3)
        {
            Value1 = Vl1;
            Value2 = Vl2;
            Value3 = Vl3;
        }
    }
    /// <summary>
    /// Static settings store. Registry values live under a fixed SOFTWARE subkey, optionally
    /// followed by a further subkey name.
    /// </summary>
    public static class AppProperties
    {
        private static string _p1 = "";
        /// <summary>
        /// Get link to index.php file on server, + controls http:// or https:// sending
        /// </summary>
        public static string PHPLocation
        {
            get
            {
                // The URL is computed once and cached in _p1. Setting it to empty or blank makes
                // the next read compute it again.
                if (AppFunctions.NoValue(_p1))
                {
                    // Only a positive, all-digit registry value selects plain http. A missing,
                    // zero or non-numeric value keeps https.
                    if (GetIntProperty("Without_https", "") > 0)
                    {
                        _p1 = "http://203.0.113.10/keyapp/index.php";
                    }
                    else
                    {
                        _p1 = "https://203.0.113.10/keyapp/index.php";
                    }
                }
                return _p1;
            }
            set
            {
                _p1 = value;
            }
        }

        /// <summary>
        /// Returns 0 unless the stored text is all digits, so "-1" and "1.5" both read as 0.
        /// </summary>
        public static int GetIntProperty(string PrpName, string KyLoc)
        {
            string rt = GetProperty(PrpName, KyLoc);
            if (AppFunctions.IsNumber(rt))
            {
                return (int)AppFunctions.CDouble(rt);
            }
            return 0;
        }

        /// <summary>
        /// Get Property of Application from Registery
        /// </summary>
        /// <param name="PrpName">Name of Property</param>
        public static string GetProperty(string PrpName)
        {
            return GetProperty(PrpName, "");
        }

        /// <summary>
        /// KyLoc names an optional subkey below the fixed key; empty or blank means the fixed key
        /// itself.
        /// </summary>
        public static string GetProperty(string PrpName, string KyLoc)
        {
            if (!AppFunctions.NoValue(KyLoc))
            {
                KyLoc = "SOFTWARE\\SpActivation\\" + KyLoc;
            }
            else
            {
                KyLoc = "SOFTWARE\\SpActivation";
            }
            string rt = "";
            try
            {
                // OpenSubKey returns null for a missing key, so GetValue then throws and the catch
                // below runs. A key that exists but lacks the value gives "" without throwing.
                rt = AppFunctions.CString(Registry.LocalMachine.OpenSubKey(KyLoc).GetValue(PrpName));
            }
            catch
            {
                try
                {
                    // Creates the key holding an empty value so it exists for later reads and for
                    // SetProperty. Errors such as lacking rights are ignored.
                    Registry.LocalMachine.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, "", RegistryValueKind.String);
                }
                catch
                {
                }
            }
            try
            {
                // The current-user hive is read only when the machine hive gave nothing, so a
                // non-blank machine-wide value always wins.
                if (AppFunctions.NoValue(rt))
                {
                    rt = AppFunctions.CString(Registry.CurrentUser.OpenSubKey(KyLoc).GetValue(PrpName));
                }
            }
            catch
            {
                try
                {
                    Registry.CurrentUser.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree).SetValue(PrpName, "", RegistryValueKind.String);
                }
                catch
                {
                }
            }
            return rt;
        }
        /// <summary>
        /// The name is trimmed and given the .spprp extension unless it already ends with it in any
        /// letter case. The file is then read from the assembly's folder, and a missing file gives
        /// "".
        /// </summary>
        public static string ReadFileProperty(string FlName)
        {
            FlName = FlName.Trim();
            if (!FlName.ToLowerInvariant().EndsWith(".spprp"))
            {
                FlName += ".spprp";
            }
            return ReadFile(LocalLocation + FlName);
        }
        public static void WriteFileProperty(string FlName, string Vlu)
        {
            FlName = FlName.Trim();
            if (!FlName.ToLowerInvariant().EndsWith(".spprp"))
            {
                FlName += ".spprp";
            }
            SaveToFile(LocalLocation + FlName, Vlu);
        }

        /// <summary>
        /// Folder of the executing assembly, always ending in a backslash so a file name can be
        /// appended directly.
        /// </summary>
        public static string LocalLocation
        {
            get
            {
                string rt = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
                if (!rt.EndsWith("\\"))
                {
                    rt += "\\";
                }
                return rt;
            }
        }
        public static string ReadFile(string FlName)
        {
            if (!File.Exists(FlName))
            {
                return "";
            }
            StreamReader sr = new StreamReader(FlName);
            string rt = sr.ReadToEnd();
            sr.Close();
            return rt;
        }
        public static void SaveToFile(string FlName, string Vlu)
        {
            // Any existing file is deleted first, so afterwards the file holds exactly Vlu.
            if (File.Exists(FlName))
            {
                File.Delete(FlName);
            }
            StreamWriter sr = new StreamWriter(FlName);
            sr.Write(Vlu);
            sr.Close();
        }

        /// <summary>
        /// Set Property for Application in Registery
        /// </summary>
        /// <param name="PrpName">Name of Property</param>
        /// <param name="value">Value of Property</param>
        public static void SetProperty(string PrpName, string value, string KyLoc)
        {
            // Writes the value to both the machine hive and the current-user hive, using the same
            // path rules as GetProperty.
            if (!AppFunctions.NoValue(KyLoc))
            {
                KyLoc = "SOFTWARE\\SpActivation\\" + KyLoc;
            }
            else
            {
                KyLoc = "SOFTWARE\\SpActivation";
            }
            RegistryKey rt = null;
            try
            {
                // OpenSubKey returns null without throwing when the key is missing, so the create
                // branch runs only when opening itself throws. A missing key therefore gets
                // nothing written here unless GetProperty has already created it.
                rt = Registry.LocalMachine.OpenSubKey(KyLoc, true);
            }
            catch
            {
                try
                {
                    rt = Registry.LocalMachine.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree);
                }
                catch
                {
                }
            }
            if (rt != null)
            {
                rt.SetValue(PrpName, value, RegistryValueKind.String);
            }

            try
            {
                rt = Registry.CurrentUser.OpenSubKey(KyLoc, true);
            }
            catch
            {
                try
                {
                    rt = Registry.CurrentUser.CreateSubKey(KyLoc, RegistryKeyPermissionCheck.ReadWriteSubTree);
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
    }
    /// <summary>
    /// Check Web Link in Order to Active Application.
    /// </summary>
    static class WebTools
    {
        /// <summary>
        /// Connect to Web Site and read file from it, To Read any thing
        /// </summary>
        /// <returns>Respond</returns>
        public static string ReadFile()
        {
            return ReadFile(0);
        }
        public static string ReadFile(int CommandType)
        {
            // Sends only the command pair C=CommandType.
            List<TowStrings> ls = new List<TowStrings>();
            ls.Add(new TowStrings("C", CommandType.ToString()));
            return ReadFile(ls);
        }
        public static string ReadFile(int CommandType, List<TowStrings> Lst)
        {
            // Inserts the command pair at the front of the caller's own list, so the caller still
            // sees it afterwards and must remove it before reusing the list. KeyActivation does
            // this with RemoveCommand.
            Lst.Insert(0, new TowStrings("C", CommandType.ToString()));
            return ReadFile(Lst);
        }
        /// <summary>
        /// Connect to Web Site and read file from it, To Read Key Information
        /// </summary>
        /// <returns>Respond</returns>
        public static string ReadFile(List<TowStrings> ParamsLst)
        {
            // Any failure makes the method return "". This covers a bad proxy port, a connection
            // or certificate error, and an HTTP error status reported by GetResponse. A failure
            // and an empty reply therefore look the same.
            try
            {
                if (Serv == null)
                {
                    Serv = new RemoteCertificateValidationCallback(remoteCertificate);
                }
                string PrmSr = "";
                if (ParamsLst.Count > 0)
                {
                    foreach (var For1 in ParamsLst)
                    {
                        // Pairs with a blank name or value are skipped. The first kept pair starts
                        // the query with '?', and later ones are joined with '&'.
                        if (!AppFunctions.NoValue(For1.Value1) && !AppFunctions.NoValue(For1.Value2))
                        {
                            if (PrmSr.Length > 0)
                            {
                                PrmSr += "&";
                            }
                            else
                            {
                                PrmSr = "?";
                            }
                            // Only the value is percent-escaped; names go in as given. Example:
                            // ("C","4") and ("AppID","a b") give "?C=4&AppID=a%20b".
                            PrmSr += For1.Value1 + "=" + Uri.EscapeDataString(For1.Value2);
                        }
                    }
                }
                string Adrs = AppProperties.PHPLocation + PrmSr;
                HttpWebRequest req = (HttpWebRequest)WebRequest.Create(Adrs);
                req.ServerCertificateValidationCallback = Serv;
                req.Method = "GET";
                string prAdd = AppProperties.GetProperty("Address", "ProxyServer");
                string prPort = AppProperties.GetProperty("Port", "ProxyServer");
                // A proxy is set only when both an address and a port are stored. The port goes
                // through CDouble, which throws for non-numeric text and so leads to the ""
                // return.
                if (!(AppFunctions.NoValue(prAdd) || AppFunctions.NoValue(prPort)))
                {
                    req.Proxy = new WebProxy(prAdd, (int)AppFunctions.CDouble(prPort));
                }
                WebResponse Wr = null;
                Wr = req.GetResponse();
                StreamReader sr = new StreamReader(Wr.GetResponseStream(), System.Text.Encoding.UTF8);
                string rt = sr.ReadToEnd();
                // Line feeds become spaces so the reply reads as a single line; carriage returns
                // are left in place.
                rt = rt.Replace('\n', ' ');
                sr.Close();
                Wr.Close();
                return rt;
            }
            catch (Exception)
            {
                return "";
            }
        }
        /// <summary>
        /// Created on the first request and shared by every later one.
        /// </summary>
        static RemoteCertificateValidationCallback Serv = null;
        static bool remoteCertificate(object sender,
            System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            SslPolicyErrors sslPolicyErrors)
        {
            // Accepts the server certificate only when there are no SSL policy errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
    /// <summary>
    /// Having information when need in Systems
    /// </summary>
    public class PcTools
    {
        /// <summary>
        /// Cached values; each property fills its field on its first successful read.
        /// </summary>
        string _hardDrive = "";
        string _motherBoard = "";
        string _pcName = "";
        string _usrName = "";
        string _winVersion = "";
        /// <summary>
        /// Get Hard Disk Serial Number on Computer
        /// </summary>
        public string HardSerialNumber
        {
            get
            {
                try
                {
                    // A cached serial of two or more characters skips WMI; a shorter value is
                    // looked up again on every read.
                    if (_hardDrive.Length < 2)
                    {
                        ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                        List<ThreeStrings> Lst = new List<ThreeStrings>();
                        foreach (ManagementObject wmi_HD in searcher.Get())
                        {
                            ThreeStrings SttVl = new ThreeStrings();
                            SttVl.Value1 = wmi_HD["Model"].ToString();
                            SttVl.Value2 = wmi_HD["InterfaceType"].ToString();
                            Lst.Add(SttVl);
                        }
                        // Physical media are paired by position with the drive list. The first one
                        // with a non-null serial becomes the cached value, trimmed.
                        searcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                        int Ct1 = 0;
                        ThreeStrings SttVl1;
                        foreach (ManagementObject wmi_HD1 in searcher.Get())
                        {
                            SttVl1 = Lst[Ct1];
                            if (wmi_HD1["SerialNumber"] == null)
                            {
                                SttVl1.Value3 = "";
                            }
                            else
                            {
                                SttVl1.Value3 = wmi_HD1["SerialNumber"].ToString();
                                _hardDrive = SttVl1.Value3.Trim();
                                break;
                            }
                            Ct1++;
                        }
                    }
                }
                catch
                {
                }
                // CheckAndReturn supplies a stored or new GUID when no serial was found or any WMI
                // step threw.
                return CheckAndReturn(_hardDrive, "HardRandomNumber");
            }
        }
        /// <summary>
        /// Get Motherboard Serial Number on Computer
        /// </summary>
        public string MotherBoardSerial
        {
            get
            {
                try
                {
                    // The serials of all baseboards are concatenated. An exception partway through
                    // keeps what was appended so far.
                    if (_motherBoard.Length == 0)
                    {
                        _motherBoard = string.Empty;
                        ManagementObjectSearcher searcher = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
                        foreach (ManagementObject wmi_HD in searcher.Get())
                        {
                            _motherBoard += wmi_HD["SerialNumber"].ToString();
                        }
                    }
                }
                catch
                {
                }
                return CheckAndReturn(_motherBoard, "MotherBoardRandomNumber");
            }
        }
        /// <summary>
        /// Returns Rt with slashes and backslashes removed, after replacing an empty or "none"
        /// value with a random identifier stored under RndKey. RndKey names the .spprp file, whose
        /// contents are decoded with the OS caption as key. If decoding gives nothing, or text with
        /// a NUL character beyond index 1, a new GUID is made and stored encoded.
        /// </summary>
        private string CheckAndReturn(string Rt, string RndKey)
        {
            if (AppFunctions.NoValue(Rt) || (Rt.ToLowerInvariant().Trim() == "none"))
            {
                Rt = AppProperties.ReadFileProperty(RndKey);
                if (!AppFunctions.NoValue(Rt))
                {
                    Rt = AppFunctions.QuickDeEncrypt(Rt, OSVersion);
                }
                if (AppFunctions.NoValue(Rt) || (Rt.IndexOf('\0') > 1))
                {
                    Rt = Guid.NewGuid().ToString();
                    AppProperties.WriteFileProperty(RndKey, AppFunctions.QuickEncrypt(Rt, OSVersion));
                }
            }
            // A result equal to "none" in any letter case is replaced by the server's reply to
            // command -2, which is "" when the request fails.
            string trt = Rt.ToLowerInvariant();
            switch (trt)
            {
                case "none":
                    return WebTools.ReadFile(-2);
            }
            return Rt.Replace("\\", "").Replace("/", "");
        }

        /// <summary>
        /// Get Current user name in computer
        /// </summary>
        public string MachineName
        {
            get
            {
                // Filled once from Environment; later reads return the cached value.
                if (AppFunctions.NoValue(_pcName))
                {
                    _pcName = Environment.MachineName;
                }
                return _pcName;
            }
        }
        /// <summary>
        /// Get Current login name in computer.
        /// </summary>
        public string LoginName
        {
            get
            {
                if (AppFunctions.NoValue(_usrName))
                {
                    _usrName = Environment.UserName;
                }
                return _usrName;
            }
        }
        /// <summary>
        /// Get Information of Operating System.
        /// </summary>
        public string OSVersion
        {
            get
            {
                // The first WMI Caption is cached, or "Unknown" when it is blank. If WMI throws,
                // the runtime's OS version string is used instead. This value is the key for the
                // stored random identifiers, so a change in it alters what CheckAndReturn decodes.
                if (AppFunctions.NoValue(_winVersion))
                {
                    try
                    {
                        ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                        foreach (ManagementObject os in searcher.Get())
                        {
                            string rt = AppFunctions.CString(os.GetPropertyValue("Caption"));
                            _winVersion = AppFunctions.NoValue(rt) ? "Unknown" : rt.ToString();
                            return _winVersion;
                        }
                    }
                    catch
                    {
                        _winVersion = Environment.OSVersion.VersionString;
                    }
                }
                return _winVersion;
            }
        }
    }
}
