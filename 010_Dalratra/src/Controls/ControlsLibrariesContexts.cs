// What a quick text list or a popup keeps between its opening and the user's choice. A chosen text goes into the grid's
// current cell or the control; the popup closes on a click of the list or on Enter/Escape.
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls
{
    internal sealed class GridCellContext
    {
        public XtrEnterDataGrid grid;

        public void OnItemSelected(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!e.IsSelected || grid == null || grid.CurCell == null) return;
            grid.CurCell.Value = e.Item.Text;
        }
    }

    internal sealed class ControlPopupContext
    {
        public Control control;

        public void OnItemSelected(object sender, ListViewItemSelectionChangedEventArgs e)
        {
            if (!e.IsSelected || control == null) return;
            control.Text = e.Item.Text;
        }
    }

    internal sealed class DropDownCloser
    {
        public SpToolStripDropDown dropDown;

        public void OnMouseDown(object sender, MouseEventArgs e)
        {
            if (dropDown != null && e.Clicks > 0) dropDown.Close();
        }

        public void OnKeyDown(object sender, KeyEventArgs e)
        {
            if (dropDown != null && (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Enter)) dropDown.Close();
        }
    }
}
