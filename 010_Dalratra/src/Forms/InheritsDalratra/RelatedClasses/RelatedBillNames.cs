// GASecurityClasses._SanadFormat.Print.FLD_CD_Ac_Din, the voucher's account column (the code does not show its name, so it
// holds its own name, as GGlobalNames' do); LocalMessage.ChopGregorianYear and GLOBALS.GregorianCutYear, which shorten a
// Gregorian year in the bill's source text (the table-name prefix) to two digits.
using System.Globalization;
using System.Text.RegularExpressions;

namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    public static class GASecurityClasses
    {
        public static class _SanadFormat
        {
            public static class Print
            {
                public const string FLD_CD_Ac_Din = "FLD_CD_Ac_Din";
            }
        }
    }

    public static class GLOBALS
    {
        /// <summary>The last year that two digits stand for (the Gregorian calendar's two-digit year window).</summary>
        public static readonly int GregorianCutYear = new GregorianCalendar().TwoDigitYearMax;
    }

    public static class LocalMessage
    {
        /// <summary>
        /// The text with each four-digit Gregorian year of the hundred years ending at CutYear written as its last two digits
        /// (2023 -> 23 when CutYear is 2029); other numbers stay as they are.
        /// </summary>
        public static string ChopGregorianYear(string Text, int CutYear)
        {
            if (string.IsNullOrEmpty(Text)) return Text;
            return Regex.Replace(Text, @"(?<!\d)\d{4}(?!\d)", m =>
            {
                int y = int.Parse(m.Value, CultureInfo.InvariantCulture);
                return y > CutYear - 100 && y <= CutYear ? (y % 100).ToString("00", CultureInfo.InvariantCulture) : m.Value;
            });
        }
    }
}
