/*
 * These are the event handlers and helpers of the search form. They toggle the totals grid and its
 * labels, run the search on a click or the Return key, and fill the filter list with searchable
 * result columns. The filter list's checked items are saved to and restored from storage under the
 * pair of the source form's text and the filter list's text. StartPolling and OnPollTick use a
 * 3-second timer to step through the visible result rows, selecting one per tick and
 * quick-printing on the following tick.
 */
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.Tools
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using Dalratra.Classes;
    using Dalratra.Forms;
    using Dalratra.Forms.InheritsXtra;
    using Dalratra.Forms.InheritsXtra.RelatedClasses;
    using Dalratra.Forms.Reports;
    using Dalratra.Controls.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Controls.XtraControls.XtrGrid;
    using Dalratra.Controls.Explorer;
    using Dalratra.Controls.Ribbon;

    public partial class FormSearcher : XtrForm
    {
        private void TotalsCheckChanged(object c, EventArgs e)
        {
            // gridTotals may not exist yet when this fires, so only its visibility is guarded; the
            // order-cards box follows the task-orders box regardless.
            if ((this.gridTotals != null))
            {
                this.gridTotals.Visible = this.chkTaskOrders.Checked;
            }
            this.chkOrderCards.Visible = (this.chkTaskOrders.Checked == true);
        }

        private void LabelsCheckChanged(object c, EventArgs e)
        {
            this.gridTotals.ShowLabels = this.chkOrderCards.Checked;
        }

        private void OnSearchKeyDown(object c, KeyEventArgs e)
        {
            if(e.KeyCode == Keys.Return)
            {
                this.RunSearch();
            }
        }

        private void SearchClicked(object c, EventArgs e)
        {
            this.RunSearch();
        }

        private void LoadChoices(object c, EventArgs e)
        {
            // Only columns with a positive width that pass IsSearchableColumn become choices; each
            // keeps its key, visibility and tag.
            foreach (iGCol v in this.resultGrid.Cols)
            {
                if (v.Width > 0)
                {
                    if (this.IsSearchableColumn(v))
                    {
                        this.lstFilter1.AddChoice(Functions.CString((object)v.Key), v.Visible, Functions.CString(v.Tag));
                    }
                }
            }
            // Runs after the choices are added, so a saved selection can replace the checked
            // states just set.
            this.LoadCheckedFromReader();
        }

        private void CollapseAll(object c, EventArgs e)
        {
            for (int i = 0; (i < this.resultGrid.Rows.Count); i++)
            {
                // Rows without a visible tree button are skipped; only those are expanded or
                // collapsed.
                if ((this.resultGrid.Rows[i].TreeButton == iGTreeButtonState.Visible))
                {
                    this.resultGrid.Rows[i].Expanded = false;
                }
            }
        }

        private void ExpandAll(object c, EventArgs e)
        {
            for (int i = 0; (i < this.resultGrid.Rows.Count); i++)
            {
                if ((this.resultGrid.Rows[i].TreeButton == iGTreeButtonState.Visible))
                {
                    this.resultGrid.Rows[i].Expanded = true;
                }
            }
        }

        /// <summary>
        /// A column qualifies only if it has a non-empty key, is not a check-box column and names a
        /// column of the record view table whose upper-cased data type name contains a resource
        /// string; every other case returns false.
        /// </summary>
        private bool IsSearchableColumn(iGCol c)
        {
            string th = Functions.CString((object)c.Key);
            if (Functions.NoText(th))
            {
                return false;
            }
            if ((c.CellStyle.Type == iGCellType.Check))
            {
                return false;
            }
            if ((this.BuildRecordView().Table.Columns.IndexOf(th) < 0))
            {
                return false;
            }
            string xcol = this.BuildRecordView().Table.Columns[th].DataType.ToString().ToUpper();
            if ((xcol != null))
            {
                if (xcol.Contains(StringResources.StringTable.GetString2(760664)))
                {
                    return true;
                }
            }
            return false;
        }

        private string[] GetCheckedColumns()
        {
            List<string> x = new List<string>();
            // The result keeps the order of the filter list's checked items, dropping any whose
            // key is not a result grid column or whose column is hidden.
            foreach (ListViewItem v in this.lstFilter1.CheckedItems)
            {
                if ((this.resultGrid.Cols.KeyExists(v.Text) 
                            && this.resultGrid.Cols[v.Text].Visible))
                {
                    x.Add(v.Text);
                }
            }
            return x.ToArray();
        }

        private void StartPolling(object c, EventArgs e)
        {
            // The value -2 clears the cached last visible row so FindLastMatchIndex rescans; if no
            // row is visible it stays negative and polling never starts.
            this.activeRowIndex = -2;
            if ((this.FindLastMatchIndex() < 0))
            {
                return;
            }
            this.columnCount = 0;
            // The timer and its Tick handler are created once, so later calls only restart it and
            // never attach the handler twice.
            if ((this.delayTimer == null))
            {
                this.delayTimer = new Timer();
                this.delayTimer.Tick += new System.EventHandler(this.OnPollTick);
                this.delayTimer.Interval = 3000;
            }
            this.delayTimer.Start();
        }

        private void OnPollTick(object c, EventArgs e)
        {
            // Skips a tick that arrives while the previous one is still running.
            if ((this.isBusy == true))
            {
                return;
            }
            this.isBusy = true;
            // Printing happens one tick after a row was selected, so each row is printed after it
            // has stayed selected. Trace with rows 0 to 4 and rows 0, 2 and 4 visible: tick 1
            // selects row 0; tick 2 prints, skips row 1 and selects row 2; tick 3 prints and
            // selects row 4; tick 4 prints, finds 5 > 4 and stops.
            if ((this.isFiltering == true))
            {
                int mode = this.printMode;
                if ((mode == 0))
                {
                    DataEntryMethods.QuickPrint((DataForm)this.sourceForm, this.cmbSelection.Value, "");
                }
            }
            if ((this.columnCount > this.FindLastMatchIndex()))
            {
                this.delayTimer.Stop();
                this.isFiltering = false;
            }
            else
            {
                // Hidden rows are passed over; the count bound stops the scan at the end of the
                // grid.
                while ((this.columnCount < this.resultGrid.Rows.Count)
                            && !this.resultGrid.Rows[this.columnCount].Visible)
                {
                    this.columnCount = (this.columnCount + 1);
                }
                this.isFiltering = true;
                this.resultGrid.CurCell = this.resultGrid.Cells[this.columnCount, 0];
                // Every selected cell and row is cleared so that only the current row ends up
                // selected.
                while ((this.resultGrid.SelectedCells.Count > 0))
                {
                    this.resultGrid.SelectedCells[0].Selected = false;
                }
                while ((this.resultGrid.SelectedRows.Count > 0))
                {
                    this.resultGrid.SelectedRows[0].Selected = false;
                }
                this.resultGrid.Rows[this.columnCount].Selected = true;
                // Advances past the row just selected, so the next tick compares from the
                // following index.
                this.columnCount = (this.columnCount + 1);
            }
            this.isBusy = false;
        }

        private int FindLastMatchIndex()
        {
            // The last visible row index is cached in activeRowIndex and scanned for from the
            // bottom only while it is negative.
            if ((this.activeRowIndex < 0))
            {
                for (int i = (this.resultGrid.Rows.Count - 1); (i > -1); i += -1)
                {
                    if (this.resultGrid.Rows[i].Visible)
                    {
                        this.activeRowIndex = i;
                        break;
                    }
                }
            }
            return this.activeRowIndex;
        }

        private void OnFormClosed(object c, FormClosedEventArgs e)
        {
            // Only searchTimer is stopped here, and only if it was created.
            if ((this.searchTimer != null))
            {
                this.searchTimer.Stop();
            }
        }

        private void SaveSelection(object c, EventArgs e)
        {
            string U = Functions.CString(Functions.IsNull(c, Statics.CurrentUser));
            // The first command runs only when the numeric lookup for this form's text returns 0;
            // it is issued before the form-and-list command and the per-item inserts.
            if (Functions.GetNumber(string.Concat(StringResources.StringTable.GetString2(487002), this.sourceForm.Text, StringResources.StringTable.GetString2(1378)), DataAccessingType.LocalServer) == 0.0)
            {
                Functions.ExcuteThis(string.Concat(StringResources.StringTable.GetString2(487090), this.sourceForm.Text, StringResources.StringTable.GetString2(2094)));
            }
            Functions.ExcuteThis(string.Concat(new string[] {
                            StringResources.StringTable.GetString2(1824), 
                            this.sourceForm.Text, 
                            StringResources.StringTable.GetString2(179350), 
                            this.lstFilter1.Text, 
                            StringResources.StringTable.GetString2(1378)}));
            // One row is inserted per checked item, holding the form text, the list text, U and
            // the item's text.
            foreach (ListViewItem v in this.lstFilter1.CheckedItems)
            {
                string Q = StringResources.StringTable.GetString2(487166);
                string[] t = new string[]
                {
                    StringResources.StringTable.GetString2(1378),
                    this.sourceForm.Text,
                    StringResources.StringTable.GetString2(3056),
                    this.lstFilter1.Text,
                    StringResources.StringTable.GetString2(1566496),
                    U,
                    StringResources.StringTable.GetString2(3056),
                    v.Text,
                    StringResources.StringTable.GetString2(1378)
                };
                Functions.InsertValues(52, Q, string.Concat(t), true);
            }
        }

        private void EmptyHandler(object c, EventArgs e)
        {
        }

        private void LoadCheckedFromReader()
        {
            // Reads with the same form text and list text that SaveSelection writes with.
            TBReader reader = Functions.GetTBReader(string.Concat(new string[] {
                            StringResources.StringTable.GetString2(1008888), 
                            this.sourceForm.Text, 
                            StringResources.StringTable.GetString2(179350), 
                            this.lstFilter1.Text, 
                            StringResources.StringTable.GetString2(1378)}), DataAccessingType.LocalServer);
            // With no saved rows, the current checked states are left as they are.
            if (reader.Count > 0)
            {
                // All items are unchecked first, so only the names read back end up checked; names
                // with no matching item key are ignored.
                foreach (ListViewItem v in this.lstFilter1.Items)
                {
                    v.Checked = false;
                }
                string name = "";
                while (reader.Read())
                {
                    name = reader.GetString(StringResources.StringTable.GetString2(1496));
                    if (this.lstFilter1.Items.IndexOfKey(name) > -1)
                    {
                        this.lstFilter1[name].Checked = true;
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components container when it exists, before the base form's
            // own disposal.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
