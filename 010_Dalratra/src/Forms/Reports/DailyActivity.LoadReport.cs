/*
 * Starts a report load: writes the header and search criteria, reads the count and language
 * selections, and resets the grid. If the primary reader has rows, it then starts a timer whose
 * Tick handler, LoadReportBatch, does the loading while the progress bar tracks the reader's row
 * count.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity
    {
        private void LoadReport()
        {
            AddHeaderText2(1, string.Concat(CurrencySearch2.SearchText, StringTable.StringTable.GetString2(129494), CurrencySearch2.LabelText));
            AddSearchCriteria();
            selectedCount = Classes.Functions.CInt(countCombo.SelectedValue);
            hasCount = selectedCount != 0;
            {
                // Leading columns with no key are removed until a keyed column sits at index 0,
                // and that column is then hidden.
                dataTable.Clear();
                while (Classes.Functions.NoText(ReportGrid.Details.Cols[0].Key)) ReportGrid.Details.Cols.RemoveAt(0);
                ReportGrid.Details.Cols[0].Visible = false;
            }
            languageIndex = (byte)typeCombo.SelectedIndex;
            savedLanguageIndex = languageIndex;
            isSecondLang = Classes.ProgramLanguage.IsSecondLang;
            // A null or empty reader returns before values are cleared or the timer starts, so
            // nothing loads.
            if (primaryReader == null) return;
            if (primaryReader.Count < 1) return;

            values.Clear();
            // The timer is created and subscribed once; later calls reuse it, so LoadReportBatch
            // is never attached twice.
            if (refreshTimer == null)
            {
                refreshTimer = new Timer();
                refreshTimer.Interval = 5;
                refreshTimer.Tick += LoadReportBatch;
            }
            isRunning = false;
            LoadingProgressBar.Minimum = 0;
            // With 200 rows the bar runs from 0 to 200.
            LoadingProgressBar.Maximum = primaryReader.Count;
            LoadingProgressBar.Visible = true;
            refreshTimer.Enabled = true;
            refreshTimer.Start();
        }
    }
}
