/*
 * Checks whether grid cells and rows hold usable data, decides whether an entry row can be saved,
 * and loads rows into the grid from a query it builds. DataInCellValue judges one cell by its
 * column type and may fill an empty cell from the column's EmptyValueControl and recalculate the
 * row; RowReadyDataCount and RowIsreadyForSave call it for each tagged column. NoCellValue judges
 * emptiness per cell, and the IsNotEmptyRow overloads scan a row with it. The ShowGridData
 * overloads pass defaults down to the six-argument one, which builds the query text, fetches a
 * DataTable, calls SetDataWillBeload and hands the table to another ShowGridData overload.
 */
using System;
using System.Data;
using System.Management;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {

        #region Data in cell

        /// <summary>
        /// Returns false only for a missing value in a SearshData, Como, Date, Text, Script or
        /// FolderBrowser column, or in a Number or ItemUnit column under the rules below; every
        /// other type returns true. It can change the grid, because an empty cell may be filled
        /// from EmptyValueControl and then RecalcRow runs.
        /// </summary>
        public static bool DataInCellValue(XtrEnterDataGrid Cr, int Rw, int Clx, XtrColInformations Tef)
        {
            switch (Tef.ColType)
            {
                case XtrColType.SearshData:
                case XtrColType.Como:
                    // An empty text value counts as present once EmptyValueControl, read as an
                    // XtrSearchData, offers a non-empty default that is written into the cell.
                    if (Cr.Cells[Rw, Clx].Value.NoText())
                    {
                        if (Tef.EmptyValueControl != null)
                        {
                            XtrSearchData Gn = (XtrSearchData)Tef.EmptyValueControl;
                            if (Gn.Value.Length > 0)
                            {
                                WriteValue(Cr, Rw, Clx, Gn.Value);
                                RecalcRow(Rw, Tef, Cr);
                                return true;
                            }
                        }
                        return false;
                    }
                    return true;
                case XtrColType.Date:
                    // Date columns have no default fill, so empty text always fails.
                    if (Cr.Cells[Rw, Clx].Value.NoText()) return false;
                    return true;
                case XtrColType.NumberView:
                    // NumberView fills an empty cell from a positive default but then breaks to
                    // the final return true, so it never fails.
                    if (Cr.Cells[Rw, Clx].Value.NoNumber())
                    {
                        if (Tef.EmptyValueControl != null)
                        {
                            XtrDataNumber Vgcn = (XtrDataNumber)Tef.EmptyValueControl;
                            if (Vgcn.Value > 0)
                            {
                                WriteValue(Cr, Rw, Clx, Vgcn.Value);
                                RecalcRow(Rw, Tef, Cr);
                            }
                        }
                    }
                    break;
                case XtrColType.Number:
                case XtrColType.ItemUnit:
                    // Zero and negative values take this branch. For example, -3 with
                    // BoolParametr2 set passes at once, while 0 tries the default value and then
                    // the IsNeeded rule.
                    if (Cr.Cells[Rw, Clx].Value.CNumber() <= 0)
                    {
                        if (Tef.BoolParametr2 && Cr.Cells[Rw, Clx].Value.CNumber() < 0) return true;
                        if (Tef.EmptyValueControl != null)
                        {
                            XtrDataNumber Vgcn = (XtrDataNumber)Tef.EmptyValueControl;
                            if (Vgcn.Value > 0)
                            {
                                WriteValue(Cr, Rw, Clx, Vgcn.Value);
                                RecalcRow(Rw, Tef, Cr);
                                return true;
                            }
                        }
                        // A needed column with no default can still pass when StringParametr3
                        // names another column whose cell holds a number. A column that is not
                        // needed falls through to return true.
                        if (Tef.IsNeeded)
                        {
                            if (!Tef.StringParametr3.NoText())
                            {
                                if (Cr.Cells[Rw, Tef.StringParametr3].Value.NoNumber()) return false;
                            }
                            else return false;
                        }
                    }
                    else
                    {
                        return true;
                    }

                    break;
                case XtrColType.Text:
                case XtrColType.Script:
                case XtrColType.FolderBrowser:
                    if (Cr.Cells[Rw, Clx].Value.NoText())
                    {
                        return false;
                    }
                    return true;
                case XtrColType.Function:
                case XtrColType.ReadOnlyFunction:
                case XtrColType.CheckBox:
                case XtrColType.MultiChoices:
                case XtrColType.SearchOnly:
                case XtrColType.SearchNumber:
                    break;
            }
            return true;
        }

        /// <summary>
        /// Disabled columns always count as empty. Untagged columns and most typed columns are
        /// tested as text, while Number and ItemUnit columns are tested as numbers.
        /// </summary>
        public static bool NoCellValue(int Rw, int Cx, xGrid Tv)
        {
            if (Tv.Cols[Cx].CellStyle.Enabled == TenTec.Windows.iGridLib.iGBool.False) return true;
            else if (Tv.Cols[Cx].Tag.NoText()) return Tv.Cells[Rw, Cx].Value.NoText();
            else
            {
                if (Tv.Cols[Cx].Tag is XtrColInformations)
                {
                    XtrColInformations Cfr = (XtrColInformations)Tv.Cols[Cx].Tag;
                    switch (Cfr.ColType)
                    {
                        case XtrColType.SearshData:
                            return Tv.Cells[Rw, Cx].Value.NoText();
                        case XtrColType.Number:
                        case XtrColType.ItemUnit:
                            return Tv.Cells[Rw, Cx].Value.NoNumber();
                        default:
                            return Tv.Cells[Rw, Cx].Value.NoText();
                    }
                }
                else return Tv.Cells[Rw, Cx].Value.NoText();
            }
        }

        public static bool IsNotEmptyRow(int Rw, xGrid Tv)
        {
            int LimRow = 0;
            // A leading column headed "xcode" is skipped. A grid with that column alone is
            // reported as empty.
            if (Tv.Cols[0].Text.Equals("xcode")) LimRow = 1;
            if (Tv.Cols.Count <= LimRow) return false;
            else
            {
                for (int Lmx = LimRow; Lmx < Tv.Cols.Count; Lmx++)
                {
                    if (!NoCellValue(Rw, Lmx, Tv)) return true;
                }
                return false;
            }
        }

        public static bool IsNotEmptyRow(int Rw, XtrEditableGrid Tv)
        {
            // In new-row mode with a record guide field, a row with no Key and a Level other than
            // 1 counts as empty whatever its cells hold.
            if (Tv.ActiveNewRowEvent && Tv.RecordGuideField.Length > 0 && Tv.Rows[Rw].Key.NoText() && Tv.Rows[Rw].Level != 1) return false;
            int LimRow = 0;
            if (Tv.ShowNumbers) LimRow = 1;
            if (Tv.Cols.Count <= LimRow) return false;
            else
            {
                for (int Lmx = LimRow; Lmx < Tv.Cols.Count; Lmx++)
                {
                    if (!NoCellValue(Rw, Lmx, Tv)) return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Returns the ready count in SecondNumber. If a needed column fails after at least one
        /// column passed, ThirdNumber and Text give that column's index and header, and FirstNumber
        /// stays 0. If a needed column fails before any column passed, FirstNumber is 1. If no
        /// needed column fails, FirstNumber equals SecondNumber. For example, with A passing and
        /// needed B empty, the result is (0, 1, index of B, header of B). Columns without an
        /// XtrColInformations tag are ignored.
        /// </summary>
        public static ThreeIntsAndString RowReadyDataCount(int Rw, XtrEnterDataGrid Tv)
        {
            ThreeIntsAndString Rtz = new ThreeIntsAndString(0, 0, -1, "");
            int LimRow = 0;
            if (Tv.ShowNumbers) LimRow = 1;
            if (Tv.Cols.Count <= LimRow) return Rtz;
            else
            {
                for (int Lmx = LimRow; Lmx < Tv.Cols.Count; Lmx++)
                {
                    if (Tv.Cols[Lmx].Tag is XtrColInformations)
                    {
                        XtrColInformations Cfr = (XtrColInformations)Tv.Cols[Lmx].Tag;
                        if (DataInCellValue(Tv, Rw, Lmx, Cfr))
                            Rtz.SecondNumber = Rtz.SecondNumber + 1;
                        else
                        {
                            if (Cfr.IsNeeded)
                            {
                                if (Rtz.SecondNumber > 0)
                                {
                                    Rtz.ThirdNumber = Lmx;
                                    Rtz.Text = Tv.Cols[Lmx].Text;
                                    return Rtz;
                                }
                                else
                                {
                                    Rtz.SecondNumber = 0;
                                    Rtz.FirstNumber = 1;
                                    return Rtz;
                                }
                            }
                        }
                    }
                }
                Rtz.FirstNumber = Rtz.SecondNumber;
                return Rtz;
            }
        }

        /// <summary>
        /// Any failing needed column rejects the row. Otherwise at least one tagged column must
        /// pass. Because DataInCellValue returns true for many column types, OkValues counts those
        /// columns as well.
        /// </summary>
        public static bool RowIsreadyForSave(int Rw, XtrEnterDataGrid Tv)
        {
            int LimRow = 0;
            int OkValues = 0;
            if (Tv.ShowNumbers) LimRow = 1;
            if (Tv.Cols.Count <= LimRow) return false;
            else
            {
                for (int Lmx = LimRow; Lmx < Tv.Cols.Count; Lmx++)
                {
                    if (Tv.Cols[Lmx].Tag is XtrColInformations)
                    {
                        XtrColInformations Cfr = (XtrColInformations)Tv.Cols[Lmx].Tag;
                        if (DataInCellValue(Tv, Rw, Lmx, Cfr))
                            OkValues++;
                        else
                        {
                            if (Cfr.IsNeeded)
                            {
                                return false;
                            }
                        }
                    }
                }
                return OkValues > 0;
            }
        }


        #endregion

        #region GridShowData

        public static void ShowGridData(XtrEnterDataGrid Tv, string MainGuide)
        {
            ShowGridData(Tv, null, MainGuide);
        }

        public static void ShowGridData(XtrEnterDataGrid Tv, TBReader HRd, string MainGuide)
        {
            ShowGridData(Tv, HRd, MainGuide, Tv.ExtraOnShowStatement);
        }

        public static void ShowGridData(XtrEnterDataGrid Tv, TBReader HRd, string MainGuide, string ExtrCndt)
        {
            ShowGridData(Tv, HRd, MainGuide, ExtrCndt, "", false);
        }

        public static void ShowGridData(XtrEnterDataGrid Tv, TBReader HRd, string MainGuide, string ExtrCndt, string OrderField, bool DescOrder)
        {
            // An empty MainGuide stops loading unless AllowShowDataWithoutCondition is set.
            if (MainGuide.NoText())
            {
                if (!Tv.AllowShowDataWithoutCondition) return;
            }
            // Only a condition longer than one character gets the " And " prefix.
            if (ExtrCndt.Length > 1) ExtrCndt = " And " + ExtrCndt;
            if (Tv.AutoLoadData)
            {

                // The table field tested with "<>0" at the end of the query comes from
                // CustomShowSource or SaveinTable through IsEmpty.
                string SaveInTable = Tv.CustomShowSource.IsEmpty(Tv.SaveinTable);

                if (Tv.BalanceInfo != null)
                {
                    // Both the BalanceInfo column (Value2) and "nprocess" must exist, and one of
                    // them must be visible, before Value1 replaces the field.
                    if (Tv.Cols.KeyExists(Tv.BalanceInfo.Value.Value2) && Tv.Cols.KeyExists("nprocess"))
                    {

                        if (Tv.BalanceInfo != null && (Tv.Cols[Tv.BalanceInfo.Value.Value2].Visible || Tv.Cols["nprocess"].Visible))
                            SaveInTable = Tv.BalanceInfo.Value.Value1;
                    }
                }
                string StTz = "";
                // A "<<" in MainField is replaced by MainGuide, but only after position 0; one at
                // the start falls through to the comma-splitting branch.
                if (Tv.MainField.IndexOf("<<") > 0)
                {
                    StTz = Tv.MainField.Replace("<<", MainGuide);
                }
                else if (!MainGuide.NoText())
                {
                    // Each non-empty field is matched to MainGuide and joined with "or". For
                    // example, MainField "a,b" with MainGuide 7 becomes " (a = 7 or b = 7) ".
                    string[] IndFields = Tv.MainField.Split(',');
                    for (int Lmn = 0; Lmn < IndFields.Length; Lmn++)
                    {
                        string Fld = IndFields[Lmn];
                        if (Fld.Length > 0)
                        {
                            if (StTz.Length > 0) StTz = StTz + " or ";
                            StTz = StTz + Fld + " = " + MainGuide + "";
                        }
                    }
                }
                if (!StTz.NoText()) StTz = " (" + StTz + ") ";
                if (!Tv.ExtraDataCondition.NoText())
                {
                    if (!StTz.NoText()) StTz = StTz + " And ";
                    StTz = StTz + " (" + Tv.ExtraDataCondition + ") ";
                }
                // A leading " and " is added because the text is appended after the statement from
                // GetShowStatement.
                if (!StTz.NoText()) StTz = " and " + StTz;
                // Rows are ordered by xcode unless another field is given, with " desc" appended
                // on request.
                if (OrderField.NoText()) OrderField = "xcode";
                if (DescOrder) OrderField = OrderField + " desc";
                string St = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetShowStatement(Tv, HRd) + StTz + ExtrCndt + " and " + SaveInTable + " <>0 Order By " + OrderField;
                // Any "<<" still left in the statement is replaced by the CurrentGuide of the form
                // that holds the grid, which is cast to DataForm.
                if ((St.IndexOf("<<") > -1)) St = St.Replace("<<", "" + ((DataForm)Tv.FindForm()).CurrentGuide + "");
                DataTable Dt = St.GetTable(Tv.InDataType);
                // SetDataWillBeload runs before the rows are loaded.
                Tv.SetDataWillBeload();
                ShowGridData(Tv, Dt);
            }
        }

        #endregion

        /// <summary>
        /// Removes every row, then SetRowsCount restores the MinRowsCount blank rows.
        /// </summary>
        public static void PrepareGridForNewRecord(XtrEnterDataGrid Tv)
        {
            Tv.Rows.Clear();
            SetRowsCount(Tv.MinRowsCount, Tv);
        }

    }

}
