/*
 * Builds, reloads and pages through a report shown in a grid with header, detail and footer
 * sections. ReloadReport is the central path: it saves the current cell, clears the grid, starts a
 * loader thread, then calls RunReport, which refreshes the data and restores the saved cell.
 * Header text is laid out three values per row through AddValueToHeader, and footer preview values
 * are stored under unique names. Two query helpers rewrite SQL-like text so that it also targets
 * previous fiscal years. Print and page-navigation handlers drive PrintView.
 */
namespace Dalratra.Forms.Inherits
{
    using Dalratra.Controls.Ribbon;
    using Dalratra.Controls.Forms;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterData;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Controls.VSControls;
    using Dalratra.Controls.ViewData;
    using Dalratra.Forms.DataEntry.Custumize.Tools;
    using Dalratra.Forms.Reports;

    public partial class FinalReport : XtraForm
    {
        internal void RunReport()
        {
            LogEventData(3);
            // A subscriber to PreviewingHandler can set Cancel, which stops the run before
            // anything is cleared.
            if (PreviewingHandler != null)
            {
                CancelEventArgs args = new CancelEventArgs();
                PreviewingHandler(this, args);
                if (args.Cancel) return;
            }
            // The grid is cleared and refreshed only when the date range passes validation. The
            // cell restore below runs either way.
            if (ValidateDateRange())
            {
                ReportGrid.Details.Rows.Clear();
                ClearFooterPreview();
                ClosingCancelHandler(this, new CancelEventArgs());
                ClearHandler(null, null);
                RefreshHandler(null, null);
                GridTotals.Visible = LandscapeCheckBox.Checked;
                FreezeLeadingColumns();
            }
            // SelectedRange holds (column, row), as saved by ReloadReport. Out-of-range or hidden
            // indexes fall back to 0. For example, a saved column 7 in a 5-column grid selects
            // column 0.
            if (SelectedRange.HasValue)
            if (ReportGrid.Details.Rows.Count > 0)
            {
                int num = SelectedRange.Value.IntKey;
                int num2 = SelectedRange.Value.IntValue;
                if (((num < 0) || (num >= ReportGrid.Details.Cols.Count)) || !ReportGrid.Details.Cols[num].Visible)
                {
                    num = 0;
                }
                if (((num2 < 0) || (num2 >= ReportGrid.Details.Rows.Count)) || !ReportGrid.Details.Rows[num2].Visible)
                {
                    num2 = 0;
                }
                ReportGrid.Details.CurCell = ReportGrid.Details.Cells[num2, num];
            }
        }

        /// <summary>
        /// Runs only when previous years are enabled, a database start date exists and FromDate2 is
        /// earlier than that start date. It then finds the first previous year whose start and end
        /// dates cover FromDate2 and prefixes each Src occurrence with that year's name plus the
        /// year marker. With no matching year, Qr is returned unchanged.
        /// </summary>
        public string PreparePreviusBalanceStatement(string Qr, string Src)
        {
            if (DatabaseProperties.StartDate.HasValue && this.LoadPreviusYears)
            {
                // Without this check the query keeps pointing at the current-year source.
                if (FromDate2.DateValue < Functions.GetDateValue(DatabaseProperties.StartDate.Value))
                {
                    foreach (StringAndObject obj2 in this.PreviusYears)
                    {
                        if (obj2.Value is DataRow)
                        {
                            DataRow row = (DataRow)obj2.Value;
                            if (((row["YearStartDate"] is DateTime) && (row["YearEndDate"] is DateTime)) && ((Functions.GetDateValue((DateTime)row["YearStartDate"]) <= FromDate2.DateValue) && (Functions.GetDateValue((DateTime)row["YearEndDate"]) >= FromDate2.DateValue)))
                            {
                                Qr = StatementsTools.Replace(Qr, Src, obj2.Name + "_##YEAR_NO##_" + Src);
                                break;
                            }
                        }
                    }
                }
            }
            return Qr;
        }

