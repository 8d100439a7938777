using System;
using System.Windows.Forms;
using System.Drawing;

using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.EnterData;

namespace Dalratra.Forms.Inherits
{
    public partial class HallReservations : Dalratra.Controls.Forms.XtraForm
    {
        #region بروزرسانی تاریخ بر اساس حساب جستجو شده
        private void UpdateDateFromSearch()
        {
            // اگر کنترل جستجوی حساب وجود داشت
            if (this.AccountSearch != null)
            {
                // اگر حسابی انتخاب شده باشد
                if (this.AccountSearch.Value.Length > 0)
                {
                    // Index 0 is manual entry and sets no date here; only indexes 1 and 2 derive
                    // the date from the account, and any other index leaves the current date
                    // untouched.
                    switch (this.PeriodCombo.SelectedIndex)
                    {
                        // از آخرین تطبیق حساب
                        case 1:
                            // Only the three account search types get a derived date; for any
                            // other search type the date keeps its previous value.
                            switch (this.AccountSearch.SearchAutoType)
                            {
                                case ICardType.MainAccounts:
                                case ICardType.NormalAccounts:
                                case ICardType.AllAccounts:
                                    // The date is stored as a double, and an empty account
                                    // selection resets it to 0.
                                    this.DateInput.DateValue = DatabaseValues.AccountLastReconciliationDate(this.AccountSearch.Value);
                                    break;
                            }
                            break;
                        // از آخرین بستن حساب
                        case 2:
                            switch (this.AccountSearch.SearchAutoType)
                            {
                                case ICardType.MainAccounts:
                                case ICardType.NormalAccounts:
                                case ICardType.AllAccounts:
                                    // The second argument is passed as false here; this screen
                                    // always asks for the last close date with that setting.
                                    this.DateInput.DateValue = DatabaseValues.AccountLastCloseDate(this.AccountSearch.Value, false);
                                    break;
                            }
                            break;
                    }
                }
                else this.DateInput.DateValue = 0d;
            }
        }
        #endregion

        #region پیغام تغییر دوره
        private void OnPeriodChanged(object c, EventArgs e)
        {
            // تاریخ فقط در حالت دستی نمایش داده می شود
            this.DateInput.Visible = this.PeriodCombo.SelectedIndex == 0;
            // تاریخ بر اساس حساب بروز می شود
            this.UpdateDateFromSearch();
        }
        #endregion

        #region پیغام تغییر گزارش انتخاب شده
        private void OnReportComboChanged(object c, EventArgs e)
        {
            // دکمه ها در صورت انتخاب گزارش فعال می شوند
            bool selected = this.ReportCombo.SelectedIndex > 0;
            // Index 0 is the placeholder row added first in LoadReportCombo, so edit and report
            // stay disabled until a saved report is chosen.
            this.EditButton.Enabled = selected;
            this.ReportButton.Enabled = selected;
            // اگر گزارشی انتخاب شده باشد
            if (this.ReportCombo.SelectedIndex > 0)
            {
                // Controls are rebuilt only for a real report; returning to the placeholder leaves
                // the previous controls in place.
                this.RefreshControls(this.ReportCombo.Value.ToString());
            }
        }
        #endregion

        #region همگام سازی انتخاب ستون ها
        private void OnCellValueChanged(object c, Dalratra.Controls.EnterData.ColEventArgs e)
        {
            // جلوگیری از اجرای تکراری
            if (!this.IsUpdatingCell)
            {
                // The flag is set before the checkbox is changed, so a change event raised by that
                // update returns at the guard instead of recursing back into this handler.
                this.IsUpdatingCell = true;
                // اگر ستون در لیست انتخاب ستون ها باشد
                if (this.ColumnChecks.Items.IndexOf(e.Key) > -1) this.ColumnChecks[e.Key].Checked = this.ReportGrid.Details.Cols[e.ColIndex].Visible;
                this.IsUpdatingCell = false;
            }
        }
        #endregion

        #region بازسازی نمای فرم
        private void OnFormLayoutChanged(object c, EventArgs e)
        {
            // Repainting the whole form keeps the background image and layout in step after a
            // layout change or repaint request.
            this.Invalidate();
        }

