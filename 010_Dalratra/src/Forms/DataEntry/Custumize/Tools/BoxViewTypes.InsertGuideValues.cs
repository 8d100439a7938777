/*
 * Saves a box view for the current guide and selected category, then saves its linked rows: both
 * numeric values and every checked list item. Other handlers fill the lookup combo with
 * suggestions for the selected category's search source and open the function editor.
 * XtrrFulFunction.Source is shared state: LoadItemCombo sets it, and OnViewFunctionEdit reads it
 * to decide whether setup is needed.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;


namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
	public partial class BoxViewTypes : FormOKCancel
	{
		private void InsertGuideValues()
		{
			Functions.InsertValues(34, "", string.Concat(new string[] { "", CurrentGuide, "", CategoryCombo.Value, "" }), true);
			// The count is read after the insert, so it includes the new view, and the linked rows
			// below are keyed by it.
			int num = (int)Functions.GetNumber(string.Concat("SELECT COUNT(*) FROM [BoxViews] WHERE [GuideID]=", CurrentGuide, ""), DataAccessingType.Scalar);
			decimal value = primaryNumeric.Value;
			Functions.InsertValues(35, "", string.Concat(num.ToString(), "", value.ToString("")));
			value = secondaryNumeric.Value;
			Functions.InsertValues(35, "", string.Concat(num.ToString(), "", value.ToString("")));
			// Each checked item adds one row keyed by its Name; with none checked, only the two
			// numeric rows are written.
			foreach (ListViewItem listViewItem in CheckBoxes.CheckedItems)
			{
				Functions.InsertValues(35, "", string.Concat(num.ToString(), "", listViewItem.Name, ""));
			}
		}
		private void OnEntryGridHelp(object c, EventArgs e)
		{
			ShowTip(DetailsGrid, "");
		}
		private void OnPlaceholderEvent(object c, EventArgs e)
		{
		}
		private string GetSearchSource()
		{
			if (CategoryCombo.SelectedIndex < 0) return "";
			else
			{
				// The category's BoxTypeID is mapped to its TypeID, which is cast to ICardType to
				// look up the search information.
				int num = (int)Functions.GetNumber(string.Concat("SELECT [TypeID] FROM [BoxTypes] WHERE [BoxTypeID]=", CategoryCombo.Value, ""), DataAccessingType.Scalar);
				return Functions.GetSearchInformation((ICardType)num).Value3;
			}
		}
		private void LoadItemCombo(object c, EventArgs e)
		{
			lookupCombo.Items.Clear();
			XtrrFulFunction.Source = GetSearchSource();
			// With no source, the combo stays empty.
			if (Functions.NoText(XtrrFulFunction.Source)) return;
			TBReader tBReader = Functions.GetTBReader(string.Concat("SELECT [Name] FROM [BoxSuggestions] WHERE [TypeID]=", XtrrFulFunction.Source, ""), DataAccessingType.Reader);
			while (tBReader.Read()) lookupCombo.AddItem((object)tBReader.GetString(0), tBReader.GetString(0), (Image)null);
			lookupCombo.SetValue((object)"");
		}
		private void OnViewFunctionEdit(object c, EventArgs e)
		{
			if (CategoryCombo.SelectedIndex < 0) return;
			// The parameter, source and caption are set only while Source has no text, so later
			// edits do not add the parameter again.
			if (Functions.NoText(XtrrFulFunction.Source))
			{
				XtrrFulFunction.Parameters.Add(new TowStringsValue("", ProgramLanguage.Term("")));
				XtrrFulFunction.Source = GetSearchSource();
				XtrrFulFunction.Caption = ProgramLanguage.Term("");
			}
			XtrrFulFunction.EditFunction();
		}
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only on an explicit dispose, not from the finalizer
			// path.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
