namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsersGroupsAdministration : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        internal Dalratra.Controls.Explorer.StyledCheckBoxes chkChoices;

        void InitializeLayout()
        {
        }

        void InitializeChoices()
        {
            chkChoices.AddChoice(StringLookup.StringPool.GetString2(538258), StringLookup.StringPool.GetString2(538310), false);
            chkChoices.AddChoice(StringLookup.StringPool.GetString2(538366), StringLookup.StringPool.GetString2(538408), false);
        }
    }
}
