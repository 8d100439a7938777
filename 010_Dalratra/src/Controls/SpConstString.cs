// The column keys of the bill rows and cheques grids that BillRelationsDropDown reads as SpConstString.X; each
// holds its own name, as the code does not show the value.
namespace Dalratra.Controls
{
    public static class SpConstString
    {
        public const string SP_BILL_ROWS_COST_EPRIC = "SP_BILL_ROWS_COST_EPRIC";
        public const string SP_BILL_ROWS_CPRICE_INC = "SP_BILL_ROWS_CPRICE_INC";
        public const string SP_BILL_ROWS_CPRICE_TOT = "SP_BILL_ROWS_CPRICE_TOT";
        public const string SP_BILL_ROWS_DISC = "SP_BILL_ROWS_DISC";
        public const string SP_BILL_ROWS_DISC_RAT = "SP_BILL_ROWS_DISC_RAT";
        public const string SP_BILL_ROWS_ISVALUE_TAX = "SP_BILL_ROWS_ISVALUE_TAX";
        public const string SP_BILL_ROWS_ITEM = "SP_BILL_ROWS_ITEM";
        public const string SP_BILL_ROWS_ITEM_COLOR = "SP_BILL_ROWS_ITEM_COLOR";
        public const string SP_BILL_ROWS_ITEM_GROUP = "SP_BILL_ROWS_ITEM_GROUP";
        public const string SP_BILL_ROWS_ITEM_GROUP_N = "SP_BILL_ROWS_ITEM_GROUP_N";
        public const string SP_BILL_ROWS_ITEM_SIZE = "SP_BILL_ROWS_ITEM_SIZE";
        public const string SP_BILL_ROWS_ITEM_UNIT = "SP_BILL_ROWS_ITEM_UNIT";
        public const string SP_BILL_ROWS_PRICE = "SP_BILL_ROWS_PRICE";
        public const string SP_BILL_ROWS_PRICE_TOTAL = "SP_BILL_ROWS_PRICE_TOTAL";
        public const string SP_BILL_ROWS_PRICE_WTAX = "SP_BILL_ROWS_PRICE_WTAX";
        public const string SP_BILL_ROWS_PROFITS_P = "SP_BILL_ROWS_PROFITS_P";
        public const string SP_BILL_ROWS_PROFITS_T = "SP_BILL_ROWS_PROFITS_T";
        public const string SP_BILL_ROWS_PROFITS_TOT = "SP_BILL_ROWS_PROFITS_TOT";
        public const string SP_BILL_ROWS_TOTAL = "SP_BILL_ROWS_TOTAL";
        public const string SP_BILL_ROWS_W_DISCOWP = "SP_BILL_ROWS_W_DISCOWP";
        public const string SP_CHEQUES_BILL_NUM = "SP_CHEQUES_BILL_NUM";
    }
}
