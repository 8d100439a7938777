/*
 * Builds and runs the SQL behind the closing-account report and fills its grid. RefreshReport is
 * the entry point: it zeroes the running totals and grid position, clears the rows, and loads
 * accountTable through LoadReportData. BuildReportQuery assembles that query from BuildFilterText,
 * the currency search value, BuildCostFilter and AccountCondition. RefreshReport then reads the
 * display options from the form's controls and passes either the accounts of one kind or all
 * permitted closing accounts to AddAccountRow. Finally it writes creditTotal, debitTotal and their
 * difference into the footer.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class ClosingAccountReport : FinalReport
	{
		private DataTable LoadReportData()
		{
			return Functions.GetTable(BuildReportQuery(), DataAccessingType.TableWithErrorReport);
		}

		/// <summary>
		/// Joins the date condition, a security-level term for non-admin users, the EndDate
		/// condition and a JournalEntries cost-center term with AND. The TransKind=0 term and the
		/// detail-to-Accounts join are appended only when the result is non-empty, so with no
		/// filters this returns an empty string.
		/// </summary>
		private string BuildDateFilter()
		{
			bool num = false;
			string result = "";
			string stringFromProperty = DateCondition;
			if (stringFromProperty.Length > 0)
			{
				result = "" + stringFromProperty + ")";
				num = true;
			}
			if (!DatabaseValues.IsAdminGroup)
			{
				if (num)
				{
					result = result + " AND (";
				}
				else
				{
					result = "";
				}
				result = result + "" + DatabaseValues.SecurityLevel(SearchControlType.Accounts);
				result += ")";
			}
			stringFromProperty = BuildCondition("EndDate");
			if (stringFromProperty.Length > 0)
			{
				// Example: with result "X)" and an end-date condition "Y", this gives "X) AND
				// (Y)".
				result = ((result.Length <= 0) ? ("" + stringFromProperty + ")") : (result + " AND (" + stringFromProperty + ")"));
			}
			if (DepartmentSearch.Value.Length > 0)
			{
				result = ((result.Length <= 0) ? ("" + DatabaseValues.CostCenterCondition(DepartmentSearch.Value, "JournalEntries") + ")") : (result + " AND (" + DatabaseValues.CostCenterCondition(DepartmentSearch.Value, "JournalEntries") + ")"));
			}
			if (result.Length > 0)
			{
				result += " And General.TransKind=0 And JournalEntriesDetails.AccountID=Accounts.ID";
			}
			return result;
		}

		/// <summary>
		/// Appends each non-empty piece followed by ")". The department, category and project
		/// values count only when longer than five characters, whereas BuildDateFilter accepts any
		/// non-empty department value.
		/// </summary>
		private string BuildCostFilter()
		{
			string text = BuildCondition("");
			string text2 = LDxg4Fuepc("");
			if (text2.Length > 0)
			{
				if (text.Length > 0)
				{
					text += "";
				}
				text = text + "" + text2 + ")";
			}
			text2 = JoinCheckedItems("");
			if (text2.Length > 0)
			{
				if (text.Length > 0)
				{
					text += "";
				}
				text = text + "" + text2 + ")";
			}
			if (DepartmentSearch.Value.Length > 5)
			{
				if (text.Length > 0)
				{
					text += "";
				}
				text = text + "" + DatabaseValues.CostCenterCondition(DepartmentSearch.Value, "") + ")";
			}
			if (CategorySearch.Value.Length > 5)
			{
				if (text.Length > 0)
				{
					text += "";
				}
				text = text + "" + DatabaseValues.ProjectsCondition(CategorySearch.Value, "") + ")";
			}
			if (ProjectSearch.Value.Length > 5)
			{
				if (text.Length > 0)
				{
					text += "";
				}
				text = text + "" + DatabaseValues.BranchsCondition(ProjectSearch.Value, "") + ")";
			}
			if (text.Length > 1)
			{
				text = "" + text;
			}
			return text;
		}

		/// <summary>
		/// Empty for admin-group members. Otherwise it is the numeric security level, prefixed with
		/// WHERE only when it is at least two characters long. For example, level 12 gives " WHERE
		/// 12", but level 5 stays "5".
		/// </summary>
		private string AccountCondition
		{
			get
			{
				string text = "";
				if (!DatabaseValues.IsAdminGroup)
				{
					string text2 = "";
					int securityLevel = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
					text = text2 + securityLevel.ToString();
				}
				if (text.Length > 1)
				{
					text = " WHERE " + text;
				}
				return text;
			}
		}

		private string BuildReportQuery()
		{
			string sQL = CurrencySearch2.Value;
			// The currency value is inserted twice, each time followed by a fresh BuildCostFilter
			// result, and rows are sorted by account number.
			return "Select Accounts.ID, " + BuildFilterText() + "" + sQL + "" + BuildCostFilter() + "" + sQL + "" + BuildCostFilter() + "" + AccountCondition + " ORDER BY Accounts.Number";
		}

		private void RefreshReport()
		{
			HasEntries = Functions.GetNumber("SELECT ID FROM ObjectProperties WHERE HelpObject='AccountBranchID'", DataAccessingType.SingleValueWithErrorReport) > 0.0;
			DatabaseVoids.CheckEntriesDates();
			HideFooter = this[""];
			keepSignedSections = this[""];
			GroupByCostCenter = this[""];
			Functions.ExcuteThis("exec sp_Delete_Sum_Journal_EntrySingleAccount 0,0, NULL, 0, 600", 600);
			// Totals and the row/column indices are reset before any row is added, so a refresh
			// does not carry sums over from the previous run.
			creditTotal = 0.0;
			debitTotal = 0.0;
			columnIndex = -1;
			rowIndex = -1;
			ReportGrid.Details.Rows.Clear();
			accountTable = LoadReportData();
			accountTable.Columns.Add("", typeof(int));
			SearchText = CurrencySearch2.Value;
			rateValue = AmountField.Value;
			isExport = CheckBoxes["Backward"].Checked;
			// Decimal.ToInt32 drops any fraction of the box value.
			DecimalPlaces = Decimal.ToInt32(quantityBox.Value);
			showSecondaryAmount = CheckBoxes["ChangeInFinalReport"].Checked;
			DataTable table = null;
			if (primarySearch.Value.Length > 0)
			{
				int kindId;
				// If the value is not a number, TryParse leaves kindId at 0, so the query filters
				// on kind 0. Only the first row is passed on, and primarySearch.Value is used as
				// its id.
				int.TryParse(primarySearch.Value, out kindId);
				table = Functions.GetTable("SELECT Accounts.ID, Accounts.Number, Accounts.Name, General.Log FROM Accounts INNER JOIN General ON Accounts.ID = General.ID WHERE Accounts.AccountsKindID= " + kindId + " ORDER BY Accounts.Number", DataAccessingType.SingleValueWithErrorReport);
				if (table.Rows.Count > 0)
				{
					AddAccountRow(primarySearch.Value, table.Rows[0][""].ToString(), table.Rows[0][""].ToString(), Functions.CString(table.Rows[0][""]), Functions.CString(table.Rows[0][""]));
				}
			}
			else
			{
				string sqlText = "SELECT Accounts.ID, Accounts.Number, Accounts.Name, General.Log FROM Accounts INNER JOIN General ON Accounts.ID = General.ID";
				int securityLevel = DatabaseValues.SecurityLevel(SearchControlType.ClosingAccounts);
				// The security-level number is appended directly after the join text.
				table = Functions.GetTable(sqlText + securityLevel.ToString() + " ORDER BY Accounts.Number", DataAccessingType.SingleValueWithErrorReport);
				for (int i = 0; i < table.Rows.Count; i++)
				{
					AddAccountRow(table.Rows[i][""].ToString(), table.Rows[i][""].ToString(), table.Rows[i][""].ToString(), Functions.CString(table.Rows[i][""]), Functions.CString(table.Rows[i][""]));
				}
			}
			if (DepartmentSearch.Value.Length > 0)
			{
				AddHeaderText2(0, costCenterLabel.Text + ": " + DepartmentSearch.Text);
			}
			// The third footer value is debit minus credit; for example, debit 500 and credit 300
			// give 200.
			ReportGrid.AddFooterValue("البيان", creditTotal, DatabaseProperties.ValuesFormat);
			ReportGrid.AddFooterValue("خاص بالمبالغ:", debitTotal, DatabaseProperties.ValuesFormat);
			ReportGrid.AddFooterValue("الفرق", debitTotal - creditTotal, DatabaseProperties.ValuesFormat);
			ReportGrid.Footer.SetColsWidth();
			// The footer shows only when an account kind is chosen and the indexed flag is off.
			ReportGrid.FooterVisible = (primarySearch.Value.Length > 0 && !this[""]);
		}

		private void OnRoundCheckChanged(object sender, EventArgs e)
		{
			// Values 1 and 2 become 2 when the box is checked; any other value is left alone.
			if (optionCheckBox.Checked && (quantityBox.Value == new decimal(2) || quantityBox.Value == new decimal(1)))
			{
				quantityBox.Value = new decimal(2);
			}
		}

		/// <summary>
		/// Disposes the Components container before the base class disposes itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && Components != null)
			{
				Components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