        /// <summary>
        /// Appends one rewritten copy of the query per previous year, each joined with the
        /// ##OTHER_QRY## separator. With years A and B the result is Qr, then the A copy, then the
        /// B copy. With an empty year list or the flag off, Qr is returned unchanged.
        /// </summary>
        public string PrepareQryForPreviusYears(string Qr, string Src)
        {
            if (this.LoadPreviusYears)
            {
                string srcTxt = "";
                string str3 = Qr;
                foreach (StringAndObject obj2 in this.PreviusYears)
                {
                    // Each copy is built from the unmodified Qr, so earlier years' replacements
                    // never accumulate.
                    srcTxt = StatementsTools.Replace(Qr, Src, obj2.Name + "_##YEAR_NO##_" + Src);
                    str3 = str3 + "##OTHER_QRY##" + srcTxt;
                }
                Qr = str3;
            }
            return Qr;
        }

        private void ClearFooterPreview()
        {
            if (FooterPreviewData != null)
            {
                FooterPreviewData.Clear();
            }
        }

        /// <summary>
        /// Duplicate field names get a numeric suffix starting at 2. If "Total" and "Total_n2_"
        /// already exist, the new entry is named "Total_n3_". Value2 keeps Rw, Fw and the final
        /// name together.
        /// </summary>
        public void AddPreviewFooterValue(string FldName, object Value, int Rw, int Fw)
        {
            if (FooterPreviewData == null) FooterPreviewData = new StringAndObjectCollection();
            int num;
            string str;
            if (FooterPreviewData.IndexOf(FldName) > -1)
            {
                num = 2;
                while (true)
                {
                    str = FldName + "_n" + num + "_";
                    if (FooterPreviewData.IndexOf(str) <= -1)
                    {
                        break;
                    }
                    num += 1;
                }
                FldName = str;
            }
            StringAndObject item = new StringAndObject(FldName, Value);
            item.Value2 = new TowIntAndString(Rw, Fw, FldName);
            FooterPreviewData.Items.Add(item);
        }

        /// <summary>
        /// Freezes columns up to the smallest display Order among visible columns. If the smallest
        /// visible order is 2, three columns are frozen. With no visible columns num stays -1, so
        /// ColCount becomes 0.
        /// </summary>
        private void FreezeLeadingColumns()
        {
            int num = -1;
            for (int i = 0; i < ReportGrid.Details.Cols.Count; i++)
            {
                if (ReportGrid.Details.Cols[i].Visible) if (ReportGrid.Details.Cols[i].Order < num || num < 0) num = ReportGrid.Details.Cols[i].Order;
            }
            while (true)
            {
                try
                {
                    ReportGrid.Details.FrozenArea.ColCount = num + 1;
                }
                catch (Exception exception1)
                {
                    string text1 = exception1.Message.Trim();
                    if (text1 != null && text1.EndsWith("Можно переносить только реальные столбцы."))
                    {
                        num++;
                        continue;
                    }
                }
                break;
            }
        }

        public void AddValueToHeader(XtrSearchData Cr)
        {
            // When AccessibleName has no text, the related label's text is used as the caption, if
            // a label exists.
            if (Cr.IsEmpty) return;
            string str = Cr.AccessibleName;
            if (Functions.NoText(str) && (Cr.RelatedLabel != null)) str = Cr.RelatedLabel.Text;
            str = str + " : " + Cr.Text;
            AddValueToHeader(str);
        }
        public void AddValueToHeader(XtrDataDate Cr)
        {
            if (Functions.NoText(Cr.Text)) return;
            string str = Cr.AccessibleName;
            str = str + " : " + Cr.Text;
            AddValueToHeader(str);
        }

        /// <summary>
        /// Places header values three per row. The fourth value moves to row 1, column 0. Rows are
        /// added on demand, and empty values are skipped without taking a slot.
        /// </summary>
        public void AddValueToHeader(string Vlu)
        {
            if (Functions.NoText(Vlu)) return;
            if (HeaderColumn >= 3)
            {
                HeaderColumn = 0;
                CurrentRowIndex++;
            }
            EnsureColumns(HeaderColumn);
            while (CurrentRowIndex >= ReportGrid.Header.Rows.Count)
            {
                ReportGrid.Header.Rows.Add();
            }
            ReportGrid.Header.Cells[CurrentRowIndex, HeaderColumn].Value = Vlu;
            HeaderColumn++;
        }

