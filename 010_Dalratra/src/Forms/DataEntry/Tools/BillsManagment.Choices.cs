/*
 * Sets up the check-list choices of the bills management form, handles check changes in them and
 * deletes a bill's formation rows on request. PopulateChoices fills primaryChoices and the
 * currency and status list checkboxTabs, copies the primary items into upDownChoices and hooks the
 * check handlers. The secondary handler keeps two currency pairs from being checked together,
 * using the shared isLoaded flag as a reentrancy guard. OnFormLoad2 runs the setup, loading combo
 * sources before the choices are built.
 */
namespace Dalratra.Forms.DataEntry.Tools
{ 
    using System;
    using System.Globalization;
    using Dalratra.Controls.Explorer;
    using System.Windows.Forms;
    using Dalratra.Controls.EnterData;
    using Dalratra.Forms.InheritsXtra.RelatedClasses;
    using Dalratra.Classes;
    using Dalratra.Forms.Tools;
    using Dalratra.Forms.Inherits;

    public partial class BillsManagment : FormDataEntry  
    {
        /// <summary>
        /// Items are registered by key, so the handlers and the indexers below find them by those
        /// keys.
        /// </summary>
        private void PopulateChoices()
        {
            primaryChoices.AddChoice("Bill", "بيل صرف", true);
            primaryChoices.AddChoice("Rec", "Rec", true);
            primaryChoices.AddChoice("Pay", "سند صرف", false);
            primaryChoices.AddChoice("McRe", "حركة مكائن", true);
            primaryChoices.AddChoice("Po", "Po", true);
            primaryChoices.AddChoice("Trial", "قيد يومية", true);
            primaryChoices.AddChoice("Salary", "تحليل مرتب", false);
            primaryChoices.AddChoice("Loan", "قرض", false);
            primaryChoices.AddChoice("MinPrice", "سعر ادنى", false);
            primaryChoices.AddChoice("TrialIn", "رصيد اول المده", false);
            primaryChoices.AddChoice("SendMail", "صف البريد", false);
            primaryChoices.AddChoice("DataChange", "تعديل بيان", false);
            primaryChoices.AddChoice("Appointment", "مواعيد", false);
            primaryChoices.AddChoice("PoMrp", "امر تشغيل", false);
            primaryChoices.AddChoice("Task", "مهام وزمن تنفيذ", false);
            primaryChoices.AddChoice("plan", "خطة", false);
            primaryChoices.AddChoice("AdDeduction", "قرار اداري", false);
            primaryChoices.AddChoice("insuranceClient", "بوليصة تأمين", false);
            primaryChoices.AddChoices("");
            primaryChoices.AddChoice("Damages", "استراد تالف", false);
            primaryChoices.AddChoice("Custody", "امانة", false);
            primaryChoices.AddChoice("Loan", "قرض", false);
            primaryChoices.AddChoice("downPayment", "سلفة نثرية", true);
            // From here on, any check change in the primary list runs OnPrimaryItemChecked,
            // including changes to the items added after this line.
            primaryChoices.MyView.ItemChecked += new ItemCheckedEventHandler(OnPrimaryItemChecked);
            primaryChoices.AddChoice("OrgGroup", "هيكل تنظيمي", true);
            primaryChoices.AddChoice("source", "مصدر خطر", false);
            primaryChoices.AddChoice("danger", "خطر", false);
            primaryChoices.AddChoice("HR_NEWSPAPER", "جريدة", false);
            primaryChoices.AddChoice("Survey", "استطلاع", false);
            primaryChoices.AddChoice("Request", "طلب و ملاحظة", false);
            primaryChoices.AddChoice("TaskRecurrence", "TaskRecurrence", false);
            primaryChoices.AddChoice("Meeting", "Meeting", false);
            primaryChoices.AddChoice("Ticket", "Ticket", false);
            primaryChoices.AddChoice("Reference", "Reference", false);
            primaryChoices.AddChoice("dataSource", "dataSource", false);
            primaryChoices.AddChoice("OrderTransfer", "حركة اوامر البيع", false);
            primaryChoices.AddChoice("Option36", "Option36", false);

            checkboxTabs.AddChoice("EGP", "جنيه مصري", false);
            checkboxTabs.AddChoice("USD", "دولار امريكي", false);
            checkboxTabs.AddChoice("SAR", "ريال سعودي", false);
            checkboxTabs.AddChoice("KWD", "دينار كويتي", false);
            checkboxTabs.AddChoice("AED", "درهم اماراتي", false);
            checkboxTabs.AddChoice("LYD", "دينار ليبى", false);
            checkboxTabs.AddChoice("QAR", "ريال قطرى", false);
            checkboxTabs.AddChoice("BHD", "دينار بحريني", false);
            checkboxTabs.AddChoice("OMR", "ريال عماني", false);
            checkboxTabs.AddChoice("RUB", "روبل", false);
            checkboxTabs.AddChoice("EUR", "يورو", false);
            checkboxTabs.AddChoice("YER", "ريال يمني", false);
            checkboxTabs.AddChoice("GBP", "جنيه استرليني", false);
            checkboxTabs.AddChoice("LBP", "ليرة لبنانية", false);
            checkboxTabs.AddChoice("UGX", "شلن اوغندي", false);
            checkboxTabs.AddChoice("Newcur", "عملة جديدة", false);
            checkboxTabs.AddChoice("JOD", "دينار اردني", true);
            checkboxTabs.AddChoice("SDG", "جنيه سوداني", true);
            checkboxTabs.AddChoice("SEK", "كرونة سويدية", true);
            checkboxTabs.AddChoice("Posted", "مرحلة", true);
            checkboxTabs.AddChoice("Option21", "Option21", true);
            checkboxTabs.AddChoice("Option22", "Option22", true);
            // The first column's width comes from EditWays.ManyItems once every secondary item has
            // been added.
            checkboxTabs.MyView.Columns[0].Width = EditWays.ManyItems(this);
            
            // Runs after the last primary choice is added, so upDownChoices gets the full primary
            // list.
            upDownChoices.CopyItems(primaryChoices.MyView);

            // Hooked only after all currency items exist, so the handler's key lookups run against
            // the complete list.
            checkboxTabs.MyView.ItemChecked += new ItemCheckedEventHandler(OnSecondaryItemChecked);
        }
        /// <summary>
        /// Makes KWD and USD exclusive, and AED and SAR likewise: checking one side unchecks the
        /// other, and unchecking does nothing. For example, checking USD while KWD is checked
        /// clears KWD.
        /// </summary>
        private void OnSecondaryItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // Unchecking the partner item raises ItemChecked again; the flag makes that nested
            // call return at once instead of running the switch again.
            if (isLoaded)
                return;