        private void OnFormRepaint(object c, EventArgs e)
        {
            this.Invalidate();
        }
        #endregion

        #region انتخاب زبانه نوار ابزار
        private void OnRibbonTabSelected(object c, EventArgs e)
        {
            this.Ribbon.CurrentTabPage = this.RibbonTab;
        }
        #endregion

        #region تغییر اندازه منوی اصلی
        private void OnFormResize(object c, EventArgs e)
        {
            this.ResizeMenuBar();
        }

        private void ResizeMenuBar()
        {
            // اندازه منو بر اساس ارتفاع فرم
            this.ApplicationMenu.Width = 400;
            // The menu is kept 100 pixels shorter than the form; a form shorter than 100 pixels
            // would give a negative height.
            this.ApplicationMenu.Height = this.Height - 100;
        }
        #endregion

        #region حالت بیکاری فرم
        private void OnFormIdle(object c, EventArgs e)
        {

        }
        #endregion

        #region بارگذاری فرم
        private void OnFormLoad(object c, EventArgs e)
        {
            // اگر برنامه بارگذاری شده باشد
            if (ProgramProperties.ProgramLoaded)
            {
                // روال بازیابی بروز خواهد شد
                this.TabPanel.PrepareMe();
                // لیست کنترل ها آماده می شود
                this.ControlList.PrepareMe();
                // بدنه گزارشگیر بروز خواهد شد
                this.ReportGrid.PrepareMe();
                // فشرده بودن حالت خالی می شود
                this.TabPanel.IsExpand = false;

                // اگر جهت فرم راست به چپ باشد
                if (this.RightToLeft == System.Windows.Forms.RightToLeft.Yes)
                {
                    // روش جابجا کردن دکمه های فشارنده
                    int a = this.LeftButton.Left;
                    // تغییر جای دکمه ها
                    this.LeftButton.Left = this.RightButton.Left;
                    // تغییر جای دکمه ها
                    this.RightButton.Left = a;
                }

                // تعیین تصویر زمینه فرم
                this.LoadFormImage(DatabaseProperties.GetFormImage(this.Name));

                // تعیین اینکه فرم بارگذاری شده است
                this.FormLoaded = true;

                // تعیین پیغام تغییر چاپ رنگی
                this.ColoredPrintCheck.CheckedChanged += new System.EventHandler(this.OnColoredPrintChanged);
            }
        }
        #endregion

        #region تغییر چاپ رنگی
        private void OnColoredPrintChanged(object c, EventArgs e)
        {
            // تغییر حالت چاپ رنگی
            this.PrintView.PrintColored = this.ColoredPrintCheck.Checked;
        }
        #endregion

        #region بازیابی مجدد اطلاعات گزارش
        /// <summary>
        /// بازیابی مجدد اطلاعات در گردان اصلی
        /// </summary>
        internal void RefreshReport()
        {
            // چنانچه حالت گردان بروز شدن بود
            if (this.ShouldRefresh())
            {
                // پاکسازی سطرها
                this.ReportGrid.Details.Rows.Clear();

                // درخواست اعتبارسنجی
                this.ValidateRequested.Invoke(this, new System.ComponentModel.CancelEventArgs());

                // دادن پیغام پایان بارگذاری
                this.LoadCompleted.Invoke(null, null);
            }
        }
        #endregion

        #region آغاز بارگذاری گزارش
        /// <summary>
        /// نخ بازیابی و پیکربندی اطلاعات
        /// </summary>
        internal void StartReportLoad()
        {
            // پاکسازی گردان
            this.ReportGrid.Details.Clear();
            // ایجاد داده های اولیه
            this.ReportGrid.NewPrepare();
            // چنانچه نخ بازیابی داده وجود دارد
            if (this.loaderThread != null)
                // اگر حالت اجرای ریسمان در حال کار باشد
                if (this.loaderThread.IsAlive)
                    // متوقف کردن نخ بازیابی اطلاعات
                    this.loaderThread.Abort();
            // مشخص کردن نخ بازیابی اطلاعات
            this.loaderThread = new System.Threading.Thread(new System.Threading.ThreadStart(DoBuildSmallTable));
            // The loader thread is a foreground thread, so an unfinished load keeps the process
            // alive after the form closes unless OnFormClosing aborts it first.
            this.loaderThread.IsBackground = false;

            // پاکسازی سطرها
            this.ReportGrid.Details.Rows.Clear();

            // آغاز نخ بازیابی اولیه
            this.loaderThread.Start();
            // بازیابی مجدد اطلاعات
            this.RefreshReport();

            // قسمت پایین صفحه ساختاربندی شود
            this.ReportGrid.Footer.LoadStyle();
            // Footer styles are loaded before column widths are set, so the widths apply to the
            // styled footer.
            this.ReportGrid.Footer.SetColsWidth();
        }
        #endregion

