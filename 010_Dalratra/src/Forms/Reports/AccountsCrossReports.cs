/*
 * Builds an accounts report form on top of FinalReport. The user picks an option and filter
 * values, GetAccountsCrossReports turns them into one command string, and a timer streams the
 * resulting reader rows into the report grid. FormReady registers the grid fields, option toggles,
 * check choices and context menus, then calls Body; choosing an option runs Body again. When the
 * base form raises ReportWillBeLoadInThread, BeforeLoadInThread opens a TBReader, and
 * FillRecordSetProgress clears the shared row and column lists before it starts the timer. Each
 * tick passes rows to InsertForAccounts, which makes one grid row per distinct key and, through
 * InsertNewBalanceIntoRow, one column per distinct column number, summing values into the cells.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Reports;
using Dalratra.Classes;
using System.Runtime.CompilerServices;
using Dalratra.Controls.EnterDataXtra;


namespace Dalratra.Forms.Reports
{
    public class AccountsCrossReports : FinalReport
    {
        /// <summary>
        /// Index of the chosen option toggle. FormReady only adds toggles 0 and 1, and those are
        /// the only values that Body and GetReportCommand act on.
        /// </summary>
        private int _OptionsButton;
        /// <summary>
        /// Uppercased names of every field passed to PutField, with no duplicates.
        /// FillRecordSetProgress checks grid column names against this list.
        /// </summary>
        private List<string> _TitleGroupFields;
        /// <summary>
        /// Column numbers read from the reader that already have a grid column. The list runs
        /// parallel to ColForNewBalance: position i in both lists describes the same column.
        /// </summary>
        private List<int> AlreadyAddColumns;
        private List<int> ColForNewBalance;
        /// <summary>
        /// Row keys in the order their grid rows were added, so a grid row index is also an index
        /// into this list. The context menu handlers depend on this.
        /// </summary>
        private List<string> _SecondTitleFields;
        /// <summary>
        /// When true, InsertForAccounts adds each record's value into the column for that record's
        /// column number. GetReportCommand sets it for options 0 and 1.
        /// </summary>
        private bool _MergeSecondBalanceInFirst;
        private string NewTitleForNewBalance;
        /// <summary>
        /// Uppercased names of the four base fields registered in FormReady. Body leaves columns
        /// with these names out of its StateHolder92 step.
        /// </summary>
        private List<string> _FieldsInRecordSet;
        /// <summary>
        /// Pairs of (grid field, reader column) that InsertForAccounts copies into every new row,
        /// on top of the four base fields. Body rebuilds this list.
        /// </summary>
        private List<TowStringsValue> FieldsInRecordSetWithoutDel;
        private TBReader DBReader;
        /// <summary>
        /// Re-entry guard for Timer_Tick. It is true while a batch is being inserted.
        /// </summary>
        private bool Processing;
        private Timer _Timer;
        private IContainer components;
        private ObdavoDropDownButton sbOptions;
        private ObdavoLabel LbOption;
        private ObdavoGroupBox grContant;
        private XtrNumeric nudMaxLine;
        private XtrDataCombo cbWhichField;
        private XtrNumeric nudReportTitleFontSize;
        private XtrSearchData sdCostomUsersGroups;
        private ObdavoLabel obdavoLabelDalratra9;
        private ObdavoLabel obdavoLabelDalratra1;
        private XtrSearchData sdCostomCost_Centers;
        private ObdavoLabel obdavoLabelDalratra3;
        private XtrSearchData sdCostomAgentsGroups;
        private ObdavoLabel obdavoLabelDalratra5;
        private XtrSearchData sdCostomAccount;
        private ObdavoLabel obdavoLabelDalratra7;
        private XtrSearchData sdCostomProjects;
        private ObdavoLabel obdavoLabelDalratra11;
        private XtrSearchData sdCostomBranch;

        /// <summary>
        /// The string table is initialised first because every later step, including
        /// InitializeComponent, reads text through GetString2.
        /// </summary>
        public AccountsCrossReports()
        {
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Initialize();
            _OptionsButton = 0;
            _TitleGroupFields = null;
            AlreadyAddColumns = null;
            ColForNewBalance = null;
            _SecondTitleFields = null;
            _MergeSecondBalanceInFirst = false;
            NewTitleForNewBalance = "";
            _FieldsInRecordSet = null;
            FieldsInRecordSetWithoutDel = null;
            DBReader = null;
            Processing = false;
            _Timer = null;
            components = null;
            InitializeComponent();
            // The working lists are created only after InitializeComponent. FormReady and Body
            // rely on them being non-null.
            _TitleGroupFields = new List<string>();
            AlreadyAddColumns = new List<int>();
            ColForNewBalance = new List<int>();
            _SecondTitleFields = new List<string>();
            // cbWhichField gets two items, and its value type is set to a number in
            // InitializeComponent. FormReady then selects the item at index 1, and its value goes
            // into the report command.
            cbWhichField.AddItem((object)StringTable.StringTable.GetString2(10162), StringTable.StringTable.GetString2(138486));
            cbWhichField.AddItem((object)StringTable.StringTable.GetString2(31510), StringTable.StringTable.GetString2(700500));
            InstanceHolder67.Apply(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
        }

        private void AccountsCrossReports_FormReady(object c, EventArgs e)
        {
            // Adds option toggles 0 and 1 to sbOptions. Clicking either one goes through
            // DoSetChosenField.
            SetChosenField(0, StringTable.StringTable.GetString2(700514));
            SetChosenField(1, StringTable.StringTable.GetString2(700550));
            // These four base fields are the ones InsertForAccounts fills for each new row. Two of
            // them get a caption that differs from their field name.
            PushField(StringTable.StringTable.GetString2(7000), true);
            PutField(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(19210), false);
            PutField(StringTable.StringTable.GetString2(49420), StringTable.StringTable.GetString2(85392), false);
            PushField(StringTable.StringTable.GetString2(30860), true);
            // Holds the same four field names, uppercased, so that Body can compare them with grid
            // column names without regard to case.
            _FieldsInRecordSet = new List<string>();
            _FieldsInRecordSet.Add(TextAccessor.ToUpperText(StringTable.StringTable.GetString2(7000), TextAccessor.ToUpper));
            _FieldsInRecordSet.Add(TextAccessor.ToUpperText(StringTable.StringTable.GetString2(7012), TextAccessor.ToUpper));
            _FieldsInRecordSet.Add(TextAccessor.ToUpperText(StringTable.StringTable.GetString2(49420), TextAccessor.ToUpper));
            _FieldsInRecordSet.Add(TextAccessor.ToUpperText(StringTable.StringTable.GetString2(30860), TextAccessor.ToUpper));
            ProductFields.Apply(cbWhichField, false, ProductFields.Editable);
            GammaFourStateHolder.Apply(cbWhichField, 1, GammaFourStateHolder.SelectedIndex);
            // Registers six check choices, keyed by their first argument. ChkStr and
            // GetAccountsCrossReports read them back through this[key]. The third choice defaults
            // to a boolean read from the general database properties.
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129028), StringTable.StringTable.GetString2(235720), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129650), StringTable.StringTable.GetString2(235762), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(129522), StringTable.StringTable.GetString2(285596), DatabaseProperties.GeneralProperties.GetBoolean(StringTable.StringTable.GetString2(129522)));
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(700588), StringTable.StringTable.GetString2(700628), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(700672), StringTable.StringTable.GetString2(700710), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(700754), StringTable.StringTable.GetString2(700790), false);
            LoadPreviousYearsOptions();
            // Adds two context menu items to the details grid. Both menu items look up the current
            // row's key.
            SlotHolderAM.AttachHandler(ReportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(343724)), new EventHandler(OpenDetailsGeneralLedger_Click), SlotHolderAM.Click);
            SlotHolderAM.AttachHandler(ReportGrid.AddMenu(StringTable.StringTable.GetString2(700848), StringTable.StringTable.GetString2(145542)), new EventHandler(OpenDetailsAccountsDossier_Click), SlotHolderAM.Click);
            // Body must run after _FieldsInRecordSet is created above. If it ran earlier, it would
            // dereference a null list whenever the grid has more than one column.
            Body();
        }

        private void OpenDetailsAccountsDossier_Click(object c, EventArgs e)
        {
            // With no current row there is no key to pass on, so the click does nothing.
            if (StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow) == null) return;
            // Turns the current grid row into its index and reads the key that InsertForAccounts
            // stored at the same position. The index must be smaller than
            // _SecondTitleFields.Count, so the grid rows must come from the same load.
            string Sql = _SecondTitleFields[ProductCategories.Compare(StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow), ProductCategories.Index)];
            DatabaseVoids.RunCommand(ICardType.AllAccounts, Sql);
        }
        private void OpenDetailsGeneralLedger_Click(object c, EventArgs e)
        {
            if (StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow) == null) return;
            string Sql = _SecondTitleFields[ProductCategories.Compare(StateHolder28.Get(ReportGrid.Details, StateHolder28.CurRow), ProductCategories.Index)];
            DatabaseVoids.RunCommand(ICardType.GeneralLedger, Sql);
        }

        /// <summary>
        /// Registers a field whose caption is the field name itself.
        /// </summary>
        private void PushField(string FieldA, bool ENeed)
        {
            PutField(FieldA, FieldA, ENeed);
        }

        private void PutField(string FieldA, string FieldB, bool ENeed)
        {
            // An empty caption falls back to the field name.
            if (Functions.NoText(FieldB)) FieldB = FieldA;
            AddField(FieldA, FieldB, ENeed);
            // Records the field name at most once, in upper case. Body calls PutField each time an
            // option is chosen, so without this check the list would grow on every click.
            if (_TitleGroupFields.IndexOf(TextAccessor.ToUpperText(FieldA, TextAccessor.ToUpper)) < 0) _TitleGroupFields.Add(TextAccessor.ToUpperText(FieldA, TextAccessor.ToUpper));
        }
        private void SetChosenField(int Index, string Word)
        {
            // The toggle's text is a fixed prefix merged with Index as text. DoSetChosenField and
            // ItIsChosenField parse this number back out to find which option a toggle stands for.
            SlotHolderAM.AttachHandler(sbOptions.AddChoice(UploadLimiter.MergeText(StringTable.StringTable.GetString2(700872), FileScanner.Reference(ref Index, FileScanner.ToStringCall), UploadLimiter.Concat), Term(Word)), new EventHandler(DoSetChosenField), SlotHolderAM.Click);
        }
        private void DoSetChosenField(object c, EventArgs e)
        {
            Control A = (Control)c;
            // Reads the clicked control's text and converts it to a number. For example, the
            // toggle made with Index 1 gives 1.
            int TheChosenField = (int)EnCoding.Val(TextAccessor.ToUpperText(A, TextAccessor.DesignerForm));
            ItIsChosenField(TheChosenField);
        }
        private void ItIsChosenField(int TheChosenField)
        {
            _OptionsButton = TheChosenField;
            // Only toggle buttons are considered. Each one is checked when the number parsed from
            // its text equals the new option, so exactly the matching toggle stays checked.
            foreach (Control c in sbOptions.Items)
            {
                if (c is ObdavoToggleButton)
                {
                    ObdavoToggleButton A = (ObdavoToggleButton)c;
                    MenuItems.SetFlag(A, (int)EnCoding.Val(TextAccessor.ToUpperText(c, TextAccessor.DesignerForm)) == _OptionsButton, MenuItems.Checked);
                    // For a toggle that WorkbookHolder.MoveNext accepts, the form's text is set to
                    // that toggle's label text.
                    if (WorkbookHolder.MoveNext(A, WorkbookHolder.Lambda)) CommandHolder.Apply(this, TextAccessor.ToUpperText(A, TextAccessor.LabelText), CommandHolder.TextProperty);
                }
            }
            Body();
        }
        private void Body()
        {
            // The list is reused across calls. It is cleared rather than replaced, so the field
            // pairs never pile up.
            if (FieldsInRecordSetWithoutDel == null)
                FieldsInRecordSetWithoutDel = new List<TowStringsValue>();
            else
                FieldsInRecordSetWithoutDel.Clear();
            // Walks the grid columns from the last one down to index 1, so column 0 is never
            // touched. Every column whose uppercased name is not one of the four base fields gets
            // the StateHolder92 step. Going backwards means that, if this step removes a column,
            // the indices of columns not yet visited stay the same.
            for (int FieldInRo = ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ProductCategories.Count) - 1; FieldInRo > 0; FieldInRo--)
            {
                if (_FieldsInRecordSet.IndexOf(TextAccessor.ToUpperText(TextAccessor.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), FieldInRo, CalendarView.Item), TextAccessor.EmptyValue), TextAccessor.ToUpper)) < 0)
                {
                    StateHolder92.Apply(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), FieldInRo, StateHolder92.Value19);
                }
            }
            // Options 0 and 1 both add one extra field. The same string names the grid field and
            // the reader column, so InsertForAccounts copies it directly into each new row.
            switch (_OptionsButton)
            {
                case 0:
                case 1:
                    PutField(StringTable.StringTable.GetString2(493806), StringTable.StringTable.GetString2(180204), false);
                    FieldsInRecordSetWithoutDel.Add(new TowStringsValue(StringTable.StringTable.GetString2(493806), StringTable.StringTable.GetString2(493806)));
                    break;
            }
        }
        private string GetReportCommand()
        {
            switch (_OptionsButton)
            {
                case 0:
                case 1:
                    // The merge flag and column title are set here, before the command is built.
                    // InsertForAccounts and InsertNewBalanceIntoRow read them for every row that
                    // is loaded.
                    _MergeSecondBalanceInFirst = true;
                    NewTitleForNewBalance = Term(StringTable.StringTable.GetString2(144908));
                    return GetAccountsCrossReports();
            }

            // Any other option gives an empty command, and BeforeLoadInThread then returns without
            // opening a reader.
            return "";
        }
        private string ChkStr(string stringzA)
        {
            // Turns the checked state of the choice with key stringzA into one of the same two
            // strings that identify cbWhichField's items. The result is embedded in the command
            // text.
            return this[stringzA] ? StringTable.StringTable.GetString2(31510) : StringTable.StringTable.GetString2(10162);
        }
        /// <summary>
        /// Both local flags are fixed at false, so only their false branches run. The result then
        /// depends only on CurrencySearch2.Value, GetAmount, IsDefaultCurrency and RateByDate.
        /// </summary>
        private string AccountsReportMainCondition
        {
            get
            {
                bool LastRowBalance = false;
                bool LeftAccounts = false;
                string mysq = LeftAccounts ? InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(700880), CurrencySearch2.Value, StringTable.StringTable.GetString2(2094), InstanceHolder26.Concat) : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), CurrencySearch2.Value, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
                string DateDbite;
                if (!LeftAccounts)
                {
                    double Amount = GetAmount();
                    DateDbite = SessionToken.Format(ref Amount, SessionToken.ToStringCall);
                }
                else DateDbite = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(700946), mysq, StringTable.StringTable.GetString2(700972), InstanceHolder26.Concat);
                string DateCredit = DateDbite;
                string TextForUnitedAccounts = mysq;
                string DateForUnitedAccounts = StringTable.StringTable.GetString2(701022);
                string FormForUnitedAccounts;
                if (!LastRowBalance)
                {
                    // With the default currency, or with RateByDate off, the fragment embeds the
                    // formatted amount. Otherwise it embeds the currency string a second time
                    // instead of the amount.
                    if (IsDefaultCurrency() || !RateByDate)
                        FormForUnitedAccounts = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(701056), mysq, StringTable.StringTable.GetString2(701124), DateCredit, StringTable.StringTable.GetString2(701296) }, PrinterSetup.Concat);
                    else
                        FormForUnitedAccounts = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(701056), mysq, StringTable.StringTable.GetString2(701310), mysq, StringTable.StringTable.GetString2(701504) }, PrinterSetup.Concat);
                }
                else
                    FormForUnitedAccounts = StringTable.StringTable.GetString2(701562);
                string CommandToNewBalance = InstanceHolder26.Concatenate(TextForUnitedAccounts, DateForUnitedAccounts, FormForUnitedAccounts, InstanceHolder26.Concat);
                CommandToNewBalance = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(5004), CommandToNewBalance, StringTable.StringTable.GetString2(701714), InstanceHolder26.Concat);
                return CommandToNewBalance;
            }
        }
        /// <summary>
        /// Assembles the full report command. MCondition gathers the filters for one set of
        /// clauses, TCondition does the same for another, one block is added per previous year, and
        /// two year sub-commands plus every display option are spliced into a single template.
        /// </summary>
        private string GetAccountsCrossReports()
        {
            string FCondition = GetCheckedCondition(StringTable.StringTable.GetString2(701746));
            string MCondition = "";
            // Each fragment is appended to MCondition through the same separator and closing
            // strings, and only when it is non-empty. If every filter is empty, MCondition stays
            // "".
            if (!Functions.NoText(FCondition))
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), FCondition, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            FCondition = JoinCheckedItems(StringTable.StringTable.GetString2(701772));
            if (!Functions.NoText(FCondition))
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), FCondition, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            FCondition = BuildCondition(StringTable.StringTable.GetString2(701932));
            if (!Functions.NoText(FCondition))
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), FCondition, StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!sdCostomAccount.IsEmpty)
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), DatabaseValues.AccountCondition(sdCostomAccount.Value, StringTable.StringTable.GetString2(701952)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!sdCostomCost_Centers.IsEmpty)
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), DatabaseValues.CostCenterCondition(sdCostomCost_Centers.Value, StringTable.StringTable.GetString2(701984)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!sdCostomAgentsGroups.IsEmpty)
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), DatabaseValues.AgentsGroupCondition(sdCostomAgentsGroups.Value, StringTable.StringTable.GetString2(702054)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!sdCostomProjects.IsEmpty)
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), DatabaseValues.ProjectsCondition(sdCostomProjects.Value, StringTable.StringTable.GetString2(702090)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            if (!sdCostomBranch.IsEmpty)
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(19388), DatabaseValues.BranchsCondition(sdCostomBranch.Value, StringTable.StringTable.GetString2(702148)), StringTable.StringTable.GetString2(8254), SlotHolderD.ConcatOperation);
            // The users-groups value is placed directly between two strings, not passed through a
            // DatabaseValues helper like the other search boxes.
            if (!sdCostomUsersGroups.IsEmpty)
                MCondition = SlotHolderD.Append(MCondition, StringTable.StringTable.GetString2(702202), sdCostomUsersGroups.Value, StringTable.StringTable.GetString2(2094), SlotHolderD.ConcatOperation);
            // TCondition starts from its own BuildCondition key and takes only the cost center,
            // project, branch and users-group filters. The account and agents-group filters affect
            // MCondition only.
            string TCondition = BuildCondition(StringTable.StringTable.GetString2(311664));
            if (!sdCostomCost_Centers.IsEmpty)
                TCondition = GetCondition(TCondition, DatabaseValues.CostCenterCondition(sdCostomCost_Centers.Value, StringTable.StringTable.GetString2(311828)));
            if (!sdCostomProjects.IsEmpty)
                TCondition = GetCondition(TCondition, DatabaseValues.ProjectsCondition(sdCostomProjects.Value, StringTable.StringTable.GetString2(311918)));
            if (!sdCostomBranch.IsEmpty)
                TCondition = GetCondition(TCondition, DatabaseValues.BranchsCondition(sdCostomBranch.Value, StringTable.StringTable.GetString2(311996)));
            if (!sdCostomUsersGroups.IsEmpty)
                TCondition = GetCondition(TCondition, InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(702240), sdCostomUsersGroups.Value, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));


            string UnitedString = "";
            int da = 0;
            string DCSearchProject = "";
            string LeftTermAndRight = "";
            // When this check choice is set, both extra fragments embed the currency value.
            // Otherwise they stay empty and add nothing to the year blocks or the two year
            // sub-commands.
            if (this[StringTable.StringTable.GetString2(700754)])
            {
                DCSearchProject = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(702276), CurrencySearch2.Value, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
                LeftTermAndRight = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(702324), CurrencySearch2.Value, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
            }
            // Appends one block per entry in PreviusYears, numbered by da from 0. With two
            // previous years, the blocks get the numbers 0 and 1, and da ends at 2. That count
            // goes into TheHome later on.
            foreach (StringAndObject a in PreviusYears)
            {
                UnitedString = PrinterSetup.Join(new string[]
                {
                    UnitedString, StringTable.StringTable.GetString2(702374), a.Name, StringTable.StringTable.GetString2(703276), a.Name,
                    StringTable.StringTable.GetString2(703324), a.Name, StringTable.StringTable.GetString2(703532), a.Name,
                    StringTable.StringTable.GetString2(703636), FileScanner.Reference(ref da, FileScanner.ToStringCall),
                    StringTable.StringTable.GetString2(704008), MCondition, DCSearchProject, StringTable.StringTable.GetString2(704020)
                }, PrinterSetup.Concat);
                da += 1;
            }
            // This check choice picks between two ways of wrapping the currency value. Both year
            // sub-commands below receive the chosen string.
            string LeftAccounts = this[StringTable.StringTable.GetString2(700588)] ? InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(700880), CurrencySearch2.Value, StringTable.StringTable.GetString2(2094), InstanceHolder26.Concat) : InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1378), CurrencySearch2.Value, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat);
            double DateValue;
            string ClosingCondition;
            // A closing date of zero or less means there is no closing condition. Otherwise the
            // condition uses the closing date plus one, so a date value of 45000 gives 45001.
            if (!(ClosingDate.DateValue > 0d))
                ClosingCondition = "";
            else
            {
                DateValue = ClosingDate.DateValue + 1d;
                ClosingCondition = UploadLimiter.MergeText(StringTable.StringTable.GetString2(706920), SessionToken.Format(ref DateValue, SessionToken.ToStringCall), UploadLimiter.Concat);
            }
            // TheYear and TheFromYear share one template and differ only in their date condition.
            // TheYear uses the closing condition, which may be empty, and TheFromYear uses
            // FromDate2. GetCondition then joins the date condition with TCondition and the extra
            // currency fragment.
            string TheYear = PrinterSetup.Join(new string[]
            {
                StringTable.StringTable.GetString2(705094), DatabaseProperties.DefaultCurrency, StringTable.StringTable.GetString2(705376), LeftAccounts,
                StringTable.StringTable.GetString2(706188), GetCondition(GetCondition(ClosingCondition, TCondition), LeftTermAndRight), StringTable.StringTable.GetString2(706974)
            }, PrinterSetup.Concat);
            // DateValue is reused here; its earlier closing-date value is no longer needed at this
            // point.
            DateValue = FromDate2.DateValue;
            string TheFromYear = PrinterSetup.Join(new string[]
            {
                StringTable.StringTable.GetString2(705094), DatabaseProperties.DefaultCurrency, StringTable.StringTable.GetString2(705376), LeftAccounts,
                StringTable.StringTable.GetString2(706188), GetCondition(GetCondition(UploadLimiter.MergeText(StringTable.StringTable.GetString2(706920), SessionToken.Format(ref DateValue, SessionToken.ToStringCall), UploadLimiter.Concat), TCondition), LeftTermAndRight), StringTable.StringTable.GetString2(706974)
            }, PrinterSetup.Concat);

            // The rate and both numeric inputs are copied into locals because the formatting
            // helpers below take their arguments by ref.
            double Rate = AmountField.Value;
            decimal MaxLine = ControlValueReader.Read(nudMaxLine, ControlValueReader.ValueMode);
            decimal TitleFontSize = ControlValueReader.Read(nudReportTitleFontSize, ControlValueReader.ValueMode);
            string ClosingText;
            // The closing text is a fixed string when there is no closing date, and otherwise
            // wraps the unmodified closing date.
            if (!(ClosingDate.DateValue > 0d))
                ClosingText = StringTable.StringTable.GetString2(715012);
            else
            {
                DateValue = ClosingDate.DateValue;
                ClosingText = InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(715154), SessionToken.Format(ref DateValue, SessionToken.ToStringCall), StringTable.StringTable.GetString2(715190), InstanceHolder26.Concat);
            }
            // The current option index, the checked states, the currency, the rate, cbWhichField's
            // value, the line and font-size settings, the previous-year count da and the year
            // blocks are all embedded as text. The fragment after the 700672 choice is dropped
            // when that choice is checked.
            string TheHome = PrinterSetup.Join(new string[]
            {
                StringTable.StringTable.GetString2(707046), TheYear, StringTable.StringTable.GetString2(707970), TheFromYear,
                StringTable.StringTable.GetString2(708080), FileScanner.Reference(ref _OptionsButton, FileScanner.ToStringCall),
                StringTable.StringTable.GetString2(708238), ChkStr(StringTable.StringTable.GetString2(700588)),
                StringTable.StringTable.GetString2(708272), ChkStr(StringTable.StringTable.GetString2(129522)),
                StringTable.StringTable.GetString2(708302), CurrencySearch2.Value,
                StringTable.StringTable.GetString2(708328), NumberFormatter2.Format(ref Rate, StringTable.StringTable.GetString2(31042), NumberFormatter2.DefaultMode),
                StringTable.StringTable.GetString2(708352), cbWhichField.Value,
                StringTable.StringTable.GetString2(708372), SharedStateAj.Format(ref MaxLine, StringTable.StringTable.GetString2(10162), SharedStateAj.ToStringCall),
                StringTable.StringTable.GetString2(708398), SharedStateAj.Format(ref TitleFontSize, StringTable.StringTable.GetString2(10162), SharedStateAj.ToStringCall),
                StringTable.StringTable.GetString2(708422), FileScanner.Reference(ref da, FileScanner.ToStringCall),
                StringTable.StringTable.GetString2(704008), MCondition, DCSearchProject,
                StringTable.StringTable.GetString2(712546), UnitedString,
                StringTable.StringTable.GetString2(712758), ClosingText,
                StringTable.StringTable.GetString2(715252), this[StringTable.StringTable.GetString2(700672)] ? "" : StringTable.StringTable.GetString2(718276),
                StringTable.StringTable.GetString2(718724), AddConditionOnCondition(),
                StringTable.StringTable.GetString2(719402)
            }, PrinterSetup.Concat);
            return TheHome;
        }
        /// <summary>
        /// Prepares a load and starts the timer. It must run after DBReader is set, because it
        /// reads DBReader.Count.
        /// </summary>
        private void FillRecordSetProgress()
        {
            // The timer is created once and reused. Creating it on every load would attach another
            // Tick handler each time.
            if (_Timer == null)
            {
                _Timer = new Timer();
                SlotHolderBB.Apply(_Timer, 20, SlotHolderBB.IntervalProperty);
                SlotHolderAM.AttachHandler(_Timer, new EventHandler(Timer_Tick), SlotHolderAM.TickEvent);
            }
            // Clears the guard, because a previous run can end inside Timer_Tick with Processing
            // still set to true.
            Processing = false;
            // Same backward walk as in Body, but here the names are checked against
            // _TitleGroupFields, which also holds the fields added by option handling.
            for (int da = ProductCategories.Compare(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), ProductCategories.Count) - 1; da > 0; da--)
                if (_TitleGroupFields.IndexOf(TextAccessor.ToUpperText(TextAccessor.ToUpperText(CalendarView.GetCell(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), da, CalendarView.Item), TextAccessor.EmptyValue), TextAccessor.ToUpper)) < 0) StateHolder92.Apply(UpsilonStateHolder.GetColumns(ReportGrid.Details, UpsilonStateHolder.ColsProperty), da, StateHolder92.Value19);
            // The column maps and row keys are emptied before the timer starts. Otherwise new
            // records would be summed into the rows and columns of the previous load.
            ColForNewBalance.Clear();
            AlreadyAddColumns.Clear();
            _SecondTitleFields.Clear();
            SlotHolderV.Apply(LoadingProgressBar, true, SlotHolderV.Visible);
            GammaFourStateHolder.Apply(LoadingProgressBar, 0, GammaFourStateHolder.Value);
            // The progress bar starts at 0 and is given DBReader.Count through Instance20.
            GammaFourStateHolder.Apply(LoadingProgressBar, DBReader.Count, GammaFourStateHolder.Instance20);
            ComponentActions.Apply(_Timer, ComponentActions.StartAction);
        }
        /// <summary>
        /// Processes one batch of reader rows for each timer tick, which keeps each tick short.
        /// </summary>
        private void Timer_Tick(object c, EventArgs e)
        {
            // A failed Read means the reader is used up. The timer is stopped and the progress bar
            // shows the final row index.
            if (!DBReader.Read())
            {
                CloseTimer();
                GammaFourStateHolder.Apply(LoadingProgressBar, DBReader.CurrentRowIndex, GammaFourStateHolder.Value);
                return;
            }
            // If a batch is still running, this tick does nothing else.
            if (Processing) return;
            Processing = true;
            // Inserts up to 101 rows per tick: the row just read, plus up to 100 more read inside
            // the loop. With 250 rows, tick 1 inserts rows 1–101, tick 2 inserts 102–202, and tick
            // 3 inserts 203–250 and stops the timer when Read fails.
            for (int da = 0; da <= 100; da += 1)
            {
                InsertForAccounts(TextAccessor.ToUpperText(DBReader.GetString(StringTable.StringTable.GetString2(6330)), TextAccessor.ToUpper));
                // No read is made after the 101st insert. The next tick's opening Read moves on to
                // the following row.
                if (da < 100)
                {
                    if (!DBReader.Read())
                    {
                        CloseTimer();
                        GammaFourStateHolder.Apply(LoadingProgressBar, DBReader.CurrentRowIndex, GammaFourStateHolder.Value);
                        return;
                    }
                }
            }
            // Processing is cleared only when a full batch completes. The early returns above
            // leave it set, and FillRecordSetProgress resets it.
            GammaFourStateHolder.Apply(LoadingProgressBar, DBReader.CurrentRowIndex, GammaFourStateHolder.Value);
            Processing = false;
        }
        /// <summary>
        /// RowCondition is the uppercased key of the current record. Records with equal keys share
        /// one grid row.
        /// </summary>
        private void InsertForAccounts(string RowCondition)
        {
            // A key not seen before gets a new grid row. Its key is appended to _SecondTitleFields
            // in the same step, which keeps row indices and key positions aligned.
            int LineCount = _SecondTitleFields.IndexOf(RowCondition);
            if (LineCount < 0)
            {
                LineCount = LambdaTwoStateHolder.Apply(RowFactory.GetGridRow(InstanceHolder59.GetRows(ReportGrid.Details, InstanceHolder59.Rows), RowFactory.Add), LambdaTwoStateHolder.ColumnName);
                _SecondTitleFields.Add(RowCondition);
                // The cells for the four base fields are written only when the row is created. Two
                // of them take their values from reader columns whose names differ from the grid
                // field names.
                GridCellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), LineCount, StringTable.StringTable.GetString2(7000), PropertyHolder.Item), DBReader[StringTable.StringTable.GetString2(719456)], GridCellWriter.Value);
                GridCellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), LineCount, StringTable.StringTable.GetString2(7012), PropertyHolder.Item), DBReader[StringTable.StringTable.GetString2(7012)], GridCellWriter.Value);
                GridCellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), LineCount, StringTable.StringTable.GetString2(49420), PropertyHolder.Item), DBReader[StringTable.StringTable.GetString2(49420)], GridCellWriter.Value);
                GridCellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), LineCount, StringTable.StringTable.GetString2(30860), PropertyHolder.Item), DBReader[StringTable.StringTable.GetString2(12672)], GridCellWriter.Value);
                // Copies each extra pair from Body, reading reader column Value2 into grid field
                // Value1.
                foreach (TowStringsValue a in FieldsInRecordSetWithoutDel)
                {
                    GridCellWriter.SetCellValue2(PropertyHolder.ReadCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), LineCount, a.Value1, PropertyHolder.Item), DBReader[a.Value2], GridCellWriter.Value);
                }
            }
            // This runs for every record, new key or not, so a repeated key adds its value into
            // the existing row.
            if (_MergeSecondBalanceInFirst)
                InsertNewBalanceIntoRow(LineCount, DBReader[StringTable.StringTable.GetString2(11838)], DBReader.GetInt(StringTable.StringTable.GetString2(719476)));
        }
        /// <summary>
        /// Adds NewValue into the cell at row RowID under the column for ColID, and creates that
        /// column the first time ColID appears. For example, key A with (column 1, 50) and then
        /// (column 1, 25) ends up as 75 in one cell.
        /// </summary>
        private void InsertNewBalanceIntoRow(int RowID, object NewValue, int ColID)
        {
            // AlreadyAddColumns gives the position of ColID, and ColForNewBalance holds the grid
            // column index at that same position.
            int ColInRo = AlreadyAddColumns.IndexOf(ColID);
            if (ColInRo < 0)
            {
                string GValue = "";
                // A negative ColID and a zero ColID each get a fixed translated title. A positive
                // ColID gets NewTitleForNewBalance with ColID wrapped between two strings.
                if (ColID < 0)
                    GValue = Term(StringTable.StringTable.GetString2(298468));
                else if (ColID == 0)
                    GValue = Term(StringTable.StringTable.GetString2(449980));
                else
                    GValue = SlotHolderD.Append(NewTitleForNewBalance, StringTable.StringTable.GetString2(15652), FileScanner.Reference(ref ColID, FileScanner.ToStringCall), StringTable.StringTable.GetString2(15662), SlotHolderD.ConcatOperation);
                // The column name is a prefix merged with ColID's text after a replacement step.
                // Columns are 70 wide and use the database's values format. Both lists are
                // appended together, so their positions stay paired.
                ColForNewBalance.Add(LambdaTwoStateHolder.Apply(AddColumn(UploadLimiter.MergeText(StringTable.StringTable.GetString2(719486), PublisherHolder.FormatText(FileScanner.Reference(ref ColID, FileScanner.ToStringCall), StringTable.StringTable.GetString2(11890), StringTable.StringTable.GetString2(8192), PublisherHolder.ReplaceMode), UploadLimiter.Concat), GValue, 70, DatabaseProperties.ValuesFormat), LambdaTwoStateHolder.Instance10));
                AlreadyAddColumns.Add(ColID);
                ColInRo = AlreadyAddColumns.Count - 1;
            }
            // ChibAddr is the grid column index for ColID.
            int ChibAddr = ColForNewBalance[ColInRo];
            // Reads the cell's current text as a number and adds the new value. Repeated records
            // for the same row and column therefore add up instead of overwriting each other.
            GridCellWriter.SetCellValue2(SupplierOptions.GetCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), RowID, ChibAddr, SupplierOptions.ItemProperty),
                Functions.CNumber(SlotHolderA.ReadCurrent(SupplierOptions.GetCell(GridAccess.GetGridCells(ReportGrid.Details, GridAccess.CellsKey), RowID, ChibAddr, SupplierOptions.ItemProperty), SlotHolderA.Text2)) + Functions.CNumber(NewValue),
                GridCellWriter.Value);
        }
        /// <summary>
        /// Handler for ReportWillBeLoadInThread. Any running timer is stopped first, so no tick
        /// reads from the old DBReader while it is being replaced.
        /// </summary>
        private void BeforeLoadInThread(object c, EventArgs e)
        {
            CloseTimer();
            string ReportCommand = GetReportCommand();
            // An empty command means the option has no report, so nothing is loaded.
            if (Functions.NoText(ReportCommand)) return;
            DBReader = Functions.GetTBReader(ReportCommand, DataAccessingType.SlowedDataMember);
            // With zero records, FillRecordSetProgress is skipped, so the lists and grid are not
            // reset here and the timer is not started.
            if (DBReader.Count > 0) FillRecordSetProgress();
        }
        /// <summary>
        /// Stops the timer but keeps it, so FillRecordSetProgress can restart it on the next load.
        /// </summary>
        private void CloseTimer()
        {
            if (_Timer != null) ComponentActions.Apply(_Timer, ComponentActions.StopAction);
        }
        /// <summary>
        /// Stops the timer so that no tick runs after the form has closed.
        /// </summary>
        private void WindowParametars_FormClosed(object c, FormClosedEventArgs e)
        {
            CloseTimer();
        }
        /// <summary>
        /// Handler for BeforePrepare. It registers three search fields. Their keys are the same
        /// strings that GetMoreClauses replaces in the condition text.
        /// </summary>
        private void FillDataTabsSearchDatasForms(object c, EventArgs e)
        {
            AddFieldWithCardType(StringTable.StringTable.GetString2(719494), InstanceHolder26.Concatenate(Term(StringTable.StringTable.GetString2(32698)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(272370)), InstanceHolder26.Concat),
                ValueType.Search, 0,
                ICardType.CostCenters);
            AddFieldWithCardType(StringTable.StringTable.GetString2(719524), InstanceHolder26.Concatenate(Term(StringTable.StringTable.GetString2(36596)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(272370)), InstanceHolder26.Concat),
                ValueType.Search, 0,
                ICardType.Projects);
            AddFieldWithCardType(StringTable.StringTable.GetString2(719560), InstanceHolder26.Concatenate(Term(StringTable.StringTable.GetString2(36484)), StringTable.StringTable.GetString2(15314), Term(StringTable.StringTable.GetString2(272370)), InstanceHolder26.Concat),
                ValueType.Search, 0,
                ICardType.Branches);
        }

        /// <summary>
        /// Prefixes a non-empty extra clause with a joining string. An empty result stays empty, so
        /// TheHome gets nothing there.
        /// </summary>
        private string AddConditionOnCondition()
        {
            string CosMostAll = GetMoreClauses();
            if (!Functions.NoText(CosMostAll))
                CosMostAll = UploadLimiter.MergeText(StringTable.StringTable.GetString2(18716), CosMostAll, UploadLimiter.Concat);
            return CosMostAll;
        }

        /// <summary>
        /// Reads condition text 0. If it is not empty, the key of each of the three search fields
        /// added in FillDataTabsSearchDatasForms is replaced with another string before the text
        /// goes into the command.
        /// </summary>
        private string GetMoreClauses()
        {
            string CosMost = GetConditionText(0);
            if (ProductCategories.Compare(CosMost, ProductCategories.Length) > 0)
            {
                CosMost = PublisherHolder.FormatText(CosMost, StringTable.StringTable.GetString2(719494), StringTable.StringTable.GetString2(719594), PublisherHolder.ReplaceMode);
                CosMost = PublisherHolder.FormatText(CosMost, StringTable.StringTable.GetString2(719524), StringTable.StringTable.GetString2(719636), PublisherHolder.ReplaceMode);
                CosMost = PublisherHolder.FormatText(CosMost, StringTable.StringTable.GetString2(719560), StringTable.StringTable.GetString2(719672), PublisherHolder.ReplaceMode);
            }
            return CosMost;
        }

        /// <summary>
        /// Disposes the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                ComponentActions.Apply(components, ComponentActions.DisposeAction);
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates this form's controls and suspends layout while the base form's panels are
        /// configured. It places the option dropdown, its label and a group box with two numeric
        /// inputs and a combo on TbConsts, and six search boxes with labels on TbMoreOptions. Both
        /// numeric inputs accept 1–1000, with defaults of 10 and 1. It then hooks FormClosed,
        /// ReportWillBeLoadInThread, FormReady and BeforePrepare and resumes layout.
        /// </summary>
        private void InitializeComponent()
        {
            sbOptions = new ObdavoDropDownButton();
            LbOption = new ObdavoLabel();
            grContant = new ObdavoGroupBox();
            nudReportTitleFontSize = new XtrNumeric();
            cbWhichField = new XtrDataCombo();
            nudMaxLine = new XtrNumeric();
            sdCostomAccount = new XtrSearchData();
            obdavoLabelDalratra9 = new ObdavoLabel();
            obdavoLabelDalratra1 = new ObdavoLabel();
            sdCostomCost_Centers = new XtrSearchData();
            obdavoLabelDalratra3 = new ObdavoLabel();
            sdCostomAgentsGroups = new XtrSearchData();
            obdavoLabelDalratra11 = new ObdavoLabel();
            sdCostomUsersGroups = new XtrSearchData();
            obdavoLabelDalratra7 = new ObdavoLabel();
            sdCostomProjects = new XtrSearchData();
            obdavoLabelDalratra5 = new ObdavoLabel();
            sdCostomBranch = new XtrSearchData();
            ComponentActions.Apply(TbConsts, ComponentActions.SuspendLayout);
            ComponentActions.Apply(TbReport, ComponentActions.BeginInit);
            ComponentActions.Apply(TbMoreOptions, ComponentActions.SuspendLayout);
            ComponentActions.Apply(grContant, ComponentActions.SuspendLayout);
            ComponentActions.Apply(nudReportTitleFontSize, ComponentActions.BeginInit);
            ComponentActions.Apply(nudMaxLine, ComponentActions.BeginInit);
            ComponentActions.Apply(this, ComponentActions.SuspendLayout);
            // TbConsts
            TransformHolder.AddChild(TbConsts.Controls, grContant, TransformHolder.Add2);
            TransformHolder.AddChild(TbConsts.Controls, sbOptions, TransformHolder.Add2);
            TransformHolder.AddChild(TbConsts.Controls, LbOption, TransformHolder.Add2);
            TbConsts.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.BackgroundColor);
            TbConsts.CustomColors.BorderColor = SearchBox.Create(184, 184, 184, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConsts.CustomColors.CaptionGradientBegin = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientColor);
            TbConsts.CustomColors.CaptionGradientMiddle = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionPressedGradientBegin = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionPressedGradientEnd = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionPressedGradientMiddle = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionSelectedGradientBegin = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionSelectedGradientEnd = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbConsts.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConsts.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConsts.CustomColors.FlatCaptionGradientBegin = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            TbConsts.CustomColors.FlatCaptionGradientEnd = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            TbConsts.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            ProductReview.AddOrdered(TbConsts.Controls, LbOption, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(TbConsts.Controls, sbOptions, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(TbConsts.Controls, grContant, 0, ProductReview.SetChildIndex);
            // TbMoreOptions
            TransformHolder.AddChild(TbMoreOptions.Controls, obdavoLabelDalratra5, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, sdCostomBranch, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, obdavoLabelDalratra7, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, sdCostomProjects, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, obdavoLabelDalratra11, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, sdCostomUsersGroups, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, obdavoLabelDalratra3, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, sdCostomAgentsGroups, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, obdavoLabelDalratra1, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, sdCostomCost_Centers, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, obdavoLabelDalratra9, TransformHolder.Add2);
            TransformHolder.AddChild(TbMoreOptions.Controls, sdCostomAccount, TransformHolder.Add2);
            TbMoreOptions.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.BackgroundColor);
            TbMoreOptions.CustomColors.BorderColor = SearchBox.Create(184, 184, 184, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbMoreOptions.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbMoreOptions.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbMoreOptions.CustomColors.CaptionGradientBegin = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientColor);
            TbMoreOptions.CustomColors.CaptionGradientMiddle = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionPressedGradientBegin = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionPressedGradientEnd = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbMoreOptions.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbMoreOptions.CustomColors.FlatCaptionGradientBegin = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.FlatCaptionGradientEnd = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            TbMoreOptions.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            TbMoreOptions.Expand = true;
            TbMoreOptions.IsExpand = true;
            TbMoreOptions.Size = new Size(286, 438);
            SlotHolderV.Apply(TbMoreOptions, true, SlotHolderV.Visible);
            // OptionsGroup
            TauThreeStateHolder.SetLocation(OptionsGroup, new Point(0, 151), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(OptionsGroup, new Size(804, 629), TemplateEngine.SizeMode);
            // TbConditions
            TbConditions.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.BackgroundColor);
            TbConditions.CustomColors.BorderColor = SearchBox.Create(184, 184, 184, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbConditions.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConditions.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConditions.CustomColors.CaptionGradientBegin = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientColor);
            TbConditions.CustomColors.CaptionGradientMiddle = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionPressedGradientBegin = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionPressedGradientEnd = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionPressedGradientMiddle = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionSelectedGradientBegin = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionSelectedGradientEnd = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            TbConditions.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConditions.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            TbConditions.CustomColors.FlatCaptionGradientBegin = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            TbConditions.CustomColors.FlatCaptionGradientEnd = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            TbConditions.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            TbConditions.Size = new Size(286, 385);
            SlotHolderV.Apply(TbConditions, true, SlotHolderV.Visible);
            // ChkPrintOptions
            TemplateEngine.SetSize(ChkPrintOptions, new Size(271, 0), TemplateEngine.SizeMode);
            // GrOthers
            GrOthers.CustomColors.BackColor = ColorResolver.LookupSetting(ColorResolver.BackgroundColor);
            GrOthers.CustomColors.BorderColor = SearchBox.Create(184, 184, 184, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            GrOthers.CustomColors.CaptionCloseIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            GrOthers.CustomColors.CaptionExpandIcon = ColorResolver.LookupSetting(ColorResolver.ControlText);
            GrOthers.CustomColors.CaptionGradientBegin = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionGradientEnd = ColorResolver.LookupSetting(ColorResolver.GradientColor);
            GrOthers.CustomColors.CaptionGradientMiddle = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionPressedGradientBegin = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionPressedGradientEnd = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionPressedGradientMiddle = SearchBox.Create(153, 204, 255, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionSelectedGradientBegin = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionSelectedGradientEnd = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Create(194, 224, 255, SearchBox.FromArgb);
            GrOthers.CustomColors.CaptionSelectedText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            GrOthers.CustomColors.CaptionText = ColorResolver.LookupSetting(ColorResolver.ControlText);
            GrOthers.CustomColors.FlatCaptionGradientBegin = SearchBox.Create(248, 248, 248, SearchBox.FromArgb);
            GrOthers.CustomColors.FlatCaptionGradientEnd = SearchBox.Create(252, 252, 252, SearchBox.FromArgb);
            GrOthers.CustomColors.InnerBorderColor = ColorResolver.LookupSetting(ColorResolver.InnerBorderColor);
            GrOthers.Expand = false;
            GrOthers.IsExpand = false;
            // GrpCustomize, Preview, GrExlExport, ChkFields
            TemplateEngine.SetSize(GrpCustomize, new Size(804, 607), TemplateEngine.SizeMode);
            TauThreeStateHolder.SetLocation(Preview, new Point(4, 159), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(Preview, new Size(796, 619), TemplateEngine.SizeMode);
            TemplateEngine.SetSize(GrExlExport, new Size(848, 688), TemplateEngine.SizeMode);
            TemplateEngine.SetSize(ChkFields, new Size(284, 0), TemplateEngine.SizeMode);
            // sbOptions
            CommandHolder.Apply(sbOptions, StringTable.StringTable.GetString2(719706), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(sbOptions, new Point(74, 310), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(sbOptions, StringTable.StringTable.GetString2(501300), CommandHolder.Name);
            TemplateEngine.SetSize(sbOptions, new Size(207, 23), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sbOptions, 79, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sbOptions, StringTable.StringTable.GetString2(501316), CommandHolder.TextProperty);
            sbOptions.Word = "";
            // LbOption
            CommandHolder.Apply(LbOption, StringTable.StringTable.GetString2(719782), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(LbOption, new Point(8, 310), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(LbOption, StringTable.StringTable.GetString2(54748), CommandHolder.Name);
            TemplateEngine.SetSize(LbOption, new Size(63, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(LbOption, 78, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(LbOption, StringTable.StringTable.GetString2(501432), CommandHolder.TextProperty);
            TemplateHolder.Apply(LbOption, ContentAlignment.MiddleLeft, TemplateHolder.TextAlign);
            LbOption.Word = StringTable.StringTable.GetString2(501432);
            // grContant
            SlotHolderAC.AddControl(grContant, ColorResolver.LookupSetting(ColorResolver.AnchorValue), SlotHolderAC.BackColorProperty);
            TransformHolder.AddChild(grContant.Controls, nudReportTitleFontSize, TransformHolder.Add2);
            TransformHolder.AddChild(grContant.Controls, cbWhichField, TransformHolder.Add2);
            TransformHolder.AddChild(grContant.Controls, nudMaxLine, TransformHolder.Add2);
            TauThreeStateHolder.SetLocation(grContant, new Point(5, 29), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(grContant, StringTable.StringTable.GetString2(719858), CommandHolder.Name);
            grContant.RelatedControl = null;
            grContant.ReplasmentLabel = "";
            TemplateEngine.SetSize(grContant, new Size(275, 160), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(grContant, 80, GammaFourStateHolder.TabIndex);
            MenuItems.SetFlag(grContant, false, MenuItems.TabStop);
            grContant.Word = "";
            // nudReportTitleFontSize
            FontStyleSetter.SetFontStyle(nudReportTitleFontSize, FontStyle.Regular, FontStyleSetter.FontStyleMode);
            ChatRoom.SetDataSource(nudReportTitleFontSize, null, ChatRoom.DataSourceMode);
            CommandHolder.Apply(nudReportTitleFontSize, StringTable.StringTable.GetString2(719872), CommandHolder.Id);
            CommandHolder.Apply(nudReportTitleFontSize, StringTable.StringTable.GetString2(317388), CommandHolder.KeyTip);
            CommandHolder.Apply(nudReportTitleFontSize, StringTable.StringTable.GetString2(12018), CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(nudReportTitleFontSize, new Point(10, 78), TauThreeStateHolder.LocationMode);
            ScoreBoard.Apply(nudReportTitleFontSize, 1000m, ScoreBoard.Maximum);
            ScoreBoard.Apply(nudReportTitleFontSize, 1m, ScoreBoard.Minimum);
            CommandHolder.Apply(nudReportTitleFontSize, StringTable.StringTable.GetString2(94972), CommandHolder.Name);
            TemplateEngine.SetSize(nudReportTitleFontSize, new Size(185, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(nudReportTitleFontSize, 50, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(nudReportTitleFontSize, 99, GammaFourStateHolder.TextEditorWidth);
            ScoreBoard.Apply(nudReportTitleFontSize, 10m, ScoreBoard.Value);
            nudReportTitleFontSize.Word = StringTable.StringTable.GetString2(12018);
            // cbWhichField
            cbWhichField.ClearOnNew = false;
            cbWhichField.DataValue = null;
            cbWhichField.DefaultValue = null;
            cbWhichField.DisplayMemberIsTerm = false;
            SlotHolder63.Apply(cbWhichField, DrawMode.Normal, SlotHolder63.DrawMode);
            ProductFields.Apply(cbWhichField, false, ProductFields.DroppedDown);
            ProductFields.Apply(cbWhichField, false, ProductFields.Editable);
            PrinterHolder.Apply(cbWhichField, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(cbWhichField, "", CommandHolder.FormatString);
            ProductFields.Apply(cbWhichField, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(cbWhichField, StringTable.StringTable.GetString2(719948), CommandHolder.Id);
            cbWhichField.IsNeeded = false;
            CommandHolder.Apply(cbWhichField, StringTable.StringTable.GetString2(317388), CommandHolder.KeyTip);
            CommandHolder.Apply(cbWhichField, StringTable.StringTable.GetString2(144908), CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(cbWhichField, new Point(10, 16), TauThreeStateHolder.LocationMode);
            TemplateEngine.SetSize(cbWhichField, new Size(150, 21), TemplateEngine.MinimumSize);
            CommandHolder.Apply(cbWhichField, StringTable.StringTable.GetString2(720024), CommandHolder.Name);
            cbWhichField.OrderField = StringTable.StringTable.GetString2(5704);
            cbWhichField.ReserveWord = "";
            cbWhichField.SaveInField = "";
            cbWhichField.SearchCondition = "";
            TemplateEngine.SetSize(cbWhichField, new Size(252, 21), TemplateEngine.SizeMode);
            ProductFields.Apply(cbWhichField, false, ProductFields.Sorted);
            cbWhichField.SourceStatement = "";
            GammaFourStateHolder.Apply(cbWhichField, 49, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(cbWhichField, 233, GammaFourStateHolder.TextEditorWidth);
            cbWhichField.ValueMemberType = XtrValueMemberType.Number;
            cbWhichField.ValueType = XtrComboValueType.ValueMember;
            cbWhichField.Word = StringTable.StringTable.GetString2(144908);
            // nudMaxLine
            FontStyleSetter.SetFontStyle(nudMaxLine, FontStyle.Regular, FontStyleSetter.FontStyleMode);
            ChatRoom.SetDataSource(nudMaxLine, null, ChatRoom.DataSourceMode);
            CommandHolder.Apply(nudMaxLine, StringTable.StringTable.GetString2(720054), CommandHolder.Id);
            CommandHolder.Apply(nudMaxLine, StringTable.StringTable.GetString2(317388), CommandHolder.KeyTip);
            CommandHolder.Apply(nudMaxLine, StringTable.StringTable.GetString2(174882), CommandHolder.LabelText);
            TauThreeStateHolder.SetLocation(nudMaxLine, new Point(10, 48), TauThreeStateHolder.LocationMode);
            ScoreBoard.Apply(nudMaxLine, 1000m, ScoreBoard.Maximum);
            ScoreBoard.Apply(nudMaxLine, 1m, ScoreBoard.Minimum);
            CommandHolder.Apply(nudMaxLine, StringTable.StringTable.GetString2(720130), CommandHolder.Name);
            TemplateEngine.SetSize(nudMaxLine, new Size(185, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(nudMaxLine, 47, GammaFourStateHolder.TabIndex);
            GammaFourStateHolder.Apply(nudMaxLine, 99, GammaFourStateHolder.TextEditorWidth);
            ScoreBoard.Apply(nudMaxLine, 1m, ScoreBoard.Value);
            nudMaxLine.Word = StringTable.StringTable.GetString2(174882);
            // sdCostomAccount
            sdCostomAccount.ClearOnNew = true;
            sdCostomAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            sdCostomAccount.DefaultValue = "";
            CommandHolder.Apply(sdCostomAccount, StringTable.StringTable.GetString2(720156), CommandHolder.Id);
            sdCostomAccount.IsNeeded = false;
            sdCostomAccount.IsUnique = false;
            CommandHolder.Apply(sdCostomAccount, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(sdCostomAccount, new Point(18, 49), TauThreeStateHolder.LocationMode);
            sdCostomAccount.MaxLength = 256;
            CommandHolder.Apply(sdCostomAccount, StringTable.StringTable.GetString2(89806), CommandHolder.Name);
            sdCostomAccount.RelatedLabel = null;
            sdCostomAccount.SaveInField = "";
            sdCostomAccount.SearchAutoType = ICardType.AllAccounts;
            sdCostomAccount.SearchCondition = "";
            sdCostomAccount.SearchType = SearchType.Normal;
            TemplateEngine.SetSize(sdCostomAccount, new Size(212, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sdCostomAccount, 0, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sdCostomAccount, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(sdCostomAccount, 206, GammaFourStateHolder.TextEditorWidth);
            sdCostomAccount.Value = "";
            sdCostomAccount.ValueEquation = "";
            sdCostomAccount.Word = "";
            // obdavoLabelDalratra9
            CommandHolder.Apply(obdavoLabelDalratra9, StringTable.StringTable.GetString2(720232), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(obdavoLabelDalratra9, new Point(7, 33), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(obdavoLabelDalratra9, StringTable.StringTable.GetString2(44392), CommandHolder.Name);
            TemplateEngine.SetSize(obdavoLabelDalratra9, new Size(177, 14), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(obdavoLabelDalratra9, 2, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(obdavoLabelDalratra9, StringTable.StringTable.GetString2(12554), CommandHolder.TextProperty);
            obdavoLabelDalratra9.Word = StringTable.StringTable.GetString2(12554);
            // obdavoLabelDalratra1
            CommandHolder.Apply(obdavoLabelDalratra1, StringTable.StringTable.GetString2(720308), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(obdavoLabelDalratra1, new Point(7, 76), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(obdavoLabelDalratra1, StringTable.StringTable.GetString2(55036), CommandHolder.Name);
            TemplateEngine.SetSize(obdavoLabelDalratra1, new Size(177, 14), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(obdavoLabelDalratra1, 4, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(obdavoLabelDalratra1, StringTable.StringTable.GetString2(32698), CommandHolder.TextProperty);
            obdavoLabelDalratra1.Word = StringTable.StringTable.GetString2(32698);
            // sdCostomCost_Centers
            sdCostomCost_Centers.ClearOnNew = true;
            sdCostomCost_Centers.CostomFilter = CustomSecurityFilter.NeedToSet;
            sdCostomCost_Centers.DefaultValue = "";
            CommandHolder.Apply(sdCostomCost_Centers, StringTable.StringTable.GetString2(720384), CommandHolder.Id);
            sdCostomCost_Centers.IsNeeded = false;
            sdCostomCost_Centers.IsUnique = false;
            CommandHolder.Apply(sdCostomCost_Centers, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(sdCostomCost_Centers, new Point(18, 92), TauThreeStateHolder.LocationMode);
            sdCostomCost_Centers.MaxLength = 256;
            CommandHolder.Apply(sdCostomCost_Centers, StringTable.StringTable.GetString2(32724), CommandHolder.Name);
            sdCostomCost_Centers.RelatedLabel = null;
            sdCostomCost_Centers.SaveInField = "";
            sdCostomCost_Centers.SearchAutoType = ICardType.CostCenters;
            sdCostomCost_Centers.SearchCondition = "";
            sdCostomCost_Centers.SearchType = SearchType.Normal;
            TemplateEngine.SetSize(sdCostomCost_Centers, new Size(212, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sdCostomCost_Centers, 3, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sdCostomCost_Centers, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(sdCostomCost_Centers, 206, GammaFourStateHolder.TextEditorWidth);
            sdCostomCost_Centers.Value = "";
            sdCostomCost_Centers.ValueEquation = "";
            sdCostomCost_Centers.Word = "";
            // obdavoLabelDalratra3
            CommandHolder.Apply(obdavoLabelDalratra3, StringTable.StringTable.GetString2(720460), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(obdavoLabelDalratra3, new Point(7, 119), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(obdavoLabelDalratra3, StringTable.StringTable.GetString2(54484), CommandHolder.Name);
            TemplateEngine.SetSize(obdavoLabelDalratra3, new Size(177, 14), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(obdavoLabelDalratra3, 6, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(obdavoLabelDalratra3, StringTable.StringTable.GetString2(74226), CommandHolder.TextProperty);
            obdavoLabelDalratra3.Word = StringTable.StringTable.GetString2(74226);
            // sdCostomAgentsGroups
            sdCostomAgentsGroups.ClearOnNew = true;
            sdCostomAgentsGroups.CostomFilter = CustomSecurityFilter.NeedToSet;
            sdCostomAgentsGroups.DefaultValue = "";
            CommandHolder.Apply(sdCostomAgentsGroups, StringTable.StringTable.GetString2(720536), CommandHolder.Id);
            sdCostomAgentsGroups.IsNeeded = false;
            sdCostomAgentsGroups.IsUnique = false;
            CommandHolder.Apply(sdCostomAgentsGroups, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(sdCostomAgentsGroups, new Point(18, 135), TauThreeStateHolder.LocationMode);
            sdCostomAgentsGroups.MaxLength = 256;
            CommandHolder.Apply(sdCostomAgentsGroups, StringTable.StringTable.GetString2(435906), CommandHolder.Name);
            sdCostomAgentsGroups.RelatedLabel = null;
            sdCostomAgentsGroups.SaveInField = "";
            sdCostomAgentsGroups.SearchAutoType = ICardType.AgentsGroups;
            sdCostomAgentsGroups.SearchCondition = "";
            sdCostomAgentsGroups.SearchType = SearchType.Normal;
            TemplateEngine.SetSize(sdCostomAgentsGroups, new Size(212, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sdCostomAgentsGroups, 5, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sdCostomAgentsGroups, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(sdCostomAgentsGroups, 206, GammaFourStateHolder.TextEditorWidth);
            sdCostomAgentsGroups.Value = "";
            sdCostomAgentsGroups.ValueEquation = "";
            sdCostomAgentsGroups.Word = "";
            // obdavoLabelDalratra11
            CommandHolder.Apply(obdavoLabelDalratra11, StringTable.StringTable.GetString2(720612), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(obdavoLabelDalratra11, new Point(7, 162), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(obdavoLabelDalratra11, StringTable.StringTable.GetString2(56976), CommandHolder.Name);
            TemplateEngine.SetSize(obdavoLabelDalratra11, new Size(177, 14), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(obdavoLabelDalratra11, 8, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(obdavoLabelDalratra11, StringTable.StringTable.GetString2(18248), CommandHolder.TextProperty);
            obdavoLabelDalratra11.Word = StringTable.StringTable.GetString2(18248);
            // sdCostomUsersGroups
            sdCostomUsersGroups.ClearOnNew = true;
            sdCostomUsersGroups.CostomFilter = CustomSecurityFilter.NeedToSet;
            sdCostomUsersGroups.DefaultValue = "";
            CommandHolder.Apply(sdCostomUsersGroups, StringTable.StringTable.GetString2(720688), CommandHolder.Id);
            sdCostomUsersGroups.IsNeeded = false;
            sdCostomUsersGroups.IsUnique = false;
            CommandHolder.Apply(sdCostomUsersGroups, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(sdCostomUsersGroups, new Point(18, 178), TauThreeStateHolder.LocationMode);
            sdCostomUsersGroups.MaxLength = 256;
            CommandHolder.Apply(sdCostomUsersGroups, StringTable.StringTable.GetString2(720764), CommandHolder.Name);
            sdCostomUsersGroups.RelatedLabel = null;
            sdCostomUsersGroups.SaveInField = "";
            sdCostomUsersGroups.SearchAutoType = ICardType.UsersGroups;
            sdCostomUsersGroups.SearchCondition = "";
            sdCostomUsersGroups.SearchType = SearchType.Normal;
            TemplateEngine.SetSize(sdCostomUsersGroups, new Size(212, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sdCostomUsersGroups, 7, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sdCostomUsersGroups, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(sdCostomUsersGroups, 206, GammaFourStateHolder.TextEditorWidth);
            sdCostomUsersGroups.Value = "";
            sdCostomUsersGroups.ValueEquation = "";
            sdCostomUsersGroups.Word = "";
            // obdavoLabelDalratra7
            CommandHolder.Apply(obdavoLabelDalratra7, StringTable.StringTable.GetString2(720792), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(obdavoLabelDalratra7, new Point(7, 205), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(obdavoLabelDalratra7, StringTable.StringTable.GetString2(57212), CommandHolder.Name);
            TemplateEngine.SetSize(obdavoLabelDalratra7, new Size(177, 14), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(obdavoLabelDalratra7, 10, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(obdavoLabelDalratra7, StringTable.StringTable.GetString2(36596), CommandHolder.TextProperty);
            obdavoLabelDalratra7.Word = StringTable.StringTable.GetString2(36596);
            // sdCostomProjects
            sdCostomProjects.ClearOnNew = true;
            sdCostomProjects.CostomFilter = CustomSecurityFilter.NeedToSet;
            sdCostomProjects.DefaultValue = "";
            CommandHolder.Apply(sdCostomProjects, StringTable.StringTable.GetString2(720868), CommandHolder.Id);
            sdCostomProjects.IsNeeded = false;
            sdCostomProjects.IsUnique = false;
            CommandHolder.Apply(sdCostomProjects, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(sdCostomProjects, new Point(18, 221), TauThreeStateHolder.LocationMode);
            sdCostomProjects.MaxLength = 256;
            CommandHolder.Apply(sdCostomProjects, StringTable.StringTable.GetString2(48308), CommandHolder.Name);
            sdCostomProjects.RelatedLabel = null;
            sdCostomProjects.SaveInField = "";
            sdCostomProjects.SearchAutoType = ICardType.Projects;
            sdCostomProjects.SearchCondition = "";
            sdCostomProjects.SearchType = SearchType.Normal;
            TemplateEngine.SetSize(sdCostomProjects, new Size(212, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sdCostomProjects, 9, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sdCostomProjects, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(sdCostomProjects, 206, GammaFourStateHolder.TextEditorWidth);
            sdCostomProjects.Value = "";
            sdCostomProjects.ValueEquation = "";
            sdCostomProjects.Word = "";
            // obdavoLabelDalratra5
            CommandHolder.Apply(obdavoLabelDalratra5, StringTable.StringTable.GetString2(720944), CommandHolder.Id);
            TauThreeStateHolder.SetLocation(obdavoLabelDalratra5, new Point(7, 248), TauThreeStateHolder.LocationMode);
            CommandHolder.Apply(obdavoLabelDalratra5, StringTable.StringTable.GetString2(57458), CommandHolder.Name);
            TemplateEngine.SetSize(obdavoLabelDalratra5, new Size(177, 14), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(obdavoLabelDalratra5, 12, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(obdavoLabelDalratra5, StringTable.StringTable.GetString2(36484), CommandHolder.TextProperty);
            obdavoLabelDalratra5.Word = StringTable.StringTable.GetString2(36484);
            // sdCostomBranch
            sdCostomBranch.ClearOnNew = true;
            sdCostomBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            sdCostomBranch.DefaultValue = "";
            CommandHolder.Apply(sdCostomBranch, StringTable.StringTable.GetString2(721020), CommandHolder.Id);
            sdCostomBranch.IsNeeded = false;
            sdCostomBranch.IsUnique = false;
            CommandHolder.Apply(sdCostomBranch, "", CommandHolder.KeyTip);
            TauThreeStateHolder.SetLocation(sdCostomBranch, new Point(18, 264), TauThreeStateHolder.LocationMode);
            sdCostomBranch.MaxLength = 256;
            CommandHolder.Apply(sdCostomBranch, StringTable.StringTable.GetString2(48210), CommandHolder.Name);
            sdCostomBranch.RelatedLabel = null;
            sdCostomBranch.SaveInField = "";
            sdCostomBranch.SearchAutoType = ICardType.Branches;
            sdCostomBranch.SearchCondition = "";
            sdCostomBranch.SearchType = SearchType.Normal;
            TemplateEngine.SetSize(sdCostomBranch, new Size(212, 21), TemplateEngine.SizeMode);
            GammaFourStateHolder.Apply(sdCostomBranch, 11, GammaFourStateHolder.TabIndex);
            CommandHolder.Apply(sdCostomBranch, StringTable.StringTable.GetString2(8186), CommandHolder.TextProperty);
            GammaFourStateHolder.Apply(sdCostomBranch, 206, GammaFourStateHolder.TextEditorWidth);
            sdCostomBranch.Value = "";
            sdCostomBranch.ValueEquation = "";
            sdCostomBranch.Word = "";
            // AccountsCrossReports
            StateHolder41.SetAutoScale(this, new SizeF(6f, 13f), StateHolder41.AutoScaleDimensionsProperty);
            TaxGroups.SetAutoScaleMode(this, AutoScaleMode.Font, TaxGroups.AutoScaleModeProperty);
            TemplateEngine.SetSize(this, new Size(804, 780), TemplateEngine.ClientSizeMode);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(570060), CommandHolder.ResourceTextProperty);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(570060), CommandHolder.TextProperty);
            ViewConstsTab = true;
            ViewFieldsTab = true;
            ViewMainConstsTab = true;
            ViewOptionsTab = true;
            ViewRefreshButton = true;
            Word = StringTable.StringTable.GetString2(700514);
            SlotHolderAT.Apply(this, new FormClosedEventHandler(WindowParametars_FormClosed), SlotHolderAT.FormClosed);
            ReportWillBeLoadInThread += new EventHandler(BeforeLoadInThread);
            FormReady += new EventHandler(AccountsCrossReports_FormReady);
            BeforePrepare += new EventHandler(FillDataTabsSearchDatasForms);
            ProductReview.AddOrdered(this.Controls, Preview, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, GrExlExport, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, OptionsGroup, 0, ProductReview.SetChildIndex);
            ProductReview.AddOrdered(this.Controls, GrpCustomize, 0, ProductReview.SetChildIndex);
            SlotHolderV.Apply(TbConsts, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Apply(TbConsts, ControlInitializer.PerformLayout);
            ComponentActions.Apply(TbReport, ComponentActions.EndInit);
            SlotHolderV.Apply(TbMoreOptions, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Apply(TbMoreOptions, ControlInitializer.PerformLayout);
            SlotHolderV.Apply(grContant, false, SlotHolderV.ResumeLayout);
            ControlInitializer.Apply(grContant, ControlInitializer.PerformLayout);
            ComponentActions.Apply(nudReportTitleFontSize, ComponentActions.EndInit);
            ComponentActions.Apply(nudMaxLine, ComponentActions.EndInit);
            SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
        }

    }
}
