/*
 * A ListView set up as a checklist: one headerless 150-pixel column whose full-row-selectable
 * items each show a checkbox.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.Explorer
{
    public class ObdavoCheckBoxes : ListView
    {
        public ObdavoCheckBoxes()
        {
            // Details view shows items only in columns, so this column is required.
            this.Columns.Add("", 150);
            this.View = System.Windows.Forms.View.Details;
            this.FullRowSelect = true;
            this.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.CheckBoxes = true;
        }
    }
}
