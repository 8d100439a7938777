/*
 * Writes the settings of one card-design control as a series of named entries, each keyed by the
 * PathFile number. Most entries go through LogCardEvent and its numbered and valued variants; the
 * image and details-box kinds instead build "SetFileReg" call text for Functions.ExcuteThis or
 * Functions.InsertValues. BarcodeCoord picks the control kind. With -1, the page, margin and
 * print-condition settings are written first. Every kind then gets size, position and colors,
 * every kind except 6 also gets text and font, and a final switch adds the entries for that kind.
 * MyObject is cast to whatever type each branch expects, so the caller must pass a control of the
 * matching class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Text;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.SpControls;

namespace Dalratra.Controls.Report.DesignCard
{
    public partial class FrmCardDesign : XtrForm
    {
        /// <summary>
        /// PathFile is only passed through to every writer call and is never read otherwise.
        /// BarcodeCoord decides both which casts are made and which entries are written.
        /// </summary>
        private void WriteControlProperties(int PathFile, Control MyObject, int BarcodeCoord)
        {
            // -1 marks the card itself rather than an item placed on it, and only this case writes
            // the page-wide settings.
            if (BarcodeCoord == -1)
            {
                // Landscape is written as the literal text "True" or "False", unlike the other
                // flags, which are written as 0 or 1.
                if (paperSetup.Landscape)
                    LogCardEvent(PathFile, "Landscape", "True");
                else
                    LogCardEvent(PathFile, "Landscape", "False");

                // The empty catch means any failure in this block, including a failed cast to
                // nUnderControl, silently skips the remaining card-level entries. The common size,
                // position and color entries below are still written.
                try
                {
                    // MarginO may be raised by the snap logic below before it is written, so the
                    // written margins can differ from what the control reported.
                    Margins MarginO = ((nUnderControl)MyObject).Margins;
                    try
                    {
                        // Page name and type are written only when a printer is set. Their own
                        // empty catch keeps a failure here from skipping the flags that follow.
                        if (!Functions.NoText(paperSetup.Printer))
                        {
                            LogCardEvent(PathFile, "PageName", paperSetup.PageName);
                            LogCardEvent(PathFile, "PageType", paperSetup.PageType.ToString());
                        }
                    }
                    catch
                    {
                    }

                    // Booleans are written as 0 or 1 through Convert.ToInt32.
                    LogCardEvent(PathFile, "AutoHight", Convert.ToInt32(((nUnderControl)MyObject).AutoHight).ToString());

                    LogCardEvent(PathFile, "AutoSetMargins", Convert.ToInt32(((nUnderControl)MyObject).AutoSetMargins).ToString());
                    LogCardEvent(PathFile, "ReportLang", ((nUnderControl)MyObject).ReportLang.ToString());
                    LogCardEvent(PathFile, "Security", ((nUnderControl)MyObject).Security.ToString());
                    // The test reads cardCanvas.PrintAllItems, but the value written comes from
                    // MyObject. Nothing is written at all while the canvas flag is false.
                    if (cardCanvas.PrintAllItems)
                        LogCardEvent(PathFile, "PrintAllItems", Convert.ToInt32(((nUnderControl)MyObject).PrintAllItems).ToString());


                    // CopiesTop adds the panel's scroll offset to the splitter's visible Top,
                    // turning it into a position in the scrolled content. For example, Top 120
                    // with a scroll of 300 writes 420.
                    if (leftSnapCheckBox.Checked)
                    {
                        LogCardEvent(PathFile, "CopiesTop",
                                     (leftSplitter.Top + splitContainer.Panel2.VerticalScroll.Value).ToString());
                        if (cardCanvas.AutoSetMargins)
                        {
                            // This only ever raises the top margin, up to the splitter's distance
                            // below the canvas top. With canvas Top 40 and splitter Top 120, a
                            // margin of 50 becomes 80, while a margin of 100 stays 100.
                            if (MarginO.Top < leftSplitter.Top - cardCanvas.Top)
                                MarginO.Top = leftSplitter.Top - cardCanvas.Top;
                        }
                    }
                    if (rightSnapCheckBox.Checked)
                    {
                        LogCardEvent(PathFile, "CopiesBottom",
                                     (rightSplitter.Top + splitContainer.Panel2.VerticalScroll.Value).ToString());
                        if (cardCanvas.AutoSetMargins)
                        {
                            // The bottom margin is raised to at least the space between the
                            // splitter and the canvas's bottom edge. With canvas height 1000,
                            // canvas Top 40 and splitter Top 900, that is 1000 − 860 = 140.
                            if (MarginO.Bottom < (cardCanvas.Height - (rightSplitter.Top - cardCanvas.Top)))
                                MarginO.Bottom = cardCanvas.Height - (rightSplitter.Top - cardCanvas.Top);
                        }
                    }

                    // The four values are joined with " ," in the order left, top, right, bottom,
                    // for example "10 ,80 ,10 ,140".
                    LogCardEvent(PathFile, "Margins", MarginO.Left + " ," + MarginO.Top + " ,"
                                                         + MarginO.Right + " ," + MarginO.Bottom);

                    // This entry is written only when the flag is true, so whenever it appears its
                    // value is 1.
                    if (((nUnderControl) MyObject).PrintOnlyUnPrinted)
                        LogCardEvent(PathFile, "PrintOnlyUnPrinted", Convert.ToInt32(((nUnderControl)MyObject).PrintOnlyUnPrinted).ToString());

                    if (cardCanvas.MyObjects.Items.Count > 0)
                    {
                        // Only ConditionsForPrint items produce output. Each string in their
                        // Value3 list becomes its own numbered entry, with the object type as the
                        // number. A Value3 that is not a List<string> throws into the outer catch.
                        foreach (RelatedObject MyO in cardCanvas.MyObjects.Items)
                        {
                            switch (MyO.ObjectType)
                            {
                                case ObjectType.ConditionsForPrint:
                                    if (!Functions.NoText(MyO.Value3))
                                    {
                                        foreach (string s in (List<string>) MyO.Value3)
                                            LogCardEventWithNumber(PathFile, "CondForPrnt", s, (int) MyO.ObjectType);
                                    }
                                    break;
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            // Kinds 0 and 1 write BarcodeType only when it is positive, so a zero type leaves no
            // entry.
            switch (BarcodeCoord)
            {
                case 0:
                case 1:
                    if (((DataControl)MyObject).BarcodeType > 0)
                    {
                        LogCardEvent(PathFile, "BarcodeType", Functions.CString(((DataControl) MyObject).BarcodeType));
                    }
                    break;
            }
            // From here on the entries apply to every kind, including the card itself.
            LogCardEvent(PathFile, "Height", MyObject.Height.ToString());
            LogCardEvent(PathFile, "Width", MyObject.Width.ToString());
            LogCardEvent(PathFile, "Left", MyObject.Left.ToString());
            LogCardEvent(PathFile, "Top", MyObject.Top.ToString());
            // Colors are written as signed ARGB integers; opaque white, for example, is -1.
            LogCardEvent(PathFile, "ForeColor", MyObject.ForeColor.ToArgb().ToString());
            LogCardEvent(PathFile, "BackColor", MyObject.BackColor.ToArgb().ToString());

            // Kind 6 is an image box, and it writes no text or font entries.
            if (BarcodeCoord != 6)
            {
                // Each double quote is doubled, so He said "hi" is written as He said ""hi"",
                // which keeps the text intact inside a quoted string.
                LogCardEvent(PathFile, "Text", MyObject.Text.Replace("\"", "\"\""));
                LogCardEvent(PathFile, "FontUnit", ((int) MyObject.Font.Unit).ToString());
                LogCardEvent(PathFile, "FontName", MyObject.Font.Name);
                LogCardEvent(PathFile, "FontSize", MyObject.Font.Size.ToString());
            }
            // Only kinds 0 to 5 write FontAlign here, which needs MyObject to be a LabelControl.
            // Kinds 7, 8 and 18 write it in their own cases below.
            if (BarcodeCoord > -1 && BarcodeCoord < 6)
                LogCardEvent(PathFile, "FontAlign", ((int) ((LabelControl) MyObject).TextAlign).ToString());

            // Kinds without a case here, such as -1 or 3, get no further entries.
            switch (BarcodeCoord)
            {
                case 1: // برچسب
                    LogCardEvent(PathFile, "ShowPunctuation",
                                 Convert.ToByte(((DataControl) MyObject).ShowPunctuation).ToString());
                    LogCardEvent(PathFile, "Format", ((DataControl) MyObject).Format);
                    LogCardEvent(PathFile, "FieldSource", ((DataControl) MyObject).FieldSource);
                    LogCardEvent(PathFile, "Borders", ((int) ((LabelControl) MyObject).Borders).ToString());
                    // IntValue is written only when it is zero or more.
                    if (((DataControl) MyObject).IntValue > -1)
                        LogCardEvent(PathFile, "IntValue", ((DataControl) MyObject).IntValue.ToString());
                    break;
                case 4: // کادر
                case 5: // خط
                    LogCardEvent(PathFile, "Borders", ((int) ((LabelControl) MyObject).Borders).ToString());
                    break;
                case 0: // داده
                case 2: // داده با دکمه انتخاب
                    LogCardEvent(PathFile, "Format", ((DataControl) MyObject).Format);
                    LogCardEvent(PathFile, "FieldSource", ((DataControl) MyObject).FieldSource);
                    LogCardEvent(PathFile, "Borders", ((int) ((LabelControl) MyObject).Borders).ToString());
                    break;
                // When an image is present, it is converted to a string and embedded in a
                // SetFileReg call built as text, with PathFile as the last argument. The Borders
                // entry is written even when there is no image.
                case 6:
                    if (((PictureBox) MyObject).Image != null)
                        Functions.ExcuteThis("SetFileReg(\"PictureValue\", \"" +
                                             Functions.ConvertImageToString(((PictureBox) MyObject).Image, false) +
                                             "\", \"Image\", " + PathFile + ")");
                    LogCardEvent(PathFile, "Borders", ((int) ((ImageBox) MyObject).Borders).ToString());
                    break;

                case 9: // تصویر
                    // This kind casts to ImageControl rather than LabelControl for both of its
                    // entries.
                    LogCardEvent(PathFile, "FieldSource", ((ImageControl) MyObject).FieldSource);
                    LogCardEvent(PathFile, "Borders", ((int) ((ImageControl) MyObject).Borders).ToString());
                    break;

                case 7: // برچسب اطلاعات
                    LogCardEvent(PathFile, "Format", ((InfoControl) MyObject).Format);
                    LogCardEvent(PathFile, "InformationType", ((InfoControl) MyObject).InfoType.ToString());
                    LogCardEvent(PathFile, "FontAlign", ((int) ((LabelControl) MyObject).TextAlign).ToString());
                    LogCardEvent(PathFile, "Borders", ((int) ((InfoControl) MyObject).Borders).ToString());
                    break;

                // This kind writes only its FieldSource; its font and alignment come from the
                // common entries above, if any.
                case 17: // دکمه بزار
                    LogCardEvent(PathFile, "FieldSource", ((DataCheckControl)MyObject).FieldSource );
                    break;
                case 8: // پاور کلیک
                    LogCardEvent(PathFile, "Format", ((DataControl) MyObject).Format);
                    // Every occurrence of StChDesign.SignFolder is removed, so the written field
                    // source no longer contains that folder text.
                    LogCardEvent(PathFile, "FieldSource",
                                 ((DataControl) MyObject).FieldSource.Replace(StChDesign.SignFolder, ""));
                    LogCardEvent(PathFile, "FontAlign", ((int) ((LabelControl) MyObject).TextAlign).ToString());
                    LogCardEvent(PathFile, "Borders", ((int) ((LabelControl) MyObject).Borders).ToString());
                    break;
                    // The grid writes its header style, line color and image options as separate
                    // entries, with its booleans written as 0 or 1.
                    case 10: // جدولی
                    LogCardEvent(PathFile, "GridName", ((GridBox) MyObject).GridName);
                    LogCardEvent(PathFile, "AutoHeight", Convert.ToInt32(((GridBox) MyObject).AutoHeight).ToString());
                    LogCardEvent(PathFile, "HideHeader", Convert.ToInt32(((GridBox) MyObject).HideHeader).ToString());
                    LogCardEvent(PathFile, "HeaderFontUnit", ((int) ((GridBox) MyObject).HeaderFont.Unit).ToString());
                    LogCardEvent(PathFile, "HeaderFontName", ((GridBox) MyObject).HeaderFont.Name);
                    LogCardEvent(PathFile, "HeaderFontSize", ((GridBox) MyObject).HeaderFont.Size.ToString());
                    LogCardEvent(PathFile, "HeaderBackColor", ((GridBox) MyObject).HeaderBackColor.ToArgb().ToString());
                    LogCardEvent(PathFile, "HeaderFontColor", ((GridBox) MyObject).HeaderFontColor.ToArgb().ToString());
                    LogCardEvent(PathFile, "ImageHight", ((GridBox) MyObject).ImageHight.ToString());
                    LogCardEvent(PathFile, "LineColor", ((GridBox) MyObject).LineColor.ToArgb().ToString());
                    LogCardEvent(PathFile, "ImageHorizontal", Convert.ToInt32(((GridBox) MyObject).ImageHorizontal).ToString());
                    // ConditionFormola and DataSource are written only when they are not empty.
                    if (!Functions.NoText(((GridBox) MyObject).ConditionFormola))
                        LogCardEvent(PathFile, "ConditionFormola", ((GridBox) MyObject).ConditionFormola);
                    if (!Functions.NoText(((GridBox) MyObject).DataSource))
                        LogCardEvent(PathFile, "DataSource", ((GridBox) MyObject).DataSource);
                    // Every column writes its width, even a width of 0. All other column settings
                    // are written only for columns with a positive width, so a hidden column keeps
                    // just its width.
                    foreach (eColInfo MyCl in ((GridBox) MyObject).MyCols)
                    {
                        LogCardEventWithNumber(PathFile, MyCl.ClKey, "Width", MyCl.ClWidth);
                        if (MyCl.ClWidth > 0)
                        {
                            // ValueCol is written as 1 together with FunName and MainParamtrCol,
                            // or as 0 with neither of them.
                            if (MyCl.ValueCol)
                            {
                                LogCardEventWithNumber(PathFile, MyCl.ClKey, "ValueCol", 1d);
                                LogCardEventWithValue(PathFile, MyCl.ClKey, "FunName", MyCl.FunName);
                                LogCardEventWithValue(PathFile, MyCl.ClKey, "MainParamtrCol", MyCl.MainParamtrCol);
                            }
                            else
                            {
                                LogCardEventWithNumber(PathFile, MyCl.ClKey, "ValueCol", 0d);
                            }
                            // ValueType is narrowed to a byte before it is written.
                            LogCardEventWithNumber(PathFile, MyCl.ClKey, "ValueType", (byte) MyCl.ValueType);

                            if (!Functions.NoText(MyCl.ClFormat))
                                LogCardEventWithValue(PathFile, MyCl.ClKey, "Format", MyCl.ClFormat);

                            // Format and StringOption1 are skipped when empty, while Align is
                            // always written for a visible column.
                            if (!Functions.NoText(MyCl.StringOption1))
                                LogCardEventWithValue(PathFile, MyCl.ClKey, "StringOption1", MyCl.StringOption1);

                            LogCardEventWithNumber(PathFile, MyCl.ClKey, "Align", MyCl.TextAlign);
                        }
                    }
                    break;
                case 18: // دکمه انتخاب
                    LogCardEvent(PathFile, "FontAlign", ((int) ((LabelControl) MyObject).TextAlign).ToString());
                    LogCardEvent(PathFile, "Borders", ((int) ((LabelControl) MyObject).Borders).ToString());
                    // For this kind, the FieldSource entry takes its value from MainKey.
                    LogCardEvent(PathFile, "FieldSource", ((ToggleButtonControl) MyObject).MainKey);
                    break;
                // Children of the details box are walked from the last index down to 0, and every
                // one is cast to SpDetailsView. This case has no catch, so a child of any other
                // type throws out of the method.
                case 19:
                    int I = 0;
                    LogCardEvent(PathFile, "GridName", ((SpDetailsBox) MyObject).mDv.Name);
                    for (int j = ((SpDetailsBox) MyObject).Controls.Count -1; j > -1; j--  )
                    {
                        var ItemDV = (SpDetailsView) ((SpDetailsBox) MyObject).Controls[j ];
                        // Each of the five keyed values is written only when GetObject returns
                        // non-empty text, and the value written comes from GetString. I, not j, is
                        // the index passed, so the first child visited gets 0.
                        if (!Functions.NoText(ItemDV.GetObject(((int) SpDetailsView.mDrawing).ToString())))
                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"mDrawing\", \"" +
                                                                 ItemDV.GetString(
                                                                     ((int) SpDetailsView.mDrawing).ToString()) +
                                                                 "\"");
                        if (!Functions.NoText(ItemDV.GetObject(((int) SpDetailsView.mWorkspace).ToString())))
                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"mWorkspace\", \"" +
                                                                 ItemDV.GetString(
                                                                     ((int) SpDetailsView.mWorkspace).ToString()) +
                                                                 "\"");
                        if (!Functions.NoText(ItemDV.GetObject(((int) SpDetailsView.mStateKey).ToString())))
                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"mStateKey\", \"" +
                                                                 ItemDV.GetString(
                                                                     ((int) SpDetailsView.mStateKey).ToString()) +
                                                                 "\"");
                        if (!Functions.NoText(ItemDV.GetObject(((int) SpDetailsView.mObjetName).ToString())))
                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"mObjetName\", \"" +
                                                                 ItemDV.GetString(
                                                                     ((int) SpDetailsView.mObjetName).ToString()) +
                                                                 "\"");
                        if (!Functions.NoText(ItemDV.GetObject(((int) SpDetailsView.mDescription).ToString())))
                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"mDescription\", \"" +
                                                                 ItemDV.GetString(
                                                                     ((int) SpDetailsView.mDescription).ToString()) +
                                                                 "\"");
                        // The brush color is written only when a brush exists and its color is not
                        // Color.Empty. The brush is assumed to be a SolidBrush.
                        if (ItemDV.CustomBrush != null)
                            if (((SolidBrush) ItemDV.CustomBrush).Color != Color.Empty)
                                Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"BrushColor\", \"" +
                                                                     ((SolidBrush) ItemDV.CustomBrush).Color.ToArgb() +
                                                                     "\"");
                        // When a custom font is set, all five font entries are written together,
                        // with Bold, Italic and Underline as 0 or 1.
                        if (ItemDV.CustomFont != null)
                        {
                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"FontName\", \"" +
                                                                 ItemDV.CustomFont.Name + "\"");

                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"FontSize\", \"" +
                                                                 ItemDV.CustomFont.Size + "\"");

                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"FontBold\", \"" +
                                                                 Convert.ToByte(ItemDV.CustomFont.Bold) + "\"");

                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"FontItalic\", \"" +
                                                                 Convert.ToByte(ItemDV.CustomFont.Italic) + "\"");

                            Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"FontUnderline\", \"" +
                                                                 Convert.ToByte(ItemDV.CustomFont.Underline) + "\"");
                        }
                                I = I + 1;
                    }
                    Functions.InsertValues(35, "SetFileReg", PathFile + ", " + I + ", \"MyPath\"");
                    break;

            }
        }
    }
}
