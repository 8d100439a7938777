// Stand-in for the Rockey4ND USB licence dongle's .NET wrapper (Rockey4NDControl.Rockey4ND). This machine has
// no dongle: every command answers "no Rockey found" and writes nothing back, so no key is ever read.
namespace Rockey4NDControl
{
    public class Rockey4ND
    {
        /// <summary>The dongle library's "not found" error code.</summary>
        public const ushort ERR_NO_ROCKEY = 3;

        /// <summary>Runs one dongle command (function); the ref arguments are left as they were.</summary>
        public ushort Rockey(ushort function, ref ushort handle, ref uint lp1, ref uint lp2, ref ushort p1, ref ushort p2, ref ushort p3, ref ushort p4, byte[] buffer)
        {
            return ERR_NO_ROCKEY;
        }
    }
}
