/*
 * Adds ledger rows for one account code to the report grid. An account that has sons is not
 * reported itself: the method recurses into each son, so only leaf accounts, or an empty code,
 * produce rows. For a leaf it first checks the account's security level. It then builds condition
 * strings and fetches a table through Functions.GetTable(AppendPreviousYears(...)), which
 * BuildLedgerReport turns into rows. When ShowBalanceColumn is set this runs once per row of
 * GetLedgerTable; otherwise it runs once using CurrencySearch2.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{

public partial class GeneralLadgerXtr : FinalReport
{
		#region MyCode

		private void AddAccountRows(string c, ObdavoReportGrid e, string f, string g)
		{
			// flag is true when either search value is longer than five characters. Together with
			// a non-empty code, it selects the branch that calls FillLedgerRow and starts cond
			// with the account code.
			bool flag = AccountSearch.Value.Length > 5 || CostLevelSearch.Value.Length > 5;
			string cond = "";
			// An empty code skips the sons lookup and goes straight to the report path.
			if (c.Length > 0 && Dalratra.Classes.DatabaseValues.AccountSonsCount(c) > 0)
			{
				string parentName = Dalratra.Classes.DatabaseValues.AccountCodeandName(c);
				var enumerator = Dalratra.Classes.DatabaseValues.AccountSons(c, StringTable.StringTable.GetString2(49420)).Rows.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						DataRow row = (DataRow)enumerator.Current;
						// Each son gets this account's code-and-name as f and an empty g, and may
						// recurse further if it has sons of its own.
						this.AddAccountRows(row[0].ToString(), e, parentName, "");
					}
					// Returning after the loop means a parent account never adds rows for itself.
					return;
				}
				finally
				{
					IDisposable disposable;
					if ((disposable = (enumerator as IDisposable)) != null)
					{
						disposable.Dispose();
					}
				}
			}
			this.HasExtraFields = (this.ExtraFields.Length > 0);
			string extraFielsStatement = this.GetExtraFielsStatement(this.PreviousYearsOptions);
			double amount = 0.0;
			double amountB = 0.0;
			// Rows are added only when the code is empty, the number looked up for the code is at
			// or below the Accounts security level, or the user is in the admin group; otherwise
			// the method adds nothing.
			if (c.Length == 0 || Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(779456), c, StringTable.StringTable.GetString2(1378)), DataAccessingType.Normal) <= DatabaseValues.SecurityLevel(SearchControlType.Accounts) || DatabaseValues.IsAdminGroup)
			{
				string cond2;
				// cond2 has three forms: a fixed string when the balance column is shown, a
				// conversion-rate form for the default currency or when the closing balance is
				// excluded, and a currency-only form otherwise.
				if (!this.ShowBalanceColumn)
				{
					if (this.isDefaultCurrency || !this.IncludeClosingBalance)
					{
						cond2 = string.Concat(new string[]
						{
							StringTable.StringTable.GetString2(286946),
							this.CurrencySearch2.Value,
							StringTable.StringTable.GetString2(298504),
							this.ConversionRate.ToString(),
							StringTable.StringTable.GetString2(15814)
						});
					}
					else
					{
						cond2 = string.Concat(new string[]
						{
							StringTable.StringTable.GetString2(286946),
							this.CurrencySearch2.Value,
							StringTable.StringTable.GetString2(298542),
							this.CurrencySearch2.Value,
							StringTable.StringTable.GetString2(503140)
						});
					}
				}
				else
				{
					cond2 = StringTable.StringTable.GetString2(778992);
				}
				string text;
				if (this.ShowBalanceColumn)
				{
					var enumerator2 = this.GetLedgerTable(c).Rows.GetEnumerator();
					try
					{
						while (enumerator2.MoveNext())
						{
							DataRow row2 = (DataRow)enumerator2.Current;
							// LedgerCurrency is set from each ledger row before that row's report
							// block is built.
							this.LedgerCurrency = row2[StringTable.StringTable.GetString2(30860)].ToString();
							if (flag && c.Length > 0)
							{
								// The amounts are reset for each currency so that one currency's
								// FillLedgerRow results do not carry into the next block.
								amount = 0.0;
								amountB = 0.0;
								this.FillLedgerRow(c, row2[StringTable.StringTable.GetString2(30860)].ToString(), Dalratra.Classes.DatabaseValues.CurrencyRate(row2[StringTable.StringTable.GetString2(30860)].ToString()), true, ref amount, ref amountB, f);
								cond = string.Concat(StringTable.StringTable.GetString2(779550), c, StringTable.StringTable.GetString2(13018));
								if (DatabaseValues.IsAdminGroup)
								{
									text = cond;
									cond = text + StringTable.StringTable.GetString2(763680) + row2[StringTable.StringTable.GetString2(30860)].ToString() + StringTable.StringTable.GetString2(1378) + this.GetFilterCondition(true);
								}
								else
								{
									text = cond;
									// Non-admin users also get Statics.CurrentGroup inserted into
									// the condition.
									cond = text + StringTable.StringTable.GetString2(277788) + Statics.CurrentGroup + StringTable.StringTable.GetString2(764276) + row2[StringTable.StringTable.GetString2(30860)].ToString() + StringTable.StringTable.GetString2(1378) + this.GetFilterCondition(true);
								}
							}
							else
							{
								if (DatabaseValues.IsAdminGroup)
								{
									cond = string.Concat(StringTable.StringTable.GetString2(779582), row2[StringTable.StringTable.GetString2(30860)].ToString(), StringTable.StringTable.GetString2(1378), this.GetFilterCondition(true));
								}
								else
								{
									cond = string.Concat(StringTable.StringTable.GetString2(779618), Statics.CurrentGroup, StringTable.StringTable.GetString2(764276), row2[StringTable.StringTable.GetString2(30860)].ToString(), StringTable.StringTable.GetString2(1378), this.GetFilterCondition(true));
								}
							}
							string code = c;
							string cond3 = string.Concat(StringTable.StringTable.GetString2(779648), cond2, extraFielsStatement, StringTable.StringTable.GetString2(779670), Translator.Term(StringTable.StringTable.GetString2(592436)), StringTable.StringTable.GetString2(779754), this.FilterText, StringTable.StringTable.GetString2(779972), cond);
							// amount and amountB stay 0.0 here unless FillLedgerRow filled them in
							// this same pass.
							this.BuildLedgerReport(code, Functions.GetTable(this.AppendPreviousYears(cond3, c), DataAccessingType.Normal), e, f, g, amount, amountB);
						}
						// Returning here skips the single-currency path below.
						return;
					}
					finally
					{
						IDisposable disposable2;
						if ((disposable2 = (enumerator2 as IDisposable)) != null)
						{
							disposable2.Dispose();
						}
					}
				}
				// FillLedgerRow runs on this path whatever flag is, using the selected currency
				// and AmountField.Value with false as the fourth argument.
				this.FillLedgerRow(c, this.CurrencySearch2.Value, this.AmountField.Value, false, ref amount, ref amountB, f);
				if (flag && c.Length > 0)
				{
					cond = string.Concat(StringTable.StringTable.GetString2(779550), c, StringTable.StringTable.GetString2(13018));
					if (DatabaseValues.IsAdminGroup)
					{
						cond += this.GetFilterCondition(true);
					}
					else
					{
						text = cond;
						cond = text + StringTable.StringTable.GetString2(277788) + Statics.CurrentGroup + StringTable.StringTable.GetString2(1378) + this.GetFilterCondition(true);
					}
				}
				else
				{
					if (DatabaseValues.IsAdminGroup)
					{
						cond = this.GetFilterCondition(false);
					}
					else
					{
						cond = this.GetFilterCondition(true);
						// The filter condition is trimmed and uppercased only for this test. If it
						// does not start with the looked-up string, a prefix string is added
						// before the group part.
						if (!ShapeLibrary.HasFlag(StringConversions.ToUpperText(StringConversions.ToUpperText(cond, StringConversions.Trim), StringConversions.ToUpper), StringTable.StringTable.GetString2(208600), ShapeLibrary.StartsWith))
						{
							cond = StringTable.StringTable.GetString2(419010) + cond;
						}
						cond = string.Concat(StringTable.StringTable.GetString2(779618), Statics.CurrentGroup, StringTable.StringTable.GetString2(13018), cond);
					}
				}
				string code2 = c;
				string cond4 = string.Concat(StringTable.StringTable.GetString2(90890), cond2, extraFielsStatement, StringTable.StringTable.GetString2(779994), Translator.Term(StringTable.StringTable.GetString2(592436)), StringTable.StringTable.GetString2(780160), this.FilterText, StringTable.StringTable.GetString2(779972), cond);
				this.BuildLedgerReport(code2, Functions.GetTable(this.AppendPreviousYears(cond4, c), DataAccessingType.Normal), e, f, g, amount, amountB);
			}
		}

		/// <summary>
		/// Sets IsExporting to e for the duration of the call to the one-argument overload.
		/// Afterwards IsExporting is left true, whatever e was.
		/// </summary>
		private string BuildAccountStatement(string c, bool e)
		{
			this.IsExporting = e;
			string result = this.BuildAccountStatement(c);
			this.IsExporting = true;
			return result;
		}
		#endregion

	}
}
