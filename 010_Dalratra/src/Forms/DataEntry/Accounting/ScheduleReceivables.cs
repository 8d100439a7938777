/*
 * Loads one bond record, shows its header fields and builds an editable installment schedule for
 * it. FormWillBeLoad runs PrepareControls and then PrepareGrid, and this order matters:
 * PrepareControls reads the bond row and sets IsBoundPayment and NoteGrid, which decide the grid's
 * column names and the default account for each row. FormLoaded closes the form when NoteGrid is
 * still empty. The calculate button and the count field both call Calc_Ammounts, which rebuilds
 * the rows from the total amount. Every successful insert or update is followed by
 * DatabaseValues.CheckBondEntry on CurrentGuide.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Classes.Methods;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Strings = global::StringTable.StringTable;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Accounting
{
	public partial class ScheduleReceivables
	{
		/// <summary>
		/// Built in PrepareGrid from the grid, the two amount column names, the currency search and
		/// CardRate.
		/// </summary>
		private EntryGridLocker EntryGridLocker;
		/// <summary>
		/// Holds "Credit" or "Debit", set in PrepareGrid. ValueGrid always holds the other of the
		/// two.
		/// </summary>
		private string SettlmentGrid = "";
		private string ValueGrid = "";
		/// <summary>
		/// Filled from the bond's Source field; it is also the default account for grid rows.
		/// </summary>
		private string NoteGrid = "";
        private bool IsBoundPayment = false;
        private Dalratra.Classes.TBReader Reader;			
        AddAgentAccountLoc AddAgentAccLoc;		
        /// <summary>
        /// The fields are reset before InitializeComponent, so no designer-wired handler sees
        /// leftover values.
        /// </summary>
        public ScheduleReceivables()
        {
            SettlmentGrid = "";
            ValueGrid = "";
            NoteGrid = "";
            IsBoundPayment = false;

            components = null;
            InitializeComponent();
            this.CardSecurityType = CardSecurityType.Bond;
            ControlsLibraries.PrepareButtonForShowEntry(BtnShowEntry, this, false);
        }        
        /// <summary>
        /// An empty NoteGrid means the bond row had no Source, so the form closes and cancels its
        /// own opening.
        /// </summary>
        void ScheduleReceivables_FormLoaded(object sender, EventArgs e)
        {
            if (Functions.NoText(NoteGrid))
            {
                Functions.MsgBox(15190);
                Close();
                CancelOpenForm = true;
            }
        }
        private void ScheduleReceivables_FormWillBeLoad(object sender, EventArgs e)
        {
            PrepareControls();
            PrepareGrid();
        }
        /// <summary>
        /// Every later field access reads the single row fetched here, keyed by the value of the
        /// idEntry control.
        /// </summary>
        private void PrepareControls()
        {
            Reader = Functions.GetTBReader("SELECT * FROM [BondsMainUncomplete] WHERE BondID = " + GetControlByWord("idEntry").Value + Strings.GetString2(1378), DataAccessingType.Synchronized_Cache);
            Reader.Read();

            SrhCurrency.DefaultValue = Functions.CString(Reader["CurrencyID"]);
            IsBoundPayment = DatabaseValues.SingleBondIsPayment(GetControlByWord("idEntry").Value);
            NoteGrid = Reader["Source"].ToString();

            SrhCurrency.DefaultValue = Reader["CurrencyID"].ToString();
            SrhCostCenter.DefaultValue = Functions.CString(Reader["CostCenterID"]);

            // ------------Posted-----------------
            ControlsLibraries.PrepareXtrPostedToggleButton(TglPosted, !Reader["Posted"].BoolValue(), this, CmbSecurity);			

            Text = DatabaseValues.EntryName(GetControlByWord("idEntry").Value);

            // The first settlement type is selected so that Calc_Ammounts has a date interval when
            // it steps through the rows.
            foreach (DataRow row in Functions.GetTable("SettlementsTypes", DataAccessingType.Synchronized_Local).Rows)
                CmbSettlementType.AddItem(row["SettlementTypeID"], Translator.Term(Functions.CString(row["SettlementTypeArb"])));
            if (CmbSettlementType.Items.Count > 0)
                CmbSettlementType.SelectedIndex = 0;

            AddAgentAccLoc = new AddAgentAccountLoc(SrhAgent, SrhAccount, this, SrhCurrency, SrhCostCenter, null);
            GridSchedule.RowWillBeSaved += new RowEventHandler(GridSchedule_RowWillBeSaved);

            // When the bond has a Guide or a Project, the matching search is limited to that
            // category.
            if (!Functions.NoText(Reader["Guide"]))
                SrhGuide.SearchCondition = "CategoryID = " + Reader.GetString("Guide") + Strings.GetString2(1378);

            if (!Functions.NoText(Reader["Project"]))
                SrhProject.SearchCondition = "CategoryID = " + Reader.GetString("Project") + Strings.GetString2(1378);

            SrhContraAccount.DefaultValue = Reader.GetString("Source");
        }
        /// <summary>
        /// Runs before each row is saved. An empty account cell is filled with NoteGrid. A row with
        /// a positive RowState and no date takes DDate if it is set, and otherwise the journal
        /// date.
        /// </summary>
        private void GridSchedule_RowWillBeSaved(XtrEnterDataGrid sender, RowEventArgs e)
        {
            if (Functions.NoText(GridSchedule[Strings.GetString2(83526), e.RowIndex]))
                GridSchedule[Strings.GetString2(83526), e.RowIndex] = NoteGrid;

            // if this row date is empty
            if (GridSchedule["DD", e.RowIndex] == null && GridSchedule.GetNumber(e.RowIndex, "RowState") > 0)
            {
                GridSchedule["DD", e.RowIndex] = (DDate.DateValue > 0 ? DDate.Value : MyJournalDate.Value);
            }
        }
        /// <summary>
        /// Example: for a payment bond, amounts go to the Debit column and Credit is the hidden
        /// settle column. Otherwise the two are swapped.
        /// </summary>
        private void PrepareGrid()
        {
            SettlmentGrid = IsBoundPayment ? "Credit" : "Debit";
            ValueGrid = IsBoundPayment ? "Debit" : "Credit";

            EntryGridLocker = new EntryGridLocker(
                this,
                GridSchedule,
                SettlmentGrid,
                ValueGrid,
                "",
                "",
                "",
                "",
                SrhCurrency,
                CardRate);

            GridSchedule.AddNumber(ValueGrid, Strings.GetString2(11838), true, 125, SettlmentGrid + Strings.GetString2(1140616), SettlmentGrid, null, DatabaseProperties.ValuesFormat, 0, "");

            GridSchedule.AddDateColumn("DD", Translator.Term("Date"), 125, false, DatabaseProperties.ShortDateFormat);
            GridSchedule.AddSearchColumn(Strings.GetString2(83526), Strings.GetString2(12554), false, ICardType.NormalAccounts, 100, "", SrhContraAccount).Visible = false;

            GridSchedule.AddTextColumn("Noted");

            GridSchedule.AddSearchColumn("ExchangeRateID", Strings.GetString2(30860), true, ICardType.Currency, 150, "", SrhCurrency).Visible = false;

            GridSchedule.AddNumberView("Rate", "Rate", 125, SettlmentGrid + "/" + ValueGrid, SettlmentGrid, DatabaseProperties.RateFormat, "", CardRate, false).Visible = false;

            GridSchedule.AddNumber(SettlmentGrid, "Credit", false, 125, ValueGrid + Strings.GetString2(1140630), ValueGrid, null, DatabaseProperties.ValuesFormat, 0, "").Visible = false;

            GridSchedule.AddDateColumn("ValueDate", Translator.Term("Value Date"), 125, false, DatabaseProperties.ShortDateFormat);
            GridSchedule.AddBoolean("IsEditable", Translator.Term("IsEditable"));
        }
        private void CostomBTNUpdate(object sender, EventArgs e)
        {
            Calc_Ammounts(false);
        }
        /// <summary>
        /// When NewValue is true, the per-row share is recomputed from the total and the count.
        /// When it is false, the typed share is kept unless it is zero. A positive YawmeeNumData
        /// rounds the share with SpMath.CEILING.
        /// </summary>
        private void Calc_Ammounts(bool NewValue)
        {
            double ShareAmount = SingleNumData.Value;
            if (NewValue || SingleNumData.Value == 0)
                ShareAmount = Functions.Ratio(SingleDataCntrol.Value, MyNumData.Value);
            if (YawmeeNumData.Value > 0)
                ShareAmount = SpMath.CEILING(ShareAmount, YawmeeNumData.Value);
            
            SingleNumData.Value = ShareAmount;
            // The loop below subtracts the share on each pass, so a zero or negative share would
            // never shrink Amount.
            if (SingleNumData.Value <= 0)
                return;

            double Amount = SingleDataCntrol.Value;
            DateTime EntryDate = (DDate.DateValue > 0 ? DDate.Value : MyJournalDate.Value);

            // Example: total 1000 and share 400 give rows of 400, 400 and 200. Amount then falls
            // to 600, 200 and -200, which ends the loop. Each row's date is moved on by the
            // selected settlement type.
            GridSchedule.Rows.Clear();
            while (Amount > 0)
            {
                int RowIndex = GridSchedule.Rows.Add().Index;

                if (Amount > ShareAmount)
                    GridSchedule[ValueGrid, RowIndex] = ShareAmount;
                else
                    GridSchedule[ValueGrid, RowIndex] = Amount;

                GridSchedule["DD", RowIndex] = EntryDate;

                // With no settlement types loaded, only one row is written, holding the lesser of
                // the share and the total.
                if (CmbSettlementType.Items.Count > 0)
                    EntryDate = Functions.AddDate(EntryDate, CmbSettlementType.Value, 1);
                else
                    break;

                Amount -= ShareAmount;
            }         

            // Renumbers the rows and copies the column total into the read-only idValueCount.
            GridSchedule.SetRowsNumbers();
            SetValues();
        }
        private void SetValues()
        {
            idValueCount.Value =  GridSchedule.GetTotal(ValueGrid);
        }
        /// <summary>
        /// Wired to MyNumData.ValueChanged. It is skipped while a saved record is shown, so loading
        /// a record does not regenerate its grid.
        /// </summary>
        private void MyBtnFunction1_Click(object sender, EventArgs e)
        {
            if (InShowData)
                return;

            Calc_Ammounts(true);
        }
        private void ScheduleReceivables_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }
        private void ScheduleReceivables_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }
        /// <summary>
        /// Copies the chosen contra account into every row whose account cell is already non-empty.
        /// </summary>
        private void SrhContraAccount_ValueChanged(object sender, EventArgs e)
        {
            if (InShowData || InSetNewRecord)
                return;

            if (SrhContraAccount.IsEmpty)
                return;

            for (int i = 0; i < GridSchedule.Rows.Count; i++)
            {
                if (!Functions.NoText(GridSchedule.Cells[i, Strings.GetString2(83526)].Value))
                {
                    GridSchedule[Strings.GetString2(83526), i] = SrhContraAccount.Value;
                }
            }
        }
        /// <summary>
        /// Hooked at Load rather than in the designer, so setting values during initialization does
        /// not trigger it.
        /// </summary>
        private void ScheduleReceivables_SetControlsEvents(object sender, EventArgs e)
        {
            SrhAgent.ValueChanged += new EventHandler(SrhAgent_ValueChanged);
        }
        /// <summary>
        /// Looks up the agent's account in AgentsCards and overwrites SrhAccount only when a
        /// non-empty account comes back.
        /// </summary>
        private void SrhAgent_ValueChanged(object sender, EventArgs e)
        {
            if (InSetNewRecord || InShowData || SrhAgent.IsEmpty)
                return;

            string GetFromAgentCard = Functions.GetString("SELECT AccountID FROM AgentsCards WHERE (AgentID = " + SrhAgent.Value + ")", DataAccessingType.Synchronized_Online);
            if (!Functions.NoText(GetFromAgentCard))
                SrhAccount.Value = GetFromAgentCard;
        }
	}
}
