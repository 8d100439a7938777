/*
 * Lists the device types offered, returning a new list on each call that holds only
 * ZKTFingerPrint, the single type GetDeviceClass can build.
 */
using System.Collections.Generic;
using DeviceManager.Classes;

namespace DeviceManager
{
    public static class PublicValues
    {
        #region Static Values

        public static List<DeviceType> DevicesTypes()
        {
            List<DeviceType> Its = new List<DeviceType>();
            Its.Add(DeviceType.ZKTFingerPrint);
            return Its;
        }

        #endregion
    }
}
