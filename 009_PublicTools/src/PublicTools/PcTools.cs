/*
 * Returns a disk serial number, cached in _hardDrive after the first successful lookup. WMI disk
 * drives are listed first, then physical media are walked in the same positions until one has a
 * serial, which is trimmed and cached. Where WMI throws NotImplementedException, the machine-id
 * file's text or the machine name is used instead.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using System.Management;

namespace PublicTools
{
    public static class PcTools
    {
        private static string _hardDrive = "";

        public static string GetHardNumber()
        {
            // The guard covers the whole try, so a cached value of two or more characters skips
            // WMI; an empty result is looked up again on the next call.
            if (_hardDrive.Length < 2)
            try
            {
                ManagementObjectSearcher moSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                List<ThreeStrings> Rt = new List<ThreeStrings>();
                {
                    foreach (ManagementObject wmi_HD in moSearcher.Get())
                    {
                        ThreeStrings ThStr = default(ThreeStrings);
                        ThStr.Value1 = wmi_HD["Model"].ToString();
                        ThStr.Value2 = wmi_HD["InterfaceType"].ToString();
                        Rt.Add(ThStr);
                    }
                }
                moSearcher = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");
                int I = 0;
                foreach (ManagementObject wmi_HD in moSearcher.Get())
                {
                    // Stops when there are more media entries than drives.
                    if (I >= Rt.Count)
                        break;
                    ThreeStrings ThStr = Rt[I];
                    if (wmi_HD["SerialNumber"] == null)
                        ThStr.Value3 = "";
                    else
                    {
                        ThStr.Value3 = wmi_HD["SerialNumber"].ToString();
                        _hardDrive = ThStr.Value3.Trim();
                        break;
                    }

                    I += 1;
                }
            }
            catch (NotImplementedException)
            {
                // Mono has no WMI: the machine's id stands for the disk's serial number.
                _hardDrive = System.IO.File.Exists("/etc/machine-id") ? System.IO.File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            }

            return _hardDrive;
        }
    }
}
