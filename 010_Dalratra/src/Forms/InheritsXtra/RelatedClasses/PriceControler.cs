/*
 * Works out item prices for the rows of a data-entry grid and remembers which rows carry a price
 * typed in by hand. The constructor stores the grid and the search and number controls and
 * subscribes to grid events. The before-change handler marks or unmarks rows in manualPriceRows
 * depending on which column is edited, and the row-deletion and new-record handlers keep that list
 * in step with the grid. GetPrice returns a manual row's own grid value. Otherwise, when Afeected
 * is set, it reads a price from a query built from the row and the controls, and it falls back to
 * DatabaseValues.ItemPrice when that gives zero. QuickPrice goes straight to
 * DatabaseValues.ItemPrice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;

using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
	public class PriceControler
	{
		/// <summary>
		/// When true, GetPrice first tries the query built from the row before falling back to
		/// DatabaseValues.ItemPrice.
		/// </summary>
		public bool Afeected=false;
		string BlId="";
		XtrEnterDataGrid grid;
		XtrSearchData accountSearch;
		XtrSearchData costCenterSearch;
		XtrSearchData projectSearch;
		XtrSearchData branchSearch;
		XtrSearchData storeSearch;
		XtrSearchData currencySearch;
		XtrDataNumber exchangeNumber;
		/// <summary>
		/// Zero-based row indexes whose price is treated as entered by hand. Each index is held at
		/// most once, because it is removed before being added.
		/// </summary>
		List<int> manualPriceRows;
		/// <summary>
		/// Tri-state caches for the DetailBy properties: NotSet until first read, then fixed for
		/// the life of this instance.
		/// </summary>
		SpBoolean detailByStore=SpBoolean.NotSet;
		SpBoolean detailByCost=SpBoolean.NotSet;
		SpBoolean detailByProject=SpBoolean.NotSet;
		SpBoolean detailByBranch=SpBoolean.NotSet;
		/// <summary>
		/// Static, so it is shared by all instances and filled once, on the first cell edit of any
		/// of them; it maps column keys to kinds 0 to 13.
		/// </summary>
		static Dictionary<string,int> columnKinds;
		
		public PriceControler(string BlID,bool Afect,XtrEnterDataGrid Tv,XtrSearchData SrhAg,
		                      XtrSearchData SrhCrr,XtrDataNumber NmbR,XtrSearchData _SrhCostCenter,XtrSearchData _SrhProject,
		                      XtrSearchData _SrhBranch,XtrSearchData _srhStore)
		{
			Afeected=Afect;
			BlId=BlID;			
			grid=Tv;
			accountSearch=SrhAg;
		    currencySearch=SrhCrr;
			exchangeNumber=NmbR;
			costCenterSearch=_SrhCostCenter;
			projectSearch=_SrhProject;
			branchSearch=_SrhBranch;
			storeSearch=_srhStore;
			
			// Handlers are attached here and never removed in this class, so the grid keeps a
			// reference to this instance.
			grid.RowDeleted+=new RowEventHandler(OnRowDeleted);
			grid.AfterCellValueChanged+=new CellEventHandler(OnAfterCellValueChanged);
			grid.BeforeCellValueChange+=new CellEventHandler(OnBeforeCellValueChange);
			grid.AfterNewRecord+=new EventHandler(OnAfterNewRecord);
			manualPriceRows=new List<int>();
		}

		static string Text(int id)
		{
		    return StringTable.StringTable.GetString2(id);
		}

		void OnBeforeCellValueChange(XtrEnterDataGrid sender,CellEventArgs e)
		{
			// Reads the edited column's key and upper-cases it; a null result means the edit is
			// ignored.
			string key=TextHelper.ToUpperText(TextHelper.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(sender,UpsilonStateHolder.ColsProperty),e.ColIndex,CalendarView.Item),TextHelper.Key),TextHelper.ToUpper);
			if(key==null)return;
			// The table strings are read only once. They are compared with the upper-cased column
			// key, so they must match in that form.
			if(columnKinds==null)
			{
			    Dictionary<string,int> kinds=new Dictionary<string,int>(14);
			    kinds.Add(Text(211298),0);
			    kinds.Add(Text(211320),1);
			    kinds.Add(Text(28184),2);
			    kinds.Add(Text(211344),3);
			    kinds.Add(Text(211368),4);
			    kinds.Add(Text(211392),5);
			    kinds.Add(Text(211416),6);
			    kinds.Add(Text(211440),7);
			    kinds.Add(Text(211464),8);
			    kinds.Add(Text(12222),9);
			    kinds.Add(Text(211488),10);
			    kinds.Add(Text(211518),11);
			    kinds.Add(Text(211530),12);
			    kinds.Add(Text(211556),13);
			    columnKinds=kinds;
			}
			int kind;
			// Columns not in the map leave the manual list untouched.
			if(!columnKinds.TryGetValue(key,out kind))return;
			switch(kind)
			{
			    case 0:
			    // Kinds 0 and 1 mark the row as manual. Removing first keeps a single entry, so
			    // editing row 4 twice leaves one 4 in the list.
			    case 1:RemoveManualRow(e.RowIndex);
			        manualPriceRows.Add(e.RowIndex);
                    break;
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
				case 10:
				case 11:
				case 12:
				case 13:
					// Editing any column of kinds 2 to 13 drops the manual mark, so the price is
					// computed again on the next GetPrice call.
					RemoveManualRow(e.RowIndex);
					break;
			    default:
			        break;
			}
		}
		void OnAfterNewRecord(object sender,EventArgs e)
		{
			// A new record starts with no manual prices.
			manualPriceRows.Clear();
		}
		
		void OnAfterCellValueChanged(XtrEnterDataGrid sender,CellEventArgs e)
		{
		}
		void OnRowDeleted(object sender,RowEventArgs e)
		{
			if(e==null)return;
			RemoveManualRow(e.RowIndex);
			// Later indexes shift down by one to follow the grid. With {2,5}, deleting row 3 gives
			// {2,4}; deleting row 2 after that gives {3}.
			for(int i=0;i<manualPriceRows.Count;i++)
				if(manualPriceRows[i]>e.RowIndex)manualPriceRows[i]--;
		}
		/// <summary>
		/// Removes only the first match, which is enough because the list holds no duplicates.
		/// </summary>
		void RemoveManualRow(int row)
		{
			for(int i=0;i<manualPriceRows.Count;i++)
				if(manualPriceRows[i]==row)
				{
				    manualPriceRows.RemoveAt(i);
				    return;
				}
		}
		
		static string EscapeText(object value)
		{
		    return PublisherHolder.FormatText(Functions.CString(value),Text(1378),Text(8178),PublisherHolder.Replacement);
		}
		
		/// <summary>
		/// Prefers value, then the fallback text, each escaped and wrapped in entry 1378. When both
		/// are empty, the unquoted word Null is returned.
		/// </summary>
		string QuoteValue(object value,string text)
		{
		    if(!Functions.NoText(value))
		        return TextFormatter.Concatenate(Text(1378),EscapeText(value),Text(1378),TextFormatter.Concat);
		    else if(!Functions.NoText(text))
		       return TextFormatter.Concatenate(Text(1378),EscapeText(text),Text(1378),TextFormatter.Concat);
		   else 
		       return "Null";
		}
		
		/// <summary>
		/// Reads the general setting once and caches it; the other three DetailBy properties follow
		/// the same pattern.
		/// </summary>
		bool DetailByStore
		{ 
		    get
		    {
		        if(detailByStore==SpBoolean.NotSet)
    		    {
    				if(DatabaseProperties.GeneralProperties.GetBoolean(Text(211584)))
    				    detailByStore=SpBoolean.True;
    				else detailByStore=SpBoolean.False;
    			}
			    return detailByStore==SpBoolean.True;
			}
		}
		bool DetailByCost
		{ 
		    get
		    {
		        if(detailByCost==SpBoolean.NotSet)
    		    {
    				if(DatabaseProperties.GeneralProperties.GetBoolean(Text(211624)))
    				    detailByCost=SpBoolean.True;
    				else detailByCost=SpBoolean.False;
    			}
			    return detailByCost==SpBoolean.True;
			}
		}
		bool DetailByBranch
		{ 
		    get
		    {
		        if(detailByBranch==SpBoolean.NotSet)
    		    {
    				if(DatabaseProperties.GeneralProperties.GetBoolean(Text(211674)))
    				    detailByBranch=SpBoolean.True;
    				else detailByBranch=SpBoolean.False;
    			}
			    return detailByBranch==SpBoolean.True;
			}
		}
		bool DetailByProject
		{
    		get
		    {
    		    if(detailByProject==SpBoolean.NotSet)
    		    {
    				if(DatabaseProperties.GeneralProperties.GetBoolean(Text(211716)))
    				    detailByProject=SpBoolean.True;
    				else detailByProject=SpBoolean.False;
    			}
			    return detailByProject==SpBoolean.True;
			}
		}
		/// <summary>
		/// Returns an empty string unless the setting is on and the control exists. ProjectID,
		/// BranchID and StoreID work the same way, and all four feed the ItemPrice fallback.
		/// </summary>
		string CostID
		{
			get{return DetailByCost && costCenterSearch!=null? costCenterSearch.Value:"";}
		}
		string ProjectID
		{
			get{return DetailByProject && projectSearch!=null? projectSearch.Value:"";}
		}
		string BranchID
		{
			get{return DetailByBranch && branchSearch!=null? branchSearch.Value:"";}
		}
		string StoreID
		{
			get{return DetailByStore && storeSearch!=null? storeSearch.Value:"";}
		}
		bool IsManualRow(int row)
		{
			foreach(int i in manualPriceRows)
			{
				if(i==row)return true;
			}
			return false;
		}
		string RowCode(int Rw)
		{
		    return Functions.CString(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(grid,GridAccess.CellsKey),Rw,Text(21854),PropertyHolder.Item),SlotHolderA.Value));
		}
		public Double4Values GetPrice(int Rw,PriceType Tp)
		{
		    return GetPrice(Rw,Tp,0);
		}
		public Double4Values GetPrice(int Rw,PriceType Tp,double DTm)
		{
		    // A manual row returns the grid's price cell as Value1 with zeros elsewhere, and skips
		    // every lookup.
		    if(IsManualRow(Rw))return new Double4Values(Functions.CNumber(grid[Text(27558),Rw]),0,0,0);
		    Double4Values C=new Double4Values(0);
		    string code=RowCode(Rw);
		    // When ProductCategories.Compare gives less than 5 for the code, C is returned as
		    // built by Double4Values(0), without any lookup.
		    if(ProductCategories.Compare(code,ProductCategories.Length)<5)return C;
		    int unit=Functions.CInt(grid[Text(26258),Rw]);
			if(Afeected)
		    {
		        double quantity=Functions.CNumber(grid[Text(22378),Rw]);
		        // This query takes cost center, project and branch straight from the controls
		        // rather than through the DetailBy settings. The row's cost cell wins over the
		        // cost center control whenever it has text.
		        string[] parts=new string[]
		        {
		            Text(211760),
		            QuoteValue(null,accountSearch.Value),
		            Text(5020),
		            EscapeText(code),
		            Text(4984),
		            SessionToken.Format(ref quantity,SessionToken.ToStringCall),
		            Text(5020),
		            EscapeText(BlId),
		            Text(4984),
		            QuoteValue(grid[Text(30210),Rw],costCenterSearch!=null?costCenterSearch.Value:""),
		            Text(5004),
		            QuoteValue(null,projectSearch!=null?projectSearch.Value:""),
		            Text(5004),
		            QuoteValue(null,branchSearch!=null?branchSearch.Value:""),
		            Text(5004),
		            grid.GetValue(Rw,Text(11760)),
		            Text(5004),
		            grid.GetValue(Rw,Text(30010)),
		            Text(5004),
		            grid.GetValue(Rw,Text(30060)),
		            Text(5004),
		            grid.GetValue(Rw,Text(30110)),
		            Text(5004),
		            grid.GetValue(Rw,Text(30160)),
		            Text(5004),
		            grid.GetValue(Rw,Text(27494)),
		            Text(8254)
		        };
		        TBReader reader=Functions.GetTBReader(ArrayJoiner.Join(parts,ArrayJoiner.Concat),DataAccessingType.ReadOnly);

		        // Only the first row is read. With no row, Value1 stays zero and the fallback
		        // below runs.
		        if(reader.Read())
		        {
		            C.Value1=reader.GetDouble(Text(90522));
		            // A positive price for a unit above 1 is scaled by the unit factor; for
		            // example, 2.5 with a factor of 12 becomes 30.
		            if (C.Value1>0 && unit>1)
		            {
                        C.Value1=C.Value1*DatabaseValues.UnitFact(code, unit).Value;
		            }
		            C.Value2=reader.GetDouble(Text(21970));
		            C.Value3=reader.GetDouble(Text(22000));
		            // Value4 is set to 1 only when the query returned a row.
		            C.Value4=1;
		        }
		    }
		    // A zero price from the query, a query with no row, and Afeected being false all lead
		    // here. A missing currency or exchange control falls back to the default currency and
		    // a rate of 1.
		    if(C.Value1==0)C.Value1=DatabaseValues.ItemPrice(code,accountSearch!=null?accountSearch.Value:"",unit,Tp,
		                                                     currencySearch!=null?currencySearch.Value:DatabaseProperties.DefaultCurrency,
		                                                     exchangeNumber!=null?exchangeNumber.Value:1,
		                                                     DTm,CostID,ProjectID,BranchID,StoreID,true);
		    return C;
		}
		public double QuickPrice(int Rw,PriceType Tp,double DTm)
		{
		    string code=RowCode(Rw);
		    if(ProductCategories.Compare(code,ProductCategories.Length)<5)return 0;
		    else
		    {
		        int unit=Functions.CInt(grid[Text(26258),Rw]);
		        // Unlike GetPrice, this ignores manual rows and the Afeected query, and reads the
		        // account, currency and exchange controls directly.
		        return DatabaseValues.ItemPrice(code,accountSearch.Value,unit,Tp,currencySearch.Value,exchangeNumber.Value,DTm,CostID,ProjectID,BranchID,StoreID,true);
		    }
		}
	}
}
