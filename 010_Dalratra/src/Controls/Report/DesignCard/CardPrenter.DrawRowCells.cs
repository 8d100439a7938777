/*
 * Draws one grid row of a report onto a Graphics surface, one cell per entry in CurrentCols, and
 * reports whether the row was placed. It measures the row height first, and it rejects a row that
 * would not fit the page unless it is the last row. It then walks the columns with a growing x,
 * choosing per column how to turn the cell into text or an image. When isPrinting is set, the
 * columns are visited in reverse and value columns are dispatched on ValueType; otherwise they are
 * visited in list order with a different precedence of checks. The vertical position comes from
 * the shared columnCount field, which is advanced by the row height after drawing, so consecutive
 * calls stack rows downward.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;
using System.Drawing.Drawing2D;

namespace Dalratra.Controls.Report.DesignCard
{
    // Declarations
    public partial class CardPrenter : PrintDocument
    {
        // Procedures
        private bool DrawRowCells(iGRow row, Rectangle rect, Graphics gr, int y, bool last_row)
        {
            // txt and num are used only by the non-printing branch, when a value column's lookup
            // text is built from its MainParamtrCol template.
            string txt = "";
            double num = 0d;
            // h is the single height every cell and image in this row is drawn with; y is only
            // passed on to the measurement.
            int h = MeasureRowHeight(row, rect, gr, CurrentCols, y);
            int x = rect.X;
            // Rectangle is a struct, so this 2-pixel downward shift changes only the local copy;
            // cells take their top from columnCount, not rect, so the shift only affects the fit
            // test below.
            rect.Location = new Point(rect.X, rect.Y + 2);

            // A row that does not fit returns false with nothing drawn and columnCount unchanged,
            // so the caller can tell the row was not placed; the last row is drawn even when it
            // overflows.
            if (!last_row && !FitsWithinPage(h, rect.Height + rect.Y, rect.Y))
                return false;

            // Both branches draw every cell at columnCount with height h and advance x by each
            // column's width; they differ in column order and in how a column's content is chosen.
            if (isPrinting)
            {
                // Columns are walked from last to first while x still grows from rect.X, so the
                // last entry of CurrentCols lands leftmost and the first entry rightmost.
                for (int a = CurrentCols.Count - 1; a > -1; a--)
                {
                    var col = CurrentCols[a];

                    // The shared textFormat is reassigned for every column, so no alignment
                    // carries over from the previous cell: 1 maps to Near, 2 to Far, and any other
                    // value, including 0, to Center.
                    switch (col.TextAlign)
                    {
                        case 1:
                            textFormat.Alignment = StringAlignment.Near;
                            break;
                        case 2:
                            textFormat.Alignment = StringAlignment.Far;
                            break;
                        default:
                            textFormat.Alignment = StringAlignment.Center;
                            break;
                    }

                    // In this branch ValueCol is tested before the serial column; its cases read
                    // either the column's own cell, the cell named by MainParamtrCol, or the row's
                    // Key.
                    if (col.ValueCol)
                    {
                        switch (col.ValueType)
                        {
                            case ValueColType.CheckBox:
                                // A value converting to a number above zero selects the first
                                // term, and zero or a negative value selects the second; here both
                                // pass through Translator.Term, unlike the non-printing branch.
                                DrawCellText(Functions.CNumber(row.Cells[col.ClKey].Value) > 0d ? Translator.Term(StringTable.StringTable.GetString2(248898)) : Translator.Term(StringTable.StringTable.GetString2(249018)), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                break;
                            case ValueColType.Equation:
                            case ValueColType.EquationByParameter:
                                // Equation columns are drawn only when the row belongs to an
                                // XtrEnterDataGrid, because GetColumnText takes that grid;
                                // otherwise the cell stays empty but x still advances.
                                if (row.Grid is XtrEnterDataGrid)
                                    DrawCellText(GetColumnText(col, row.Index, (XtrEnterDataGrid)row.Grid), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                break;
                            case ValueColType.Number:
                                // Checked in order: StringOption1 replaces a value that NoNumber
                                // flags, then a non-empty ClFormat formats any non-null value, and
                                // otherwise the grid's displayed Text is used, with MinusText
                                // wrapped between two string-table pieces appended when the value
                                // is negative.
                                if (col.StringOption1.Length > 0 && Functions.NoNumber(row.Cells[col.ClKey].Value))
                                    DrawCellText(col.StringOption1, new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                else if (col.ClFormat.Length > 0 && row.Cells[col.ClKey].Value != null)
                                {
                                    double numberValue = Functions.CNumber(row.Cells[col.ClKey].Value);
                                    // Example: a value of 1234.5 with ClFormat "N2" prints
                                    // 1,234.50 under an en-US culture, since ToString uses the
                                    // current culture.
                                    DrawCellText(numberValue.ToString(col.ClFormat), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                }
                                else
                                {
                                    if (Functions.CNumber(row.Cells[col.ClKey].Value) < 0d && MinusText.Length > 0)
                                        DrawCellText(string.Concat(Functions.CString(row.Cells[col.ClKey].Text), StringTable.StringTable.GetString2(1402), MinusText, StringTable.StringTable.GetString2(8254)), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                    else
                                        DrawCellText(Functions.CString(row.Cells[col.ClKey].Text), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                }
                                break;
                            case ValueColType.Image:
                                // The image is looked up by a string assembled from string-table
                                // pieces, FunName and the value of the cell named by
                                // MainParamtrCol; an empty value skips the lookup.
                                if (!Functions.NoText(row.Cells[col.MainParamtrCol].Value))
                                {
                                    string[] parts = new string[5];
                                    parts[0] = StringTable.StringTable.GetString2(826042);
                                    parts[1] = col.FunName;
                                    parts[2] = StringTable.StringTable.GetString2(150032);
                                    parts[3] = row.Cells[col.MainParamtrCol].Value.ToString();
                                    parts[4] = StringTable.StringTable.GetString2(1378);
                                    Image img = Functions.GetImage(string.Concat(parts));
                                    if (!Functions.NoText(img))
                                    {
                                        // The image is scaled to the row height, keeping its
                                        // aspect ratio, and centred in the column. Example: h = 40
                                        // and a 100 by 50 image give 40 / 50 * 100 = 80 pixels
                                        // wide; in a 100-pixel column roundX = (100 - 80) / 2 =
                                        // 10.
                                        int imageWidth = (int)((double)h / img.Height * img.Width);
                                        int roundX = (int)((col.ClWidth - imageWidth) / 2d);

                                        // draw image
                                        DrawRotatedImage(img, new Rectangle(x + roundX, columnCount, imageWidth, h), gr, showGrid);
                                    }
                                }
                                break;
                            case ValueColType.ImageLocation:
                                // The file location is built from FunName, the row's Key and a
                                // string-table suffix, so a row without a Key draws nothing in
                                // this column.
                                if (!Functions.NoText(row.Key))
                                {
                                    Image p = Functions.GetImageFromLocation(string.Concat(col.FunName, Functions.CString(row.Key), StringTable.StringTable.GetString2(804992)));
                                    if (!Functions.NoText(p))
                                    {
                                        int imageWidth = (int)((double)h / p.Height * p.Width);
                                        int roundX = (int)((col.ClWidth - imageWidth) / 2d);

                                        // draw image
                                        DrawRotatedImage(p, new Rectangle(x + roundX, columnCount, imageWidth, h), gr, showGrid);
                                    }
                                }
                                break;
                            default:
                                // The empty catch means a failing lookup leaves this cell blank
                                // and lets the rest of the row print.
                                try
                                {
                                    if (!Functions.NoText(row.Cells[col.MainParamtrCol].Value))
                                    {
                                        string[] parts = new string[5];
                                        parts[0] = StringTable.StringTable.GetString2(663858);
                                        parts[1] = col.FunName;
                                        parts[2] = StringTable.StringTable.GetString2(663884);
                                        parts[3] = row.Cells[col.MainParamtrCol].Value.ToString();
                                        parts[4] = StringTable.StringTable.GetString2(2094);
                                        DrawCellText(Functions.GetString(string.Concat(parts), DataAccessingType.DataAccessing), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                    }
                                }
                                catch
                                {
                                }
                                break;
                        }
                    }
                    else if (col.ClKey == StringTable.StringTable.GetString2(62152))
                    {
                        // The column whose ClKey equals this string-table key shows GetSerialsText
                        // for the row instead of a stored value.
                        DrawCellText(GetSerialsText(row), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                    }
                    else
                    {
                        switch (col.ValueType)
                        {
                            case ValueColType.Image:
                                // An image wider than the column is pinned to the column's left
                                // edge at full column width, with its height scaled by
                                // Functions.Ratio of the column width to the scaled image width; a
                                // narrower image is centred at full row height.
                                Image img = Functions.CImage(row.Cells[col.ClKey].Value);
                                if (!Functions.NoText(img))
                                {
                                    int ImageWidth = (int)((double)h / img.Height * img.Width);
                                    int RoundX = (int)((col.ClWidth - ImageWidth) / 2d);
                                    // Example: h = 40 and a 200 by 50 image give ImageWidth 160,
                                    // which exceeds a 100-pixel column, so the first call is taken
                                    // with width 100.
                                    if (ImageWidth > col.ClWidth)
                                        DrawRotatedImage(img, new Rectangle(x, columnCount, col.ClWidth, (int)(Functions.Ratio((double)col.ClWidth, (double)ImageWidth) * h)), gr, showGrid);
                                    else
                                        DrawRotatedImage(img, new Rectangle(x + RoundX, columnCount, ImageWidth, h), gr, showGrid);
                                }
                                break;
                            case ValueColType.CheckBox:
                                DrawCellText(Functions.CNumber(row.Cells[col.ClKey].Value) > 0d ? Translator.Term(StringTable.StringTable.GetString2(248898)) : Translator.Term(StringTable.StringTable.GetString2(249018)), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                break;
                            case ValueColType.Number:
                                if (col.StringOption1.Length > 0 && Functions.NoNumber(row.Cells[col.ClKey].Value))
                                    DrawCellText(col.StringOption1, new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                else if (col.ClFormat.Length > 0 && row.Cells[col.ClKey].Value != null)
                                {
                                    double numberValue = Functions.CNumber(row.Cells[col.ClKey].Value);
                                    DrawCellText(numberValue.ToString(col.ClFormat), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                }
                                else
                                {
                                    if (Functions.CNumber(row.Cells[col.ClKey].Value) < 0d && MinusText.Length > 0)
                                        DrawCellText(string.Concat(Functions.CString(row.Cells[col.ClKey].Text), StringTable.StringTable.GetString2(1402), MinusText, StringTable.StringTable.GetString2(8254)), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                    else
                                        DrawCellText(Functions.CString(row.Cells[col.ClKey].Text), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                }
                                break;
                            default:
                                // The default shows the cell's Text, the grid's display form,
                                // rather than its raw Value.
                                DrawCellText(Functions.CString(row.Cells[col.ClKey].Text), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                break;
                        }
                    }
                    // x advances by the column width whether or not anything was drawn, which
                    // keeps later columns in their slots.
                    x += col.ClWidth;
                }
            }
            else
            {
                // Columns are visited in list order here, so the first entry of CurrentCols is
                // drawn at rect.X.
                for (int a = 0; a < CurrentCols.Count; a++)
                {
                    var col = CurrentCols[a];

                    switch (col.TextAlign)
                    {
                        case 1:
                            textFormat.Alignment = StringAlignment.Near;
                            break;
                        case 2:
                            textFormat.Alignment = StringAlignment.Far;
                            break;
                        default:
                            textFormat.Alignment = StringAlignment.Center;
                            break;
                    }

                    // The serial-column test comes first here, then images, then ValueCol, so a
                    // value column whose ValueType is Image is handled by the image code.
                    if (col.ClKey == StringTable.StringTable.GetString2(62152))
                    {
                        DrawCellText(GetSerialsText(row), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                    }
                    else if (col.ValueType == ValueColType.Image)
                    {
                        // With no MainParamtrCol, the image comes from the cell itself, with the
                        // same overflow handling as the printing branch; otherwise it is fetched
                        // by the same assembled lookup string and drawn centred without that
                        // check.
                        if (col.MainParamtrCol == null)
                        {
                            Image img = Functions.CImage(row.Cells[col.ClKey].Value);
                            if (!Functions.NoText(img))
                            {
                                int ImageWidth = (int)((double)h / img.Height * img.Width);
                                int RoundX = (int)((col.ClWidth - ImageWidth) / 2d);
                                if (ImageWidth > col.ClWidth)
                                    DrawRotatedImage(img, new Rectangle(x, columnCount, col.ClWidth, (int)(Functions.Ratio((double)col.ClWidth, (double)ImageWidth) * h)), gr, showGrid);
                                else
                                    DrawRotatedImage(img, new Rectangle(x + RoundX, columnCount, ImageWidth, h), gr, showGrid);
                            }
                        }
                        else if (!Functions.NoText(row.Cells[col.MainParamtrCol].Value))
                        {
                            string[] parts = new string[5];
                            parts[0] = StringTable.StringTable.GetString2(826042);
                            parts[1] = col.FunName;
                            parts[2] = StringTable.StringTable.GetString2(150032);
                            parts[3] = row.Cells[col.MainParamtrCol].Value.ToString();
                            parts[4] = StringTable.StringTable.GetString2(1378);
                            Image img = Functions.GetImage(string.Concat(parts));
                            if (!Functions.NoText(img))
                            {
                                int ImageWidth = (int)((double)h / img.Height * img.Width);
                                int RoundX = (int)((col.ClWidth - ImageWidth) / 2d);
                                DrawRotatedImage(img, new Rectangle(x + RoundX, columnCount, ImageWidth, h), gr, showGrid);
                            }
                        }
                    }
                    else if (col.ValueCol)
                    {
                        // A marker found at any position after the first makes MainParamtrCol a
                        // template: after one other substitution, the marker is replaced by the
                        // grid value at column FunName of this row, and the result is evaluated as
                        // a number or a string. A marker at index 0 does not count, and the column
                        // falls to the cell lookup below.
                        if (col.MainParamtrCol.IndexOf(StringTable.StringTable.GetString2(45772)) > 0)
                        {
                            txt = Functions.CString(((XtrEnterDataGrid)row.Grid)[col.FunName, row.Index]);
                            txt = col.MainParamtrCol.Replace(StringTable.StringTable.GetString2(8178), StringTable.StringTable.GetString2(1378)).Replace(StringTable.StringTable.GetString2(45772), txt);

                            if (col.ValueType2 == ValueColType.Number)
                            {
                                num = Functions.GetNumber(txt, DataAccessingType.DataAccessing);
                                // ClFormat is applied only when num is non-zero, so a zero result
                                // prints as CString(0) even with a format such as "0.00", while
                                // StringOption1 still takes precedence for values NoNumber flags.
                                if (col.StringOption1.Length > 0 && Functions.NoNumber(num))
                                    DrawCellText(col.StringOption1, new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                else if (col.ClFormat.Length > 0 && num != 0d)
                                    DrawCellText(num.ToString(col.ClFormat), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                                else
                                    DrawCellText(Functions.CString(num), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                            }
                            else
                            {
                                DrawCellText(Functions.GetString(txt, DataAccessingType.DataAccessing), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                            }
                        }
                        else if (!Functions.NoText(row.Cells[col.MainParamtrCol].Value))
                        {
                            string[] parts = new string[5];
                            parts[0] = StringTable.StringTable.GetString2(663858);
                            parts[1] = col.FunName;
                            parts[2] = StringTable.StringTable.GetString2(663884);
                            parts[3] = row.Cells[col.MainParamtrCol].Value.ToString();
                            parts[4] = StringTable.StringTable.GetString2(2094);
                            DrawCellText(Functions.GetString(string.Concat(parts), DataAccessingType.DataAccessing), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                        }
                    }
                    else if (col.ValueType == ValueColType.CheckBox)
                    {
                        // This is the same test as the printing branch, but the two terms are
                        // drawn as read from the string table, without Translator.Term.
                        DrawCellText(Functions.CNumber(row.Cells[col.ClKey].Value) > 0d ? StringTable.StringTable.GetString2(248898) : StringTable.StringTable.GetString2(249018), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                    }
                    else if (col.ClFormat.Length > 0)
                    {
                        // A DateTime value is formatted as a date and any other value goes through
                        // CNumber, so the same ClFormat is applied to whichever type the cell
                        // holds.
                        if (row.Cells[col.ClKey].Value is DateTime)
                        {
                            DateTime dateValue = Functions.CDate(row.Cells[col.ClKey].Value);
                            DrawCellText(dateValue.ToString(col.ClFormat), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                        }
                        else
                        {
                            double numberValue = Functions.CNumber(row.Cells[col.ClKey].Value);
                            DrawCellText(numberValue.ToString(col.ClFormat), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                        }
                    }
                    else
                    {
                        // Without a format, the raw Value is converted with CString, not the
                        // grid's Text as in the printing branch.
                        DrawCellText(Functions.CString(row.Cells[col.ClKey].Value), new Rectangle(x, columnCount, col.ClWidth, h), gr);
                    }
                    x += col.ClWidth;
                }
            }

            // columnCount is the top of the next row; adding h here moves it below this one, and
            // this happens only when the row was placed.
            columnCount += h;
            return true;
        }
    }
}
