/*
 * Builds a FastReport template from the grid, controls and footer of a FinalReport form and loads
 * it into that form's preview. A Reload overload creates a fresh yFastClass and collects the
 * detail data, the footer data and a one-row table of control values. It then either loads a local
 * template file or builds the layout. To build the layout it adds title lines, loads the detail
 * grid as the data source and lays out the printed columns, headers and footer. The built report
 * is turned to a string and passed with the data to the preview. An optional byte-array template
 * is held in BytesStr only for the length of one Reload(object) call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class yFastReportViewLoader
    {
        /// <summary>
        /// Backing field for FastTools; it is created on first use, so the constructor only needs
        /// to null it.
        /// </summary>
        private FastReportTools _FastTools;
        private FastReportTools FastTools
        {
            get
            {
                if (_FastTools == null) _FastTools = new FastReportTools();
                return _FastTools;
            }
        }

        /// <summary>
        /// The report being built, replaced on every Reload(string) call and also published to
        /// yFastStatics.LastLoadedClass, whose LocalCounter is used to name the footer spacer band.
        /// </summary>
        public yFastClass CurrentReport;
        private FinalReport Frm;
        /// <summary>
        /// Grid columns chosen for printing by FillPrintData, in print order (reversed for
        /// right-to-left).
        /// </summary>
        private List<yFastGridField> CurrentGridFields;
        /// <summary>
        /// Template stream from Reload(object), handed to the preview as TempToLoad; it is null
        /// outside that call.
        /// </summary>
        private Stream BytesStr;
        /// <summary>
        /// Chooses how the footer is built: CrossData builds a finance footer from the footer grid,
        /// and any other value builds a table footer.
        /// </summary>
        public FastFooterType FooterLoadType;

        public DataSet GetDataSource(xGrid m) => FastTools.GetReportData(m);

        public yFastReportViewLoader(FinalReport _frm)
            : base()
        {
            _FastTools = null;
            CurrentReport = null;
            CurrentGridFields = null;
            BytesStr = null;
            FooterLoadType = FastFooterType.None;
            Frm = _frm;
        }

        /// <summary>
        /// Fixed page content width that all layout maths derive from; for example the footer table
        /// is 718.2 - 50 = 668.2 wide.
        /// </summary>
        public double ReportWidth
        {
            get { return 718.2; }
        }

        /// <summary>
        /// Lays out the printed columns, so it relies on GetHeader having already set
        /// TableDataSource. Header cells of columns that will not print are re-parented or promoted
        /// first. Widths are then scaled to ReportWidth, nested header cells are stacked, and the
        /// headers, data cells and footer are added to the report.
        /// </summary>
        private void FillPrintData()
        {
            if (CurrentReport.TableDataSource == null || CurrentReport.TableDataSource.Childs == null) return;
            CurrentReport.FooterData = Frm.FooterPreviewData;

            double gridWidth = 0;
            double lastWidth = 0;
            double wRatio = 0;
            double lastLeft = 0;


            //الحقول التي سيتم طباعتها
            CurrentGridFields = new List<yFastGridField>();
            // Only visible columns with a positive width print, and their summed grid width is the
            // base for the later scaling.
            for (int i = 0; i < CurrentReport.TableDataSource.Grid.Cols.Count; i++)
            {
                iGCol col = CurrentReport.TableDataSource.Grid.Cols[i];
                if (col.Visible && col.Width > 0)
                {
                    yFastGridField fl = CurrentReport.TableDataSource.FindField(col.Key);

                    fl.IsPrinted = true;
                    gridWidth += col.Width;
                    fl.Width = fl.MainWidth = col.Width;
                    CurrentGridFields.Add(fl);
                }
            }

            //لترتيب العمود من اليمين لليسار
            if (ProgramLanguage.IsRightToLeft)
            {
                List<yFastGridField> tempFiels = new List<yFastGridField>();
                // Reverses the list so that the left-to-right report positions match a
                // right-to-left grid.
                for (int i = CurrentGridFields.Count - 1; i >= 0; i--)
                {
                    tempFiels.Add(CurrentGridFields[i]);
                }
                CurrentGridFields = tempFiels;
            }

            foreach (yFastGridField fl in CurrentGridFields)
            {
                foreach (yFastHeaderCell p in fl.Headers)
                {
                    // A header cell whose parent belongs to an unprinted column is moved up. It
                    // goes to its grandparent when there is one. Otherwise it takes the parent's
                    // properties and becomes a top-level cell, and the old parent is pointed at
                    // it.
                    if (p.MainHeaderCell != null && !p.MainHeaderCell.Field.IsPrinted)
                    {
                        if (p.MainHeaderCell.MainHeaderCell != null)
                            p.MainHeaderCell = p.MainHeaderCell.MainHeaderCell;
                        else
                        {

                            p.Properties = p.MainHeaderCell.Properties;
                            p.MainHeaderCell.MainHeaderCell = p;
                            p.MainHeaderCell = null;
                        }
                    }
                }
            }

            foreach (yFastGridField fl in CurrentGridFields)
            {
                // Scales each width by Functions.Ratio of report width and grid width. The width
                // is then cut to two decimals, because rounding up is undone by subtracting 0.01.
                // For example 123.456 rounds to 123.46, which is larger, so 123.45 is used. This
                // keeps the running left edge from growing past the scaled total.
                fl.Width = fl.Width * Functions.Ratio(ReportWidth, gridWidth);
                lastWidth = fl.Width;
                wRatio = Math.Round(lastWidth, 2);
                if (wRatio > lastWidth) wRatio -= 0.01;
                fl.SetPamars(wRatio, lastLeft);
                lastLeft += wRatio;
            }

            //لحساب الفراغات
            foreach (yFastGridField fl in CurrentGridFields)
            {
                if (fl.Headers != null)
                {
                    foreach (yFastHeaderCell p in fl.Headers)
                    {
                        if (p.MainHeaderCell != null)
                        {

                            p.MainHeaderCell.Width += p.Width;
                            p.Top += p.MainHeaderCell.Top + p.MainHeaderCell.Height;
                            if (ProgramLanguage.IsRightToLeft && p.MainHeaderCell.Left > p.Left)
                                p.MainHeaderCell.Left = p.Left;
                        }
                    }
                }
            }

            foreach (yFastGridField fl in CurrentGridFields)
            {
                foreach (yFastHeaderCell p in fl.Headers)
                {
                    // Only top-level header cells are added directly; child cells have already
                    // been positioned under their parent.
                    if (p.MainHeaderCell == null)
                    {
                        CurrentReport.AddValue(FastCategoryObject.ColumnHeaderBand, p);
                    }
                }

                string FieldName = "";
                // With stacked headers the second header cell's text names the field, and
                // otherwise the only header's text does; the name is wrapped in brackets to make
                // the data cell text.
                if (fl.Headers.Count > 1)
                    FieldName = Functions.CString(fl.Headers[1]["Text"]);
                else
                    FieldName = Functions.CString(fl.Headers[0]["Text"]);

                yFastCategory pp = fl.Clone();
                pp["Text"] = "[" + FieldName + "]";
                pp["HeaderText"] = "";
                pp.Type = FastObjectType.TextObject;
                pp["StretchToMaxHeight"] = true;
                pp.Height = 20;
                CurrentReport.AddValue(FastCategoryObject.DataBand, pp);
            }

            #region Footer


            if (Frm.ReportGrid.ShowFooter)
            {

                yFastTable Footertb = new yFastTable();
                Footertb.Width = ReportWidth - 50;
                Footertb.Left = 25;
                Footertb.Top = 10;
                // Footer cell positions come from FooterPreviewData entries whose Value2 is a
                // TowIntAndString. If there are none, they come from TempFooterValues, placed at
                // row 0 in column i.
                var Values = new List<TowIntAndString>();
                if (Frm.FooterPreviewData != null)
                {
                    foreach (StringAndObject vl in Frm.FooterPreviewData.Items)
                    {
                        if (vl.Value2 is TowIntAndString)
                        {
                            var bb = (TowIntAndString)vl.Value2;
                            // Mirrors the column index for right-to-left. With 5 footer columns,
                            // column 1 becomes 5 - 1 - 1 = 3.
                            if (ProgramLanguage.IsRightToLeft)
                                Values.Add(new TowIntAndString(bb.FirstNumber, Frm.ReportGrid.Footer.Cols.Count - 1 - bb.SecondNumber, bb.Text));
                            else Values.Add(new TowIntAndString(bb.FirstNumber, bb.SecondNumber, bb.Text));
                        }
                    }
                }
                else if (Frm.ReportGrid.TempFooterValues != null)
                {
                    for (int i = 0; i < Frm.ReportGrid.TempFooterValues.Count; i++)
                    {
                        Values.Add(new TowIntAndString(0, i, Frm.ReportGrid.TempFooterValues[i].Value1));
                    }
                }


                switch (FooterLoadType) //خيارات التحميل في ذيل الأعمدة 
                {
                    case FastFooterType.CrossData:

                        // The finance footer is laid out from FooterData, 100 narrower than the
                        // report. A 10-high empty band is added after it, named from its tag, the
                        // report counter and the fast tag.
                        CurrentReport.AddValue(FastCategoryObject.ReportFooter, new yFastCategory(FastObjectType.TextObject));
                        CurrentReport.ReportFooter.LoadFromList(ProgramLanguage.IsRightToLeft, CurrentReport.FooterData, ReportWidth - 100, 50);
                        CurrentReport.ReportFooter.Properties["ReportFooterType"] = "FinanceFooter_";

                        yFastCategory empt = new yFastCategory(FastObjectType.DataHeaderBand);
                        empt.Height = 10;
                        empt.Name = empt.TagName + yFastStatics.LastLoadedClass.LocalCounter + yFastStatics.FastTag;
                        CurrentReport.ReportFooter.AddControl(empt);
                        break;
                    default:
                        // Copies the footer grid into the table with the collected values, and
                        // calls SetAlignmentByRow with row -1 and MiddleCenter.
                        Footertb.LoadFromGrid(Frm.ReportGrid.Footer, ProgramLanguage.IsRightToLeft, Values);
                        Footertb.SetAlignmentByRow(-1, FastContentAlignment.MiddleCenter);
                        CurrentReport.AddValue(FastCategoryObject.ReportFooter, Footertb);
                        break;
                }

            }
            #endregion
        }

        public void Reload()
        {
            Reload("");
        }

        /// <param name="BtLst">يجب ارسال بيانات بشكل بايتات أو فارغ</param>
        public void Reload(object BtLst)
        {
            if (BtLst is byte[])
            {
                spFilesTools oo = new spFilesTools();
                BytesStr = oo.GetStreamFromBytes((byte[])BtLst);
            }
            // The string literal picks the string overload, so this does not recurse into itself.
            Reload("");
            BytesStr = null;
        }


        /// <param name="LocalFileLocation">هو ملف التقرير المحلي</param>
        public void Reload(string LocalFileLocation)
        {
            // Every failure, including failures during layout, is caught and shown through
            // DatabaseVoids.ShowError rather than passed to the caller.
            try
            {
                // The path counts as a local file only when NoText reports that it has text;
                // otherwise the template is built in code.
                bool isLocalFile = !LocalFileLocation.NoText();
                yFastStatics.LastLoadedClass = CurrentReport = new yFastClass();

                CurrentReport.FooterLoadtype = FooterLoadType;

                DataSet FinalData = FastTools.GetReportData(Frm.ReportGrid.Details);
                DataTable TempDataSource = null;
                switch (FooterLoadType)
                {
                    // For CrossData the footer grid is read as a table prefixed "FinanceFooter_".
                    // FooterPreviewData is rebuilt with one entry per column, holding the column
                    // caption in brackets and an unplaced position of -1, -1.
                    case FastFooterType.CrossData:

                        TempDataSource = FastTools.GetReportData(Frm.ReportGrid.Footer, "FinanceFooter_", false);
                        Frm.FooterPreviewData = new StringAndObjectCollection();
                        if (TempDataSource != null)
                            foreach (DataColumn dc in TempDataSource.Columns)
                            {
                                var dat = new StringAndObject(dc.Caption, "[" + dc.Caption + "]");
                                dat.Value2 = new TowIntAndString(-1, -1, dc.Caption);
                                Frm.FooterPreviewData.Items.Add(dat);
                            }

                        break;
                    default:
                        // Existing FooterPreviewData takes priority. If there is none, it is
                        // filled from TempFooterValues so that FillPrintData and later reloads see
                        // the same values.
                        if (Frm.FooterPreviewData != null)
                        {
                            TempDataSource = FastTools.GetTableFromList(Frm.FooterPreviewData);
                        }
                        else if (Frm.ReportGrid.TempFooterValues != null)
                        {
                            TempDataSource = FastTools.GetTableFromList(Frm.ReportGrid.TempFooterValues);
                            Frm.FooterPreviewData = new StringAndObjectCollection();
                            foreach (TowStringsValue item in Frm.ReportGrid.TempFooterValues)
                            {
                                Frm.FooterPreviewData[item.Value1] = item.Value2;
                            }
                        }
                        break;
                }
                //Fill Controls
                DataTable ControlSource = FastTools.GetTableFromControls(Frm);

                //Fill Consts
                DataColumn MainProgramLang = ControlSource.Columns.Add(ProgramLanguage.Term("لغة البرنامج"));
                // The column is filled only in row 0, from a scalar lookup keyed on the current
                // user.
                if (ControlSource.Rows.Count > 0) ControlSource.Rows[0][MainProgramLang] = Functions.GetString(
                        "معرف=\"" + Statics.CurrentUser + "\"", DataAccessingType.Scalar);
                CurrentReport.ConstsData = new StringAndObjectCollection();

                // A local template is loaded with the detail data only. The footer and control
                // tables are not added to the dataset on this path, and no layout is built.
                if (isLocalFile)
                {
                    Frm.Preview.LoadSpecifiedTemplate(LocalFileLocation, FinalData, true);
                    return;
                }

                // Order matters here: GetHeader sets the data source grid that FillPrintData
                // reads.
                FillProperties();
                FillReportTitles();
                GetTitle();
                GetGroup();
                GetHeader();
                FillPrintData();


                //اضافة جدول الثوابت
                string rcn = "";
                if (TempDataSource != null)
                {
                    rcn = "FinanceFooter_";
                    TempDataSource.TableName = rcn;
                    FinalData.Tables.Add(TempDataSource);
                }
                // The control table is added as "Field_". Each column's row-0 value is also copied
                // into ConstsData so that the report carries the same constants.
                if (ControlSource != null && ControlSource.Rows.Count > 0)
                {
                    rcn = "Field_";
                    ControlSource.TableName = rcn;
                    FinalData.Tables.Add(ControlSource);
                    foreach (DataColumn item in ControlSource.Columns)
                    {
                        CurrentReport.ConstsData.Items.Add(new StringAndObject(item.ColumnName, ControlSource.Rows[0][item]));
                    }
                }

                string LoadedData = CurrentReport.ToString();

                // The byte template is set just for this load and cleared afterwards, so a later
                // plain Reload does not reuse it.
                Frm.Preview.TempToLoad = BytesStr;
                Frm.Preview.LoadSpecifiedTemplate(LoadedData, FinalData, false);
                Frm.Preview.TempToLoad = null;
            }
            catch (Exception te)
            {
                DatabaseVoids.ShowError(te, "تحميل تقرير");
            }
        }

        /// <summary>
        /// للتأكد من أن الأمر مضبوط للعرض حسب المتغيرات العامة التي جرت تهيئتها
        /// </summary>
        /// <param name="OpName"></param>
        /// <returns></returns>
        private bool PrintOptions(string OpName)
        {
            // Reads the checked state of the named print option from the form's option set.
            return Frm.ChkPrintOptions[OpName].Checked;
        }

        /// <summary>
        /// Stacks title lines from the top, using H as the running vertical offset. The company
        /// title is followed by the date pair on one line, then the constant controls in two
        /// columns with two per line.
        /// </summary>
        private void FillReportTitles()
        {
            int H = 0;
            int ULeft = 25;
            int DLeft = (int)(ReportWidth - 60) / 2;
            // With ReportWidth 718.2, LLeft = 25 + 359 = 384 and DWidth = 718 / 6 = 119, because
            // the cast happens before the division.
            int LLeft = ULeft + (int)(ReportWidth / 2);
            int DWidth = (int)ReportWidth / 6;
            if (PrintOptions("PrintCompanyTitle0"))
            {
                yFastControl pc = new yFastControl(FastControlObject.TextObject);
                pc["Text"] = Frm.Text;
                pc.Font = new Font(Frm.Font.Name, 16, FontStyle.Bold);
                // FastRectangle takes top, left, height and width, as in CreatTitleElement, so the
                // company title sits at top H, left 10, 40 high and 698 wide.
                pc.Size = new FastRectangle(H, 10, 40, (int)ReportWidth - 20);
                pc.TextColor = FastHtmlColors.Navy;
                pc.Alignment = FastContentAlignment.TopCenter;
                CurrentReport.AddValue(FastCategoryObject.ReportTitle, pc);
                H += 45;
            }

            Font f = new Font(Frm.Font.Name, 12);
            // The two dates share one line. The first goes at 25 + 119 = 144 and the second at 25
            // + 357 = 382, each 179 wide. In right-to-left the closing date comes first.
            if (Frm.FromDate2.DateValue > 5.0 || Frm.ClosingDate.DateValue > 5.0)
            {
                Controls.EnterDataXtra.XtrDataDate DDF = ProgramLanguage.IsRightToLeft ? Frm.ClosingDate : Frm.FromDate2;
                Controls.EnterDataXtra.XtrDataDate DDT = ProgramLanguage.IsRightToLeft ? Frm.FromDate2 : Frm.ClosingDate;
                CreatTitleElement(FastCategoryObject.ReportTitle, DDF.DateText + " " + DDF.Text, f, ULeft + DWidth, H, (int)ReportWidth / 4);
                // Only the second element's height is added, because both sit on the same line.
                H += CreatTitleElement(FastCategoryObject.ReportTitle, DDT.DateText + " " + DDT.Text, f, ULeft + DWidth * 3, H, (int)ReportWidth / 4);
            }

            bool IsLeft = false;
            string LastLableText = "";
            foreach (Control c in Frm.TbConsts.Controls)
            {
                if (Convert.ToString(c.Tag) == "_") continue;
                LastLableText = SearchForText(c);
                if (!LastLableText.NoText())
                {
                    // The first value of each pair goes to ULeft (25) in left-to-right and to
                    // LLeft (384) in right-to-left, and the second goes to the other column. H
                    // advances only after the second value.
                    int p = ProgramLanguage.IsRightToLeft ?
                        (IsLeft ? ULeft : LLeft) :
                        (IsLeft ? LLeft : ULeft);

                    int TempHeight = CreatTitleElement(FastCategoryObject.ReportTitle, LastLableText, f, p, H, 0);
                    if (IsLeft) H += TempHeight;
                    IsLeft = !IsLeft;
                }
            }
        }

        /// <summary>
        /// البحث عن نص معتمد
        /// </summary>
        /// <param name="c"></param>
        /// <returns></returns>
        private string SearchForText(Control c)
        {
            if (c.Text.NoText()) return "";
            string Ret = "";
            if (c is Elegant.Ui.TextBox)
            {
                Ret = ((Elegant.Ui.TextBox)c).Text;
                // A search box with no text of its own falls back to the text of its related
                // label.
                if (Ret.NoText() && c is Controls.EnterDataXtra.XtrSearchData)
                {
                    if (((Controls.EnterDataXtra.XtrSearchData)c).RelatedLabel != null)
                        Ret = ((Controls.EnterDataXtra.XtrSearchData)c).RelatedLabel.Text;
                }
            }
            else if (c is Elegant.Ui.ComboBox)
            {
                Ret = ((Elegant.Ui.ComboBox)c).Text;
            }
            else if (c is Elegant.Ui.NumericUpDown)
            {
                Ret = ((Elegant.Ui.NumericUpDown)c).Text;
            }
            if (!Ret.NoText()) Ret = "[" + Ret + "]";
            return Ret;
        }

        /// <summary>
        /// Adds one 25-high text line to band c at left g and top i. A width of 0 or 1 becomes half
        /// the report minus margins: (718 - 30) / 2 = 344. It returns the line height so that
        /// callers can advance their vertical offset.
        /// </summary>
        private int CreatTitleElement(FastCategoryObject c, string e, Font f, int g, int i, int w)
        {
            yFastControl ret = new yFastControl(FastControlObject.TextObject);
            ret["Text"] = e;
            ret.Font = f;
            if (w <= 1) w = ((int)ReportWidth - 30) / 2;
            ret.Size = new FastRectangle(i, g, 25, w);
            ret.Alignment = FastContentAlignment.MiddleLeft;
            if (ProgramLanguage.IsRightToLeft)
                ret.RightToLeft = SpBoolean.True;
            CurrentReport.AddValue(c, ret);
            return 25;
        }


        private void FillProperties()
        {
        }

        private void GetTitle()
        {
        }

        private void GetGroup()
        {

        }

        /// <summary>
        /// Sets the report's data source from the detail grid under the name "تفاصيل";
        /// FillPrintData depends on this having run first.
        /// </summary>
        private void GetHeader()
        {
            CurrentReport.LoadDataSourceGrid(Frm.ReportGrid.Details, "تفاصيل");
        }
    }
}
