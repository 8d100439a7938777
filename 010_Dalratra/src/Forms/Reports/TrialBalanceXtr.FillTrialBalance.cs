/*
 * Builds the footer of the trial balance report grid. It first extends an account filter from the
 * search controls, then loads a detail table and a grouping table with that same filter. It writes
 * one footer row for each grouping row and finishes with a totals row. For each grouping row, a
 * DataView filter selects the matching detail rows, and their amounts are summed both as stored
 * and as converted to the chosen currency. The header row, the group rows and the totals row must
 * be written in that order, because the totals row is appended after the loop and addressed
 * through Rows.Count.
 */
using Dalratra.Classes;
using System;
using System.Data;
using System.Windows.Forms;
namespace Dalratra.Forms.Reports
{
	public partial class TrialBalanceXtr : Dalratra.Forms.Inherits.FinalReport
	{
		/// <summary>
		/// sSubAccs is an incoming filter fragment that this method extends. The method returns
		/// without writing the footer when no currency is chosen or AmountField is zero, which also
		/// prevents the division by AmountField further down.
		/// </summary>
		private void FillTrialBalance(string sSubAccs)
		{
			string s = "";
			if (FirstSearch.Value.Length > 5)
			{
				// An existing fragment longer than two characters gets a joining fragment before
				// the account condition is added.
				if (sSubAccs.Length > 2)
					sSubAccs = sSubAccs + StringTable.StringTable.GetString2(549848);
				// Main accounts get MainAccountCondition, other accounts an Account_ID condition,
				// and each is wrapped between two string-table fragments.
				if (Dalratra.Classes.DatabaseValues.IsMainAccount(FirstSearch.Value))
					sSubAccs = sSubAccs + StringTable.StringTable.GetString2(1402) + Dalratra.Classes.DatabaseValues.MainAccountCondition(FirstSearch.Value, "1") + StringTable.StringTable.GetString2(8254);
				else
					sSubAccs = sSubAccs + StringTable.StringTable.GetString2(1402) + Dalratra.Classes.DatabaseValues.AccountCondition(FirstSearch.Value, "Account_ID") + StringTable.StringTable.GetString2(8254);
			}
			if (AgentsGroupSearch.Value.Length > 3)
			{
				s = Dalratra.Classes.DatabaseValues.AgentsGroupAccountsCondition(AgentsGroupSearch.Value, "Account_ID");
				// The agent-group condition is appended only when a filter already exists, so on
				// its own it does not narrow the report; the cost centre and code conditions below
				// follow the same rule.
				if (s.Length > 0 && sSubAccs.Trim().Length > 0)
					sSubAccs = sSubAccs + StringTable.StringTable.GetString2(19388) + s + StringTable.StringTable.GetString2(8254);
			}
			if (CostCenterSearch.Value.Length > 3)
			{
				s = Dalratra.Classes.DatabaseValues.CostCenterCondition(CostCenterSearch.Value, "CostCenter_ID");
				if (s.Length > 0 && sSubAccs.Trim().Length > 0)
					sSubAccs = sSubAccs + StringTable.StringTable.GetString2(19388) + s + StringTable.StringTable.GetString2(8254);
			}
			if (fromCodeSearch.Value.Length > 3)
			{
				s = Dalratra.Classes.DatabaseValues.DynamicAccountCondition(fromCodeSearch.Value, "Account_ID");
				if (s.Length > 0 && sSubAccs.Trim().Length > 0)
					sSubAccs = sSubAccs + StringTable.StringTable.GetString2(19388) + s + StringTable.StringTable.GetString2(8254);
			}
			// Users with LockAccounts set get an extra clause on PDTF_Accounts.Locked, which is
			// added to the detail query only and not to the grouping query.
			string lockItems = DatabaseProperties.CurrentUser.LockAccounts ? " AND PDTF_Accounts.Locked = False " : "";
			// The prefix fragment is added only when the filter is non-empty, so an empty filter
			// adds nothing to either query.
			if (sSubAccs.Trim().Length > 0)
				sSubAccs = StringTable.StringTable.GetString2(18716) + sSubAccs;
			DataTable dt = Dalratra.Classes.Functions.GetTable(ViewFilterText() + StringTable.StringTable.GetString2(1275974) + lockItems + sSubAccs 
				+ StringTable.StringTable.GetString2(1277790), DataAccessingType.ReadOnly);
			// Each row of PostedRows becomes one footer row, in the order the query returns them.
			DataTable PostedRows = Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(1278060) + sSubAccs
				+ StringTable.StringTable.GetString2(1279846), DataAccessingType.ReadOnly);
			// The detail table is loaded once and refiltered through this view for each grouping
			// row.
			DataView dtview = new DataView(dt);
			bool LefToRight = !Dalratra.Classes.ProgramLanguage.IsRightToLeft;
			double dCRedit = 0;
			double dDebt = 0;
			double dTotalCred = 0;
			double dTotalDeb = 0;
			double dTotalCred2 = 0;
			double dTotalDeb2 = 0;
			double dDebtTB = 0;
			double dCreditTB = 0;
			string sExRate = CurrencySearch2.Value;
			string sCRDB = "";
			if (sExRate.Length == 0 || AmountField.Value == 0) return;
			// FOOTER
			ReportGrid.Footer.Cols.Clear();
			ReportGrid.Footer.Rows.Clear();
			// Row 0 holds the column titles and rows 1..n the groups; the totals row is appended
			// after the loop, giving n+2 rows in all.
			ReportGrid.Footer.Rows.Count = PostedRows.Rows.Count + 1;
			ReportGrid.Footer.Cols.Count = 7;

