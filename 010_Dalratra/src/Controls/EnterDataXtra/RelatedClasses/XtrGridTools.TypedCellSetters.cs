/*
 * Fills cells of the entry grids from drop-down lists and record searches. SetComboCellValue
 * matches a value against a cell's drop-down items. SetUnitCellValue and SetSearchCellValue run a
 * selector form or search and write each returned key into the same column on successive rows,
 * recalculating each row and calling CheckNewRow after it. SetSearchCellValue keeps its grid in
 * the static searchCellGrid so that OnBeforeStartSearch can ask that grid whether to cancel a
 * search, and a second call would overwrite it. ReplaceParams puts a row's column values into a
 * query string.
 */
using System;
using System.Collections.Generic;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using System.Windows.Forms;
using Dalratra.Forms.Tools.Messages;
using System.ComponentModel;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// The list comes from IsNull applied to the cell's own drop-down control and the column
        /// style's one. If that is not an iGDropDownList, the cell is left untouched. Matching
        /// compares upper-cased string forms: "ab" matches an item whose Value is "AB". If nothing
        /// matches, Value becomes null.
        /// </summary>
        public static void SetComboCellValue(xGrid Cr, int Fw, int Rw, object Vlu)
        {
            object l0 = Dalratra.Classes.Functions.IsNull(Cr.Cells[Rw, Fw].DropDownControl, Cr.Cols[Fw].CellStyle.DropDownControl);
            if (!(l0 is iGDropDownList))
                return;
            iGDropDownList l1 = (iGDropDownList)l0;
            foreach (iGDropDownListItem l2 in l1.Items)
            {
                if (Dalratra.Classes.Functions.CString(l2.Value).ToUpper() == Dalratra.Classes.Functions.CString(Vlu).ToUpper())
                {
                    Cr.Cells[Rw, Fw].Value = l2;
                    return;
                }
            }
            // This pass runs only when no item value matched, so a value match always wins over a
            // text match. A text match also copies the item's Value into Tag and its Text into the
            // cell text.
            foreach (iGDropDownListItem l3 in l1.Items)
            {
                if (Dalratra.Classes.Functions.CString(l3.Text).ToUpper() == Dalratra.Classes.Functions.CString(Vlu).ToUpper())
                {
                    Cr.Cells[Rw, Fw].Value = l3;
                    Cr.Cells[Rw, Fw].Tag = l3.Value;
                    Cr.Cells[Rw, Fw].Text = l3.Text;
                    return;
                }
            }
            Cr.Cells[Rw, Fw].Value = null;
        }
        public static void SetUnitCellValue(XtrEnterDataGrid Cr, int Rw, int Clw, XtrColInformations Tef, bool SearchAnyWay)
        {
            string[] l1;
            // For ItemUnits cards with the FilterSerial extra property set, a record selector is
            // shown, filtered by the row's ItemCart cell and PriceType. Otherwise a search keyed
            // on the row's Parametrs column either runs unconditionally or searches for the cell's
            // text.
            if (Tef.CardType == ICardType.ItemUnits && Dalratra.Classes.Functions.CBoolean(Cr.GetExtraProperties("FilterSerial")))
            {
                l1 = new FrmRecordSelector().ShowMe(Tef.CardType, Dalratra.Classes.Functions.CString(Cr["ItemCart",Rw]),Cr.GetExtraProperties("PriceType"));
            }
            else
            {
                Form l02 = Cr.MyForm;
                Dalratra.Controls.EnterDataDalratra.XtrSearchClass l2 = new Dalratra.Controls.EnterDataDalratra.XtrSearchClass(l02, Tef.CardType, l02.Name + Cr.Name, "",
                    Dalratra.Classes.CustomSecurityFilter.CardUsing);
                l2.SearchForID = Dalratra.Classes.Functions.CString(Cr[Tef.Parametrs, Rw]);
                if (SearchAnyWay)
                    l1 = l2.SearchThisAnyWay("", false, Cr.WindowKey);
                else
                    l1 = l2.SearchThis(Dalratra.Classes.Functions.CString(Cr.Cells[Rw, Clw].Text), false, Cr.WindowKey);
            }
            if (l1.Length > 0)
            {
                // Results fill rows downward: with Rw 3 and two results, rows 3 and 4 get l1[0]
                // and l1[1], and each row is recalculated and marked changed. With no results, the
                // cell gets ItemDefaultUint for the row's Parametrs value.
                for (Int32 l3 = Rw; l3 < l1.Length + Rw; l3++)
                {
                    Cr[Clw, l3] = l1[l3 - Rw];
                    RecalcRow(l3, Tef, Cr);
                    CheckNewRow(Cr);
                    Cr.SetCellValueChanged(l3, Clw);
                }
            }
            else
                Cr[Clw, Rw] = Dalratra.Classes.DatabaseValues.ItemDefaultUint(Dalratra.Classes.Functions.CString(Cr[Tef.Parametrs, Rw]));
        }
        // Its declaration was not in the tree: the grid whose search cell is being set (named as the code uses it).
        private static XtrEnterDataGrid searchCellGrid;
        public static bool SetSearchCellValue(XtrEnterDataGrid Cr, int Rw, int Clw, XtrColInformations Tef, bool SearchAnyWay)
        {
            searchCellGrid = Cr;
            string[] l1 = new string[] { };
            Form l2 = Cr.MyForm;
            // Tree-type cards search through FrmInputByTree, and only the card path hooks
            // OnBeforeStartSearch. On the card path, StringParametr4 has its parameters replaced,
            // and StringParametr1 becomes the search source when BoolParametr1 is set.
            if (Dalratra.Classes.DatabaseValues.GetDefultSearchType(Tef.CardType) == SearchType.Tree)
            {
                Dalratra.Forms.Tools.Messages.FrmInputByTree frmInputByTree = new Dalratra.Forms.Tools.Messages.FrmInputByTree(l2, Tef.CardType, l2.Name, "", Dalratra.Classes.CustomSecurityFilter.None);
                if (SearchAnyWay)
                    l1 = frmInputByTree.SearchThisAnyWay("", false);
                else
                    l1 = frmInputByTree.SearchThisAnyWay(Dalratra.Classes.Functions.CString(Cr.Cells[Rw, Clw].Text), false);
            }
            else
            {
                XtrSearchClass l01 = new XtrSearchClass(l2, Tef.CardType,
                    l2.Name + Cr.Name, ControlsLibraries.ReplaceParams(Tef.StringParametr4, Cr), Dalratra.Classes.CustomSecurityFilter.CardUsing);
                l01.SrcGrid = Cr;
                l01.BeforeStartSearch += new CancelEventHandler(OnBeforeStartSearch);
                if (Tef.BoolParametr1)
                    l01.SearchSource = Tef.StringParametr1;
                Dalratra.Classes.Statics.LastSearchInForm = searchCellGrid.MyForm;
                if (SearchAnyWay)
                    l1 = l01.SearchThisAnyWay("", true, Cr.WindowKey);
                else
                {
                    // Empty cell text skips the search, so l1 stays empty and the no-result branch
                    // below decides the return value.
                    if (!Dalratra.Classes.Functions.NoText(Cr.Cells[Rw, Clw].Text))
                        l1 = l01.SearchThis(Dalratra.Classes.Functions.CString(Cr.Cells[Rw, Clw].Text), true, Cr.WindowKey);
                }
            }
            bool l3 = false;
            if (l1.Length > 0)
            {
                Cr.NeedToSetChange = false;
                for (Int32 l5 = Rw; l5 < l1.Length + Rw; l5++)
                {
                    // A result equal to this fixed string is never written to the cell. That row
                    // is only recalculated, and NeedToSetChange is set true.
                    if (l1[l5 - Rw] != "100101010")
                    {
                        CancelCellEventArgs CF = new CancelCellEventArgs(l5, Clw);
                        CF.NewKey = l1[l5 - Rw];
                        // Each other key is first offered through SetSearchCellValueWillChange
                        // with NewKey, so a handler can cancel it.
                        Cr.SetSearchCellValueWillChange(CF);
                        // A cancelled change clears the cell and stops at once, so later results
                        // are never written and searchCellGrid is not cleared on this path.
                        if (!CF.Cancel)
                        {
                            Cr[Clw, l5] = l1[l5 - Rw];
                            // The row is recalculated only when the written key is non-empty.
                            if (!Dalratra.Classes.Functions.NoText(Cr[Clw, l5]))
                                RecalcRow(l5, Tef, Cr);
                            CheckNewRow(Cr);
                            l3 = true;
                        }
                        else
                        {
                            Cr[Clw, l5] = null;
                            return false;
                        }
                        Cr.NeedToSetChange = false;
                    }
                    else
                    {
                        RecalcRow(l5, Tef, Cr);
                        l3 = true;
                        CheckNewRow(Cr);
                        Cr.NeedToSetChange = true;
                    }
                    // Only rows after the starting row get AffectAfterValueChanged here and are
                    // added to ChangedRows when that list exists.
                    if (l5 > Rw)
                    {
                        Cr.AffectAfterValueChanged(l5, Clw);
                        if (Cr.ChangedRows != null)
                            Cr.ChangedRows.Add(l5);
                    }
                    // l3 is never reset, so once a row has been written or recalculated, every
                    // later iteration sets PauseEvents whenever the column has no RecalcCols.
                    if (l3)
                    {
                        if (Dalratra.Classes.Functions.NoText(Tef.RecalcCols))
                            Cr.PauseEvents = true;
                    }
                }
            }
            else
            {
                // A typed search with no result that differs from LastCellValue clears the cell,
                // recalculates the row, sets CancelNextCell and returns false. Otherwise the
                // cell's Value is cleared only when its Tag is null, and true is returned.
                if (!SearchAnyWay)
                    if (Dalratra.Classes.Functions.CString(Cr.LastCellValue) != Dalratra.Classes.Functions.CString(Cr.Cells[Rw, Clw].Text))
                    {
                        Cr[Clw, Rw] = null;
                        RecalcRow(Rw, Tef, Cr);
                        searchCellGrid = null;
                        Cr.CancelNextCell = true;
                        return false;
                    }
                if (Cr.Cells[Rw, Clw].Tag == null)
                    Cr.Cells[Rw, Clw].Value = null;
            }


            searchCellGrid = null;
            return true;
        }

        private static void OnBeforeStartSearch(object sender, CancelEventArgs e)
        {
            // Nothing is cancelled when no grid is stored or it has no current cell. Otherwise the
            // grid's check for the current cell decides.
            if (searchCellGrid != null)
                if (searchCellGrid.CurCell != null)
                    e.Cancel = searchCellGrid.CheckBeforeCellNotFountSearch(searchCellGrid.CurCell.RowIndex, searchCellGrid.CurCell.ColIndex);
        }

        /// <summary>
        /// Each placeholder from GetParams whose Value2 names a column is replaced with that row's
        /// cell string. The other names are collected, and GetCommand runs on the whole query once
        /// for each of them, so two unknown names call it twice.
        /// </summary>
        public static string ReplaceParams(XtrEnterDataGrid Tv, string Qr, Int32 Rw)
        {
            List<string> l4 = new List<string>();
            foreach (TowStringsValue l01 in StatementsTools.GetParams(Qr))
            {
                if (Tv.Cols.KeyExists(l01.Value2))
                    Qr = StatementsTools.Replace(Qr, l01.Value1, CellStringValue(Tv, Rw, l01.Value2));
                else
                    l4.Add(l01.Value2);
            }
            if (l4.Count > 0)
            {
                foreach (string l01 in l4)
                {
                    Qr = StatementsTools.GetCommand(Qr, Tv.MyForm);
                }
            }
            return Qr;
        }
    }
}
