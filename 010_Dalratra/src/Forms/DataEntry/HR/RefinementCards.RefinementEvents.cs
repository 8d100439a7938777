/*
 * Runs an HR refinement data-entry card: it sets up the columns of four grids, fills the main grid
 * with an employee's refinement rows for a date period, and keeps a net amount in step with the
 * grids. Form events and handlers feed loaders that resolve the period, query the database and
 * write grid cells, and value changes end in RecalcTotals. LowerBound, UpperBound and rowCount are
 * shared fields: ResolvePeriodDates must set the bounds before LoadEmployeeRefinement reads them,
 * and rowCount marks the next main-grid row to fill.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RefinementCards : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public RefinementCards()
        {
            components = null;
            // The bounds start at zero here, but ResolvePeriodDates overwrites them from the date
            // inputs before each load.
            LowerBound = 0;
            UpperBound = 0;
            rowCount = 0;
            pageCounter = 0;
            InitializeControls();
            KeysToSave[EnterDataOptions.fldDesc] = FixedParameters.Values.Values;
            SecurityType = SecurityType.ByLevel;
            SecurityCardName = "Refinement";
            // Data-event handlers are attached only on Load, so value changes raised while
            // InitializeControls runs never reach RecalcTotals.
            Load += WireDataEvents;
        }
        void WireDataEvents(object c, System.EventArgs e)
        {
            ValueChanged += HandleValueChanged;
            DataRecordLoaded += HandleDataRecordLoaded;
            BeforeDataSave += HandleBeforeDataSave;
        }
        void HandleBeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
        {
        }
        void HandleDataRecordLoaded(object c, System.EventArgs e)
        {
            RecalcTotals();
        }
        void HandleValueChanged(object c, System.EventArgs e)
        {
            RecalcTotals();
        }
        public void RecalcTotals()
        {
            // Net is gross minus main-grid Rate1 total, plus deductions t3 total, minus deductions
            // t4 total; e.g. gross 1000, Rate1 200, t4 50, t3 30 gives 1000 - (200 + 50 - 30) =
            // 780.
            netAmount.Value = grossAmount.Value - (mainDataGrid.GetTotal("Rate1") + deductionsGrid.GetTotal("t4") - deductionsGrid.GetTotal("t3"));
            // Both fields receive the sign-flipped net, so 780 becomes -780.
            negatedNetAmount.Value = balanceInput.Value = netAmount.Value * -1;
        }
        void WireNewRecordEvent(object c, System.EventArgs e)
        {
            DataRecordNew += HandleNewRecord;
        }
        void HandleNewRecord(object c, System.EventArgs e)
        {
            SrhCurrencyGuide02.Value = DatabaseProperties.DefaultCurrency;
            // Runs after the default currency is set, so that assignment does not leave a fresh
            // record flagged as changed.
            SetPendingChange(false);
        }
        private void ConfigureGridColumns(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, int e)
        {
            c.AddTextColumn("t0", "الملف", 150, false);
            // The main grid gets its t1 column later in BuildGridsOnLoad, after its numeric
            // columns, which changes its column order.
            if (c != mainDataGrid)
                c.AddTextColumn("t1", "السبب", 150, false);
            // The same code is saved with each row and used as the show filter, so each grid
            // reloads only the rows it saved.
            c.KeysToSave.Add(new TowStringsValue("RefinementRowType", e.ToString()));
            c.ExtraOnShowStatement = "where RefinementRowType=" + e.ToString();
        }
        void BuildGridsOnLoad(object c, System.EventArgs e)
        {
            dataGrid.AddSearchColumn("CardNumber", "رقم القيد", true, ICardType.HRAddition_Deduction);
            ConfigureGridColumns(dataGrid, 204);
            ConfigureGridColumns(mainDataGrid, 201);
            mainDataGrid.AddNumber("t2", "قيمة الاستقطاع", false, 100, "", "", (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0, "", true);
            mainDataGrid.AddNumber("t3", "أضافي", false, "", "", DatabaseProperties.ValuesFormat);
            mainDataGrid.AddNumber("t4", "حسم", false, "", "", DatabaseProperties.ValuesFormat);
            mainDataGrid.AddNumber("Rate2", "خطوات الأضافي", false, 120, "", "", (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0, "", true);
            mainDataGrid.AddNumber("Rate1", "خطوات الحسم", false, 120, "", "", (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0, "", true);
            mainDataGrid.AddTextColumn("t1", "السبب", 150, false);
            string condition = DatabaseProperties.GetGuidOption("JobGuide02");
            // A non-empty option is wrapped as "$" + value + "@0:", e.g. X becomes $X@0:; an empty
            // one is passed through unchanged to both account searches.
            if (!Dalratra.Classes.Functions.NoText(condition))
                condition = "$" + condition + "@0:";
            accountSearch.SearchCondition = condition;
            deductionsGrid.AddSearchColumn("CardNumber", "رقم القيد", false, ICardType.Category, 120, "", (System.Windows.Forms.Control)null, "", "", condition);
            deductionsGrid.AddNumber("t3", "ح الشرعي", false, "", "", DatabaseProperties.ValuesFormat);
            deductionsGrid.AddNumber("t4", "المستحق", false, "", "", DatabaseProperties.ValuesFormat);
            ConfigureGridColumns(deductionsGrid, 202);
            ConfigureGridColumns(optionsGrid, 203);
            optionsGrid.AddBoolean("IsPrimary", "الرئيسي").Width = 150;
            string guideCond = DatabaseProperties.GeneralProperties.GetText("AccountGuide02");
            // Unlike the condition above, this search keeps its existing condition when the option
            // text is empty.
            if (guideCond.Length > 0)
                guideSearch.SearchCondition = "$" + guideCond + "@0:";
            // Links negatedNetAmount, balanceInput and currencyRate, the same controls
            // RecalcTotals and HandleCurrencyChanged write.
            new Dalratra.Forms.InheritsXtra.RelatedClasses.AddNmbLocRate(negatedNetAmount, balanceInput, currencyRate, this);
            SrhAccountGuide02.DefaultValue = DatabaseProperties.GeneralProperties.GetKey("AccountGuide02");
        }
        private void HandleCurrencyChanged(object c, System.EventArgs e)
        {
            bool foreignCurrency;
            // CanEmpty is set before the early return, so it follows the currency even while a
            // record is being shown or created.
            balanceInput.CanEmpty = foreignCurrency = SrhCurrencyGuide02.Value != DatabaseProperties.DefaultCurrency;
            currencyRate.CanEmpty = foreignCurrency;
            // Skips the rate lookup during new-record setup or record display, so a loaded or
            // defaulted rate is not replaced.
            if (InSetNewRecord || InShowData)
                return;
            currencyRate.Value = Dalratra.Classes.DatabaseValues.CurrencyRate(SrhCurrencyGuide02.Value, "", (int)rateDate.DateValue);
        }
        void HandleAgentChanged(object c, System.EventArgs e)
        {
            // The agent is optional until a code is entered; with a code it becomes required, and
            // outside record display it is looked up by that code's TransNumber.
            SrhAgent.CanEmpty = true;
            if (!Dalratra.Classes.Functions.NoText(agentCodeSearch.Value))
            {
                if (!InShowData)
                    SrhAgent.Value = Dalratra.Classes.Functions.GetString("select AgentCode from RefinementCards where TransNumber=" + SqlText(agentCodeSearch.Value), DataAccessingType.LocalOnlyUnlessOffLine);
                SrhAgent.CanEmpty = false;
            }
        }
        void HandleRefreshRequest(object c, System.EventArgs e)
        {
            // The period load runs only outside record display; LoadEmployeeRows is always called
            // and does its own state check.
            if (!InShowData)
                TryLoadRefinement();
            LoadEmployeeRows();
        }
        /// <summary>
        /// Returns false when no agent is set. Each bound comes from its date input, then from the
        /// employee's job dates, with BornDate as the lower and LeaveDate as the upper fallback,
        /// and finally from today.
        /// </summary>
        private bool ResolvePeriodDates()
        {
            if (Dalratra.Classes.Functions.NoText(SrhAgent.Value))
                return false;
            object o1 = null;
            LowerBound = dueDateInput.DateValue;//أختر ان يكون التاريخ من الحركة
            UpperBound = documentDateInput.DateValue;//أختر ان يكون التاريخ من الحركة
            if (LowerBound == 0)
            {
                o1 = Dalratra.Classes.Functions.GetObject("select CalculatesJobsFromDate from EmployeeJobBasePart where EmployeeCode=" + SqlText(SrhAgent.Value), DataAccessingType.LocalOnlyUnlessOffLine);
                if (!Dalratra.Classes.Functions.NoText(o1))
                    LowerBound = Dalratra.Classes.Functions.GetDateValue(Dalratra.Classes.Functions.CDate(o1));
                else
                {
                    o1 = Dalratra.Classes.Functions.GetObject("select BornDate from EmployeeBaseData1 where EmployeeCode=" + SqlText(SrhAgent.Value), DataAccessingType.LocalOnlyUnlessOffLine);
                    if (!Dalratra.Classes.Functions.NoText(o1))
                        LowerBound = Dalratra.Classes.Functions.GetDateValue(Dalratra.Classes.Functions.CDate(o1));
                }
            }
            if (UpperBound == 0)
            {
                o1 = Dalratra.Classes.Functions.GetObject("select CalculatesJobsToDate from EmployeeJobBasePart where EmployeeCode=" + SqlText(SrhAgent.Value), DataAccessingType.LocalOnlyUnlessOffLine);
                if (!Dalratra.Classes.Functions.NoText(o1))
                    UpperBound = Dalratra.Classes.Functions.GetDateValue(Dalratra.Classes.Functions.CDate(o1));
                else
                {
                    o1 = Dalratra.Classes.Functions.GetObject("select LeaveDate from EmployeeJobBasePart where EmployeeCode=" + SqlText(SrhAgent.Value), DataAccessingType.LocalOnlyUnlessOffLine);
                    if (!Dalratra.Classes.Functions.NoText(o1))
                        UpperBound = Dalratra.Classes.Functions.GetDateValue(Dalratra.Classes.Functions.CDate(o1));
                }
            }
            // With no stored dates, the period becomes today to today + 1, one day wide.
            if (LowerBound == 0)
                LowerBound = Dalratra.Classes.Functions.TodayValue();
            if (UpperBound == 0)
                UpperBound = Dalratra.Classes.Functions.TodayValue() + 1;
            if (LowerBound == 0 || UpperBound == 0)
                return false;
            return true;
        }
        private void TryLoadRefinement()
        {
            if (!ResolvePeriodDates())
                return;
            LoadEmployeeRefinement();
        }
        /// <summary>
        /// Missing columns yield null, so a result table without a column leaves that cell empty
        /// instead of throwing.
        /// </summary>
        private object GetRowValue(Dalratra.Classes.yDataRow r, string fld)
        {
            if (r.Table.ColumnExist(fld))
                return r[fld];
            else
                return null;
        }
        /// <summary>
        /// Writes into an existing main-grid row rather than adding one, and advances rowCount so
        /// the next call fills the row after it.
        /// </summary>
        private TenTec.Windows.iGridLib.iGRow AddRefinementRow(Dalratra.Classes.yDataRow r)
        {
            TenTec.Windows.iGridLib.iGRow iGrow = mainDataGrid.Rows[rowCount];
            rowCount++;
            mainDataGrid["t0", iGrow.Index] = GetRowValue(r, "الملف");
            mainDataGrid["t3", iGrow.Index] = GetRowValue(r, "أضافي");
            mainDataGrid["t4", iGrow.Index] = GetRowValue(r, "حسم");
            mainDataGrid["Rate2", iGrow.Index] = GetRowValue(r, "خطوات الأضافي");
            // t2 is computed from the two step columns through Ratio; the other cells copy source
            // values unchanged.
            mainDataGrid["t2", iGrow.Index] = Dalratra.Classes.Functions.Ratio(GetRowValue(r, "خطوات الحسم"), GetRowValue(r, "خطوات الأضافي"));
            mainDataGrid["Rate1", iGrow.Index] = GetRowValue(r, "خطوات الحسم");
            return iGrow;
        }
        private void LoadEmployeeRefinement()
        {
            // Runs after ResolvePeriodDates has already read dueDateInput, so the value set here
            // affects the next period resolution, not this load.
            dueDateInput.DateValue = Dalratra.Classes.Functions.GetNumber("select WorkFromDate from HREmployeeCardPart2 where AgentCode=" + SqlText(SrhAgent.Value), DataAccessingType.LocalOnlyUnlessOffLine);
            // Must come before GetEmployeeRefinement, which reads the bounds set by
            // ResolvePeriodDates.
            HRStaticsTools.PrepareForCalcReport();
            rowCount = 0;
            System.Collections.Generic.List<Dalratra.Classes.yDataTable> rs = HRStaticsTools.GetEmployeeRefinement(SrhAgent.Value, LowerBound, UpperBound);
            // Clears the main grid before rows are written from index 0, matching the rowCount
            // reset above.
            mainDataGrid.NewRecord();
            foreach (Dalratra.Classes.yDataTable dt in rs)
                switch (dt.Name.ToLower())
                {
                    // Table names are compared in lower case; rows of this table become main-grid
                    // rows, the next table supplies the gross amount, and any other table is
                    // ignored.
                    case "hrstlo91":
                        foreach (Dalratra.Classes.yDataRow r in dt.Rows)
                            AddRefinementRow(r);
                        break;
                    case "hrstlo92":
                        if (dt.Rows.Count > 0)
                            grossAmount.Value = Dalratra.Classes.Functions.CNumber(dt[0, "خطوات الأضافي"]);
                        break;
                }
        }
        void HandleCardCheckOne(object c, System.EventArgs e)
        {
            RunCardCheck();
        }
        void HandleCardCheckTwo(object c, System.EventArgs e)
        {
            RunCardCheck();
        }
        private void RunCardCheck()
        {
            string[] parts = new string[5];
            parts[0] = "";
            parts[1] = documentDateInput.DateValue.ToString();
            parts[2] = "";
            // Quotes in the agent code are doubled and a null code becomes empty before the parts
            // are joined.
            parts[3] = (SrhAgent.Value ?? string.Empty).Replace("'", "''");
            parts[4] = "";
            Dalratra.Classes.Functions.ExcuteThis(string.Concat(parts));
            // The card check runs on the current guide after the statement above.
            HRStaticsTools.CheckRefinementCard(CurrentGuide);
        }
        void HandleFlagChanged(object c, BooleanEventArgs e)
        {
            UpdateDescriptionText();
        }
        void HandleDescriptionChanged(object c, System.EventArgs e)
        {
            UpdateDescriptionText();
        }
        private void UpdateDescriptionText()
        {
            // Both the flag and description handlers route here, so the description always passes
            // through IsEmpty with the same translated term.
            descriptionText.Value = Dalratra.Classes.Functions.IsEmpty(descriptionText.Value, Translator.Term("النسبة المستحقة "));
        }
        void HandleUnusedEventOne(object c, System.EventArgs e)
        {
        }
        void HandleEmployeeCheck(object c, System.EventArgs e)
        {
            HRStaticsTools.CheckEmployee(SrhAgent.Value);
        }
        void HandleUnusedEventTwo(object c, System.EventArgs e)
        {
        }
        void HandleUnusedEventThree(object c, System.EventArgs e)
        {
        }
        void HandleUnusedEventFour(object c, System.EventArgs e)
        {
        }
        void HandleUnusedEventFive(object c, System.EventArgs e)
        {
        }
        void HandleRefreshEmployees(object c, System.EventArgs e)
        {
            LoadEmployeeRows();
        }
        void LoadEmployeeRows()
        {
            // Does nothing while a record is shown or created, so loading data does not rebuild
            // this grid.
            if (InShowData || InSetNewRecord)
                return;
            dataGrid.NewRecord();
            // Sums credit per card number from transactions of listed types, joined to HrReserved
            // rows whose StopTransFer is '0'.
            string command1 = "select credit+att as credit  from HrReserved right join(select CardNumber,Sum(att) att,Sum(credit) as credit from (select Credit as att, TransNumber as CardNumber,0 as credit from Transactions inner join TransActionsTypes on Transactions.LongAccountKind=TransActionsTypes.TransNumbers) t2 group by CardNumber) tb2 on HrReserved.TransNumber=CardNumber where HrReserved.StopTransFer=N'0'";
            // When checked nothing is appended, so zero-credit cards are listed too; unchecked
            // adds credit>0.
            if (activeCheckBox.Checked)
                command1 = command1 + "";
            else
                command1 = command1 + " and credit>0";
            Dalratra.Classes.TBReader dr = Dalratra.Classes.Functions.GetTBReader(command1, DataAccessingType.ServerOnly);
            while (dr.Read())
            {
                // Each reader row goes to the grid row of the same index, filling rows from 0
                // after the clear above.
                dataGrid["CardNumber", dr.CurrentRowIndex] = dr[0];
            }
        }
        /// <summary>
        /// Returns the first main-grid row whose t0 cell has no text, or -1 when every row is
        /// filled.
        /// </summary>
        private int FindFirstEmptyRow(RefinementRowType rowType)
        {
            for (int i = 0; i < mainDataGrid.Rows.Count; i++)
            {
                if (Dalratra.Classes.Functions.NoText(mainDataGrid["t0", i]))
                    return i;
            }
            return -1;
        }
        private void AddToDeductionAddition(string description, double value)
        {
            // The description goes in t0 and the value in both t2 and Rate1, so the entry counts
            // in RecalcTotals through Rate1.
            int row = FindFirstEmptyRow(RefinementRowType.LayOff);
            mainDataGrid["t0", row] = description;
            mainDataGrid["t2", row] = value;
            mainDataGrid["Rate1", row] = value;
            // Tagging the row with LayOff marks it apart from rows loaded by AddRefinementRow,
            // which set no tag.
            HrRowInfo rowInfo = default(HrRowInfo);
            rowInfo.InfoType = RefinementRowType.LayOff;
            mainDataGrid.Rows[row].Tag = rowInfo;
        }
        void HandleGridCellEvent(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
        }
        void HandleRecordRefresh(object c, System.EventArgs e)
        {
            LoadEmployeeRows();
            // Clears the main grid before the agent check, so with no agent the grid stays empty.
            mainDataGrid.NewRecord();
            if (SrhAgent.IsEmpty)
                return;
            TryLoadRefinement();
            SetRefinements();
            // Totals are recalculated last, after SetRefinements, so the net amount matches the
            // rebuilt grid.
            RecalcTotals();
        }
        /// <summary>
        /// Quotes a value for SQL by doubling single quotes and treating null as empty, e.g. ab'c
        /// becomes 'ab''c'.
        /// </summary>
        private static string SqlText(string value)
        {
            return "'" + (value ?? string.Empty).Replace("'", "''") + "'";
        }
    }
}
