/*
 * Builds a SQL filter from the report's search boxes and option choices and uses it to load the
 * statement grid. The filter is kept in the shared whereClause field. LoadReport runs BuildFilter
 * first, then resets the detail grid and passes it to PopulateGrid. GetStatementTable wraps
 * whereClause between two string-table fragments to form its query. FillBalanceRow reads
 * ReportDateText, which BuildFilter may set from a single account or an agent account, to add an
 * opening-balance row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class AgentStatementXtraOLD : FinalReport
	{
		/// <summary>
		/// Each condition after the accounts is joined with " AND " when whereClause already has
		/// text; otherwise that condition starts the clause.
		/// </summary>
		private void BuildFilter()
		{
			whereClause = "";
			// The detail and dependent flags come from the ChoiceAdder option values and are only
			// stored here.
			HasDateFilter = Convert.ToBoolean(ChoiceAdder[SG.Names[sNames.ViewDetails]]);
			includeDetails = Convert.ToBoolean(ChoiceAdder["ViewDependents"]);
			List<string> accounts = DatabaseValues.GetAccountsList(FirstSearch.Value);
			// Account conditions are joined with FF.Separator after an opening "  (". With exactly
			// one account, that account becomes ReportDateText, which FillBalanceRow later uses
			// for the opening balance.
			if (accounts.Count > 0)
			{
				whereClause = "  (";
				for (int i = 0; i < accounts.Count; i++)
				{
					if (i > 0) whereClause += FF.Separator;
					whereClause += DatabaseValues.AccountCondition(accounts[i]);
				}
				if (accounts.Count == 1) ReportDateText = accounts[0];
			}
			// When OnlyDirect is unchecked, the attachment test depends on whether account
			// conditions were added: with accounts it requires O_Attach = 0, without them O_Attach
			// <> 1.
			if ((whereClause + "").Length > 0)
			{
				if (!Convert.ToBoolean(ChoiceAdder["OnlyDirect"]))
				{
					whereClause += "  AND (O_Attach = 0) ";
				}
			}
			else
			{
				if (!Convert.ToBoolean(ChoiceAdder["OnlyDirect"]))
				{
					whereClause += "  (O_Attach <> 1) ";
				}
			}
			if ((SecondSearch.Value + "").Length > 0)
			{
				string condit = "";
				// Single quotes are doubled so the agent code can sit inside a SQL string literal;
				// for example, O'Neil becomes O''Neil.
				string agentValue = SecondSearch.Value.Replace("'", "''");
				// The two subquery forms differ only in the leading " AND " and in whether the
				// columns are qualified with the table name.
				if ((whereClause + "").Length > 0)
				{
					condit = " AND ("
						+ "    ClientCode IN"
						+ "          (SELECT AccountsClients.AccountClient"
						+ "         FROM AccountsClients"
						+ "       WHERE(AccountsClients.AccountClient = ClientCode)"
						+ "        AND(AccountsClients.MinAccount = '" + agentValue + "')())" +
					")";
				}
				else
				{
					condit = "     ("
						+ "    ClientCode IN "
						+ "          (SELECT AccountsClients.AccountClient"
						+ "         FROM AccountsClients"
						+ "       WHERE(AccountClient = ClientCode)"
						+ "        AND(MinAccount = '" + agentValue + "')())"
						+ ")";

				}
				// When this option is set, ReportDateText is replaced by the agent's account, and
				// one of two string-table fragments is added depending on whether any account
				// conditions were built.
				if (Convert.ToBoolean(ChoiceAdder[StringTable.StringTable.GetString2(1553900)]))
				{
					ReportDateText = DatabaseValues.AgentAccount(SecondSearch.Value);
					string agentAccountValue = (ReportDateText + "").Replace("'", "''");
					if (accounts.Count > 0)
						condit = condit + StringTable.StringTable.GetString2(1554304) + agentAccountValue + "')())" + ")";
					else
						condit = condit + StringTable.StringTable.GetString2(1554336) + agentAccountValue + "')())" + ")";
				}
				// Adds the closing parenthesis to the agent condition before it is appended to the
				// filter.
				condit += ")";
				whereClause += condit + "";
			}
			if ((projectSearch.Value + "").Length > 0)
			{
				if ((whereClause + "").Length > 0)
					whereClause += " AND " + DatabaseValues.ProjectsCondition(projectSearch.Value);
				else
				{
					whereClause = "  (" + DatabaseValues.ProjectsCondition(projectSearch.Value);
				}
			}
			if ((branchSearch.Value + "").Length > 0)
			{
				if ((whereClause + "").Length > 0)
					whereClause += " AND " + DatabaseValues.BranchsCondition(branchSearch.Value);
				else
				{
					whereClause = "  (" + DatabaseValues.BranchsCondition(branchSearch.Value);
				}
			}
			if ((costCenterSearch.Value + "").Length > 0)
			{
				if ((whereClause + "").Length > 0)
					whereClause += " AND " + DatabaseValues.CostCenterCondition(costCenterSearch.Value);
				else
				{
					whereClause = "  (" + DatabaseValues.CostCenterCondition(costCenterSearch.Value);
				}
			}
			// The date and data-source conditions are uppercased and wrapped in parentheses before
			// they are joined.
			string condi = DateCondition.ToUpper();
			if (condi.Length > 0)
			{
				if ((whereClause + "").Length > 0)
					whereClause = whereClause + " AND (" + condi + ")";
				else
					whereClause = " (" + condi + ")";
			}
			condi = DataSourceCondition.ToUpper();
			if (condi.Length > 0)
			{
				if ((whereClause + "").Length > 0)
					whereClause = whereClause + " AND (" + condi + ")";
				else
					whereClause = " (" + condi + ")";
			}

			// When the AccountGlobalCondition global variable is set, ClientCode is limited to
			// AccountsAllRegestriction rows. The FormName part is built from condi and two more
			// global variables joined by F.Separator, and F.AndOfReport is used as the joiner.
			condi = GetGlobalVariable("AccountGlobalCondition");
			if (condi.Length > 0)
			{
				if ((whereClause + "").Length > 0)
				{
					whereClause = whereClause + F.AndOfReport + "(ClientCode IN"
						+ " (Select AccountId From AccountsAllRegestriction where (AccountId=ClientCode) "
						+ " and (FormName=" + F.Separator + condi + F.Separator
						+ GetGlobalVariable(StringTable.StringTable.GetString2(236754)) + F.Separator
						+ GetGlobalVariable(StringTable.StringTable.GetString2(236778)) + F.Separator + ")" + "))";
				}
				else
				{
					whereClause = "(ClientCode IN"
						+ " (Select AccountId from AccountsAllRegestriction where (AccountId=ClientCode) "
						+ "  and (FormName=" + F.Separator + condi + F.Separator
						+ GetGlobalVariable(StringTable.StringTable.GetString2(236754)) + F.Separator
						+ GetGlobalVariable(StringTable.StringTable.GetString2(236778)) + F.Separator + ")))";
				}

			}
			condi = GetReportCondition(StringTable.StringTable.GetString2(32882));
			if (condi.Length > 0)
			{
				if ((whereClause + "").Length > 0)
					whereClause = whereClause + " AND (" + condi + ")";
				else
					whereClause = " (" + condi + ")";
			}
			// Resets the balance on every filter build; FillBalanceRow assigns it again.
			accountBalance = 0;
		}
		private void LoadReport()
		{
			BuildFilter();
			if (ReportGrid2.Details.Columns.KeyExists("DocumentDescriptionDetails"))
				ReportGrid2.Details.Columns["DocumentDescriptionDetails"].Width = 200;
			ReportGrid2.Details.Header.Visible = true;
			// Rows are cleared so that a reload does not add to the rows of the previous load.
			ReportGrid2.Details.Rows.Clear();
			PopulateGrid(ReportGrid2.Details);
		}
		/// <summary>
		/// whereClause must already be built by BuildFilter, since the query is only prefix +
		/// whereClause + suffix.
		/// </summary>
		private DataTable GetStatementTable()
		{
			string query = StringTable.StringTable.GetString2(1554406)
				+ whereClause
				+ StringTable.StringTable.GetString2(1556418);
			DataTable dataTbXish = Functions.GetTable(query);
			return dataTbXish;
		}
		private void FillBalanceRow(Controls.ViewData.ObdavoReportView.ReportGrid view)
		{
			// Gets the balance of ReportDateText in the chosen currency and exchange rate, up to
			// the DateSource date.
			accountBalance = DatabaseValues.AccountBalance(ReportDateText, CurrencyOption.Value, ExchangeRateOption.Value, 0, DateSource.DateValue);

			// A zero balance adds no row.
			if (accountBalance != 0)
			{
				bool isFirst = false;
				iGRow row = view.Rows.Add();
				row.BackColor = Color.LightYellow;
				TenTec.Windows.iGridLib.iGCell cl = row.Cells["DocDate"];
				cl.Value = DateSource.Value.ToString(DatabaseProperties.DateFormat);
				if (!isFirst)
				{
					isFirst = true;

					// A positive balance goes to Debit, while a negative one is negated into
					// Credit; -250 shows 250 under Credit, but Balance keeps the signed -250. Each
					// cell is filled only if its column exists.
					if (accountBalance > 0
						&& view.Columns.KeyExists("Debit"))
					{
						row.Cells["Debit"].Value = accountBalance.ToString(DatabaseProperties.ValuesFormat);
					}

					if (accountBalance < 0
						&& view.Columns.KeyExists("Credit"))
					{
						cl = row.Cells["Credit"];
						double bl = -accountBalance;
						cl.Value = bl.ToString(DatabaseProperties.ValuesFormat);
					}

					if (view.Columns.KeyExists("Balance"))
					{
						row.Cells["Balance"].Value = accountBalance.ToString(DatabaseProperties.ValuesFormat);
					}
				}
				row.Cells["DocumentDescriptionDetails"].Value = Translator.Term("DescriptionBalUpTo");

			}
		}
	}
}
