// The defined-accounts query ItemAccountLocker reads; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class TablesDefinedAccounts
    {
        public const string GuideAccountwithGuide = "GuideAccountwithGuide";
    }
}
