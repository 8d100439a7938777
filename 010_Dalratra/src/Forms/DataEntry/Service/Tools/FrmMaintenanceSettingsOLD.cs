/*
 * Loads the maintenance job settings from Classes.Jobs.Maintenance.Properties into the dialog's
 * controls and writes them back when OK is pressed. On load, the lookup items are bound to the
 * combo before any values are filled in. OK saves only when DataNotReady returns false and then
 * closes the form, while Cancel closes it without writing anything.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Xtra.Enums;

namespace Dalratra.Forms.DataEntry.Service.Tools
{
    public partial class FrmMaintenanceSettingsOLD : Controls.Forms.XtrForm
    {
        public FrmMaintenanceSettingsOLD()
        {
            InitializeComponent();
            // Replaces any inherited context menu with an empty one.
            this.ContextMenuStrip = new ContextMenuStrip();
        }
        
        private void GetLookupItems()
        {
            DataTable LookupItems = Functions.GetTable(LookupPreSetMsg.LookupItems, DataAccessingType.Default);
            // The display column depends on the language: DESCA is used when the second language
            // is active, otherwise DESCE; the ID column is the stored value in both cases.
            if (ProgramLanguage.IsSecondLang) this.cmbFixingItems.DisplayMember = "DESCA";
            else this.cmbFixingItems.DisplayMember = "DESCE";
            this.cmbFixingItems.ValueMember = "ID";
            this.cmbFixingItems.LoadFromSource = LookupItems;

        }
        private void btnCancel_Click(object sender, EventArgs e) //  On Cancel
        {
            this.Close();
        }
        private void btnOK_Click(object sender, EventArgs e) //  On OK
        {
            // The form stays open when SaveSettings returns false, so the entered values are kept
            // for correction.
            if (SaveSettings()) this.Close();
        }
        private bool SaveSettings()
        {
            // When this check fails, no property is written; otherwise every setting is assigned
            // in turn.
            if (DataNotReady()) return false;
            Classes.Jobs.Maintenance.Properties.AutoGenerateBill = this.chkAutoGenerateBill.Checked;
            Classes.Jobs.Maintenance.Properties.CashAccount = this.srhCashAccount.Value;
            Classes.Jobs.Maintenance.Properties.FeesAccount = this.srhFeesAccount.Value;
            Classes.Jobs.Maintenance.Properties.ProfitAccount = this.srhProfitAccount.Value;
            
            // The combo value is converted through Functions.CString before it is stored as the
            // setting.
            Classes.Jobs.Maintenance.Properties.BillOfFixingItems = Functions.CString(this.cmbFixingItems.Value);
            Classes.Jobs.Maintenance.Properties.DefaultItemsStore = this.srhItemsStore.Value;
            Classes.Jobs.Maintenance.Properties.DefaultCurrency1 = this.SrhCurrency.Value;
            Classes.Jobs.Maintenance.Properties.DefaultReceiver = this.srhReceiver.Value;
            Classes.Jobs.Maintenance.Properties.OperationsTemplate = this.srhOperationsTemplate.Value;
            return true;
        }
        private void FillDataInForm()
        {
            this.chkAutoGenerateBill.Checked = Classes.Jobs.Maintenance.Properties.AutoGenerateBill;
            this.srhCashAccount.Value = Classes.Jobs.Maintenance.Properties.CashAccount;
            this.srhFeesAccount.Value = Classes.Jobs.Maintenance.Properties.FeesAccount;
            this.srhProfitAccount.Value = Classes.Jobs.Maintenance.Properties.ProfitAccount;
            
            this.srhItemsStore.Value = Classes.Jobs.Maintenance.Properties.DefaultItemsStore; 
            this.SrhCurrency.Value = Classes.Jobs.Maintenance.Properties.DefaultCurrency1; 
            this.srhReceiver.Value = Classes.Jobs.Maintenance.Properties.DefaultReceiver; 
            this.srhOperationsTemplate.Value = Classes.Jobs.Maintenance.Properties.OperationsTemplate;

            string ItemsValues = Classes.Jobs.Maintenance.Properties.BillOfFixingItems;
            // The stored value is applied only when it is longer than five characters; a value of
            // five characters or fewer leaves the combo as it was.
            if (ItemsValues.Length > 5) this.cmbFixingItems.Value = ItemsValues;
        }
        private void FrmMaintenanceSettingsOLD_FormLoaded(object sender, System.EventArgs e) //  On Form Loaded
        {
            // Lookup items are bound first, so the combo already has its source when
            // FillDataInForm assigns its value.
            this.GetLookupItems();
            this.FillDataInForm();
        }
    }
}
