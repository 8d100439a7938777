using Rockey4NDControl;

namespace TransactionsController.Classes
{
    /// <summary>
    /// The licence check: the program's commands need the product's Rockey4ND dongle (as 010's
    /// EnterClass reads it: find, open, read its user value).
    /// </summary>
    public static class EnterClass
    {
        private const ushort RY_FIND = 0;
        private const ushort RY_OPEN = 3;
        private const ushort RY_READ = 10;

        public static uint ProductDongleID = 2483102229;
        static ushort SeedWord1 = 0x5a65, SeedWord2 = 0x9aaa, SeedWord3 = 0, SeedWord4 = 0;

        public static bool DongleExist()
        {
            byte[] Buf = new byte[1000];
            ushort Hnd = 0;
            uint lp1 = 0, lp2 = 0;
            ushort S1 = SeedWord1, S2 = SeedWord2, S3 = SeedWord3, S4 = SeedWord4;
            Rockey4ND Rockey = new Rockey4ND();
            if (Rockey.Rockey(RY_FIND, ref Hnd, ref lp1, ref lp2, ref S1, ref S2, ref S3, ref S4, Buf) != 0)
                return false;
            if (Rockey.Rockey(RY_OPEN, ref Hnd, ref lp1, ref lp2, ref S1, ref S2, ref S3, ref S4, Buf) != 0)
                return false;
            if (Rockey.Rockey(RY_READ, ref Hnd, ref lp1, ref lp2, ref S1, ref S2, ref S3, ref S4, Buf) != 0)
                return false;
            return lp1 == ProductDongleID;
        }
    }
}
