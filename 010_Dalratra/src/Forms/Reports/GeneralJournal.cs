/*
 * Sets up a journal report form on top of FinalReport. It registers the report's fields and
 * check-box choices, adds two grid menu entries and a cell double-click, and switches a
 * number-range filter on and off. Both menu handlers and the double-click find one grid row the
 * same way. They take a start row from the current selection, and if that row's cell text is empty
 * they walk upward to the nearest row that has text. That text goes to DatabaseVoids.RunCommand or
 * to DatabaseVoids.OpenEntryMain. Field registration lives in AddReportFields, which
 * OnRefreshFields calls.
 */
using RuntimeBootstrap;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class GeneralJournal : FinalReport
    {
        private TBReader dataReader;
        private TBReader dataReader2;
        private DataTable dataTable;
        /// <summary>
        /// Debit and credit totals are held as double and start at zero. Sums of decimal amounts in
        /// binary floating point can differ in the last digits, so compare them with a tolerance,
        /// not exact equality.
        /// </summary>
        private double debitTotal;
        private double creditTotal;
        private DataView dataView;
        /// <summary>
        /// hasRows starts true, while every other state field starts null, false or zero.
        /// </summary>
        private Boolean hasRows;
        private Timer readTimer;
        private Boolean showNotes;
        private IContainer components;
        /// <summary>
        /// Its checked state sets whether numberRangeGroup is enabled, and whether minNumber and
        /// maxNumber are loaded in OnGroupCheckChanged.
        /// </summary>
        private XtrCheckBox filterCheckBox;
        private ObdavoGroupBox numberRangeGroup;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData accountFilter;
        private ObdavoLabel accountFilterLabel;
        /// <summary>
        /// maxNumber and minNumber are filled from Functions.GetNumber only when filterCheckBox
        /// becomes checked. Otherwise they keep whatever they last held.
        /// </summary>
        private Dalratra.Controls.EnterData.EnterNumberData maxNumber;
        private Dalratra.Controls.EnterData.EnterNumberData minNumber;
        /// <summary>
        /// customerSearch is not passed to ReportsTools.PrepareReportWithGroupRules, unlike
        /// accountFilter, branchSearch and supplierSearch.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData customerSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData supplierSearch;
        private ObdavoLabel branchLabel;
        private ObdavoLabel supplierLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData branchSearch;
        private ObdavoLabel customerLabel;

        /// <summary>
        /// Registers the report fields through AddField and four choices through
        /// CheckBoxes.AddChoice, in a fixed call order. AddField is called with a key and a flag,
        /// with a key, a second string and a flag, or with those plus a format. Nothing is cleared
        /// first, so calling this again repeats every AddField and AddChoice call.
        /// </summary>
        private void AddReportFields()
        {
            // Display formats come from DatabaseProperties rather than fixed patterns. This field
            // uses DateFormat, the value fields below use ValuesFormat, and one field uses
            // RateFormat.
            AddField(StringTable.StringTable.GetString2(31606),
                     StringTable.StringTable.GetString2(31606), true, DatabaseProperties.DateFormat);
            AddField(StringTable.StringTable.GetString2(12554), true);
            AddField(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), false);
            AddField(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), false);
            // Four value fields in a row share ValuesFormat. The first two pass the same key
            // twice, and the last two pass a different second string.
            AddField(StringTable.StringTable.GetString2(12478),
                     StringTable.StringTable.GetString2(12478), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12514),
                     StringTable.StringTable.GetString2(12514), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12492),
                     StringTable.StringTable.GetString2(176228), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(12530),
                     StringTable.StringTable.GetString2(176284), true, DatabaseProperties.ValuesFormat);
            AddField(StringTable.StringTable.GetString2(284340), true);
            // Unlike the other formatted fields, this one takes its format string from the string
            // table and not from DatabaseProperties.
            AddField(StringTable.StringTable.GetString2(284362),
                     StringTable.StringTable.GetString2(252842), false, StringTable.StringTable.GetString2(10162));
            AddField(StringTable.StringTable.GetString2(502740), true);
            AddField(StringTable.StringTable.GetString2(1191952), StringTable.StringTable.GetString2(235610), true);
            AddField(StringTable.StringTable.GetString2(625372), true);
            // RateFormat is used only by this field.
            AddField(StringTable.StringTable.GetString2(31012),
                     StringTable.StringTable.GetString2(31012), true, DatabaseProperties.RateFormat);
            AddField(StringTable.StringTable.GetString2(169074), StringTable.StringTable.GetString2(65976), true);
            // This is the second date-formatted field, and unlike the first one it passes false as
            // its flag.
            AddField(StringTable.StringTable.GetString2(659780),
                     StringTable.StringTable.GetString2(659798), false, DatabaseProperties.DateFormat);
            // From here to the last AddField call, every field passes false as its flag.
            AddField(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
            AddField(StringTable.StringTable.GetString2(302734), StringTable.StringTable.GetString2(302766), false);
            AddField(StringTable.StringTable.GetString2(302802), StringTable.StringTable.GetString2(302834), false);
            AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            AddField(StringTable.StringTable.GetString2(302870), StringTable.StringTable.GetString2(302896), false);
            AddField(StringTable.StringTable.GetString2(182958), StringTable.StringTable.GetString2(182984), false);
            AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            AddField(StringTable.StringTable.GetString2(302924), StringTable.StringTable.GetString2(302948), false);
            AddField(StringTable.StringTable.GetString2(302974), StringTable.StringTable.GetString2(183124), false);
            AddField(StringTable.StringTable.GetString2(33522), StringTable.StringTable.GetString2(33522), false);
            AddField(StringTable.StringTable.GetString2(301098), StringTable.StringTable.GetString2(302998), false);
            AddField(StringTable.StringTable.GetString2(301178), StringTable.StringTable.GetString2(303046), false);
            AddField(StringTable.StringTable.GetString2(303094), StringTable.StringTable.GetString2(303126), false);
            AddField(StringTable.StringTable.GetString2(303174), StringTable.StringTable.GetString2(303206), false);
            AddField(StringTable.StringTable.GetString2(303254), StringTable.StringTable.GetString2(303286), false);
            // The four choices get defaults of true, false, a stored setting and true, in that
            // order.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028),
                                 StringTable.StringTable.GetString2(235720), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650),
                                 StringTable.StringTable.GetString2(235762), false);
            // The default comes from DatabaseProperties.GeneralProperties, read with the same key
            // string as the choice's first argument. So the saved setting decides this choice's
            // initial state.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522),
                                 StringTable.StringTable.GetString2(285596),
                                 DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable
                                                                                     .GetString2(129522)));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(946190), StringTable.StringTable.GetString2(1191990),
                                 true);
        }

        /// <summary>
        /// Setup runs in order so that strings and controls exist before they are used. Strings are
        /// initialized first, then the state fields, the controls, the grid options and the menu
        /// entries. The group-rules step runs last, once the search controls it receives exist.
        /// AddReportFields is not called here.
        /// </summary>
        public GeneralJournal()
        {
            // This runs before every GetString2 call in the constructor, including those that name
            // the grid menu entries.
            StringTable.StringTable.InitializeStrings();
            ModuleBootstrap.Touch();
            dataReader = null;
            dataReader2 = null;
            dataTable = new DataTable();
            debitTotal = 0;
            creditTotal = 0;
            dataView = null;
            hasRows = true;
            readTimer = null;
            showNotes = false;
            components = null;
            // This must stay ahead of every later line that touches ReportGrid, GridTotals or the
            // search controls.
            InitializeControls();
            GridTotals.CalculateGoupRow = false;
            AddMenuItems();
            ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
            // Both menu items are registered through the same SlotHolderAM.Click. They differ
            // only in the handler attached.
            SlotHolderAM.AttachHandler(
                                       ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662),
                                                          StringTable.StringTable.GetString2(234682)),
                                       new EventHandler(OnRunSelectedCommand), SlotHolderAM.Click);
            // The second entry calls OpenSelectedEntry, the same method the cell double-click
            // reaches.
            SlotHolderAM.AttachHandler(
                                       ReportGrid.AddMenu(StringTable.StringTable.GetString2(234720),
                                                          StringTable.StringTable.GetString2(234740)),
                                       new EventHandler(OpenSelectedEntry), SlotHolderAM.Click);
            // OnDetailsDoubleClick only forwards to OpenSelectedEntry, so the menu entry and the
            // double-click share one lookup path.
            VideoEncoder.Invoke(ReportGrid.Details, new iGCellDoubleClickEventHandler(OnDetailsDoubleClick),
                                VideoEncoder.CellDoubleClick);
            // This runs only when the user's group has SeparateFinancialReports set.
            // customerSearch is left out of the call.
            if (Dalratra.Classes.Database.UserProperties.Group.SeparateFinancialReports)
                ReportsTools.PrepareReportWithGroupRules(this, accountFilter, branchSearch, supplierSearch);
        }

        /// <summary>
        /// This passes null as the event args. That works because OpenSelectedEntry never reads e,
        /// and any change that makes it read e must handle null.
        /// </summary>
        private void OnDetailsDoubleClick(Object c, iGCellDoubleClickEventArgs e)
        {
            OpenSelectedEntry(c, null);
        }

        /// <summary>
        /// Runs DatabaseVoids.RunCommand on the text of the nearest row, at or above the start row,
        /// whose cell is not empty. The start row comes from item 0 of the value read with
        /// BillingPlan.SelectedCells, passed through ProductCategories.Compare with
        /// ProductCategories.RowIndex. RunCommand always gets the same string-table key, 0 and an
        /// empty string, and only the third argument changes.
        /// </summary>
        private void OnRunSelectedCommand(Object c, EventArgs e)
        {
            // If this result is zero or below, no row is read and no command runs.
            if (ProductCategories.Compare(BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                          ProductCategories.Count) > 0)
            {
                // The same above-zero rule applies to the value read through
                // UpsilonStateHolder.GetColumns.
                if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols),
                                              ProductCategories.Count) > 0)
                {
                    // The starting row is the value compared against ProductCategories.RowIndex. If
                    // the text there is not empty, that text is passed as the command argument.
                    if (!Functions.NoText(CellValueProxy.ToUpperText(
                                                                     StateHolder72.GetPath(
                                                                                           InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                           ProductCategories.Compare(
                                                                                                                     StateHolder78.Invoke(
                                                                                                                                          BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                                                                                                                          0, StateHolder78.Item),
                                                                                                                     ProductCategories.RowIndex),
                                                                                           StateHolder72.Item),
                                                                     CellValueProxy.ValueSlot)))
                        DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0,
                                                 Functions.CString((object)
                                                                   CellValueProxy.ToUpperText(
                                                                                              StateHolder72.GetPath(
                                                                                                                    InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                                                    ProductCategories.Compare(
                                                                                                                                              StateHolder78.Invoke(
                                                                                                                                                                   BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                                                                                                                                                   0, StateHolder78.Item),
                                                                                                                                              ProductCategories.RowIndex),
                                                                                                                    StateHolder72.Item),
                                                                                              CellValueProxy.ValueSlot)), "");
                    else
                    {
                        // This is the fallback when the start row's text is empty. The same start
                        // row is worked out again here.
                        Int32 rowIndex =
                            ProductCategories.Compare(StateHolder78.Invoke(BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                                                           0, StateHolder78.Item),
                                                      ProductCategories.RowIndex);
                        // Walks upward one row at a time while the cell text is empty. For
                        // example, if the start row is 5, rows 5 and 4 are empty and row 3 has
                        // text, rowIndex stops at 3. If rows 5 down to 0 are all empty, rowIndex
                        // reaches -1 and the loop ends.
                        while (rowIndex > -1 &&
                               Functions.NoText(CellValueProxy.ToUpperText(
                                                                           StateHolder72.GetPath(
                                                                                                 InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                                 rowIndex, StateHolder72.Item),
                                                                           CellValueProxy.ValueSlot)))
                            rowIndex--;
                        // This holds only when the scan stopped on a non-empty row, and at -1 no
                        // command runs. The cell is read the same way in the loop, in this
                        // condition and in the argument, so any change to how the cell is read
                        // must be made in all three.
                        if (rowIndex > -1 &&
                            !Functions.NoText(CellValueProxy.ToUpperText(
                                                                         StateHolder72.GetPath(
                                                                                               InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                               rowIndex, StateHolder72.Item),
                                                                         CellValueProxy.ValueSlot)))
                            DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(235102), 0,
                                                     Functions.CString((object)
                                                                       CellValueProxy.ToUpperText(
                                                                                                  StateHolder72.GetPath(
                                                                                                                        InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                                                        rowIndex, StateHolder72.Item),
                                                                                                  CellValueProxy.ValueSlot)), "");
                    }
                }
            }
        }

        /// <summary>
        /// Finds the row the same way as OnRunSelectedCommand, but hands the text it finds to
        /// DatabaseVoids.OpenEntryMain. It is reached from the second grid menu entry and from cell
        /// double-clicks, which pass null for e.
        /// </summary>
        private void OpenSelectedEntry(Object c, EventArgs e)
        {
            if (ProductCategories.Compare(BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                          ProductCategories.Count) > 0)
            {
                if (ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.Cols),
                                              ProductCategories.Count) > 0)
                {
                    // entryNumber is assigned only in the branches that call OpenEntryMain, so it
                    // is never passed unassigned.
                    String entryNumber;
                    // The start-row text is read twice, once to test it and once to assign it.
                    // Both reads must change together.
                    if (!Functions.NoText(CellValueProxy.ToUpperText(
                                                                     StateHolder72.GetPath(
                                                                                           InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                           ProductCategories.Compare(
                                                                                                                     StateHolder78.Invoke(
                                                                                                                                          BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                                                                                                                          0, StateHolder78.Item),
                                                                                                                     ProductCategories.RowIndex),
                                                                                           StateHolder72.Item),
                                                                     CellValueProxy.ValueSlot)))
                    {
                        entryNumber =
                            Functions.CString((object)
                                              CellValueProxy.ToUpperText(
                                                                         StateHolder72.GetPath(
                                                                                               InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                               ProductCategories.Compare(
                                                                                                                         StateHolder78.Invoke(
                                                                                                                                              BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                                                                                                                              0, StateHolder78.Item),
                                                                                                                         ProductCategories.RowIndex),
                                                                                               StateHolder72.Item),
                                                                         CellValueProxy.ValueSlot));
                        DatabaseVoids.OpenEntryMain(entryNumber);
                    }
                    else
                    {
                        // Fallback path that starts from the selection's row and searches upward,
                        // as in OnRunSelectedCommand.
                        Int32 rowIndex =
                            ProductCategories.Compare(StateHolder78.Invoke(BillingPlan.Invoke(ReportGrid.Details, BillingPlan.SelectedCells),
                                                                           0, StateHolder78.Item),
                                                      ProductCategories.RowIndex);
                        while (rowIndex > -1 &&
                               Functions.NoText(CellValueProxy.ToUpperText(
                                                                           StateHolder72.GetPath(
                                                                                                 InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                                 rowIndex, StateHolder72.Item),
                                                                           CellValueProxy.ValueSlot)))
                            rowIndex--;
                        // At -1 the scan found no text at or above the start row, so no entry is
                        // opened.
                        if (rowIndex > -1 &&
                            !Functions.NoText(CellValueProxy.ToUpperText(
                                                                         StateHolder72.GetPath(
                                                                                               InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                               rowIndex, StateHolder72.Item),
                                                                         CellValueProxy.ValueSlot)))
                        {
                            entryNumber =
                                Functions.CString((object)
                                                  CellValueProxy.ToUpperText(
                                                                             StateHolder72.GetPath(
                                                                                                   InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows),
                                                                                                   rowIndex, StateHolder72.Item),
                                                                             CellValueProxy.ValueSlot));
                            DatabaseVoids.OpenEntryMain(entryNumber);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Re-runs all of AddReportFields, with no clearing of the fields added before.
        /// </summary>
        private void OnRefreshFields(Object c, EventArgs e)
        {
            AddReportFields();
        }

        /// <summary>
        /// Keeps numberRangeGroup enabled exactly when filterCheckBox is checked. On checking, it
        /// loads minNumber and maxNumber from Functions.GetNumber with two string-table keys and
        /// DataAccessingType.Product. Unchecking only disables the group, and both numbers keep
        /// their last values.
        /// </summary>
        private void OnGroupCheckChanged(Object c, EventArgs e)
        {
            ProductFields.Apply(numberRangeGroup,
                                WorkbookHolder.MoveNext(filterCheckBox,
                                                        WorkbookHolder.Checked),
                                ProductFields.Enabled);
            if (WorkbookHolder.MoveNext(filterCheckBox, WorkbookHolder.Checked))
            {
                // Both bounds are loaded again each time the box becomes checked, replacing any
                // numbers typed in since the last load.
                minNumber.Number = Functions.GetNumber(StringTable.StringTable.GetString2(1192014),
                                                       DataAccessingType.Product);
                maxNumber.Number = Functions.GetNumber(StringTable.StringTable.GetString2(1192086),
                                                       DataAccessingType.Product);
            }
        }
    }
}
