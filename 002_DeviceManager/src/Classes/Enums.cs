namespace DeviceManager.Classes
{
    public enum DeviceType : byte
    {
        None = 0,
        ZKTFingerPrint = 1
    }

    public enum ConnectType : byte
    {
        NotSet = 0,
        Network = 1,
        // A device on a serial port or on USB (010's GymProperties passes its fingerprint devices' COM and USB links so).
        Port = 2,
        Usb = 3
    }

    public enum ErrorType
    {
        None = 0,
        IPNotSet = 1,
        PortNotSet = 2
    }

    public enum PropertyType
    {
        OSArchitecture
    }

    public delegate void CommandEventHandler(ObjectValueCollection Params, ref object Value, int CommandID);
    public delegate void BooleanEventHandler(ref bool Value);
}
