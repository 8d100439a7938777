// The table and column names of MetaData (nested, so it hides no other MetaData); values the code does not show: a column
// holds its own name, a table's TableName the name of its class.
namespace Dalratra.Classes.Database
{
    public partial class GroupProperties
    {
        /// <summary>The column a data form saves its card's group in (DataEntryNumberMethods: ExtraToSave[Group.ColGroupID]); own name.</summary>
        public string ColGroupID { get { return "ColGroupID"; } }

        private static class MetaData
        {
            public static class Groups
            {
                public const string AID = "AID";
                public const string GroupCenterNumbersStartsFrom = "GroupCenterNumbersStartsFrom";
            }
            public static class Burd
            {
                public const string HaveEndTBInFinancialReports = "HaveEndTBInFinancialReports";
            }
            public static class TB30_Table
            {
                public const string TableName = "TB30_Table";
                public const string SaveSrc = "SaveSrc";
            }
            public static class MddeDatabase { public const string TableName = "MddeDatabase"; }
            public static class Ba4GoodCard_Table { public const string TableName = "Ba4GoodCard_Table"; }
            public static class AccountsCard_Table { public const string TableName = "AccountsCard_Table"; }
            public static class BankCard_Table { public const string TableName = "BankCard_Table"; }
            public static class FundsCardsTable { public const string TableName = "FundsCardsTable"; }
            public static class SanadCard_Table { public const string TableName = "SanadCard_Table"; }
            public static class ChequesTable { public const string TableName = "ChequesTable"; }
            public static class ChequeBooksTable { public const string TableName = "ChequeBooksTable"; }
        }
    }
}
