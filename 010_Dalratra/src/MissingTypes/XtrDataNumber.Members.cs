// Members of XtrDataNumber that FrmUsersGroupsAdministration and RefinementCards (CanEmpty) call and no piece declares: Push(false) turns the box off
// while a search filter is set, Push(true) turns it on again (its caller's comment).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumber
    {
        public void Push(bool enabled)
        {
            Enabled = enabled;
        }

        /// <summary>Whether the box may be left empty: the opposite of IsNeeded (RefinementCards lets the balance and rate stay empty for a foreign currency).</summary>
        public bool CanEmpty
        {
            get { return !IsNeeded; }
            set { IsNeeded = !value; }
        }

        /// <summary>Whether a number was typed in (FrmEnumerateAgain multiplies by it only then): the box's text is not empty.</summary>
        public bool HasInput
        {
            get { return !Dalratra.Classes.Functions.NoText(Text); }
        }

        /// <summary>The box's screen-tip caption, the field's name in DataEntryMethods' "Duplicate value in [" message.</summary>
        public string GetTip()
        {
            return ScreenTip.Caption;
        }
    }
}
