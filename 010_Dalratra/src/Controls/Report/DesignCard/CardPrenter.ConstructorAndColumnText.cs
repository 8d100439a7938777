/*
 * Turns grid rows into printable card text and sets up the print state that the rest of the
 * partial class relies on. The constructor sets every paging, layout and drawing field to a known
 * default before any printing starts. GetColumnText reads one grid cell through the column's
 * equation settings in two stages: it first builds raw text or a number, then formats the result
 * as a number or as a string. GetSerialsText and DrawRotatedImage are small helpers for serial
 * lists and image drawing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Text;
using TenTec.Windows.iGridLib;

using Dalratra;
using Dalratra.Classes;
using Dalratra.Properties;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class CardPrenter : PrintDocument
    {
        public CardPrenter()
        {
            // Counters start at fixed values: printCopies, rowStep and PrintingIndex at 1,
            // previousIndex at -1 and the paging counters at zero, with empty lists and strings in
            // place of nulls where a collection is needed.
            MinusText = "";
            previousIndex = -1;
            PrintingIndex = 1;
            GridCondition = new List<Strings5AndInt>();
            selectedIndexes = null;
            CardGuide = "";
            CardID = 0;
            IsOldForm = true;
            isPrinting = false;
            hasPendingPage = false;
            SourceIsGrid = false;
            printCopies = 1;
            columnOffset = 0;
            rowStep = 1;
            CurrentRecord = 0;
            isFirstPage = false;
            isLastPage = false;
            leftOffset = 0;
            rightOffset = 0;
            OverOnLeft = 0;
            recordOffset = 0;
            CurrentPage = 0;
            dataTable = new DataTable();
            nextRowIndex = 0;
            columnCount = 0;
            CurrentCols = new List<eColInfo>();
            groupLevel = 0;
            lastGridId = "";
            PagesCount = 0;
            headerColor = Color.Empty;
            borderColor = Color.Empty;
            headerBrush = Brushes.Black;
            textBrush = Brushes.Black;
            showBorders = true;
            showGrid = true;
            showTotals = false;
            footerText = "";
            fieldNames = null;
            sourceGrid = null;
            isExporting = false;
            lineHeight = 0;
            isMultiPage = false;
            // Both fonts use the same family name from the string table: 10 pt for headers and 9
            // pt for the body.
            headerFont = new Font(StringTable.StringTable.GetString2(1246), 10f);
            bodyFont = new Font(StringTable.StringTable.GetString2(1246), 9f);
            centerFormat = new StringFormat();
            textFormat = new StringFormat();
            borderPen = new Pen(Brushes.Black);
            gridPen = new Pen(Brushes.Black);
            currentLine = 0;
            lastValue = "";
            pageBreakIndex = 0;
            printPageHandler += OnPrintPage;
        }

        void OnPrintPage(object sender, PrintPageEventArgs e)
        {
        }
        void OnCardEvent(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Returns false instead of throwing when rotating or drawing fails, so the caller can
        /// carry on with the rest of the card.
        /// </summary>
        bool DrawRotatedImage(Image b, Rectangle r, Graphics g, bool IsDesignMode)
        {
            try
            {
                // RotateFlip changes the passed image itself, so each design-mode call turns the
                // caller's image another 90 degrees.
                if (IsDesignMode)
                    b.RotateFlip(RotateFlipType.Rotate90FlipNone);
                g.DrawImage(b, r);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Any ValueType other than EquationByParameter or Equation returns an empty string at once
        /// and skips the formatting stage.
        /// </summary>
        string GetColumnText(eColInfo col, int rowIndex, XtrEnterDataGrid grid)
        {
            string result = "";
            string text = "";
            double number = 0d;
            switch (col.ValueType)
            {
                case ValueColType.EquationByParameter:
                    // Builds a call string only when FunName passes the StartsWith flag test,
                    // MainParamtrCol is not empty and it lacks the 45772 token. Each
                    // comma-separated parameter name is read from the current row and wrapped on
                    // both sides by the 1378 token.
                    if (ShapeLibrary.HasFlag(col.FunName, StringTable.StringTable.GetString2(826274), ShapeLibrary.StartsWith)
                        && !Functions.NoText(col.MainParamtrCol)
                        && col.MainParamtrCol.IndexOf(StringTable.StringTable.GetString2(45772)) < 0)
                    {
                        text = StringTable.StringTable.GetString2(663858) + col.FunName + StringTable.StringTable.GetString2(1402);
                        string[] paramNames = col.MainParamtrCol.Split(new char[] { ',' });
                        foreach (string paramName in paramNames)
                            text = text + StringTable.StringTable.GetString2(1378) + Functions.CString(grid[paramName, rowIndex]) + StringTable.StringTable.GetString2(1378);
                        text = text + StringTable.StringTable.GetString2(8254);
                    }
                    else
                    {
                        // Otherwise FunName names a grid column. A non-empty value is put in place
                        // of the 45772 token in MainParamtrCol, after the 8178 token has been
                        // swapped for the 1378 token. An empty cell leaves text empty.
                        text = Functions.CString(grid[col.FunName, rowIndex]);
                        if (text.Length > 0)
                            text = col.MainParamtrCol.Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)).Replace(StringTable.StringTable.GetString2(45772), text);
                    }
                    break;
                case ValueColType.Equation:
                    // The control's Value1 becomes the starting text, even when MainParamtrCol is
                    // too short for the steps below to run.
                    if (col.RtlControl != null)
                        text = Functions.GetValue(col.RtlControl).Value1;
                    if (col.MainParamtrCol.Length > 1)
                    {
                        if (col.RtlControl != null)
                        {
                            // IndexOf must be greater than zero, so a 12116 token at the very
                            // start of the template does not select this path.
                            if (col.MainParamtrCol.IndexOf(StringTable.StringTable.GetString2(12116)) > 0)
                            {
                                number = grid.GetNumber(rowIndex, col.FunName);
                                text = col.MainParamtrCol.Replace(StringTable.StringTable.GetString2(12116), number.ToString()).Replace(StringTable.StringTable.GetString2(1378), "").Replace(StringTable.StringTable.GetString2(45772), text);
                                number = Functions.GetNumber(text, DataAccessingType.Server);
                            }
                            else
                            {
                                // Here the evaluated template yields a column name: its result is
                                // put into FunName, and the number is read from the column with
                                // that name.
                                text = Functions.CString(Functions.GetObject(col.MainParamtrCol.Replace(StringTable.StringTable.GetString2(45772), text).Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)), DataAccessingType.Server));
                                text = col.FunName.Replace(StringTable.StringTable.GetString2(45772), text);
                                number = grid.GetNumber(rowIndex, text);
                            }
                        }
                        else
                        {
                            // Without a control, the FunName column's number is put into the
                            // template and evaluated on the server to give the final number.
                            number = grid.GetNumber(rowIndex, col.FunName);
                            number = Functions.CNumber(Functions.GetObject(col.MainParamtrCol.Replace(StringTable.StringTable.GetString2(45772), number.ToString()).Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)), DataAccessingType.Server));
                        }
                    }
                    break;
                default:
                    return "";
            }

            switch (col.ValueType2)
            {
                case ValueColType.Number:
                    // An Equation column without a control keeps the number computed above. Every
                    // other case parses the number again from text.
                    if (col.ValueType != ValueColType.Equation || col.RtlControl != null)
                        number = Functions.GetNumber(text, DataAccessingType.Server);
                    // Worked example: number 0, ClFormat "N2" and empty StringOption1 skip the
                    // format because number is zero, so CString(0) is returned.
                    if (col.StringOption1.Length > 0 && Functions.NoNumber(number))
                        result = col.StringOption1;
                    else if (col.ClFormat.Length > 0 && number != 0d)
                        result = number.ToString(col.ClFormat);
                    else
                        result = Functions.CString(number);
                    break;
                default:
                    // Text must have at least two characters, so empty or single-character text
                    // yields an empty result.
                    if (text.Length > 1)
                        result = Functions.GetString(text, DataAccessingType.Server);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns an empty string unless the row's Tag holds a list of SerialDetails. The serials
        /// are joined with the 92828 token between them, so no separator comes first or last.
        /// </summary>
        string GetSerialsText(iGRow row)
        {
            string serials = "";
            if (row.Tag is List<SerialDetails>)
            {
                foreach (SerialDetails detail in (List<SerialDetails>)row.Tag)
                {
                    if (serials.Length > 0)
                        serials = serials + StringTable.StringTable.GetString2(92828);
                    serials = serials + detail.Serial;
                }
            }
            return serials;
        }
    }
}
