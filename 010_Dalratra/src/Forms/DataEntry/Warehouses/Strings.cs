// The column, table and SQL names EntryStockTransfer reads as Strings.X; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class Strings
    {
        public const string AccountCreditDependency = "AccountCreditDependency";
        public const string AccountDependency = "AccountDependency";
        public const string BillFee = "BillFee";
        public const string BranchDependency = "BranchDependency";
        public const string CostDependency = "CostDependency";
        public const string DBaseNum = "DBaseNum";
        public const string FbCode = "FbCode";
        public const string FromID = "FromID";
        public const string ID = "ID";
        public const string MainSpecType = "MainSpecType";
        public const string MainType = "MainType";
        public const string MinifiedSpecType = "MinifiedSpecType";
        public const string Price = "Price";
        public const string ProjectDependency = "ProjectDependency";
        public const string SUnit = "SUnit";
        public const string Select = "Select ";
        public const string SplitFirstEnd = "SplitFirstEnd";
        public const string SplitSecondEnd = "SplitSecondEnd";
        public const string SplitStart = "SplitStart";
        public const string StoreDependency = "StoreDependency";
        public const string StoreFromTo = "StoreFromTo";
        public const string acType = "acType";
        public const string accSearch = "accSearch";
        public const string arNum = "arNum";
        public const string cCodeUnit = "cCodeUnit";
        public const string cUnitOf = "cUnitOf";
        public const string cValue = "cValue";
        public const string choiceTable = "choiceTable";
        public const string failed = "failed";
        public const string gQty = "gQty";
        public const string gQty2 = "gQty2";
        public const string genSearch = "genSearch";
        public const string mEntry = "mEntry";
        public const string password = "password";
    }
}
