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

        /// <summary>The key of the current row (the record the row stands for, as the loader keys the rows); null with no current row (Workflow).</summary>
        public string CurrentRecordGuide
        {
            get { return CurRow == null ? null : CurRow.Key; }
        }
    }
}
