/*
 * Configures the designed-card tooling for store items with their detail and list form names and
 * card type.
 */
using Dalratra.Forms.DataEntry;
using System.Windows.Forms;
using Dalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DesignedItemTools : DesignedCardTools
    {
        public DesignedItemTools(DataFormDesignLoader ForFrm)
            : base(ForFrm)
        {
            this.cardTitle = "Items_Details";
            this.mCounterMasterForm = "Items_List";
            cardType = ICardType.Items;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            // This security name differs from the class and card type names, so the two should not
            // be assumed to match.
            ForFrm.SecurityCardName = "Store Items";
	}
    }
}
