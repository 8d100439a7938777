// The marker text FrmPricingDetails records for a checked pricing option (codes 11 to 14) as Txt.CheckedText; the value is
// not in the tree, so it is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class Txt
    {
        public const string CheckedText = "CheckedText";
    }
}
