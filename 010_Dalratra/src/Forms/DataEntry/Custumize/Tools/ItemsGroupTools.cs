/*
 * Sets up the shared designed-card tooling for item groups by assigning the detail title, list
 * form name and card type, then card-level security on the loader.
 */
using Dalratra.Forms.DataEntry;
using System.Windows.Forms;
using Dalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class ItemsGroupTools : DesignedCardTools
    {
        public ItemsGroupTools(DataFormDesignLoader ForFrm)
            : base(ForFrm)
        {
            this.cardTitle = "ItemsGroups_Details";
            this.mCounterMasterForm = "ItemsGroups_List";
            cardType = ICardType.ItemsGroups;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            ForFrm.SecurityCardName = "ItemsGroups";
	}
    }
}
