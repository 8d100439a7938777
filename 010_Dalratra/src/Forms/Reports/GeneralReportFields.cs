/*
 * Builds a text statement for a report field by joining string-table fragments around a source
 * prefix. Fw selects the template. Case 0 mixes in a currency and either a number or the currency
 * again. Cases 1 to 4 switch template on a boolean general database property, which is read on
 * each call.
 */
using Dalratra.Classes;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public class GeneralReportFields
    {
        public string GetFieldStatament(int Fw, string Src)
        {
            // Passes an empty P1, zero N1 and false B1. With Fw 0, the false B1 forces the first
            // branch, so the number 0 is embedded.
            return GetFieldStatament(Fw, Src, "", 0, false);
        }
        public string GetFieldStatament(int Fw, string Src, string P1, double N1, bool B1)
        {
            // A non-empty Src gets a table fragment appended once here, so every later use of Src
            // carries it. An empty Src stays as given.
            if (! Functions.NoText(Src))
                Src = Src + Strings.GetString2(8414);
            switch (Fw)
            {
                case 0:
                    // P1 matching the default currency, or B1 being false, embeds N1. It is
                    // formatted with the invariant culture, so 1.5 becomes "1.5" in any locale,
                    // never "1,5". Otherwise P1 appears again where N1 would go.
                    if (Functions.IsEqualString(P1, DatabaseProperties.DefaultCurrency) || ! B1)
                        return Strings.GetString2(15710) + Src + Strings.GetString2(15738) + P1 + Strings.GetString2(15772) + Src + Strings.GetString2(15790) + N1.ToString(System.Globalization.CultureInfo.InvariantCulture) + Strings.GetString2(15814);
                    else
                        return Strings.GetString2(15710) + Src + Strings.GetString2(15738) + P1 + Strings.GetString2(15772) + Src + Strings.GetString2(15856) + P1 + Strings.GetString2(15904) + Src + Strings.GetString2(15922);
                case 1:
                    // The two templates differ only in one middle fragment. All the other pieces
                    // and Src positions match.
                    if (DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(15980)))
                        return Strings.GetString2(1402) + Src + Strings.GetString2(16024) + Src + Strings.GetString2(16072) + Src + Strings.GetString2(16130) + Src + Strings.GetString2(16178) + Src + Strings.GetString2(16226) + Src + Strings.GetString2(16304) + Src + Strings.GetString2(16352) + Src + Strings.GetString2(16400);
                    else
                        return Strings.GetString2(1402) + Src + Strings.GetString2(16024) + Src + Strings.GetString2(16452) + Src + Strings.GetString2(16130) + Src + Strings.GetString2(16178) + Src + Strings.GetString2(16226) + Src + Strings.GetString2(16304) + Src + Strings.GetString2(16352) + Src + Strings.GetString2(16400);
                case 2:
                    if (DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(15980)))
                        return Strings.GetString2(1402) + Src + Strings.GetString2(16024) + Src + Strings.GetString2(16524) + Src + Strings.GetString2(16582) + Src + Strings.GetString2(16632) + Src + Strings.GetString2(16674);
                    else
                        return Strings.GetString2(1402) + Src + Strings.GetString2(16024) + Src + Strings.GetString2(16730) + Src + Strings.GetString2(16798) + Src + Strings.GetString2(16850) + Src + Strings.GetString2(16674);
                case 3:
                    if (DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(15980)))
                        return Strings.GetString2(1402) + Src + Strings.GetString2(16890) + Src + Strings.GetString2(16936) + Src + Strings.GetString2(16994) + Src + Strings.GetString2(16674);
                    else
                        return Strings.GetString2(1402) + Src + Strings.GetString2(16890) + Src + Strings.GetString2(17044) + Src + Strings.GetString2(16994) + Src + Strings.GetString2(16674);
                case 4:
                    if (DatabaseProperties.GeneralProperties.GetBoolean(Strings.GetString2(15980)))
                        return Strings.GetString2(1402) + Src + Strings.GetString2(17112);
                    else
                        return Strings.GetString2(1402) + Src + Strings.GetString2(17112);
                default:
                    // An Fw outside 0 to 4 yields null rather than text, so callers must check
                    // before using the result.
                    return null;
            }
        }
    }
}
