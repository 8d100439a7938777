// The camera controller's modes (CameraControl/CameraController.cs and Events/DeviceEventArgs.cs), asked for under
// holder names that no file declares: the capture mode and trigger source the device events carry (cast from the
// device's numbers), and the connection and colour modes SetImageFormat/SetColorMode send to the device as numbers. The only
// value the code names is ConnectionMode.Manual (IrisSccanner); the others' values come from the device as they are.
namespace CameraControl
{
    static class CaptureModes
    {
        public enum CaptureMode { }
    }

    static class TriggerSources
    {
        public enum TriggerSource { }
    }

    static class ConnectionModes
    {
        public enum ConnectionMode { Manual }
    }

    static class ColorModes
    {
        public enum ColorMode { }
    }
}
