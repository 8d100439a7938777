// BillsTools.RecalculateRow names the Calc flag of a grid cell by it (EGDetails.Cells[row, key, EGColumnEvents.Calc] = false).
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public enum EGColumnEvents
    {
        Calc
    }
}
