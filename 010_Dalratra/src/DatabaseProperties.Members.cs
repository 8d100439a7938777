// Column keys of the statement grids, the SQL joiners of FrmMainReport, the option names of GlobalProperties; the code does
// not show their values, so each holds its own name.
namespace Dalratra
{
    public partial class DatabaseProperties
    {
        public const string Vchr = "Vchr";
        public const string Debit = "Debit";
        public const string Credit = "Credit";
        public const string Rate = "Rate";
        public const string CostRate = "CostRate";
        public const string Balance = "Balance";
        public const string BARCODE_FIELD = "BARCODE_FIELD";
        public const string AccountGuide = "AccountGuide";
        public const string VoucherSystemID = "VoucherSystemID";
        public const string VoucherGuide = "VoucherGuide";
        public const string SystemID = "SystemID";
        public const string SourceTypeGuide = "SourceTypeGuide";
        public const string SourceGuide = "SourceGuide";
        public const string Number = "Number";
        public const string MoneyRate = "MoneyRate";
        public const string MoneyID = "MoneyID";
        public const string Cost = "Cost";
        public const string Amount = "Amount";
        public const string ViewType = "ViewType";
        public const string AndString = "AndString";
        public const string AndTabsString = "AndTabsString";
        public const string SmallerString = "SmallerString";
        public const string BiggerString = "BiggerString";
        public const string WhereString = "WhereString";
        public const string HistoryDataBase = "HistoryDataBase";
        // The number format of PtPrintBarcode's count column (a whole number, no decimals).
        public static string Int_14_0Increment0 = "0";

        public static class GlobalProperties
        {
            public const string MainAccountFilter = "MainAccountFilter";
            public const string AccumulatedAccountFilter = "AccumulatedAccountFilter";
            public const string ExpirationAccountFilter = "ExpirationAccountFilter";
            public const string ExpensesAccountFilter = "ExpensesAccountFilter";
            public const string FacilityAccountFilter = "FacilityAccountFilter";
            public const string DefaultAssetsGroup = "DefaultAssetsGroup";
        }
    }
}
