// The fixed command names FrmBillOLD (FrmBillOLD.DisplayAndSearch.cs) hands DatabaseVoids.RunCommand as FixedCommand.X, beside its literal
// ones ("TblPs.BackHis"); the value is the member's own name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class FixedCommand
    {
        public const string ShowPBarcodeCard = "ShowPBarcodeCard";
    }
}
