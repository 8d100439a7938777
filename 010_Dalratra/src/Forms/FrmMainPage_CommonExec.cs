/*
 * Event handlers for the main form. Grid row changes fill the row with its key, the local currency
 * and the current rate, and committed edits recompute totals. The command-state refresh locks the
 * grid unless the delete command is allowed. The date buttons move the shared calendar one day and
 * bring the ribbon back to its main page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Launcher;

using TenTec.Windows.iGridLib;

using Dalratra.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Forms;

namespace Dalratra.Forms
{
    public partial class FrmMainPage : ObdavoRibbonForm
    {

        private void OnRefreshClicked(object c, EventArgs e)
        {
            AdjustLayoutToWindowState();
        }

        private void OnGridRowChanged(object c, RowEventArgs e)
        {
            EntryGrid.Cells[e.RowIndex, DProp.RowKey].Value = DProp.RowKey;

            EntryGrid[StringTable.StringTable.GetString2(11784), e.RowIndex] = LocalCurrency;
            // The rate is stored as text, formatted with the database's rate format string.
            EntryGrid[DProp.nRate, e.RowIndex] = CurrencyRate.ToString(DatabaseProperties.RateFormat);
        }

        private void OnFormLoad(object c, EventArgs e)
        {
            LocalLoad();
        }

        private void OnCommandStateRefresh(object c, EventArgs e)
        {
            // The grid is editable only while the delete command is permitted.
            EntryGrid.ReadOnly = !DatabaseVoids.AllowCommand(DProp.cv_delet, ICommandType.Command);
        }

        private void OnNextDateClicked(object c, EventArgs e)
        {
            MonthCalendar calendar = ProgramEntry.MainForm.mTh;
            // SelectionEnd is used, so a range of the 3rd to the 5th collapses to the 6th.
            DateTime tmpDate = ProgramEntry.MainForm.mTh.SelectionEnd;
            calendar.SetDate(tmpDate.AddDays(1));
            ProgramEntry.MainForm.RbMain.CurrentTabPage = ProgramEntry.MainForm.RbMainPage;
        }
        private void OnPreviousDateClicked(object c, EventArgs e)
        {
            MonthCalendar calendar = ProgramEntry.MainForm.mTh;
            DateTime tmpDate = ProgramEntry.MainForm.mTh.SelectionEnd;
            calendar.SetDate(tmpDate.AddDays(-1));
            ProgramEntry.MainForm.RbMain.CurrentTabPage = ProgramEntry.MainForm.RbMainPage;
        }

        private void OnAfterCommitEdit(object c, iGAfterCommitEditEventArgs e)
        {
            RefreshTotals();
        }
    }
}
