using System;
using System.Runtime.InteropServices;

namespace TransactionsController.Classes
{
    /// <summary>
    /// The licence check: the program's commands need the Rockey4ND dongle of the product.
    /// Without the dongle's library or the dongle, DongleExist is false.
    /// </summary>
    public static class EnterClass
    {
        private const ushort RY_FIND = 0;
        private const ushort RY_OPEN = 3;
        private const ushort RY_READ = 10;

        public static uint ProductDongleID = 2483102229;
        static ushort SeedWord1 = 0x5a65, SeedWord2 = 0x9aaa, SeedWord3 = 0, SeedWord4 = 0;

        [DllImport("Rockey4ND.dll", EntryPoint = "Rockey")]
        private static extern ushort Rockey(ushort Function, ref ushort Handle, ref uint lp1, ref uint lp2, ref ushort p1, ref ushort p2, ref ushort p3, ref ushort p4, byte[] Buffer);

        public static bool DongleExist()
        {
            try
            {
                byte[] Buf = new byte[1024];
                ushort Hnd = 0;
                uint lp1 = 0, lp2 = 0;
                ushort S1 = SeedWord1, S2 = SeedWord2, S3 = SeedWord3, S4 = SeedWord4;
                if (Rockey(RY_FIND, ref Hnd, ref lp1, ref lp2, ref S1, ref S2, ref S3, ref S4, Buf) != 0)
                    return false;
                if (Rockey(RY_OPEN, ref Hnd, ref lp1, ref lp2, ref S1, ref S2, ref S3, ref S4, Buf) != 0)
                    return false;
                if (Rockey(RY_READ, ref Hnd, ref lp1, ref lp2, ref S1, ref S2, ref S3, ref S4, Buf) != 0)
                    return false;
                return lp1 == ProductDongleID;
            }
            catch (Exception)
            {
                // No dongle library (DllNotFoundException) or no such entry: no dongle.
                return false;
            }
        }
    }
}
