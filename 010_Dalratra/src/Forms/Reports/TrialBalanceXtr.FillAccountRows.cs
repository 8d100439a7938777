/*
 * Builds the account rows of a trial balance grid. Each account row gets its closing debit and
 * credit balances, computed from the filters on the form. Its group-type child accounts are then
 * added beneath it, one level deeper, depth first. Two string properties turn SelectedCodes into a
 * filter caption, the second wrapping the first. A total row, set apart by a blank row, ends the
 * grid.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData.ObdavoReportView;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class TrialBalanceXtr : FinalReport
	{
		/// <summary>
		/// Recursive: i is the tree level of the row added here, and each child found by the query
		/// below is filled at i+1 right after its parent, so grid order follows a depth-first walk
		/// of the account tree.
		/// </summary>
		private void FillAccountRows(ReportGrid Report, int i, DataRow r)
		{
            iGRow CurrentRow = Report.Rows.Add();
			CurrentRow.Level = i;
			CurrentRow.ForeColor = Color.Black;
			
			AccountBalanceValue Account = DatabaseValues.ClosingAccountBalance
				(
					Functions.CString(r["AccountCode"])
					,FromDate2.DateValue
					,ClosingDate.DateValue
					,PriceType.CostPrice
					,CurrencySearch2.Value
					,AmountField.Value
					,CostCenterSearch.Value
					,CheckBoxes["VoucherType"].Checked
					,CheckBoxes["VoucherBook"].Checked
					,CategorySearch.Value
					,BranchSearch.Value
					,false
					,true
					,0
				);

			// Positive means the debit side: debit 500 and credit 200 give 300, shown as
			// DebitBalance1 300, CreditBalance1 0 and PositiveBalanceText; a net of zero also
			// takes the positive text.
			double NetBalance = Account.DebitBalance - Account.CreditBalance;
			
			CurrentRow.Cells["AccountTitle"].Value = Functions.CString(r["AccountNo"]) + " - " + Functions.CString(r["AccountName"]);
			CurrentRow.Cells["AccountNo"].Value = Functions.CString(r["AccountNo"]);
			CurrentRow.Cells["AccountName"].Value = Functions.CString(r["AccountName"]);
					
			CurrentRow.Cells["DRAmt1"].Value = Account.DebitBalance ;
			CurrentRow.Cells["CRAmt1"].Value = Account.CreditBalance ;
			if(NetBalance>0) 
                CurrentRow.Cells["DebitBalance1"].Value = NetBalance;
			else 
				CurrentRow.Cells["DebitBalance1"].Value = 0;
			if(NetBalance<0) 
                CurrentRow.Cells["CreditBalance1"].Value = -NetBalance;
			else 
                CurrentRow.Cells["CreditBalance1"].Value = 0;
			
			CurrentRow.Cells["NetBalance"].Value=NetBalance;
			if(NetBalance<0) 
				CurrentRow.Cells["BalanceType"].Value= NegativeBalanceText;
			else 
				CurrentRow.Cells["BalanceType"].Value= PositiveBalanceText;
			CurrentRow.Cells["AccountLedger"].Value=Functions.CString(r["AccountLedger"]);

			// Single quotes in the code are doubled so it fits inside the SQL literal; only
			// accounts of type 'G' whose parent is this account are read, in OrderNo order.
			DataTable dt = Functions.GetTable	(
													"SELECT ac.* FROM Account ac WHERE ac.AccountType='G' AND ac.ParentCode='" + Functions.CString(r["AccountCode"]).Replace("'", "''") + "' Order By ac.OrderNo"
													,DataAccessingType.GET_DATA_WITHOUT_HEADER);
			foreach(DataRow r1 in dt.Rows)
			{
				// Reached only when at least one child exists, so leaf accounts show no expand
				// button.
				CurrentRow.TreeButton =TenTec.Windows.iGridLib.iGTreeButtonState.Visible;

				FillAccountRows(Report,i+1,r1);
			}
		}

		private string JoinSelectedCodes
		{
			get
			{
				// Codes A and B give ' :  A ;  :  B ' before the 'Applied Filter' prefix is added;
				// no codes give an empty string.
				string Condition = "";
				foreach(string SearchData in SelectedCodes)
				{
					if(Condition.Length>0)
						Condition = Condition + "; ";
					Condition = Condition + " :  " + SearchData + " ";
				}
				
				if(Condition.Length>0)
					Condition = "Applied Filter  : " + Condition + " ";

				return Condition;
			}
		}

		private string BuildSelectedCodeClause
		{
			get
			{
				string Condition = JoinSelectedCodes;
				
				// An empty filter stays empty, so no bare 'Condition : ' label appears.
				if(Condition.Length>0)
					Condition = "Condition : " + Condition;

				return Condition;
			}
		}

		private void WriteTotalRow(ReportGrid Report)
		{
			// This first row stays empty as a gap before the total; with NetBalance left at zero,
			// every amount cell shows 0 and BalanceType gets PositiveBalanceText.
			Report.Rows.Add();
            iGRow CurrentRow = Report.Rows.Add();
			CurrentRow.ForeColor = Color.Blue;

			double NetBalance = 0;

			CurrentRow.Cells["AccountTitle"].Value = Translator.Term("Total");
			CurrentRow.Cells["AccountName"].Value = Translator.Term("Total");

			if(NetBalance>0) 
                CurrentRow.Cells["DRAmt1"].Value = NetBalance;
			else 
				CurrentRow.Cells["DRAmt1"].Value = 0;
			if(NetBalance<0) 
                CurrentRow.Cells["CRAmt1"].Value = -NetBalance;
			else 
                CurrentRow.Cells["CRAmt1"].Value = 0;

			if(NetBalance>0) 
                CurrentRow.Cells["DebitBalance1"].Value = NetBalance;
			else 
				CurrentRow.Cells["DebitBalance1"].Value = 0;
			if(NetBalance<0) 
                CurrentRow.Cells["CreditBalance1"].Value = -NetBalance;
			else 
                CurrentRow.Cells["CreditBalance1"].Value = 0;

			CurrentRow.Cells["NetBalance"].Value=NetBalance;
			if(NetBalance<0) 
				CurrentRow.Cells["BalanceType"].Value= NegativeBalanceText;
			else 
				CurrentRow.Cells["BalanceType"].Value= PositiveBalanceText;
			CurrentRow.Cells["AccountLedger"].Value="Total";
		}
	}
}
