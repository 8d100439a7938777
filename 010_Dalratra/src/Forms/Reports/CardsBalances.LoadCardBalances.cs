/*
 * Fills the card-balances report either as a data table (detail mode) or directly into the grid,
 * one row per account type read from the main query. The column flags are set first because they
 * decide which extra readers get opened. The main reader drives the row loop. Readers one and two
 * are looked up per account type only to fill their own Debit and Credit columns. Each amount is
 * the difference of a pair of balances, written to the Debit column when non-negative and to the
 * Credit column otherwise.
 */
using System;
using System.ComponentModel.Design;
using System.Data;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Elegant.Ui;
using FastColoredTextBoxNS;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class CardsBalances : FinalReport
	{
		private void LoadCardBalances()
		{
			DetailMode = this["cmbOptions"];
			// The details header is shown only when the options checkbox is unchecked.
			ReportGrid.Details.Header.Visible = !CheckBoxes["cmbOptions"].Checked;

			// Each extra source is used only if the grid layout has at least one of its
			// Debit/Credit columns. Otherwise its reader is not opened here and the per-row lookup
			// below is skipped.
			UseSourceOne = ReportGrid.Details.Cols.KeyExists("Debit0") ||
			               ReportGrid.Details.Cols.KeyExists("Credit0");
			UseSourceTwo = ReportGrid.Details.Cols.KeyExists("Debit2") ||
			               ReportGrid.Details.Cols.KeyExists("Credit2");
			MainReader =
				Functions.GetTBReader(
					BuildReportQuery(0),
					DataAccessingType.OverheadPrimary);
			if (UseSourceOne) ReaderOne =
				Functions.GetTBReader(
					BuildReportQuery(1),
					DataAccessingType.OverheadPrimary);
			if (UseSourceTwo) ReaderTwo =
				Functions.GetTBReader(
					BuildReportQuery(2),
					DataAccessingType.OverheadPrimary);
			GetSelectedFields(false);
			if (DetailMode)
			{
				CardTable =
					Functions.GetTable(
						BuildReportQuery(),
						DataAccessingType.OverheadPrimary);
				// When the first period entry is selected, the ValueMember settings rows are
				// appended in ShowIndex order. Their item arrays supply values from the first
				// column onward.
				if (PeriodCombo.SelectedIndex == 0)
					foreach (DataRow item in
						Functions.GetTable(
							"select ValueMember from tbsettingreportforms where FormName='CardsBalances' Order by ShowIndex",
							DataAccessingType.OverheadPrimary)
						         .Rows)
						CardTable.Rows.Add(item.ItemArray);
				// Every row returned by FilterTable with an empty filter gets its totals
				// calculated with argument 0.
				foreach (DataRow row in FilterTable("").Rows)
					CalculateRowTotals(row, 0);
			}
			else
			{
				// The grid is sized to the reader's count up front so CurrentRowIndex always
				// addresses an existing row while reading.
				ReportGrid.Details.Rows.Count = MainReader.Count;
				while (MainReader.Read())
				{
					foreach (var fld in TvExFields)
					{
						// The account type goes into the row key rather than a cell and is skipped
						// for cell assignment.
						if (fld == "AccountTypeID")
						{
							ReportGrid.Details.Rows[MainReader.CurrentRowIndex].Key =
								MainReader.GetString("AccountTypeID");
							continue;
						}

						ReportGrid.Details.Cells[MainReader.CurrentRowIndex, fld].Value =
							MainReader[fld];
					}

					ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Balance"].Value =
						MainReader["Balance"];
					ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "BalanceFrom"].Value =
						MainReader["BalanceFrom"];
					ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "BalanceTo"].Value =
						MainReader["BalanceTo"];
					ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "BalanceTo1"].Value =
						MainReader["BalanceTo1"];
					// Example: Balance 500 and BalanceFrom 300 put 200 in Debit. Balance 300 and
					// BalanceFrom 500 put 200 in Credit. Equal values put 0 in Debit.
					if (MainReader.GetDouble("Balance") >=
					    MainReader.GetDouble("BalanceFrom"))
						ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Debit"].Value =
							MainReader.GetDouble("Balance") -
							MainReader.GetDouble("BalanceFrom");
					else
						ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Credit"].Value =
							MainReader.GetDouble("BalanceFrom") -
							MainReader.GetDouble("Balance");
					if (MainReader.GetDouble("BalanceTo") >=
					    MainReader.GetDouble("BalanceTo1"))
						ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Debit1"].Value =
							MainReader.GetDouble("BalanceTo") -
							MainReader.GetDouble("BalanceTo1");
					else
						ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Credit1"].Value =
							MainReader.GetDouble("BalanceTo1") -
							MainReader.GetDouble("BalanceTo");
					// Unlike Debit and Credit, FDebit and TDebit hold the signed difference, so
					// they go negative on the credit side.
					ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "FDebit"].Value =
						MainReader.GetDouble("Balance") -
						MainReader.GetDouble("BalanceFrom");
					ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "TDebit"].Value =
						MainReader.GetDouble("BalanceTo") -
						MainReader.GetDouble("BalanceTo1");
					if (UseSourceOne)
					{
						// The current account type is looked up in the first extra source. When no
						// row matches, the Debit0 and Credit0 cells stay unset.
						SourceTable =
							ReaderOne.GetTable(
								"Select * from tbaccounttypes where AccountTypeID=" +
								MainReader.GetString(
									"AccountTypeID") +
								" ");
						if (SourceTable.Rows.Count > 0)
						{
							Totals = new Double4Values(
								Functions.CNumber(SourceTable.Rows[0]["Balance"]),
								Functions.CNumber(SourceTable.Rows[0]["BalanceFrom"]),
								Functions.CNumber(SourceTable.Rows[0]["BalanceTo"]),
								Functions.CNumber(SourceTable.Rows[0]["BalanceTo1"]));
							// The comparisons are strict, so equal Balance and BalanceFrom leave
							// both cells empty. Example: 100 and 40 give Debit0 = 60.
							if (Totals.Value1 >
							    Totals.Value2)
								ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Debit0"].Value =
									Totals.Value1 -
									Totals.Value2;
							if (Totals.Value2 >
							    Totals.Value1)
								ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Credit0"].Value =
									Totals.Value2 -
									Totals.Value1;
						}
					}

					// The same lookup runs against the second source, filling Debit2 or Credit2.
					if (UseSourceTwo)
					{
						SourceTable =
							ReaderTwo.GetTable(
								"Select * from tbaccounttypes where AccountTypeID=" +
								MainReader.GetString(
									"AccountTypeID") +
								" ");
						if (SourceTable.Rows.Count > 0)
						{
							Totals = new Double4Values(
								Functions.CNumber(SourceTable.Rows[0]["Balance"]),
								Functions.CNumber(SourceTable.Rows[0]["BalanceFrom"]),
								Functions.CNumber(SourceTable.Rows[0]["BalanceTo"]),
								Functions.CNumber(SourceTable.Rows[0]["BalanceTo1"]));
							if (Totals.Value1 >
							    Totals.Value2)
								ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Debit2"].Value =
									Totals.Value1 -
									Totals.Value2;
							if (Totals.Value2 >
							    Totals.Value1)
								ReportGrid.Details.Cells[MainReader.CurrentRowIndex, "Credit2"].Value =
									Totals.Value2 -
									Totals.Value1;
						}
					}

					// With the summary on, the grid row is also filled from the reader's current
					// row.
					if (ShowSummary)
						FillRowFromDataRow(ReportGrid.Details.Rows[MainReader.CurrentRowIndex],
							MainReader.CurrentRow);
				}
			}
		}
	}
}
