namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    /// <summary>
    /// State of a restaurant table in the tables view.
    /// </summary>
    public enum TableState
    {
        Normal,
        WithBill,
        WithBills,
        OnHold
    }
}
