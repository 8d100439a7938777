/*
 * Fills price and share columns in two side grids and a result grid, keeps the total labels
 * current, and saves one side's rows as a new set of records. CalculateGridPrices writes each
 * grid's derived columns from the price list choice, and CheckPrices runs it over the primary,
 * secondary and result grids. Every cell edit in the three grids goes through RefreshTotals, which
 * rewrites the labels under the isReady guard and then copies the chosen side's 22378 total into
 * quantityInput. The add button builds a list through SelectedItem, and SaveSelectedItems inserts
 * a header, the grid rows and a material row under a new GUID, then runs cached statements with
 * that id.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Forms;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Manufacture;
public partial class ModelsPreview_Compare : XtrCloseForm
{
    /// <summary>
    /// Fills derived columns row by row, then in later passes writes each row's percentage of a
    /// column's grid total. Each share is Math.Round(Ratio(cell, total), 4) * 100, so a ratio of
    /// 0.37504 is stored as 37.5. Price and cost cells are written only when the price list is not
    /// None and the row's key cell has text; other rows keep what those cells already held.
    /// </summary>
    private void CalculateGridPrices(XtrEnterDataGrid grid)
    {
        PriceType priceType = (PriceType)Functions.CInt(PriceCombo.Value);
        var Total = grid.GetTotal(StringTable.StringTable.GetString2(22378));
        // Checked once before the loop: the cost product and its share are computed only for grids
        // that carry this column.
        var InCost = grid.Cols.KeyExists(StringTable.StringTable.GetString2(90242));
        int i = 0;
        for (; i < grid.Rows.Count; i++)
        {
            // Uses the 22378 total taken before the loop, so this share is written for every row,
            // priced or not.
            grid[StringTable.StringTable.GetString2(90492), i] = Math.Round(Functions.Ratio(grid[StringTable.StringTable.GetString2(22378), i], Total), 4) * 100;
            if (priceType != PriceType.None && !Functions.NoText(grid[StringTable.StringTable.GetString2(21854), i]))
            {
                // The unit price comes from DatabaseValues.ItemPrice with the row's key text, the
                // integer of its 26258 cell and the chosen price type; the next lines read this
                // cell back, so it must be written first.
                grid[StringTable.StringTable.GetString2(90522), i] = DatabaseValues.ItemPrice(Functions.CString(grid[StringTable.StringTable.GetString2(21854), i]), Functions.CInt(grid[StringTable.StringTable.GetString2(26258), i]), priceType);
                // Amount is unit price times the 22378 cell, e.g. 2.5 × 4 = 10.
                grid[StringTable.StringTable.GetString2(12134), i] = Functions.CNumber(grid[StringTable.StringTable.GetString2(90522), i]) * Functions.CNumber(grid[StringTable.StringTable.GetString2(22378), i]);
                if (InCost) grid[StringTable.StringTable.GetString2(90242), i] = Functions.CNumber(grid[StringTable.StringTable.GetString2(90522), i]) * Functions.CNumber(grid[StringTable.StringTable.GetString2(62106), i]);
            }
        }
        // Total is reused, so each later pass reads its own column total just before its loop.
        if (grid.Cols.KeyExists(StringTable.StringTable.GetString2(62106)))
        {
            Total = grid.GetTotal(StringTable.StringTable.GetString2(62106));
            i = 0;
            for (; i < grid.Rows.Count; i++) grid[StringTable.StringTable.GetString2(90210), i] = Math.Round(Functions.Ratio(grid[StringTable.StringTable.GetString2(62106), i], Total), 4) * 100;
        }
        // Amount shares depend on the amount cells written in the first loop, so this pass must
        // stay after it.
        if (priceType != PriceType.None)
        {
            Total = grid.GetTotal(StringTable.StringTable.GetString2(12134));
            i = 0;
            for (; i < grid.Rows.Count; i++) grid[StringTable.StringTable.GetString2(90568), i] = Math.Round(Functions.Ratio(grid[StringTable.StringTable.GetString2(12134), i], Total), 4) * 100;
            if (InCost)
            {
                var Total2 = grid.GetTotal(StringTable.StringTable.GetString2(90242));
                i = 0;
                for (; i < grid.Rows.Count; i++) grid[StringTable.StringTable.GetString2(90258), i] = Math.Round(Functions.Ratio(grid[StringTable.StringTable.GetString2(90242), i], Total2), 4) * 100;
            }
        }
    }

    /// <summary>
    /// Rewrites the three total labels, then syncs quantityInput. isReady is set for the label and
    /// ResetGrids work and cleared before UpdateActiveGridTotal, so a nested call during that
    /// stretch returns at once while the quantity sync still runs on every call that gets past the
    /// guard.
    /// </summary>
    private void RefreshTotals()
    {
        if (isReady) return;
        isReady = true;
        primaryTotalLabel.Text = string.Concat(Term(StringTable.StringTable.GetString2(92778)), StringTable.StringTable.GetString2(12032), PrimaryGrid.GetTotal(StringTable.StringTable.GetString2(22378)));
        secondaryTotalLabel.Text = string.Concat(Term(StringTable.StringTable.GetString2(92778)), StringTable.StringTable.GetString2(12032), SecondaryGrid.GetTotal(StringTable.StringTable.GetString2(22378)));
        // With the 62106 column present the summary shows the 22378, 62106 and 90186 totals, each
        // followed by the same closing string; otherwise it shows only the 22378 total.
        if (ResultGrid.Cols.KeyExists(StringTable.StringTable.GetString2(62106)))
        {
            summaryLabel.Text = string.Concat(
                Term(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(92814), ResultGrid.GetTotal(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(92828),
                Term(StringTable.StringTable.GetString2(22378)), StringTable.StringTable.GetString2(92838), ResultGrid.GetTotal(StringTable.StringTable.GetString2(62106)), StringTable.StringTable.GetString2(92828),
                Term(StringTable.StringTable.GetString2(90186)), StringTable.StringTable.GetString2(12032), ResultGrid.GetTotal(StringTable.StringTable.GetString2(90186)), StringTable.StringTable.GetString2(92828));
        }
        else summaryLabel.Text = string.Concat(Term(StringTable.StringTable.GetString2(92778)), StringTable.StringTable.GetString2(12032), ResultGrid.GetTotal(StringTable.StringTable.GetString2(22378)));
        ResetGrids();
        isReady = false;
        UpdateActiveGridTotal();
    }

    /// <summary>
    /// All three grids' edits route to RefreshTotals, so an edit in any grid rebuilds every label,
    /// not just its own.
    /// </summary>
    private void OnPrimaryGridCellEdited(XtrEnterDataGrid sender, CellEventArgs e)
    {
        RefreshTotals();
    }

    private void OnSecondaryGridCellEdited(XtrEnterDataGrid sender, CellEventArgs e)
    {
        RefreshTotals();
    }

    private void OnSummaryGridCellEdited(XtrEnterDataGrid sender, CellEventArgs e)
    {
        RefreshTotals();
    }

    private void OnIgnoredEvent(object sender, System.EventArgs e)
    {
    }

    private void OnSourceComboChanged(object sender, System.EventArgs e)
    {
        // Passes ReportCombo as the sender, whatever control raised the event.
        cSearch_SelectedIndexChanged(ReportCombo, e);
    }

    private void OnAddSelectedItemsClicked(object sender, System.EventArgs e)
    {
        // SourceCombo index 0 picks the item searches and the primary grid; any other index picks
        // the group searches and the secondary grid, so the searches and the saved grid always
        // come from the same side.
        SaveSelectedItems(SelectedItem(SourceCombo.SelectedIndex == 0 ? ItemFilterSearch.Value : GroupFilterSearch.Value, SourceCombo.SelectedIndex == 0 ? ItemSearch.Value : GroupSearch.Value), SourceCombo.SelectedIndex == 0 ? PrimaryGrid : SecondaryGrid);
    }

    /// <summary>
    /// Items decides only whether anything happens and, through its first entry's Text1, the
    /// default title offered in the input box; the rows saved are read from grid.
    /// </summary>
    private void SaveSelectedItems(List<String2Double6> Items, XtrEnterDataGrid grid)
    {
        // An empty list returns silently; SelectedItem has already shown any quantity error.
        if (Items.Count == 0) return;
        // A failed check shows the error on that control and saves nothing.
        if (materialSearch.IsEmpty)
        {
            ShowError(materialSearch);
        }
        else if (quantityInput.Value == 0) ShowError(quantityInput);
        else
        {
            string defaultTitle = Functions.GetString(string.Concat(StringTable.StringTable.GetString2(92852), SqlText(Items[0].Text1), StringTable.StringTable.GetString2(1378)), DataAccessingType.QMS);
            StringAndBool inputBoxResult = Functions.InpuBox(StringTable.StringTable.GetString2(7708), "", defaultTitle);
            // Cancelling the input box stops before any insert.
            if (!inputBoxResult.BoolValue) return;
            // The id ties the header, every row insert, the material row and the statements below
            // together.
            string newID = Guid.NewGuid().ToString();
            int groupNumber = (int)Functions.GetNumber(StringTable.StringTable.GetString2(92952), DataAccessingType.QMS);
            string commaExcuteStatement = StringTable.StringTable.GetString2(93066);
            string commaExcuteValues = string.Concat(StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(4984), groupNumber, StringTable.StringTable.GetString2(5010), SqlText(inputBoxResult.StringValue), StringTable.StringTable.GetString2(93184), DatabaseProperties.DefaultCurrency, StringTable.StringTable.GetString2(93214));
            Functions.InsertValues(78, commaExcuteStatement, commaExcuteValues);
            // Rows are read in order and the loop stops at the first row whose key text or 22378
            // number is empty; that row and every row after it are not inserted.
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                // Statement and values restart for each row, so optional columns appended for one
                // row never carry into the next.
                commaExcuteStatement = StringTable.StringTable.GetString2(93224);
                commaExcuteValues = string.Concat(StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(93262));
                if (!Functions.NoText(grid[StringTable.StringTable.GetString2(21854), i]))
                {
                    commaExcuteStatement = string.Concat(commaExcuteStatement, StringTable.StringTable.GetString2(93272));
                    commaExcuteValues = string.Concat(commaExcuteValues, StringTable.StringTable.GetString2(5020), SqlText(Functions.CString(grid[StringTable.StringTable.GetString2(21854), i])), StringTable.StringTable.GetString2(1378));
                }
                else
                {
                    break;
                }

                if (!Functions.NoNumber(grid[StringTable.StringTable.GetString2(22378), i]))
                {
                    commaExcuteStatement = string.Concat(commaExcuteStatement, StringTable.StringTable.GetString2(93302));
                    commaExcuteValues = string.Concat(commaExcuteValues, StringTable.StringTable.GetString2(5004), Functions.CString(grid[StringTable.StringTable.GetString2(22378), i]));
                }
                else
                {
                    break;
                }

                // The 26258 and 90110 cells are optional: a column name and its value are appended
                // together only when the cell is filled.
                if (!Functions.NoNumber(grid[StringTable.StringTable.GetString2(26258), i]))
                {
                    commaExcuteStatement = string.Concat(commaExcuteStatement, StringTable.StringTable.GetString2(93324));
                    commaExcuteValues = string.Concat(commaExcuteValues, StringTable.StringTable.GetString2(5004), Functions.CString(grid[StringTable.StringTable.GetString2(26258), i]));
                }

                if (!Functions.NoNumber(grid[StringTable.StringTable.GetString2(90110), i]))
                {
                    commaExcuteStatement = string.Concat(commaExcuteStatement, StringTable.StringTable.GetString2(93338));
                    commaExcuteValues = string.Concat(commaExcuteValues, StringTable.StringTable.GetString2(5020), SqlText(Functions.CString(grid[StringTable.StringTable.GetString2(90110), i])), StringTable.StringTable.GetString2(1378));
                }
                Functions.InsertValues(79, commaExcuteStatement, commaExcuteValues, true);
            }

            // After the rows, one more insert through 79 records materialSearch's value and
            // quantityInput's text under the same id.
            Functions.InsertValues(79, StringTable.StringTable.GetString2(93370), string.Concat(new string[] { StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(93474), SqlText(materialSearch.Value), StringTable.StringTable.GetString2(4984), quantityInput.Text, StringTable.StringTable.GetString2(93488) }), true);
            string statement;
            // Empty statements are skipped; each other one goes through StatementsTools.Replace
            // three times with the id in single quotes, then runs.
            foreach (var item in GetStatements())
            {
                if (!Functions.NoText(item))
                {
                    statement = StatementsTools.Replace(item, StringTable.StringTable.GetString2(93500), string.Concat(StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(1378)));
                    statement = StatementsTools.Replace(statement, StringTable.StringTable.GetString2(93524), string.Concat(StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(1378)));
                    statement = StatementsTools.Replace(statement, StringTable.StringTable.GetString2(6388), string.Concat(StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(1378)));
                    Functions.ExcuteThis(statement);
                }
            }

            Functions.MsgBox(StringTable.StringTable.GetString2(93550));
        }
    }

    /// <summary>
    /// Fetched on first use and kept for the form's life; if GetList gives null the field stays
    /// null and the fetch repeats next call.
    /// </summary>
    private List<string> GetStatements()
    {
        return cachedStatements ??= Functions.GetList(StringTable.StringTable.GetString2(93608));
    }

    /// <summary>
    /// A non-positive quantityInput shows an error and yields an empty list. A PrID with text adds
    /// one entry with quantityInput's value and 1; a Mnfctr with text runs a query and adds one
    /// entry per row read.
    /// </summary>
    public List<String2Double6> SelectedItem(string PrID, string Mnfctr)
    {
        List<String2Double6> outOption = [];
        if (quantityInput.Value <= 0) { ShowError(quantityInput); return outOption; }
        if (!Functions.NoText(PrID))
            outOption.Add(new String2Double6(PrID, "", quantityInput.Value, 1, 0, 0, 0, 0));
        if (!Functions.NoText(Mnfctr))
        {
            TBReader Mnfctrs = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(93768), SqlText(Mnfctr), StringTable.StringTable.GetString2(93848)), DataAccessingType.Connection);
            while (Mnfctrs.Read())
            {
                // When the reader's Count is above 1 the row's own 22378 and 26258 values are
                // used; otherwise quantityInput's value and 1, e.g. Count 1 and quantity 5 give
                // (key, 5, 1).
                outOption.Add(new String2Double6(Mnfctrs.GetString(StringTable.StringTable.GetString2(21854)), "", Mnfctrs.Count > 1 ? Mnfctrs.GetDouble(StringTable.StringTable.GetString2(22378)) : quantityInput.Value, Mnfctrs.Count > 1 ? Mnfctrs.GetDouble(StringTable.StringTable.GetString2(26258)) : 1, 0, 0, 0, 0));
            }
        }
        return outOption;
    }

    private void OnSourceTypeChanged(object sender, System.EventArgs e)
    {
        UpdateActiveGridTotal();
    }

    /// <summary>
    /// Runs on each SourceCombo change and after each RefreshTotals that passes the guard,
    /// replacing any typed quantity with that side's 22378 total, e.g. rows of 2 and 3 give 5.
    /// </summary>
    private void UpdateActiveGridTotal()
    {
        if (SourceCombo.SelectedIndex == 0) SyncQuantityFromGrid(PrimaryGrid); else SyncQuantityFromGrid(SecondaryGrid);
    }

    private void SyncQuantityFromGrid(XtrEnterDataGrid grid)
    {
        quantityInput.Value = grid.GetTotal(StringTable.StringTable.GetString2(22378));
    }

    private void OnSearchOptionChanged(object sender, System.EventArgs e)
    {
        SearchVals();
    }

    private void OnPrimaryColorChanged(object sender, System.EventArgs e)
    {
        // IplgXPTybI's value colours PrimaryGrid, while the primaryColor control colours
        // SecondaryGrid in the next handler, matching the wiring in InitializeComponent.
        SlotHolderAC.AddControl(PrimaryGrid, IplgXPTybI.Value, SlotHolderAC.BackColor);
    }

    private void OnSecondaryColorChanged(object sender, System.EventArgs e)
    {
        SlotHolderAC.AddControl(SecondaryGrid, primaryColor.Value, SlotHolderAC.BackColor);
    }

    protected override void Dispose(bool disposing)
    {
        // components is released only when disposing is true; the base form is called in both
        // cases.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private static string SqlText(string value)
    {
        // Null becomes an empty string and each single quote is doubled, e.g. O'Neil becomes
        // O''Neil, for text placed between quotes in the concatenated statements above.
        return (value ?? string.Empty).Replace("'", "''");
    }

    // ---- The form's missing constructor, designer part and helpers (no designer file is in the tree). ----
    // The two pieces name some controls twice: the readable names below stand for the declared ones where their uses
    // are the same control (the three grids; the price list; the report mode; the side combo keyed 1 and 2).

    public ModelsPreview_Compare()
    {
        // Every control field is null until this runs, so it must come before any handler reads
        // them.
        InitializeComponent();
    }

    /// <summary>
    /// Container released in Dispose.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private XtrEnterDataGrid primaryGrid;
    private XtrEnterDataGrid secondaryGrid;
    private XtrEnterDataGrid resultGrid;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo priceCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo reportCombo;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo eqZiUmcsts;
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo sourceCombo;
    private XtrDataNumber quantityFactor;
    private XtrDataNumber quantityInput;
    private XtrSearchData primarySideSearch;
    private XtrSearchData secondarySideSearch;
    private XtrSearchData primarySideFilter;
    private XtrSearchData secondarySideFilter;
    private XtrSearchData primaryFilterCondition;
    private XtrSearchData secondaryFilterCondition;
    private XtrSearchData materialSearch;
    private XtrSearchData ItemFilterSearch;
    private XtrSearchData GroupFilterSearch;
    private XtrSearchData ItemSearch;
    private XtrSearchData GroupSearch;
    private Dalratra.Controls.Ribbon.ObdavoLabel primarySideLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel secondarySideLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel primaryTotalLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel secondaryTotalLabel;
    private Dalratra.Controls.Ribbon.ObdavoLabel summaryLabel;
    private Dalratra.Controls.EnterDataDalratra.XtrDataColor IplgXPTybI;
    private Dalratra.Controls.EnterDataDalratra.XtrDataColor primaryColor;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton cDoCompare;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton addSelectedItemsButton;
    // RefreshTotals' re-entry guard.
    private bool isReady;
    /// <summary>
    /// Filled by GetStatements.
    /// </summary>
    private List<string> cachedStatements;

    // The first side's grid (its colour and total), the second side's, and the comparison result the show statement fills.
    private XtrEnterDataGrid PrimaryGrid { get { return primaryGrid; } }
    private XtrEnterDataGrid SecondaryGrid { get { return secondaryGrid; } }
    private XtrEnterDataGrid ResultGrid { get { return resultGrid; } }
    // The price list (LoadCurrencies fills it from PricesTable), the report mode (GetShowStatement's first choice), and
    // the side combo (keys 1 and 2, the two sides' labels).
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo PriceCombo { get { return priceCombo; } }
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo ReportCombo { get { return reportCombo; } }
    private Dalratra.Controls.EnterDataDalratra.XtrDataCombo SourceCombo { get { return sourceCombo; } }

    /// <summary>
    /// Creates every control, places them in bands (the two sides at x 8 and 416, the comparison
    /// row at y 352 with the result grid below it, the save row from y 608), adds them to the form,
    /// then wires events. Both side filters share sSearch_SearchChanged, and reportCombo and
    /// eqZiUmcsts share cSearch_SelectedIndexChanged.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.primaryGrid = new XtrEnterDataGrid();
        this.secondaryGrid = new XtrEnterDataGrid();
        this.resultGrid = new XtrEnterDataGrid();
        this.priceCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
        this.reportCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
        this.eqZiUmcsts = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
        this.sourceCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
        this.quantityFactor = new XtrDataNumber();
        this.quantityInput = new XtrDataNumber();
        this.primarySideSearch = new XtrSearchData();
        this.secondarySideSearch = new XtrSearchData();
        this.primarySideFilter = new XtrSearchData();
        this.secondarySideFilter = new XtrSearchData();
        this.primaryFilterCondition = new XtrSearchData();
        this.secondaryFilterCondition = new XtrSearchData();
        this.materialSearch = new XtrSearchData();
        this.ItemFilterSearch = new XtrSearchData();
        this.GroupFilterSearch = new XtrSearchData();
        this.ItemSearch = new XtrSearchData();
        this.GroupSearch = new XtrSearchData();
        this.primarySideLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
        this.secondarySideLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
        this.primaryTotalLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
        this.secondaryTotalLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
        this.summaryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
        this.IplgXPTybI = new Dalratra.Controls.EnterDataDalratra.XtrDataColor();
        this.primaryColor = new Dalratra.Controls.EnterDataDalratra.XtrDataColor();
        this.cDoCompare = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
        this.addSelectedItemsButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
        this.SuspendLayout();
        // the two sides: search, filters, colour, label, grid, total
        this.primarySideSearch.Location = new System.Drawing.Point(8, 8);
        this.primarySideSearch.Name = "x40iMXAy0o";
        this.primarySideSearch.Size = new System.Drawing.Size(300, 21);
        this.primarySideSearch.TabIndex = 0;
        this.primarySideFilter.Location = new System.Drawing.Point(8, 32);
        this.primarySideFilter.Name = "Y4kiArFbDt";
        this.primarySideFilter.Size = new System.Drawing.Size(300, 21);
        this.primarySideFilter.TabIndex = 1;
        this.primaryFilterCondition.Location = new System.Drawing.Point(8, 56);
        this.primaryFilterCondition.Name = "qx7iVt4HwM";
        this.primaryFilterCondition.Size = new System.Drawing.Size(300, 21);
        this.primaryFilterCondition.TabIndex = 2;
        this.IplgXPTybI.Location = new System.Drawing.Point(8, 80);
        this.IplgXPTybI.Name = "IplgXPTybI";
        this.IplgXPTybI.Size = new System.Drawing.Size(150, 21);
        this.IplgXPTybI.TabIndex = 3;
        this.primarySideLabel.Location = new System.Drawing.Point(8, 104);
        this.primarySideLabel.Name = "Dv2ieB2xLl";
        this.primarySideLabel.Size = new System.Drawing.Size(300, 18);
        this.primarySideLabel.TabIndex = 4;
        this.primaryGrid.Location = new System.Drawing.Point(8, 124);
        this.primaryGrid.Name = "JBPigUhs8L";
        this.primaryGrid.Size = new System.Drawing.Size(400, 200);
        this.primaryGrid.TabIndex = 5;
        this.primaryTotalLabel.Location = new System.Drawing.Point(8, 328);
        this.primaryTotalLabel.Name = "primaryTotalLabel";
        this.primaryTotalLabel.Size = new System.Drawing.Size(400, 18);
        this.primaryTotalLabel.TabIndex = 6;
        this.secondarySideSearch.Location = new System.Drawing.Point(416, 8);
        this.secondarySideSearch.Name = "IYbiYewTLg";
        this.secondarySideSearch.Size = new System.Drawing.Size(300, 21);
        this.secondarySideSearch.TabIndex = 7;
        this.secondarySideFilter.Location = new System.Drawing.Point(416, 32);
        this.secondarySideFilter.Name = "tBbiZcO4Y7";
        this.secondarySideFilter.Size = new System.Drawing.Size(300, 21);
        this.secondarySideFilter.TabIndex = 8;
        this.secondaryFilterCondition.Location = new System.Drawing.Point(416, 56);
        this.secondaryFilterCondition.Name = "bcuiwKr5Tf";
        this.secondaryFilterCondition.Size = new System.Drawing.Size(300, 21);
        this.secondaryFilterCondition.TabIndex = 9;
        this.primaryColor.Location = new System.Drawing.Point(416, 80);
        this.primaryColor.Name = "primaryColor";
        this.primaryColor.Size = new System.Drawing.Size(150, 21);
        this.primaryColor.TabIndex = 10;
        this.secondarySideLabel.Location = new System.Drawing.Point(416, 104);
        this.secondarySideLabel.Name = "HGti0W3S5r";
        this.secondarySideLabel.Size = new System.Drawing.Size(300, 18);
        this.secondarySideLabel.TabIndex = 11;
        this.secondaryGrid.Location = new System.Drawing.Point(416, 124);
        this.secondaryGrid.Name = "eZSivjkTNm";
        this.secondaryGrid.Size = new System.Drawing.Size(400, 200);
        this.secondaryGrid.TabIndex = 12;
        this.secondaryTotalLabel.Location = new System.Drawing.Point(416, 328);
        this.secondaryTotalLabel.Name = "secondaryTotalLabel";
        this.secondaryTotalLabel.Size = new System.Drawing.Size(400, 18);
        this.secondaryTotalLabel.TabIndex = 13;
        // the comparison: price list, report mode and its second choice, multiplier, compare button, result grid
        this.priceCombo.Location = new System.Drawing.Point(8, 352);
        this.priceCombo.Name = "HGriCXFYRw";
        this.priceCombo.Size = new System.Drawing.Size(200, 21);
        this.priceCombo.TabIndex = 14;
        this.reportCombo.Location = new System.Drawing.Point(216, 352);
        this.reportCombo.Name = "L5ei612ruI";
        this.reportCombo.Size = new System.Drawing.Size(200, 21);
        this.reportCombo.TabIndex = 15;
        this.eqZiUmcsts.Location = new System.Drawing.Point(424, 352);
        this.eqZiUmcsts.Name = "eqZiUmcsts";
        this.eqZiUmcsts.Size = new System.Drawing.Size(200, 21);
        this.eqZiUmcsts.TabIndex = 16;
        this.quantityFactor.Location = new System.Drawing.Point(632, 352);
        this.quantityFactor.Name = "WTfireO8iF";
        this.quantityFactor.Size = new System.Drawing.Size(100, 21);
        this.quantityFactor.TabIndex = 17;
        this.cDoCompare.Location = new System.Drawing.Point(740, 352);
        this.cDoCompare.Name = "cDoCompare";
        this.cDoCompare.Size = new System.Drawing.Size(76, 23);
        this.cDoCompare.TabIndex = 18;
        this.resultGrid.Location = new System.Drawing.Point(8, 380);
        this.resultGrid.Name = "oqeicKWplo";
        this.resultGrid.Size = new System.Drawing.Size(808, 200);
        this.resultGrid.TabIndex = 19;
        this.summaryLabel.Location = new System.Drawing.Point(8, 584);
        this.summaryLabel.Name = "summaryLabel";
        this.summaryLabel.Size = new System.Drawing.Size(808, 18);
        this.summaryLabel.TabIndex = 20;
        // saving a side as a manufacture model: side, item or group sources, material, quantity, add button
        this.sourceCombo.Location = new System.Drawing.Point(8, 608);
        this.sourceCombo.Name = "vTbglbIHxT";
        this.sourceCombo.Size = new System.Drawing.Size(200, 21);
        this.sourceCombo.TabIndex = 21;
        this.ItemFilterSearch.Location = new System.Drawing.Point(216, 608);
        this.ItemFilterSearch.Name = "ItemFilterSearch";
        this.ItemFilterSearch.Size = new System.Drawing.Size(196, 21);
        this.ItemFilterSearch.TabIndex = 22;
        this.ItemSearch.Location = new System.Drawing.Point(416, 608);
        this.ItemSearch.Name = "ItemSearch";
        this.ItemSearch.Size = new System.Drawing.Size(196, 21);
        this.ItemSearch.TabIndex = 23;
        this.GroupFilterSearch.Location = new System.Drawing.Point(216, 632);
        this.GroupFilterSearch.Name = "GroupFilterSearch";
        this.GroupFilterSearch.Size = new System.Drawing.Size(196, 21);
        this.GroupFilterSearch.TabIndex = 24;
        this.GroupSearch.Location = new System.Drawing.Point(416, 632);
        this.GroupSearch.Name = "GroupSearch";
        this.GroupSearch.Size = new System.Drawing.Size(196, 21);
        this.GroupSearch.TabIndex = 25;
        this.materialSearch.Location = new System.Drawing.Point(8, 656);
        this.materialSearch.Name = "materialSearch";
        this.materialSearch.Size = new System.Drawing.Size(300, 21);
        this.materialSearch.TabIndex = 26;
        this.quantityInput.Location = new System.Drawing.Point(316, 656);
        this.quantityInput.Name = "quantityInput";
        this.quantityInput.Size = new System.Drawing.Size(150, 21);
        this.quantityInput.TabIndex = 27;
        this.addSelectedItemsButton.Location = new System.Drawing.Point(474, 656);
        this.addSelectedItemsButton.Name = "addSelectedItemsButton";
        this.addSelectedItemsButton.Size = new System.Drawing.Size(138, 23);
        this.addSelectedItemsButton.TabIndex = 28;
        this.Controls.Add(this.primarySideSearch);
        this.Controls.Add(this.primarySideFilter);
        this.Controls.Add(this.primaryFilterCondition);
        this.Controls.Add(this.IplgXPTybI);
        this.Controls.Add(this.primarySideLabel);
        this.Controls.Add(this.primaryGrid);
        this.Controls.Add(this.primaryTotalLabel);
        this.Controls.Add(this.secondarySideSearch);
        this.Controls.Add(this.secondarySideFilter);
        this.Controls.Add(this.secondaryFilterCondition);
        this.Controls.Add(this.primaryColor);
        this.Controls.Add(this.secondarySideLabel);
        this.Controls.Add(this.secondaryGrid);
        this.Controls.Add(this.secondaryTotalLabel);
        this.Controls.Add(this.priceCombo);
        this.Controls.Add(this.reportCombo);
        this.Controls.Add(this.eqZiUmcsts);
        this.Controls.Add(this.quantityFactor);
        this.Controls.Add(this.cDoCompare);
        this.Controls.Add(this.resultGrid);
        this.Controls.Add(this.summaryLabel);
        this.Controls.Add(this.sourceCombo);
        this.Controls.Add(this.ItemFilterSearch);
        this.Controls.Add(this.ItemSearch);
        this.Controls.Add(this.GroupFilterSearch);
        this.Controls.Add(this.GroupSearch);
        this.Controls.Add(this.materialSearch);
        this.Controls.Add(this.quantityInput);
        this.Controls.Add(this.addSelectedItemsButton);
        this.ClientSize = new System.Drawing.Size(824, 688);
        this.Name = "ModelsPreview_Compare";
        // Wired by the handlers' names and what they do.
        this.Load += new System.EventHandler(this.LoadCurrencies);
        this.primarySideSearch.ValueChanged += new System.EventHandler(this.SearchItems);
        this.secondarySideSearch.ValueChanged += new System.EventHandler(this.SearchItems2);
        this.primarySideFilter.ValueChanged += new System.EventHandler(this.sSearch_SearchChanged);
        this.secondarySideFilter.ValueChanged += new System.EventHandler(this.sSearch_SearchChanged);
        this.priceCombo.SelectedIndexChanged += new System.EventHandler(this.cSearchs_SelectedIndexChanged);
        this.reportCombo.SelectedIndexChanged += new System.EventHandler(this.cSearch_SelectedIndexChanged);
        this.eqZiUmcsts.SelectedIndexChanged += new System.EventHandler(this.cSearch_SelectedIndexChanged);
        this.sourceCombo.SelectedIndexChanged += new System.EventHandler(this.OnSourceTypeChanged);
        this.cDoCompare.Click += new System.EventHandler(this.cDoCompare_Click);
        this.addSelectedItemsButton.Click += new System.EventHandler(this.OnAddSelectedItemsClicked);
        this.IplgXPTybI.ValueChanged += new System.EventHandler(this.OnPrimaryColorChanged);
        this.primaryColor.ValueChanged += new System.EventHandler(this.OnSecondaryColorChanged);
        this.primaryGrid.AfterCellValueChanged += new CellEventHandler(this.OnPrimaryGridCellEdited);
        this.secondaryGrid.AfterCellValueChanged += new CellEventHandler(this.OnSecondaryGridCellEdited);
        this.resultGrid.AfterCellValueChanged += new CellEventHandler(this.OnSummaryGridCellEdited);
        this.ResumeLayout(false);
    }

    /// <summary>The prices of the three grids after a comparison (CalculateGridPrices by the price list's choice).</summary>
    private void CheckPrices()
    {
        // Each grid's shares are taken against its own totals, so one item can show different
        // percentages in different grids.
        CalculateGridPrices(primaryGrid);
        CalculateGridPrices(secondaryGrid);
        CalculateGridPrices(resultGrid);
    }

    // Does nothing: nothing shows which data source a grid takes when the price list changes.
    private void SetAllDataSource(XtrEnterDataGrid grid)
    {
    }

    // Does nothing: nothing shows how a grid is prepared beyond the columns StartColumns adds.
    private void PrepareGrid(XtrEnterDataGrid grid)
    {
    }

    // Does nothing: nothing shows what is reset in the grids after the totals are shown.
    private void ResetGrids()
    {
    }
}
