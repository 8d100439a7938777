using System;
using Microsoft.Win32;
using System.Net.Security;
using System.Management;

namespace AppKeyProtectionClass
{
    /// <summary>
    /// Password protect with Activation, etc
    /// </summary>
    public class AppKeyProtectionClass
    {
        /// <summary>
        /// Created on first use of GeneralTest and then reused, so the disk, board and OS values
        /// cached inside PcTools are looked up once per instance.
        /// </summary>
        private Classes.PcTools _cl1;
        /// <summary>
        /// Get General information
        /// </summary>
        public Classes.PcTools GeneralTest
        {
            get
            {
                if (_cl1 == null)
                {
                    _cl1 = new Classes.PcTools();
                }
                return _cl1;
            }
        }
        public string GetInfoFromWeb(int InfoTp)
        {
            return Classes.WebTools.ReadFile(InfoTp);
        }
        /// <summary>
        /// The command is inserted at index 0 of the caller's own list, so Lst comes back with an
        /// extra "C" pair that the caller has to remove.
        /// </summary>
        public string GetInfoFromWeb(int InfoTp, System.Collections.Generic.List<Classes.TowStrings> Lst)
        {
            return Classes.WebTools.ReadFile(InfoTp, Lst);
        }
        /// <summary>
        /// return Hard serial number of computer
        /// </summary>
        /// <returns>String of Hardware Serial Number</returns>
        public string HardSerialNumber()
        {
            // Falls back to a stored random id when no disk serial can be read, so this is never
            // empty.
            return GeneralTest.HardSerialNumber;
        }
        /// <summary>
        /// return Motherboard infromation about computer
        /// </summary>
        /// <returns>Motherboard serial number</returns>
        public string MotherBoardSerial()
        {
            return GeneralTest.MotherBoardSerial;
        }
        /// <summary>
        /// Return Machine name
        /// </summary>
        /// <returns>Name of current computer</returns>
        public string MachineName()
        {
            return GeneralTest.MachineName;
        }
        /// <summary>
        /// Get Current login name in current computer
        /// </summary>
        /// <returns></returns>
        public string LoginName()
        {
            return GeneralTest.LoginName;
        }
        /// <summary>
        /// return general Information of Operating System
        /// </summary>
        /// <returns>Opearting System Header</returns>
        public string OSVersion()
        {
            return GeneralTest.OSVersion;
        }
    }
}
