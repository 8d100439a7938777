/*
 * Draws one cell of a card report onto a print page and tells the caller whether it was placed. It
 * loads the cell's property rows for the given report id and takes its vertical position from
 * them. It places the cell using that position plus the shared recordOffset field, which can carry
 * over between calls, then checks that the cell fits the page. The content is chosen by the
 * numeric cell type: fixed text, a form or grid value, an amount in words, an image, stored binary
 * image data, a checkbox or a nested grid. That content is then aligned and drawn as text, a
 * barcode, an image or a filled box. The method returns -1 when the cell or its nested grid does
 * not fit, and 1 otherwise.
 */
using System;
using System.Text;
using System.Drawing;
using System.Drawing.Printing;
using Dalratra.Classes.Barcode.BarcodeLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterData;
using System.Data;
using System.Windows.Forms;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.IO;
using Dalratra.Forms;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// Class to print through GDI
    /// Class که از GDI نسخه ها را پرینت می کند
    /// </summary>
    public partial class CardPrenter : PrintDocument
    {
        private int DrawCell(int reportId, int cellType,
            PrintPageEventArgs pageArgs, DataRow row, byte printPass, bool ignoreBounds, int startTop, bool allowAboveTop)
        {
            pageArgs.Graphics.InterpolationMode =
                System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // All properties of the cell come from this one query, ordered by PlaceNo; every later
            // GetPropertyValue call reads from the view built over it.
            DataTable table = Functions.GetTable(
                "SELECT * FROM RprColPro WHERE RprID=" + reportId +
                " ORDER BY PlaceNo", DataAccessingType.LittleRead);
            DataView properties = new DataView(table);
            // The "Internal" property is the cell's stored vertical position, and it is kept in
            // the shared pageBreakIndex field.
            pageBreakIndex =
                (int)EnCoding.Val(GetPropertyValue("Internal", properties));
            int top = pageBreakIndex;
            // A positive startTop overrides the stored position. For example, Internal = 120 and
            // startTop = 300 give recordOffset = 180, so cellTop = 120 + 180 = 300.
            if (startTop > 0)
            {
                recordOffset = startTop - pageBreakIndex;
            }
            else
            {
                // On the first pass of a multi-page print that is not grid-sourced, the offset is
                // set so the cell lands exactly at columnCount. isFirstPage is cleared so this
                // happens once; otherwise recordOffset keeps whatever value an earlier call left.
                if (PagesCount > 1 && isFirstPage && !SourceIsGrid && printPass > 0)
                {
                    isFirstPage = false;
                    top = columnCount;
                    recordOffset = top - pageBreakIndex;
                }
            }
            int cellTop =
                    pageBreakIndex +
                    recordOffset;
            // Unless allowAboveTop is set, cells are never placed above columnCount. A cell
            // computed at Y = 40 with columnCount = 60 is drawn at 60.
            if (cellTop < columnCount && !allowAboveTop) cellTop = columnCount;
            Rectangle bounds =
                new Rectangle(
                    (int)EnCoding.Val(GetPropertyValue("Location", properties)) +
                    OverOnLeft, cellTop,
                    (int)EnCoding.Val(GetPropertyValue("Width", properties)),
                    (int)EnCoding.Val(GetPropertyValue("Height", properties)));
            // Cell type 10 (nested grid) is checked with a margin of 15, and every other type with
            // 3. When the check fails, -1 is returned before anything is drawn.
            if (!ignoreBounds && !CheckFitsWithMargin(bounds.Height, bounds.Y, 0, cellType == 10 ? 15 : 3)) return -1;
            Brush foreBrush =
                new SolidBrush(
                    Color.FromArgb(
                        (int)EnCoding.Val(GetPropertyValue("ForeColor", properties))));
            Brush backBrush =
                new SolidBrush(
                    Color.FromArgb(
                        (int)EnCoding.Val(GetPropertyValue("BackColor", properties))));
            StringFormat format = new StringFormat();

            // Right-to-left layout applies only when actually printing. That is why the Near/Far
            // choices further down are swapped on isPrinting.
            if (isPrinting) format.FormatFlags =
                    StringFormatFlags.DirectionRightToLeft;
            Image image = null;
            Font font = null;
            int textAlignment = 0;
            int cellAlignment =
                (int)EnCoding.Val(GetPropertyValue("Alignment", properties));
            // Type 6 cells are images taken from the data row, so no font or text layout settings
            // are read for them.
            if (cellType != 6)
            {
                try
                {
                    font =
                        new Font(
                            GetPropertyValue("FontName", properties),
                            (float)(int)
                            EnCoding.Val(GetPropertyValue("FontSize",
                                properties)),
                            (FontStyle)
                            EnCoding.Val(GetPropertyValue(
                                "FontStyle", properties)));
                }
                catch
                {
                    // If building the font throws (for example because of a size of zero or less),
                    // the same font name and style are used at 8 points.
                    font =
                        new Font(
                            GetPropertyValue("FontName", properties), 8.0f,
                            (FontStyle)
                            EnCoding.Val(GetPropertyValue(
                                "FontStyle", properties)));
                }
                // The "Multiline" property holds the text placement code that the alignment switch
                // after the content switch interprets.
                textAlignment =
                    (int)EnCoding.Val(GetPropertyValue("Multiline", properties));
            }
            string text = "";
            switch (cellType)
            {
                // Type 4 shows the CntrDataV property itself as fixed text.
                case 4:
                    text = GetPropertyValue("CntrDataV", properties);
                    break;
                case 7:
                    text = DatabaseValues.GetInformation(
                        (int)
                        EnCoding.Val(GetPropertyValue("InformationType",
                            properties)),
                        GetPropertyValue("Value", properties), this, MyForm);
                    break;
                case 8:
                    // For type 8, CntrDataV is a control id. An id containing "#NO_SRC#" is
                    // resolved like types 0, 2, 5 and 18. Otherwise the text comes from the
                    // TxtColPro table.
                    string controlId = GetPropertyValue("CntrDataV", properties);
                    if (controlId.ToUpper().IndexOf("#NO_SRC#") > -1)
                    {
                        if (SourceIsGrid)
                            text = BuildReportText(GetPropertyValue("CntrDataV", properties));
                        else
                            text = CrValue(GetPropertyValue("CntrDataV", properties), GetPropertyValue("Value", properties));
                    }
                    else
                    {
                        ValueColType valueType = Functions.GetValueType(controlId, MyForm);
                        // Text-valued controls are looked up by their other text id. When that id
                        // is empty, the text stays empty.
                        if (valueType == ValueColType.Text)
                        {
                            string textId =
                                Functions.GetOtherTextID(controlId, MyForm);
                            if (textId.Length > 0)
                            {
                                text =
                                    Functions.GetString(
                                        "SELECT * FROM TxtColPro WHERE ControlID=" +
                                        controlId + " AND TextID=" +
                                        textId,
                                        DataAccessingType.CanWrite);
                            }
                        }
                        else
                        {
                            string valueFormat = GetPropertyValue("Value", properties);
                            // Numeric values are read only when the current guide is longer than
                            // five characters. The "Value" property then serves as the .NET number
                            // format; when it is empty, the stored value is taken as a string
                            // instead.
                            if (GetCurrentGuide().Length > 5)
                            {
                                if (valueFormat.Length > 0)
                                {
                                    double storedNumber =
                                        Functions.GetNumber(
                                            "SELECT * FROM TxtColPro WHERE ControlID=" +
                                            controlId + " AND TextID=" +
                                            GetCurrentGuide(),
                                            DataAccessingType.CanWrite);
                                    text = storedNumber.ToString(valueFormat);
                                }
                                else
                                {
                                    text =
                                        Functions.GetString(
                                            "SELECT * FROM TxtColPro WHERE ControlID=" +
                                            controlId + " AND TextID=" +
                                            GetCurrentGuide(),
                                            DataAccessingType.CanWrite);
                                }
                            }
                            else
                            {
                                // Without a usable guide, zero is shown in the configured format,
                                // so a format of "#,##0.00" prints "0.00".
                                int zero = 0;
                                text = zero.ToString(GetPropertyValue("Value", properties));
                            }
                        }
                    }
                    break;
                case 0:
                case 2:
                case 5:
                case 18:
                    // These types take their text either from the grid source via BuildReportText
                    // or from the form via CrValue, which also receives the "Value" property.
                    if (SourceIsGrid) text = BuildReportText(GetPropertyValue("CntrDataV", properties));
                    else
                        text = CrValue(GetPropertyValue("CntrDataV", properties), GetPropertyValue("Value", properties));
                    break;
                case 1:
                    // A NumberOfDecimal greater than zero means the amount is written out in words
                    // for a currency. A value above 1 asks for the complete form.
                    int numberSetting =
                        (int)
                        EnCoding.Val(GetPropertyValue("NumberOfDecimal", properties));
                    if (numberSetting > 0)
                    {
                        bool complete = numberSetting > 1;
                        string currency = "";
                        // The casts throw when MyForm is not of the expected form type; the catch
                        // leaves currency empty, so the default currency is used.
                        try
                        {
                            if (IsOldForm)
                            {
                                if (((FormDataEntry)MyForm).CardCurrency != null)
                                    currency = ((FormDataEntry)MyForm).CardCurrency.Value;
                            }
                            else
                            {
                                if (((FormDataEntryDalratra)MyForm).CardCurrency != null)
                                    currency = ((FormDataEntryDalratra)MyForm).CardCurrency.Value;
                            }
                        }
                        catch
                        {
                        }
                        // If a card currency was found, the complete form is always used.
                        // Otherwise the database default currency is used and completeness stays
                        // as set by NumberOfDecimal.
                        if (Functions.NoText(currency))
                            currency = DatabaseProperties.DefaultCurrency;
                        else if (numberSetting > 0)
                            complete = true;
                        string language = GetPropertyValue("Language", properties);
                        // numberSetting is reused from here on as the language code. It comes from
                        // the cell's "Language" property, falling back to ReportLanguage when that
                        // property is empty or negative.
                        numberSetting = ReportLanguage;
                        if (!Functions.NoValue(language))
                        {
                            numberSetting = (int)EnCoding.Val(language);
                            if (numberSetting < 0) numberSetting = ReportLanguage;
                        }
                        // The words are wrapped between the general "printtextS" start text and
                        // "printtextE" end text, whether the number comes from the grid or from
                        // the form.
                        if (SourceIsGrid)
                            text =
                                DatabaseProperties.GeneralProperties.GetTextAsStart(
                                    "printtextS") +
                                Dalratra.Classes.NumberToString.GetNumberStringForCurrency(
                                    EnCoding.Val(BuildReportText(GetPropertyValue("CntrDataV", properties))), currency,
                                    GetPropertyValue("Value", properties), complete, numberSetting) +
                                DatabaseProperties.GeneralProperties.GetTextAsEnd(
                                    "printtextE");
                        else
                            text =
                                DatabaseProperties.GeneralProperties.GetTextAsStart(
                                    "printtextS") +
                                Dalratra.Classes.NumberToString.GetNumberStringForCurrency(
                                    EnCoding.Val(
                                        CrValue(GetPropertyValue("CntrDataV", properties),
                                            GetPropertyValue("Value", properties))), currency,
                                    GetPropertyValue("Value", properties), complete, numberSetting) +
                                DatabaseProperties.GeneralProperties.GetTextAsEnd(
                                    "printtextE");
                    }
                    else
                    {
                        // Without the words option, grid values are reformatted with the "Value"
                        // format only when one is given. Form values are passed to CrValue with
                        // that format instead.
                        if (SourceIsGrid)
                        {
                            text = BuildReportText(GetPropertyValue("CntrDataV", properties));
                            string displayFormat = GetPropertyValue("Value", properties);
                            if (!Functions.NoText(displayFormat))
                            {
                                double gridNumber = EnCoding.Val(text);
                                text = gridNumber.ToString(displayFormat);
                            }
                        }
                        else
                            text = CrValue(GetPropertyValue("CntrDataV", properties), GetPropertyValue("Value", properties));
                    }
                    break;
                case 10:
                    // Type 10 prints a nested grid inside this cell's bounds, and a -1 result from
                    // it is passed straight up. Its text stays empty, so nothing else is drawn for
                    // it after the switch.
                    int gridResult = ContinuePrintGrid(reportId, GetPropertyValue("BarcodeData", properties), bounds, pageArgs, properties, ignoreBounds);
                    if (gridResult == -1) return -1;
                    break;
                case 9:
                    // Type 9 looks up an image belonging to a form control. It is scaled to fit
                    // the cell while keeping its aspect ratio, and the result is centred in the
                    // cell.
                    image =
                        FindImageForControl(MyForm,
                            GetPropertyValue("CntrDataV", properties));
                    if (!Functions.NoText(image))
                    {
                        Rectangle fitted = new Rectangle(bounds.X, bounds.Y, bounds.Width,
                            bounds.Height);
                        if (image.Width <
                            bounds.Width && image.Height <
                            bounds.Height)
                        {
                            // When the image is relatively wider than the cell, its width fills
                            // the cell and the height scales to match; otherwise its height fills
                            // the cell. For example, a 100×100 image in a 200×100 cell takes the
                            // else branch and becomes 100×100.
                            if ((double)image.Width / bounds.Width >
                                (double)image.Height / bounds.Height)
                            {
                                fitted.Width =
                                    (int)
                                    ((double)bounds.Width /
                                     image.Width * image.Width);
                                fitted.Height =
                                    (int)
                                    ((double)bounds.Width /
                                     image.Width * image.Height);
                            }
                            else
                            {
                                fitted.Width =
                                    (int)
                                    ((double)bounds.Height /
                                     image.Height * image.Width);
                                fitted.Height =
                                    (int)
                                    ((double)bounds.Height /
                                     image.Height * image.Height);
                            }
                        }
                        else
                        {
                            if ((double)image.Width / bounds.Width >
                                (double)image.Height / bounds.Height)
                            {
                                fitted.Width =
                                    (int)
                                    ((double)bounds.Width /
                                     image.Width * image.Width);
                                fitted.Height =
                                    (int)
                                    ((double)bounds.Width /
                                     image.Width * image.Height);
                            }
                            else
                            {
                                fitted.Width =
                                    (int)
                                    ((double)bounds.Height /
                                     image.Height * image.Width);
                                fitted.Height =
                                    (int)
                                    ((double)bounds.Height /
                                     image.Height * image.Height);
                            }
                        }
                        // The fitted size is centred in the original cell. For the 100×100 image
                        // in a 200×100 cell, X moves by (200-100)/2 = 50 and Y by 0. The fitted
                        // rectangle then replaces bounds for drawing.
                        fitted.Location = new Point((bounds.Width - fitted.Width) / 2 + bounds.X,
                            (bounds.Height - fitted.Height) / 2 + bounds.Y);
                        bounds = fitted;
                    }
                    break;
                case 6:
                    // Type 6 draws the binary image stored in the current data row's
                    // BigBinaryValue column. When that value is empty, no image is drawn, but the
                    // border is still drawn.
                    if (!Functions.NoText(row["BigBinaryValue"]))
                    {
                        byte[] buffer = (byte[])row["BigBinaryValue"];
                        System.IO.MemoryStream stream =
                            new System.IO.MemoryStream(buffer);
                        image = System.Drawing.Image.FromStream(stream);
                    }
                    break;
                case 17:
                    // Type 17 is a checkbox. The box outline is drawn first, so it appears even
                    // when resolving the checked state fails.
                    System.Drawing.Pen checkPen =
                        new System.Drawing.Pen(
                            System.Drawing.Color.Black);
                    pageArgs.Graphics.DrawRectangle(checkPen, bounds.X,
                        bounds.Y + 2, bounds.Width - 2,
                        bounds.Height - 2);
                    try
                    {
                        text =
                            Dalratra.Forms.DataEntry.Custumize.Tools.
                                StatementsTools.GetCommand(
                                    GetPropertyValue("CntrDataV", properties),
                                    (System.Windows.Forms.Control)MyForm).Trim();
                        // Text containing this marker has its first character removed before use.
                        if (text.Contains(
                            "167742E0-8254-45fa-A27F-C0F1238F3152"))
                            text = text.Substring(1);
                        bool isChecked = false;
                        // A "#NO_SRC#" statement is run as a query, and the box counts as checked
                        // when the result is above zero. Otherwise the text names a control, which
                        // is checked only if it is an EnterCheckBoxData that is ticked.
                        if (text.ToUpper().Contains("#NO_SRC#"))
                            isChecked =
                                Functions.GetNumber(text,
                                    DataAccessingType.CanWrite) >
                                0;
                        else
                        {
                            System.Windows.Forms.Control control =
                                Functions.FindControl(text, GetTargetControl());
                            if (control is EnterCheckBoxData)
                                isChecked = ((EnterCheckBoxData)control).Checked;
                        }
                        if (isChecked)
                        {
                            checkPen.Color = Color.Blue;
                            checkPen.Width = 4f;
                            // The tick is two thick blue strokes drawn inside the box.
                            pageArgs.Graphics.DrawLine(checkPen, bounds.X + 2, bounds.Y + 4, bounds.X + 6,
                                bounds.Y + 14);
                            pageArgs.Graphics.DrawLine(checkPen, bounds.X + bounds.Width,
                                bounds.Y, bounds.X + 5,
                                bounds.Y + 13);
                        }
                    }
                    catch (System.Exception) { }
                    // The checkbox draws itself fully here, so the shared text drawing below is
                    // skipped.
                    return 1;
            }
            System.Drawing.SizeF textSize =
                pageArgs.Graphics.MeasureString(text, font, bounds.Width);
            float textHeight = textSize.Height;
            Rectangle textBounds =
                new Rectangle(bounds.X, bounds.Y, bounds.Width, bounds.Height);
            // Long text is cut at a word and ends with an ellipsis only on screen, not when
            // printing.
            if (!isPrinting) format.Trimming = StringTrimming.EllipsisWord;
            // 1, 2 and 4 place text at the top left, centre and right, using the whole cell. 16,
            // 32 and 64 centre it vertically, and 256, 512 and 1024 put it at the bottom. Any
            // other value keeps the whole cell with default alignment.
            switch (textAlignment)
            {
                // With right-to-left layout, Far means left, so when printing Far and on screen
                // Near both put the text on the left.
                case 1:
                    format.Alignment =
                        isPrinting ? StringAlignment.Far : StringAlignment.Near;
                    break;
                case 2:
                    format.Alignment =
                        StringAlignment.Center;
                    break;
                case 4:
                    format.Alignment =
                        isPrinting ? StringAlignment.Near : StringAlignment.Far;
                    break;
                case 16:
                    format.Alignment =
                        isPrinting ? StringAlignment.Far : StringAlignment.Near;
                    textBounds.Height =
                        (int)textHeight;
                    // For a 40-high cell and 14-high text, Y becomes top + 40 - 20 - 7 = top + 13,
                    // which centres the text.
                    textBounds.Location =
                        new Point(bounds.X,
                            bounds.Y + bounds.Height -
                            bounds.Height / 2 -
                            textBounds.Height / 2);
                    break;
                case 32:
                    format.Alignment =
                        StringAlignment.Center;
                    textBounds.Height =
                        (int)textHeight;
                    textBounds.Location =
                        new Point(bounds.X,
                            bounds.Y + bounds.Height -
                            bounds.Height / 2 -
                            textBounds.Height / 2);
                    break;
                case 64:
                    format.Alignment =
                        isPrinting ? StringAlignment.Near : StringAlignment.Far;
                    textBounds.Height =
                        (int)textHeight;
                    textBounds.Location =
                        new Point(bounds.X,
                            bounds.Y + bounds.Height -
                            bounds.Height / 2 -
                            textBounds.Height / 2);
                    break;
                case 256:
                    format.Alignment =
                        isPrinting ? StringAlignment.Far : StringAlignment.Near;
                    textBounds.Height =
                        (int)textHeight;
                    // For a 40-high cell and 14-high text, Y becomes top + 40 - 14 = top + 26, so
                    // the text sits on the bottom edge.
                    textBounds.Location =
                        new Point(bounds.X,
                            bounds.Y + bounds.Height -
                            textBounds.Height);
                    break;
                case 512:
                    format.Alignment =
                        StringAlignment.Center;
                    textBounds.Height =
                        (int)textHeight;
                    textBounds.Location =
                        new Point(bounds.X,
                            bounds.Y + bounds.Height -
                            textBounds.Height);
                    break;
                case 1024:
                    format.Alignment =
                        isPrinting ? StringAlignment.Near : StringAlignment.Far;
                    textBounds.Height =
                        (int)textHeight;
                    textBounds.Location =
                        new Point(bounds.X,
                            bounds.Y + bounds.Height -
                            textBounds.Height);
                    break;
            }
            Pen linePen =
                new Pen(Color.Black);
            pageArgs.Graphics.InterpolationMode =
                System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            // A positive barcodeType makes non-image text cells draw a barcode instead of text.
            int barcodeType = ParseNumericColumn(cellType, properties);
            // Type 5 cells are drawn only as a filled and outlined box; their computed text is not
            // drawn.
            if (cellType == 5)
            {
                pageArgs.Graphics.FillRectangle(backBrush, bounds);
                pageArgs.Graphics.DrawRectangle(linePen, bounds);
            }
            else if (cellType == 6 || cellType == 9)
            {
                if (image != null)
                {
                    pageArgs.Graphics.InterpolationMode =
                        System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    pageArgs.Graphics.DrawImage(image, bounds);
                }
                // For image cells, the border lines follow the Alignment property, drawn over the
                // image.
                DrawSegmentedLine(bounds, pageArgs.Graphics, cellAlignment, linePen);
            }
            else if (text.Length > 0 && barcodeType > 0)
            {
                pageArgs.Graphics.InterpolationMode =
                    System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;

                // The barcode is encoded at least 120 wide. An 80-wide cell gets a 120-wide
                // barcode image that DrawImage then scales down into the 80-wide bounds.
                image =
                        Dalratra.Classes.Barcode.BarcodeLib.Barcode.DoEncode(
                        Dalratra.Classes.Functions.BarcodeType(barcodeType),
                        text, false,
                        bounds.Width >= 120
                            ? bounds.Width
                            : 120,
                        bounds.Height);
                if (image != null)
                    pageArgs.Graphics.DrawImage(image, bounds);
            }
            else if (cellType < 10 || cellType == 18)
            {
                pageArgs.Graphics.FillRectangle(backBrush, bounds);
                DrawSegmentedLine(bounds, pageArgs.Graphics, cellAlignment, linePen);
                pageArgs.Graphics.DrawString(text, font, foreBrush, textBounds, format);
            }
            // 1 tells the caller that the cell was placed.
            return 1;
        }
    }
}