            // Set before any Checked assignment below and cleared only after the switch, so every
            // nested event in between is ignored.
            isLoaded = true;
            switch (e.Item.Name)
            {
                case "KWD":
                    if (e.Item.Checked)
                        checkboxTabs["USD"].Checked = false;
                    break;
                case "USD":
                    if (e.Item.Checked)
                        if (checkboxTabs.MyView.Items.IndexOfKey("KWD") > -1)
                            checkboxTabs["KWD"].Checked = false;
                    break;
                case "AED":
                    if (e.Item.Checked)
                        checkboxTabs["SAR"].Checked = false;
                    break;
                case "SAR":
                    if (e.Item.Checked)
                        if (checkboxTabs.MyView.Items.IndexOfKey("AED") > -1)
                            checkboxTabs["AED"].Checked = false;
                    break;
            }

            isLoaded = false;
        }


        
        /// <summary>
        /// Whenever any primary item's check state changes, including Bill's own, the Bill item is
        /// set back to checked.
        /// </summary>
        private void OnPrimaryItemChecked(object sender, ItemCheckedEventArgs e)
        {
            primaryChoices.MyView.Items["Bill"].Checked = true;
        }

        private void OnIdleEvent(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Reloads the bills through DatabaseOperations when the attached form closes.
        /// </summary>
        private void OnFormClosedReloadBills(object sender, FormClosedEventArgs e)
        {
            Classes.DatabaseOperations.LoadBills();
        }

        private void OnGuideExecuted(object sender, EventArgs e)
        {
            // Parses the current guide as a decimal with the invariant culture, so "15" gives 15
            // whatever the user's locale is.
            decimal billCode = Convert.ToDecimal(CurrentGuide, CultureInfo.InvariantCulture);
            // With billCode 15 the statement becomes "delete from BillsFormation where BillCode =
            // 15". The invariant formatting keeps a dot as the decimal separator in the SQL text.
            Functions.ExcuteThis("delete from BillsFormation where BillCode = " + billCode.ToString(CultureInfo.InvariantCulture) + "");
            
            // The bills are reloaded after the delete, so the reload sees the removed rows, and
            // the column values are saved after that.
            ReloadBills();
            SaveColumnValues();
        }
        private void SaveColumnValues()
        {
            // Saves the values under columnSaveKey for the current guide.
            DataEntryMethods.SaveColumndValues(columnSaveKey, CurrentGuide);
        }

        private void OnFormLoad2(object sender, EventArgs e)
        {
            // Combo sources are loaded before the choices are built.
            LoadComboSources();

            PopulateChoices();
            // The validation handler is attached last, so index changes made while the combo
            // sources load do not run it.
            PaymentMethodCombo.SelectedIndexChanged += new EventHandler(ValidateGroupSelection);
        }
    }    
}
