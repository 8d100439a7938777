#region

using System.Windows.Forms;
using Dalratra.Forms.Inherits;

#endregion

namespace Dalratra.Forms.Reports
{
	public partial class ProfitabilityOfSalesXtr : FinalReport
	{
		/// <summary>
		///     Method in which list view is used. We put the check event into the list to use for different functions
		/// </summary>
		private void OnItemChecked(object c, ItemCheckedEventArgs e)
		{
			// The option's Name is used directly as the column key, so each list item's Name must
			// match a column in ReportGrid.Details.
			string name = e.Item.Name;
			if (name != null)
			{
				// Each listed option shows or hides its own column plus the "_2" and "_3" columns,
				// then returns so the single-column step below is skipped.
				switch (name)
				{
					case "GorillaSales":
						ReportGrid.Details.Columns["GorillaSales"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["GorillaSales_2"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["GorillaSales_3"].Visible = e.Item.Checked;
						return;
					case "Machinetrak":
						ReportGrid.Details.Columns["Machinetrak"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["Machinetrak_2"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["Machinetrak_3"].Visible = e.Item.Checked;
						return;
					case "Plantstrak":
						ReportGrid.Details.Columns["Plantstrak"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["Plantstrak_2"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["Plantstrak_3"].Visible = e.Item.Checked;
						return;
					case "Option4":
						ReportGrid.Details.Columns["Option4"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["Option4_2"].Visible = e.Item.Checked;
						ReportGrid.Details.Columns["Option4_3"].Visible = e.Item.Checked;
						return;
				}
			}

			// Any other option, including one with a null Name, reaches this line and toggles only
			// the column whose key equals its Name.
			ReportGrid.Details.Columns[e.Item.Name].Visible = e.Item.Checked;
		}
	}
}
