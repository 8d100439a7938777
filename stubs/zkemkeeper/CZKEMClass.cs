// Stand-in for the ZKTeco fingerprint/attendance terminal SDK (COM library zkemkeeper, class CZKEMClass).
// The terminal is a device this machine does not have: no connect succeeds, so every call that needs
// a connected terminal fails and no log record is ever read.
// Holds only the members the project calls (002 ZKTFingerPrint, 010 DeviceTools).
namespace zkemkeeper
{
    public class CZKEMClass
    {
        public bool Connect_Net(string IPAdd, int Portl)
        {
            return false;
        }

        public bool SetDeviceNumber(int dwMachineNumber, bool bFlag)
        {
            return false;
        }

        public void Disconnect()
        {
        }

        public bool EnableDevice(int dwMachineNumber, bool bFlag)
        {
            return false;
        }

        public bool ReadGeneralLogData(int dwMachineNumber)
        {
            return false;
        }

        public bool SSR_GetGeneralLogData(int dwMachineNumber, out string dwEnrollNumber, out int dwVerifyMode, out int dwInOutMode,
            out int dwYear, out int dwMonth, out int dwDay, out int dwHour, out int dwMinute, out int dwSecond, ref int dwWorkCode)
        {
            dwEnrollNumber = "";
            dwVerifyMode = dwInOutMode = dwYear = dwMonth = dwDay = dwHour = dwMinute = dwSecond = 0;
            return false;
        }
    }
}
