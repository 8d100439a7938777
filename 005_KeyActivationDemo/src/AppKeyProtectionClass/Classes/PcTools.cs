/*
 * Reads identifiers of the local machine: disk and baseboard serials, a network physical address,
 * the machine name, the login name and the OS caption. Each is cached in a private field after a
 * successful read. Disk and baseboard serials go through CheckAndReturn. When no serial is
 * readable, it substitutes a GUID kept in a .spprp file, so the machine still gets a repeatable
 * value. Those files are encoded with OSVersion as the second argument to QuickEncrypt, so the
 * same OSVersion text is needed to read them back.
 */
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;
using System.Management;

namespace AppKeyProtectionClass.Classes
{
    public class PcTools
    {      
        /// <summary>
        /// This path is taken only when the serial is empty or equals "none". The stored value is
        /// decoded, and a new GUID is generated and saved if decoding gives nothing or a NUL at
        /// position 2 or later. For example, with an empty serial and no file, a new GUID is saved
        /// and returned. A final value of "none" in any case asks the server with command -2. Any
        /// other value has its slashes and backslashes removed.
        /// </summary>
        private string CheckAndReturn(String Rt, string RndKey)
        {
            if (Functions.NoValue(Rt) || (Rt.ToLowerInvariant().Trim() == "none"))
            {
                Rt = AppProperties.ReadFileProperty(RndKey);
                if (!Functions.NoValue(Rt)) Rt = Functions.QuickDeEncrypt(Rt,  OSVersion);
                if (Functions.NoValue(Rt) || (Rt.IndexOf('\0') > 1))
                {
                    Rt = Guid.NewGuid().ToString();
                    AppProperties.WriteFileProperty(RndKey,  Functions.QuickEncrypt(Rt,OSVersion) );
                }
            }
            switch (Rt.ToLowerInvariant())
            {
                case "none": return WebTools.ReadFile(-2);
                default: return Rt.Replace("\\", "").Replace("/", "");
            }
        } 
        /// <summary>
        /// Despite its name, this returns a network physical address: the first non-empty one from
        /// the network interfaces, with spaces and colons turned into underscores. If there is
        /// none, it falls back to the MACAddress of Win32_NetworkAdapter instances. The value is
        /// cached once it has two or more characters, and anything shorter causes a new lookup on
        /// the next call.
        /// </summary>
        public  string CPUSerialNumber
        { 
            get {
                if (_cpuID.Length < 2)
                {
                    foreach (NetworkInterface nic in NetworkInterface.GetAllNetworkInterfaces())
                    {                    
                        if (!Functions.NoValue(_cpuID = nic.GetPhysicalAddress().ToString().Trim().Replace(" ","_").Replace(":","_"))) return _cpuID;
                    }
                    ManagementClass mangnmt = new ManagementClass("Win32_NetworkAdapter");
                    ManagementObjectCollection mcol = mangnmt.GetInstances();
                    foreach (ManagementObject strt in mcol)
                    {
                        _cpuID = Functions.CString(strt.Properties["MACAddress"].Value).Trim().Replace(" ", "_").Replace(":", "_");
                        if (!Functions.NoValue(_cpuID)) { break;  }
                    } 
                }
                return _cpuID; 
            } 
        } 
        /// <summary>
        /// Each Win32_DiskDrive overwrites _hardDrive, so the serial of the last drive enumerated
        /// is kept, with spaces turned into underscores. Any WMI or property failure is swallowed,
        /// and whatever _hardDrive holds at that point goes to CheckAndReturn. A cached value
        /// shorter than 2 characters is queried again.
        /// </summary>
        public string HardSerialNumber 
        { 
            get {try{
                    if (_hardDrive.Length < 2)
                    { 
                        ManagementObjectSearcher diskDriveSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                        List<ThreeStrings> Lst = new List<ThreeStrings>();
                        ThreeStrings NStr;
                        foreach (ManagementObject diskDrive in diskDriveSearcher.Get())
                        {  
                            NStr = new ThreeStrings();
                            NStr.Value1 = diskDrive["Model"].ToString();
                            NStr.Value2 = diskDrive["InterfaceType"].ToString();
                            NStr.Value2 = _hardDrive = Functions.CString(diskDrive["SerialNumber"]).Trim().Replace(" ","_");
                            Lst.Add(NStr);
                        }
                        diskDriveSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                    }
            }catch{}
            return CheckAndReturn(_hardDrive, "HardRandomNumber");
            } 
        } 
        /// <summary>
        /// The trimmed serials of every Win32_BaseBoard instance are joined with no separator. For
        /// example, "A1" and "B2" give "A1B2". WMI is queried only while the cache is empty.
        /// </summary>
        public string MotherBoardSerial 
        {
            get {
                    try { if (_motherBoard.Length == 0)
                            {
                                _motherBoard = string.Empty;
                                ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("Select * From Win32_BaseBoard");
                                foreach(ManagementObject wmi in moSearcher.Get()){
                                    _motherBoard += Functions.CString(wmi["SerialNumber"]).Trim(); 
                                     
                                }
                            }
                    } catch { } 
                    return CheckAndReturn(_motherBoard, "MotherBoardRandomNumber");

            } 
        }