        #region درخواست بروزرسانی
        private void OnRefreshRequested(object c, EventArgs e)
        {
            // Both the refresh request and the menu item restart the load from scratch, aborting
            // any running loader thread; F5 only refreshes rows without starting a new thread.
            this.StartReportLoad();
        }
        #endregion

        #region بروز رسانی با کلید F5
        private void OnRefreshKeyDown(object c, KeyEventArgs e)
        {
            // F5 clears and revalidates the current rows without rebuilding the grid or starting a
            // new loader thread.
            if (e.KeyCode == Keys.F5)
                this.RefreshReport();
        }
        #endregion

        #region تنظیمات چاپ
        private void OnSetupClick(object c, EventArgs e)
        {
            // نمایش تنظیمات چاپ
            this.PrintView.ShowSetup();
        }
        #endregion

        #region چاپ گزارش نهایی
        /// <summary>
        /// در این پروسه گزارش جاری چاپ خواهد شد
        /// </summary>
        private void OnPrintClick(object c, EventArgs e)
        {
            // از صفحه اول
            this.PrintView.CurrentPage = 1;
            // شروع پروسه چاپ گزارش
            this.PrintView.PrintReport(true);
        }
        #endregion

        #region محدوده شماره صفحات
        /// <summary>
        /// With zero pages, Maximum becomes 0 while Minimum is 1, so the page range is empty until
        /// the preview has pages.
        /// </summary>
        private void UpdatePageNumber()
        {
            // حداقل شماره صفحه
            this.PageNumber.Minimum = 1;
            // تعداد صفحات
            this.PageNumber.Maximum = this.PrintView.PagesCount;
        }
        #endregion

        #region تغییر حالت دکمه های صفحه
        private void UpdatePageControls()
        {
            // شماره صفحه منتخب
            int page = (int)Dalratra.Classes.EnCoding.Val(this.PageText.Text);
            // دکمه صفحه قبل
            this.PreviousPageButton.Visible = (page > 1);
            // دکمه صفحه بعد
            this.NextPageButton.Visible = (this.PrintView.PagesCount > page);
            // محدود کردن صفحات
            this.PageNumber.Maximum = this.PrintView.PagesCount;
        }
        #endregion

        #region پیغام تغییر صفحه
        private void OnPageChanged(object c, EventArgs e)
        {
            // تغییر حالت دکمه های صفحات
            this.UpdatePageControls();
            // تعیین محدوده صفحات
            this.UpdatePageNumber();
        }
        #endregion

        #region صفحه بعد
        private void OnNextPageClick(object c, EventArgs e)
        {
            // No bounds check is made here; the range comes from the page buttons being hidden at
            // the first and last page.
            this.SetPageNumber(this.GetCurrentPageNumber() + 1);
        }
        #endregion

        #region صفحه قبل
        private void OnPreviousPageClick(object c, EventArgs e)
        {
            this.SetPageNumber(this.GetCurrentPageNumber() - 1);
        }
        #endregion

        #region گزارش جدید
        private void OnNewReport(object c, EventArgs e)
        {
            // بازگشت به صفحه اول
            this.SetPageNumber(1);
            // The minimum is reset after moving to page 1 so a new report starts with a valid
            // lower bound.
            this.PageNumber.Minimum = 1;
            // تعیین متن پس زمینه
            this.PrintView.myView.WatermarkText = this.WatermarkSource.Text;
            // The watermark is copied from WatermarkSource at each new report, so later edits show
            // only on the next report.
            this.PrintView.Invalidate();
        }
        #endregion

