// The column names and SQL words the bill tools (BillsTools, BillVerifyExpiryDate, BillExpiryDateChecker, ItemAccountLocker) read as Columns.X; INSERTINTO and ORDERBY are the two-word keywords, TTRUE the true bit; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Columns
    {
        public const string AND = "AND";
        public const string ASC = "ASC";
        public const string AccountCode = "AccountCode";
        public const string AccountGuideGroup = "AccountGuideGroup";
        public const string AccountLEVEL = "AccountLEVEL";
        public const string AccountName = "AccountName";
        public const string Definition = "Definition";
        public const string Description = "Description";
        public const string ExpireDate = "ExpireDate";
        public const string FROM = "FROM";
        public const string FixedColumnPrefix = "FixedColumnPrefix";
        public const string Guide = "Guide";
        public const string INSERTINTO = "INSERT INTO";
        public const string MAXLevel = "MAXLevel";
        public const string ORDERBY = "ORDER BY";
        public const string ParentAccountCode = "ParentAccountCode";
        public const string PriceType = "PriceType";
        public const string Quantity = "Quantity";
        public const string SELECT = "SELECT";
        public const string SET = "SET";
        public const string SenderGuide = "SenderGuide";
        public const string SenderTable = "SenderTable";
        public const string Serial = "Serial";
        public const string Store = "Store";
        public const string TTRUE = "1";
        public const string UPDATE = "UPDATE";
        public const string Unit = "Unit";
        public const string VALUES = "VALUES";
        public const string WHERE = "WHERE";
    }
}
