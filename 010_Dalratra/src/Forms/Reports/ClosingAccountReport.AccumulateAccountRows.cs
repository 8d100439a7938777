/*
 * Lays out one account and, through recursion, its sub-accounts as rows of a closing-account grid,
 * returning how many rows it counted and their signed balance. Each call decides a balance side,
 * claims a grid row from NextRowLocation, and fills it with account text and an amount. Rows are
 * handled in one of three ways: summed directly through SumBalance, expanded by filtering
 * accountTable for child accounts, or summed directly once the depth limit is reached. The fields
 * debitTotal and creditTotal persist across calls, so a caller must reset them before a run. The
 * fields isExport, isCheckedOption, PrintZeroRows and keepSignedSections choose which columns are
 * written and which rows are skipped.
 */
namespace Dalratra.Forms.Reports
{
	using System;
	using System.Data;
	using System.Drawing;
	using TenTec.Windows.iGridLib;

	using Dalratra.Classes;
	using Dalratra.Forms.Inherits;

	public partial class ClosingAccountReport : FinalReport
	{
		#region ObjectMethods
		/// <summary>
		/// Returns the number of counted rows and the balance; a skipped row returns (0, 0) so that
		/// it adds nothing to its parent's sums.
		/// </summary>
		private IntAndDouble AccumulateAccountRows(ClosingAccountReport.BalanceSide setSubType, DataRow dataRow, int rootLevel, string periodCB)
		{
			int count = 0;
			int rowColor = 0;

			// rowColor stays 0 unless the colour column is found at an index above zero, and 0
			// means no colour is applied further down.
			if (dataRow.Table.Columns.IndexOf(StringTable.StringTable.GetString2(52264)) > 0)
			{
				rowColor = Functions.CInt(dataRow[StringTable.StringTable.GetString2(52264)]);
			}

			double dRowReportDueTmp = 0;

			// Rows whose field here is zero take the isParent branch, which sums the balance
			// directly and never recurses.
			bool isParent = Functions.CNumber(dataRow[StringTable.StringTable.GetString2(803824)]) == 0;

			// With the checked option, the nesting depth is replaced by a flat level: 1 for
			// isParent rows and 0 for all others.
			if (this.isCheckedOption) rootLevel = isParent ? 1 : 0;

			int optResult = rootLevel;

			// Caps the display level below quantityBox; for example, with rootLevel 4 and
			// quantityBox 3, optResult becomes 2.
			if (this.quantityBox.Value <= optResult) optResult = (int)this.quantityBox.Value - 1;

			string rowReportAccountName = Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]);
			// The first call may pass Undefined; the account's own balance then picks the side,
			// with negative meaning PassiveRow. Children inherit this side.
			if (setSubType == ClosingAccountReport.BalanceSide.Undefined)
			{
				dRowReportDueTmp = this.SumBalance(rowReportAccountName, periodCB, Functions.CBoolean(dataRow[StringTable.StringTable.GetString2(803824)]), dataRow);

				if (dRowReportDueTmp < 0)
					setSubType = ClosingAccountReport.BalanceSide.PassiveRow;
				else
					setSubType = ClosingAccountReport.BalanceSide.ActiveRow;
			}

			// The balance used to pick the side is discarded, so only the branch below sets the
			// reported amount.
			dRowReportDueTmp = 0;

			RowAndInt subRootRowInt;
			iGRow summaryRow = null;

