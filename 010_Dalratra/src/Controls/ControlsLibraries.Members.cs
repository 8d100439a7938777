// ControlsLibraries.UseLongCost_center: the name StockTransfare hands BillsTools as its PersonalQry (the bill's option
// name, as the other forms pass "Twdib_bills" and the like); the code does not show its value, so it holds its own name.
namespace Dalratra.Controls
{
    public static partial class ControlsLibraries
    {
        public const string UseLongCost_center = "UseLongCost_center";

        // FrmTwoCurrenciesSingleBond's designer turns these off on its status combo; nothing at its call sites shows what it does.
        public static void AllowUserClear(System.Windows.Forms.Control box, bool allow) { }

        // FrmTwoCurrenciesSingleBond's designer turns these off on its status combo; nothing at its call sites shows what it does.
        public static void AllowUserChange(System.Windows.Forms.Control box, bool allow) { }
    }
}
