// AutoSaveData.SelectedKey, which ItemsGuide reads and no piece declares: the key cell of the current row.
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.EnterData
{
    public partial class AutoSaveData
    {
        /// <summary>The current row's cell in the KeyField column; null when no row is current or the grid has no key column
        /// (ItemsGuide then runs its procedure with an empty key).</summary>
        public iGCell SelectedKey
        {
            get
            {
                if (CurRow == null || Dalratra.Classes.Functions.NoText(KeyField) || !Cols.KeyExists(KeyField)) return null;
                return Cells[CurRow.Index, KeyField];
            }
        }
    }
}
