// Members of EnterCheckBoxData that FrmUsersGroupsAdministration calls and no piece declares: Push(value) marks the
// option (its caller's comment: "marks the separate cards option").
namespace Dalratra.Controls.EnterData
{
    public partial class EnterCheckBoxData
    {
        public void Push(bool value)
        {
            Checked = value;
        }
    }
}