			if (isParent)
			{
				dRowReportDueTmp = this.SumBalance(rowReportAccountName, periodCB, Functions.CBoolean(dataRow[StringTable.StringTable.GetString2(803824)]), dataRow);
				// Returns before a grid row is claimed, so zero balances leave no empty row
				// behind.
				if (dRowReportDueTmp == 0 && !this.PrintZeroRows)
					return new IntAndDouble(0, 0);

				// Under the checked option, totals are added only here; the later writes add to
				// the totals only when the option is off, so no amount is counted twice.
				if (this.isCheckedOption)
				{
					if (setSubType == ClosingAccountReport.BalanceSide.PassiveRow)
						this.debitTotal += dRowReportDueTmp * (-1.0);
					else
						this.creditTotal += dRowReportDueTmp;
				}

				count = 1;
			}
			else if (this.isCheckedOption || rootLevel < this.ResultClosingAccountsRootLevel - 1)
			{
				// Claims the row before recursing so that the summary row sits above the rows its
				// children claim.
				subRootRowInt = this.NextRowLocation(setSubType);
				summaryRow = subRootRowInt.Row;
				if (this.isExport)
				{
					summaryRow.TreeButton = iGTreeButtonState.Visible;
					summaryRow.Expanded = true;
				}

				DataView summaryView = new DataView(this.accountTable);
				// Selects the child rows of this account for the same period from accountTable.
				summaryView.RowFilter = string.Concat(new string[]
				{
					StringTable.StringTable.GetString2(920290),
					rowReportAccountName,
					StringTable.StringTable.GetString2(1308780),
					periodCB,
					StringTable.StringTable.GetString2(1378)
				});
				if (!this.PrintZeroRows) summaryView.RowFilter = summaryView.RowFilter + StringTable.StringTable.GetString2(1308828);

				DataTable summaryTable = summaryView.ToTable();

				// Children return amounts with their signs already applied, so the summary amount
				// is a plain sum of them.
				for (int e = 0; e < summaryTable.Rows.Count; e++)
				{
					IntAndDouble results = this.AccumulateAccountRows(setSubType, summaryTable.Rows[e], rootLevel + 1, periodCB);
					dRowReportDueTmp = dRowReportDueTmp + results.Value;
					count += results.IntKey;
				}

				// If every child was skipped, the reserved row is handed back and this account
				// contributes nothing.
				if (!this.PrintZeroRows && count < 1)
				{
					this.ReleaseRow(subRootRowInt);
					return new IntAndDouble(0, 0);
				}
			}
			else
			{
				// At the depth limit the account is summed directly instead of being expanded into
				// children.
				dRowReportDueTmp = this.SumBalance(Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]), periodCB, Functions.CBoolean(dataRow[StringTable.StringTable.GetString2(803824)]), dataRow);
				if (dRowReportDueTmp == 0 && !this.PrintZeroRows) return new IntAndDouble(0, 0);
				// Passive balances are negated so that they are stored with the sign used on the
				// passive side; the isParent case is handled after the row is claimed.
				if (setSubType == ClosingAccountReport.BalanceSide.PassiveRow && !isParent) dRowReportDueTmp *= (-1.0);
			}

			// Only the recursive branch has claimed a row by this point, so the other branches
			// claim one here.
			if (summaryRow == null) summaryRow = this.NextRowLocation(setSubType).Row;

			if (setSubType == ClosingAccountReport.BalanceSide.PassiveRow && isParent)
				dRowReportDueTmp *= (-1.0);

			// When sections need not keep their sign, a negative amount moves the row to the
			// opposite side, while the amount itself keeps its sign.
			if (!this.keepSignedSections)
			{
				if (setSubType == ClosingAccountReport.BalanceSide.PassiveRow && dRowReportDueTmp < 0)
					setSubType = ClosingAccountReport.BalanceSide.ActiveRow;
				else if (setSubType == ClosingAccountReport.BalanceSide.ActiveRow && dRowReportDueTmp < 0)
					setSubType = ClosingAccountReport.BalanceSide.PassiveRow;
			}

			if (this.isExport)
			{
				// Export rows nest by depth; only rows that are not isParent get the tree button
				// and the optional highlight.
				summaryRow.Level = rootLevel;
				if (!isParent)
				{
					summaryRow.Expanded = true;
					summaryRow.TreeButton = iGTreeButtonState.Visible;
					if (this.highlightColor.HasValue)
					{
						foreach (iGCell cell in summaryRow.Cells)
							cell.BackColor = this.highlightColor.Value;
					}
				}

				summaryRow.Key = Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]);
				if (rowColor != 0) summaryRow.ForeColor = Color.FromArgb(rowColor);

				summaryRow.Cells[StringTable.StringTable.GetString2(12554)].Value = dataRow[StringTable.StringTable.GetString2(49420)].ToString() + StringTable.StringTable.GetString2(11890) + dataRow[StringTable.StringTable.GetString2(12598)].ToString();
				summaryRow.Cells[StringTable.StringTable.GetString2(12572)].Value = dataRow[StringTable.StringTable.GetString2(49420)].ToString();
				summaryRow.Cells[StringTable.StringTable.GetString2(12598)].Value = dataRow[StringTable.StringTable.GetString2(12598)].ToString();
				summaryRow.Cells[StringTable.StringTable.GetString2(19232)].Value = dataRow[StringTable.StringTable.GetString2(19232)].ToString();

				// The level is clamped below ResultClosingAccountsRootLevel; for example, a limit
				// of 3 turns level 5 into 2, and quantityBox may lower it further.
				if (rootLevel >= this.ResultClosingAccountsRootLevel) rootLevel = this.ResultClosingAccountsRootLevel - 1;
				optResult = rootLevel;
				if (this.quantityBox.Value <= optResult) optResult = (int)this.quantityBox.Value - 1;

				// A level above zero writes into the numbered level column; level 0 writes into
				// the side's total column and adds to its running total.
				if (optResult > 0)
				{
					string levelKey = StringTable.StringTable.GetString2(90072) + (optResult + 1).ToString();
					summaryRow.Cells[levelKey].Value = dRowReportDueTmp;
					summaryRow.Cells[levelKey].AuxValue = dRowReportDueTmp;
				}
				else
				{
					if (setSubType == ClosingAccountReport.BalanceSide.PassiveRow)
					{
						summaryRow.Cells[StringTable.StringTable.GetString2(12514)].Value = dRowReportDueTmp;
						summaryRow.Cells[StringTable.StringTable.GetString2(12514)].AuxValue = dRowReportDueTmp;
						if (!this.isCheckedOption) this.debitTotal += dRowReportDueTmp;
					}
					else
					{
						summaryRow.Cells[StringTable.StringTable.GetString2(12478)].Value = dRowReportDueTmp;
						summaryRow.Cells[StringTable.StringTable.GetString2(12478)].AuxValue = dRowReportDueTmp;
						if (!this.isCheckedOption) this.creditTotal += dRowReportDueTmp;
					}
				}
			}
			else
			{
				// The non-export grid has separate column sets for each side, and optResult here
				// is not clamped to ResultClosingAccountsRootLevel.
				if (setSubType == ClosingAccountReport.BalanceSide.PassiveRow)
				{
					summaryRow.Tag = Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]);
					summaryRow.Cells[StringTable.StringTable.GetString2(1307262)].Value = dataRow[StringTable.StringTable.GetString2(49420)].ToString() + StringTable.StringTable.GetString2(11890) + dataRow[StringTable.StringTable.GetString2(12598)].ToString();
					summaryRow.Cells[StringTable.StringTable.GetString2(1307324)].Value = dataRow[StringTable.StringTable.GetString2(49420)].ToString();
					summaryRow.Cells[StringTable.StringTable.GetString2(1307362)].Value = dataRow[StringTable.StringTable.GetString2(12598)].ToString();
					if (this.showSecondaryAmount) summaryRow.Cells[StringTable.StringTable.GetString2(1307400)].Value = dataRow[StringTable.StringTable.GetString2(19232)].ToString();

					if (optResult > 0)
					{
						string levelKey = StringTable.StringTable.GetString2(12514) + (optResult + 1).ToString();
						summaryRow.Cells[levelKey].Value = dRowReportDueTmp;
						summaryRow.Cells[levelKey].AuxValue = dRowReportDueTmp;
						if (rowColor != 0) summaryRow.Cells[levelKey].ForeColor = Color.FromArgb(rowColor);
					}
					else
					{
						summaryRow.Cells[StringTable.StringTable.GetString2(12514)].Value = dRowReportDueTmp;
						summaryRow.Cells[StringTable.StringTable.GetString2(12514)].AuxValue = dRowReportDueTmp;
						if (!this.isCheckedOption) this.debitTotal += dRowReportDueTmp;
					}

					// The colour is applied only to the basic column keys listed, not to a
					// numbered level column, which receives its colour above.
					if (rowColor != 0)
					{
						string[] colorKeys = new string[]
						{
							StringTable.StringTable.GetString2(1307262),
							StringTable.StringTable.GetString2(1307324),
							StringTable.StringTable.GetString2(1307362),
							StringTable.StringTable.GetString2(12514)
						};
						foreach (string colorKey in colorKeys)
							summaryRow.Cells[colorKey].ForeColor = Color.FromArgb(rowColor);
					}
				}
				else
				{
					summaryRow.Key = Functions.CString(dataRow[StringTable.StringTable.GetString2(6330)]);
					summaryRow.Cells[StringTable.StringTable.GetString2(1307100)].Value = dataRow[StringTable.StringTable.GetString2(49420)].ToString() + StringTable.StringTable.GetString2(11890) + dataRow[StringTable.StringTable.GetString2(12598)].ToString();
					summaryRow.Cells[StringTable.StringTable.GetString2(1307158)].Value = dataRow[StringTable.StringTable.GetString2(49420)].ToString();
					summaryRow.Cells[StringTable.StringTable.GetString2(1307194)].Value = dataRow[StringTable.StringTable.GetString2(12598)].ToString();
					if (this.showSecondaryAmount) summaryRow.Cells[StringTable.StringTable.GetString2(1307230)].Value = dataRow[StringTable.StringTable.GetString2(19232)].ToString();

					if (optResult > 0)
					{
						string levelKey = StringTable.StringTable.GetString2(12478) + (optResult + 1).ToString();
						summaryRow.Cells[levelKey].Value = dRowReportDueTmp;
						summaryRow.Cells[levelKey].AuxValue = dRowReportDueTmp;
						if (rowColor != 0) summaryRow.Cells[levelKey].ForeColor = Color.FromArgb(rowColor);
					}
					else
					{
						summaryRow.Cells[StringTable.StringTable.GetString2(12478)].Value = dRowReportDueTmp;
						summaryRow.Cells[StringTable.StringTable.GetString2(12478)].AuxValue = dRowReportDueTmp;
						if (!this.isCheckedOption) this.creditTotal += dRowReportDueTmp;
					}

					if (rowColor != 0)
					{
						string[] colorKeys = new string[]
						{
							StringTable.StringTable.GetString2(1307100),
							StringTable.StringTable.GetString2(1307158),
							StringTable.StringTable.GetString2(1307194),
							StringTable.StringTable.GetString2(12478)
						};
						foreach (string colorKey in colorKeys)
							summaryRow.Cells[colorKey].ForeColor = Color.FromArgb(rowColor);
					}
				}
				// Increments the count for every row written to the non-export grid, including an
				// isParent row that already set count to 1.
				count++;
			}

			// The amount returned is after the passive negation, so a parent adds its children's
			// results without adjusting their signs.
			return new IntAndDouble(count, dRowReportDueTmp);
		}
		#endregion
	}
}
