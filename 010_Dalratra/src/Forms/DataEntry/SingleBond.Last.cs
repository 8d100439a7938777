/*
 * Handles the events of the bond entry form whose layout is built in InitializeComponent. Before
 * the form loads, OnFormWillBeLoad opens the design row for the entry type in OP_ID and reads the
 * print flags, posted state and picture settings from it. OnFormLoaded then uses that same open
 * reader and OP_ID to choose the save fields from isPayment and to set contra-side defaults and
 * default-value rules. previousRateValue is captured when a record loads or is created, and
 * OnBeforeDataSave uses it for the balance check. After an insert or update, the bond entry is
 * checked and a quick print may run.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Text;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
namespace  Dalratra.Forms.DataEntry
{
    public partial class   SingleBond : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra 
    {
        private Dalratra.Forms.InheritsXtra.RelatedClasses.ProjectLocker projectLocker;
        private bool isPayment = false; // دائن = True - مدين = False
        // The entry (bond) type this form is opened on: DatabaseVoids sets it beside KeysToSave["OP_ID"].
        public string OP_ID = "";
        /// <summary>
        /// Set from the design row in OnFormWillBeLoad; OnInsertedPrint and OnUpdatedPrint read
        /// them.
        /// </summary>
        private bool printAfterInsert = false;
        private bool printAfterUpdate = false;
        private string printLaw = "";
        private string PrintLaw
        {
            get
            {
                // The print law is loaded lazily and cached. If the lookup returns an empty
                // string, it is fetched again on every access.
                if (printLaw.Length < 1)
                {
                    // The key is built from OP_ID, so OP_ID must be set before the first print.
                    printLaw = Functions.GetString("LawWithXtraPrints" + OP_ID + "", DataAccessingType.Local);
                }

                return printLaw;
            }
        }
        /// <summary>
        /// Holds the rate value as the record had it when loaded, or 0 for a new record, so the
        /// balance check in OnBeforeDataSave weighs only the change.
        /// </summary>
        private double previousRateValue = 0d;
        /// <summary>
        /// Opened in OnFormWillBeLoad and still read in OnFormLoaded, so those two handlers must
        /// run in that order.
        /// </summary>
        private TBReader designReader;
        public   SingleBond()
        {
            InitializeComponent();
            BtnPrint.Image = Dalratra.Classes.ProgramResource.BTPrint1;
            CardSecurityType = global::CardSecurityType.Bond;
            ControlsLibraries.PrepareButtonForShowEntry(BtnCalculator, this, false);
            // These handlers are added on top of the ones InitializeComponent attaches, so saving
            // runs both the entry check and the optional print.
            DataUpdateSuccessfully += OnUpdatedPrint;
            DataInsertedSuccessfully += OnInsertedPrint;
            DataRecordLoaded += OnDataRecordLoaded;
            DataRecordNew += OnDataRecordNew;
            // Starts empty; OnFormLoaded adds one rule set for each account search.
            defaultValues = new ControlDefaultValueCollection();
        }

        private ControlDefaultValueCollection defaultValues;
        private void OnDataRecordNew(object c, EventArgs e)
        {
            previousRateValue = 0d;
            // A new record always starts dated now, whatever value the designer set for the date.
            DtBondDate.Value = Functions.Now();
        }

        private void OnDataRecordLoaded(object c, EventArgs e)
        {
            previousRateValue = NmbRateValue.Value;
        }

        private void OnInsertedPrint(object c, EventArgs e)
        {
            if (printAfterInsert == true)
                Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.QuickPrint(this, PrintLaw, "");
        }

        private void OnUpdatedPrint(object c, EventArgs e)
        {
            if (printAfterUpdate == true)
                Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.QuickPrint(this, PrintLaw, "");
        }

        private void OnBeforeDataSave(object c, System.ComponentModel.CancelEventArgs e)
        {
            // Passes the current currency under "FF", the same field SrhCurrency saves into, so
            // the related window's extra value matches it at save time.
            RtlAc.ReAddExtraValueToSave("FF", SrhCurrency.Value);
            // Each check below runs only while nothing earlier has cancelled, so the first failing
            // check stops the save.
            if ((e.Cancel == false))
                e.Cancel = Dalratra.Classes.PublicMessages.LockDateNotValid(DtRateDate.Value);
            // A balance check runs only when the rate field's name matches one of these cases; any
            // other name skips it.
            switch (NmbRateValue.SaveInField ?? "")
            {
                case "MdAidnZwMC":
                    {
                        // For example, loaded at 500 and edited to 700, the amount passed is -(500
                        // - 700) = 200. A new record passes its whole value, because
                        // previousRateValue is 0.
                        if ((e.Cancel == false))
                            e.Cancel = !Dalratra.Classes.DatabaseValues.CheckAccountBalance(SrhAccount.Value, -(previousRateValue - NmbRateValue.Value));
                        break;
                    }

                case "BIKwlD5Js1":
                    {
                        if ((e.Cancel == false))
                            e.Cancel = !Dalratra.Classes.DatabaseValues.CheckAccountBalance(SrhAccount.Value, NmbRateValue.Value - previousRateValue);
                        break;
                    }
            }

            // Both the account and the contra account are checked with the same amount and bond
            // date.
            if ((e.Cancel == false))
                e.Cancel = !Dalratra.Classes.PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, NmbValue.Value, DtBondDate.Value);
            if ((e.Cancel == false))
                e.Cancel = !Dalratra.Classes.PublicMessages.ChangesAllowedForAccount(SrhContraAccount.Value, NmbValue.Value, DtBondDate.Value);
        }

        private void OnDataInserted(object c, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void OnDataUpdated(object c, EventArgs e)
        {
            Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void OnFormLoaded(object c, EventArgs e)
        {
            SrhCurrency.DefaultValue = DatabaseValues.BondDefaultCurrency(OP_ID);
            // Each helper ties an amount, its rate-converted value and the currency rate together.
            // The instances are not stored.
            new AddNmbLocRate(NmbValue, NmbRateValue, NmbCurrencyRate, this);
            new AddNmbLocRate(NmbTrnct, NmbTrnctRate, NmbCurrencyRate, this);
            projectLocker = new ProjectLocker(xtrSearchData1, SrhAccount, this);
            // دائن أم مدين 
            isPayment = DatabaseValues.SingleBondIsPayment(OP_ID);
            // isPayment picks which pair of fields the amount and rate value are saved into.
            NmbValue.SaveInField = isPayment ? "dAEDgFTSYpN" : "EpQDglfOhXA";
            NmbRateValue.SaveInField = isPayment ? "GebDghuoIGE" : "asqDgLB4unK";
            SrhContraAccount.DefaultValue = DatabaseValues.BondDefaultAccount(OP_ID);
            // The contra-side defaults come from the design row read in OnFormWillBeLoad.
            SrhContraCostCenter.DefaultValue = Functions.CString(designReader["TypeDesignMRKID"]);
            SrhContraProject.DefaultValue = Functions.CString(designReader["TypeDesignPRID"]);
            SrhContraBranch.DefaultValue = Functions.CString(designReader["TypeDesignLID"]);
            Text = DatabaseValues.EntryName(OP_ID);
            // The pair of fields not chosen above is added as extra values of 0, so the other side
            // is still written.
            if (isPayment)
            {
                RtlAc.AddExtraNumberToSave("asqDgLB4unK", 0d);
                RtlAc.AddExtraNumberToSave("EpQDglfOhXA", 0d);
            }
            else
            {
                RtlAc.AddExtraNumberToSave("GebDghuoIGE", 0d);
                RtlAc.AddExtraNumberToSave("dAEDgFTSYpN", 0d);
            }

            AddSpecialValue("Yink", "IMSNOToGet");
            AddSpecialValue("IMSNOToGetTo", "BondPaymentSerial");
            AddSpecialValue("UmyWt8ZuD", "P5XwQXhOw", SrhAccount.Value, ValueColType.Number);
            AddSpecialValue("mMQf5kgU8", "bBDIiQDsF", SrhAccount.Value, ValueColType.Number);
            AddSpecialValue("Vaht3TK89", "DVSOPVvux");
            // Ties the cost center, project and branch searches to the account search. The contra
            // side gets the same three rule keys against the contra account.
            ControlDefaultValue addMethod = defaultValues.AddLocMethod(SrhAccount);
            addMethod.AddRule(SrhCostCenter, "b5SDgqiRVVp");
            addMethod.AddRule(xtrSearchData1, "H4mDgitYM7R");
            addMethod.AddRule(xtrSearchData3, "EF5DgGyWpWI");
            addMethod = defaultValues.AddLocMethod(SrhContraAccount);
            addMethod.AddRule(SrhContraCostCenter, "b5SDgqiRVVp");
            addMethod.AddRule(SrhContraProject, "H4mDgitYM7R");
            addMethod.AddRule(SrhContraBranch, "EF5DgGyWpWI");
            // The two fields are shown only when the design row's AccURAcc has text.
            NmbTrnct.Visible = NmbTrnctRate.Visible = !Functions.NoText(designReader["AccURAcc"]);
            // حماية البطاقة عن طريق المجموعة
            NmbBondNo.AllowSaveData = designReader.GetBoolean("EnableGroupEntriesSecurity");
            if (Dalratra.Classes.Database.UserProperties.Group.SeparateGroup == true)
                DataEntryMethods.PrepareFormWithGroupRules(this, SrhContraCostCenter, SrhContraProject, SrhContraBranch, null, SrhContraAccount);
            DataEntryMethods.CheckAndPrepareDataNumber(NmbBondNo, this, SrhContraCostCenter, SrhContraProject, SrhContraBranch);
        }

        private void OnFormWillBeLoad(object c, EventArgs e)
        {
            designReader = Functions.GetTBReader("DesignCas" + OP_ID + "", DataAccessingType.Local);
            // Moves to the first row; the handlers that follow read that row's columns.
            designReader.Read();
            SrhCostCenter.DefaultValue = Functions.CString(designReader["TypeDesignMRKID"]);
            printAfterInsert = designReader.GetBoolean("TypeDesignQPF1");
            printAfterUpdate = designReader.GetBoolean("TypeDesignQPF2");
            // The posted toggle gets the inverse of the design row's TypeDesignPost flag.
            ControlsLibraries.PrepareXtrPostedToggleButton(TglPosted, !(bool)designReader["TypeDesignPost"], this, CmbPostState);
            new RelatedBillButtonLocker(this, BtnRelatedBill, SrhCurrency, NmbCurrencyRate, NmbValue, SrhAccount);
            // When the lock setting for this entry type is above zero, the account search uses a
            // custom source, filtered by a leading separator character followed by OP_ID.
            if (Functions.GetNumber("CashHisaabsLocked" + OP_ID + "", DataAccessingType.Local) > 0d)
            {
                SrhAccount.CustomSearchSource = "SPGetCashAcounts";
                SrhAccount.SearchCondition = "،" + OP_ID + "";
            }

            ImgPicture.FileType = designReader.GetInt("MethodFile");
        }

        private void SrhAgent_ValueChanged(object c, EventArgs e)
        {
            // Returns without change while a new record is being set, while data is being shown,
            // or when no agent is chosen. The unconditional | operator still evaluates all three
            // parts.
            if (InSetNewRecord == true | InShowData == true | SrhAgent.IsEmpty)
                return;
            // Picking an agent replaces the account with that agent's account.
            SrhAccount.Value = DatabaseValues.AgentAccount(SrhAgent.Value);
        }

        private void OnBeforeDataDelete(object c, System.ComponentModel.CancelEventArgs e)
        {
            // A delete is checked against both accounts in the same way as a save, with the first
            // failure cancelling it.
            if ((e.Cancel == false))
                e.Cancel = !Dalratra.Classes.PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, NmbValue.Value, DtBondDate.Value);
            if ((e.Cancel == false))
                e.Cancel = !Dalratra.Classes.PublicMessages.ChangesAllowedForAccount(SrhContraAccount.Value, NmbValue.Value, DtBondDate.Value);
        }

        private void OnBeforeDataInsert(object c, System.ComponentModel.CancelEventArgs e)
        {
        }
    }
}
