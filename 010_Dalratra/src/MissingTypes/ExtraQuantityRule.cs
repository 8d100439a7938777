// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the members used; numbers only where the code shows them.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public enum ExtraQuantityRule : byte
    {
        All,
        Add_To_Discounts,
        Split_Gifts,
    }
}
