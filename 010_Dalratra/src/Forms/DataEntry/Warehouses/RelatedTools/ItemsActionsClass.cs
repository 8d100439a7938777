/*
 * Builds a financial entry for the document open in a data form each time that form saves a
 * record. The constructor reads the cash document type, the last currency and the last cost center
 * once. It attaches to the form's save events only when the cash type and currency values are long
 * enough. On each insert or update, DoActions calls InsertNewDocument to reuse or create a
 * Financials row keyed by PaperNo. It then writes one debit or credit detail row per scheduled
 * payment from DocsTypesCash. Finally it either deletes the row or advances the cash type's Num1
 * counter.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry.Assets;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
	public class ItemsActionsClass
	{
		
	
		DataForm myGuide;
		string CashAccount;
		string LastCurrency;
		string LastCostCenter;
		double CurrencyRate;
		int NewPaperNum;
		
		/// <summary>
		/// Turns the bill form's cost center, project or branch box into a quoted SQL literal. Any
		/// other form, or an empty box, gives the unquoted word NULL.
		/// </summary>
		string GetBoxNu(ICardType cardType)
		{
			string boxNo = "";
            if (myGuide is FrmBill)
            {
                FrmBill frmBill = (FrmBill)myGuide;
                switch (cardType)
                {
                    case ICardType.CostCenters:
                        boxNo = frmBill.SrhCostCenter.Value;
                        break;

                    case ICardType.Projects:
                        boxNo = frmBill.SrhProject.Value;
                        break;

                    case ICardType.Branches:
                        boxNo = frmBill.SrhBranch.Value;
                        break;
                }
            }
			
			if(Functions.NoText(boxNo))
				return "NULL";
			
			return "'" + SqlText(boxNo) + "'";
		}

        public ItemsActionsClass(DataForm _Frm)
        {
            // Without the subscription below, myGuide stays null and the form's saves never reach
            // DoActions.
            myGuide = null;
            CashAccount = "";
            LastCurrency = "";
            LastCostCenter = "";
            CurrencyRate = 0;

            CashAccount = AssetsTools.FinancialTransactionsGuide();
            LastCurrency = DatabaseProperties.GeneralProperties.GetKey("LastCurrency");
            LastCostCenter = DatabaseProperties.GeneralProperties.GetKey("LastCostCenter");

            CurrencyRate = DatabaseValues.CurrencyRate(LastCurrency);

            if (CashAccount.Length > 5 && LastCurrency.Length > 5)
            {
                myGuide = _Frm;
                myGuide.DataInsertedSuccessfully += new EventHandler(AddNewRecord);
                myGuide.DataUpdateSuccessfully += new EventHandler(ReloadData);
            }
        }

		
		void ReloadData(object sender, EventArgs e)
		{
			DoActions();
		}
		
		void AddNewRecord(object sender, EventArgs e)
		{
			DoActions();
		}
		
		string InsertNewDocument()
		{
			string myRecNo = "";
			// The MAX over this document's PaperNo values is kept open. It is later written into
			// DebitCredit on both the reused and the new row.
			TBReader tmpReader = Functions.GetTBReader("SELECT MAX(PaperNo) FROM Financials WHERE DocGuide = '" + SqlText(myGuide.CurrentGuide) + "'");

            if (!tmpReader.Read())
                return "";

			TBReader ItemReader = Functions.GetTBReader("SELECT TransNote FROM DocItems WHERE DocGuide = '" + SqlText(myGuide.CurrentGuide) + "'");
			
			// When DocItems rows exist, the first TransNote is reused as the record key.
			// Financials rows named by every later TransNote are deleted, so only one entry
			// remains.
			if(ItemReader.Read())
			{
				myRecNo = ItemReader.GetString(0);
				
				while (ItemReader.Read())
					Functions.ExcuteThis("DELETE FROM Financials WHERE PaperNo = '" + SqlText(ItemReader.GetString(0)) + "'");
			}
			else
			{
                // The next number is Num1 plus one. It is only stored in DocsTypesCash at the end
                // of DoActions, and only if the entry survives.
                int nums = (int)(Functions.GetNumber("SELECT Num1 FROM DocsTypesCash WHERE DocGuide = '" + SqlText(CashAccount) + "'") + 1);
                NewPaperNum = nums;
				myRecNo = Guid.NewGuid().ToString();
				Functions.InsertValues(120, "Financials", "'" + myRecNo + @"','" + SqlText(CashAccount) + @"','" + SqlText(myGuide.CurrentGuide) + @"','" + SqlText(myGuide.CardCurrency.Value) + @"'," + nums + @"," + Functions.CNumber(tmpReader[0]));
				
			}
			
			
			
			// Refreshes currency, rate and the cost center, project and branch fields on every
			// save. This applies whether the row was reused or just inserted.
			string CmdStr = "UPDATE Financials SET DebitCredit = " + Functions.CNumber(tmpReader[0]) + @", Currency = '" + SqlText(LastCurrency) + @"', CurRate = " + CurrencyRate + @", CostCenter = " 
            + (Functions.NoText(LastCostCenter) ? "NULL" : "'" + SqlText(LastCostCenter) + "'") 
            + @", DocCostCenter = " + GetBoxNu(ICardType.CostCenters) + @", Project = " + GetBoxNu(ICardType.Projects) + @", Branch = " + GetBoxNu(ICardType.Branches) + @" WHERE PaperNo = '" + SqlText(myRecNo) + "'";
			
			Functions.ExcuteThis(CmdStr);

            return myRecNo;
		}

		void DoActions()
		{
            if (Functions.NoText(LastCurrency) || Functions.NoText(CashAccount))
                return;

			// Clearing NewPaperNum here lets a reused row leave the counter untouched at the end.
			// Only the insert branch sets it.
			NewPaperNum = 0;
			string myRecNo = InsertNewDocument();

            if (Functions.NoText(myRecNo))
                return;

			Functions.ExcuteThis("UPDATE Financials SET Notes = PaperNo WHERE PaperNo = '" + SqlText(myRecNo) + "'");
			
			TBReader ItemReader = Functions.GetTBReader("SELECT * FROM DocsTypesCash WHERE DocGuide = '" + SqlText(myGuide.CurrentGuide) + "' ORDER BY EntryType");

            while (ItemReader.Read())
            {
                DateTime mydat = myGuide.DataDateControl.Value;
                string curVal = StatementsTools.ReplaceParams(ItemReader.GetString("EntryStatement"), ItemReader.CurrentRow);

                // Entry statements may be stored as bare expressions. For example, "10*2" becomes
                // "SELECT 10*2" before it is evaluated.
                if (!curVal.Trim().ToUpper().StartsWith("SELECT"))
                    curVal = "SELECT " + curVal;

                double vals = Functions.GetNumber(curVal);
                if (vals > 0)
                {
                    double rate = Classes.DatabaseValues.CurrencyRate(ItemReader.GetString("CashCurrency"));

                    // One detail row is written per payment, spaced by PayType and PayPeriod. With
                    // PayCount 3, PayType 1 and PayPeriod 2, the rows fall on day 0, day 14 and
                    // day 28 from the form's date.
                    for (int i = 0; i < ItemReader.GetInt("PayCount"); i++)
                    {
                        // A CreditOrDebit above zero picks FinancialsDebitDetails, and any other
                        // value picks FinancialsCreditDetails. The amount is written twice, once
                        // multiplied by the currency rate and once as the raw value. The last
                        // column is 1 when IsDaily is false.
                        Functions.InsertValues(121, "Financials" + (ItemReader.GetInt("CreditOrDebit") > 0 ? "Debit" : "Credit") + "Details", "'" + SqlText(myRecNo) + @"','" + SqlText(ItemReader.GetString("CashCurrency")) + @"'," + Functions.GetDateValue(mydat) + @",'" + SqlText(ItemReader.GetString("EntryAccount")) + @"'," + (vals * rate) + @","
                            + vals + @"," + (Functions.NoText(ItemReader["CostCenter"]) ? "NULL" : "'" + SqlText(ItemReader.GetString("CostCenter")) + "'") + @",'" + SqlText(ItemReader.GetString("EntryType")) + @"'," + (Functions.NoText(ItemReader["TransDetails"]) ? "NULL" : "'" + SqlText(ItemReader.GetString("TransDetails")) + "'") + @"," + (Functions.NoText(ItemReader["TransNote"]) ? "NULL" : "'" + SqlText(ItemReader.GetString("TransNote")) + "'") + @"," + (Functions.NoText(ItemReader["Remarks"]) ? "NULL" : "'" + SqlText(ItemReader.GetString("Remarks")) + "'") + @"," + (!ItemReader.GetBoolean("IsDaily") ? "1" : "0"));

                        int stepType = ItemReader.GetInt("PayType");

                        if (stepType == 1)
                            mydat = mydat.AddDays(ItemReader.GetInt("PayPeriod") * 7);
                        else
                            mydat = mydat.AddMonths(ItemReader.GetInt("PayPeriod"));
                    }
                }
            }

            string CmdStr;
			// An entry whose DebitCredit sum is below 1 is removed. Otherwise Num1 is set to the
			// new number, or left as Num1 when no new row was made.
			if(Functions.GetNumber("select SUM(DebitCredit) From Financials WHERE PaperNo = '" + SqlText(myRecNo) + "'") < 1)
                CmdStr = "DELETE FROM Financials WHERE PaperNo = '" + SqlText(myRecNo) + "'";
            else
                CmdStr = "UPDATE DocsTypesCash SET Num1 = " + (NewPaperNum > 0 ? NewPaperNum.ToString() : "Num1") + " WHERE DocGuide = '" + SqlText(CashAccount) + "'";

            Functions.ExcuteThis(CmdStr);
		}

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal. Null passes
		/// through as null.
		/// </summary>
		static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}
	}
}
