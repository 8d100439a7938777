// Stand-in for the SmartX licence dongle's .NET wrapper (SmartApp). This machine has no SmartX device: Find
// reports none, and every other call fails, so no key or page is ever read.
using System.Text;

namespace Connects
{
    public class SmartApp
    {
        /// <summary>The "no device found" error code of the SmartX library.</summary>
        public const int ERR_NOT_FOUND = 0xA1;

        /// <summary>True when the library is the 32-bit one (the unique id then takes 32 characters).</summary>
        public bool _is32ibt = System.IntPtr.Size == 4;

        public int SmartX1Find(string appName, int[] handles, int[] errorCodes)
        {
            if (errorCodes != null && errorCodes.Length > 0) errorCodes[0] = ERR_NOT_FOUND;
            return ERR_NOT_FOUND;
        }
        public int SmartX1Open(int handle, int pin1, int pin2, int pin3, int pin4) { return ERR_NOT_FOUND; }
        public int SmartX1ReadPage(int handle, int page, int offset, ref int length, byte[] buffer) { length = 0; return ERR_NOT_FOUND; }
        public int SmartX1GetUid(int handle, StringBuilder uid) { return ERR_NOT_FOUND; }
        public int SmartX1Close(int handle) { return ERR_NOT_FOUND; }
    }
}
