/*
 * Sets up the shared designed-card tooling for stores with detail and list form names, the card
 * type and card-level security on the form loader.
 */
using Dalratra.Forms.DataEntry;
using System.Windows.Forms;
using Dalratra;


namespace Dalratra.Forms.DataEntry.Custumize.Tools {
    public class StoresTools :DesignedCardTools {
        public StoresTools(DataFormDesignLoader ForFrm): base(ForFrm) {
            this.cardTitle = "Stores_Details";
            this.mCounterMasterForm = "Stores_List";
            cardType = ICardType.Stores;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            ForFrm.SecurityCardName = "Stores";
	}
    }
}
