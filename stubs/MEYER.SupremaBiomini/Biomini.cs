// Stand-in for the MEYER wrapper of the Suprema BioMini fingerprint scanner. This machine has no scanner:
// reading a finger gives nothing and every verification answers NoDevice.
using System.Drawing;

namespace SupremaFinger
{
    public class Biomini
    {
        public enum VerifyFingerResult { OK, NoMatch, NoDevice, NotEnoughMemory }

        /// <summary>A finger read from the scanner: its template and its image.</summary>
        public class ReadFingerResult
        {
            public byte[] template;
            public Image bitmapImage;
        }

        /// <summary>Reads a finger from the scanner; null when none could be read (always, here).</summary>
        public ReadFingerResult ReadFinger() { return null; }

        public VerifyFingerResult VerifyFinger(byte[] template1, byte[] template2) { return VerifyFingerResult.NoDevice; }
    }
}

namespace MEYER.SupremaBiomini
{
    /// <summary>The wrapper's background agent for the scanner; 010 only names it.</summary>
    public class Agent { }
}
