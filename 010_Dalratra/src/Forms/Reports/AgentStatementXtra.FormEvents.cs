/*
 * Builds the footer and handles filter events for an agent statement report form. BuildFooter
 * clears the footer rows and adds totals in one of two layouts chosen by a flag. It then adds the
 * running difference and a preview footer row. The change handlers copy search values, set which
 * searches are required, pick the agent account's currency and choose the search control that
 * drives automatic dates; OnGuideChanged reloads the report when a guide value is accepted.
 * Report_Load registers the filter fields, and closing the form stops the load timer.
 */
using System;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
	public partial class AgentStatementXtra : Inherits.FinalReport
	{
		/// <summary>
		///     Update footer
		/// </summary>
		private void BuildFooter()
		{
			// Clears existing footer rows first, so a rebuild does not stack new values on top of
			// old ones.
			ControlInitializer.Invoke(InstanceHolder59.GetRows(ReportGrid.Footer, InstanceHolder59.Rows), ControlInitializer.ClearCall);

			// When this indexer flag is true, the footer uses a two-row layout with terms in row 0
			// and values in row 1. Values are added in this order: Totals[3] if nonzero,
			// Totals[0], Totals[1], then Totals[2] if nonzero.
			if (this[StringTable.StringTable.GetString2(24972)])
			{
				ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;

				if (Totals[3] != 0) ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(298468), Totals[3], DatabaseProperties.ValuesFormat);

				// PrepareFooter has an empty body, so this call has no effect.
				PrepareFooter();
				ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12478), Totals[0], DatabaseProperties.ValuesFormat);
				ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(12514), Totals[1], DatabaseProperties.ValuesFormat);

				if (Totals[2] != 0)
				{
					ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(299852), Totals[2], DatabaseProperties.ValuesFormat);
				}
			}
			else
			{
				PrepareFooter();
				// The column layout adds none of the Totals entries; only the running difference
				// below follows.
				ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
			}

			// Both branches reach this, so RunningDifference is always added.
			ReportGrid.AddFooterValue(StringTable.StringTable.GetString2(33276), RunningDifference, DatabaseProperties.ValuesFormat);

			/// Footer for Preview
			var preview = RowFactory.GetGridRow(InstanceHolder59.GetRows(ReportGrid.Footer, InstanceHolder59.Rows), RowFactory.Add);
			// Marks the new footer row as an auto group row.
			MessageBoxes.Invoke(preview, iGRowType.AutoGroupRow, MessageBoxes.Type);
			// Stores RunningDifference in cell Value03, formatted as currency using the value in
			// CurrencySearch2.
			CellValueHelper.SetCellValue2(StateHolder28.Get(preview, StateHolder28.Value03), NumberToString.GetNumberStringForCurrency(RunningDifference, CurrencySearch2.Value, DatabaseProperties.ValuesFormat, true), CellValueHelper.Value);
			// Reads the text of that same cell back and passes it as the preview footer value,
			// with -1 as the last argument.
			AddPreviewFooterValue(Term(StringTable.StringTable.GetString2(299894)), SlotHolderA.ReadCurrent(StateHolder28.Get(preview, StateHolder28.Value03), SlotHolderA.Text2), LambdaTwoStateHolder.Invoke(preview, LambdaTwoStateHolder.ColumnName), -1);
		}

		private void PrepareFooter()
		{
		}

		private void OnGuideChanged(object sender, EventArgs e)
		{
			// A positive result from this comparison on the guide value takes the reload path.
			// Otherwise the tab panel is expanded.
			if (ProductCategories.Compare(LoadCurrentGuide, ProductCategories.Length) > 0)
			{
				accountSearch2.Value = LoadCurrentGuide;

				// The guide value is tried in accountSearch2 first, then in accountSearch. If both
				// stay empty, the method returns early and registers no reload controls.
				if (Functions.NoText(accountSearch2.Value))
				{
					accountSearch.Value = LoadCurrentGuide;
					if (Functions.NoText(accountSearch.Value))
					{
						return;
					}
				}
				// Reloads the detail style and clears the footer columns before OnReportLoad, so
				// the report rebuilds from a clean state.
				ReportGrid.Details.LoadStyle();
				ControlInitializer.Invoke(UpsilonStateHolder.GetColumns(ReportGrid.Footer, UpsilonStateHolder.ColsProperty), ControlInitializer.ClearCall);
				OnReportLoad(null, null);
			}
			else
			{
				TabPanel.IsExpand = true;
			}

			AddReloadControl(accountSearch);
			AddReloadControl(accountSearch2);
		}


		private void OnAgentChanged(object sender, EventArgs e)
		{
			// accountSearch is required only when accountSearch2, the start date and the category
			// are all empty.
			accountSearch.IsNeeded = (Functions.NoText(ProductCategories.Compare(accountSearch2.Value, ProductCategories.Length)) && Functions.NoText(startDateSearch.Value) && Functions.NoText(categorySearch.Value));

			if (ProductCategories.Compare(accountSearch2.Value, ProductCategories.Length) > 0)
			{
				// The agent account's currency is copied only when it is non-empty. An account
				// with no currency keeps the current selection.
				string curncy = DatabaseValues.AccountCurrency(DatabaseValues.AgentAccount(accountSearch2.Value));
				if (!Functions.NoText(curncy))
				{
					CurrencySearch2.Value = curncy;
				}
			}

			UpdateAutoDateControl();
		}

		private void OnSecondarySearchChanged(object sender, EventArgs e)
		{
			// accountSearch2 is required exactly when accountSearch is empty.
			accountSearch2.IsNeeded = accountSearch.IsEmpty;
			UpdateAutoDateControl();
		}

		private void UpdateAutoDateControl()
		{
			// accountSearch drives automatic dates only when the comparison result exceeds 5. For
			// example, a result of 3 selects accountSearch2.
			AutoDateControl = ProductCategories.Compare(accountSearch.Value, ProductCategories.Length) > 5 ? accountSearch : accountSearch2;
		}

		private void UpdateNeededFlags2(object sender, EventArgs e)
		{
			// Each search is required when the other one and the start date are both empty. Unlike
			// OnAgentChanged, the category is not considered here.
			accountSearch.IsNeeded = (
				Functions.NoText(ProductCategories.Compare(accountSearch2.Value, ProductCategories.Length)) &&
				Functions.NoText(startDateSearch.Value));
			accountSearch2.IsNeeded = (
				Functions.NoText(ProductCategories.Compare(accountSearch.Value, ProductCategories.Length)) &&
				Functions.NoText(startDateSearch.Value));
		}

		/// <summary>
		///     Load Schema
		/// </summary>
		private void Report_Load(object sender, EventArgs e)
		{
			// Registers the date, search and text filter fields. Each search field gets a card
			// type and a numeric argument of 1 or 2.
			AddField2(StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(31606), ValueType.Date);
			AddFieldWithCardType(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), ValueType.Search, 2, ICardType.Projects);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), ValueType.Search, 1, ICardType.CostCenters);
			AddFieldWithCardType(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), ValueType.Search, 2, ICardType.Branches);
			AddField2(StringTable.StringTable.GetString2(13206), StringTable.StringTable.GetString2(13206), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(32190), StringTable.StringTable.GetString2(32144), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(32044), StringTable.StringTable.GetString2(31998), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(163362), StringTable.StringTable.GetString2(163316), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(163216), StringTable.StringTable.GetString2(163170), ValueType.Text);
			AddFieldWithCardType(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(60344), ValueType.Search, 1, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(60188), ValueType.Search, 1, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(60032), ValueType.Search, 1, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(59876), ValueType.Search, 1, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(59720), ValueType.Search, 1, ICardType.Category);
		}

		private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (loadTimer != null)
			{
				// Disabling the timer stops further ticks after the form has closed. The null
				// check covers a form where the timer was never created.
				loadTimer.Enabled = false;
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Components are disposed only when disposing is true. The base class is always
			// called.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
