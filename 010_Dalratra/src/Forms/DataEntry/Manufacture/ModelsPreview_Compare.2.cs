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
    private void CalculateGridPrices(XtrEnterDataGrid grid)
    {
        PriceType priceType = (PriceType)Functions.CInt(PriceCombo.Value);
        var Total = grid.GetTotal(StringTable.StringTable.GetString2(22378));
        var InCost = grid.Cols.KeyExists(StringTable.StringTable.GetString2(90242));
        int i = 0;
        for (; i < grid.Rows.Count; i++)
        {
            grid[StringTable.StringTable.GetString2(90492), i] = Math.Round(Functions.Ratio(grid[StringTable.StringTable.GetString2(22378), i], Total), 4) * 100;
            if (priceType != PriceType.None && !Functions.NoText(grid[StringTable.StringTable.GetString2(21854), i]))
            {
                grid[StringTable.StringTable.GetString2(90522), i] = DatabaseValues.ItemPrice(Functions.CString(grid[StringTable.StringTable.GetString2(21854), i]), Functions.CInt(grid[StringTable.StringTable.GetString2(26258), i]), priceType);
                grid[StringTable.StringTable.GetString2(12134), i] = Functions.CNumber(grid[StringTable.StringTable.GetString2(90522), i]) * Functions.CNumber(grid[StringTable.StringTable.GetString2(22378), i]);
                if (InCost) grid[StringTable.StringTable.GetString2(90242), i] = Functions.CNumber(grid[StringTable.StringTable.GetString2(90522), i]) * Functions.CNumber(grid[StringTable.StringTable.GetString2(62106), i]);
            }
        }
        if (grid.Cols.KeyExists(StringTable.StringTable.GetString2(62106)))
        {
            Total = grid.GetTotal(StringTable.StringTable.GetString2(62106));
            i = 0;
            for (; i < grid.Rows.Count; i++) grid[StringTable.StringTable.GetString2(90210), i] = Math.Round(Functions.Ratio(grid[StringTable.StringTable.GetString2(62106), i], Total), 4) * 100;
        }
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

    private void RefreshTotals()
    {
        if (isReady) return;
        isReady = true;
        primaryTotalLabel.Text = string.Concat(Term(StringTable.StringTable.GetString2(92778)), StringTable.StringTable.GetString2(12032), PrimaryGrid.GetTotal(StringTable.StringTable.GetString2(22378)));
        secondaryTotalLabel.Text = string.Concat(Term(StringTable.StringTable.GetString2(92778)), StringTable.StringTable.GetString2(12032), SecondaryGrid.GetTotal(StringTable.StringTable.GetString2(22378)));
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
        OnModeChanged(ReportCombo, e);
    }

    private void OnAddSelectedItemsClicked(object sender, System.EventArgs e)
    {
        SaveSelectedItems(SelectedItem(SourceCombo.SelectedIndex == 0 ? ItemFilterSearch.Value : GroupFilterSearch.Value, SourceCombo.SelectedIndex == 0 ? ItemSearch.Value : GroupSearch.Value), SourceCombo.SelectedIndex == 0 ? PrimaryGrid : SecondaryGrid);
    }

    private void SaveSelectedItems(List<String2Double6> Items, XtrEnterDataGrid grid)
    {
        if (Items.Count == 0) return;
        if (materialSearch.IsEmpty)
        {
            ShowError(materialSearch);
        }
        else if (quantityInput.Value == 0) ShowError(quantityInput);
        else
        {
            string defaultTitle = Functions.GetString(string.Concat(StringTable.StringTable.GetString2(92852), SqlText(Items[0].Text1), StringTable.StringTable.GetString2(1378)), DataAccessingType.QMS);
            StringAndBool inputBoxResult = Functions.InpuBox(StringTable.StringTable.GetString2(7708), "", defaultTitle);
            if (!inputBoxResult.BoolValue) return;
            string newID = Guid.NewGuid().ToString();
            int groupNumber = (int)Functions.GetNumber(StringTable.StringTable.GetString2(92952), DataAccessingType.QMS);
            string commaExcuteStatement = StringTable.StringTable.GetString2(93066);
            string commaExcuteValues = string.Concat(StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(4984), groupNumber, StringTable.StringTable.GetString2(5010), SqlText(inputBoxResult.StringValue), StringTable.StringTable.GetString2(93184), DatabaseProperties.DefaultCurrency, StringTable.StringTable.GetString2(93214));
            Functions.InsertValues(78, commaExcuteStatement, commaExcuteValues);
            for (int i = 0; i < grid.Rows.Count; i++)
            {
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

            Functions.InsertValues(79, StringTable.StringTable.GetString2(93370), string.Concat(new string[] { StringTable.StringTable.GetString2(1378), newID, StringTable.StringTable.GetString2(93474), SqlText(materialSearch.Value), StringTable.StringTable.GetString2(4984), quantityInput.Text, StringTable.StringTable.GetString2(93488) }), true);
            string statement;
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

    private List<string> GetStatements()
    {
        return cachedStatements ??= Functions.GetList(StringTable.StringTable.GetString2(93608));
    }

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
                outOption.Add(new String2Double6(Mnfctrs.GetString(StringTable.StringTable.GetString2(21854)), "", Mnfctrs.Count > 1 ? Mnfctrs.GetDouble(StringTable.StringTable.GetString2(22378)) : quantityInput.Value, Mnfctrs.Count > 1 ? Mnfctrs.GetDouble(StringTable.StringTable.GetString2(26258)) : 1, 0, 0, 0, 0));
            }
        }
        return outOption;
    }

    private void OnSourceTypeChanged(object sender, System.EventArgs e)
    {
        UpdateActiveGridTotal();
    }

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
        UpdateSearchConditions();
    }

    private void OnPrimaryColorChanged(object sender, System.EventArgs e)
    {
        SlotHolderAC.AddControl(PrimaryGrid, IplgXPTybI.Value, SlotHolderAC.Slot04);
    }

    private void OnSecondaryColorChanged(object sender, System.EventArgs e)
    {
        SlotHolderAC.AddControl(SecondaryGrid, primaryColor.Value, SlotHolderAC.Slot04);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && EttiKJDFOY != null)
        {
            EttiKJDFOY.Dispose();
        }
        base.Dispose(disposing);
    }

    private static string SqlText(string value)
    {
        return (value ?? string.Empty).Replace("'", "''");
    }
}
