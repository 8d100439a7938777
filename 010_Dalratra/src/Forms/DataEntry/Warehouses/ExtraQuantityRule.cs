namespace Dalratra.Forms.DataEntry.Warehouses
{
    public enum ExtraQuantityRule : byte
    {
        All,
        Add_To_Discounts,
        Split_Gifts,
    }
}
