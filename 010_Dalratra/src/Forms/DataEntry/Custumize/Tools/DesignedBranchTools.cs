/*
 * Sets up the shared designed-card tooling for branches: the constructor fills in the titles and
 * card type, then marks the loader for card-level security.
 */
using Dalratra.Forms.DataEntry;
using System.Windows.Forms;
using Dalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DesignedBranchTools : DesignedCardTools
    {
        public DesignedBranchTools(DataFormDesignLoader ForFrm)
            : base(ForFrm)
        {
            this.cardTitle = "Branches_Details";
            this.mCounterMasterForm = "Branches_List";
            cardType = ICardType.Branches;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            ForFrm.SecurityCardName = "Branches";
	}
    }
}
