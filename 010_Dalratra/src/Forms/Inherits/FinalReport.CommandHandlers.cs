/*
 * Adds the command and event handlers of a report form that builds grid columns from user-defined
 * expressions, prints the grid with adjustable table lines and borders, and manages FastReport
 * templates. GetCheckedFields fills ColumnHeaders, which the row-filling methods then read, so it
 * must run before them. Extra fields and saved scripts are stored in FinalReportExtraFilds and
 * SavedFromXtraReport. Report documents are stored in FinalReportArchive, and DataCombo lists them
 * behind a placeholder item at index 0. IsClosing, IsBusy and the yFastReportViewLoader instance
 * are state shared by the loading methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;

using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.DataEntry.Custumize;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Report.ForFastReport;

using TenTec.Windows.iGridLib;

using ComponentFactory.Krypton.Toolkit;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// معرفی چاپ کننده لیست
    /// </summary>
    public partial class FinalReport : XtraForm
    {
        private void OnSaveControlProperty(object c, EventArgs e)
        {
            // Saves the value of FieldName as a property of this form, keyed by the form's Name
            // and FieldName's name.
            DatabaseProperties.SetFormControlProperty(this.Name, FieldName.Name, "کاربر", FieldName.Value);
        }

        /// <summary>
        /// Collects the checked fields whose item name starts with "CAP" and whose Tag holds an
        /// expression. It returns name and expression pairs and sets ColumnHeaders to the same
        /// names in the same order.
        /// </summary>
        private System.Collections.Generic.List<TowStringsValue> GetCheckedFields()
        {
            List<String> lstFields = new List<String>();
            List<TowStringsValue> lstFlds = new List<TowStringsValue>();

            foreach (ListViewItem lstv in ChkFields.CheckedItems)
            {
                // Checked items without the "CAP" prefix, or with an empty Tag, are left out of
                // both lists.
                if (lstv.Name.StartsWith("CAP") && !Functions.NoText(lstv.Tag))
                {
                    lstFlds.Add(new TowStringsValue(lstv.Name, Functions.CString(lstv.Tag)));
                    lstFields.Add(lstv.Name);
                }
            }

            ColumnHeaders = lstFields.ToArray();
            return lstFlds;
        }

        internal double ConvertDateToHours(object c)
        {
            // Any value that is not a DateTime, null included, gives 0.
            if (c?.GetType() == typeof(DateTime))
            {
                DateTime dt = (DateTime)c;
                // Counts hours from the start of the month and ignores the month and year. For
                // example, day 3 at 05:30:00 gives 5 + 2*24 + 0.5 + 0 = 53.5.
                double days = dt.Hour + ((dt.Day - 1) * 24) + (dt.Minute / 60.0) + (dt.Second / 3600.0);
                return days;
            }
            else return 0;
        }

        internal string GetConditionText(int c)
        {
            return ConditionBuilder.GetConditionForLevel(c);
        }
        /// <summary>
        /// Copies each ColumnHeaders column from the data row into the grid cell of the same name.
        /// Every header must exist both as a grid column and as a column in the source.
        /// </summary>
        internal void FillRowFromDataRow(iGRow c, DataRow e)
        {
            foreach (string fld in ColumnHeaders)
                c.Cells[fld].Value = e[fld];
        }
        internal void FillRowFromReader(iGRow c, SqlDataReader e)
        {
            foreach (string fld in ColumnHeaders)
                c.Cells[fld].Value = e[fld];
        }

        /// <summary>
        /// Builds a select-list fragment from ExtraFields. Each item's expression (Value2) has
        /// every Value1 token of RpClmts replaced by its Value2, and the result is aliased with the
        /// item's Value1. For example, item ("Total", "A+B") with RpClmts [("A", "X")] gives " X+B
        /// As Total".
        /// </summary>
        public string GetExtraFielsStatement(List<TowStringsValue> RpClmts)
        {
            string rturn = "";
            string s = "";
            foreach (var item in ExtraFields)
            {
                s = item.Value2;
                if (RpClmts != null)
                {
                    foreach (var xx in RpClmts)
                    {
                        // Replacements run in list order, so a later pair also acts on text that
                        // an earlier pair inserted.
                        s = s.Replace(xx.Value1, xx.Value2);
                    }
                }
                // Each item is appended with a leading space only; no separator is placed between
                // items.
                rturn += ' ' + s + " As " + item.Value1;
            }
            return rturn;
        }
        internal void AddExtraField(string c, string e)
        {
            ExtraStringItems.Add(new TowStringsValue(c, ProgramLanguage.Term(e)));
        }
        private void OnAddFieldClick(object c, EventArgs e)
        {
            // First asks for the expression in the script editor, then asks for the column title.
            // Both dialogs must be confirmed before a field is added.
            StringAndBool dlg = new FormScriptEditor(ExtraStringItems).ShowMe("", ProgramLanguage.Term("عبارت جدید"), "", FieldRef.Text, this.Name);
            if (dlg.BoolValue)
            {
                StringAndBool fldname = Functions.InpuBox("عنوان فیلد جدید:");
                if (fldname.BoolValue)
                {
                    String tblName = "CAP";
                    // The new item is named "CAP" plus the current item count, so with four items
                    // it becomes CAP4. Its Tag holds the expression that GetCheckedFields reads.
                    int i = ChkFields.Items.Count;
                    AddField(tblName + i.ToString(), fldname.StringValue, true).Tag = dlg.StringValue;
                }
            }
        }
        private void OnPlaceholderClick2(object c, EventArgs e)
        {
        }

        public double GetNumber(string mEq, int Rw)
        {
            return XtrGridTools.GetGridCalculate(Rw, ReportGrid.Details, mEq);
        }
        private void OnRefreshClick2(object c, EventArgs e)
        {
            // Raises FormReadyHandler before closing the form.
            FormReadyHandler.Invoke(c, e);
            this.Close();
        }
        private void UpdateLabelsVisibility(object c, EventArgs e)
        {
            // Totals are shown only when LandscapeCheckBox is checked, and the labels option can
            // only be changed then.
            GridTotals.Visible = LandscapeCheckBox.Checked;
            ExtraCheckBox.Enabled = LandscapeCheckBox.Checked;
        }
        private void OnShowLabelsChanged(object c, EventArgs e)
        {
            GridTotals.ShowLabels = ExtraCheckBox.Checked;
        }
        private void OnTableLinesChanged(object c, EventArgs e)
        {
            // The colour is reset to gray on every change, so only index 3 ends up black.
            PrintView.TableLines.Color = System.Drawing.Color.Gray;
            switch (ComboInput.SelectedIndex)
            {
                case 1:
                    PrintView.TableLines.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                    break;
                case 2:
                    PrintView.TableLines.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
                    break;
                case 3:
                    // This case changes only the colour and keeps whatever DashStyle was set
                    // before.
                    PrintView.TableLines.Color = System.Drawing.Color.Black;
                    break;
                default:
                    PrintView.TableLines.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                    break;
            }
        }
        private void OnExecuteScriptClick(object c, EventArgs e)
        {
            StringAndBool StrBol = Functions.InpuBox('#' + "عبارت جدید");
            if (StrBol.BoolValue)
            {
                // Single quotes are doubled so the value can sit inside a SQL string literal.
                string fieldValue = Functions.CString(FieldName.Value).Replace("'", "''");
                // Empty input deletes the stored extra field for this field name. Any other input
                // replaces its KljnS text.
                if (Functions.NoText(StrBol.StringValue))
                    Functions.ExcuteThis("DELETE FROM FinalReportExtraFilds WHERE NmEj = '" +
                        fieldValue + "'");
                else Functions.ExcuteThis("UPDATE FinalReportExtraFilds SET KljnS='" + StrBol.StringValue.Replace("'", "''")
                    + "' WHERE NmEj = '" + fieldValue + "'");
                // Reloads the field combo so that it shows the change.
                LoadFieldCombo();
            }
        }
        private void OnReloadGridClick(object c, EventArgs e)
        {
            LoadTemplateCombo();
        }
        private void OnExecuteGridRows(object c, EventArgs e)
        {
            // Each grid row's Tag holds the KID of its FinalReportExtraFilds record.
            for (int i = 0; i < DataGrid.Rows.Count; i++)
            {
                int j = Functions.CInt(DataGrid.Rows[i].Tag);
                Functions.ExcuteThis("UPDATE FinalReportExtraFilds SET StateAs = '" + Functions.CString(DataGrid["StateAs", i]).Replace("'", "''")
                    + "', KljnS = '" + Functions.CString(DataGrid["KljnS", i]).Replace("'", "''")
                    + "' WHERE KID = " + j.ToString());
                // The saved text for the row is deleted, then inserted again only when TxFl is not
                // empty, so each KID keeps at most one such record from this loop.
                Functions.ExcuteThis("DELETE FROM SavedFromXtraReport WHERE NmEj = " + j.ToString());
                if (!Functions.NoText(DataGrid["TxFl", i]))
                    Functions.InsertValues(35, "SavedFromXtraReport", j.ToString() + ", '" + Functions.CString(DataGrid["TxFl", i]).Replace("'", "''") + "'", true);
            }
        }
        private XtrGridSearcherClass GetGridSearcher()
        {
            // The searcher is created on first use and reused afterwards, so FindNext goes on from
            // the previous match.
            if (GridSearcher == null)
                GridSearcher = new XtrGridSearcherClass(ReportGrid.Details);
            return GridSearcher;
        }
        private void OnSearchKeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                GetGridSearcher().FindNext(NoteTextBox.Text);
                if (AutoRefreshTimer == null)
                {
                    // The one timer is created once. It moves focus back to the search box 100 ms
                    // later, after the key event has been handled.
                    AutoRefreshTimer = new Timer();
                    AutoRefreshTimer.Interval = 100;
                    AutoRefreshTimer.Tick += new System.EventHandler(OnSearchTimerTick);
                }
                AutoRefreshTimer.Start();
            }
        }
        private void OnSearchTimerTick(object c, System.EventArgs e)
        {
            AutoRefreshTimer.Stop();
            this.ActiveControl = NoteTextBox;
            NoteTextBox.SelectAll();
        }

        public void RunCommand(int _cmd)
        {
            // Stores the command number, which the tick handler reads after a 200 ms delay.
            RetryCount = _cmd;
            if (StatusTimer == null)
            {
                StatusTimer = new Timer();
                StatusTimer.Tick += new EventHandler(OnDelayedCommandTick);
                StatusTimer.Interval = 200;
            }
            StatusTimer.Start();
        }
        private void OnDelayedCommandTick(object c, EventArgs e)
        {
            StatusTimer.Stop();
            switch (RetryCount)
            {
                // Only command 1 does anything. It collapses the tab panel and loads the report;
                // other values do nothing.
                case 1:
                    TabPanel.IsExpand = false;
                    HandleReportLoad(null, null);
                    break;
            }
        }

        private void OnNoOpClick(object c, EventArgs e)
        {
        }
        private void OnNumericChanged(object c, EventArgs e)
        {
            // The condition drop-down and the quantity box are shown or hidden together, following
            // TitleText.
            bool show = TitleText.Checked;
            ConditionDropDown.Visible = show;
            QuantityNumeric.Visible = show;
        }

        private void OnBorderWidthChanged(object c, EventArgs e)
        {
            PrintView.TextBorderWidth = (float)Convert.ToDouble(QuantityNumeric.Value);
        }

        private void OnLoadRequested(object c, EventArgs e)
        {
            LayoutContent();
        }
        private void OnReportShown(object c, EventArgs e)
        {
            // Does nothing until Preview reports that it is ready to load.
            if (!Preview.ReadyForLoad) return;
            LoadReportTemplate();
        }
        private void OnMakeReadyForLoad(object c, EventArgs e)
        {
            Preview.MakeReadyForLoad();
        }

        private void LoadReportTemplate()
        {
            // The grid and title are passed to Preview only while IsBusy is set, and the flag is
            // then cleared so this happens once per busy period.
            if (IsBusy)
            {
                Preview.PrepareForReport(ReportGrid, this.Text);
                IsBusy = false;
            }
            Preview.LoadGeneralTemplate(FooterPreviewData);
        }

        private void OnRefreshReport(object c, EventArgs e)
        {
            Preview.MakeReadyForLoad();
            LoadReportTemplate();
        }
        private void OnReloadReportClick(object c, EventArgs e)
        {
            ReloadReportViewer();
        }
        public void StartLoadFastReport(bool ForceReload)
        {
            // A new loader is built when none exists or when Preview is on its first load.
            if (FastReportLoader == null || Preview.FirstLoad)
            {
                FastReportLoader = new Dalratra.Controls.Report.ForFastReport.yFastReportViewLoader(this);
            }

            // Index 0 is the placeholder item, so a higher index means an archived document is
            // selected. In that case the preview data is refreshed and the archived document is
            // loaded again. Otherwise the loader reloads its current report.
            if (!ForceReload && this.DataCombo.SelectedIndex > 0)
            {
                Preview.UpdateData(FooterPreviewData, ReportGrid);
                OnReloadRequested(null, null);
            }
            else FastReportLoader.Reload();
        }

        private void ReloadReportViewer()
        {
            if (FastReportLoader == null || Preview.FirstLoad) FastReportLoader = new Dalratra.Controls.Report.ForFastReport.yFastReportViewLoader(this);
            object sd = null;
            // The archived record is fetched only when a real document is selected and IsClosing
            // is not set. Otherwise the loader is reloaded with null.
            if (DataCombo.SelectedIndex > 0 && !IsClosing)
                sd = Functions.GetObject("SELECT * FROM FinalReportArchive WHERE KID=" + Functions.CInt(DataCombo.Value), DataAccessingType.OPENCLOSE);

            FastReportLoader.FooterLoadType = this.FastFooter;
            FastReportLoader.Reload(sd);
        }
        private void OnLoadExternalClick(object c, EventArgs e)
        {
            LoadExternal();
        }

        public string LoadExternal()
        {
            try
            {
                // Asks the user for a .frx file and loads it into the loader, creating the loader
                // if needed.
                string st1 = Functions.BrowseFile(@"انتخاب گزارش جاري", new string[] { "فايلهاي گزارش ساز", "*.frx" });
                if (FastReportLoader == null) FastReportLoader = new Dalratra.Controls.Report.ForFastReport.yFastReportViewLoader(this);
                FastReportLoader.Reload(st1);
                return st1;
            }
            catch
            {
                // Any failure, in the file dialog or in the load, returns an empty string.
                return "";
            }
        }

        private void OnShowSetupClick(object c, EventArgs e)
        {
            // Setup is only offered once a loader has been created.
            if (FastReportLoader == null) return;
            Preview.ShowSetup();
        }
        private void OnDesignClick(object c, EventArgs e)
        {
            Preview.DesignCurrentDocument();
        }
        private void OnSaveDocumentClick(object c, EventArgs e)
        {
            StringAndBool nm = Functions.InpuBox('#' + "عبارت جدید");
            if (nm.BoolValue)
            {
                // Stores the current document bytes under this form's Name and the name the user
                // entered.
                byte[] bts = Preview.GetCurrenctDocument();
                Functions.InsertValues(150, "FinalReportArchive", "'" + this.Name + "', '"
                    + nm.StringValue.Replace("'", "''") + "', " + Functions.ConvertBytesToString(bts));
            }
            // Runs even when the dialog is cancelled. The list is rebuilt and its last item is
            // selected.
            RefreshDocumentList(true);
        }

        private void RefreshDocumentList(bool nameCombo)
        {
            // IsClosing stays set while the list is rebuilt, so ReloadReportViewer skips the
            // archive query if it runs during that time.
            IsClosing = true;
            DataCombo.Items.Clear();
            // This placeholder keeps index 0, which is why the other methods treat index > 0 as a
            // real document.
            DataCombo.AddItem(null, "کاربر");
            TBReader tBar = Functions.GetTBReader("SELECT KID, FileName FROM FinalReportArchive WHERE EntryForm = '"
                           + this.Name + "' ORDER BY KID;", DataAccessingType.OPENQUIK);
            while (tBar.Read())
                DataCombo.AddItem(tBar.GetInt("KID"), tBar.GetString("FileName"), null);

            // When a new document has just been saved, the flag is cleared before the last item is
            // selected, so that selection can load the archived record.
            if (nameCombo) IsClosing = false;
            DataCombo.SelectedIndex = nameCombo ? DataCombo.Items.Count - 1 : 0;

            // The orientation and page buttons are shown only when this form has at least one
            // archived document.
            bool hasDocuments = tBar.Count > 0;
            OrientationButton.Visible = hasDocuments;
            PageButton.Visible = hasDocuments;
            IsClosing = false;
        }

        private void OnReloadRequested(object c, EventArgs e)
        {
            ReloadReportViewer();
        }

        private void OnDeleteDocumentClick(object c, EventArgs e)
        {
            if (!Functions.BooleanMessegeYesNo("سند انتخابي حذف خواهد شد، مطمئن هستيد؟"))
                return;
            // Deletes the selected archived document, then rebuilds the list with the placeholder
            // selected.
            Functions.ExcuteThis("DELETE FROM FinalReportArchive WHERE KID = " + Functions.CInt(DataCombo.Value));
            RefreshDocumentList(false);
        }

        private void OnResetClick2(object c, EventArgs e)
        {
            // The reset button's click runs ExportPreview.
            ExportPreview();
        }

    }
}
