/*
 * Plain value structs that pair a device's connection settings (DeviceInfo) with its device object
 * (DeviceToLoad).
 */
using DeviceManager.Classes;
using TransactionsController.Classes;
using TransactionsController;
using Microsoft.Win32;
namespace JobsExecutingService
{
    public struct DeviceToLoad
    {
        public DeviceInfo Info;
        public GeneralDeviceClass Device;

        /// <summary>
        /// Name reads through Device, so Device must be set before it is used; Info.Name is a
        /// separate field.
        /// </summary>
        public string Name
        {
            get
            {
                return Device.Name;
            }
        }

        public DeviceToLoad(DeviceInfo _info, GeneralDeviceClass _device)
        {
            Info = _info;
            Device = _device;
        }

    }
    public struct DeviceInfo
    {
        public DeviceType DeviceType;
        public string Name;
        public ConnectType ConnectionType;
        public string Description;
        public string Details1;

        public int Port;
        public DeviceInfo(DeviceType _DeviceType, ConnectType _ConnectionType, string _Details1, int _Port2)
        {
            DeviceType = _DeviceType;
            ConnectionType = _ConnectionType;
            Details1 = _Details1;
            Port = _Port2;
            // The constructor takes no Description or Name, so both start as empty strings, and
            // _Port2 is stored in Port.
            Description = "";
            Name = "";
        }
    }
}
