/*
 * Sets up and drives two grids on the report builder form. ComboGrid holds one row per report
 * parameter, with a value-type combo, a card-type combo, a second two-entry combo and a value
 * cell, and DetailGrid gets its columns here as well. The handlers keep each row consistent:
 * changing the value type enables or clears the card-related cells, and changing the card-type or
 * second combo resets the value cell through ResetRowCells. The ellipsis button opens a search
 * whose result FillRowDetails writes into the value cell. GetCardTypeForRow is the shared rule
 * that turns a row's combos into the card type every handler acts on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.DalratraControls.XtrGrid;
using FastReport;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : FormDataEntryDalratra
    {
        #region Design

        /// <summary>
        /// Must run once before the grids are used, because it also attaches the ComboGrid event
        /// handlers and a second call would subscribe them twice.
        /// </summary>
        void BuildGridColumns()
        {
            ComboGrid.AddTextColumn(StringLookup.StringPool.GetString2(8320),StringLookup.StringPool.GetString2(1126778),150,true );
            ComboGrid.AddTextColumn(StringLookup.StringPool.GetString2(8346),StringLookup.StringPool.GetString2(13148),125,false );
            List<TowStringsValue> _Source =new List<TowStringsValue>();
            // Each combo entry stores the enum's integer as a string, so the cell value is that
            // number in text; OnAfterCellValueChanged turns it back into ValueType with CInt and a
            // cast.
            _Source.Add(new TowStringsValue(((int)ValueType.Text).ToString(),StringLookup.StringPool.GetString2(20330)) );
            _Source.Add(new TowStringsValue(((int)ValueType.Number).ToString(),StringLookup.StringPool.GetString2(150778)) );
            _Source.Add(new TowStringsValue(((int)ValueType.Date).ToString(),StringLookup.StringPool.GetString2(195810)) );
            _Source.Add(new TowStringsValue(((int)ValueType.Search).ToString(),StringLookup.StringPool.GetString2(31606)) );
            XtrGridTools.AddComo ((iGrid )ComboGrid, StringLookup.StringPool.GetString2(8452),StringLookup.StringPool.GetString2(931640),125,_Source, true);
            _Source =new List<TowStringsValue>();
            // Card-type options come from the database at build time, keyed by their integer id,
            // which GetCardTypeForRow reads back with CInt.
            foreach (IntAndString item in DatabaseValues.CardTypes())
            {
                _Source.Add(new TowStringsValue(item .IntValue.ToString() ,item .StringValue) );
            }
            XtrGridTools.AddComo ((iGrid )ComboGrid, StringLookup.StringPool.GetString2(59620),StringLookup.StringPool.GetString2(486122),125,_Source,false);
            // The handlers are attached before the last combo and text column are added, so they
            // also serve cells in those later columns.
            ComboGrid.AfterCellValueChanged +=OnAfterCellValueChanged ;
            ComboGrid.EllipsisButtonClick +=
new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(OnEllipsisButtonClick2);
            _Source =new List<TowStringsValue>();
            _Source.Add(new TowStringsValue(StringLookup.StringPool.GetString2(10162) ,StringLookup.StringPool.GetString2(6034)) );
            _Source.Add(new TowStringsValue(StringLookup.StringPool.GetString2(31510) ,StringLookup.StringPool.GetString2(173330)) );
            XtrGridTools.AddComo ((iGrid )ComboGrid, StringLookup.StringPool.GetString2(333902),StringLookup.StringPool.GetString2(6924),100,_Source,true);
            ComboGrid.AddTextColumn(StringLookup.StringPool.GetString2(8426),StringLookup.StringPool.GetString2(43930),125,false );
            // DetailGrid gets its text, boolean and text columns independently of ComboGrid; none
            // of the handlers below touch it.
            DetailGrid.AddTextColumn(StringLookup.StringPool.GetString2(8320),StringLookup.StringPool.GetString2(15324),125,true );
            XtrGridTools.AddBooleanCol ((xGrid )DetailGrid,StringLookup.StringPool.GetString2(8476),StringLookup.StringPool.GetString2(6306));
            DetailGrid.AddTextColumn(StringLookup.StringPool.GetString2(8426),StringLookup.StringPool.GetString2(13148),125,false );
            DetailGrid.AddTextColumn(StringLookup.StringPool.GetString2(8346),StringLookup.StringPool.GetString2(134762),125,false );
        }

        /// <summary>
        /// Runs a card search for one row and stores the pick, but only for the column whose
        /// upper-cased key matches the pooled string.
        /// </summary>
        void OnEllipsisButtonClick2(object sender,TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            string mString=ComboGrid.Cols[e.ColIndex ].Key.ToUpper();
            if(mString != StringLookup.StringPool.GetString2(737182) )
            {
                return;
            }
            ICardType cardType =GetCardTypeForRow(e.RowIndex );
            // Custom and None rows have no searchable card list, so the button does nothing for
            // them.
            if (cardType ==ICardType .Custom || cardType ==ICardType .None )return;
            // The value cell's current text seeds the search, and the form's caption is passed
            // along with the row's card type.
            string searchResult =DatabaseValues.GetRandomSearch(Functions.CString(ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(8426)].Value ),this.Text ,GetCardTypeForRow(e.RowIndex ),true ,CustomSecurityFilter.All );
            // An empty result means nothing was picked, and the row is left unchanged.
            if (searchResult.Length >0)
            {
                FillRowDetails(e.RowIndex ,searchResult );
            }
        }

        /// <summary>
        /// Writes a search result into the row's value cell, keeping the raw search value in the
        /// cell Tag.
        /// </summary>
        void FillRowDetails(int rowIndex,string searchValue)
        {
            // Values of five characters or fewer count as no selection and clear the cell, so
            // "abc" (length 3) clears both Value and Tag.
            if (searchValue.Length >5)
            {
                ICardType cardType =GetCardTypeForRow(rowIndex );
                ThreeStringsValues searchInfo =Functions.GetSearchInformation(cardType );
                // When the second combo reads as 0, the displayed text is looked up on the server;
                // otherwise the search value itself is shown.
                if (Functions.CNumber(ComboGrid [StringLookup.StringPool.GetString2(333902),rowIndex ])==0d)
                {
                    // The query joins pooled fragments with the card type's search information;
                    // single quotes in the search value are doubled so they stay inside the SQL
                    // string literal.
                    TBReader reader =Functions.GetTBReader(string.Concat(new string[]{StringLookup.StringPool.GetString2(6482),Functions.CString(searchInfo.Value1 ).Replace(StringLookup.StringPool.GetString2(5004),StringLookup.StringPool.GetString2(340050)),StringLookup.StringPool.GetString2(157600),searchInfo.Value3 ,StringLookup.StringPool.GetString2(18716),searchInfo.Value2 ,StringLookup.StringPool.GetString2(18708),searchValue.Replace("'","''"),StringLookup.StringPool.GetString2(1378)}),DataAccessingType.Server );
                    if (reader.Read())
                    {
                        // The first column of the first returned row becomes the displayed text.
                        ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Value =reader[0];
                        ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Tag =searchValue ;
                    }
                    else
                    {
                        // No match found: the recursive call with an empty string takes the
                        // short-value branch and clears the cell, so recursion stops after one
                        // level.
                        FillRowDetails(rowIndex ,"");
                    }
                }
                else
                {
                    ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Value =ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Tag =searchValue ;
                }
            }
            else
            {
                ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Value =ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Tag =null ;
            }
        }

        /// <summary>
        /// Maps the card type picked in a row to the type used for searching, then overrides it
        /// with Custom when the second combo is set.
        /// </summary>
        ICardType GetCardTypeForRow(int rowIndex)
        {
            ICardType selectedType =(ICardType )Functions.CInt (ComboGrid [StringLookup.StringPool.GetString2(59620),rowIndex ] );
            ICardType resultType=ICardType .None ;
            switch (selectedType )
            {
                // Category rows search category types, and item rows search item groups rather
                // than single items.
                case ICardType .Category:
                case ICardType .CategoriesTypes:
                    resultType =ICardType .CategoriesTypes ;
                    break ;
                case ICardType .Items:
                    resultType =ICardType .ItemsGroups ;
                    break;
                case ICardType .Stores :
                case ICardType .Branches :
                case ICardType .CostCenters :
                case ICardType .MainAccounts :
                case ICardType .ClosingAccounts :
                case ICardType .Projects :
                case ICardType .ItemsGroups :
                    resultType =selectedType ;
                    break ;
                // All-accounts and agent-card selections are narrowed to main accounts and agent
                // groups respectively.
                case ICardType .AllAccounts :
                    resultType =ICardType .MainAccounts ;
                    break ;
                case ICardType .AgentsCards :
                    resultType =ICardType .AgentsGroups ;
                    break ;
                // Any other value, including an empty cell that CInt reads as 0, passes through
                // unchanged.
                default :
                    resultType =selectedType ;
                    break;
            }
            if (resultType !=ICardType .None )
            {
                // A positive value in the second combo makes the row Custom. For example, Items
                // maps to ItemsGroups, but a value of 1 there returns Custom instead.
                if (Functions.CInt (ComboGrid [StringLookup.StringPool.GetString2(333902),rowIndex ] )>0)
                {
                    return ICardType .Custom ;
                }
            }
            return resultType ;
        }

        /// <summary>
        /// Keeps a row's dependent cells in step with edits to its combo columns.
        /// </summary>
        void OnAfterCellValueChanged(XtrEnterDataGrid sender,Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            string mString=ComboGrid.Cols[e.ColIndex ].Key.ToUpper();
            if(mString == StringLookup.StringPool.GetString2(1126852) )
            {
                // Text, Number and Date parameters need no card, so the card-type, second-combo
                // and value cells are emptied and locked; Search unlocks them.
                switch ((ValueType)Functions.CInt (ComboGrid [e.ColIndex ,e.RowIndex ])) 
                {
                    case ValueType.Text:
                    case ValueType.Number :
                    case ValueType.Date :
                        ComboGrid[StringLookup.StringPool.GetString2(59620),e.RowIndex ] =null;
                        ComboGrid[StringLookup.StringPool.GetString2(333902),e.RowIndex ] =null;
                        ComboGrid[StringLookup.StringPool.GetString2(8426),e.RowIndex ] =null;
                        ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(59620)].Enabled =iGBool.False ;
                        ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(333902)].Enabled =iGBool.False ;
                        ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(8426)].Enabled =iGBool.False ;
                        break ;
                    case ValueType.Search :
                        ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(59620)].Enabled =iGBool.True ;
                        ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(333902)].Enabled =iGBool.True ;
                        ComboGrid.Cells[e.RowIndex ,StringLookup.StringPool.GetString2(8426)].Enabled =iGBool.True ;
                        break ;
                }
                // A value-type change is fully handled above and does not fall through to the card
                // reset.
                return;
            }
            if (mString != StringLookup.StringPool.GetString2(1126876) && mString != StringLookup.StringPool.GetString2(1126900) )
            {
                return;
            }
            // After a card-type or second-combo edit, any row that resolves to a type other than
            // None has its value cell cleared and reconfigured.
            ICardType cardType=GetCardTypeForRow(e.RowIndex );
            switch (cardType )
            {
                case ICardType .None :break;
                default:
                ResetRowCells(e.RowIndex,true);
                break ;
            }
        }

        /// <summary>
        /// Rebuilds the value cell for the row's current card type, optionally wiping its previous
        /// value and Tag first.
        /// </summary>
        void ResetRowCells(int rowIndex,bool clearValue)
        {
            if (clearValue )
            {
                ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Value =ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Tag =null ;
            }
            // The cell starts disabled, so a row resolving to None ends up locked.
            ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Enabled =iGBool.False ;
            ICardType cardType=GetCardTypeForRow(rowIndex );
            switch (cardType )
            {
                case ICardType .Custom :
                    // Custom rows get a script cell prepared with an empty list of entries and are
                    // then enabled.
                    Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.PrepareSecriptCell(ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)],new List<StringAndObject >());
                    ComboGrid.Cells[rowIndex ,StringLookup.StringPool.GetString2(8426)].Enabled =iGBool.True ;
                    break ;
                case ICardType.None:
                    break;
                default :
                    iGRow row =ComboGrid.Rows[rowIndex ];
                    iGCell cell =row.Cells[StringLookup.StringPool.GetString2(8426)];
                    // Other card types get this fixed set of type flags on the value cell before
                    // it is enabled.
                    cell.TypeFlags =(iGCellTypeFlags )0x34;
                    cell.Enabled =iGBool.True ;
                break ;
            }
        }
        #endregion

    }
}
