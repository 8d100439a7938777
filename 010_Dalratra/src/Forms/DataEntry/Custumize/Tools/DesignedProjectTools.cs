/*
 * Configures the designed-card tooling for projects and gives the form loader card-level security.
 */
using Dalratra.Forms.DataEntry;
using System.Windows.Forms;
using Dalratra;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public class DesignedProjectTools : DesignedCardTools
    {
        public DesignedProjectTools(DataFormDesignLoader ForFrm)
            : base(ForFrm)
        {
            // The base constructor has already run with ForFrm before these fields are assigned.
            this.cardTitle = "Projects_Details";
            this.mCounterMasterForm = "Projects_List";
            cardType = ICardType.Projects;
            ForFrm.CardSecurityType = CardSecurityType.Card;
            ForFrm.SecurityCardName = "Projects";
	}
    }
}