        #region ساخت سرصفحه گزارش
        private void BuildReportHeader()
        {
            // پاکسازی ساختار گزارش
            this.PrintView.ClearForNew();
            // ایجاد فونت عنوان
            System.Drawing.Font b = new System.Drawing.Font(this.Font.Name, 12f, FontStyle.Bold);
            // اگر عنوان داشت
            if (this.Text.Length > 0) this.PrintView.AddHeaderText(this.Text, SideControl.Middle, b, System.Drawing.Color.Black);
            // اضافه کردن سرستون ها
            this.HeaderAdding.Invoke(this.PrintView, null);
            // افزودن متن جستجو
            this.PrintView.AddHeaderText(string.Concat(this.SearchData.SearchText, StringTable.StringTable.GetString2(12032), this.SearchData.Text), SideControl.Far, this.SearchData.Font, this.SearchData.ForeColor);
            // The search line is added on the far side after the column headers, so it is printed
            // below them in header order.
            this.PrintView.Invalidate();
        }
        #endregion

        #region بستن فرم
        private void OnFormClosing(object c, EventArgs e)
        {
            // اگر نخ بازیابی وجود داشت و در حال کار است
            if (this.loaderThread != null && this.loaderThread.ThreadState == System.Threading.ThreadState.Running) this.loaderThread.Abort();
        }
        #endregion

        #region ساختاربندی منوهای نمایش
        internal void AddViewMenus()
        {
            // منوی بستن همه گروه ها
            this.ReportGrid.AddMenu(StringTable.StringTable.GetString2(135820), StringTable.StringTable.GetString2(135850)).Click += new System.EventHandler(this.CollapseAllGroups);
            // منوی باز کردن همه گروه ها
            this.ReportGrid.AddMenu(StringTable.StringTable.GetString2(135878), StringTable.StringTable.GetString2(135904)).Click += new System.EventHandler(this.ExpandAllGroups);
        }
        #endregion

        #region باز کردن همه گروه ها
        private void ExpandAllGroups(object c, EventArgs e)
        {
            // برای همه سطرهای گردان
            for (int row = 0; row < this.ReportGrid.Details.Rows.Count; row++)
            {
                // اگر سطر دکمه درختی داشته باشد
                if (this.ReportGrid.Details.Rows[row].TreeButton == iGTreeButtonState.Visible) this.ReportGrid.Details.Rows[row].Expanded = true;
            }
        }
        #endregion

        #region بستن همه گروه ها
        private void CollapseAllGroups(object c, EventArgs e)
        {
            // برای همه سطرهای گردان
            for (int row = 0; row < this.ReportGrid.Details.Rows.Count; row++)
            {
                // اگر سطر دکمه درختی داشته باشد
                if (this.ReportGrid.Details.Rows[row].TreeButton == iGTreeButtonState.Visible) this.ReportGrid.Details.Rows[row].Expanded = false;
            }
        }
        #endregion

        #region بارگذاری مجدد قالب ها
        private void OnStylesChanged(object c, EventArgs e)
        {
            this.ReportGrid.Details.LoadStyle();
            this.ReportGrid.Footer.LoadStyle();
            this.ReportGrid.Header.LoadStyle();
            // Assigning the value to itself makes the search control apply the reloaded styles to
            // its current value.
            this.SearchData.Value = this.SearchData.Value;
            this.PeriodCombo.Enabled = this.ComboEnabled;
        }
        #endregion

        #region تغییر بزرگنمایی
        private void OnZoomChanged(object c, EventArgs e)
        {
            // The percent is divided as a decimal before conversion, so 125 gives a zoom of 1.25
            // without rounding loss.
            this.PrintView.Zoom = (double)(this.ZoomPercent.Value / 100m);
        }
        #endregion

        #region بازیابی مجدد از منو
        private void OnRefreshMenuClick(object c, EventArgs e)
        {
            this.OnRefreshRequested(c, e);
        }
        #endregion

        #region حذف تصویر پس زمینه
        private void OnImageReset(object c, EventArgs e)
        {
            this.LoadFormImage(null);
        }
        #endregion

