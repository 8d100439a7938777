/*
 * Builds a bookkeeping entry from the salaries report, turning each enabled, bonus-bearing
 * employee row into debit/credit line pairs in an EntryBond's grid. Report columns are first
 * sorted into salary items: GUID-keyed columns map to per-person accounts, and a fixed set of
 * named columns post against the print wallet. Totals are suspended while the lines are written
 * and recomputed once at the end.
 */
namespace Dalratra.Forms.Reports {
	using System;
	using System.Data;
	using System.Text;
	using System.Windows.Forms;
	using System.Collections.Generic;

	using Dalratra.Classes;
	using Dalratra.Controls;
	using Dalratra.Controls.EnterDataXtra.RelatedClasses;
	using Dalratra.Forms.DataEntry;

	using TenTec.Windows.iGridLib;

	public partial class SalariesReport: Dalratra.Forms.Inherits.FinalReport {
		/// <summary>
		/// Event handler that fills the sender, which must be an EntryBond, with one debit/credit
		/// line pair per salary amount of each enabled row in ReportGrid.
		/// </summary>
		void FillEntryGrid(object sender, System.EventArgs e) {
			string BiWalletGuid = DatabaseProperties.GetGuidOption("BiWalletGuid");
			string CassaWalletGuid = DatabaseProperties.GetGuidOption("CassaWalletGuid");
			string WalletGuidToPrint = DatabaseProperties.GetGuidOption("WalletGuidToPrint");
			bool show_documentFileNumber = (DatabaseProperties.GetXtrNumberOption("show_documentFileNumber") > 0);
			bool show_dipFileNumber = (DatabaseProperties.GetXtrNumberOption("show_dipFileNumber") > 0);
			bool show_agCheckNumber = (DatabaseProperties.GetXtrNumberOption("show_agCheckNumber") > 0);
			bool show_agNumber = (DatabaseProperties.GetXtrNumberOption("show_agNumber") > 0);
			bool show_agDay = (DatabaseProperties.GetXtrNumberOption("show_agDay") > 0);
			bool show_billBy = (DatabaseProperties.GetXtrNumberOption("show_billBy") > 0);
			object DocFile = null;
			object DipFile = null;
			object AgCheck = null;
			// Maps each Person in PaymentBondUsers to its UserBondGuid; it serves as the account
			// fallback for GUID-keyed salary columns.
			TowStringsValueCollection dict = new TowStringsValueCollection();
			TBReader tbr = Functions.GetTBReader("SELECT [Person],[UserBondGuid] FROM PaymentBondUsers", DataAccessingType.TableBase);
			bool EnableDescriptionForAg = (DatabaseProperties.GetXtrNumberOption("EnableDescriptionForAg") > 0);
			while (tbr.Read()) dict.Items.Add(new TowStringsValue(tbr.GetString(0), tbr.GetString(1)));
			salaryItems = new List<StringAndBool>();
			// GUID-keyed columns are flagged true (person-specific account), the six listed named
			// columns false (print wallet), and every other column is skipped.
			foreach (iGCol col in ReportGrid.Details.Cols) if (Functions.IsGuid(col.Key)) salaryItems.Add(new StringAndBool(col.Key, true)); else {
					string type = col.Key.ToUpper();
					// The comparisons ignore case, so upper-casing the key does not change which
					// columns pass.
					if (type == null || (!type.Equals("EdARAg", Ops.OrdinalIgnoreCase) && !type.Equals("EdAGG", Ops.OrdinalIgnoreCase) && !type.Equals("EdWAGFund", Ops.OrdinalIgnoreCase) && !type.Equals("EdETF", Ops.OrdinalIgnoreCase) && !type.Equals("EdETF2", Ops.OrdinalIgnoreCase) && !type.Equals("EdSCF", Ops.OrdinalIgnoreCase))) continue;
					salaryItems.Add(new StringAndBool(col.Key, false));
				}
			// salaryItems is still rebuilt even when this early return leaves the entry untouched.
			if (!ReportGrid.Details.Cols.KeyExists("ssmnDepositBonus")) return;
			// A sender that is not an EntryBond throws InvalidCastException here.
			EntryBond entry = (EntryBond)sender;
			// Stops per-cell total updates during the bulk fill; it is cleared before SetTotals so
			// totals are computed once.
			entry.BreakSetTotal = true;
			string DepositDescription = DatabaseProperties.GetOption("WalletGuidToPrint")["TotalDescription"].StringValue;
			// Reserves 25 spare rows beyond the report's row count before filling begins.
			if (entry.EntryGrid.Rows.Count < ReportGrid.Details.Rows.Count + 25) XtrGridTools.SetRowsCount(ReportGrid.Details.Rows.Count + 25, entry.EntryGrid);
			entry.InDate.Value = ClosingDate.Value;
			int idx = 0;
			for (int row = 0; row < ReportGrid.Details.Rows.Count; row++) {
				// Row-level values are reset per report row; inside the salary-item loop only
				// DocFile is re-read from the grid, so DipFile and AgCheck keep their value across
				// the items of one row.
				DocFile = DipFile = AgCheck = "";
				if (Functions.CBoolean(ReportGrid.Details.Cells[row, "enable"].Value)) {
					// Grows the grid whenever fewer than 25 rows remain beyond the write position.
					if (entry.EntryGrid.Rows.Count < idx + 25) {
						entry.EntryGrid.Rows.Count = idx + 25;
						entry.EntryGrid.RefreshGrid();
					}
					if (Functions.CNumber(ReportGrid.Details.Cells[row, "ssmnDepositBonus"].Value) > 0) {
						// In this mode each employee yields one pair: the agent account line with
						// Quantity, then the print-wallet line with Quantity2, both set to the net
						// salary.
						if (EnableDescriptionForAg) { double NetSalary = CalculateNetSalary(row);
							entry.EntryGrid["Description", idx] = DatabaseValues.AgentAccount(ReportGrid.Details.Rows[row].Key);
							entry.EntryGrid["Quantity", idx] = NetSalary;
							DocFile = entry.EntryGrid["DocFile", idx];
							// The grid's own value is kept when present; an empty cell is filled
							// from a stored per-employee string, and the option being off blanks
							// it.
							if (!show_documentFileNumber) entry.EntryGrid["DocFile", idx] = null; else if (Functions.NoText(DocFile)) { entry.EntryGrid["DocFile", idx] = DocFile = Functions.GetString("DocFile" + Functions.CString(ReportGrid.Details.Rows[row].Key) + "Biley", DataAccessingType.Strict); }
							if (!show_agCheckNumber) entry.EntryGrid["DipFile", idx] = null; else if (Functions.NoText(DipFile)) { entry.EntryGrid["DipFile", idx] = DipFile = Functions.GetString("DipFile" + Functions.CString(ReportGrid.Details.Rows[row].Key) + "Biley", DataAccessingType.Strict); }
							if (!show_agDay) entry.EntryGrid["AgCheck", idx] = null; else if (Functions.NoText(AgCheck)) { entry.EntryGrid["AgCheck", idx] = AgCheck = Functions.GetString("AgCheck" + Functions.CString(ReportGrid.Details.Rows[row].Key) + "Biley", DataAccessingType.Strict); }
							idx++;
							entry.EntryGrid["Description", idx] = WalletGuidToPrint;
							entry.EntryGrid["Quantity2", idx] = NetSalary;
							// The second line's reference cells are governed by separate flags
							// from the first line's.
							if (show_dipFileNumber) entry.EntryGrid["DocFile", idx] = DocFile;
							if (show_agNumber) entry.EntryGrid["DipFile", idx] = DipFile;
							if (show_billBy) entry.EntryGrid["AgCheck", idx] = AgCheck;
							idx++;
						} else {
							string Desc = DatabaseValues.AgentAccount(Functions.CString(ReportGrid.Details.Rows[row].Key));
							foreach (StringAndBool SaB in salaryItems) {
								// Adds 25 rows when the write position is within 5 rows of the
								// end, since each item writes two rows.
								if (idx >= entry.EntryGrid.Rows.Count - 5) { entry.EntryGrid.Rows.Count = entry.EntryGrid.Rows.Count + 25; entry.EntryGrid.RefreshGrid(); }
								Strings4Doubles3 inres = GetRowForCell(ReportGrid.Details.Cells[row, SaB.StringValue]);
								// When the cell yields no Value1 text, its plain numeric value is
								// used; otherwise the parsed Number. Zero amounts are skipped.
								double in4Res = Functions.NoText(inres.Value1) ? Functions.CNumber(ReportGrid.Details.Cells[row, SaB.StringValue].Value) : inres.Number;
								if (in4Res == 0) continue;
								string Desc1 = "", Desc2 = "";
								if (in4Res > 0) Desc2 = Desc; else Desc1 = Desc;
								if (SaB.BoolValue) {
									string nd = Crypto(SaB.StringValue, ReportGrid.Details.Rows[row].Key);
									// The Crypto result is tried first, then the column's
									// PaymentBondUsers entry, then BiWalletGuid or CassaWalletGuid
									// by sign.
									if (in4Res > 0) Desc1 = Functions.IsEmpty(nd, Functions.IsEmpty(dict[SaB.StringValue], BiWalletGuid)); else Desc2 = Functions.IsEmpty(nd, Functions.IsEmpty(dict[SaB.StringValue], CassaWalletGuid));
								} else {
									if (in4Res > 0) Desc1 = WalletGuidToPrint; else Desc2 = WalletGuidToPrint;
								}
								// The ratio of Number2 to Number, used as a rate only when
								// positive and the line carries a Price.
								double CnPrice = Functions.Ratio(inres.Number2, inres.Number);
								if (in4Res < 0) in4Res *= -1;
								entry.EntryGrid["Description", idx] = Desc1;
								entry.EntryGrid["Price", idx] = inres.Value1;
								// The first line of a pair takes Quantity2 and the second line
								// Quantity, so both sides receive the same absolute amount.
								if (!Functions.NoText(entry.EntryGrid["Price", idx]) && CnPrice > 0) { entry.EntryGrid["RialPrice", idx] = CnPrice; entry.EntryGrid["Quantity2", idx] = inres.Number; entry.EntryGrid["Just2", idx] = inres.Number2; } else entry.EntryGrid["Quantity2", idx] = in4Res;
								DocFile = entry.EntryGrid["DocFile", idx];
								if (!show_documentFileNumber) entry.EntryGrid["DocFile", idx] = null; else if (Functions.NoText(DocFile)) { entry.EntryGrid["DocFile", idx] = DocFile = Functions.GetString("DocFile" + Functions.CString(ReportGrid.Details.Rows[row].Key) + "Biley", DataAccessingType.Strict); }
								if (!show_agCheckNumber) entry.EntryGrid["DipFile", idx] = null; else if (Functions.NoText(DipFile)) { entry.EntryGrid["DipFile", idx] = DipFile = Functions.GetString("DipFile" + Functions.CString(ReportGrid.Details.Rows[row].Key) + "Biley", DataAccessingType.Strict); }
								if (!show_agDay) entry.EntryGrid["AgCheck", idx] = null; else if (Functions.NoText(AgCheck)) { entry.EntryGrid["AgCheck", idx] = AgCheck = Functions.GetString("AgCheck" + Functions.CString(ReportGrid.Details.Rows[row].Key) + "Biley", DataAccessingType.Strict); }
								if (show_dipFileNumber) entry.EntryGrid["DocFile", idx] = DocFile;
								if (show_agNumber) entry.EntryGrid["DipFile", idx] = DipFile;
								if (show_billBy) entry.EntryGrid["AgCheck", idx] = AgCheck;
								idx++;
								entry.EntryGrid["Description", idx] = Desc2;
								entry.EntryGrid["Price", idx] = inres.Value1;
								if (!Functions.NoText(entry.EntryGrid["Price", idx]) && CnPrice > 0) { entry.EntryGrid["RialPrice", idx] = CnPrice; entry.EntryGrid["Quantity", idx] = inres.Number; entry.EntryGrid["Just1", idx] = inres.Number2; } else entry.EntryGrid["Quantity", idx] = in4Res;
								if (show_dipFileNumber) entry.EntryGrid["DocFile", idx] = DocFile;
								if (show_agNumber) entry.EntryGrid["DipFile", idx] = DipFile;
								if (show_billBy) entry.EntryGrid["AgCheck", idx] = AgCheck;
								idx++;
							}
						}
					}
				}
			}
			entry.BreakSetTotal = false;
			// Totals are recomputed once over all written lines now that BreakSetTotal is off.
			entry.SetTotals();
			entry.ColTPVisible(false);
		}
	}
}
