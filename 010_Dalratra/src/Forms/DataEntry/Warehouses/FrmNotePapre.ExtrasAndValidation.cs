/*
 * Shows and records the cost rows behind each entry-grid row, and validates saving and account
 * changes. LoadRowDetails caches a server query result in the row's Tag. LoadChildRows and
 * HandleCurrentRow reset the extras grid and refill it from that cached table, so a row never
 * loaded shows an empty grid. OnRowSelected writes each cached row into the register through
 * InsertRecordsFromTable.
 */
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmNotePapre : FormDataEntryDalratra
    {
        private void InsertRecordsFromTable(DataTable pTable, String Story)
        {
            foreach (DataRow RRow in pTable.Rows)
            {
                int TableRow = 68;
                String TableName = "notePrepareReg";
                // Builds a single-quoted, comma-separated values list, escaping every value
                // through SqlText. Story comes first. The last value is the form's collect-date
                // box, the same for every row, while the row's own CollectDate goes through
                // GetDateValue.
                String[] Fields = new string[] { "'", SqlText(Story), "','",
                    SqlText(RRow["BookType"]), "','",
                    SqlText(RRow["ItemCode"]), "','",
                    SqlText(RRow["Price"]), "','",
                    SqlText(RRow["PureWeight"]), "','",
                    SqlText(RRow["BookCode"]), "','",
                    SqlText(RRow["YearCode"]), "','",
                    SqlText(RRow["ReceiverCode"]), "','",
                    SqlText(Classes.Functions.GetDateValue(Convert.ToDateTime(RRow["CollectDate"])).ToString()), "','",
                    SqlText(eDCollectDate.DateValue.ToString()), "'"};
                Classes.Functions.InsertValues(TableRow, TableName, String.Concat(Fields), true);
            }
        }
        /// <summary>
        /// Doubles each single quote so a value cannot end its quoted field early; for example ab'c
        /// becomes ab''c.
        /// </summary>
        private static String SqlText(Object pValue)
        {
            return Convert.ToString(pValue).Replace("'", "''");
        }
        private void LoadChildRows(iGRow pXRow)
        {
            // The grid is reset before filling so rows from a previously selected entry row do not
            // remain.
            eGXtras.NewRecord();
            if (pXRow.Tag != null)
            {
                FillExtrasGrid((DataTable)pXRow.Tag);
            }
        }

        private void FillExtrasGrid(DataTable pTable)
        {
            for (int X = 0; X < pTable.Rows.Count; X++)
            {
                // Rows are added only once X passes the existing count, so existing grid rows are
                // overwritten in place. For example, with 2 grid rows and 3 table rows, only X = 2
                // adds a row.
                if (X > eGXtras.Rows.Count - 1) eGXtras.Rows.Add();
                eGXtras["BookCode", X] = pTable.Rows[X]["BookCode"];
                eGXtras["YearCode", X] = pTable.Rows[X]["YearCode"];
                eGXtras["Price", X] = pTable.Rows[X]["Price"];
                eGXtras["PureWeight", X] = pTable.Rows[X]["PureWeight"];
                // The ratio is built from PureWeight plus Price against BookCode plus YearCode,
                // each read through CNumber.
                eGXtras["BalanceRatio", X] = Functions.Ratio(
                              Functions.CNumber(pTable.Rows[X]["PureWeight"]) +
                              Functions.CNumber(pTable.Rows[X]["Price"]),
                              Functions.CNumber(pTable.Rows[X]["BookCode"]) +
                              Functions.CNumber(pTable.Rows[X]["YearCode"]));
                eGXtras["BookType", X] = pTable.Rows[X]["BookType"];
                eGXtras["ItemCode", X] = pTable.Rows[X]["ItemCode"];
                eGXtras["ReceiverCode", X] = pTable.Rows[X]["ReceiverCode"];
            }
        }
        private void HandleCurrentRow()
        {
            if (EntryGrid.CurCell != null) LoadChildRows(EntryGrid.CurCell.Row);
        }
        private void LoadRowDetails(XtrEnterDataGrid pGrid, RowEventArgs pEventArgs)
        {
            // The row key is escaped before being placed inside the quoted literal, and the
            // resulting table is kept on the row's Tag for later display and insertion.
            EntryGrid.Rows[pEventArgs.RowIndex].Tag = Classes.Functions.GetTable("SELECT * FROM notePrepareCost WHERE BookCode = '" + SqlText(pEventArgs.RowKey) + "'", DataAccessingType.Server);
        }
        private void OnCellChanged(XtrEnterDataGrid pGrid, CellEventArgs pEventArgs)
        {
            RefreshGridData();
        }
        private void OnRowSelected(XtrEnterDataGrid pGrid, RowEventArgs pEventArgs)
        {
            // Only rows whose Tag was filled by LoadRowDetails are written, with the row key
            // passed as the Story value.
            if (EntryGrid.Rows[pEventArgs.RowIndex].Tag != null) InsertRecordsFromTable((DataTable)EntryGrid.Rows[pEventArgs.RowIndex].Tag, pEventArgs.RowKey);
        }
        #region Validating Region

        private void ValidateSaving(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The checks run in order and each runs only while nothing has cancelled yet. The
            // account balance passed on is debit minus credit.
            e.Cancel = Classes.PublicMessages.LockDateNotValid(lockDateBox.Value);
            if (!e.Cancel) e.Cancel = !Classes.PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, debitNumber.Value - creditNumber.Value, InDate.Value);
            if (!e.Cancel) e.Cancel = !Classes.PublicMessages.ChangesAllowedForAccountsGrid(EntryGrid, "BookType", "BookCode", "YearCode", InDate.Value, "");
        }

        private void ValidateAccountChanges(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Unlike ValidateSaving, this skips the lock-date check and keeps any cancel already
            // set by an earlier handler.
            if (!e.Cancel) e.Cancel = !Classes.PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, debitNumber.Value - creditNumber.Value, InDate.Value);
            if (!e.Cancel) e.Cancel = !Classes.PublicMessages.ChangesAllowedForAccountsGrid(EntryGrid, "BookType", "BookCode", "YearCode", InDate.Value, "");
        }
        #endregion

    }
}
