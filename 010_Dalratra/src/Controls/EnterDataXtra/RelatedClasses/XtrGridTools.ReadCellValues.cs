/*
 * Reads typed values out of grid cells, with the column Tag holding an XtrColInformations that
 * decides how each cell is read. ReadValue switches on the column type and takes the value from
 * the cell's Value, Tag, BackColor or an attached empty-value control. CellStringValue turns that
 * result into display text, and ReadComboCell reads drop-down cells from any iGrid. The overloads
 * that take a column name look up the column index and pass it on.
 */
using System;
using System.Linq;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using TALNEVAN.EmployeeController;

#region ((( Start Controls Dependent : CSLanguageConverter :)))

#endregion

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        #region Special Methods
        public static string CellStringValue(XtrEnterDataGrid Cr, int Rw, string Clu)
        {
            // Looks up the column index from its name and passes it to the index overload.
            return CellStringValue(Cr, Rw, Cr.Cols[Clu].Index);
        }

        public static string CellStringValue(XtrEnterDataGrid Cr, int Rw, int Clu)
        {
            
            var O = Cr.Cols[Clu].Tag;
            string Ef = "";

            // A column with no tag text gives an empty string. Any other tag must be an
            // XtrColInformations for the cast below.
            if (Functions.NoText(O))
            {
                return "";
            }

            var TefX = (XtrColInformations)O;

            switch (TefX.ColType)
            {
                case XtrColType.Number:
                    return Functions.CString(ReadValue(Cr,Rw, Clu, TefX));
                default:
                    Ef = Functions.CString(ReadValue( Cr, Rw, Clu, TefX));
                    // Empty text becomes the result of "none".ToUpper(). Other text is padded with
                    // one space on each side. Number columns return earlier, unpadded.
                    Ef = ((Functions.NoText(Ef))? ("none".ToUpper()) : (" " + Ef + " "));
                    return Ef;
            }
        }

        public static object ReadComboCell(iGrid Tv, int Rw, string Clu)
        {
            return ReadComboCell(Tv, Rw, Tv.Cols[Clu].Index);
        }

        public static object ReadComboCell(iGrid Tv, int Rw, int Clu)
        {
            object Ef=null;
            // Value and Tag are combined through Functions.IsNull. If the result is an
            // iGDropDownListItem, its Value is returned instead of the item itself.
            object X = Functions.IsNull(Tv.Cells[Rw, Clu].Value, Tv.Cells[Rw, Clu].Tag);
            if (!(X is iGDropDownListItem))

                Ef = X;
            else
                Ef = ((iGDropDownListItem)X).Value;
            return Ef;
        }
        public static object ReadValue(XtrEnterDataGrid Cr, int Rw, int Clu)
        {
            var  O = Cr.Cols[Clu].Tag;

            // Columns without XtrColInformations return the cell's Tag unchanged.
            if (!(O is XtrColInformations)) return Cr.Cells[Rw, Clu].Tag;

            var TefX = (XtrColInformations)O;

            return ReadValue(Cr, Rw, Clu, TefX);
        }

        public static object ReadValue(XtrEnterDataGrid Cr, int Rw, int Clu, XtrColInformations Tef)
        {
            // Unless the grid's BreakForInternalTasks is set, a column with a non-empty
            // ReplaceValue always reads as null.
            if (!(Cr.BreakForInternalTasks) && !(Functions.NoText(Tef.ReplaceValue))) return null;

            object Ef = "";

            switch (Tef.ColType)
            {
                case XtrColType.Color:
                    // Color columns keep their value in the cell's BackColor, not in Value.
                    return Cr.Cells[Rw, Clu].BackColor;
                case XtrColType.Como:
                    Ef = Cr.Cells[Rw, Clu].Value;
                    // For combo columns an empty Value falls back to the drop-down item stored in
                    // the cell Tag.
                    if (Functions.NoText(Ef))
                    {
                        if (Cr.Cells[Rw, Clu].Tag is iGDropDownListItem)
                            Ef = ((iGDropDownListItem)Cr.Cells[Rw, Clu].Tag).Value;
                    }
                    return Ef;

                case XtrColType.SearshData:
                    Ef = Cr.Cells[Rw, Clu].Value;
                    if (Functions.NoText(Ef))
                    {
                        // An empty search cell takes the value of the column's XtrSearchData
                        // empty-value control, if one is set.
                        if (Tef.EmptyValueControl != null) Ef = ((XtrSearchData)(object)Tef.EmptyValueControl).Value;
                    }
                    return Ef;

                case XtrColType.Date:
                case XtrColType.TimeAndDate:
                case XtrColType.TimeOnly:
                    return Cr.Cells[Rw, Clu].Value;

                case XtrColType.Number:
                case XtrColType.NumberView:
                    // Numbers are tried in order: cell Value, then cell Tag, then the
                    // XtrDataNumber empty-value control. Each step runs only when the previous one
                    // gave no number.
                    Ef = Functions.CNumber(Cr.Cells[Rw, Clu].Value);
                    if (Functions.NoNumber(Ef))
                        Ef = Functions.CNumber(Cr.Cells[Rw, Clu].Tag);
                    if (Functions.NoNumber(Ef))
                    {
                        if (Tef.EmptyValueControl != null) Ef = ((XtrDataNumber)(object)Tef.EmptyValueControl).Value;
                    }
                    return Ef;
                case XtrColType.ItemUnit:
                    return Cr.Cells[Rw, Clu].Value;
                    
                case XtrColType.MultiChoices:
                    // MultiChoices returns the index of the drop-down item whose value text equals
                    // the Tag text. For example, with items "A", "B", "C" and Tag "B" it returns
                    // 1. It returns -1 when nothing matches and null when the Tag is empty.
                    if (Functions.NoText(Cr.Cells[Rw, Clu].Tag)) return null;

                    var TimcRead = (iGDropDownList)(object)(Cr.Cols[Clu].CellStyle.DropDownControl);
                    for (int i = 0; i < TimcRead.Items.Count; i++)
                    {
                        if ((Functions.CString(TimcRead.Items[i].Value) == Functions.CString(Cr.Cells[Rw, Clu].Tag)))
                            return i ;
                    }
                    return -1;
                case XtrColType.Text:
                case XtrColType.Image:
                    return Cr.Cells[Rw, Clu].Value;

                default:
                    // Any other column type returns the cell's Tag.
                    return Cr.Cells[Rw, Clu].Tag;
            }

        }
        #endregion
    }
}
