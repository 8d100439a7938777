/*
 * Wraps the native Rockey entry point in Rockey4ND.dll to read a user value from the dongle.
 * DongleUser makes three calls in sequence, exchanging seed words through static fields on
 * EnterClass, and returns lp1 from the last call.
 */
using System;

namespace Dalratra.Classes
{
    public class x64EnterClass
    {
        /// <summary>
        /// A numeric function code is followed by out parameters for a handle, two 32-bit values
        /// and four 16-bit words, plus a buffer passed by reference through its first byte.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("Rockey4ND.dll", EntryPoint = "Rockey")]
        private static extern UInt16 Rockey(UInt16 p0, out UInt16 p1, out UInt32 p2, out UInt32 p3, out UInt16 p4, out UInt16 p5, out UInt16 p6, out UInt16 p7, ref byte p8);

        ushort[] Buffer;
        int pDevs;

        //dwUser 
        public uint DongleUser()
        {
            byte[] _lpOutBuffer = new byte[1024];
            UInt32 lp1 = 0;
            UInt32 lp2 = 0;
            UInt16 pHand = 0;

            UInt64 pRetCode;

            pRetCode = Rockey(1, out pHand, out lp1, out lp2, out EnterClass.SeedWord1, out EnterClass.SeedWord2, out EnterClass.SeedWord3, out EnterClass.SeedWord4, ref _lpOutBuffer[0]);


            // Seed words 1 and 2 are overwritten by the first call, so they are restored from
            // EnterClass's backups before the next call.
            EnterClass.SeedWord1 = EnterClass.BackupSeedWord1;
            EnterClass.SeedWord2 = EnterClass.BackupSeedWord2;

            pRetCode = Rockey(10, out pHand, out lp1, out lp2, out EnterClass.SeedWord1, out EnterClass.SeedWord2, out EnterClass.SeedWord3, out EnterClass.SeedWord4, ref _lpOutBuffer[0]);


            pRetCode = Rockey(4, out pHand, out lp1, out lp2, out EnterClass.SeedWord1, out EnterClass.SeedWord2, out EnterClass.SeedWord3, out EnterClass.SeedWord4, ref _lpOutBuffer[0]);


            //lp1:dwUser

            return lp1;

        }

        /// <summary>
        /// Allocates a 32-word buffer and sets pDevs to 1.
        /// </summary>
        public x64EnterClass()
        {
            Buffer = new UInt16[32];

            pDevs = 1;
        }


    }
}
