/*
 * Builds the restaurant point-of-sale items grid for this form from a settings record held in
 * `reader`. `BuildColumnsAndViews` adds the data columns in a fixed order, then the text lines of
 * the row view. It then shows only the columns named in a comma-separated setting, and hooks row
 * changes to `OnItemChanged`. Several settings flags and the `TaxInludeInValue` property choose
 * between variants of the same column, and these variants differ only in the expression strings
 * passed. The payment and item grid setup runs last, once every column exists.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Properties;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Restaurant

{
	public partial  class RestaurantPOS : Dalratra.Forms.InheritsDalratra.DataForm
	{
		void BuildColumnsAndViews()
		{
			// Joins a fixed prefix with an integer field of the settings record, formatted with a
			// format string. The result is reused below: as part of a scalar lookup, as an extra
			// search-column argument, and in the `ProductCategories` comparison near the end.
			string strSystemInJourn = StringTable.StringTable.GetString2(25708)+reader.GetInt(StringTable.StringTable.GetString2(5704)).ToString(StringTable.StringTable.GetString2(3008));

			// A positive scalar result selects the overloads that pass `strSystemInJourn` on to
			// the search column. In both branches, a second settings flag decides whether a
			// trailing argument is added: with the flag at 0, one more string is passed.
			if(Functions.GetNumber(StringTable.StringTable.GetString2(21730)+strSystemInJourn,DataAccessingType.Scalar)>0) {
				if(reader.GetInt(StringTable.StringTable.GetString2(80436))>0)
					itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854),StringTable.StringTable.GetString2(25644),true,ICardType.Items,StringTable.StringTable.GetString2(26258),"",strSystemInJourn);
				else
					itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854),StringTable.StringTable.GetString2(25644),true,ICardType.Items,StringTable.StringTable.GetString2(26258),"",strSystemInJourn,StringTable.StringTable.GetString2(514902));
			}else{
				// Same two-way choice as above but without `strSystemInJourn`. With the flag
				// greater than 0, the shortest overload is used and no extra arguments are passed.
				if(reader.GetInt(StringTable.StringTable.GetString2(80436))>0)
					itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854),StringTable.StringTable.GetString2(25644),true,ICardType.Items,StringTable.StringTable.GetString2(26258));
				else
					itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(21854),StringTable.StringTable.GetString2(25644),true,ICardType.Items,StringTable.StringTable.GetString2(26258),"",StringTable.StringTable.GetString2(514926));
			}
			
			// Both variants add a column under the same name and caption. When the flag is 0, the
			// fourth argument is an empty string instead of a looked-up value.
			if(reader.GetInt(StringTable.StringTable.GetString2(80618))>0)
				itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22378),StringTable.StringTable.GetString2(22378),false,StringTable.StringTable.GetString2(514942),StringTable.StringTable.GetString2(514994),DatabaseProperties.QuantityFormat,1,true,"");
			else
				itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22378),StringTable.StringTable.GetString2(22378),false,"",StringTable.StringTable.GetString2(514994),DatabaseProperties.QuantityFormat,1,true,"");
			// The unit column is given two column names used earlier in this method: the one the
			// item search column was given as its fifth argument, and the item search column's own
			// name.
			itemsGrid.Cols.AddUnitCol(StringTable.StringTable.GetString2(26258),StringTable.StringTable.GetString2(26258),StringTable.StringTable.GetString2(21854),StringTable.StringTable.GetString2(515148));
			// Display-only number column formatted with `DatabaseProperties.ValuesFormat`.
			itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(27558),StringTable.StringTable.GetString2(61658),false,StringTable.StringTable.GetString2(515232),StringTable.StringTable.GetString2(515282),DatabaseProperties.ValuesFormat);
			// Reuses the flag tested before the quantity-style column. Here only the fifth
			// argument changes between the two variants.
			if(reader.GetInt(StringTable.StringTable.GetString2(80618))>0)
				itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22354),StringTable.StringTable.GetString2(61682),false,StringTable.StringTable.GetString2(515504),StringTable.StringTable.GetString2(515556),DatabaseProperties.ValuesFormat,0,true,"");
			else
				itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22354),StringTable.StringTable.GetString2(61682),false,StringTable.StringTable.GetString2(515504),StringTable.StringTable.GetString2(515148),DatabaseProperties.ValuesFormat,0,true,"");
						
			// These two columns each pass the other's name as their last argument, so they are
			// added as a linked pair. Removing or renaming one means updating the other.
			itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22044),StringTable.StringTable.GetString2(79292),false,StringTable.StringTable.GetString2(515638),StringTable.StringTable.GetString2(515706),DatabaseProperties.ValuesFormat,0,false,StringTable.StringTable.GetString2(22074));
			itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22074),StringTable.StringTable.GetString2(79350),false,StringTable.StringTable.GetString2(515798),StringTable.StringTable.GetString2(515860),DatabaseProperties.ValuesFormat,0,false,StringTable.StringTable.GetString2(22044));

			// `col` holds the returned column so it can be made read-only. The same variable is
			// reassigned below for the other read-only view columns.
			Dalratra.Controls.SpControls.SpDetailsCol col=itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(79924),StringTable.StringTable.GetString2(79952),false,StringTable.StringTable.GetString2(515946),"",DatabaseProperties.ValuesFormat,true);
			col.ReadOnly=true;
			
			// Only the fourth argument differs between the branches, so the same column name gets
			// a different expression depending on `TaxInludeInValue`.
			if(TaxInludeInValue)
					itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22098),StringTable.StringTable.GetString2(79376),false,StringTable.StringTable.GetString2(516036),StringTable.StringTable.GetString2(516304),DatabaseProperties.ValuesFormat,0);
			else
					itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(22098),StringTable.StringTable.GetString2(79376),false,StringTable.StringTable.GetString2(516386),StringTable.StringTable.GetString2(516304),DatabaseProperties.ValuesFormat,0);
			
			// Like the pair above, these two ratio columns name each other in their ninth
			// argument.
			itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(21970),StringTable.StringTable.GetString2(79260),false,StringTable.StringTable.GetString2(516550),StringTable.StringTable.GetString2(516618),DatabaseProperties.RatioFormat,false,"",StringTable.StringTable.GetString2(22000),(Control)null,false);
			itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(22000),StringTable.StringTable.GetString2(79324),false,StringTable.StringTable.GetString2(516728),StringTable.StringTable.GetString2(516790),DatabaseProperties.RatioFormat,false,"",StringTable.StringTable.GetString2(21970),(Control)null,false);
			
			// `TaxInludeInValue` again picks only the fourth argument. Both variants pass empty
			// strings where the linked-column name goes in the pair above.
			if(TaxInludeInValue)
					itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(22024),StringTable.StringTable.GetString2(69944),false,StringTable.StringTable.GetString2(516894),StringTable.StringTable.GetString2(517072),DatabaseProperties.RatioFormat,false,"","",(Control)null,false);
			else
					itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(22024),StringTable.StringTable.GetString2(69944),false,StringTable.StringTable.GetString2(517154),StringTable.StringTable.GetString2(517072),DatabaseProperties.RatioFormat,false,"","",(Control)null,false);
					
			// Either branch assigns `col`, so the `ReadOnly` assignment that follows applies
			// whichever variant was created.
			if(TaxInludeInValue)
					col=itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(22416),StringTable.StringTable.GetString2(34040),false,StringTable.StringTable.GetString2(517306),"",DatabaseProperties.ValuesFormat,true);
			else
					col=itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(22416),StringTable.StringTable.GetString2(34040),false,StringTable.StringTable.GetString2(517360),"",DatabaseProperties.ValuesFormat,true);
			// `ReadOnly` is set on the column object after it is created, not through an argument
			// to `AddNumberView`.
			col.ReadOnly=true;
				
			// This view column passes `false` as its last argument where the earlier read-only
			// view columns pass `true`, and it is still made read-only.
			col=itemsGrid.Cols.AddNumberView(StringTable.StringTable.GetString2(79398),StringTable.StringTable.GetString2(79418),false,StringTable.StringTable.GetString2(517414),"",DatabaseProperties.ValuesFormat,false);
			col.ReadOnly=true;
			
			// Search column bound to `ICardType.Stores`, added with no filter arguments.
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(29916),StringTable.StringTable.GetString2(31742),false,ICardType.Stores);
			// Text column added with only a name.
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(12624));
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(29954),StringTable.StringTable.GetString2(61816),false);
			// Each of these five category search columns gets a filter only when its matching
			// field in the settings record has text. `Functions.NoText` on that field yields an
			// empty filter; otherwise the field value is wrapped between two looked-up strings.
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(11760),StringTable.StringTable.GetString2(60344),false,ICardType.Category,"","","",Functions.NoText(reader[StringTable.StringTable.GetString2(11760)]) ? "" : StringTable.StringTable.GetString2(150212)+reader.GetString(StringTable.StringTable.GetString2(11760))+StringTable.StringTable.GetString2(1378));
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(30010),StringTable.StringTable.GetString2(60188),false,ICardType.Category,"","","",Functions.NoText(reader[StringTable.StringTable.GetString2(30010)]) ? "" : StringTable.StringTable.GetString2(150212)+reader.GetString(StringTable.StringTable.GetString2(30010))+StringTable.StringTable.GetString2(1378));
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(30060),StringTable.StringTable.GetString2(60032),false,ICardType.Category,"","","",Functions.NoText(reader[StringTable.StringTable.GetString2(30060)]) ? "" : StringTable.StringTable.GetString2(150212)+reader.GetString(StringTable.StringTable.GetString2(30060))+StringTable.StringTable.GetString2(1378));
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(30110),StringTable.StringTable.GetString2(59876),false,ICardType.Category,"","","",Functions.NoText(reader[StringTable.StringTable.GetString2(30110)]) ? "" : StringTable.StringTable.GetString2(150212)+reader.GetString(StringTable.StringTable.GetString2(30110))+StringTable.StringTable.GetString2(1378));
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(30160),StringTable.StringTable.GetString2(59720),false,ICardType.Category,"","","",Functions.NoText(reader[StringTable.StringTable.GetString2(30160)]) ? "" : StringTable.StringTable.GetString2(150212)+reader.GetString(StringTable.StringTable.GetString2(30160))+StringTable.StringTable.GetString2(1378));
			// Cost-center search column, added without a filter.
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(30210),StringTable.StringTable.GetString2(32698),false,ICardType.CostCenters);
			// Number column added with only a name, caption and the `false` flag, so it uses the
			// overload's defaults for the rest.
			itemsGrid.Cols.AddNumber(StringTable.StringTable.GetString2(517460),StringTable.StringTable.GetString2(513320),false);
			
			// Five plain text columns added with only their names.
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(61976));
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(62002));
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(62028));
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(62054));
			itemsGrid.Cols.AddTextCol(StringTable.StringTable.GetString2(62080));
			
			// Search column bound to `ICardType.EntryBills`.
			itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(30376),StringTable.StringTable.GetString2(79622),false,ICardType.EntryBills);
			// The stages column is added only when `ProductCategories.Compare`, given
			// `strSystemInJourn` and `ProductCategories.Length`, returns a positive value.
			if(ProductCategories.Compare(strSystemInJourn,ProductCategories.Length)>0){
					itemsGrid.Cols.AddSearchCol(StringTable.StringTable.GetString2(165990),StringTable.StringTable.GetString2(165926),false,ICardType.Stages);
			}
			
			// `AddItem` returns the new view text item. After its properties are edited, it is
			// stored back into the last slot of `Items`, which is where the code expects `AddItem`
			// to have appended it.
			Dalratra.Controls.SpControls.SpDetailText cdt=itemsGrid.ViewText.AddItem("المواصفات: ",new Font(this.Font.FontFamily,11F),StringTable.StringTable.GetString2(517482),StringTable.StringTable.GetString2(517514));
			cdt.CalcStatement2=StringTable.StringTable.GetString2(517542)+Term(StringTable.StringTable.GetString2(517578))+StringTable.StringTable.GetString2(8254);
			itemsGrid.ViewText.Items[itemsGrid.ViewText.Items.Count-1]=cdt;
			
			// Second view line, built from the `Term` of a column name plus a looked-up suffix. It
			// has a display condition and a second calculation statement, then is written back to
			// the last slot in the same way.
			cdt=itemsGrid.ViewText.AddItem("رF",new Font(this.Font.FontFamily,9F),Term(StringTable.StringTable.GetString2(22378))+StringTable.StringTable.GetString2(517598));
			cdt.ViewCondition=StringTable.StringTable.GetString2(517686);
			cdt.CalcStatement2=Term(StringTable.StringTable.GetString2(22378))+StringTable.StringTable.GetString2(517716);
			itemsGrid.ViewText.Items[itemsGrid.ViewText.Items.Count-1]=cdt;

			// These view lines need no extra properties, so the returned items are not kept. Each
			// takes a font size (8, 10 or 11 points) on the form's font family, an expression
			// built from `Term` and a suffix, and one more looked-up string.
			itemsGrid.ViewText.AddItem("",new Font(this.Font.FontFamily,8F),Term(StringTable.StringTable.GetString2(513320))+StringTable.StringTable.GetString2(517746),StringTable.StringTable.GetString2(517784));
			itemsGrid.ViewText.AddItem("",new Font(this.Font.FontFamily,8F),Term(StringTable.StringTable.GetString2(33312))+StringTable.StringTable.GetString2(517814),StringTable.StringTable.GetString2(517922));
			itemsGrid.ViewText.AddItem("",new Font(this.Font.FontFamily,8F),Term(StringTable.StringTable.GetString2(34970))+StringTable.StringTable.GetString2(517960),StringTable.StringTable.GetString2(518056));
			itemsGrid.ViewText.AddItem("",new Font(this.Font.FontFamily,10F),Term(StringTable.StringTable.GetString2(79952))+StringTable.StringTable.GetString2(518088),StringTable.StringTable.GetString2(518126));
			itemsGrid.ViewText.AddItem("",new Font(this.Font.FontFamily,8F),Term(StringTable.StringTable.GetString2(518194))+StringTable.StringTable.GetString2(518206),StringTable.StringTable.GetString2(518298));
			itemsGrid.ViewText.AddItem("",new Font(this.Font.FontFamily,11F),Term(StringTable.StringTable.GetString2(34040))+StringTable.StringTable.GetString2(518326),StringTable.StringTable.GetString2(518298));
			
			// The settings field is split on commas with no further processing of the entries.
			string[] strShowCols=reader.GetString(StringTable.StringTable.GetString2(58064)).Split(',');
			// Runs after every column above has been added, so each column in `DataCols` gets a
			// visibility decided here. A column is visible only when `Functions.KeyExist` finds
			// its `Name` in the list, which overrides any visibility set while it was being added.
			for(int i=0;i<itemsGrid.DataCols.Count;i++){
				Controls.SpControls.SpDetailsCol colItem=itemsGrid.DataCols[i];
				colItem.Visible=Functions.KeyExist(colItem.Name,strShowCols);
			}

			// The handler is attached once the column layout and visibility are final.
			itemsGrid.RowValueChanged+=new Dalratra.Controls.SpControls.DvRowChangedEventHandler(OnItemChanged);
			// Called last, after the item columns, view lines and row-change handler are all in
			// place.
			InitializePaymentAndItemGrids();
		}
	}
}
