/*
 * Turns the rows and columns of an xGrid into one HTML document and hands the finished string to
 * StoreTransferValue. The visible columns come from SelectionCols, and the selected cells come
 * from GetSelectedCells. When rows or several cells are selected, only those are written.
 * Otherwise every non-empty grid row is written, with alternating row colours. Check values are
 * written as translated marker terms, and every data cell carries the font, colour and background
 * taken from the cell, with the row or grid as fallback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// Builds the whole document in htmlHome by repeated concatenation and calls
        /// StoreTransferValue once, as the last step.
        /// </summary>
        public static void FullCopyGrid(xGrid Tv)
        {
            // Cell values that are true become the "Para" term and false ones the "In" term, so
            // check columns export as words instead of True/False.
            string strMarkerTextPara = Translator.Term("Para");
            string strMarkerTextIn = Translator.Term("In");
            
            int HeaderHeight = Tv.Header.Height;
            Color gfgpat = Color.Empty;
            // RowColorP is used for odd row indexes and RowColorD for even ones, each taken from
            // its own grid colour with AlteRowsColor given to Functions.IfNullColor as the
            // alternative.
            Color RowColorP = Functions.IfNullColor(Tv.MainRowsColor, Tv.AlteRowsColor);
            Color RowColorD = Functions.IfNullColor(Tv.SecRowsColor, Tv.AlteRowsColor);
            // In editable mode the literal text lands inside the head element, right after the
            // style block.
            string Editmode = Tv.EditableMode ? "Edit Mode Date" : "";
            StringBuilder SExport = new StringBuilder();
            string htmlHome = @"<html>" +
                                @"<head>" +
                                @"<title>Copy Grid</title>" +
                                @"<style type=""text/css"">" +
                                @"<!--" +
                                @"</style>" +
                                " " + Editmode +
                                @"</head>";
            // SelCols lists the columns to write, and each entry's IntKey is used as the column
            // index into Tv.Cols and Tv.Cells.
            List<IntAndInt> SelCols = SelectionCols(Tv);
            List<iGCell> SelCells = GetSelectedCells(Tv);
            // The styler's main colour is packed by Functions.BGR into an integer, which is
            // written as the body bgcolor value.
            int tableBC = Functions.BGR(Tv.myStyler.fStyleMainColor.R,
                                        Tv.myStyler.fStyleMainColor.G,
                                        Tv.myStyler.fStyleMainColor.B);
            
            // This snapshot is taken before the body tag is appended, so it holds no tag.
            // Later appends to SExport would not reach it.
            string strPERS2 = SExport.ToString();
            SExport.AppendFormat(@"<body bgcolor=""{0}"">", tableBC);
            // The body tag is copied from the builder into htmlHome, and all later output is
            // appended to htmlHome, not to SExport.
            htmlHome += SExport.ToString();
            string szBRL = "\"9\"";
            string HTMLBold = Functions.HexBGR(Tv.AttentionColor);
            string strCellText = "";
            // A single selected row with at most one selected cell also enters this branch, but
            // neither inner block runs, so only the head and body shell is stored.
            if (Tv.SelectedRows.Count > 0 || Tv.SelectedCells.Count > 1)
            {
                iGSelectedRowsCollection SelRows = Tv.SelectedRows;
                // Several selected rows are written as a header table plus one table per row. This
                // block and the cell block below can both run for the same call.
                if (SelRows.Count > 1)
                {
                    // HeaderHeight is used as the table border width and, on the first column
                    // only, as the text of the leading th cell.
                    htmlHome += "<table width=\"100%\" border=\"" + HeaderHeight.ToString() + "\" align=\"center\" cellpadding=\"2\" cellspacing=\"0\">";
                    for (int fCol = 0; fCol < SelCols.Count; fCol++)
                    {
                        htmlHome += "<tr bgcolor=\"#FFFFFF\">";
                        // Only the first column gets a th, so each table has one leading header
                        // cell, and each column then gets its own tr.
                        if (fCol < 1)
                            htmlHome += "<th class=\"td1\">" + HeaderHeight.ToString();
                        htmlHome += "<td valign=" + szBRL + " class=\"tdHeader\" width=\"" +
                                    Tv.Cols[SelCols[fCol].IntKey].Width.ToString() + "\">" + strPERS2 +
                                    "<font size=\"" + Tv.Font.Size.ToString("#0") + "\" color=\"" +
                                    Functions.HexBGR(Tv.ForeColor) + "\" face=\"" + Tv.Font.Name +
                                    "\"><font color=\"" + HTMLBold + "\"><font color=\"" + HTMLBold +
                                    "\"><font color=\"" + HTMLBold + "\"><font color=\"" + HTMLBold +
                                    "\"><span style=\"background-color:" + strPERS2 + "\">" + strPERS2 + "<b>" +
                                    Functions.CString(Tv.Cols[SelCols[fCol].IntKey].Text) +
                                    "</b></span></font></font></font></font></font></td>";
                    }
                    htmlHome += "</table>";

                    // Rows are written in the order of the SelectedRows collection, and RowIdx
                    // maps each one back to the grid's row index.
                    for (int fRow = 0; fRow < SelRows.Count; fRow++)
                    {
                        int RowIdx = SelRows[fRow].Index;
                        htmlHome += "<table width=\"100%\" border=\"" + HeaderHeight.ToString() + "\" align=\"center\">" +
                                    strPERS2 + "\r\n";
                        for (int fCol = 0; fCol < SelCols.Count; fCol++)
                        {
                            // Here a value becomes a marker only for Check-type cells with a
                            // non-null value. Any other cell is turned into text by
                            // Functions.CString.
                            if (Tv.Cells[RowIdx, SelCols[fCol].IntKey].Type == iGCellType.Check &&
                                Tv.Cells[RowIdx, SelCols[fCol].IntKey].Value != null)
                                strCellText = Convert.ToBoolean(Tv.Cells[RowIdx, SelCols[fCol].IntKey].Value) ? strMarkerTextPara : strMarkerTextIn;
                            else
                                strCellText = Functions.CString(Tv.Cells[RowIdx, SelCols[fCol].IntKey].Value);

                            htmlHome += "<tr bgcolor=\"#FFFFFF\">";
                            if (fCol < 1)
                                htmlHome += "<th class=\"td1\">" + Tv.Rows[RowIdx].Height.ToString();

                            // Size, colour and face come from the cell font and colour, with the
                            // grid's own values as fallback. The "#0" format rounds the size to a
                            // whole number, so 8.25 becomes "8". The background falls back from
                            // the cell to the row.
                            htmlHome += "<td valign=" + szBRL + " class=\"td_data\"><font size=\"" +
                                        Functions.IfNullFont(Tv.Cells[RowIdx, SelCols[fCol].IntKey].Font,
                                            Tv.Font).Size.ToString("#0") + "\" color=\"" +
                                        Functions.HexBGR(Functions.IfNullColor(Tv.Cells[RowIdx,
                                            SelCols[fCol].IntKey].ForeColor, Tv.ForeColor)) + "\" face=\"" +
                                        Functions.IfNullFont(Tv.Cells[RowIdx, SelCols[fCol].IntKey].Font,
                                            Tv.Font).Name + "\"><font color=\"" + HTMLBold + "\"><font color=\"" +
                                        HTMLBold + "\"><font color=\"" + HTMLBold + "\"><font color=\"" + HTMLBold +
                                        "\"><span style=\"background-color:" +
                                        Functions.HexBGR(Functions.IfNullColor(Tv.Cells[RowIdx,
                                            SelCols[fCol].IntKey].BackColor, Tv.Rows[RowIdx].BackColor)) + "\">" +
                                        strPERS2 + "<b>" + strCellText +
                                        "</b></span></font></font></font></font></font></td>";
                        }

                        htmlHome += "</table>";
                    }
                }

                // Selected cells are written as plain text lines, not as a table, with one line
                // per grid row.
                if (SelCells.Count > 1)
                {
                    int InR = -1;
                    bool iBr = false;
                    for (int R = 0; R < SelCells.Count; R++)
                    {
                        // A new line starts only when the row index rises above the last one seen.
                        // With cells in rows 2, 2 and 3 holding a, b and c, the output is "a -
                        // b<br>c". A cell whose row index is lower stays on the current line.
                        if (InR < SelCells[R].RowIndex)
                        {
                            if (InR > -1)
                                htmlHome += "<br>";

                            InR = SelCells[R].RowIndex;
                            iBr = false;
                        }
                        // iBr is false only for the first cell of a line, so the " - " separator
                        // goes between values and never before the first one.
                        htmlHome += (iBr ? " - " : "") + Functions.CString(SelCells[R].Value);
                        iBr = true;
                    }
                }
            }
            else
            {
                // With no selection, the header table is built exactly as in the several-rows
                // case.
                htmlHome += "<table width=\"100%\" border=\"" + HeaderHeight.ToString() + "\" align=\"center\" cellpadding=\"2\" cellspacing=\"0\">";
                for (int fCol = 0; fCol < SelCols.Count; fCol++)
                {
                    htmlHome += "<tr bgcolor=\"#FFFFFF\">";
                    if (fCol < 1)
                        htmlHome += "<th class=\"td1\">" + HeaderHeight.ToString();
                    htmlHome += "<td valign=" + szBRL + " class=\"tdHeader\" width=\"" +
                                Tv.Cols[SelCols[fCol].IntKey].Width.ToString() + "\">" + strPERS2 +
                                "<font size=\"" + Tv.Font.Size.ToString("#0") + "\" color=\"" +
                                Functions.HexBGR(Tv.ForeColor) + "\" face=\"" + Tv.Font.Name +
                                "\"><font color=\"" + HTMLBold + "\"><font color=\"" + HTMLBold +
                                "\"><font color=\"" + HTMLBold + "\"><font color=\"" + HTMLBold +
                                "\"><span style=\"background-color:" + strPERS2 + "\">" + strPERS2 + "<b>" +
                                Functions.CString(Tv.Cols[SelCols[fCol].IntKey].Text) +
                                "</b></span></font></font></font></font></font></td>";
                }
                
                htmlHome += "</table>";

                // Every grid row is visited, so the colour parity below follows the grid index
                // even when empty rows are skipped.
                for (int fRow = 0; fRow < Tv.Rows.Count; fRow++)
                {
                    // Row 0 gets RowColorD and row 1 gets RowColorP, alternating from there.
                    gfgpat = fRow % 2 > 0 ? RowColorP : RowColorD;
                    // IsNotEmptyRow decides whether a row is written at all. Rows that fail the
                    // test add nothing to the output.
                    if (IsNotEmptyRow(fRow, Tv))
                    {
                        htmlHome += "<table width=\"100%\" border=\"" + HeaderHeight.ToString() + "\" align=\"center\">" +
                                    strPERS2 + "\r\n";
                        for (int fCol = 0; fCol < SelCols.Count; fCol++)
                        {
                            // In this branch any boolean value becomes a marker, whatever the cell
                            // type.
                            if (Tv.Cells[fRow, SelCols[fCol].IntKey].Value is bool)
                                strCellText = Convert.ToBoolean(Tv.Cells[fRow, SelCols[fCol].IntKey].Value) ? strMarkerTextPara : strMarkerTextIn;
                            else
                                strCellText = Functions.CString(Tv.Cells[fRow, SelCols[fCol].IntKey].Value);

                            htmlHome += "<tr bgcolor=\"#FFFFFF\">";
                            if (fCol < 1)
                                htmlHome += "<th class=\"td1\">" + Tv.Rows[fRow].Height.ToString();

                            // The background falls back in three steps: the cell colour first,
                            // then the row colour, then the alternating colour gfgpat.
                            htmlHome += "<td valign=" + szBRL + " class=\"td_data\"><font size=\"" +
                                        Functions.IfNullFont(Tv.Cells[fRow, SelCols[fCol].IntKey].Font,
                                            Tv.Font).Size.ToString("#0") + "\" color=\"" +
                                        Functions.HexBGR(Functions.IfNullColor(Tv.Cells[fRow,
                                            SelCols[fCol].IntKey].ForeColor, Tv.ForeColor)) + "\" face=\"" +
                                        Functions.IfNullFont(Tv.Cells[fRow, SelCols[fCol].IntKey].Font,
                                            Tv.Font).Name + "\"><font color=\"" + HTMLBold + "\"><font color=\"" +
                                        HTMLBold + "\"><font color=\"" + HTMLBold + "\"><font color=\"" + HTMLBold +
                                        "\"><span style=\"background-color:" +
                                        Functions.HexBGR(Functions.IfNullColor(Tv.Cells[fRow,
                                            SelCols[fCol].IntKey].BackColor,
                                            Functions.IfNullColor(Tv.Rows[fRow].BackColor, gfgpat))) + "\">" +
                                        strPERS2 + "<b>" + strCellText +
                                        "</b></span></font></font></font></font></font></td>";
                        }

                        htmlHome += "</table>";
                    }
                }
            }
            
            // The closing tags are added on every path, including the one where no table was
            // written.
            htmlHome += "</body></html>";
            StoreTransferValue(htmlHome);
        }
    }
}
