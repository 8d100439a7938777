// Members of XtrDataNumber that FrmUsersGroupsAdministration calls and no piece declares: Push(false) turns the box off
// while a search filter is set, Push(true) turns it on again (its caller's comment).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumber
    {
        public void Push(bool enabled)
        {
            Enabled = enabled;
        }
    }
}
