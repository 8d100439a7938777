// Members of FrmPricingManagement that its pieces call and no piece declares.
using Dalratra.Classes;

namespace Dalratra.Forms.Tools
{
    public partial class FrmPricingManagement
    {
        // The price worked out for the current item and the SET clause built from it (ProcessItemRow, UpdateFromItemPrice).
        private double newPrice;
        private string setClause = "";
    }
}
