/*
 * Fills a grid row's blank cells with defaults and derived values, and debounces refresh requests
 * through a one-second WinForms timer. StartRefreshTimer restarts the countdown on each call;
 * OnRefreshTick then runs once, optionally calling PrepareNewRecord(true) before applying the
 * amount box's value to columns and rows.
 */
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using System;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Manufacture
{
    /// <summary>
    /// The manufacturing data entry form.
    /// </summary>
    public partial class ManufacturingForm : FormDataEntryDalratra
    {
        /// <summary>
        /// Fills the empty cells of a grid row with default and computed values.
        /// </summary>
        /// <param name="c">The grid.</param>
        /// <param name="e">The RowEventsArgs.</param>
        private void ValidateRowCells(XtrEnterDataGrid c, RowEventArgs e)
        {
            if (Functions.NoText(c.Cells[e.RowIndex, EntDatCols.TK_CODE].Value))
                c.Cells[e.RowIndex, EntDatCols.TK_CODE].Value = searchBox.Value;

            // Width is filled before the products below, so a blank width falls back to
            // baseAmountBox in both calculations.
            if (Functions.NoNumber(c.Cells[e.RowIndex, EntDatCols.TK_WIDTH].Value))
                c.Cells[e.RowIndex, EntDatCols.TK_WIDTH].Value = baseAmountBox.Value;

            // Only fills blank SQM when ROLL is positive, for example ROLL 3 and width 2 give SQM
            // 6.
            if (Functions.CNumber(c.Cells[e.RowIndex, EntDatCols.TK_ROLL].Value) > 0.0 &&
                Functions.NoNumber(c.Cells[e.RowIndex, EntDatCols.TK_SQM].Value))
                c.Cells[e.RowIndex, EntDatCols.TK_SQM].Value = Functions.CNumber(c.Cells[e.RowIndex, EntDatCols.TK_ROLL].Value) *
                    Functions.CNumber(c.Cells[e.RowIndex, EntDatCols.TK_WIDTH].Value);

            if (Functions.CNumber(c.Cells[e.RowIndex, EntDatCols.TK_INCH].Value) > 0.0 &&
                Functions.NoNumber(c.Cells[e.RowIndex, EntDatCols.TK_LENGTH].Value))
                c.Cells[e.RowIndex, EntDatCols.TK_LENGTH].Value = Functions.CNumber(c.Cells[e.RowIndex, EntDatCols.TK_INCH].Value) *
                    Functions.CNumber(c.Cells[e.RowIndex, EntDatCols.TK_WIDTH].Value);
        }

        /// <summary>
        /// Restarts the delayed refresh timer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The eventsargs.</param>
        private void StartRefreshTimer(object sender, EventArgs e)
        {
            // Changes made while data is shown or a new record is set schedule no refresh.
            if (InShowData || InSetNewRecord)
                return;

            // The timer is created on first use, so the Tick handler is attached once.
            if (refreshTimer == null)
            {
                refreshTimer = new System.Windows.Forms.Timer();
                refreshTimer.Interval = 1000;
                refreshTimer.Tick += new EventHandler(OnRefreshTick);
            }

            // Stopping before starting resets the countdown, so a burst of calls gives one tick
            // 1000 ms after the last.
            refreshTimer.Stop();
            refreshTimer.Start();
        }

        /// <summary>
        /// Event fired when the timer ticks.
        /// </summary>
        /// <param name="sender">The timer.</param>
        /// <param name="e">The eventsargs.</param>
        private void OnRefreshTick(object sender, EventArgs e)
        {
            // Stopping first makes each restart produce a single tick.
            refreshTimer.Stop();

            if (!clientSearch.IsEmpty)
            {
                PrepareNewRecord(true);
            }

            // The amount text is parsed by EnCoding.Val and the same value goes to both calls.
            ApplyRatioToColumns(EnCoding.Val(amountNumeric.Text), -1);
            ApplyRatioToRows(EnCoding.Val(amountNumeric.Text), -1);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
