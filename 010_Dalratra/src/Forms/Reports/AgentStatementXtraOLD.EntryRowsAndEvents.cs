/*
 * Fills a report grid with one row per entry of a source row, keeps a running balance, and handles
 * the form events that set which search is required, pick the auto-date control and rebuild the
 * footer. FillStatementGrid2 selects non-temporary entries whose Account_Guide matches the row's
 * Guide and whose Agent_Guide matches ReportDateText. It adds each to the grid and adds its signed
 * amount to the accountBalance field. UpdateFooter then calls LoadReport and writes accountBalance
 * into the footer. HandleShown runs UpdateFooter at once when LoadCurrentGuide is set, and the
 * search handlers keep FirstSearch and SecondSearch required only while the other one and the cost
 * center search are empty.
 */
namespace Dalratra.Forms.Reports
{
	public partial class AgentStatementXtraOLD : Dalratra.Forms.Inherits.FinalReport
	{
		/// <summary>
		/// Does nothing when ReportDateText is empty. accountBalance is not reset here, so each
		/// row's balance cell shows the running total of every entry added since the field was last
		/// cleared, not just this row's entries.
		/// </summary>
		private void FillStatementGrid2(System.Data.DataRow row, Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid grid)
		{
			// In here we can add additional data.

			if(ReportDateText.Length > 0)
			{
				// Add Entries For This Agent

				System.Collections.Specialized.HybridDictionary dic=(System.Collections.Specialized.HybridDictionary)Dalratra.Classes.Functions.GetTable("SELECT * FROM `Entry` WHERE `Account_Guide`='"+Dalratra.Classes.Functions.CString(row["Guide"]).Replace("'","''")+"' AND `Agent_Guide`='"+ReportDateText.Replace("'","''")+"' AND `Is_Temp`=0",DataAccessingType.HybridDictionary);
				// Each dictionary value is a DataRow, and rows are added in the dictionary's
				// enumeration order, which sets the order of the running balance.
				foreach(System.Data.DataRow itr in dic.Values)
				{
					TenTec.Windows.iGridLib.iGRow itr_row=grid.Rows.Add();

					// The grid tag takes its source guide and source type from the outer row but
					// its account guide from the entry, and it is stored in column 0 only when the
					// grid has columns.
					MvInfo info=new MvInfo();
					info.Type=SourceType.Entry;
					info.SourceGuide=Dalratra.Classes.Functions.CString(row["Guide"]);
					info.AccountGuide=Dalratra.Classes.Functions.CString(itr["Account_Guide"]);
					info.SourceTypeGuide=Dalratra.Classes.Functions.CString(row["Source_Type"]);

					// Entry_Guide
					if(grid.Cols.Count>0)
						itr_row.Cells[0].Value=info;

					// Add Debit Value
					if(Dalratra.Classes.Functions.CString(itr["Main_Currency_The"])==this.CurrencySearch2.Value)
					{
						// Entries already in the selected currency are shown as stored. A positive
						// debit fills the debit cell; otherwise the credit cell is filled, even
						// when the credit is zero.
						if(Dalratra.Classes.Functions.CNumber(itr["Value_Debit"])>0)
						{
							TenTec.Windows.iGridLib.iGCell cell=itr_row.Cells["Value_Debit"];
							double val=Dalratra.Classes.Functions.CNumber(itr[StringTable.StringTable.GetString2(12492)]);
							cell.Value=val.ToString(Dalratra.Classes.DatabaseProperties.ValuesFormat);
						}
						else
						{
							TenTec.Windows.iGridLib.iGCell cell2=itr_row.Cells["Value_Credit"];
							double val=Dalratra.Classes.Functions.CNumber(itr[StringTable.StringTable.GetString2(12530)]);
							cell2.Value=val.ToString(Dalratra.Classes.DatabaseProperties.ValuesFormat);
						}

						// Add And Calculate Total Debit Value
						accountBalance+=Dalratra.Classes.Functions.CNumber(itr[StringTable.StringTable.GetString2(12492)])-Dalratra.Classes.Functions.CNumber(itr[StringTable.StringTable.GetString2(12530)]);
					}
					else
					{
						// Add Debit Value
						if(Dalratra.Classes.Functions.CNumber(itr["Value_Debit"])>0)
						{
							TenTec.Windows.iGridLib.iGCell cell=itr_row.Cells["Value_Debit"];
							// For another currency the amount is divided by AmountField.Value, so
							// a debit of 500 with a value of 4 shows 125. A zero divisor gives an
							// infinite or NaN double.
							double val=Dalratra.Classes.Functions.CNumber(itr["Value_Debit"])/this.AmountField.Value;
							cell.Value=val.ToString(Dalratra.Classes.DatabaseProperties.ValuesFormat);
						}
						else
						{
							TenTec.Windows.iGridLib.iGCell cell2=itr_row.Cells["Value_Credit"];
							double val=Dalratra.Classes.Functions.CNumber(itr["Value_Credit"])/this.AmountField.Value;
							cell2.Value=val.ToString(Dalratra.Classes.DatabaseProperties.ValuesFormat);
						}

						// Add And Calculate Total Debit Value
						accountBalance+=(Dalratra.Classes.Functions.CNumber(itr["Value_Debit"])-Dalratra.Classes.Functions.CNumber(itr["Value_Credit"]))/this.AmountField.Value;
					}
					
					// Add Remember
					TenTec.Windows.iGridLib.iGCell cell8=itr_row.Cells["Remember"];
					string val1=Dalratra.Classes.Functions.CString(itr["Remember"]);
					cell8.Value=val1;

					// Add Date
					TenTec.Windows.iGridLib.iGCell cell9=itr_row.Cells["Date"];
					// The date, entry numbers, currency and rate all come from the outer row, so
					// every entry row added in one call shows the same values in these cells.
					System.DateTime val2=Dalratra.Classes.DatabaseFunctions.StringToDate(row["Date"]);
					cell9.Value=val2.ToString(Dalratra.Classes.DatabaseProperties.DateFormat);

					// New Total AccountCurrency Value
					itr_row.Cells["Value_Debit_Calc_Real"].Value=accountBalance.ToString(Dalratra.Classes.DatabaseProperties.ValuesFormat);


					// _Entry_No
					itr_row.Cells["_Entry_No"].Value=Dalratra.Classes.Functions.CString(row["Temp_Guide_Counter"])+"/"+Dalratra.Classes.Functions.CString(row["Entry_Counter"]) ;

					// Each of these cells joins two fields of the outer row with a slash.
					itr_row.Cells[StringTable.StringTable.GetString2(30210)].Value=Dalratra.Classes.Functions.CString(row[StringTable.StringTable.GetString2(302734)])+"/"+Dalratra.Classes.Functions.CString(row[StringTable.StringTable.GetString2(302802)]);

					itr_row.Cells[StringTable.StringTable.GetString2(36484)].Value=Dalratra.Classes.Functions.CString(row[StringTable.StringTable.GetString2(302924)])+"/"+Dalratra.Classes.Functions.CString(row[StringTable.StringTable.GetString2(302974)]);

					// _All_Remember
					itr_row.Cells["_All_Remember"].Value=Dalratra.Classes.Functions.CString(itr["Remember"]);

					// Main_Currency_Guide
					itr_row.Cells["Main_Currency_Guide"].Value=row["Main_Currency_Guide"];

					itr_row.Cells[StringTable.StringTable.GetString2(284940)].Value=row[StringTable.StringTable.GetString2(284940)];

					// Currency_Rate
					TenTec.Windows.iGridLib.iGCell cell3=itr_row.Cells["Currency_Rate"];
					// Convert.ToInt32 rounds a fractional rate to the nearest integer, with ties
					// going to the even number, before it is formatted.
					int rate=System.Convert.ToInt32(row["Main_Currency_Rate"]);
					cell3.Value=rate.ToString(Dalratra.Classes.DatabaseProperties.RateFormat);

					// When the source type is missing, the cell shows a translated term instead.
					if(row["Source_Type"]==null||row["Source_Type"]==System.DBNull.Value)
						itr_row.Cells["_Source_Type_Guide"].Value=Translator.Term("ObjectValues.Inventory.Term84");
					else
						itr_row.Cells["_Source_Type_Guide"].Value=Dalratra.Classes.Functions.CString(row["Source_Type"]);
				}
			}
		}


