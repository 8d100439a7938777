namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public enum BillSideMove
    {
        None,
        In,
        Out,
    }
}
