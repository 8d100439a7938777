/*
 * Sets up the note-paper data-entry form. The constructor builds the controls and subscribes the
 * handlers, and the choice lists and combo data are filled later, when FormLoaded fires. Before an
 * update, a check counts active rows in related store tables for the current record and cancels
 * the save with a message when linked rows exist. Two search fields refill each other when one is
 * cleared. The checked feature choices decide which search field is required and whether TypeCombo
 * is read-only, and that logic reads FeatureChoices by key, so it relies on LoadChoices having
 * added those keys first.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{

    public partial class NotePaperAdministration : FormDataEntryDalratra
    {

        /// <summary>
        /// Only registers handlers here: the lists are filled in OnFormLoaded, and the
        /// FeatureChoices item handler is attached only when Load fires.
        /// </summary>
        public NotePaperAdministration()
        {
            components = null;
            InitializeControls();
            KeysToSave["722702846"] = "5B85B590-6533-488D-9A3F-526AC5105C72";
            SecurityType = SecurityType.ByAllow;
            // These two subscriptions work as a pair: whichever field is emptied takes the other
            // field's value.
            searchTo.ValueChanged += OnSearchToChanged;
            accountSearch.ValueChanged += OnSearchFromChanged;
            BeforeDataUpdate += OnBeforeDataUpdate;
            FormLoaded += OnFormLoaded;
            this.Load += WireFeatureChoices;
            DataRecordLoaded += OnDataRecordLoaded;
        }

        /// <summary>
        /// Runs the feature logic with null arguments so that the required flags match the checked
        /// features of the record that was just loaded.
        /// </summary>
        private void OnDataRecordLoaded(object sender, EventArgs e)
        {
            OnFeatureItemChecked(null, null);
        }

        private void WireFeatureChoices(object sender, EventArgs e)
        {
            FeatureChoices.ItemChecked += OnFeatureItemChecked;
        }

        private void OnFormLoaded(object sender, EventArgs e)
        {
            LoadChoices();
        }

        private void OnBeforeDataUpdate(object sender, CancelEventArgs e)
        {
            // GetRecordCount mode returns the number of matching rows. The nested checks run only
            // when that count differs from CategoryCombo.SelectedIndex. For example, a count of 0
            // with index 0 skips them, while a count of 2 with index 1 runs them.
            if (Functions.GetNumber("SELECT * FROM ProductMaterialStoreDetails WHERE NotePaperID=" + CurrentGuide + " AND Active=1", DataAccessingType.GetRecordCount) != CategoryCombo.SelectedIndex)
            {
                // The documents table is checked first, and the details table only when the
                // documents table has no active rows. Either hit shows the same message and sets
                // e.Cancel, which stops the update; otherwise the update goes ahead.
                if (Functions.GetNumber("SELECT * FROM ProductMaterialStoreDocuments WHERE NotePaperID=" + CurrentGuide + " AND Active=1", DataAccessingType.GetRecordCount) > 0d)
                {
                    Functions.MsgBox("این کاغذ سند مالی فعال دارد بنابراین امکان حذف آن وجود ندارد");
                    e.Cancel = true;
                }
                else if (Functions.GetNumber("SELECT * FROM ProductStoreDocumentDetails WHERE NotePaperID=" + CurrentGuide + " AND Active=1", DataAccessingType.GetRecordCount) > 0d)
                {
                    Functions.MsgBox("این کاغذ سند مالی فعال دارد بنابراین امکان حذف آن وجود ندارد");
                    e.Cancel = true;
                }
            }
        }

        private void OnSearchFromChanged(object sender, EventArgs e)
        {
            // Convert.ToString turns a null value into an empty string, so a null accountSearch
            // value also counts as cleared and is refilled from searchTo.
            if (Convert.ToString(accountSearch.Value).Length == 0)
                accountSearch.Value = searchTo.Value;
        }

        private void OnSearchToChanged(object sender, EventArgs e)
        {
            // Mirror of the handler above: an empty searchTo takes accountSearch's value.
            if (Convert.ToString(searchTo.Value).Length == 0)
                searchTo.Value = accountSearch.Value;
        }

        private void OnFeatureItemChecked(object sender, ItemCheckedEventArgs e)
        {
            // e is null when this is called from OnDataRecordLoaded, which skips the per-item part
            // and only recomputes the required flags below.
            if (e != null)
            {
                string itemKey = e.Item.Name;
                if (itemKey != null)
                {
                    if (itemKey == "AcceptManually")
                    {
                        // Checking AcceptManually makes TypeCombo read-only, and unchecking it
                        // makes TypeCombo editable again. Other item names leave TypeCombo
                        // unchanged.
                        TypeCombo.IsDataReadOnly = e.Item.Checked;
                    }
                }
            }

            // Example: with CellNo checked, ShowControlsUnder unchecked and ShowControlsAbove
            // checked, accountSearch becomes required and searchTo does not. With CellNo
            // unchecked, neither field is required.
            accountSearch.IsNeeded = FeatureChoices["CellNo"].Checked && !FeatureChoices["ShowControlsUnder"].Checked;
            searchTo.IsNeeded = FeatureChoices["CellNo"].Checked && !FeatureChoices["ShowControlsAbove"].Checked;
        }

        /// <summary>
        /// The keys added here are the ones read by name in OnFeatureItemChecked, so renaming a key
        /// also means changing that lookup.
        /// </summary>
        private void LoadChoices()
        {
            ModeChoices.AddChoice("GoTo", "برو به", true);
            ModeChoices.AddChoice("Complete", "تکمیلی", true);
            ModeChoices.AddChoice("Product_ProductStoreDocuments", "اسناد مالیِ انبارِ محصولات", true);
            ModeChoices.AddChoice("Report_NotePaperSerialBreakDown", "کاربرگ تفکیک سریال کاغذ", false);
            ModeChoices.AddChoice("Form_NotePaperDetails", "Form_NotePaperDetails", true);
            ModeChoices.AddChoice("Form_AssignMaterialToNotePaper", "تخصیص ماده به کاغذ", false);
            ModeChoices.AddChoice("Form_ReadyCircleSignPapers", "صف حلقه های آماده به حکاکی", true);
            ModeChoices.AddChoice("QuickPrint", "پرینت فوری", true);
            ModeChoices.AddChoice("PrintLabel", "چاپ برچسب", true);
            ModeChoices.AddChoice("Form_PackageLabelDesigner", "Form_PackageLabelDesigner", true);
            ModeChoices.AddChoice("Form_PackageLabels", "Form_PackageLabels", false);
            ModeChoices.AddChoice("برو به", "نمایش تیتر اول", false);
            ModeChoices.AddChoice("تکمیلی", "نمایش توضیحات", false);
            ModeChoices.AddChoice("Accept_Autoincrement_Wage", "تان تنخواهی", false);
            ModeChoices.AddChoice("Choice15", "Choice 15", false);
            FeatureChoices.AddChoice("SupportsUnique", "پشتیبانی از سریال تکمیلی", false);
            FeatureChoices.AddChoice("ShowControlsUnder", "بالای فرم بودن کنترلهای قشر بندی فرم حکاکی", false);
            FeatureChoices.AddChoice("ShowControlsAbove", "زیر فرم بودن کنترلهای قشر بندی فرم حکاکی", false);
            FeatureChoices.AddChoice("HasWage", "تن تنخواهی", false);
            FeatureChoices.AddChoice("AddZeroToSerial", "افزودن صفر به سریال", false);
            FeatureChoices.AddChoice("StoneColoring", "رنگ آمیزی نگین", false);
            FeatureChoices.AddChoice("CellNo", "سریال دستی", true);
            FeatureChoices.AddChoice("HasReservation", "امکان رزرو سریال", false);
            FeatureChoices.AddChoice("UsedInMainKeyword", "درج رنگ سنگ در فهرست حکاکی ", false);
            FeatureChoices.AddChoice("IsReception", "امکان پذیرش", true);
            FeatureChoices.AddChoice("UsedInMainKeyword2", "درج رنگ سنگ در برچسب ", true);
            FeatureChoices.AddChoice("ShowStonesTableUnderFirmware", "زیرِ فرمِ حکاکی بودنِ جدولِ سنگها", true);
            FeatureChoices.AddChoice("ShowStonesTableAboveFirmware", "بالایِ فرمِ حکاکی بودنِ جدولِ سنگها", true);
            FeatureChoices.AddChoice("ShowTotalWageUnderFirmware", "زیرِ فرمِ حکاکی بودنِ جدولِ جمعِ تن تنخواه ها", true);
            FeatureChoices.AddChoice("ShowTotalWageAboveFirmware", "بالایِ فرمِ حکاکی بودنِ جدولِ جمعِ تن تنخواه ها", true);
            FeatureChoices.AddChoice("Choice16", "Choice 16", true);
            FeatureChoices.AddChoice("Choice17", "Choice 17", true);
            FeatureChoices.AddChoice("Choice18", "Choice 18", false);
            FeatureChoices.AddChoice("Choice19", "Choice 19", false);
            // Item ids 0 to 2 match the combo's positions, and its SelectedIndex is what
            // OnBeforeDataUpdate compares against the count of active detail rows.
            CategoryCombo.AddItem(0, Translator.Term("SeriesCategory"));
            CategoryCombo.AddItem(1, Translator.Term("Independent"));
            CategoryCombo.AddItem(2, Translator.Term("Self-ordered"));
            // Each lookup table has an int ID column and a string Category column. Rows are added
            // as (ID, text) in column order, and the two field settings below bind the combo's
            // value to ID and its shown text to Category.
            var typeTable = new DataTable();
            typeTable.Columns.Add("ID", typeof(int));
            typeTable.Columns.Add("Category", typeof(string));
            var typeRows = typeTable.Rows;
            typeRows.Add(0, Translator.Term("TransferElements"));
            typeRows = typeTable.Rows;
            typeRows.Add(1, Translator.Term("ScannerNumberingGroup"));
            TypeCombo.DataSource = typeTable;
            TypeCombo.DataValueField = "ID";
            TypeCombo.DataNameField = "Category";
            // Sets the default value of the currency search to the database's default currency.
            currencySearch.DefaultValue = DatabaseProperties.DefaultCurrency;
            var itemTable = new DataTable();
            itemTable.Columns.Add("ID", typeof(int));
            itemTable.Columns.Add("Category", typeof(string));
            var itemRows = itemTable.Rows;
            itemRows.Add(0, Translator.Term("ScannerNumberingGroupCategory"));
            itemRows = itemTable.Rows;
            itemRows.Add(1, Translator.Term("InputProgram"));
            itemRows = itemTable.Rows;
            itemRows.Add(2, Translator.Term("Directgraf4504"));
            itemRows = itemTable.Rows;
            itemRows.Add(3, Translator.Term("Directgraf7000"));
            ItemCombo.DataSource = itemTable;
            ItemCombo.DataValueField = "ID";
            ItemCombo.DataNameField = "Category";
            // Subscribed only after the data source and field names are set, so the handler is not
            // attached until the combo is fully bound.
            ItemCombo.ValueChanged += UpdateDetailsGroupEnabled;
            var outputTable = new DataTable();
            outputTable.Columns.Add("ID", typeof(int));
            outputTable.Columns.Add("Category", typeof(string));
            var outputRows = outputTable.Rows;
            outputRows.Add(0, Translator.Term("OutputSerialCategory"));
            outputRows = outputTable.Rows;
            outputRows.Add(1, Translator.Term("ConversionOutputCategory"));
            outputRows = outputTable.Rows;
            outputRows.Add(2, Translator.Term("RFIDCode"));
            branchCombo.DataSource = outputTable;
            // Copy gives detailCombo its own table with the same columns and rows, so the two
            // combos do not bind to one shared DataTable instance.
            detailCombo.DataSource = outputTable.Copy();
            branchCombo.DataValueField = "ID";
            detailCombo.DataValueField = "ID";
            branchCombo.DataNameField = "Category";
            detailCombo.DataNameField = "Category";
            // The last step opens the expand panel in its expanded state.
            expandPanel.IsExpand = true;
        }
    }
}