		private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}


		/// <summary>
		/// The footer label is chosen from the checkbox before LoadReport runs. The footer rows are
		/// cleared only after loading, so both footer values reflect the accountBalance that
		/// LoadReport leaves behind.
		/// </summary>
		private void UpdateFooter(object sender, System.EventArgs e)
		{
			ReportGrid.FooterValuesType=ReportGridFooterValues.Col0TermCol1Value;
			footerLabel=this.CheckBoxes[StringTable.StringTable.GetString2(285846)].Checked ? StringTable.StringTable.GetString2(292450) : StringTable.StringTable.GetString2(292434);
			LoadReport();
			ReportGrid.Footer.Rows.Clear();

			ReportGrid.AddFooterValue("Value_Debit_Calc_Real",accountBalance,Dalratra.Classes.DatabaseProperties.ValuesFormat);

			// A second footer row, made an auto group row, shows the balance as text in
			// CurrencySearch2's currency.
			TenTec.Windows.iGridLib.iGRow rrr=ReportGrid.Footer.Rows.Add();
			rrr.RowType=TenTec.Windows.iGridLib.iGRowType.AutoGroupRow;
			rrr.RowTextCell.Value=Dalratra.Classes.NumberToString.GetNumberStringForCurrency(accountBalance,CurrencySearch2.Value,Dalratra.Classes.DatabaseProperties.ValuesFormat,true);
		}