			string SubTitle1;
			TenTec.Windows.iGridLib.iGCell TempCellLeft = ReportGrid.Footer.Cells[0, 0];
			TenTec.Windows.iGridLib.iGCol TempColLeft = ReportGrid.Footer.Cols[0];
			SubTitle1 = Translator.Term(StringTable.StringTable.GetString2(502740));
			// Each column's Key, header Text and row-0 cell all receive the same translated title.
			ReportGrid.Footer.Cols[0].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			TempCellLeft = ReportGrid.Footer.Cells[0, 1];
			TempColLeft = ReportGrid.Footer.Cols[1];
			SubTitle1 = Translator.Term(StringTable.StringTable.GetString2(12478));
			ReportGrid.Footer.Cols[1].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			TempCellLeft = ReportGrid.Footer.Cells[0, 2];
			TempColLeft = ReportGrid.Footer.Cols[2];
			SubTitle1 = Translator.Term(StringTable.StringTable.GetString2(12514));
			ReportGrid.Footer.Cols[2].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			TempCellLeft = ReportGrid.Footer.Cells[0, 3];
			TempColLeft = ReportGrid.Footer.Cols[3];
			SubTitle1 = Translator.Term("gEntries");
			ReportGrid.Footer.Cols[3].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			TempCellLeft = ReportGrid.Footer.Cells[0, 4];
			TempColLeft = ReportGrid.Footer.Cols[4];
			SubTitle1 = Translator.Term("gFinBalance");
			ReportGrid.Footer.Cols[4].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			TempCellLeft = ReportGrid.Footer.Cells[0, 5];
			TempColLeft = ReportGrid.Footer.Cols[5];
			SubTitle1 = Translator.Term("gRBalanceDebit");
			ReportGrid.Footer.Cols[5].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			TempCellLeft = ReportGrid.Footer.Cells[0, 6];
			TempColLeft = ReportGrid.Footer.Cols[6];
			SubTitle1 = Translator.Term("gRBalanceCredit");
			ReportGrid.Footer.Cols[6].Key = SubTitle1;
			TempColLeft.Text = SubTitle1;
			TempCellLeft.Value = SubTitle1;
			//rows
			for (int x10  = 0; x10 < PostedRows.Rows.Count; x10++)
			{
				// The per-group sums reset here, while the running totals carry across groups.
				dCRedit = 0;
				dDebt = 0;
				dCreditTB = 0;
				dDebtTB = 0;
				// An empty grouping value uses a fixed filter; otherwise the value is placed
				// between two fragments to form the RowFilter.
				if (Functions.NoText(PostedRows.Rows[x10][StringTable.StringTable.GetString2(236654)]))
					dtview.RowFilter = StringTable.StringTable.GetString2(1280252);
				else
					dtview.RowFilter = StringTable.StringTable.GetString2(1280294) + Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(236654)]) + StringTable.StringTable.GetString2(1378);
				foreach (DataRow Row in dtview.ToTable().Rows)
				{
					dCRedit += Functions.CNumber(Row[StringTable.StringTable.GetString2(12478)]);
					dDebt += Functions.CNumber(Row[StringTable.StringTable.GetString2(12514)]);
					// Rows already in the chosen currency use their stored converted amounts,
					// while other rows are divided by the rate; for example, 150 with a rate of 3
					// adds 50.
					if (Functions.CString(Row[StringTable.StringTable.GetString2(11784)]) == sExRate)
					{
						dCreditTB += Functions.CNumber(Row[StringTable.StringTable.GetString2(12492)]);
						dDebtTB += Functions.CNumber(Row[StringTable.StringTable.GetString2(12530)]);
					}
					else
					{
						dCreditTB += Functions.CNumber(Row[StringTable.StringTable.GetString2(12478)]) / AmountField.Value;
						dDebtTB += Functions.CNumber(Row[StringTable.StringTable.GetString2(12514)]) / AmountField.Value;
					}
				}
				sCRDB = "";
				// In left-to-right layouts, one label column is preferred, with a fall back to a
				// second column when it is blank; right-to-left layouts read the second column
				// directly. BillType is checked first, then the other key column, and when both
				// are empty the label is gNoTrans.
				if (LefToRight)
				{
					if (!Functions.NoText(PostedRows.Rows[x10]["BillType"]))
					{
						sCRDB = Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(19232)]);
						if (sCRDB.Trim().Length == 0)
							sCRDB = Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(66242)]);
					}
					else if (!Functions.NoText(PostedRows.Rows[x10][StringTable.StringTable.GetString2(299832)]))
					{
						sCRDB = Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(133788)]);
						if (sCRDB.Trim().Length == 0)
							sCRDB = Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(133820)]);
					}
					else
						sCRDB = Translator.Term("gNoTrans");
				}
				else
				{
					if (!Functions.NoText(PostedRows.Rows[x10]["BillType"]))
						sCRDB = Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(66242)]);
					else if (!Functions.NoText(PostedRows.Rows[x10][StringTable.StringTable.GetString2(299832)]))
						sCRDB = Functions.CString(PostedRows.Rows[x10][StringTable.StringTable.GetString2(133820)]);
					else
						sCRDB = Translator.Term("gNoTrans");
				}
				ReportGrid.Footer.Cells[x10+1, 0].Value = sCRDB;
				ReportGrid.Footer.Cells[x10+1, 1].Value = dCRedit.ToString(DatabaseProperties.ValuesFormat);
				ReportGrid.Footer.Cells[x10+1, 2].Value = dDebt.ToString(DatabaseProperties.ValuesFormat);
				ReportGrid.Footer.Cells[x10+1, 3].Value = dCreditTB.ToString(DatabaseProperties.ValuesFormat);
				ReportGrid.Footer.Cells[x10+1, 4].Value = dDebtTB.ToString(DatabaseProperties.ValuesFormat);
				// Only one net column gets a non-zero value: a credit of 120 and a debit of 80 put
				// 40 in column 5 and 0 in column 6, while equal sums give 0 in both.
				if (dCreditTB > dDebtTB)
					ReportGrid.Footer.Cells[x10+1, 5].Value = (dCreditTB - dDebtTB).ToString(DatabaseProperties.ValuesFormat);
				else
					ReportGrid.Footer.Cells[x10+1, 5].Value = (0).ToString(DatabaseProperties.ValuesFormat);
				if (dDebtTB > dCreditTB)
					ReportGrid.Footer.Cells[x10+1, 6].Value = (dDebtTB-dCreditTB).ToString(DatabaseProperties.ValuesFormat);
				else
					ReportGrid.Footer.Cells[x10+1, 6].Value = (0).ToString(DatabaseProperties.ValuesFormat);
				// The totals keep both the stored sums (columns 1 and 2) and the converted sums
				// (columns 3 and 4); the net columns of the totals row come from the converted
				// sums.
				dTotalCred2 += dCRedit;
				dTotalDeb2 += dDebt;
				dTotalCred += dCreditTB;
				dTotalDeb += dDebtTB;
			}
			// Rows.Add appends after the last group row, so Rows.Count - 1 addresses the totals
			// row.
			ReportGrid.Footer.Rows.Add();
			ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 0].Value = Translator.Term("lTotal");
			ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 1].Value = dTotalCred2.ToString(DatabaseProperties.ValuesFormat);
			ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 2].Value = dTotalDeb2.ToString(DatabaseProperties.ValuesFormat);
			ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 3].Value = dTotalCred.ToString(DatabaseProperties.ValuesFormat);
			ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 4].Value = dTotalDeb.ToString(DatabaseProperties.ValuesFormat);
			if (dTotalCred > dTotalDeb)
				ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 5].Value = (dTotalCred - dTotalDeb).ToString(DatabaseProperties.ValuesFormat);
			else
				ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 5].Value = (0).ToString(DatabaseProperties.ValuesFormat);
			if (dTotalDeb > dTotalCred)
				ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 6].Value = (dTotalDeb - dTotalCred).ToString(DatabaseProperties.ValuesFormat);
			else
				ReportGrid.Footer.Cells[ReportGrid.Footer.Rows.Count - 1, 6].Value = (0).ToString(DatabaseProperties.ValuesFormat);
			// Column widths are set only after every cell holds its final text.
			ReportGrid.Footer.SetColsWidth();
		}
	}
}