        /// <summary>
        /// The result is cached after the first non-empty read.
        /// </summary>
        public string MachineName { get { if (Functions.NoValue(_pcName)) _pcName = Environment.MachineName.Replace(" ", "_"); return _pcName; } }
        /// <summary>
        /// Builds a token from the user name. ASCII letters (in their original case), digits, '_'
        /// and '-' are kept. Every other character becomes its decimal code followed by '_'. For
        /// example, "José" gives "Jos233_" because é is code 233. The result is cached.
        /// </summary>
        public string LoginName
        {
            get {
                if (Functions.NoValue(_usrName))
                { 
                    _usrName = "";
                    string ChRt = Environment.UserName.Replace(" ", "_");
                    string ChScn = "";  char Ch;
                    foreach (char ChScd in ChRt)
                    {
                        ChScn = (Ch = ChScd).ToString(); 
                        switch (ChScn.ToLowerInvariant()){
                            case "a": case "b": case "c": case "d": case "e": case "f": case "g": case "h": case "i": case "j": case "k": case "l": case "m": case "n": case "o": case "p": case "q": case "r": case "s": case "t": case "u": case "v": case "w": case "x": case "y": case "z": case "0": case "1": case "2": case "3": case "4": case "5": case "6": case "7": case "8": case "9": case "_": case "-":
                                break;
                            case " ": ChScn = "_";
                                break;
                            default:
                                ChScn = Convert.ToInt16(Ch).ToString() + "_"; 
                                break;
                        }
                        _usrName += ChScn;
                   } 
                }
                return _usrName;
            }
        }
        /// <summary>
        /// Uses the Caption of the first Win32_OperatingSystem instance with spaces turned into
        /// underscores, or "Unknown" when the caption is empty. If WMI throws, it falls back to
        /// Environment.OSVersion.VersionString. This text is the second argument used to encode and
        /// decode the .spprp files, so it must stay the same between runs.
        /// </summary>
        public string OSVersion
        {
            get { 
                if (Functions.NoValue(_winVersion))
                {
                    try {
                        ManagementObjectSearcher comptuerName = new ManagementObjectSearcher("SELECT Caption FROM Win32_OperatingSystem");
                        string windowsLocation;
                                foreach (ManagementObject managementObject in comptuerName.Get())
                                {
                                    windowsLocation = Functions.CString( managementObject.GetPropertyValue("Caption"));
                                    _winVersion = Functions.NoValue(windowsLocation) ? "Unknown" : windowsLocation.ToString().Replace(" ","_");
                                    return _winVersion;
                                }
                    }catch{
                        _winVersion = Environment.OSVersion.VersionString.Replace(" ", "_");
                    }
                }
                return _winVersion;
            }
        }    
        /// <summary>
        /// Every cache starts as "" rather than null, so the Length checks in the getters never
        /// meet a null string.
        /// </summary>
        string _hardDrive = "";
        string _motherBoard = "";
        string _pcName = "";
        string _usrName = "";
        string _winVersion = "";
        string _cpuID = "";
    }
}
