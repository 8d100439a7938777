// Members of EnCoding (Classes/EnCoding.cs, the program's VB string helpers) that its callers use and the class does not hold:
// Substring, Left and Len as Functions.cs calls them, Cast over a control collection, and the culture that numbers are written
// with for the database (Invarian).
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Dalratra.Classes
{
    public partial class EnCoding
    {
        /// <summary>The invariant culture: a number written with it reads back the same on every machine.</summary>
        public static CultureInfo Invarian
        {
            get { return CultureInfo.InvariantCulture; }
        }

        public static int Len(string Txt)
        {
            return Txt == null ? 0 : Txt.Length;
        }

        /// <summary>The first Length characters; the whole text when it is shorter, "" for a negative Length.</summary>
        public static string Left(string Txt, int Length)
        {
            if (Txt == null || Length <= 0) return "";
            return Length >= Txt.Length ? Txt : Txt.Substring(0, Length);
        }

        /// <summary>The part from Start (0 first), Length long and cut at the end of the text; "" when nothing is left.</summary>
        public static string Substring(string Txt, int Start, int Length)
        {
            if (Txt == null) return "";
            if (Start < 0) Start = 0;
            if (Start >= Txt.Length || Length <= 0) return "";
            return Txt.Substring(Start, System.Math.Min(Length, Txt.Length - Start));
        }

        public static IEnumerable<T> Cast<T>(IEnumerable Items)
        {
            return Items.Cast<T>();
        }

        // Decrypt(page, key): SmXDeviceInfo's only use, the SmartX dongle's licence pages under the dongle's short id. No
        // decryptor is written (licence data): the dongle stand-in reads no page, and this gives no data back.
        public static string Decrypt(string Data, string Key)
        {
            return "";
        }
    }
}