        #region تصویر برای همه صفحات
        private void OnImageCheckChanged(object c, EventArgs e)
        {
            this.PrintView.myView.ImageForAllPages = this.ImageForAllPagesCheck.Checked;
            this.PrintView.Invalidate();
        }
        #endregion

        #region صدور گزارش به اکسل
        private void OnExportToExcel(object c, EventArgs e)
        {
            // The exporter takes the grid, the progress bar and the form title, and gets the
            // preview headers so the workbook carries the same header lines as the printout.
            ReportExporter rf = new ReportExporter(
                // گردان مبنا
                this.ReportGrid,
                // نوار پیشرفت
                this.ExportProgress,
                // عنوان فرم
                this.Text);
            // سرصفحه ها
            rf.Headers = this.PrintView.myView.HeaderControls;
            // صدور به اکسل
            rf.ExportToExcel();
        }
        #endregion

        /// <summary>
        /// Text color is set per row but per cell in the footer; cells with their own color may
        /// keep it over the row color.
        /// </summary>
        private void ApplyFontColor(object c, EventArgs e)
        {
            //تعیین گردان
            iGrid grid = this.ReportGrid.CurrentGrid;
            //تعیین رنگ
            Color color = this.FontColorPicker.Value;

            //چنانچه گردان خالی نباشد
            if (grid != null)
            {
                // آغاز حلقه تغییر رنگ فونت ردیف ها
                if (grid.Rows.Count > 0)
                {
                    // Only rows of the current grid are recolored; with no current grid nothing
                    // changes.
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        grid.Rows[i].ForeColor = color;
                    }
                }

                // آغاز حلقه تغییر رنگ فونت پاورقی
                if (grid.Footer.Cells.Count > 0)
                {
                    for (int j = 0; j < grid.Footer.Cells.Count; j++)
                    {
                        grid.Footer.Cells[j].ForeColor = color;
                    }
                }
            }
        }

        private void ApplyBackColor(object c, EventArgs e)
        {
            //تعیین گردان
            iGrid grid = this.ReportGrid.CurrentGrid;
            //تعیین رنگ
            Color color = this.BackColorPicker.Value;

            //چنانچه گردان خالی نباشد
            if (grid != null)
            {
                // آغاز حلقه تغییر رنگ پس زمینه
                if (grid.Rows.Count > 0)
                {
                    // Background color is set on every cell rather than the row, so it overrides
                    // colors set per cell before.
                    for (int i = 0; i < grid.Rows.Count; i++)
                    {
                        for (int j = 0; j < grid.Rows[i].Cells.Count; j++)
                            grid.Rows[i].Cells[j].BackColor = color;
                    }
                }

                // آغاز حلقه تغییر رنگ پس زمینه پاورقی
                if (grid.Footer.Cells.Count > 0)
                {
                    // The footer gets the same background as the rows so the printed totals match.
                    for (int l = 0; l < grid.Footer.Cells.Count; l++)
                        grid.Footer.Cells[l].BackColor = color;
                }
            }
        }

        /// <summary>
        /// The list always starts with a placeholder row, so saved reports begin at index 1, which
        /// the report handler relies on.
        /// </summary>
        void LoadReportCombo()
        {
            // پاکسازی لیست گزارش ها
            this.ReportCombo.Items.Clear();
            // افزودن سطر اول
            this.ReportCombo.AddItem(StringTable.StringTable.GetString2(135928));
            // خواندن گزارش های ذخیره شده این فرم
            TBReader TB = Functions.GetTBReader(string.Concat(StringTable.StringTable.GetString2(136140), this.Name, StringTable.StringTable.GetString2(469892)), DataAccessingType.ReadOnly);
            // حلقه خواندن اطلاعات بانک
            while (TB.Read())
            {
                // اضافه کردن اطلاعات خوانده شده
                this.ReportCombo.AddItem(
                    // کد گزارش
                    TB[StringTable.StringTable.GetString2(6330)],
                    // عنوان گزارش
                    TB[StringTable.StringTable.GetString2(7012)].ToString(),
                    // تصویر مورد نظر
                    (Image)null);
            }
        }
    }
}
