/*
 * Keeps a list of device objects and creates them by device type. GetDeviceClass builds a device
 * and adds it to Items, while ConnectToDevice does the same and then calls OpenDevice on the
 * result. The indexers look devices up by name or by type without creating any.
 */
using System.Collections.Generic;
using System.Management;
using DbCommanderClass;
using DeviceManager.Classes;
using DeviceManager.Classes.Devices;

namespace DeviceManager
{
    public class DeviceManager
    {
        private List<GeneralDeviceClass> _items;
        public List<GeneralDeviceClass> Items { get { return _items; } }


        public DeviceManager()
        {
            _items = new List<GeneralDeviceClass>();
        }


        public GeneralDeviceClass ConnectToDevice(DeviceType deviceType, ConnectType connectionType, string connectionDetails, int port)
        {
            // Passes the enum's name as the key; GetDeviceClass decides from the key whether an
            // existing device is reused.
            return ConnectToDevice(deviceType, deviceType.ToString(), connectionType, connectionDetails, port);
        }


        public GeneralDeviceClass GetDeviceClass(DeviceType deviceType)
        {
            // Uses the same key, but with no connection settings: NotSet, empty details and port
            // 0.
            return GetDeviceClass(deviceType, deviceType.ToString(), ConnectType.NotSet, "", 0);
        }

        public GeneralDeviceClass GetDeviceClass(DeviceType deviceType, string deviceKey, ConnectType connectionType, string connectionDetails, int port)
        {
            // Only a key without a value reuses the first device of the same type already in the
            // list. A key with a value goes straight to building a new device, which is added
            // alongside any existing ones.
            if (Functions.NoValue(deviceKey))
                foreach (GeneralDeviceClass dvc in _items)
                    if (dvc.DeviceType == deviceType)
                        return dvc;
            GeneralDeviceClass xDevice = null;

            // Only ZKTFingerPrint is built here; any other type returns null and adds nothing to
            // Items.
            switch (deviceType)
            {
                case DeviceType.ZKTFingerPrint:
                    xDevice=new ZKTFingerPrint(deviceKey,connectionType,connectionDetails,port);
                    _items.Add(xDevice);                  
                    break;
               
            }
            return xDevice;
        }

        public GeneralDeviceClass ConnectToDevice(DeviceType deviceType, string deviceKey, ConnectType connectionType, string connectionDetails, int port)
        {
            GeneralDeviceClass xDevice = GetDeviceClass(deviceType, deviceKey, connectionType, connectionDetails, port);
            // A null result, meaning an unsupported type, is returned without opening anything.
            if (xDevice != null)
            {
                xDevice.OpenDevice();
            }
            return xDevice;
        }


        public GeneralDeviceClass this[string DeviceName]
        {
            get
            {
                // Matches the device Name ignoring case, and the first match wins; returns null
                // when none matches.
                DeviceName = DeviceName.ToLowerInvariant();
                foreach (GeneralDeviceClass device in _items)
                    if (device.Name.ToLowerInvariant() == DeviceName)
                        return device;
                return null;
            }
        }

        public GeneralDeviceClass this[DeviceType deviceType]
        {
            get
            {
                // Returns the first device of that type in list order, or null if there is none.
                foreach (GeneralDeviceClass xDevice in GetByDeviceType(deviceType))
                {
                    return xDevice;
                }
                return null;
            }
        }

        public List<GeneralDeviceClass> GetByDeviceType(DeviceType deviceType)
        {
            List<GeneralDeviceClass> xDevices = new List<GeneralDeviceClass>();
            foreach (GeneralDeviceClass device in _items)
                if (device.DeviceType == deviceType)
                    xDevices.Add(device);
            return xDevices;
        }

        
    }
}
