// FrmBillOLD: names its pieces read or call that no piece, designer or base form declares and that nothing at their call
// sites identifies further (the bill's collections statement, the custom decimal format's two boxes, the rate-spread flags,
// the grid set-up step and an obfuscated call after a saved bill is checked).
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmBillOLD
    {
        // The start of the statement that counts a saved bill's collections (FrmBillOLD.ItemsAndPayTerms appends the quoted bill key and
        // Cols.CID); a constant whose value the code does not show, so it holds its own name.
        private const string TheTitle = "TheTitle";
        // The two "format columns" that take the bill type's custom decimal format (FrmBillOLD.LoadBillDetails): nothing at their call
        // sites shows which boxes they are, so they are number views on no form and the format set on them shows nowhere.
        private readonly Dalratra.Controls.EnterData.NumberView formatColumn = new Dalratra.Controls.EnterData.NumberView();
        private readonly Dalratra.Controls.EnterData.NumberView formatColumn2 = new Dalratra.Controls.EnterData.NumberView();
        // Read beside IsChanging/InShowRecord before the rate is spread over the rows (FrmBillOLD.DistributeRate); nothing sets them and
        // nothing at their call site shows what sets them.
        private bool isNavigate;
        private bool IsReset;

        // Runs once every item column is added (FrmBillOLD.LoadBillDetails); nothing at its call sites shows what it does.
        private void SetupGrid()
        {
        }

        // An obfuscated name called after a saved bill is checked (FrmBillOLD.LayoutAndTax's update handler); nothing at its call
        // sites shows what it does.
        private void faplFfdnp2j()
        {
        }
    }
}
