/*
 * Builds the rows of a general-ledger totals report by walking the account tree and running one
 * query per leaf account the user may see. AddAccountRows recurses through child accounts in
 * account-code order, so only accounts without children, or code 0, reach the query branch. For
 * each of those it first calls AddLedgerRows to get debit and credit totals. It then assembles a
 * statement from string-table fragments, the account, transaction group, currency and title
 * filters, and passes the resulting table with those totals to FillLedgerRows. SetupColumns
 * registers the report fields, and an account change recomputes whether the level search is
 * required.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class TotalsGeneralLedger : FinalReport
	{
		#region Methods
		/// <summary>
		/// Recurses depth first. For example, account 12 with sons 121 and 122 calls itself for
		/// "121" and then "122", with the code-and-name of 12 as searchmode and an empty
		/// dataownerid, before any query runs.
		/// </summary>
		private void AddAccountRows(string accountcode, ObdavoReportGrid rsp, string searchmode, string dataownerid)
		{
			// This reduces to level above 5, or a balance search present, or balance above 5.
			// Level 3 with no balance search gives false, so the query is not narrowed to this
			// account; level 6 gives true.
			var generalless = !(LevelSearch.Value.ToInt() <= 5 && !HasBalanceSearch()) || balanceSearch.Value.ToInt() > 5;
			var extraCondition = "";
			if (accountcode.ToInt() > 0 && DatabaseValues.AccountSonsCount(accountcode) > 0)
			{
				var string0 = DatabaseValues.AccountCodeandName(accountcode);
				foreach (DataRow item in DatabaseValues.AccountSons(accountcode, " ORDER BY AccountCode").Rows)
				{
					AddAccountRows(item[0].ToString(), rsp, string0, "");
				}
			}
			else
			{
				// The hasExtraFields field is refreshed on every leaf call, before the
				// extra-fields statement is built from ExtraValues.
				hasExtraFields = ExtraFields.Length > 0;
				var extrafieldsStatement = GetExtraFielsStatement(ExtraValues);

				// Both start at zero and are filled by ref from AddLedgerRows before being handed
				// to FillLedgerRows.
				double debit = 0, credit = 0;

				// The account passes for code 0, when the number looked up for this account is at
				// most the user's account security level, or for the admin group. Otherwise
				// nothing is added for it.
				var securityLevelSql = accountcode.ToInt() == 0 ||
				                       Functions.GetNumber(
					                       StringTable.StringTable.GetString2(779456) + accountcode + "'",
					                       DataAccessingType.DataBaseOnly) <=
				                       DatabaseValues.SecurityLevel(SearchControlType.Accounts) ||
				                       DatabaseValues.IsAdminGroup;
				if (securityLevelSql)
				{
					// The amount fragment depends on mode. In detailed mode the form depends on
					// IncludeOpenBalances and ratesByDate, and the second form repeats the search
					// currency. Summary mode uses one fixed fragment.
					string thirdDirection;
					if (!IsSummaryOnly)
					{
						if (IncludeOpenBalances || !ratesByDate)
							thirdDirection = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value
							                 + StringTable.StringTable.GetString2(298504) + ExchangeRate
							                 + StringTable.StringTable.GetString2(15814);
						else
							thirdDirection = StringTable.StringTable.GetString2(286946) + CurrencySearch2.Value
							                 + StringTable.StringTable.GetString2(298542) + CurrencySearch2.Value
							                 + StringTable.StringTable.GetString2(503140);
					}
					else thirdDirection = StringTable.StringTable.GetString2(778992);
					if (IsSummaryOnly)
					{
						// Summary mode runs a separate query and fill for each row of the ledger
						// table, keyed by its currency.
						foreach (DataRow row in GetLedgerTable(accountcode).Rows)
						{
							var currency = row[StringTable.StringTable.GetString2(30860)].ToString();
							if (generalless && accountcode.ToInt() > 0)
							{
								// Totals are reset per currency. Without the reset, each
								// currency's debit and credit would carry over into the next
								// one's.
								debit = 0;
								credit = 0;
								AddLedgerRows(accountcode, currency, DatabaseValues.CurrencyRate(currency), true,
									ref debit, ref credit, searchmode);
								// A balance search uses the dynamic condition on Transactions.
								// Otherwise the condition is built around this account code.
								extraCondition = StringTable.StringTable.GetString2(1402)
								                 + (HasBalanceSearch()
									                 ? DatabaseValues.DynamicAccountCondition(accountcode, "Transactions")
									                 : StringTable.StringTable.GetString2(779550) + accountcode
									                   + StringTable.StringTable.GetString2(13018))
								                 + StringTable.StringTable.GetString2(8254);

								// The admin group is not limited to a transaction group, while
								// other users get only Statics.CurrentGroup. Both add the currency
								// and title filters.
								if (DatabaseValues.IsAdminGroup)
									extraCondition += StringTable.StringTable.GetString2(763680) + currency + "'" +
									                  GetTitle(true);
								else extraCondition += " AND TransactionGroup='" + Statics.CurrentGroup +
								                       StringTable.StringTable.GetString2(764276) + currency + "'" +
								                       GetTitle(true);
							}
							else
							{
								// With no account narrowing, the filter holds only group, currency
								// and title.
								if (DatabaseValues.IsAdminGroup)
									extraCondition = StringTable.StringTable.GetString2(779582) + currency + "'" +
									                 GetTitle(true);
								else extraCondition = StringTable.StringTable.GetString2(779618) + Statics.CurrentGroup +
								                      StringTable.StringTable.GetString2(764276) + currency + "'" +
								                      GetTitle(true);
							}

							// The assembled statement is passed through BuildFieldSummary before
							// it reaches the database.
							var statement = StringTable.StringTable.GetString2(779648) + thirdDirection
							                + extrafieldsStatement + StringTable.StringTable.GetString2(779670)
							                + Translator.Term(StringTable.StringTable.GetString2(592436))
							                + StringTable.StringTable.GetString2(779754) + SelectedAccount
							                + StringTable.StringTable.GetString2(779972) + extraCondition;
							FillLedgerRows(accountcode,
								Functions.GetTable(BuildFieldSummary(statement), DataAccessingType.DataBaseOnly), rsp,
								searchmode, dataownerid, debit, credit);
						}
					}
					else
					{
						// Detailed mode computes totals once, for the search currency and the
						// selected amount field, with the flag false.
						AddLedgerRows(accountcode, CurrencySearch2.Value, AmountField.Value, false, ref debit,
							ref credit, searchmode);
						if (generalless && accountcode.ToInt() > 0)
						{
							extraCondition = HasBalanceSearch()
								? DatabaseValues.DynamicAccountCondition(accountcode, "Transactions")
								: StringTable.StringTable.GetString2(779550) + accountcode +
								  StringTable.StringTable.GetString2(13018);
							// The wrapping fragments are added only when the condition has text.
							// GetTitle is then told whether a condition precedes it.
							if (!Functions.NoText(extraCondition))
								extraCondition = StringTable.StringTable.GetString2(1402) + extraCondition +
								                 StringTable.StringTable.GetString2(8254);
							if (DatabaseValues.IsAdminGroup)
								extraCondition += GetTitle(!Functions.NoText(extraCondition));
							else
								extraCondition += " AND TransactionGroup='" + Statics.CurrentGroup + "'" +
								                  GetTitle(!Functions.NoText(extraCondition));
						}
						else
						{
							// Admins need no group filter, so the title condition is requested
							// without a leading connector.
							if (DatabaseValues.IsAdminGroup)
								extraCondition = GetTitle(false);
							else
							{
								extraCondition = GetTitle(true);
								// The title condition is checked case-insensitively after
								// trimming. It gets a fixed prefix only when it does not already
								// start with one, so the group filter can be put in front of it.
								if (!extraCondition.Trim().ToUpper().StartsWith(StringTable.StringTable.GetString2(208600)))
									extraCondition = StringTable.StringTable.GetString2(419010) + extraCondition;
								extraCondition = StringTable.StringTable.GetString2(779618) + Statics.CurrentGroup +
								                 StringTable.StringTable.GetString2(13018) + extraCondition;
							}
						}

						var statement = StringTable.StringTable.GetString2(90890) + thirdDirection
						                + extrafieldsStatement + StringTable.StringTable.GetString2(779994)
						                + Translator.Term(StringTable.StringTable.GetString2(592436))
						                + StringTable.StringTable.GetString2(780160) + SelectedAccount
						                + StringTable.StringTable.GetString2(779972) + extraCondition;
						FillLedgerRows(accountcode,
							Functions.GetTable(BuildFieldSummary(statement), DataAccessingType.DataBaseOnly),
							rsp, searchmode, dataownerid, debit, credit);
					}
				}
			}
		}


		/// <summary>
		/// Adds the report's fields
		/// </summary>
		/// <param name="sender">Event Sender</param>
		/// <param name="e">Event Arguments</param>
		private void SetupColumns(object sender, EventArgs e)
		{
			// Fields are registered in this order. AddField2 takes two string-table keys and a
			// value type.
			AddField2(StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(31606), ValueType.Date);
			AddField2(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12478), ValueType.Number);
			AddField2(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(12514), ValueType.Number);
			// AddFieldWithCardType also binds a card type, here currencies, so the field searches
			// that list.
			AddFieldWithCardType(StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(30860), ValueType.Search, 0, ICardType.Currency);
			AddField2(StringTable.StringTable.GetString2(777784), StringTable.StringTable.GetString2(502740), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(12624), StringTable.StringTable.GetString2(12624), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(659824), StringTable.StringTable.GetString2(648134), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(659864), StringTable.StringTable.GetString2(648216), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(659904), StringTable.StringTable.GetString2(648298), ValueType.Text);
			AddField2(StringTable.StringTable.GetString2(659944), StringTable.StringTable.GetString2(648380), ValueType.Text);
			// This field and the one at the next AllAccounts entry both search the full account
			// list.
			AddFieldWithCardType(StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(12554), ValueType.Search, 0, ICardType.AllAccounts);
			AddField2(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(176228), ValueType.Number);
			AddField2(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(176284), ValueType.Number);
			AddField2(StringTable.StringTable.GetString2(235582), StringTable.StringTable.GetString2(766628), ValueType.Number);
			AddField2(StringTable.StringTable.GetString2(284362), StringTable.StringTable.GetString2(252842), ValueType.Number);
			// Projects, cost centers and branches each get their own search field.
			AddFieldWithCardType(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), ValueType.Search, 0, ICardType.Projects);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), ValueType.Search, 0, ICardType.CostCenters);
			AddFieldWithCardType(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), ValueType.Search, 0, ICardType.Branches);
			AddFieldWithCardType(StringTable.StringTable.GetString2(778352), StringTable.StringTable.GetString2(65976), ValueType.Search, 0, ICardType.AllAccounts);
			// Five fields use the Category card type, each with its own keys.
			AddFieldWithCardType(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(302998), ValueType.Search, 0, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(303046), ValueType.Search, 0, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(303126), ValueType.Search, 0, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(303206), ValueType.Search, 0, ICardType.Category);
			AddFieldWithCardType(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(303286), ValueType.Search, 0, ICardType.Category);
		}

		/// <summary>
		/// Updates which searches are required when the account changes.
		/// </summary>
		private void OnAccountChanged(object sender, EventArgs e)
        {
			UpdateSearchRequirements();
        }

		/// <summary>
		/// The level search is required only while the balance search is empty. This matches the
		/// generalless test, which treats a balance search as an alternative to the level.
		/// </summary>
		void UpdateSearchRequirements()
		{
			LevelSearch.IsNeeded = true;
            if (!balanceSearch.IsEmpty) LevelSearch.IsNeeded = false;
		}
		#endregion

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">True to release managed resources</param>
		protected override void Dispose(bool disposing)
		{
			// Owned components are released only on an explicit dispose, and the base class is
			// always called afterwards.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
