/*
 * Queries a hardware key through the Rockey4ND library. Each public method issues a fixed sequence
 * of commands on one Rockey4ND instance and returns the last value left in dwResult. Both methods
 * share the static seed words, which are passed by reference into every call. After the first two
 * commands, the first two words are reset from their backup copies before the final commands run.
 * Return codes of the individual calls are not checked, so callers get whatever the final command
 * wrote into dwResult, or 0 if nothing was written.
 */
using Rockey4NDControl;
namespace Dalratra.Classes
{
    public class EnterClass
    {
        /// <summary>
        /// Command codes passed as the first argument to Rockey4ND.Rockey, each selecting the
        /// operation for that call.
        /// </summary>
        private const ushort RY_FIND = 0;
        private const ushort RY_TIMER = 1;
        private const ushort RY_OPEN = 3;
        private const ushort RY_GET_SN = 4;
        private const ushort RY_READ = 10;

        public static uint ProductDongleID = 2483102229;
        /// <summary>
        /// These are shared by both methods and passed by ref, so any call can overwrite them; the
        /// backup fields hold the values used to restore them.
        /// </summary>
        public static ushort SeedWord1 = 0x5a65;
        public static ushort SeedWord2 = 0x9aaa;
        public static ushort BackupSeedWord1 = 0x5a65;
        public static ushort BackupSeedWord2 = 0x9aaa;

        public static ushort SeedWord3 = 0x0;
        public static ushort SeedWord4 = 0x0;

        public static uint DongleUser()
        {
            byte[] strBuf = new byte[1000];
            ushort wDeviceIndex = 0;
            uint dwResult = 0, dwTmpPara2 = 0;
            Rockey4ND rockey = new Rockey4ND();

            rockey.Rockey(RY_FIND, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);

            rockey.Rockey(RY_TIMER, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);

            // Restores the first two seed words before the open and read commands use them, since
            // the find and timer calls received them by reference and may have changed them.
            SeedWord1 = EnterClass.BackupSeedWord1;
            SeedWord2 = EnterClass.BackupSeedWord2;

            rockey.Rockey(RY_OPEN, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);
            rockey.Rockey(RY_READ, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);

            return dwResult;
        }

        public static uint DongleID()
        {
            byte[] strBuf = new byte[1000];
            ushort wDeviceIndex = 0;
            uint dwResult = 0, dwTmpPara2 = 0;

            Rockey4ND rockey = new Rockey4ND();

            rockey.Rockey(RY_FIND, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);

            rockey.Rockey(RY_TIMER, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);

            SeedWord1 = EnterClass.BackupSeedWord1;
            SeedWord2 = EnterClass.BackupSeedWord2;


            // The serial command follows the timer call and the seed reset directly, and whatever
            // it leaves in dwResult is returned as is.
            rockey.Rockey(RY_GET_SN, ref wDeviceIndex, ref dwResult, ref dwTmpPara2, ref SeedWord1, ref SeedWord2, ref SeedWord3, ref SeedWord4, strBuf);

            return dwResult;
        }
    }
}