		/// <summary>
		/// If a guide was passed in, it is put into SecondSearch, the grid style is loaded, footer
		/// columns are cleared and the report is built. Otherwise the tab panel is expanded so the
		/// user can enter search values.
		/// </summary>
		private void HandleShown(object c,System.EventArgs e)
		{
			if(LoadCurrentGuide.Length>0)
			{
				this.SecondSearch.Value=LoadCurrentGuide;
				ReportGrid.Details.LoadStyle();
				ReportGrid.Footer.Cols.Clear();
				UpdateFooter(null,null);
			}
			else
				TabPanel.IsExpand=true;
		}


		private void OnAgentChanged(object sender, System.EventArgs e)
		{
			// FirstSearch is required only while both SecondSearch and the cost center search are
			// empty.
			this.FirstSearch.IsNeeded=Dalratra.Classes.Functions.NoText(SecondSearch.Value.Length)&&Dalratra.Classes.Functions.NoText(costCenterSearch.Value);
			
			if(SecondSearch.Value.Length>0)
			{
				// The currency of the agent's account replaces CurrencySearch2's value unless it
				// is empty, so choosing an agent switches the report currency.
				string val=Dalratra.Classes.DatabaseValues.AccountCurrency(Dalratra.Classes.DatabaseValues.AgentAccount(SecondSearch.Value));
				if(!Dalratra.Classes.Functions.NoText(val))
				{
					CurrencySearch2.Value=val;
				}
			}

			UpdateAutoDateControl();
		}

		private void OnDateChanged(object sender, System.EventArgs e)
		{
			SecondSearch.IsNeeded=Dalratra.Classes.Functions.NoText(FirstSearch.Value.Length)&&Dalratra.Classes.Functions.NoText(costCenterSearch.Value);
			UpdateAutoDateControl();
		}

		private void UpdateAutoDateControl()
		{
			// FirstSearch becomes the auto-date control only when its value is longer than five
			// characters; otherwise SecondSearch is used.
			AutoDateControl=FirstSearch.Value.Length>5 ? this.FirstSearch : this.SecondSearch;
		}

		private void RefreshRequiredFlags(object sender, System.EventArgs e)
		{
			// Both flags are recomputed together here, while each change handler updates only the
			// flag of the opposite search.
			FirstSearch.IsNeeded=Dalratra.Classes.Functions.NoText(SecondSearch.Value.Length)&&Dalratra.Classes.Functions.NoText(costCenterSearch.Value);
			this.SecondSearch.IsNeeded=Dalratra.Classes.Functions.NoText(FirstSearch.Value.Length)&&Dalratra.Classes.Functions.NoText(costCenterSearch.Value);
		}


		#region Clean Up Any Resources Being Used

		protected override void Dispose(bool disposing)
		{
			// Clean Up Any Resources Being Used
			if(disposing)
			{
				// Only managed components are released, and only when disposing explicitly; the
				// base class is disposed in both cases.
				if(components != null)
				{
					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}
		#endregion
	}
}
