/*
 * Shows the source form's records in a grid that can be filtered, and moves the source form to
 * whichever record is picked. BuildRecordView loads the records once and caches them in
 * recordView. RunSearch builds a row filter with SearchCondition, applies it to that cached view,
 * and then calls RefreshGrid to copy the filtered rows into resultGrid cells. ScheduleAction runs
 * a delayed action through a shared 1500 ms timer, and lastRow says which action runs. Picking a
 * grid row navigates at once and cancels any pending timer action.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.Reports;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Forms;
using Dalratra.Forms.Cells2;


namespace Dalratra.Forms.Tools
{
    public partial class FormSearcher : XtrForm
    {
        private void RefreshGrid()
        {
            DataTable TableView = BuildRecordView().ToTable();
            resultGrid.Rows.Clear();
            resultGrid.Rows.Count = TableView.Rows.Count;
            int RowCount = TableView.Rows.Count;
            // Uses the same string-table prefix that BuildRecordView puts before GuideField in its
            // select list, so this name matches the loaded column.
            string GuideField = StringResources.StringTable.GetString2(1566388) + sourceForm.GuideField;
            string FiltirText = "";
            try
            {
                foreach (iGCol col in GetVisibleColumns())
                {
                    // A column counts as numeric when its type is Number or Date, whether Tag
                    // holds a DataValueHolder or a ValueType directly.
                    bool NumericCol = false;
                    if (col.Tag is DataValueHolder)
                        NumericCol = ((DataValueHolder)col.Tag).Value == ValueType.Number || ((DataValueHolder)col.Tag).Value == ValueType.Date;
                    else if (col.Tag is ValueType)
                        NumericCol = (ValueType)col.Tag == ValueType.Number || (ValueType)col.Tag == ValueType.Date;

                    // This is the 1-based sequence column added by BuildRecordView. Each row's Key
                    // is also set to its guide value here, which OnScheduleTick and
                    // OnRecordChanged later use to navigate.
                    if (col.Key == StringResources.StringTable.GetString2(5704))
                        for (int I = 0; I < RowCount; I++)
                        {
                            resultGrid.Rows[I].Key = TableView.Rows[I][GuideField].ToString();
                            col.Cells[I].Value = TableView.Rows[I][StringResources.StringTable.GetString2(5704)];
                        }
                    else
                    {
                        FiltirText = col.Key.ToString();
                        // Checks for the suffixed companion column that BuildRecordView adds only
                        // for Number and Date columns.
                        bool IsMyType = TableView.Columns.IndexOf(FiltirText + StringResources.StringTable.GetString2(1565826)) > -1;

                        for (int I = 0; I < RowCount; I++)
                        {
                            col.Cells[I].Value = TableView.Rows[I][FiltirText];
                            // AuxValue is filled only when the column is numeric and the companion
                            // column exists.
                            if (NumericCol && IsMyType)
                                col.Cells[I].AuxValue = TableView.Rows[I][FiltirText + StringResources.StringTable.GetString2(1565826)];
                        }
                    }
                }
            }
            catch (Exception) { }

            // gridTotals is created in OnFormLoad, so a refresh made before that skips the totals.
            if (chkTaskOrders.Checked && gridTotals != null)
            {
                gridTotals.Visible = true;
                gridTotals.ReloadTotals();
            }

            // When rows exist, schedules action 0, which navigates to the first row after the
            // timer delay.
            if (RowCount > 0 && AutoGotoRecord)
                ScheduleAction(0);
        }

        /// <summary>
        /// OP is stored in lastRow and read by OnScheduleTick: 0 goes to the first row, 1 runs the
        /// search, and any other value does nothing. The timer is created once. Stop followed by
        /// Start restarts the 1500 ms countdown, so calls that arrive in quick succession collapse
        /// into a single action 1.5 s after the last call.
        /// </summary>
        private void ScheduleAction(int OP)
        {
            if (searchTimer == null)
            {
                searchTimer = new Timer();
                searchTimer.Interval = 1500;
                searchTimer.Tick += new EventHandler(OnScheduleTick);
            }
            searchTimer.Stop();
            lastRow = OP;
            searchTimer.Start();
        }

        private void OnScheduleTick(object sender, EventArgs e)
        {
            // Stopping first makes each scheduled action run only once.
            searchTimer.Stop();
            switch (lastRow)
            {
                case 0:
                    // Uses the Key that RefreshGrid put on row 0. Nothing happens unless
                    // gotoOnSelect is set.
                    if (gotoOnSelect)
                        DataEntryMethods.GotoRecord(Functions.CString(resultGrid.Rows[0].Key), sourceForm, true);
                    break;
                case 1:
                    RunSearch();
                    break;
            }
        }

        /// <summary>
        /// Each entry becomes a choice in lstFilter2 built from Value1, Value2 and BoolValue.
        /// SearchCondition later reads the Tag of each checked item.
        /// </summary>
        public void PrepareExtraCndt(List<TowStringsIntBoolean> ExtraCndt)
        {
            foreach (TowStringsIntBoolean towBool in ExtraCndt)
            {
                lstFilter2.AddChoice(towBool.Value1, towBool.Value2, towBool.BoolValue);
            }
            // The filter drop-down appears only when at least one condition was passed in.
            ddbFilter2.Visible = (ExtraCndt.Count > 0);
            lstFilter2.ItemChecked += new ItemCheckedEventHandler(OnChoiceChecked);
        }

        private void OnChoiceChecked(object sender, ItemCheckedEventArgs e)
        {
            RunSearch();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            PositionForm();
            Height = sourceForm.Height;
            TxSrh.TextChanged += new EventHandler(OnSearchTextChanged);
            // Created before the first refresh below so that RefreshGrid can reload totals.
            gridTotals = new GridTotalsClass(resultGrid);
            LogLoadEvent();

            if (!DatabaseProperties.NotAutoSearchOnOpen)
            {
                // When extra choices exist, RunSearch applies the ones checked by default.
                // Otherwise the grid is filled without a filter.
                if (lstFilter2.Items.Count > 0) RunSearch();
                else RefreshGrid();
            }
            gridTotals.Visible = chkTaskOrders.Checked;
        }

        private void LogLoadEvent()
        {
            string guide = "";
            // The current guide is logged only when it is a valid GUID; otherwise an empty string
            // is passed.
            if (Functions.IsGuid(sourceForm.CurrentGuide))
                guide = sourceForm.CurrentGuide;
            int myTable = Functions.CInt(sourceForm.MyTable);
            DatabaseVoids.AddEventToData(LoadCurrentGuide, "", EventToDataOperationType.FormSearcher, myTable, sourceForm.MyType, guide);
        }

        private string SearchCondition(string Txt)
        {
            string strTextsearch = "";
            // A non-empty QFindCol limits the text search to that one column. Otherwise the
            // checked columns are searched.
            if (QFindCol.Length > 0)
            {
                strTextsearch = Functions.SearchRandomFields(Txt, new string[] { QFindCol });
            }
            else
                strTextsearch = Functions.SearchRandomFields(Txt, GetCheckedColumns());

            string andCondition = "";
            foreach (ListViewItem item in lstFilter2.CheckedItems)
            {
                // Joins the Tags of the checked items with a string-table separator.
                if (andCondition.Length > 0)
                    andCondition += StringResources.StringTable.GetString2(130158);
                andCondition += item.Tag;
            }

            if (andCondition.Length > 0)
            {
                // Picks one of two opening strings depending on whether a text part exists, then
                // appends a closing string. For example, checked items A and B with no text give
                // opening(1402) + A + separator + B + closing.
                if (Functions.NoText(strTextsearch))
                    andCondition = StringResources.StringTable.GetString2(1402) + andCondition + StringResources.StringTable.GetString2(8254);
                else
                    andCondition = StringResources.StringTable.GetString2(801056) + andCondition + StringResources.StringTable.GetString2(8254);
            }

            return (strTextsearch + andCondition);
        }

        private void OnSearchTextChanged(object sender, EventArgs e)
        {
            // Typing triggers a search only while chkContracts is checked. Each keystroke restarts
            // the delay.
            if (chkContracts.Checked)
            {
                ScheduleAction(1);
            }
        }

        private void RunSearch()
        {
            try
            {
                // lastSearch is kept so the error message below can include the filter that
                // failed.
                lastSearch = SearchCondition(Functions.NetText(TxSrh.Text)).Replace(StringResources.StringTable.GetString2(4964), StringResources.StringTable.GetString2(1378));
                // Sets the filter on the cached view. RefreshGrid then reads the filtered rows
                // back through BuildRecordView.
                BuildRecordView().RowFilter = lastSearch;
                RefreshGrid();
            }
            catch (Exception Er)
            {
                DatabaseVoids.ShowError(Er, StringResources.StringTable.GetString2(286300) + searchText + StringResources.StringTable.GetString2(1566402) + lastSearch);
            }
        }

        private void OnFormClosed2(object sender, FormClosedEventArgs e)
        {
            Close();
        }

        private void OnFormActivated(object sender, EventArgs e)
        {
            // When hasChanges is set, the current height is kept.
            if (!hasChanges)
                Height = sourceForm.Height;
        }

        private void OnFormDeactivate(object sender, EventArgs e)
        {
            if (!hasChanges) PositionForm();
        }

        private void PositionForm()
        {
            // isPositioningForm is true only while Location is being assigned.
            isPositioningForm = true;
            // Right-to-left puts this form 5 px to the right of the source form. Otherwise it goes
            // 5 px to the left; for example, a source Left of 400 and a width of 300 give x = 95.
            if (ProgramLanguage.IsRightToLeft)
                Location = new Point(sourceForm.Left + sourceForm.Width + 5, sourceForm.Top);
            else
                Location = new Point(sourceForm.Left - (this.Width + 5), sourceForm.Top);
            isPositioningForm = false;
        }

        private DataView BuildRecordView()
        {
            // Records are loaded only once, and later calls return the same view, so its RowFilter
            // persists between searches.
            if (recordView == null)
            {
                if (Functions.NoText(LoadStatement))
                {
                    LoadStatement = StringResources.StringTable.GetString2(1566388) + sourceForm.GuideField + StringResources.StringTable.GetString2(1566434);
                    // Column 0 is skipped, as are hidden columns and one key compared in lower
                    // case. Number and Date columns also add a suffixed companion column.
                    for (int I = 1; I < resultGrid.Cols.Count; I++)
                    {
                        if (resultGrid.Cols[I].Visible && Functions.CString(resultGrid.Cols[I].Key).ToLower() != StringResources.StringTable.GetString2(1566366))
                        {
                            LoadStatement += StringResources.StringTable.GetString2(5004) + resultGrid.Cols[I].Key;
                            if (resultGrid.Cols[I].Tag is DataValueHolder)
                            {
                                switch (((DataValueHolder)resultGrid.Cols[I].Tag).Value)
                                {
                                    case ValueType.Number:
                                    case ValueType.Date:
                                        LoadStatement += StringResources.StringTable.GetString2(5004) + resultGrid.Cols[I].Key + StringResources.StringTable.GetString2(1565826);
                                        break;
                                }
                            }
                        }
                    }
                }
                fullLoadStatement = string.Concat(new string[] { StringResources.StringTable.GetString2(6482), LoadStatement, StringResources.StringTable.GetString2(416232), fullLoadStatement, StringResources.StringTable.GetString2(1566454) });
                DataTable Table1 = Functions.GetTable(fullLoadStatement, DataAccessingType.CashMyDataBase);
                if (Table1 == null)
                {
                    // A null table closes the form and returns an empty view that is not cached.
                    Close(); return new DataView(new DataTable());
                }
                // Numbers rows 1 to N in load order; for example, the third row gets 3.
                Table1.Columns.Add(StringResources.StringTable.GetString2(5704), typeof(int));
                for (int I = 0; I < Table1.Rows.Count; I++)
                    Table1.Rows[I][StringResources.StringTable.GetString2(5704)] = I + 1;
                recordView = new DataView(Table1);
            }
            return recordView;
        }

        private void OnRecordChanged(object sender, EventArgs e)
        {
            sourceForm.GetPendingChange();
            if (gotoOnSelect && resultGrid.CurRow != null)
            {
                // Cancels any pending scheduled action so it cannot override the row the user just
                // picked.
                if (searchTimer != null)
                    searchTimer.Stop();
                currentIndex = resultGrid.CurRow.Index;
                DataEntryMethods.GotoRecord(Functions.CString(resultGrid.Rows[resultGrid.CurRow.Index].Key), sourceForm, true);
            }
        }
    }
}
