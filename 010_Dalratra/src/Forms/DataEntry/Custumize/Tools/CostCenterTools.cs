/*
 * Sets up the shared designed-card tooling for cost centers with a detail title, list form name,
 * card type and card-level security on the form loader.
 */
using System.Windows.Forms;
using Dalratra.Forms.DataEntry;
using Dalratra;


namespace Dalratra.Forms.DataEntry.Custumize.Tools {
    public class CostCenterTools : DesignedCardTools {
        public CostCenterTools(DataFormDesignLoader ForFrm) : base(ForFrm) {
            this.cardTitle = "Cost Centers_Details";
            this.mCounterMasterForm = "Cost Centers_List";
            cardType = ICardType.CostCenters;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            ForFrm.SecurityCardName = "CostCenters";
        }
    }
}
