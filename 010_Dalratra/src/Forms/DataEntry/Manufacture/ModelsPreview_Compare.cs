/*
 * Compares item quantities and prices between two sides (a primary grid and a secondary grid) and
 * shows the combined outcome in a result grid. LoadCurrencies fills the currency combo and builds
 * the same column set on all three grids, so the other handlers can rely on those column keys. The
 * two search handlers load each side's grid from a query built on the chosen party and then
 * refresh the side labels. cSearch_SelectedIndexChanged writes both sides' rows into
 * Items_ComparePrice with kind 1 or 2, reads the result back through a query chosen by the combos,
 * and colours the cells by which side is larger.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Manufacture
{
    public partial class ModelsPreview_Compare : XtrCloseForm
    {
        /// <summary>
        /// Each call also attaches one AfterCellValueChanged handler, so a grid passed here twice
        /// would run the unit fill twice per edit. The noModuleOutput flag adds the ManuModuleOuput
        /// column when it is true.
        /// </summary>
        void GridSearchCols(XtrEnterDataGrid grid, bool noModuleOutput)
        {
            grid.AddSearchColumn("Items_Groups", "Group", false, ICardType.ItemsGroups);
            grid.AddSearchColumn("ItemName", "Item", true, ICardType.Items, 175, "ItemsHint", null, "", "", StringTable.StringTable.GetString2(90396));
            grid.AddNumber("Used", "Used", true, 100, "", "", null, DatabaseProperties.QuantityFormat, 1, "");
            grid.AddNumber("PriceOut", "", true, 100, "", "", null, DatabaseProperties.RatioFormat, 1, "").Text = Term("Used") + StringTable.StringTable.GetString2(15652) + Term(StringTable.StringTable.GetString2(34266)) + StringTable.StringTable.GetString2(90298);
            // ReadOnly is set to NotSet on this column and the next one, rather than to a fixed
            // true or false.
            grid.AddNumber("Used2", "Used2", true, 100, "", StringTable.StringTable.GetString2(12134), null, DatabaseProperties.QuantityFormat, 1, "").CellStyle.ReadOnly = iGBool.NotSet;
            grid.AddNumber(StringTable.StringTable.GetString2(12134), "Used3", true, 100, "Used3Hint", "", null, DatabaseProperties.QuantityFormat, 1, "").CellStyle.ReadOnly = iGBool.NotSet;
            grid.AddNumber("PriceOut2", "", true, 100, "", "", null, DatabaseProperties.RatioFormat, 1, "").Text = Term("Used3") + StringTable.StringTable.GetString2(15652) + Term(StringTable.StringTable.GetString2(34266)) + StringTable.StringTable.GetString2(90298);
            // The Unit column is bound to the ItemName column key, and the change handler below
            // fills it from that item.
            grid.AddItemUnitCol("Unit", "Unit", true, 100, "ItemName", "");
            if (noModuleOutput) grid.AddSearchColumn("ManuModuleOuput", StringTable.StringTable.GetString2(90012), false, ICardType.ManufactureModules_SingleOutput, 175, "", null, "", "", "ModulesHint");
            grid.AfterCellValueChanged += new CellEventHandler(grid_AfterCellValueChanged);
        }
        /// <summary>
        /// Runs after any cell changes and scans every row, not only the edited one. It fills Unit
        /// only where an item is named and Unit is still blank, so a unit the user typed is never
        /// overwritten.
        /// </summary>
        void grid_AfterCellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            for (int i = 0; i < sender.Rows.Count; i++)
            {
                if (!Functions.NoText(sender["ItemName", i]) && Functions.NoText(sender["Unit", i])) sender["Unit", i] = DatabaseValues.ItemDefaultUint(Functions.CString(sender["ItemName", i]));
            }
        }
        void PriceColumn()
        {
        }
        /// <summary>
        /// Only the primary and secondary grids get the module output column. FillTablesPrices
        /// reads that column only from these two grids.
        /// </summary>
        void StartColumns()
        {
            GridSearchCols(primaryGrid, true);
            GridSearchCols(secondaryGrid, true);
            GridSearchCols(resultGrid, false);
        }
        /// <summary>
        /// The grid columns are created only here, so the grids have no column keys until this
        /// handler has run.
        /// </summary>
        void LoadCurrencies(object sender, EventArgs e)
        {
            foreach (DataRow r in DatabaseValues.PricesTable().Rows) priceCombo.AddItem(r["Currency"], Functions.CString(r["CurrencyName"]));
            priceCombo.SelectedIndex = 0;
            PriceColumn();
            StartColumns();
        }
        void cSearchs_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetAllDataSource(primaryGrid);
            SetAllDataSource(secondaryGrid);
            SetAllDataSource(resultGrid);
        }
        /// <summary>
        /// Rows not marked Selected are deleted first, so re-inserting both grids does not stack on
        /// an earlier run. The result query then reads the table after both inserts, and the
        /// colouring comes after the result data is loaded.
        /// </summary>
        void cSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            Functions.ExcuteThis("DELETE FROM Items_ComparePrice WHERE [Selected] = FALSE");
            FillTablesPrices(primaryGrid, 1);
            FillTablesPrices(secondaryGrid, 2);
            Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.ShowGridData(resultGrid, Functions.GetTable(GetShowStatement(), DataAccessingType.StaticSQL));
            FindSelected();
            CheckPrices();
        }
        /// <summary>
        /// The PriceIn cell takes the colour of the side whose value is larger. For example, Used 5
        /// against 3 gives the primary colour, and equal values leave the cell as it is. The
        /// per-row step is skipped when both grids share a colour, because the colour could not
        /// tell the sides apart.
        /// </summary>
        void FindSelected()
        {
            if (primaryGrid.BackColor != Color.Empty) resultGrid.Cols["Used"].CellStyle.BackColor = primaryGrid.BackColor;
            if (resultGrid.Cols.KeyExists(StringTable.StringTable.GetString2(62106)))
            {
                if (secondaryGrid.BackColor != Color.Empty) resultGrid.Cols[StringTable.StringTable.GetString2(62106)].CellStyle.BackColor = secondaryGrid.BackColor;
                if (primaryGrid.BackColor != secondaryGrid.BackColor)
                {
                    for (int i = 0; i < resultGrid.Rows.Count; i++)
                    {
                        if (Functions.CNumber(resultGrid["Used", i]) > Functions.CNumber(resultGrid[StringTable.StringTable.GetString2(62106), i])) resultGrid.Cells[i, "PriceIn"].BackColor = primaryGrid.BackColor;
                        else if (Functions.CNumber(resultGrid["Used", i]) < Functions.CNumber(resultGrid[StringTable.StringTable.GetString2(62106), i])) resultGrid.Cells[i, "PriceIn"].BackColor = secondaryGrid.BackColor;
                    }
                }
            }
        }
        string ModFieldQuery()
        {
            return StringTable.StringTable.GetString2(90632);
        }
        /// <summary>
        /// reportCombo picks the query, and index 0 is split again by eqZiUmcsts. Any other index
        /// leaves the query empty before it goes to XtrGridTools.GetShowStatement.
        /// </summary>
        private string GetShowStatement()
        {
            string query = "";
            switch (reportCombo.SelectedIndex)
            {
                case 0:
                    switch (eqZiUmcsts.SelectedIndex)
                    {
                        case 0:
                            query = StringTable.StringTable.GetString2(90890) + ModFieldQuery() + StringTable.StringTable.GetString2(90910);
                            break;
                        case 1:
                            query = StringTable.StringTable.GetString2(90958) + ModFieldQuery() + StringTable.StringTable.GetString2(91140);
                            break;
                    }
                    break;
                case 1:
                    query = StringTable.StringTable.GetString2(91272) + ModFieldQuery() + StringTable.StringTable.GetString2(91348);
                    break;
            }
            return query = XtrGridTools.GetShowStatement(resultGrid, query);
        }
        /// <summary>
        /// Rows without an item name or a Used number are skipped. tableKind marks each inserted
        /// row as coming from side 1 or side 2.
        /// </summary>
        void FillTablesPrices(XtrEnterDataGrid grid, int tableKind)
        {
            string Statement = "";
            string itemCode = "";
            int usedType = 0;
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (!Functions.NoText(grid["ItemName", i]) && !Functions.NoNumber(grid["Used", i]))
                {
                    usedType = Functions.CInt(grid["Unit", i]);
                    // A unit below 1, including a blank one read as 0, is stored as 1.
                    if (usedType < 1) usedType = 1;
                    Statement = "Items_ComparePrice";
                    // Used is scaled by quantityFactor, and 1 is used when the factor is empty.
                    // For example, Used 4 with factor 2.5 stores 10, and with no factor it stores
                    // 4. Single quotes in the item name are doubled before it is quoted.
                    string[] ss = { "'", Functions.CString(grid["ItemName", i]).Replace("'", "''"), "' ,", (Functions.CNumber(grid["Used", i]) * Functions.IsNoNumber(quantityFactor.Value, 1)).ToString(), " ,", usedType.ToString(), " ,", tableKind.ToString() };
                    itemCode = string.Concat(ss);
                    // The ManuOut field and its value are added together, so the column list and
                    // the value list keep the same count.
                    if (!Functions.NoText(grid["ManuModuleOuput", i]))
                    {
                        Statement = Statement + ", ManuOut";
                        itemCode = itemCode + " ,'" + Functions.CString(grid["ManuModuleOuput", i]).Replace("'", "''") + "'";
                    }
                    Functions.InsertValues(139, Statement, itemCode);
                }
            }
        }
        /// <summary>
        /// The labels and the source combo are refreshed after the load, so they follow the party
        /// now selected.
        /// </summary>
        void SearchItems(object sender, EventArgs e)
        {
            ItemSearch1(primaryGrid, SearchCondition1(primaryGrid, primarySideSearch.Value));
            RefreshPricesTable();
        }
        void ItemSearch1(XtrEnterDataGrid grid, string filter)
        {
            // An empty filter leaves the grid's current rows untouched.
            if (Functions.NoText(filter))return;
            XtrGridTools.ShowGridData(grid, Functions.GetTable(filter, DataAccessingType.StaticSQL)); 
        }
        string SearchCondition1(XtrEnterDataGrid grid, string condition)
        {
            // An empty condition returns an empty string, which ItemSearch1 treats as nothing to
            // load. Otherwise the condition's quotes are doubled and it is closed in a quote.
            if (Functions.NoText(condition)) return "";
            else return XtrGridTools.GetShowStatement(grid, StringTable.StringTable.GetString2(91272) + ModFieldQuery() + StringTable.StringTable.GetString2(92472) + condition.Replace("'", "''") + "'");
        } 
        void SearchItems2(object sender, EventArgs e)
        {
            ItemSearch1(secondaryGrid, SearchCondition1(secondaryGrid, secondarySideSearch.Value));
            RefreshPricesTable();
        }
        void sSearch_SearchChanged(object sender, EventArgs e)
        {
            SearchVals();
        }
        void cDoCompare_Click(object sender, EventArgs e)
        {
            SearchVals();
        }
        /// <summary>
        /// Shared by the search-changed and compare handlers. Each side filter, once set, widens
        /// its side's party search to customers or suppliers, restricted to Type 1 or Type 2. When
        /// a filter is empty, that side searches only customers, with no condition.
        /// </summary>
        void SearchVals()
        {
            primarySideFilter.SearchCondition = (primaryFilterCondition.IsEmpty) ? "" : StringTable.StringTable.GetString2(92676) + Functions.CString(primaryFilterCondition.Value).Replace("'", "''") + "'";
            secondarySideFilter.SearchCondition = (secondaryFilterCondition.IsEmpty) ? "" : StringTable.StringTable.GetString2(92676) + Functions.CString(secondaryFilterCondition.Value).Replace("'", "''") + "'";
            primarySideSearch.SearchAutoType = (primarySideFilter.IsEmpty) ? ICardType.Customers : ICardType.CustomersOrSuppliers;
            primarySideSearch.SearchCondition = (primarySideFilter.IsEmpty) ? "" : "where Type = 1";
            secondarySideSearch.SearchAutoType = (secondarySideFilter.IsEmpty) ? ICardType.Customers : ICardType.CustomersOrSuppliers;
            secondarySideSearch.SearchCondition = (secondarySideFilter.IsEmpty) ? "" : "where Type = 2";
        }
        void RefreshPricesTable()
        {
            primarySideLabel.Text = primarySideSearch.IsEmpty ? ProgramLanguage.Term(StringTable.StringTable.GetString2(90012)) : primarySideSearch.Text;
            // Unlike the primary label, the secondary fallback text adds " Header".
            secondarySideLabel.Text = secondarySideSearch.IsEmpty ? ProgramLanguage.Term(StringTable.StringTable.GetString2(90012)) + " Header" : secondarySideSearch.Text;
            // The combo is rebuilt with keys 1 and 2, the same numbers FillTablesPrices writes as
            // tableKind.
            sourceCombo.Items.Clear();
            sourceCombo.AddItem((Int32)1, primarySideLabel.Text);
            sourceCombo.AddItem((Int32)2, secondarySideLabel.Text);
        }
        void PrepareGrids()
        {
            // The three grids are prepared in the same order in which StartColumns builds them.
            PrepareGrid(primaryGrid);
            PrepareGrid(secondaryGrid);
            PrepareGrid(resultGrid);
        }
    }
}
