/*
 * Shows a date's entries in a grid driven by a month calendar, keeps debit and credit totals and a
 * balance list in step with it, and lets rows be removed. The constructor takes the calendar's
 * start date as SelectedDate and refills the grid whenever the calendar date changes. Removing a
 * saved row runs one of three commands chosen by its BillSelection kind and then reloads the grid
 * for SelectedDate. RefreshTotals rebuilds the balance combo and sums the rate-weighted debit and
 * credit columns into the two number views.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Ribbon;
namespace Dalratra.Forms
{
	using StringTable = global::StringTable.StringTable;
	public partial class FrmMainPage:Dalratra.Controls.Forms.ObdavoRibbonForm
	{
		private DateTime SelectedDate;
		private string StartupFilter;
		private string LocalCurrency;
		private string ForeignCurrency;
		private double CurrencyRate;
		private DataTable EntryTable;
		private bool isUpdating;
		private IContainer components;
		private iGCellStyle gridCellStyle;
		private iGColHdrStyle gridHeaderStyle;
		private iGCellStyle gridDataStyle;
		public EnterDataGrid EntryGrid;
		private EnterComboData termCombo;
		public ContextMenuStrip contextMenu;
		private ToolStripMenuItem clearMenuItem;
		private ToolStripMenuItem pasteMenuItem;
		private ObdavoLabel rightLabel;
		private ObdavoLabel leftLabel;
		private NumberView secondNumberView;
		private NumberView firstNumberView;
		
		/// <summary>
		/// Fields are set before InitializeComponent, so the designer code starts from empty
		/// currencies, a zero rate and an empty table.
		/// </summary>
		public FrmMainPage(MonthCalendar mTh)
		{
			StartupFilter=String.Empty;
			LocalCurrency=String.Empty;
			ForeignCurrency=String.Empty;
			CurrencyRate=0;
			EntryTable=new DataTable();
			isUpdating=false;
			components=null;
			InitializeComponent();
			SelectedDate=mTh.SelectionStart;
			
			mTh.DateChanged+=OnDateRangeSelected;
			EntryGrid.AddMenuItem("Show Card","Show Card").Click+=MnShowCard;
			EntryGrid.AddAccountMenus("InvoiceType.Name");
			EntryGrid.SelectionChanged+=OnGridSelectionChanged;
		}
		
		private void OnGridSelectionChanged(object sender,System.EventArgs e)
		{
			// Row actions run only when the grid has a current row.
			if(EntryGrid.CurrentRow!=null)RunRowAction(EntryGrid.CurrentRow.Index);
		}
		
		private void OnRowMenuAction(object sender,System.EventArgs e)
		{
			int rowIndex=EntryGrid.CurrentRow.Index;
			object selectionTag=EntryGrid.Cells[rowIndex,StringTable.GetString2(235398)].Tag;
			string rowKey=EntryGrid.Rows[rowIndex].Key;
			// A row with no selection tag or no key is dropped from the grid without asking. Any
			// other row is removed only after the user confirms.
			if(selectionTag==null||Functions.NoText(rowKey))
			{
				isUpdating=true;
				EntryGrid.Rows.RemoveAt(rowIndex);
				isUpdating=false;
			}
			else if(Functions.BooleanMessege(StringTable.GetString2(4336654)))
			{
				if(!Functions.NoText(rowKey))
				{
					BillSelection selection=(BillSelection)selectionTag;
					// Each apostrophe in the key is doubled before the key is joined between two
					// table strings.
					string safeKey=rowKey.Replace("'","''");
					// Kinds other than these three run no command, but the grid is still reloaded.
					switch(selection.Kind)
					{
						case BillAction.Voucher:
							Functions.ExcuteThis(String.Concat(StringTable.GetString2(4305616),safeKey,StringTable.GetString2(1378)));
							break;
						case BillAction.Receipt:
							Functions.ExcuteThis(String.Concat(StringTable.GetString2(4336752),safeKey,StringTable.GetString2(1378)));
							break;
						case BillAction.Invoice:
							Functions.ExcuteThis(String.Concat(StringTable.GetString2(4336828),safeKey,StringTable.GetString2(1378)));
							break;
					}
				}
				// The reload uses SelectedDate, not the row's own date.
				FillTransactionGrid(SelectedDate);
			}
		}
		
		private void MnShowCard(object sender, System.EventArgs e)
		{
			if(EntryGrid.CurrentRow==null)return;
			// Rows without an invoice type name are ignored.
			if(Functions.NoText(EntryGrid["InvoiceType.Name",EntryGrid.CurrentRow.Index]))return;
			// The type name goes in as @Arg1 of the query.
			DatabaseVoids.RunCommand("Select Guid From InvoiceTypes Where Name=@Arg1",0,EntryGrid["InvoiceType.Name",EntryGrid.CurrentRow.Index].ToString(),"");
		}
		
		private void RefreshTotals()
		{
			// The upper bound is one more than SelectedDate's numeric date value.
			LoadBalances(termCombo,Functions.GetDateValue(SelectedDate)+1);
			double debitTotal=0;
			double creditTotal=0;
			for(int i=0;i<EntryGrid.Rows.Count;i++)
			{
				// Each row adds its foreign amount times its rate. For example, a debit of 100 at
				// a rate of 3.5 adds 350.
				debitTotal+=EnCoding.Val(EntryGrid.Cells[i,"Foreign.Debit"].Value)*EnCoding.Val(EntryGrid.Cells[i,"Rate"].Value);
				creditTotal+=EnCoding.Val(EntryGrid.Cells[i,"Foreign.Credit"].Value)*EnCoding.Val(EntryGrid.Cells[i,"Rate"].Value);
			}
			firstNumberView.Number=debitTotal;
			secondNumberView.Number=creditTotal;
		}
		
		private void OnDateRangeSelected(object sender, DateRangeEventArgs e)
		{
			FillTransactionGrid(e.Start);
		}
		
		private void LoadBalances(EnterComboData box,double toDate)
		{
			box.Items.Clear();
			ComboBoxItemCollection items=box.Items;
			string prefix="CUR";
			string term=Translator.Term(StringTable.GetString2(33276));
			string separator=StringTable.GetString2(4336916);
			double rate=1;
			// The first entry is the overall balance at rate 1. It is added before the currency
			// loop.
			double balance=DatabaseValues.AccountBalance(ForeignCurrency,DatabaseProperties.DefaultCurrency,rate,0,toDate,false);items.Add(String.Concat(prefix,term,separator,balance.ToString(DatabaseProperties.ValuesFormat)));
			
			DataTable currencies=Functions.GetTable("select * from Currency",DataAccessingType.Reader);
			// Each currency row adds one entry: its code, the separator and its balance.
			foreach(DataRow row in currencies.Rows)
			{
				string itemPrefix="CUR";
				string code=row[StringTable.GetString2(12672)].ToString();
				string itemSeparator=StringTable.GetString2(4336916);
				double currencyBalance=DatabaseValues.CurrencyBalance(ForeignCurrency,row[StringTable.GetString2(6330)].ToString(),0,toDate);
				string item=String.Concat(itemPrefix,code,itemSeparator,currencyBalance.ToString(DatabaseProperties.ValuesFormat));
				items.Add(item);
			}
			// Index 0 is valid even when the currency table is empty, because the overall entry
			// always exists.
			box.SelectedIndex=0;
		}
	}
}
