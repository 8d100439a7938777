// BillsTools (BillsTools.PriceAndAgentEvents.cs) builds a DataView RowFilter with Formating.Col(name) + "='" + value + "'"; Col gives
// the column name as a RowFilter column reference ([name]).
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Formating
    {
        public static string Col(string name)
        {
            return "[" + name + "]";
        }
    }
}
