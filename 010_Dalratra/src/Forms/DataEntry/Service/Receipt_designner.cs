/*
 * Builds and posts the rows for a receipt and wires a few event handlers, as part of the Receipt
 * data-entry form. PostReceiptEntries settles a currency, a date value and a rate once. It then
 * runs one header statement through Functions.ExcuteThis and writes detail rows through
 * Functions.InsertValues: one per grid row with a positive cost, one for the column total, and a
 * mirrored pair for the tax amount. SaveReceipt runs CheckBill before ExecuteAndDispatch, and the
 * other handlers copy control state into grid and search-box properties.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Service
{
	using Properties = Dalratra.Classes.Jobs.Maintenance.Properties;

	public partial class Receipt : FormDataEntry
	{
		private void PostReceiptEntries(string Receipt, string Date)
		{
            // One key is made per call and reused in the header and every detail row, which ties
            // them together; generating a key per row would split them apart.
            string nowDateTimeValue = KeyGenerator.Next2(KeyGenerator.Now).ToString();
			string currency = Properties.DefaultCurrency1;

            // When the configured currency gives 0 from this Compare check, the database default
            // currency is used instead.
            if (ProductCategories.Compare(currency, ProductCategories.Length) == 0)
			{
				currency = DatabaseProperties.DefaultCurrency;
			}

            // If the transaction date value is zero or negative, the received date value is used
            // for the header.
            double sysDateD = dateTransaction.DateValue;

            if (sysDateD <= 0)
				sysDateD = dateReceived.DateValue;

            // Each detail row stores an amount next to that amount times this rate; for example, a
            // cost of 100 at rate 1.5 is written as 100 and 150.
            double rate = DatabaseValues.CurrencyRate(currency);
            string ProfitAccount = Properties.FeesAccount;
            // This cost-column total feeds the outer gate below and decides whether the total row
            // is written.
            double DirectCost = grdJournalDetails.Total(StringTable.StringTable.GetString2(450774));
            string ProfitAccount2 = Properties.ProfitAccount;

            // Nothing is posted unless the fees account passes the Compare check above 5 and there
            // is either a positive cost total or a positive tax value. Because && binds tighter
            // than ||, the chkAttachRecords check applies only to the tax half.
            if (ProductCategories.Compare(ProfitAccount, ProductCategories.Length) > 5 && (DirectCost > 0 || numTaxValue.Number > 0 && WorkbookHolder.MoveNext(chkAttachRecords, WorkbookHolder.Checked)))
			{
                // The header carries the shared key, the MySec position plus one, both date
                // values, the currency, the receipt, the rate and Date.
                Functions.ExcuteThis(string.Concat(StringTable.StringTable.GetString2(451030), nowDateTimeValue,
																	StringTable.StringTable.GetString2(451264), ProductCategories.Compare(MySec, ProductCategories.SelectedIndex) + 1,
																	StringTable.StringTable.GetString2(5004), sysDateD, StringTable.StringTable.GetString2(5004), Functions.NowValue(),
																	StringTable.StringTable.GetString2(5020), currency, StringTable.StringTable.GetString2(3056), Receipt,
																	StringTable.StringTable.GetString2(4984), rate, StringTable.StringTable.GetString2(5020), Date,
																	StringTable.StringTable.GetString2(2094)));
				for (int i = 0; i < grdJournalDetails.Rows.Count; i++)
				{
					// The grid's blank new-entry row is skipped, so it never produces an entry.
					if (!grdJournalDetails.IsNewRow(i))
					{
                        string agentCode = Functions.CString(grdJournalDetails[StringTable.StringTable.GetString2(450600), i]);
                        double directCost = EnCoding.Val(grdJournalDetails[StringTable.StringTable.GetString2(450774), i]);

                        // Rows whose cost is zero or negative write nothing.
                        if (directCost > 0)
						{
                            // An agent code that passes the check posts against that agent's
                            // account. Otherwise the row falls back to ProfitAccount2; both
                            // branches pair the cost with ProfitAccount.
                            if (ProductCategories.Compare(agentCode, ProductCategories.Length) > 5)
							{
                                Functions.InsertValues(12, StringTable.StringTable.GetString2(451298), string.Concat(StringTable.StringTable.GetString2(1378),
                                                                    nowDateTimeValue, StringTable.StringTable.GetString2(3056),
                                                                    DatabaseValues.AgentAccount(agentCode), StringTable.StringTable.GetString2(3056),
                                                                    currency, StringTable.StringTable.GetString2(4984),
                                                                    directCost, StringTable.StringTable.GetString2(5004),
                                                                    directCost * rate, StringTable.StringTable.GetString2(5020),
                                                                    ProfitAccount, StringTable.StringTable.GetString2(3056), Date, StringTable.StringTable.GetString2(1378)), true);
							}
							else
							{
                                Functions.InsertValues(12, StringTable.StringTable.GetString2(451298), string.Concat(StringTable.StringTable.GetString2(1378),
                                                                    nowDateTimeValue, StringTable.StringTable.GetString2(3056),
                                                                    ProfitAccount2, StringTable.StringTable.GetString2(3056),
                                                                    currency, StringTable.StringTable.GetString2(4984),
                                                                    directCost, StringTable.StringTable.GetString2(5004),
                                                                    directCost * rate, StringTable.StringTable.GetString2(5020),
                                                                    ProfitAccount, StringTable.StringTable.GetString2(3056), Date, StringTable.StringTable.GetString2(1378)), true);
							}
						}
					}
				}
				// One further row is written for the whole column total, paired with ProfitAccount
				// and Date.
				if (DirectCost > 0)
				{
                    Functions.InsertValues( 12, StringTable.StringTable.GetString2(451462), string.Concat(StringTable.StringTable.GetString2(1378),
                                                            nowDateTimeValue, StringTable.StringTable.GetString2(3056),
                                                            ProfitAccount, StringTable.StringTable.GetString2(3056),
                                                            currency, StringTable.StringTable.GetString2(4984),
                                                            DirectCost, StringTable.StringTable.GetString2(5004),
                                                            DirectCost * rate, StringTable.StringTable.GetString2(5020),
                                                            Date, StringTable.StringTable.GetString2(1378)), true);
				}
				// This repeats the tax condition and also requires SrhAccount and the profit
				// account to pass the Compare check. The outer gate can be reached through cost
				// alone, so the condition is needed again here.
				if (numTaxValue.Number > 0 && ProductCategories.Compare(SrhAccount.Value, ProductCategories.Length) > 5 && ProductCategories.Compare(Properties.ProfitAccount, ProductCategories.Length) > 5 && WorkbookHolder.MoveNext(chkAttachRecords, WorkbookHolder.Checked))
				{
                    // The two tax rows mirror each other with their accounts swapped. Here the
                    // rate-converted value comes before the raw tax number, which is the reverse
                    // of the order in the cost rows.
                    Functions.InsertValues(12, StringTable.StringTable.GetString2(451298), string.Concat(StringTable.StringTable.GetString2(1378),
                                                            nowDateTimeValue, StringTable.StringTable.GetString2(3056),
                                                            Properties.ProfitAccount, StringTable.StringTable.GetString2(3056),
                                                            currency, StringTable.StringTable.GetString2(4984),
                                                            numTaxValue.Number * rate, StringTable.StringTable.GetString2(5004),
                                                            numTaxValue.Number, StringTable.StringTable.GetString2(5020),
                                                            SrhAccount.Value, StringTable.StringTable.GetString2(3056), Date, StringTable.StringTable.GetString2(1378)), true);
                    Functions.InsertValues(12, StringTable.StringTable.GetString2(451594), string.Concat(StringTable.StringTable.GetString2(1378),
                                                            nowDateTimeValue, StringTable.StringTable.GetString2(3056),
                                                            SrhAccount.Value, StringTable.StringTable.GetString2(3056),
                                                            currency, StringTable.StringTable.GetString2(4984),
                                                            numTaxValue.Number * rate, StringTable.StringTable.GetString2(5004),
                                                            numTaxValue.Number, StringTable.StringTable.GetString2(5020),
                                                            Properties.ProfitAccount, StringTable.StringTable.GetString2(3056), Date, StringTable.StringTable.GetString2(1378)), true);
				}
			}
		}
		/// <summary>
		/// CheckBill runs before ExecuteAndDispatch, and both receive the same receipt and
		/// reference date.
		/// </summary>
		private void SaveReceipt(string Receipt, string ReferenceDate)
		{
			CheckBill(Receipt,ReferenceDate);
			ExecuteAndDispatch(Receipt, ReferenceDate);
		}
		private void ShowGuide(object sender, EventArgs e)
		{
			ExecuteQuery(CurrentGuide);
		}
		private void UpdateOptionalGridNeeded(object sender, EventArgs e)
		{
            // The item grid becomes required exactly when the taxpayer checkbox passes the
            // MoveNext check.
            grdItems.IsNeeded = WorkbookHolder.MoveNext(chkIsTaxpayer, WorkbookHolder.Checked);
		}
		private void SetDefaultReceiver(object sender, CancelEventArgs e)
		{
			// The handler never sets e.Cancel, so validation always proceeds. Whatever the user
			// typed is replaced by the configured default receiver.
			srhReceiver.Value = Properties.DefaultReceiver;
		}
        protected override void Dispose(bool disposing)
        {
            // Container components are released only on an explicit dispose, and the base form is
            // disposed in every case.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