        public void ReloadReport()
        {
            // The header position is reset so AddValueToHeader calls made during the reload start
            // again at row 0, column 0.
            this.CurrentRowIndex = 0;
            this.HeaderColumn = 0;
            // The current cell is saved as (column, row) so that RunReport can reselect it after
            // reloading.
            if (ReportGrid.Details.CurCell != null) SelectedRange = new IntAndInt(ReportGrid.Details.CurCell.ColIndex, ReportGrid.Details.CurCell.RowIndex);
            ReportGrid.Header.Rows.Clear();
            ReportGrid.Details.Clear();
            ReportGrid.NewPrepare();
            if (LoadThread != null) if (LoadThread.IsAlive) LoadThread.Abort();
            LoadThread = new Thread(InvokeOnUiThread);
            LoadThread.IsBackground = false;
            ReportGrid.Details.Rows.Clear();
            LoadThread.Start();
            // The filter text is added to the header before RunReport rebuilds the details.
            if (CheckFilterd) ApplyFilterText();
            RunReport();
            ReportGrid.Footer.LoadStyle();
            ReportGrid.Footer.SetColsWidth();
        }

        public bool CheckFilterd
        {
            get
            {
                return this.IsPreviewVisible;
            }
            set
            {
                this.IsPreviewVisible = value;
            }
        }

        /// <summary>
        /// The result of TermIfEnabled goes into header text 2 at position 0, but only when it has
        /// text.
        /// </summary>
        private void ApplyFilterText()
        {
            string str = TermIfEnabled(AllItemsAccounted() || IsNotReady());
            if (!Functions.NoText(str)) AddHeaderText2(0, str);
        }

        private void HandleReportLoad(object sender, EventArgs e)
        {
            if (ReportGrid.TempFooterValues!= null) ReportGrid.TempFooterValues.Clear();
            ExtraFields = GetCheckedFields().ToArray();
            // The offline-files flag is turned off for this reload when not allowed. Afterwards it
            // is set back to true whatever its earlier value was.
            if (!AllowOfflineFiles) Dalratra.Classes.Functions.AllowUsingOfflineFiles = false;
            ReloadReport();
            Dalratra.Classes.Functions.AllowUsingOfflineFiles = true;
        }

        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5) ReloadReport();
        }

        public bool AllowAddField
        {
            get
            {
                return IsAllChecked;
            }
            set
            {
                IsAllChecked = value;
            }
        }

        private void OnSetupClick(object sender, EventArgs e)
        {
            PrintView.ShowSetup();
        }

        private void OnPrintClick(object sender, EventArgs e)
        {
            // PagesCount is set to 1 before printing starts.
            PrintView.myView.PagesCount = 1;
            PrintView.PrintReport(true);
        }

        private void UpdatePageNumeric()
        {
            PageNumber.Value = new decimal(1);
            PageNumber.Maximum = PrintView.PagesCount;
        }

        private void UpdateNavigationButtons()
        {
            // The current page is parsed from PageTextBox. HiddenButton is enabled only past page
            // 1, and NextPageButton only while more pages follow. On page 3 of 3, Next is
            // disabled.
            int num = (int)EnCoding.Val(PageTextBox.Text);
            HiddenButton.Enabled = num > 1;
            NextPageButton.Enabled = PrintView.PagesCount > num;
            PageNumber.Maximum = PrintView.PagesCount;
        }

        private void OnPagesChanged(object sender, EventArgs e)
        {
            UpdateNavigationButtons();
            UpdatePageNumeric();
        }

        private void OnNextPageClick(object sender, EventArgs e)
        {
            SetTextValue(ReadTextValue() + 1);
        }

        private void OnPreviousPageClick(object sender, EventArgs e)
        {
            SetTextValue(ReadTextValue() - 1);
        }

        /// <summary>
        /// Returns to page 1, applies NotesText as the preview watermark, and redraws the view.
        /// </summary>
        private void OnResetClick(object sender, EventArgs e)
        {
            SetTextValue(1);
            PageNumber.Value = new decimal(1);
            PrintView.myView.WatermarkText = NotesText.Text;
            PrintView.Refresh();
        }

        /// <summary>
        /// Sets the fore color of every cell in the row at index. An index at or beyond the row
        /// count does nothing. The finally block disposes the enumerator when it supports
        /// IDisposable.
        /// </summary>
        internal void ShadeColumn(int index, Color color)
        {
            if (index >= ReportGrid.Details.Rows.Count) return;
            IEnumerator enumerator = ReportGrid.Details.Rows[index].Cells.GetEnumerator();
            try
            {
                while (enumerator.MoveNext())
                {
                    iGCell current = (iGCell)enumerator.Current;
                    current.ForeColor = color;
                }
            }
            finally
            {
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }

    }
}
