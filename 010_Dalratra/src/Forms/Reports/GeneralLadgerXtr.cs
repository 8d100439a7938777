/*
 * Defines part of a general ledger report form built on FinalReport. The constructor sets the
 * starting state, adds two grid menu entries, hooks double-click and applies group rules when
 * financial reports are kept separate. InitializeColumns registers the report fields, option check
 * boxes and extra fields, and formats the final column as a check box. Clicking that column, or
 * pressing Space when the current row's examined cell matches the same key, flips the row's check
 * value in the grid. It then runs a statement that stores the new value against the row's id.
 * Double-clicking a row reuses the save handler, and the reconciliation handler opens a
 * reconciliation form for the chosen account.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry;
using Dalratra.Forms.DataEntry.Tools;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.Inherits;
using static Dalratra.Classes.Functions;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Reports;

public partial class GeneralLadgerXtr : FinalReport
{
    private double BalanceDifference;

    private bool IsFirstLoad;

    private bool IncludeClosingBalance;

    // Whether the report currency is the default currency (set in PrepareReport); the fixed-rate SQL is used then.
    private bool isDefaultCurrency;

    private bool useDetailedLayout;

    private bool ShowBalanceColumn;

    private string FilterText;

    private bool IsExporting;

    private bool HasExtraFields;

    private double ConversionRate;

    private double DebitTotal;

    private double CreditTotal;

    private string reportTitle;

    private System.ComponentModel.IContainer components;

    private ObdavoLabel accountLabel;

    private XtrSearchData AccountSearch;

    private ObdavoLabel mainCostLabel;

    private ObdavoLabel searchAccountLabel;

    private XtrSearchData searchAccount;

    private ObdavoLabel costCenterLabel;

    private XtrSearchData searchCostCenter;

    private ObdavoLabel currencyLabel;

    private XtrSearchData searchCurrency;

    private ObdavoLabel voucherLabel;

    private XtrSearchData searchVoucher;

    private ObdavoLabel descriptionLabel;

    private XtrSearchData searchDescription;

    private ObdavoLabel costLevelLabel;

    private XtrSearchData CostLevelSearch;

    private ObdavoLabel customerLabel;

    private XtrSearchData searchCustomer;

    /// <summary>
    /// Public so the constructor can pass these three search boxes to
    /// ReportsTools.PrepareReportWithGroupRules when group rules apply.
    /// </summary>
    public XtrSearchData SrhMainCost;

    public XtrSearchData SrhProject;

    public XtrSearchData SrhBranch;

    private void InitializeColumns()
    {
        // Each AddField call registers one report field from two string-table entries and a
        // boolean flag. Date, value and rate fields also get a display format from
        // DatabaseProperties.
        AddField(StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(31606), true, DatabaseProperties.DateFormat);
        AddField(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12478), true, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(12514), true, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(777740), true);
        AddField(StringTable.StringTable.GetString2(284940), StringTable.StringTable.GetString2(284978), false);
        AddField(StringTable.StringTable.GetString2(33276), StringTable.StringTable.GetString2(302680), true, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(777784), StringTable.StringTable.GetString2(502740), true);
        AddField(StringTable.StringTable.GetString2(12624), StringTable.StringTable.GetString2(12624), true);
        AddField(StringTable.StringTable.GetString2(777818), StringTable.StringTable.GetString2(13206), false);
        AddField(StringTable.StringTable.GetString2(659824), StringTable.StringTable.GetString2(648134), true);
        AddField(StringTable.StringTable.GetString2(659864), StringTable.StringTable.GetString2(648216), true);
        AddField(StringTable.StringTable.GetString2(659904), StringTable.StringTable.GetString2(648298), false);
        AddField(StringTable.StringTable.GetString2(659944), StringTable.StringTable.GetString2(648380), false);
        AddField(StringTable.StringTable.GetString2(12554), StringTable.StringTable.GetString2(12554), false);
        AddField(StringTable.StringTable.GetString2(12572), StringTable.StringTable.GetString2(302492), false);
        AddField(StringTable.StringTable.GetString2(12598), StringTable.StringTable.GetString2(180100), false);
        AddField(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), false, DatabaseProperties.RateFormat);
        AddField(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(176228), false, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(176284), false, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(777840), StringTable.StringTable.GetString2(777866), false, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(777894), StringTable.StringTable.GetString2(777930), false, DatabaseProperties.ValuesFormat);
        AddField(StringTable.StringTable.GetString2(235582), StringTable.StringTable.GetString2(766628), true);
        AddField(StringTable.StringTable.GetString2(284362), StringTable.StringTable.GetString2(252842), true);
        AddField(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
        AddField(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
        AddField(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
        AddField(StringTable.StringTable.GetString2(33522), StringTable.StringTable.GetString2(33522), false);
        AddField(StringTable.StringTable.GetString2(777968), StringTable.StringTable.GetString2(778000), false);
        AddField(StringTable.StringTable.GetString2(420588), StringTable.StringTable.GetString2(420624), false);
        AddField(StringTable.StringTable.GetString2(169074), StringTable.StringTable.GetString2(65976), false);
        AddField(StringTable.StringTable.GetString2(302520), StringTable.StringTable.GetString2(302558), false);
        AddField(StringTable.StringTable.GetString2(302600), StringTable.StringTable.GetString2(302638), false);
        AddField(StringTable.StringTable.GetString2(180074), StringTable.StringTable.GetString2(111824), false);
        AddField(StringTable.StringTable.GetString2(301098), StringTable.StringTable.GetString2(302998), false);
        AddField(StringTable.StringTable.GetString2(301178), StringTable.StringTable.GetString2(303046), false);
        AddField(StringTable.StringTable.GetString2(303094), StringTable.StringTable.GetString2(303126), false);
        AddField(StringTable.StringTable.GetString2(303174), StringTable.StringTable.GetString2(303206), false);
        AddField(StringTable.StringTable.GetString2(303254), StringTable.StringTable.GetString2(303286), false);
        // Keep this call last: the lines below format the column at the count-minus-one position,
        // so a field added after it would move the check-box formatting onto a different column.
        AddField(StringTable.StringTable.GetString2(778036), StringTable.StringTable.GetString2(778036), false);
        // Takes the Details grid's column at the computed count minus one, which is the last
        // column when that count is the column count.
        iGCol column = CalendarView.GetCell(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ProductCategories.Count) - 1, CalendarView.Item);
        // Gives that column check-box cells that are centred and start at iGBool.True, so each row
        // shows a tick that ToggleRowCheck can flip.
        StateHolder83.SetCellType(DeviceDriver.GetCells(column, DeviceDriver.CellStyle), iGCellType.Check, StateHolder83.DefaultValueKind);
        InstanceHolder80.SetAlignment(DeviceDriver.GetCells(column, DeviceDriver.CellStyle), iGContentAlignment.MiddleCenter, InstanceHolder80.ContentAlignment);
        DeltaFourStateHolder.SetBool(DeviceDriver.GetCells(column, DeviceDriver.CellStyle), iGBool.True, DeltaFourStateHolder.DefaultBool);
        // Mouse-up and key-down on the detail grid both lead to ToggleRowCheck, giving mouse and
        // keyboard the same toggle.
        StateHolder12.AttachMouseUp(ReportGrid.Details, OnDetailsCellMouseUp, StateHolder12.CellMouseUp);
        MetricHolder.Bind(ReportGrid.Details, OnDetailsKeyDown, MetricHolder.KeyDown);
        // Each AddChoice adds a report option from a key, a caption and a default checked state.
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(285180), StringTable.StringTable.GetString2(285222), true);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(778054), StringTable.StringTable.GetString2(778094), false);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(631904), StringTable.StringTable.GetString2(631946), false);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(235720), true);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(235762), false);
        // This option's default is read from the general properties under the same key as the
        // option, so the stored setting decides whether it starts checked.
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
        // From here on, captions go through Translator.Term, while the earlier ones use the
        // string-table text directly.
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129086), Translator.Term(StringTable.StringTable.GetString2(778136)), true);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129112), Translator.Term(StringTable.StringTable.GetString2(778164)), true);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(24972), Translator.Term(StringTable.StringTable.GetString2(63316)), false);
        CheckBoxes.AddChoice(StringTable.StringTable.GetString2(778196), Translator.Term(StringTable.StringTable.GetString2(79044)), true);
        LoadPreviousYearsOptions();
        InstanceHolder67.SetFlag(ValidatorHolder.GetTarget(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
        // These three extra-field keys are the same string-table entries used as the first values
        // in PreviousYearsOptions.
        AddExtraField(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(286242));
        AddExtraField(StringTable.StringTable.GetString2(380542), StringTable.StringTable.GetString2(778228));
        AddExtraField(StringTable.StringTable.GetString2(380558), StringTable.StringTable.GetString2(65976));
    }

    private void OnDetailsKeyDown(object sender, KeyEventArgs e)
    {
        // With no current row, there is nothing to toggle, and the reads below would have no row
        // to work on.
        if (StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow) == null)
        {
            return;
        }

        // Acts only on Space, and only when the upper-cased text of the current row's cell equals
        // the key that ToggleRowCheck uses to address the check cell.
        if (KeyEventReader.GetKeyCode(e, KeyEventReader.KeyCodeKey) == Keys.Space && StringMatcher.MatchesText(CellTextReader.ToUpperText(CString(CellTextReader.ToUpperText(ButtonStyles.GetCell(StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow), ButtonStyles.Hover), CellTextReader.EmptyValue)), CellTextReader.ToUpper), StringTable.StringTable.GetString2(778252), StringMatcher.EqualsOperation))
        {
            // Passes the current row's index, so the keyboard path reaches the same method as a
            // mouse click.
            ToggleRowCheck(ProductCategories.Compare(StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow), ProductCategories.Index));
        }
    }

    private void OnDetailsCellMouseUp(object sender, iGCellMouseUpEventArgs e)
    {
        // Compares the clicked column's upper-cased text with the check-column key. Clicks in any
        // other column do nothing.
        if (StringMatcher.MatchesText(CellTextReader.ToUpperText(CString(CellTextReader.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), e.ColIndex, CalendarView.Item), CellTextReader.EmptyValue)), CellTextReader.ToUpper), StringTable.StringTable.GetString2(778252), StringMatcher.EqualsOperation))
        {
            ToggleRowCheck(e.RowIndex);
        }
    }

    private void ToggleRowCheck(int rowIndex)
    {
        // Reads the row's id from the row value. It is used below to choose which record the
        // statement updates.
        int id = (int)CNumber(CellTextReader.ToUpperText(StateHolder72.GetPath(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), rowIndex, StateHolder72.Item), CellTextReader.ValueKey));
        // Reads the row's current check value from the cell addressed by the check-column key.
        int checkedValue = CInt(SlotHolderA.ReadCurrent(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), rowIndex, StringTable.StringTable.GetString2(778252), PropertyHolder.Item), SlotHolderA.Text2));
        // Flips the value: 0 becomes (0-1)*-1 = 1, and 1 becomes (1-1)*-1 = 0.
        checkedValue = (checkedValue - 1) * -1;
        // The grid cell is updated first, so the tick changes on screen before the statement runs.
        CellValueWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), rowIndex, StringTable.StringTable.GetString2(778252), PropertyHolder.Item), checkedValue, CellValueWriter.Value);
        // Builds the statement by joining text pieces, the new check value as text and the row id,
        // then runs it through ExcuteThis. Each toggle is stored at once, with no separate save
        // step.
        ExcuteThis(IotaThreeStateHolder.JoinValues(new object[] { StringTable.StringTable.GetString2(778270), FileScanner.Reference(ref checkedValue, FileScanner.ToStringCall), StringTable.StringTable.GetString2(137974), id }, IotaThreeStateHolder.Concat));
    }

    /// <summary>
    /// Builds a new list on every read. It holds three pairs whose first values match the keys
    /// given to AddExtraField.
    /// </summary>
    private List<TowStringsValue> PreviousYearsOptions
    {
        get
        {
            List<TowStringsValue> list = new List<TowStringsValue>();
            list.Add(new TowStringsValue(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(778328)));
            list.Add(new TowStringsValue(StringTable.StringTable.GetString2(380542), StringTable.StringTable.GetString2(83526)));
            list.Add(new TowStringsValue(StringTable.StringTable.GetString2(380558), StringTable.StringTable.GetString2(778352)));
            return list;
        }
    }

    public GeneralLadgerXtr()
    {
        // String and module setup must run first, because nearly every later line, including the
        // menu captions, reads the string table.
        StringTable.StringTable.InitializeStrings();
        RuntimeBootstrap.ModuleBootstrap.Initialize();
        BalanceDifference = 0.0;
        IsFirstLoad = true;
        IncludeClosingBalance = false;
        useDetailedLayout = false;
        ShowBalanceColumn = false;
        FilterText = "";
        // Unlike the other flags, IsExporting starts as true.
        IsExporting = true;
        HasExtraFields = false;
        ConversionRate = 0.0;
        DebitTotal = 0.0;
        CreditTotal = 0.0;
        reportTitle = "";
        components = null;
        // Adds two context-menu entries to the report grid and ties their Click events to
        // OnDeleteClick and OnSaveClick.
        SlotHolderAM.AttachHandler(ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(234682)), OnDeleteClick, SlotHolderAM.Click);
        SlotHolderAM.AttachHandler(ReportGrid.AddMenu(StringTable.StringTable.GetString2(234720), StringTable.StringTable.GetString2(234740)), OnSaveClick, SlotHolderAM.Click);
        // Controls are built and menu items added before the grid settings and double-click hookup
        // below.
        BuildFormControls();
        AddMenuItems();
        // Sets the footer to use row 0 for terms and row 1 for values.
        ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
        VideoEncoder.AttachDoubleClick(ReportGrid.Details, OnDetailsDoubleClick, VideoEncoder.CellDoubleClick);
        // Only users whose group keeps financial reports separate get the group rules applied to
        // the main cost, project and branch search boxes.
        if (UserProperties.Group.SeparateFinancialReports)
        {
            ReportsTools.PrepareReportWithGroupRules(this, SrhMainCost, SrhProject, SrhBranch);
        }
    }

    private void OnDetailsDoubleClick(object sender, iGCellDoubleClickEventArgs e)
    {
        // Passes null as the event arguments, so OnSaveClick must not rely on its EventArgs when
        // it is reached by double-click.
        OnSaveClick(sender, null);
    }

    private void OnReconciliationClick(object sender, EventArgs e)
    {
        // Opens a new reconciliation form for normal accounts, using the value currently chosen in
        // AccountSearch.
        new FrmReconciliation().ShowMe(ICardType.NormalAccounts, AccountSearch.Value);
    }
}
