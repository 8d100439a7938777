// Missing class of 010 (declared nowhere in the tree): the item-store query ItemAccountLocker reads, written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    internal static class TablesItemsStore
    {
        public const string ItemGuideAccountGroup = "ItemGuideAccountGroup";
    }
}
