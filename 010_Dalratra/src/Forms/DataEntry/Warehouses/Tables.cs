// The table and statement names EntryStockTransfer and FrmBillOLD read as Tables.X; a value
// that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class Tables
    {
        public const string FromID = "FromID";
        public const string at06 = "at06";

        /// <summary>
        ///     Called by EntryStockTransfer with a row's unit code above 1 and the unit column's name; its result is read
        ///     nowhere and nothing shows what it gives, so it gives nothing and leaves the unit as it is.
        /// </summary>
        public static string SystemType(ref int unitCode, string unitColumn)
        {
            return "";
        }

        internal static class Catalogs
        {
            internal static class ItemStatement
            {
                public const string Name = "Catalogs.ItemStatement";
            }
        }
    }

    /// <summary>The agent-service statement names FrmBillOLD reads as FTables.AgentServices.X.Name (own names).</summary>
    internal static class FTables
    {
        internal static class AgentServices
        {
            internal static class Product
            {
                public const string Name = "AgentServices.Product";
            }

            internal static class ExtraServices
            {
                public const string Name = "AgentServices.ExtraServices";
            }
        }
    }
}
