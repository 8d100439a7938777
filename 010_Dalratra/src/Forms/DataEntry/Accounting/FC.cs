// FinancialStatementsCards builds its keys and captions as FC.S(part, part, ...), the parts joined.
namespace Dalratra.Forms.DataEntry.Accounting
{
    internal static class FC
    {
        public static string S(params object[] parts) { return string.Concat(parts); }
    }
}
