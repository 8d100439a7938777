/*
 * Sets up the bill-types data-entry form: the constructor fills the combo boxes from fixed items
 * and active database rows, then attaches handlers to the base form's record events. Loading a
 * record refreshes the tree, starts a fresh EditResult and enables Save and Delete. A new record
 * clears the tree checks and disables those buttons and the type search. Insert and update both
 * save the bill selection and all data, and update also saves column values. Closing the form
 * reloads bills and runs the API-mission checks.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Customize;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.ViewData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmBillsTypes : FormDataEntryDalratra
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="FrmBillsTypes" /> class.
        /// </summary>
        public FrmBillsTypes()
        {
            InitializeComponent();

            this.SecurityType = global::SecurityType.ByAllow;
            
            SecurityCardName = Dalratra.Properties.Langs.Lang._0222;

            // The combos are filled, with their database reads, during construction and before any
            // event handler is attached.
            InitializeComboItems();

            DataCondition = Dalratra.Properties.Langs.Lang._0330;

            FormWillBeLoad += OnFormWillLoad;

            DataRecordLoaded += OnDataLoaded;
            DataRecordNew += OnNewRecord;
            DataUpdateSuccessfully += OnDataUpdated;
            DataInsertedSuccessfully += OnDataInserted;
            FormClosed += OnFormClosed;
            // The chained assignment gives MainOrderBy and TreeOrderBy the same ordering value.
            TypesTree.MainOrderBy = TypesTree.TreeOrderBy = Dalratra.Properties.Langs.Lang._0212;
        }

        private void InitializeComboItems()
        {
            ChoiceCombo.AddItem(-1, Dalratra.Properties.Langs.Lang._0202);
            ChoiceCombo.AddItem(1, Dalratra.Properties.Langs.Lang._0204);
            // Index 0 selects the first item added, the one with value -1.
            ChoiceCombo.SelectedIndex = 0;

            categoryCombo.DisplayMemberIsTerm = true;
            categoryCombo.LoadFromTable(Dalratra.Properties.Langs.Lang._0203, Dalratra.Properties.Langs.Lang._0166,
                                          Dalratra.Properties.Langs.Lang._0221);

            subCategoryCombo.DisplayMemberIsTerm = true;
            subCategoryCombo.LoadFromTable(Dalratra.Properties.Langs.Lang._0208, Dalratra.Properties.Langs.Lang._0166,
                                          Dalratra.Properties.Langs.Lang._0207);

            typeCombo.DisplayMemberIsTerm = true;
            typeCombo.LoadFromTable(Dalratra.Properties.Langs.Lang._0208, Dalratra.Properties.Langs.Lang._0166,
                                    Dalratra.Properties.Langs.Lang._0207);

            costPriceCombo.DisplayMemberIsTerm = true;
            costPriceCombo.LoadFromTable(Dalratra.Properties.Langs.Lang._0208, Dalratra.Properties.Langs.Lang._0166,
                                        Dalratra.Properties.Langs.Lang._0207);
            // The default comes from the database-wide unified cost price, cast to int.
            costPriceCombo.DefaultValue = (int)DatabaseProperties.UnifiedCostPrice;
            // The combo stays on the form only when UnifiedCostPrice cast to byte is 0. The second
            // test can only be true at 255, which is already nonzero, so any nonzero value removes
            // the combo from its parent's controls.
            if ((byte)DatabaseProperties.UnifiedCostPrice != 0 || (byte)DatabaseProperties.UnifiedCostPrice >= 255)
                costPriceCombo.Parent.Controls.Remove(costPriceCombo);

            StateCombo.AddItem(-1, Dalratra.Properties.Langs.Lang._0198);
            StateCombo.AddItem(0, Dalratra.Properties.Langs.Lang._0017);
            StateCombo.AddItem(1, Dalratra.Properties.Langs.Lang._0018);
            StateCombo.AddItem(2, Dalratra.Properties.Langs.Lang._0019);
            StateCombo.AddItem(3, Dalratra.Properties.Langs.Lang._0020);
            StateCombo.AddItem(4, Dalratra.Properties.Langs.Lang._0539);
            // Index 3 selects the fourth item, whose value is 2.
            StateCombo.SelectedIndex = 3;

            // The first entry has a null value, so choosing it stores no currency id.
            accountCombo.AddItem(null, ProgramLanguage.Term(Dalratra.Properties.Langs.Lang._0017));
            // Each active row of tbl_Currency adds one item, with the row's id as the value and
            // its Name as the text.
            TBReader rd =
                Functions.GetTBReader("tbl_Currency", DataAccessingType.OnlyActive);
            while (rd.Read()) accountCombo.AddItem(rd["id"], rd.GetString("Name"), null);
            accountCombo.SelectedIndex = 0;

            DataComboOne.AddItem(0, Dalratra.Properties.Langs.Lang._0017);
            DataComboOne.AddItem(1, Dalratra.Properties.Langs.Lang._0201);
            DataComboOne.AddItem(2, Dalratra.Properties.Langs.Lang._0199);
            DataComboOne.AddItem(3, Dalratra.Properties.Langs.Lang._0276);
            DataComboOne.SelectedIndex = 0;

            ModeCombo.AddItem(0, Dalratra.Properties.Langs.Lang._0017);
            ModeCombo.AddItem(1, Dalratra.Properties.Langs.Lang._0191);
            ModeCombo.AddItem(2, Dalratra.Properties.Langs.Lang._0190);
            ModeCombo.SelectedIndex = 0;

            ownerCombo.AddItem(0, Dalratra.Properties.Langs.Lang._0017);
            TBReader rd0 = Functions.GetTBReader("tbl_AccountantBillsGroups",
                                                 DataAccessingType.OnlyActive);
            // ProgramLanguage.IsSecondLang reverses the column order passed to IsNull, so
            // SecondLangName comes first when that flag is set.
            while (rd0.Read())
                ownerCombo.AddItem(rd0[Dalratra.Properties.Langs.Lang._0166],
                    Functions.CString(ProgramLanguage.IsSecondLang
                                          ? rd0.IsNull("SecondLangName", "Name")
                                          : rd0.IsNull("Name", "SecondLangName")), null);
            ownerCombo.SelectedIndex = 0;

            // The combo is disabled after it is filled, so it shows its selection but the user
            // cannot change it.
            ownerCombo.Enabled = false;
        }

        private void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            // After the form closes, bills are reloaded and the API-mission checks run, so the
            // rest of the program sees the changes made here.
            DatabaseOperations.LoadBills();
            DatabaseVoids.AutoCheckForAPIMissions(true);
            DatabaseValues.WaintingAPIMissions();
        }

        private void AddDetailsControl(ObdavoGroupBox c)
        {
            var controlAccountsName = new Details01Control();
            controlAccountsName.PrepareMe();
            // The double cast goes through object to reach DsnObdavoGroupBox; it throws
            // InvalidCastException at runtime if c is a different type.
            controlAccountsName.GuideToggle = ((DsnObdavoGroupBox)(object)c).MyButtom;
            controlAccountsName.TxName.Text = c.Text;
            c.Controls.Add(controlAccountsName);
            // Docking to Fill makes the details control take up the whole group box it was just
            // added to.
            controlAccountsName.Dock = DockStyle.Fill;
        }

        private void SetToggleButtonText(SpToggleButton c)
        {
            // The text is the enum member's name, produced by ToString.
            c.Text = SpButtonsIcons.ShowCardDetails.ToString();
        }

        private void OnDataInserted(object sender, EventArgs e)
        {
            SaveBillsSelection();
            SaveAllData();
        }

        private void OnDataUpdated(object sender, EventArgs e)
        {
            // On update, SaveColumnValues runs between the selection save and the full save. An
            // insert skips this step.
            SaveBillsSelection();
            SaveColumnValues();
            SaveAllData();
        }

        private void SaveColumnValues()
        {
            // EditResult is the object that OnDataLoaded creates fresh for each loaded record.
            DataEntryMethods.SaveColumndValues(EditResult, CurrentGuide);
        }

        private void OnNewRecord(object sender, EventArgs e)
        {
            ClearTreeChecks();
            // Index 4 is the fifth StateCombo item, whose value is 3.
            StateCombo.SelectedIndex = 4;
            TypeSearch.Enabled = false;
            // Save and Delete stay disabled for a new record and are re-enabled only when a record
            // loads.
            saveButton.Enabled = false;
            deleteButton.Enabled = false;
        }

        private void OnDataLoaded(object sender, EventArgs e)
        {
            LoadTreeData();
            // A new EditResult with BoolValue false on every load keeps the previous record's
            // state out of the next column save.
            EditResult = new BoolAnd5StringsInt();
            EditResult.BoolValue = false;

            saveButton.Enabled = true;
            deleteButton.Enabled = true;
            ShowAllData();
        }

        private void OnFormWillLoad(object sender, EventArgs e)
        {
            // The grid columns are added when the form is about to load, not in the constructor.
            AddGridColumns();
        }

        private void AddGridColumns()
        {
            StudentProStuBeh_GridData.AddSearchColumn(Dalratra.Properties.Langs.Lang._0172,
                                         Dalratra.Properties.Langs.Lang._0029, true, ICardType.BillsTypes);

            var items = new List<TowStringsValue>();
            // The grid's filter items use string values "-1", "1" and "2", while ChoiceCombo uses
            // the integers -1 and 1.
            items.Add(new TowStringsValue("-1", Term(Dalratra.Properties.Langs.Lang._0017)));
            items.Add(new TowStringsValue("1", Term(Dalratra.Properties.Langs.Lang._0204)));
            items.Add(new TowStringsValue("2", Term(Dalratra.Properties.Langs.Lang._0202)));
            XtrGridTools.AddComo(StudentProStuBeh_GridData, Dalratra.Properties.Langs.Lang._0198,
                                 Dalratra.Properties.Langs.Lang._0166, 100, items, false);


            StudentProStuBeh_GridData.AddBoolean(Dalratra.Properties.Langs.Lang._0181, Dalratra.Properties.Langs.Lang._0182);
        }

        private void OnPanelExpand(object sender, EventArgs e)
        {
            AnderControlOne.IsExpand = true;
            PopulateChoices();
            // The default currency is set only when the panel expands, after the choices are
            // populated. defaultsApplied then records that this has happened.
            currencySearch.DefaultValue = DatabaseProperties.DefaultCurrency;
            defaultsApplied = true;
        }

        private void OnIdleEvent(object sender, EventArgs e)
        {
        }
    }
}
