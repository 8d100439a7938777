// Stand-in for the LG iris camera TD100 control library (LGIAiCamTD100ControlLib). This machine has no camera:
// Connect fails, and every other call answers the same "not connected" error and writes back nothing.
namespace LGIAiCamTD100ControlLib
{
    public class IAiCamTD100ControlClass
    {
        /// <summary>The library's "device not connected" error code.</summary>
        public const int ERR_NOT_CONNECTED = -1;

        public int Connect(out string serialNumber) { serialNumber = ""; return ERR_NOT_CONNECTED; }
        public void Stop() { }
        public int StartDetection() { return ERR_NOT_CONNECTED; }
        public int StopDetection() { return ERR_NOT_CONNECTED; }
        public int GetAuthenticationMode(out int mode) { mode = 0; return ERR_NOT_CONNECTED; }
        public int SetAuthenticationMode(int mode) { return ERR_NOT_CONNECTED; }
        public int GetDisplayLanguage(out int language) { language = 0; return ERR_NOT_CONNECTED; }
        public int SetDisplayLanguage(int language) { return ERR_NOT_CONNECTED; }
        public int SetMatchMode(int mode) { return ERR_NOT_CONNECTED; }
        public int SetDisplayMode(int mode) { return ERR_NOT_CONNECTED; }
        public int GetDisplayMode(int mode, out string displayMessage) { displayMessage = ""; return ERR_NOT_CONNECTED; }
        public int ClearEnrollData() { return ERR_NOT_CONNECTED; }
        public int SetEnrollCount(int count) { return ERR_NOT_CONNECTED; }
        public int SetLedStatus(int red, int green, int blue, int buzzer) { return ERR_NOT_CONNECTED; }
        public int SetDetectionStickRange(int heightMin, int heightMax) { return ERR_NOT_CONNECTED; }
        public int SetDetectionTimeRange(int timeRange, int timeMax) { return ERR_NOT_CONNECTED; }
        public int GetVersion(out int version) { version = 0; return ERR_NOT_CONNECTED; }
        public int GetUserImage(out int enrollNo, out object image) { enrollNo = 0; image = null; return ERR_NOT_CONNECTED; }
        public int GetMACAddress(int mode, out string mac) { mac = ""; return ERR_NOT_CONNECTED; }
    }
}
