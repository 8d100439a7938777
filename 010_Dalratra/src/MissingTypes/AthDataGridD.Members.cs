// Members of AthDataGridD that FrmUsersGroupsAdministration calls and no piece declares: the display column is column 0, the
// caption column PrepareIDField fills (and widens to 150).
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class AthDataGridD
    {
        public iGCol GetDisplayColumnsInformations()
        {
            return Cols[0];
        }
    }
}
