/*
 * Keeps the running totals, tax, exchange and account fields of the borrow bill form in step with
 * edits to its two grids and its payment controls. Cell-commit handlers recompute single rows and
 * then call SetTotals, which sums BillGrid and LowerGrid columns into the NvCost, NvEquivalent,
 * NvSummation and NvTotal fields. The payment term, agent and account controls drive each other
 * through OnPayTermChanged, OnCustomerChanged and SetCustomer. The gridEditEnabled and
 * isInitialized flags stop those handlers from overwriting values while setup code is assigning
 * them. The save and close checks cancel when the rent grid is empty or the discount rule fails.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;
using TenTec.Windows.iGridLib;
namespace Dalratra.Forms.DataEntry.Warehouses
{
	public partial class FrmBorrowBillOLD : FormDataEntry
	{
		/// <summary>
		/// Doubles each apostrophe so the value can sit inside the single-quoted SQL literals built
		/// below; null passes through as null.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		private void OnItemCellCommitted(object sender, iGAfterCommitEditEventArgs e)
		{
			// An empty item cell empties the whole row and returns, so no cost, tax or total work
			// runs for that row.
			if (Dalratra.Classes.Functions.NoText(this.BillGrid["bObdHj0sYHq", e.RowIndex]))
			{
				// The finally block disposes the enumerator when it implements IDisposable, which
				// mirrors what a foreach loop does.
				IEnumerator enumerator = this.BillGrid.Rows[e.RowIndex].Cells.GetEnumerator();
				try
				{
					while (enumerator.MoveNext())
					{
						iGCell cell = (iGCell)enumerator.Current;
						cell.Value = null;
					}
					return;
				}
				finally
				{
					IDisposable disposable = enumerator as IDisposable;
					if (disposable != null)
					{
						disposable.Dispose();
					}
				}
			}
			if (this.BillGrid.Cols[e.ColIndex].Key == "bObdHj0sYHq" || this.BillGrid.Cols[e.ColIndex].Key == "pM1dHyCcN5M")
			{
				this.SetItemsCost(e.RowIndex);
			}
			// A zero in bOGdHHcyMAA is replaced by 1, the cursor moves to the item column of the
			// next row, and aZpdHaxU3wq is copied into bOndHZarqTp as that row's starting value.
			if (Dalratra.Classes.EnCoding.Val(this.BillGrid["bOGdHHcyMAA", e.RowIndex]) == 0.0)
			{
				this.BillGrid["bOGdHHcyMAA", e.RowIndex] = 1;
				this.BillGrid.CurrentCell = this.BillGrid.Cells[e.RowIndex + 1, "bObdHj0sYHq"];
				this.BillGrid["bOndHZarqTp", e.RowIndex] = this.BillGrid["aZpdHaxU3wq", e.RowIndex];
			}
			if (this.BillGrid.Cols[e.ColIndex].Key == "bObdHj0sYHq" && !Dalratra.Classes.Functions.NoText(this.BillGrid["bObdHj0sYHq", e.RowIndex]))
			{
				// Tax is looked up only when the agent allows it, or when the first payment term
				// is chosen and no agent is set.
				if (Dalratra.Classes.DatabaseValues.AllowTaxForAgent(this.SrhAgent.Value) || (this.CmbPayTerm.SelectedIndex == 0 && string.IsNullOrEmpty(this.SrhAgent.Value)))
				{
					// Takes the newest GwidHe7LtbK for the item as a percentage; for example, 15
					// on a bOndHZarqTp of 200 gives 15 × 200 / 100 = 30 in y4JdH3H0QCF.
					double number = Dalratra.Classes.Functions.GetNumber("SELECT TOP 1 GwidHe7LtbK FROM iQ2idH4Hv5u WHERE IID='" + SqlText(this.BillGrid["bObdHj0sYHq", e.RowIndex].ToString()) + "' ORDER BY y8EkJP20N9shPGLovlS DESC", DataAccessingType.OnlineThenWaitConnection);
					this.BillGrid["wCidHg5l67t", e.RowIndex] = number;
					this.BillGrid["y4JdH3H0QCF", e.RowIndex] = number * Dalratra.Classes.Functions.CNumber(this.BillGrid["bOndHZarqTp", e.RowIndex]) / 100.0;
				}
			}
			// Totals are refreshed before the cost step below, so that step sees the row values
			// set above.
			this.SetTotals();
			string columnKey = this.BillGrid.Cols[e.ColIndex].Key;
			if (columnKey == "bOGdHHcyMAA" || columnKey == "bObdHj0sYHq")
			{
				this.SetItemsCost(e.RowIndex);
			}
		}

		/// <summary>
		/// NvTotal is cost minus equivalents plus summations; for example, cost 1000, equivalents
		/// 100 + 50 and summations 30 + 20 + 10 give 1000 − 150 + 60 = 910.
		/// </summary>
		public void SetTotals()
		{
			this.NvCost.Number = this.BillGrid.Total("bOndHZarqTp");
			this.NvEquivalent.Number = this.BillGrid.Total("bOCdHiBc8Xh") + this.LowerGrid.Total("WMgdHGy5xKD");
			this.NvSummation.Number = this.BillGrid.Total("bOOdHXFuj9Y") + this.LowerGrid.Total("tONdHbqGESe") + this.BillGrid.Total("y4JdH3H0QCF");
			this.NvTotal.Number = this.NvCost.Number - this.NvEquivalent.Number + this.NvSummation.Number;
		}

		/// <summary>
		/// Clears the cost, equivalent and total fields, returns the payment term to its first
		/// entry, refills empty default accounts and disables the execute button.
		/// </summary>
		private void ResetForm(object sender, CancelEventArgs e)
		{
			this.NvCost.Number = 0.0;
			this.NvEquivalent.Number = 0.0;
			this.NvTotal.Number = 0.0;
			this.CmbPayTerm.SelectedIndex = 0;
			this.SetDefaultAccounts();
			this.BtnExecute.IsEnabled = false;
		}

		/// <summary>
		/// LowerGrid row 0 gets the default discount account and row 1 the default extra account,
		/// and only when the cell is empty, so accounts the user chose are kept.
		/// </summary>
		private void SetDefaultAccounts()
		{
			if (Dalratra.Classes.Functions.NoText(this.LowerGrid["dCqdHOzUwtY", 0]))
			{
				this.LowerGrid["dCqdHOzUwtY", 0] = Dalratra.Classes.DatabaseValues.BillDefaultDiscountAccount(this.Name);
			}
			if (Dalratra.Classes.Functions.NoText(this.LowerGrid["dCqdHOzUwtY", 1]))
			{
				this.LowerGrid["dCqdHOzUwtY", 1] = Dalratra.Classes.DatabaseValues.BillDefaultExtraAccount(this.Name);
			}
		}

		private void OnActivated(object sender, EventArgs e)
		{
			this.SetTotals();
			this.SetDefaultAccounts();
			this.UpdateGuideButton();
		}

		/// <summary>
		/// Reads the newest ulHHHyn8frj for the current guide; with no guide the count stays 0 and
		/// the button is disabled.
		/// </summary>
		private void UpdateGuideButton()
		{
			int guideCount = 0;
			if (!string.IsNullOrEmpty(this.CurrentGuide))
			{
				guideCount = (int)Dalratra.Classes.Functions.GetNumber("SELECT TOP 1 ulHHHyn8frj FROM HqkGvy7BfVk WHERE iFudReS5ZdPlEzfpo8='" + SqlText(this.CurrentGuide) + "' ORDER BY y8EkJP20N9shPGLovlS DESC", DataAccessingType.OnlineThenWaitConnection);
			}
			this.BtnExecute.IsEnabled = (guideCount > 0);
			if (guideCount > 0)
			{
				// The count is written without decimals after the translated label and the fixed
				// separator text.
				this.BtnExecute.Text = Translator.Term("ABCVB3GFLAXVJ2NIKRY23LYW") + "ggkdHpevRqK" + guideCount.ToString("0");
			}
			else
			{
				this.BtnExecute.Text = Translator.Term("ABCVB3GFLAXVJ2NIKRY23LYW");
			}
			this.IsChanging = false;
		}

		private void OnAmountCellCommitted(object sender, iGAfterCommitEditEventArgs e)
		{
			this.SetTotals();
		}

		private void OnPayTermChanged(object sender, EventArgs e)
		{
			if (!this.gridEditEnabled)
			{
				return;
			}
			// Only the second payment term requires an agent and a discount; every other term
			// clears both requirements first.
			this.SrhAgent.IsNeeded = (this.CmbPayTerm.SelectedIndex == 1);
			this.NmbDiscount.IsNeeded = false;
			switch (this.CmbPayTerm.SelectedIndex)
			{
				case 0:
					try
					{
						this.SrhAccount.Value = Dalratra.Classes.DatabaseValues.BillCachAccount(this.Name);
					}
					catch
					{
						this.ShowError(this.SrhAccount);
					}
					break;
				case 1:
					if (!string.IsNullOrEmpty(this.SrhAgent.Value))
					{
						// isInitialized is true only inside SetCustomer, so the account is not
						// replaced while SetCustomer is filling the agent from that account.
						if (!this.isInitialized)
						{
							this.SrhAccount.Value = Dalratra.Classes.DatabaseValues.AgentAccount(this.SrhAgent.Value);
						}
					}
					else
					{
						// With no agent, the account is cleared and the agent field is flagged.
						this.SrhAccount.Value = "";
						this.ShowError(this.SrhAgent);
					}
					this.NmbDiscount.IsNeeded = true;
					break;
				case 2:
					try
					{
						this.SrhAccount.Value = Dalratra.Classes.DatabaseValues.BillBankAccount(this.Name);
					}
					catch
					{
						this.ShowError(this.SrhAccount);
					}
					break;
			}
		}

		/// <summary>
		/// Rewrites tax for every row that has an item; when the agent is not subject to tax the
		/// rate and amount are both written as 0, which clears any earlier tax.
		/// </summary>
		private void ApplyTaxToItems()
		{
			bool subjectToTax = Dalratra.Classes.DatabaseValues.AgentSubjectToTax(this.SrhAgent.Value);
			for (int row = 0; row < this.BillGrid.Rows.Count; row++)
			{
				if (!Dalratra.Classes.Functions.NoText(this.BillGrid["bObdHj0sYHq", row]))
				{
					double tax = 0.0;
					if (subjectToTax)
					{
						tax = Dalratra.Classes.DatabaseValues.ItemTax(Dalratra.Classes.Functions.CString(this.BillGrid["bObdHj0sYHq", row]));
					}
					this.BillGrid["wCidHg5l67t", row] = tax.ToString(DatabaseProperties.ValuesFormat);
					double taxValue = Dalratra.Classes.EnCoding.Val(this.BillGrid["bOndHZarqTp", row]) * tax / 100.0;
					this.BillGrid["y4JdH3H0QCF", row] = taxValue.ToString(DatabaseProperties.ValuesFormat);
				}
			}
		}

		private void OnCustomerChanged(object sender, EventArgs e)
		{
			if (!this.gridEditEnabled)
			{
				return;
			}
			// Under the second payment term the account follows the agent, and becomes empty when
			// the agent is cleared.
			if (this.CmbPayTerm.SelectedIndex == 1)
			{
				if (!string.IsNullOrEmpty(this.SrhAgent.Value))
				{
					this.SrhAccount.Value = Dalratra.Classes.DatabaseValues.AgentAccount(this.SrhAgent.Value);
				}
				else
				{
					this.SrhAccount.Value = "";
				}
			}
			if (!string.IsNullOrEmpty(this.SrhAgent.Value))
			{
				this.ApplyTaxToItems();
			}
		}

		private void OnFormEnter(object sender, EventArgs e)
		{
			// Handlers that check gridEditEnabled do nothing until the setup below finishes and
			// the flag is set again.
			this.gridEditEnabled = false;
			if (string.IsNullOrEmpty(this.SrhAccount.Value))
			{
				this.SrhAccount.Value = Dalratra.Classes.DatabaseValues.BillCachAccount(this.Name);
			}
			this.SetDefaultAccounts();
			this.SetCustomer();
			this.gridEditEnabled = true;
			// Puts the cursor in the second column of the first bill row.
			this.BillGrid.CurrentCell = this.BillGrid.Cells[0, 1];
		}

		/// <summary>
		/// isInitialized works as a re-entry guard: a nested call returns at once, and the flag is
		/// cleared when the outer call ends.
		/// </summary>
		public void SetCustomer()
		{
			if (this.isInitialized)
			{
				return;
			}
			this.isInitialized = true;
			if (!string.IsNullOrEmpty(this.SrhAccount.Value) && this.CmbPayTerm.SelectedIndex == 1)
			{
				this.SrhAgent.Value = Dalratra.Classes.DatabaseValues.FirstAccountCustomer(this.SrhAccount.Value);
			}
			this.isInitialized = false;
		}

		private void OnAccountChanged(object sender, EventArgs e)
		{
			this.SetCustomer();
		}

		private void RunGuideCommand(object sender, EventArgs e)
		{
			// Fetches the newest CRH0Ivb6JyC for the guide and passes it with the UPDATE text to
			// RunCommand only when it is not empty.
			string text = Dalratra.Classes.Functions.GetString("SELECT TOP 1 CRH0Ivb6JyC FROM HqkGvy7BfVk WHERE iFudReS5ZdPlEzfpo8='" + SqlText(this.CurrentGuide) + "' ORDER BY y8EkJP20N9shPGLovlS DESC", DataAccessingType.OnlineThenWaitConnection);
			if (!string.IsNullOrEmpty(text))
			{
				Dalratra.Classes.DatabaseVoids.RunCommand("UPDATE iBCcrVWH3wP SET xmnc0IGt01l=1 WHERE CRH0Ivb6JyC=", 0, text, "");
			}
		}

		/// <summary>
		/// updateRate first replaces the row's rate with the stored rate for its currency; both
		/// amounts are then multiplied by the rate, for example 50 × 3.5 = 175.
		/// </summary>
		private void RecalculateLine(int row, bool updateRate)
		{
			if (updateRate)
			{
				string currency = Dalratra.Classes.Functions.CString(this.LowerGrid["klIdHwkCGeg", row]);
				if (!string.IsNullOrEmpty(currency))
				{
					this.LowerGrid["X8RdHeUyOqW", row] = Dalratra.Classes.DatabaseValues.CurrencyRate(currency).ToString(DatabaseProperties.RateFormat);
				}
			}
			double rate = Dalratra.Classes.EnCoding.Val(this.LowerGrid["X8RdHeUyOqW", row]);
			this.LowerGrid["fQPdHtI4bx3", row] = (Dalratra.Classes.EnCoding.Val(this.LowerGrid["WMgdHGy5xKD", row]) * rate).ToString(DatabaseProperties.ValuesFormat);
			this.LowerGrid["Bn8dH8KWNMo", row] = (Dalratra.Classes.EnCoding.Val(this.LowerGrid["tONdHbqGESe", row]) * rate).ToString(DatabaseProperties.ValuesFormat);
		}

		private void OnCurrencyCellCommitted(object sender, iGAfterCommitEditEventArgs e)
		{
			string columnKey = this.LowerGrid.Cols[e.ColIndex].Key;
			// Only an edit to the currency column triggers a rate refresh and recalculation.
			if (columnKey == "klIdHwkCGeg")
			{
				this.RecalculateLine(e.RowIndex, true);
			}
		}

		private void ValidateBeforeSave(object sender, CancelEventArgs e)
		{
			// A total of zero or less in x8ydHBYPaoz means the rent grid holds nothing, so the
			// save is cancelled with a message.
			double total = this.EditRent.MyGrid.Total("x8ydHBYPaoz");
			if (total <= 0.0)
			{
				Dalratra.Classes.Functions.MsgBox("No items were added to the rent.");
				e.Cancel = true;
			}
			// The OR keeps an earlier cancel in place and skips the discount check once the save
			// is already cancelled.
			e.Cancel = e.Cancel || !this.AllowDiscountsAndExtras();
		}

		private void ValidateBeforeClose(object sender, CancelEventArgs e)
		{
			// Applies the same two checks as ValidateBeforeSave when the form closes.
			double total = this.EditRent.MyGrid.Total("x8ydHBYPaoz");
			if (total <= 0.0)
			{
				Dalratra.Classes.Functions.MsgBox("No items were added to the rent.");
				e.Cancel = true;
			}
			e.Cancel = e.Cancel || !this.AllowDiscountsAndExtras();
		}

		private void RunGuide(object sender, EventArgs e)
		{
			Dalratra.Classes.Functions.ExcuteThis("SELECT TOP 1 xQI2BP5SqULFVPmCv2C FROM HqkGvy7BfVk WHERE iFudReS5ZdPlEzfpo8='" + SqlText(this.CurrentGuide) + "' ORDER BY y8EkJP20N9shPGLovlS DESC");
		}

		private void UpdateReturnDate(object sender, EventArgs e)
		{
			DateTime dateTime = this.EditRent.LastAddedDate();
			// DateTime.MinValue converts to an OA date of 0, so an empty result leaves the return
			// date as it was.
			if (dateTime.ToOADate() > 0.0)
			{
				this.EdReturnDate.SetValue(dateTime);
			}
		}

		private bool AllowDiscountsAndExtras()
		{
			// Passes the cost before and the total after discounts and extras, together with the
			// form name and the secured-card flag, to the shared rule.
			return Dalratra.Classes.DatabaseValues.AllowDescountsAndExtras(this.NvCost.Number, this.NvTotal.Number, this.Name, this.IsSecuredCard);
		}
	}
}
