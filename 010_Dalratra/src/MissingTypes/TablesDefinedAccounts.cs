// Missing class of 010 (declared nowhere in the tree): the defined-accounts query ItemAccountLocker reads, written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class TablesDefinedAccounts
    {
        public const string GuideAccountwithGuide = "GuideAccountwithGuide";
    }
}
