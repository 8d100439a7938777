// Members of FrmEnumerateAgain that its pieces call and no piece declares (forms-tools-2). The statements of the other
// modes of the same switches are hidden strings, so nothing tells which statements these run: they do nothing.
namespace Dalratra.Forms.Tools
{
    public partial class FrmEnumerateAgain
    {
        private void DeleteProduction(string costCenter, string dateFilter)
        {
            // Does nothing: nothing at its call site tells which statement removes a cost center's entries.
        }

        private void DeleteProductionReceipt(string product, string dateFilter)
        {
            // Does nothing: nothing at its call site tells which statement removes a product's entries.
        }

        private void StampStoreProcedure(int type)
        {
            // Does nothing: nothing at its call site tells which procedure it marks for the entry type.
        }
    }
}
