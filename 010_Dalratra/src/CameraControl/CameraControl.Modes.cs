// The camera controller's modes (CameraControl/CameraController.cs and Events/DeviceEventArgs.cs), asked for under
// obfuscated holder names that no file declares: the capture mode and trigger source the device events carry (cast from the
// device's numbers), and the connection and colour modes SetImageFormat/SetColorMode send to the device as numbers. The only
// value the code names is ConnectionMode.Manual (IrisSccanner); the others' values come from the device as they are.
namespace CameraControl
{
    static class QtRcqmkx72WQc8vweB
    {
        public enum CaptureMode { }
    }

    static class kLEWTesDps2MZixZfY
    {
        public enum TriggerSource { }
    }

    static class sfxCeZo976JQPBJI1U
    {
        public enum ConnectionMode { Manual }
    }

    static class XHAMgUQhSsmryvmmXT
    {
        public enum ColorMode { }
    }
}
