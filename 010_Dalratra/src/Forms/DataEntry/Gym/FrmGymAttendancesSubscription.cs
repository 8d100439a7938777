/*
 * Data-entry form for a gym subscription record, built on the base data-entry framework with
 * controls placed in the designer part. Picking a cost center loads its products into cmbGymDetail
 * and fills monthsArray. Picking a product then sets the price in NmbValue and sizes the sessions
 * grid to that product's session count. monthsArray is state shared by the cost-center handler,
 * the combo handler and SelectedDaysCount. In the grid, the Posted and SessionDate cells are kept
 * in step, with _postedCodeOper guarding the handler against re-entry.
 */
using System;
using System.Windows.Forms;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls.Ribbon;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.Reports;
using System.Data;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Properties;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class FrmGymAttendancesSubscription : FormDataEntryDalratra
    {
        private const string SessionsParentValue = "<sessions parent value>";
        private const string AccountGroupConditionStart = "<account group condition>";
        private const string ConditionEnd = "<condition end>";
        private const string CommissionCashAccountField = "<commission cash account field>";
        private const string CommissionNormalAccountField = "<commission normal account field>";
        private const string CashAccountField = "<cash account field>";
        private const string AccountNumberField = "<account number field>";
        private const string ProductsQueryStart = "<cost center products query>";
        private const string ProductsQueryEnd = "<cost center products query end>";
        private const string ProductKeyField = "<product key field>";
        private const string ProductPriceField = "<product price field>";
        private const string ProductSessionsField = "<product sessions field>";
        private const string EntryQueryStart = "<entry query>";

        /// <summary>
        /// Chooses which column pair NmbValue and numSessionCount save into in FrmBond_Loaded; the
        /// constructor sets it to false.
        /// </summary>
        private bool blnIsRialData;
        private AddAgentAccountLoc _agentAccountLocker;
        /// <summary>
        /// Keyed by product key, with price and session-count fields; it is replaced as a whole
        /// each time the cost center's products are reloaded.
        /// </summary>
        private TowStringsAndObjectCollection monthsArray;
        private TBReader _entryReader;
        /// <summary>
        /// Set while the cell handler writes the partner column, so that write does not run the
        /// handler again and bounce between Posted and SessionDate.
        /// </summary>
        private bool _postedCodeOper;

        public FrmGymAttendancesSubscription()
        {
            
            components = null;
            blnIsRialData = false;
            monthsArray = new TowStringsAndObjectCollection();
        	_postedCodeOper = false;
            InitializeComponent();
            CardSecurityType = CardSecurityType.Bond;
            BtnPrint.Image = ProgramResource.BTPrint1;
            CardSecurityType = CardSecurityType.Bond;
            Dalratra.Controls.ControlsLibraries.PrepareButtonForShowEntry(btnLock, this, false);
            // Every saved session row gets ParentId set to this constant value.
            gridSessions.ExtraValuesToSave.Add(new ObjectValue(ValueType.Text, "ParentId", SessionsParentValue));
            DataRecordNew +=new EventHandler(ucNew);
            // Limits agent search to the players account group and srhEndDate search to the
            // coaches group, by wrapping each group value in the condition start and end.
            this.srhAgent.SearchCondition = AccountGroupConditionStart + GymProperties.GymPlayersGroup + ConditionEnd;
            this.srhEndDate.SearchCondition = AccountGroupConditionStart + GymProperties.CoachesGroup + ConditionEnd;
            BlockRulesReadOnly = true;
        }
		/// <summary>
		/// New-record defaults: no session rows and an end date one month ahead. AddMonths clamps,
		/// so a start on day 31 lands on the last day of a shorter month. SetPendingChange(false)
		/// keeps these set values from marking the record as changed.
		/// </summary>
		private void ucNew(object c, EventArgs e)
        {
            gridSessions.Rows.Clear();
            DateTime today = DateTime.Now.Date;
            ctrlDateEnd.Value = today.AddMonths(1);
            SetPendingChange(false);
        }

        private void FrmBond_BeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
        {
            // Pushes the current currency into the related window's extra values just before save,
            // so the value stored with it matches the form at save time.
            xtrRelatedWindow1.ReAddExtraValueToSave("Currency", srhCurrency.Value);
        }

        private void FrmBond_DataInsertedSuccessfully(object c, EventArgs e)
        {
            // Insert and update both pass the saved record's guide to the same check.
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void FrmBond_DataUpdateSuccessfully(object c, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void FrmBond_Loaded(object c, EventArgs e)
        {
            srhCurrency.DefaultValue = DatabaseValues.BondDefaultCurrency(this.Name);
            
            AddNmbLocRate xx = new AddNmbLocRate(NmbValue, numSessionCount, numMainRate, this);
            AddNmbLocRate yy = new AddNmbLocRate(numCashCredit, numAddedCredit, numMainRate, this);
            
            NmbValue.SaveInField = blnIsRialData ? "MainRate" : "MainRateCo";
            numSessionCount.SaveInField = blnIsRialData ? "CashCredit" : "CashCreditCo";
            Text = DatabaseValues.EntryName(this.Name);

            if (blnIsRialData)
            {
                xtrRelatedWindow1.AddExtraNumberToSave("CashCreditCo", 0d);
                xtrRelatedWindow1.AddExtraNumberToSave("MainRateCo", 0d);
            }
            else
            {
                xtrRelatedWindow1.AddExtraNumberToSave("CashCredit", 0d);
                xtrRelatedWindow1.AddExtraNumberToSave("MainRate", 0d);
            }

            // Uses SrhAccount.Text as it reads at load time.
            this.AddSpecialValue(CommissionCashAccountField, CommissionNormalAccountField, this.SrhAccount.Text, ValueColType.Text);
            this.AddSpecialValue(CashAccountField, AccountNumberField, this.SrhAccount.Text, ValueColType.Text);
            
            // These handlers are hooked only here, after the load-time setup.
            SrhCostCenter.ValueChanged += new EventHandler(srhCostCenter_ValueChanged);
            cmbGymDetail.SelectedIndexChanged += new EventHandler(cmbGymDetail_SelectedIndexChanged);
            this.DataRecordLoaded += new EventHandler(FrmGymAttendancesSubscription_DataRecordLoaded);
        }

        private void FrmGymAttendancesSubscription_DataRecordLoaded(object sender, EventArgs e)
        {
            // The combo is rebuilt from the loaded cost center first, because SetValue needs the
            // product items to exist. Only then is the grid sized from the selection.
            this.srhCostCenter_ValueChanged(sender, e);
            cmbGymDetail.SetValue(this.MyReader[cmbGymDetail.SaveInField]);
            gridSessions.Rows.Count = SelectedDaysCount();
            // Raises the row count to MinRowsCount when the product yields fewer rows.
            if (gridSessions.Rows.Count < this.gridSessions.MinRowsCount)
            {
                this.gridSessions.Rows.Count = this.gridSessions.MinRowsCount;
                gridSessions.RefreshGrid();
            }
        }

        /// <summary>
        /// Returns 0 when the cost center value is shorter than 5 characters or the product's
        /// session field is empty. Otherwise it returns that field as an int; for example, a field
        /// of "12" gives 12 grid rows.
        /// </summary>
        private int SelectedDaysCount()
        {
            string costCenter = SrhCostCenter.Value;
            if (costCenter.Length < 5)
                return 0;
            else if (!Functions.NoText(monthsArray[cmbGymDetail.Value].Value2))
                return Functions.CInt(monthsArray[cmbGymDetail.Value].Value2);
            else
                return 0;
        }

        private void cmbGymDetail_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped while a record is being shown, so loading does not overwrite the saved price
            // or rows.
            if (this.InShowData)
                return;
            NmbValue.Value = monthsArray.GetNumber(cmbGymDetail.Value);
            gridSessions.Rows.Count = SelectedDaysCount();
            gridSessions.RefreshGrid();
        }

        private void srhCostCenter_ValueChanged(object sender, EventArgs e)
        {
            // Single quotes are doubled so the cost center fits inside a SQL string literal. The
            // combo items and monthsArray are then rebuilt from the same reader.
            if (this.SrhCostCenter.Value.Length > 5)
            {
                cmbGymDetail.Items.Clear();
                string costCenter = this.SrhCostCenter.Value.Replace("'", "''");
                TBReader myReader = Functions.GetTBReader(ProductsQueryStart + costCenter + ProductsQueryEnd, DataAccessingType.NormalCommand);
                while (myReader.Read())
                    cmbGymDetail.AddItem(myReader[ProductKeyField], myReader.GetString("CmpName"));

                monthsArray=new TowStringsAndObjectCollection(myReader, ProductKeyField, ProductPriceField, ProductSessionsField);
            }
        }

        private void FrmBond_FormWillBeLoad(object sender, EventArgs e)
        {
            // Reads this form's entry settings row, looked up by form name. The CashPay flag,
            // inverted, sets btnCashPay's initial state.
            _entryReader = Functions.GetTBReader(EntryQueryStart + this.Name + ConditionEnd, DataAccessingType.NormalCommand);
            _entryReader.Read();
            // AccNmbGuide is the related window's DataMainGuideField, so its rows are keyed to
            // this form's name.
            KeysToSave["AccNmbGuide"] = this.Name;

            ControlsLibraries.PrepareXtrPostedToggleButton(btnCashPay, !Convert.ToBoolean(_entryReader["CashPay"]), this, cmbSecurity);
            _agentAccountLocker = new AddAgentAccountLoc(srhAgent, srhPlayer, this, srhCurrency, null, null);
            CostCenterLocker costCenterLocker = new CostCenterLocker(SrhCostCenter, SrhAccount, NmbValue, this, numMainRate);

            // The column keys SessionDate and Posted are the ones PostedPad_CellValueChanged
            // checks by name.
            gridSessions.AddDateColumn("SessionDate", Translator.Term("DataDate"), 100, true, DatabaseProperties.ShortDateFormat);
            gridSessions.AddBoolean("Posted", Translator.Term("Attended")).Width = 75;
            gridSessions.AddTextColumn("ValueWord");
            SrhCashAcc.DefaultValue = GymProperties.CashAccount;
            this.gridSessions.CellValueChanged += new Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.PostedPad_CellValueChanged);
        }

        /// <summary>
        /// Ticking Posted stamps today's date and unticking it clears the date. Editing the date
        /// sets Posted to 1 if a date is present, or 0 if it is empty.
        /// </summary>
        private void PostedPad_CellValueChanged(XtrEnterDataGrid sender, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
        {
            if (!InShowData && !_postedCodeOper )
            {
                _postedCodeOper = true;
                string v1 = gridSessions.Cols[e.ColIndex].Key;
                if (v1 != null)
                {
                    if(v1=="Posted")
                    {
                        if(gridSessions.GetNumber(e.RowIndex,"Posted")>0)
                            gridSessions["SessionDate",e.RowIndex]=DateTime.Now.Date;
                        else
                            gridSessions["SessionDate",e.RowIndex]=null;
                    }
                    else if(v1=="SessionDate")
                    {
                        if(Functions.NoText(gridSessions["SessionDate",e.RowIndex]))
                            gridSessions["Posted",e.RowIndex]=0;
                        else
                            gridSessions["Posted",e.RowIndex]=1;
                    }
                  }
                _postedCodeOper = false;
            }
        }
    }
}
