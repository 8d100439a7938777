/*
 * Turns key presses in one column of an XtrEnterDataGrid into stored shortcuts. Each row keeps the
 * integer key data in Value and a readable label in AuxValue. The constructor records the column
 * index, sets the column's ReadOnly to NotSet and subscribes to the grid's KeyDown. LoadShortcuts
 * replays the stored integers through the same KeyStrokes routine, so labels can be rebuilt from
 * saved values.
 */
#region
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
#endregion

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public class GridShortcutField
    {
        private int fieldFNo;
        private iGCol gridCol;
        private XtrEnterDataGrid grdRelatedGrid;

        public GridShortcutField(iGCol _fw, XtrEnterDataGrid _tv)
        {
            fieldFNo = 0;
            gridCol = null;
            grdRelatedGrid = null;
            fieldFNo = _fw.Index;
            gridCol = _fw;
            gridCol.CellStyle.ReadOnly = iGBool.NotSet;
            grdRelatedGrid = _tv;
            grdRelatedGrid.KeyDown += WhereIamProcessCmdKey;
        }

        private void WhereIamProcessCmdKey(object c, KeyEventArgs e)
        {
            if (grdRelatedGrid.CurCell == null) return;
            if (grdRelatedGrid.CurCell.ColIndex != fieldFNo) return;
            // Plain arrow keys return without recording anything, so they still move between
            // cells. With a modifier, such as Shift+Left, they fall through and are stored as a
            // shortcut.
            if (!e.Control && !e.Shift && !e.Alt)
            {
                switch (e.KeyCode)
                {
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                        return;
                }
            }
            if (grdRelatedGrid.CurCell == null) return;
            // KeyData combines the key with its modifiers, so Ctrl+S arrives as Keys.S |
            // Keys.Control rather than as a bare key.
            KeyStrokes(grdRelatedGrid.CurCell.RowIndex, e.KeyData);
        }

        private void KeyStrokes(int c, Keys e)
        {
            // The cases match exact values only. A modifier pressed alone hits the first three
            // groups, while any combination with another key reaches default.
            switch (e)
            {
                case Keys.ControlKey:
                case Keys.Control:
                case Keys.ControlKey | Keys.Control:
                    grdRelatedGrid.Cells[c, fieldFNo].AuxValue = "Control, 0";
                    grdRelatedGrid.Cells[c, fieldFNo].Value = (int) e;
                    break;
                case Keys.ShiftKey:
                case Keys.Shift:
                case Keys.ShiftKey | Keys.Shift:
                    grdRelatedGrid.Cells[c, fieldFNo].AuxValue = "Shift, 0";
                    grdRelatedGrid.Cells[c, fieldFNo].Value = (int) e;
                    break;
                case Keys.Alt:
                // Pressing Alt alone reports Keys.Menu | Keys.Alt as KeyData.
                case Keys.Menu | Keys.Alt:
                    grdRelatedGrid.Cells[c, fieldFNo].AuxValue = "Alt, 0";
                    grdRelatedGrid.Cells[c, fieldFNo].Value = (int) e;
                    break;
                // Delete clears both Value and AuxValue instead of recording Delete as a shortcut.
                case Keys.Delete:
                    iGCell iGCell = grdRelatedGrid.Cells[c, fieldFNo];
                    iGCell iGCell2 = grdRelatedGrid.Cells[c, fieldFNo];
                    iGCell2.Value = null;
                    iGCell.AuxValue = null;
                    break;
                default:
                    // Keys is a flags enum, so Ctrl+S becomes the label "S, Control, , ".
                    grdRelatedGrid.Cells[c, fieldFNo].AuxValue = e.ToString() + ", " + ", ";
                    grdRelatedGrid.Cells[c, fieldFNo].Value = (int) e;
                    break;
            }
        }

        public void LoadShortcuts()
        {
            for (int c = 0; c < grdRelatedGrid.Rows.Count; c++)
            {
                int e = Functions.CInt(grdRelatedGrid[fieldFNo, c]);
                // Only positive stored values are replayed, so rows whose value reads as zero or
                // less keep their current AuxValue.
                if (e > 0) KeyStrokes(c, (Keys) e);
            }
        }
    }
}
