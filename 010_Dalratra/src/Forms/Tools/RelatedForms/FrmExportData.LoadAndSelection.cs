/*
 * Sets up an export form's grid columns on load and the visibility of its options and split panels
 * as two check boxes change. When the form loads, the withdrawn-pictures and commission-rate
 * columns of both grids are shown only if the include-header radio button is checked. Both
 * check-box handlers call one shared routine, and ExportSource pairs a table with a file name.
 */
using System.Data;
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;

namespace Dalratra.Forms.Tools.RelatedForms
{
	public partial class FrmExportData : XtrForm
	{
		private void OnFormLoad(object sender, EventArgs e)
		{
			iGCol billsCommissionCol = billsGrid.Cols[LANG61.LangID.CommissionRateHeader];
			iGCol billsPicsCol = billsGrid.Cols["Pics" + LANG61.LangID.Withdrawn];
			iGCol bondsCommissionCol = bondsGrid.Cols[LANG61.LangID.CommissionRateHeader];
			bool showColumns;
			// The chained assignment hides the bonds pictures column and stores the flag in one
			// step, and the three other columns then copy that flag.
			bondsGrid.Cols["Pics" + LANG61.LangID.Withdrawn].Visible = showColumns = includeHeaderRadioButton.Checked == true;
			bondsCommissionCol.Visible = showColumns;
			billsPicsCol.Visible = showColumns;
			billsCommissionCol.Visible = showColumns;
		}

		private void OnSelectAllClick(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void OnSelectNoneClick(object sender, EventArgs e)
		{
			UpdateControlStates();
		}

		private void UpdateControlStates()
		{
			ObdavoGroupBox options = optionsGroupBox;
			ObdavoSplitContainer split = splitContainer;
			bool anyChecked = selectAllCheckBox.Checked || selectNoneCheckBox.Checked;
			// The options group and the split container are hidden together only when both boxes
			// are unchecked.
			bool shown = options.Visible = split.Visible = anyChecked;
			// Each panel collapses when its own box is unchecked, so checking select-all alone
			// shows only Panel1.
			splitContainer.Panel1Collapsed = !selectAllCheckBox.Checked;
			splitContainer.Panel2Collapsed = !selectNoneCheckBox.Checked;
		}

		private struct ExportSource
		{
			public DataTable table;
			public string fileName;

			public ExportSource(DataTable table, string fileName)
			{
				this.table = table;
				this.fileName = fileName;
			}
		}
	}
}
