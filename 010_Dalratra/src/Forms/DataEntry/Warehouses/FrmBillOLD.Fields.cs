// FrmBillOLD: the two values its pieces set and read under names that no piece declares (the agent's item discount
// written into the gross price, and a pending unit id written into the row's unit cell).
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmBillOLD
    {
        private double G9PlcyI1AiW;
        private int RWWlctiSprY;
    }
}
