using System;
using System.Windows.Forms;

namespace Dalratra.Controls
{
    /// <summary>
    /// Select-all and deselect-all commands of a list view's context menu. A list with check
    /// boxes has its items checked or unchecked; another list has them selected or not.
    /// </summary>
    public class ListViewSelector
    {
        public ListView listView;

        public void SelectAll(object sender, EventArgs e)
        {
            SetAll(true);
        }

        public void DeselectAll(object sender, EventArgs e)
        {
            SetAll(false);
        }

        private void SetAll(bool value)
        {
            if (listView == null) return;
            listView.BeginUpdate();
            foreach (ListViewItem item in listView.Items)
            {
                if (listView.CheckBoxes) item.Checked = value;
                else item.Selected = value;
            }
            listView.EndUpdate();
        }
    }
}
