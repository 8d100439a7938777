// DataForm members that its own pieces and the forms beside it call and no piece declares: ExtraToolsMenuItem (DataForm's
// constructor shows it beside CustomValuesMenuItem), DataIsEntered (DataEntryMethods.SaveForm), MainTable and xTable
// (FrmFastCustomizations' per-form parameters table).
using Dalratra.Controls.VSControls;

namespace Dalratra.Forms.InheritsDalratra
{
    public partial class DataForm
    {
        private ObdavoToolStripItem extraToolsMenuItem;

        /// <summary>
        /// The "ExtraTools" entry of the form's context menu (XtrForm's MyCont), which DataForm shows as it shows
        /// CustomValuesMenuItem. No designer holds it, so it is made on first use, hidden, before the Customize entry.
        /// </summary>
        internal ObdavoToolStripItem ExtraToolsMenuItem
        {
            get
            {
                if (extraToolsMenuItem == null)
                {
                    extraToolsMenuItem = new ObdavoToolStripItem();
                    extraToolsMenuItem.Name = "ExtraToolsMenuItem";
                    extraToolsMenuItem.Size = new System.Drawing.Size(152, 22);
                    extraToolsMenuItem.Text = "ExtraTools";
                    extraToolsMenuItem.Visible = false;
                    extraToolsMenuItem.Word = "ExtraTools";
                    int at = MyCont.Items.IndexOf(MnCostomize);
                    if (at < 0) MyCont.Items.Add(extraToolsMenuItem);
                    else MyCont.Items.Insert(at, extraToolsMenuItem);
                }
                return extraToolsMenuItem;
            }
        }

        /// <summary>
        /// The shown record was read from the table the form saves into (SaveForm refuses to save a record shown from
        /// another table, the form's ViewSource, "you can only view it").
        /// </summary>
        internal bool DataIsEntered()
        {
            return string.Equals(ViewFromTable, SaveInTable, System.StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>The form's main table: the table it saves into (SaveInTable).</summary>
        public string MainTable
        {
            get { return SaveInTable; }
        }

        /// <summary>
        /// The schema that holds the form's tables (FrmFastCustomizations reads "xTable.MainTableparameters"); nothing in
        /// the tree sets another, so it is SQL Server's default schema.
        /// </summary>
        public object xTable = "dbo";
    }
}
