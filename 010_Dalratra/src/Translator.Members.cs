// Translator.GlobalDecimalNumber: the number format that FormDataEntry writes the record position with (FormDataEntry.ValidationAndBrowsing.cs).
using System.Globalization;

namespace Dalratra
{
    public static partial class Translator
    {
        // Term keys the reports and cheque forms translate (Translator.Iterms.Debit, Translator.TermKeys.Return_Cheque); the
        // code does not show them, so each holds its own name.
        public static class Iterms
        {
            public const string Debit = "Debit";
        }

        public static class TermKeys
        {
            public const string Return_Cheque = "Return_Cheque";
        }

        /// <summary>
        /// Plain decimal digits whatever the user's culture, so a number written with it reads back the same.
        /// </summary>
        public static NumberFormatInfo GlobalDecimalNumber
        {
            get { return CultureInfo.InvariantCulture.NumberFormat; }
        }

        // FrmMainReport's watermark text from its box's word: nothing shows what case it is put in, so it is kept as given.
        public static string GetCase(string mWord)
        {
            return mWord;
        }
    }
}
