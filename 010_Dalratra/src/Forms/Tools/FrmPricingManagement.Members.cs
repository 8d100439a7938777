// Members of FrmPricingManagement that its pieces call and no piece declares.
// Obfuscated names are kept at their call sites and stand for the declared members they read or call.
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement
    {
        // The price worked out for the current item and the SET clause built from it (ProcessItemRow, UpdateFromItemPrice).
        private double newPrice;
        private string setClause = "";

        // The groups list of the filter box (FillItemList fills it, BuildCheckedItemsTable reads its checked items).
        private Dalratra.Controls.Explorer.StyledCheckBoxes Vy6Xd2vGreo { get { return checkListFilter; } }

        // OnSearchReset: the inputs are checked first (ValidateInput), then the run starts (RefreshPricingData).
        private bool DUDXULM4yVr()
        {
            return ValidateInput();
        }

        private void l6sXUcHW1X9()
        {
            RefreshPricingData();
        }
    }
}
