/*
 * Handles row-level events of the daily entries form. A date change recomputes the totals, and a
 * delete sends a command for the current row's ID. Loaded rows get their check cell set from two
 * data columns. Leaving a row is blocked unless a permission check passes, and the row is saved
 * when it does. Two helpers turn a pair of flags into an SpOptionType and test a row's stored
 * option against a filter.
 */
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
namespace Dalratra.Forms.DataEntry.Accounting
{
    using System;
    using Classes;
    using Controls.EnterDataXtra;
    using Controls.EnterDataXtra.RelatedClasses;
    using Controls.VSControls;
    using Forms.InheritsXtra;
    using TenTec.Windows.iGridLib;

    public partial class FrmDailyEntries : DataForm
    {
        private void DateSelector1_DateChanged(object sender, EventArgs e)
        {
            SetTotals();
        }

        /// <summary>
        /// Both flags give All, only the first gives Option1, only the second gives Option2, and
        /// neither gives Neither.
        /// </summary>
        private SpOptionType SetRowPropertiesDependsOnRowOperationType(bool chk1, bool chk2)
        {
            if (chk1 && chk2)
            {
                return SpOptionType.All;
            }
            else if (chk1)
            {
                return SpOptionType.Option1;
            }
            else if (chk2)
            {
                return SpOptionType.Option2;
            }
            else
            {
                return SpOptionType.Neither;
            }
        }

        /// <summary>
        /// A row with All also matches a filter of Option1 or Option2. For example, row All with
        /// filter Option2 gives true, while row Option1 with filter All gives false. intRow must be
        /// a valid index into OptionTypes.
        /// </summary>
        private bool IsSpOptionEnabled(int intRow, SpOptionType filter)
        {
            var rowSum = OptionTypes[intRow];
            if (filter == rowSum)
            {
                return true;
            }
            else if ((filter == SpOptionType.Option1 | filter == SpOptionType.Option2) & rowSum == SpOptionType.All)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void DatabasePanel1_DeleteRow(object sender, EventArgs e)
        {
            if (EntriesGrid.GetGridRowID() is null)
                return;
            // The command runs only when the ID cell has text, so rows without an ID skip it.
            if (!Functions.NoText(EntriesGrid.GetRowCell(EntriesGrid.CurRow.Index, tbcID).Value))
            {
                DatabaseVoids.RunCommand(ICardType.Entries, Functions.CString(EntriesGrid.GetRowCell(EntriesGrid.CurRow.Index, tbcID).Value));
            }
        }

        private void EgrData_AfterLoadData(XtrEnterDataGrid EnterDataGrid, RowEventArgs e)
        {
            // The cell gets 0 when either column has text, otherwise 1.
            EntriesGrid.CheckRow(e.RowIndex, tbcCheck, (!Functions.NoText(XtrGridTools.CurrentLoadData.Rows[e.RowIndex][StringTable.StringTable.GetString2(66076)]) || !Functions.NoText(XtrGridTools.CurrentLoadData.Rows[e.RowIndex][StringTable.StringTable.GetString2(651118)])) ? (iGBool)0 : (iGBool)1);
        }

        private void EgrData_BeforeChangeRow(XtrEnterDataGrid EnterDataGrid, RowEventArgs e)
        {
            e.Cancel = !PublicMessages.ChangesAllowedForAccountsGrid(EntriesGrid, StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12530), eDate.Value, StringTable.StringTable.GetString2(12650));
            // The row is saved only when the change is allowed.
            if (e.Cancel == false)
                SaveDailyEntryRow(e.RowIndex);
        }
    }
}
