/*
 * A partial class of a report form that handles panel expansion, ribbon clicks, printing and
 * closing, and exchanges report data through SQL text assembled from string-table fragments plus
 * quote-escaped values. The form title from GetReportTitle and DataCombo.Value are the shared
 * inputs to those statements. BuildFilterText is the common filter used by both SaveReportRecord
 * and LoadStoredValue. FillReportDetails writes sequence numbers into a details grid column.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.Report.ForFastReport;
using Dalratra.Controls.CYDETOR.CompatibleWithProgram;
using System.Threading;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.Explorer;
using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : Dalratra.Controls.Forms.XtraForm
    {
        /// <summary>
        /// Converts the preview's current document bytes to a string, escapes it and sends it with
        /// the escaped DataCombo value in one statement to Functions.ExcuteThis.
        /// </summary>
        private void ExportPreview()
        { 
            byte[] p = Preview.GetCurrenctDocument();
            Functions.ExcuteThis(string.Concat(StringTable.StringTable.GetString2(137906), EscapeSql(Functions.ConvertBytesToString(p)), StringTable.StringTable.GetString2(137974), EscapeSql(DataCombo.Value)));
        }

        private void OnReportIdle(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs only after the form has loaded and while GrOthers and TabPanel are expanded. When
        /// neither AdvancedPanel nor TbConditions is open, it expands TbConditions if it is
        /// visible, otherwise AdvancedPanel, so one of the two stays open.
        /// </summary>
        private void SyncPanelExpansion(object sender, EventArgs e)
        {
            if (FormLoaded && GrOthers.Expand && TabPanel.Expand)
            {
                if (!AdvancedPanel.Expand && !TbConditions.Expand)
                {
                    if (TbConditions.Visible)
                        TbConditions.IsExpand = true;
                    else
                        AdvancedPanel.IsExpand = true;
                }
            }
        }

        private void oObdavoRibbonItemClick(object sender, EventArgs e)
        {
            if(MainRibbon.CurrentTabPage == ExportTab)
                Preview.MakeReadyForLoad();
        }

       
        /// <summary>
        /// When no control has been chosen yet, the topmost Elegant.Ui.TextBox in TbConsts is
        /// chosen. For example, with tops of 40 and 12, the box at 12 wins.
        /// </summary>
        private void TbConstsExpandChanged(object sender, EventArgs e)
        {
            if (TbConsts.IsExpand)
            {
                if (FocusedControl == null)
                foreach (Control w in TbConsts.Controls)
                    if (w is Elegant.Ui.TextBox)
                    {
                        if (FocusedControl == null || w.Top < FocusedControl.Top)
                            FocusedControl = w;
                    }
                
                    // This check sits outside the scan, so a control chosen earlier is focused
                    // again on every later expansion.
                    if (FocusedControl != null)
                    FocusedControl.Focus();

            }
        }

        private void ToggleTabPanel(object sender, EventArgs e)
        {
            TabPanel.IsExpand = !TabPanel.IsExpand;
        }
        private void PrintReport(object sender, EventArgs e)
        {
            Preview.Print();
        }
        /// <summary>
        /// The filter statement is run before the insert through InsertValues with code 53. That
        /// insert carries the escaped title and DataCombo value.
        /// </summary>
        private void SaveReportRecord(object sender, EventArgs e)
        {

            Functions.ExcuteThis(string.Concat(StringTable.StringTable.GetString2(137998), BuildFilterText(StringTable.StringTable.GetString2(138040))));
            Functions.InsertValues(53, StringTable.StringTable.GetString2(138074),
                                 string.Concat(new string[] { StringTable.StringTable.GetString2(1378), EscapeSql(GetReportTitle()), StringTable.StringTable.GetString2(138116), EscapeSql(DataCombo.Value), StringTable.StringTable.GetString2(8254) }));
        }

        
        private string GetReportTitle()
        { 
            return Text;
        }
        /// <summary>
        /// A non-empty m gets a prefix fragment, while empty m is used unchanged. The result is a
        /// fragment, the escaped title, m, and a closing fragment. Save and load pass the same
        /// argument, so they build identical filter text.
        /// </summary>
        private string BuildFilterText(string m)
        { 
            if(!Functions.NoText(m))
            m = string.Concat(StringTable.StringTable.GetString2(8414), m);
            string q = string.Concat(StringTable.StringTable.GetString2(138234), EscapeSql(GetReportTitle()), m, StringTable.StringTable.GetString2(1378));
            return q;
        }

        /// <summary>
        /// Doubles single quotes so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil. A null value returns null.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        private struct FieldDescriptor
        { 
            public string KeyField;
            public string Properties;
            public string HelpItem;
            public string TempVal;
        }

        

        /// <summary>
        /// Only a positive number from GetNumber is applied to DataCombo. A result of zero or below
        /// leaves the combo as it is.
        /// </summary>
        private void LoadStoredValue(object sender, EventArgs e)
        {
            int q = (int)Functions.GetNumber(string.Concat(StringTable.StringTable.GetString2(138276), BuildFilterText(StringTable.StringTable.GetString2(138040)), StringTable.StringTable.GetString2(8254)), DataAccessingType.OnlineOrOffline);
            if (q > 0)
            {
                DataCombo.SetValue(q);
            }
        }

        /// <summary>
        /// The type check makes a missing name, or an item that is not an SpListViewItem, a silent
        /// no-op.
        /// </summary>
        public void SetFieldReadOnly(string ImName, bool _readOnly)
        {
            if (ChkFields.Items[ImName] is SpListViewItem)
                    ((SpListViewItem)ChkFields.Items[ImName]).ReadOnly = _readOnly;
        }
        public void SetFieldForceValue(string ImName, SpBoolean _value)
        {
            if (ChkFields.Items[ImName] is SpListViewItem)
                ((SpListViewItem)ChkFields.Items[ImName]).ForceValue = _value;
        }

        /// <summary>
        /// Sets the global offline flag to true on every close, whatever the close reason.
        /// </summary>
        private void AllowOfflineOnClose(object sender, FormClosingEventArgs e)
        {
            Functions.AllowUsingOfflineFiles = true;
        }

        private void FillReportDetails()
        {
            Thread.Sleep(10);
            if (ValidateDateRange())
            {
                // Numbering happens only when the date range validates and the named field is
                // checked. A missing key column is inserted at index 0 with an empty caption.
                if (ChkFields[StringTable.StringTable.GetString2(129500)].Checked)
                {
                    if (!ReportGrid.Details.Cols.KeyExists(StringTable.StringTable.GetString2(129500)))
                    {
                        ReportGrid.Details.Cols.Insert(0, StringTable.StringTable.GetString2(129500), "");
                    }

                    // The column index is looked up by key, so an existing column keeps its
                    // position. Rows get 1-based numbers, so three rows read 1, 2, 3.
                    for (int td = ReportGrid.Details.Rows.Count, ch = ReportGrid.Details.Cols[StringTable.StringTable.GetString2(129500)].Index, v = 0; v < td; v++)
                        ReportGrid.Details.Cells[v, ch].Value = v + 1;
                }
            }
        }
    }
}
