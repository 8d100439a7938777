// The separator BillsTools (BillsTools.PriceAndAgentEvents.cs) puts between message parts; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Publics
    {
        public const string TermLine = "TermLine";
    }
}
