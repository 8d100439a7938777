using System;
using System.Collections.Generic;
using System.Windows.Forms;


namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class BillsManagment : Dalratra.Forms.Inherits.FormDataEntry
    {
        #region Windows Form Designer generated code

        ///<summary>Required method for Designer support - do not modify</summary>
        private void InitializeComponent()
        {
            this.explorerTree = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.primaryChoices = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.checkboxTabs = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.upDownChoices = new Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes();
            this.nameInput = new Dalratra.Controls.EnterData.EnterTextData();
            this.refNoInput = new Dalratra.Controls.EnterData.EnterTextData();
            this.BillTypeCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.costCenterSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.addStoreSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.opponentAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.otherAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.otherAccountDueSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.cashAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.cashIncomeSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.cashOutcomeSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ProviderCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.supplierAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.notesSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.ServiceCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.customerAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.amountInput = new Dalratra.Controls.EnterData.EnterNumberData();
            this.priceDiscountTypeCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.collectionCenterSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.refDataInput = new Dalratra.Controls.EnterData.EnterTextData();
            this.PaymentMethodCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.expNoteSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.searchInput = new Dalratra.Controls.EnterData.EnterBySearch();
            this.detailsGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.CurrencyCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.secondSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.firstSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.activeCheckBox = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.ciAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.cdAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.cdAccountRLSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.rdAccountSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.rdAccountRLSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.PeriodCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.optionsPanel = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerTree)).BeginInit();
            this.explorerTree.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.primaryChoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkboxTabs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownChoices)).BeginInit();
            this.detailsGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.activeCheckBox);
            this.obdavoPanel1.Controls.Add(this.detailsGroup);
            this.obdavoPanel1.Controls.Add(this.searchInput);
            this.obdavoPanel1.Controls.Add(this.refDataInput);
            this.obdavoPanel1.Controls.Add(this.collectionCenterSearch);
            this.obdavoPanel1.Controls.Add(this.PeriodCombo);
            this.obdavoPanel1.Controls.Add(this.priceDiscountTypeCombo);
            this.obdavoPanel1.Controls.Add(this.amountInput);
            this.obdavoPanel1.Controls.Add(this.customerAccountSearch);
            this.obdavoPanel1.Controls.Add(this.supplierAccountSearch);
            this.obdavoPanel1.Controls.Add(this.ProviderCombo);
            this.obdavoPanel1.Controls.Add(this.cashOutcomeSearch);
            this.obdavoPanel1.Controls.Add(this.cashIncomeSearch);
            this.obdavoPanel1.Controls.Add(this.cashAccountSearch);
            this.obdavoPanel1.Controls.Add(this.otherAccountDueSearch);
            this.obdavoPanel1.Controls.Add(this.otherAccountSearch);
            this.obdavoPanel1.Controls.Add(this.opponentAccountSearch);
            this.obdavoPanel1.Controls.Add(this.addStoreSearch);
            this.obdavoPanel1.Controls.Add(this.rdAccountRLSearch);
            this.obdavoPanel1.Controls.Add(this.rdAccountSearch);
            this.obdavoPanel1.Controls.Add(this.cdAccountRLSearch);
            this.obdavoPanel1.Controls.Add(this.cdAccountSearch);
            this.obdavoPanel1.Controls.Add(this.ciAccountSearch);
            this.obdavoPanel1.Controls.Add(this.expNoteSearch);
            this.obdavoPanel1.Controls.Add(this.notesSearch);
            this.obdavoPanel1.Controls.Add(this.costCenterSearch);
            this.obdavoPanel1.Controls.Add(this.PaymentMethodCombo);
            this.obdavoPanel1.Controls.Add(this.ServiceCombo);
            this.obdavoPanel1.Controls.Add(this.BillTypeCombo);
            this.obdavoPanel1.Controls.Add(this.refNoInput);
            this.obdavoPanel1.Controls.Add(this.explorerTree);
            this.obdavoPanel1.Controls.Add(this.nameInput);
            this.obdavoPanel1.Controls.Add(this.optionsPanel);
            this.obdavoPanel1.Size = new System.Drawing.Size(914, 672);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.nameInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.explorerTree, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.refNoInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BillTypeCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ServiceCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.PaymentMethodCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.costCenterSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.notesSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.expNoteSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ciAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cdAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cdAccountRLSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.rdAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.rdAccountRLSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.addStoreSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.opponentAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.otherAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.otherAccountDueSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cashAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cashIncomeSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.cashOutcomeSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ProviderCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.supplierAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.customerAccountSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.amountInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.priceDiscountTypeCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.PeriodCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.collectionCenterSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.refDataInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.searchInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.detailsGroup, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.activeCheckBox, 0);
            // 
            // explorerTree
            // 
            this.explorerTree.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.explorerTree.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.primaryChoices,
            this.checkboxTabs,
            this.upDownChoices});
            this.explorerTree.Location = new System.Drawing.Point(0, 0);
            this.explorerTree.Name = "explorerTree";
            this.explorerTree.Size = new System.Drawing.Size(210, 672);
            this.explorerTree.TabIndex = 11;
            this.explorerTree.Text = "explorerTree";
            this.explorerTree.Dock = System.Windows.Forms.DockStyle.Left;
            // 
            // primaryChoices
            // 
            this.primaryChoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.primaryChoices.Animate = true;
            this.primaryChoices.AutoLayout = true;
            this.primaryChoices.DefaultValue = new string[0];
            this.primaryChoices.ExpandedHeight = 275;
            this.primaryChoices.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.primaryChoices.Location = new System.Drawing.Point(12, 12);
            this.primaryChoices.Name = "ExpButt";
            this.primaryChoices.SaveInField = "IsClose";
            this.primaryChoices.Size = new System.Drawing.Size(186, 23);
            this.primaryChoices.TabIndex = 2;
            this.primaryChoices.Text = "أغلاق تلقائي";
            this.primaryChoices.Value = "";
            this.primaryChoices.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.primaryChoices.Word = "IsClose";
            // 
            // checkboxTabs
            // 
            this.checkboxTabs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.checkboxTabs.Animate = true;
            this.checkboxTabs.AutoLayout = true;
            this.checkboxTabs.DefaultValue = new string[0];
            this.checkboxTabs.ExpandedHeight = 275;
            this.checkboxTabs.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.checkboxTabs.Location = new System.Drawing.Point(12, 47);
            this.checkboxTabs.Name = "ExpButt3";
            this.checkboxTabs.SaveInField = "";
            this.checkboxTabs.Size = new System.Drawing.Size(186, 23);
            this.checkboxTabs.TabIndex = 4;
            this.checkboxTabs.Text = "الحركات";
            this.checkboxTabs.Value = "";
            this.checkboxTabs.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.checkboxTabs.Word = "Edit * Delete * Save";
            // 
            // upDownChoices
            // 
            this.upDownChoices.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.upDownChoices.Animate = true;
            this.upDownChoices.AutoLayout = true;
            this.upDownChoices.ExpandedHeight = 200;
            this.upDownChoices.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.upDownChoices.Location = new System.Drawing.Point(12, 82);
            this.upDownChoices.Name = "ExpButt4";
            this.upDownChoices.SaveInField = "PickedItems";
            this.upDownChoices.Size = new System.Drawing.Size(186, 23);
            this.upDownChoices.TabIndex = 5;
            this.upDownChoices.Text = "التطبيق على تسمية الفاتورة على";
            this.upDownChoices.Value = "";
            this.upDownChoices.Word = "";
            // 
            // nameInput
            // 
            this.nameInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nameInput.CaptionLenght = 18;
            this.nameInput.CaptionWidth = 125;
            this.nameInput.IsNeeded = true;
            this.nameInput.IsUnique = true;
            this.nameInput.Location = new System.Drawing.Point(223, 50);
            this.nameInput.MaxLength = 256;
            this.nameInput.MinimumSize = new System.Drawing.Size(100, 21);
            this.nameInput.MinLength = 0;
            this.nameInput.Name = "Name";
            this.nameInput.PassChar = '\0';
            this.nameInput.RelatedLabel = null;
            this.nameInput.SaveInField = "Name";
            this.nameInput.Size = new System.Drawing.Size(563, 21);
            this.nameInput.TabIndex = 12;
            this.nameInput.Text = "Name";
            this.nameInput.Value = "Name";
            this.nameInput.Word = "إسم الفاتورة";
            // 
            // refNoInput
            // 
            this.refNoInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refNoInput.CaptionLenght = 18;
            this.refNoInput.CaptionWidth = 125;
            this.refNoInput.IsNeeded = false;
            this.refNoInput.IsUnique = true;
            this.refNoInput.Location = new System.Drawing.Point(223, 87);
            this.refNoInput.MaximumSize = new System.Drawing.Size(420, 21);
            this.refNoInput.MaxLength = 256;
            this.refNoInput.MinimumSize = new System.Drawing.Size(100, 21);
            this.refNoInput.MinLength = 0;
            this.refNoInput.Name = "RefNoID";
            this.refNoInput.PassChar = '\0';
            this.refNoInput.RelatedLabel = null;
            this.refNoInput.SaveInField = "RefNo";
            this.refNoInput.Size = new System.Drawing.Size(420, 21);
            this.refNoInput.TabIndex = 13;
            this.refNoInput.Text = "RefNoID";
            this.refNoInput.Value = "RefNoID";
            this.refNoInput.Word = "خاص باربط الفاتورة بعودة طلبية محلية الصنع";
            // 
            // BillTypeCombo
            // 
            this.BillTypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.BillTypeCombo.IgnorItems = false;
            this.BillTypeCombo.IsNeeded = true;
            this.BillTypeCombo.LoadFromTable = "";
            this.BillTypeCombo.Location = new System.Drawing.Point(223, 118);
            this.BillTypeCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.BillTypeCombo.Name = "PriceType";
            this.BillTypeCombo.SaveInField = "PriceType";
            this.BillTypeCombo.Size = new System.Drawing.Size(233, 21);
            this.BillTypeCombo.Sorted = false;
            this.BillTypeCombo.TabIndex = 14;
            this.BillTypeCombo.TermValueMember = "";
            this.BillTypeCombo.ValueText = "";
            this.BillTypeCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.BillTypeCombo.Word = "نوع السعر";
            // 
            // costCenterSearch
            // 
            this.costCenterSearch.AlwaysSearch = false;
            this.costCenterSearch.AutoSave = true;
            this.costCenterSearch.AutoSetButtonLeft = true;
            this.costCenterSearch.ClearOnNew = true;
            this.costCenterSearch.DefaultKey = "";
            this.costCenterSearch.IsNeeded = true;
            this.costCenterSearch.Location = new System.Drawing.Point(222, 207);
            this.costCenterSearch.MaxLength = 256;
            this.costCenterSearch.Name = "CostCenter";
            this.costCenterSearch.OrderByColumn = "";
            this.costCenterSearch.RelatedLabel = null;
            this.costCenterSearch.ReturnFields = "Name";
            this.costCenterSearch.SaveInField = "CostCenter";
            this.costCenterSearch.SearchFor = global::SearchControlType.Others;
            this.costCenterSearch.SearchIDField = "ID";              
            this.costCenterSearch.SearchinFields = "Name";
            this.costCenterSearch.SearchSource = "CostCenters";
            this.costCenterSearch.Size = new System.Drawing.Size(302, 21);
            this.costCenterSearch.TabIndex = 15;
            this.costCenterSearch.Value = "";
            this.costCenterSearch.Word = "مركز التكلفة";
            // 
            // addStoreSearch
            // 
            this.addStoreSearch.AlwaysSearch = false;
            this.addStoreSearch.AutoSave = true;
            this.addStoreSearch.AutoSetButtonLeft = true;
            this.addStoreSearch.ClearOnNew = true;
            this.addStoreSearch.DefaultKey = "";
            this.addStoreSearch.IsNeeded = false;
            this.addStoreSearch.Location = new System.Drawing.Point(565, 237);
            this.addStoreSearch.MaxLength = 256;
            this.addStoreSearch.Name = "AddStore";
            this.addStoreSearch.OrderByColumn = "";
            this.addStoreSearch.RelatedLabel = null;
            this.addStoreSearch.ReturnFields = "Name";
            this.addStoreSearch.SaveInField = "AddStore";
            this.addStoreSearch.SearchFor = global::SearchControlType.Stors;
            this.addStoreSearch.SearchIDField = "ID";              
            this.addStoreSearch.SearchinFields = "Name";
            this.addStoreSearch.SearchSource = "Stores";
            this.addStoreSearch.Size = new System.Drawing.Size(302, 21);
            this.addStoreSearch.TabIndex = 16;
            this.addStoreSearch.Value = "";
            this.addStoreSearch.Word = "مستودع الإضافة";
            // 
            // opponentAccountSearch
            // 
            this.opponentAccountSearch.AlwaysSearch = false;
            this.opponentAccountSearch.AutoSave = true;
            this.opponentAccountSearch.AutoSetButtonLeft = true;
            this.opponentAccountSearch.ClearOnNew = true;
            this.opponentAccountSearch.DefaultKey = "";
            this.opponentAccountSearch.IsNeeded = false;
            this.opponentAccountSearch.Location = new System.Drawing.Point(565, 268);
            this.opponentAccountSearch.MaxLength = 256;
            this.opponentAccountSearch.Name = "OpponentAccount";
            this.opponentAccountSearch.OrderByColumn = "";
            this.opponentAccountSearch.RelatedLabel = null;
            this.opponentAccountSearch.ReturnFields = "Name";
            this.opponentAccountSearch.SaveInField = "OpponentAccount";
            this.opponentAccountSearch.SearchFor = global::SearchControlType.Accounts;
            this.opponentAccountSearch.SearchIDField = "ID";              
            this.opponentAccountSearch.SearchinFields = "Name";
            this.opponentAccountSearch.SearchSource = "Accounts";
            this.opponentAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.opponentAccountSearch.TabIndex = 17;
            this.opponentAccountSearch.Value = "";
            this.opponentAccountSearch.Word = "الحساب المقابل";
            // 
            // otherAccountSearch
            // 
            this.otherAccountSearch.AlwaysSearch = false;
            this.otherAccountSearch.AutoSave = true;
            this.otherAccountSearch.AutoSetButtonLeft = true;
            this.otherAccountSearch.ClearOnNew = true;
            this.otherAccountSearch.DefaultKey = "";
            this.otherAccountSearch.IsNeeded = true;
            this.otherAccountSearch.Location = new System.Drawing.Point(565, 303);
            this.otherAccountSearch.MaxLength = 256;
            this.otherAccountSearch.Name = "OtherAccount";
            this.otherAccountSearch.OrderByColumn = "";
            this.otherAccountSearch.RelatedLabel = null;
            this.otherAccountSearch.ReturnFields = "Name";
            this.otherAccountSearch.SaveInField = "OtherAccount";
            this.otherAccountSearch.SearchFor = global::SearchControlType.Accounts;
            this.otherAccountSearch.SearchIDField = "ID";              
            this.otherAccountSearch.SearchinFields = "Name";
            this.otherAccountSearch.SearchSource = "Accounts";
            this.otherAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.otherAccountSearch.TabIndex = 18;
            this.otherAccountSearch.Value = "";
            this.otherAccountSearch.Word = "حساب مستحق";
            // 
            // otherAccountDueSearch
            // 
            this.otherAccountDueSearch.AlwaysSearch = false;
            this.otherAccountDueSearch.AutoSave = true;
            this.otherAccountDueSearch.AutoSetButtonLeft = true;
            this.otherAccountDueSearch.ClearOnNew = true;
            this.otherAccountDueSearch.DefaultKey = "";
            this.otherAccountDueSearch.IsNeeded = false;
            this.otherAccountDueSearch.Location = new System.Drawing.Point(565, 336);
            this.otherAccountDueSearch.MaxLength = 256;
            this.otherAccountDueSearch.Name = "OtherAccountDue";
            this.otherAccountDueSearch.OrderByColumn = "";
            this.otherAccountDueSearch.RelatedLabel = null;
            this.otherAccountDueSearch.ReturnFields = "Name";
            this.otherAccountDueSearch.SaveInField = "OtherAccountDue";
            this.otherAccountDueSearch.SearchFor = global::SearchControlType.Accounts;
            this.otherAccountDueSearch.SearchIDField = "ID";              
            this.otherAccountDueSearch.SearchinFields = "Name";
            this.otherAccountDueSearch.SearchSource = "Accounts";
            this.otherAccountDueSearch.Size = new System.Drawing.Size(302, 21);
            this.otherAccountDueSearch.TabIndex = 19;
            this.otherAccountDueSearch.Value = "";
            this.otherAccountDueSearch.Word = "المدين تلقائيا";
            // 
            // cashAccountSearch
            // 
            this.cashAccountSearch.AlwaysSearch = false;
            this.cashAccountSearch.AutoSave = true;
            this.cashAccountSearch.AutoSetButtonLeft = true;
            this.cashAccountSearch.ClearOnNew = true;
            this.cashAccountSearch.DefaultKey = "";
            this.cashAccountSearch.IsNeeded = false;
            this.cashAccountSearch.Location = new System.Drawing.Point(222, 237);
            this.cashAccountSearch.MaxLength = 256;
            this.cashAccountSearch.Name = "CachAccount";
            this.cashAccountSearch.OrderByColumn = "";
            this.cashAccountSearch.RelatedLabel = null;
            this.cashAccountSearch.ReturnFields = "Name";
            this.cashAccountSearch.SaveInField = "CachAccount";
            this.cashAccountSearch.SearchFor = global::SearchControlType.Accounts;
            this.cashAccountSearch.SearchIDField = "ID";              
            this.cashAccountSearch.SearchinFields = "Name";
            this.cashAccountSearch.SearchSource = "Accounts";
            this.cashAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.cashAccountSearch.TabIndex = 20;
            this.cashAccountSearch.Value = "";
            this.cashAccountSearch.Word = "حساب الصندوق";
            // 
            // cashIncomeSearch
            // 
            this.cashIncomeSearch.AlwaysSearch = false;
            this.cashIncomeSearch.AutoSave = true;
            this.cashIncomeSearch.AutoSetButtonLeft = true;
            this.cashIncomeSearch.ClearOnNew = true;
            this.cashIncomeSearch.DefaultKey = "";
            this.cashIncomeSearch.IsNeeded = false;
            this.cashIncomeSearch.Location = new System.Drawing.Point(222, 268);
            this.cashIncomeSearch.MaxLength = 256;
            this.cashIncomeSearch.Name = "CashIncome";
            this.cashIncomeSearch.OrderByColumn = "";
            this.cashIncomeSearch.RelatedLabel = null;
            this.cashIncomeSearch.ReturnFields = "Name";
            this.cashIncomeSearch.SaveInField = "CashIncome";
            this.cashIncomeSearch.SearchFor = global::SearchControlType.Accounts;
            this.cashIncomeSearch.SearchIDField = "ID";              
            this.cashIncomeSearch.SearchinFields = "Name";
            this.cashIncomeSearch.SearchSource = "Accounts";
            this.cashIncomeSearch.Size = new System.Drawing.Size(302, 21);
            this.cashIncomeSearch.TabIndex = 21;
            this.cashIncomeSearch.Value = "";
            this.cashIncomeSearch.Word = "حساب الايراد";
            // 
            // cashOutcomeSearch
            // 
            this.cashOutcomeSearch.AlwaysSearch = false;
            this.cashOutcomeSearch.AutoSave = true;
            this.cashOutcomeSearch.AutoSetButtonLeft = true;
            this.cashOutcomeSearch.ClearOnNew = true;
            this.cashOutcomeSearch.DefaultKey = "";
            this.cashOutcomeSearch.IsNeeded = false;
            this.cashOutcomeSearch.Location = new System.Drawing.Point(222, 303);
            this.cashOutcomeSearch.MaxLength = 256;
            this.cashOutcomeSearch.Name = "CashOutcome";
            this.cashOutcomeSearch.OrderByColumn = "";
            this.cashOutcomeSearch.RelatedLabel = null;
            this.cashOutcomeSearch.ReturnFields = "Name";
            this.cashOutcomeSearch.SaveInField = "CashOutcome";
            this.cashOutcomeSearch.SearchFor = global::SearchControlType.Accounts;
            this.cashOutcomeSearch.SearchIDField = "ID";              
            this.cashOutcomeSearch.SearchinFields = "Name";
            this.cashOutcomeSearch.SearchSource = "Accounts";
            this.cashOutcomeSearch.Size = new System.Drawing.Size(302, 21);
            this.cashOutcomeSearch.TabIndex = 22;
            this.cashOutcomeSearch.Value = "";
            this.cashOutcomeSearch.Word = "حساب المصروف";
            // 
            // ProviderCombo
            // 
            this.ProviderCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.ProviderCombo.IgnorItems = false;
            this.ProviderCombo.IsNeeded = true;
            this.ProviderCombo.LoadFromTable = "";
            this.ProviderCombo.Location = new System.Drawing.Point(223, 149);
            this.ProviderCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.ProviderCombo.Name = "PriceGroup";
            this.ProviderCombo.SaveInField = "PriceGroup";
            this.ProviderCombo.Size = new System.Drawing.Size(233, 21);
            this.ProviderCombo.Sorted = false;
            this.ProviderCombo.TabIndex = 23;
            this.ProviderCombo.TermValueMember = "";
            this.ProviderCombo.ValueText = "";
            this.ProviderCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.ProviderCombo.Word = "مجموعة الأسعار";
            // 
            // supplierAccountSearch
            // 
            this.supplierAccountSearch.AlwaysSearch = false;
            this.supplierAccountSearch.AutoSave = true;
            this.supplierAccountSearch.AutoSetButtonLeft = true;
            this.supplierAccountSearch.ClearOnNew = true;
            this.supplierAccountSearch.DefaultKey = "";
            this.supplierAccountSearch.IsNeeded = false;
            this.supplierAccountSearch.Location = new System.Drawing.Point(222, 336);
            this.supplierAccountSearch.MaxLength = 256;
            this.supplierAccountSearch.Name = "SupplierAccount";
            this.supplierAccountSearch.OrderByColumn = "";
            this.supplierAccountSearch.RelatedLabel = null;
            this.supplierAccountSearch.ReturnFields = "Name";
            this.supplierAccountSearch.SaveInField = "SupplierAccount";
            this.supplierAccountSearch.SearchFor = global::SearchControlType.Accounts;
            this.supplierAccountSearch.SearchIDField = "ID";              
            this.supplierAccountSearch.SearchinFields = "Name";
            this.supplierAccountSearch.SearchSource = "Accounts";
            this.supplierAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.supplierAccountSearch.TabIndex = 24;
            this.supplierAccountSearch.Value = "";
            this.supplierAccountSearch.Word = "حساب المورد";
            // 
            // notesSearch
            // 
            this.notesSearch.AlwaysSearch = false;
            this.notesSearch.AutoSave = true;
            this.notesSearch.AutoSetButtonLeft = true;
            this.notesSearch.ClearOnNew = true;
            this.notesSearch.DefaultKey = "";
            this.notesSearch.IsNeeded = false;
            this.notesSearch.Location = new System.Drawing.Point(565, 369);
            this.notesSearch.MaxLength = 256;
            this.notesSearch.Name = "Notes";
            this.notesSearch.OrderByColumn = "";
            this.notesSearch.RelatedLabel = null;
            this.notesSearch.ReturnFields = "Notes";
            this.notesSearch.SaveInField = "Notes";
            this.notesSearch.SearchFor = global::SearchControlType.Others;
            this.notesSearch.SearchIDField = "ID";              
            this.notesSearch.SearchinFields = "Notes";
            this.notesSearch.SearchSource = "People";
            this.notesSearch.Size = new System.Drawing.Size(302, 21);
            this.notesSearch.TabIndex = 15;
            this.notesSearch.Value = "";
            this.notesSearch.Word = "تفاصيل";
            // 
            // ServiceCombo
            // 
            this.ServiceCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.ServiceCombo.IgnorItems = false;
            this.ServiceCombo.IsNeeded = true;
            this.ServiceCombo.LoadFromTable = "";
            this.ServiceCombo.Location = new System.Drawing.Point(492, 118);
            this.ServiceCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.ServiceCombo.Name = "PriceCurrency";
            this.ServiceCombo.SaveInField = "PriceCurrency";
            this.ServiceCombo.Size = new System.Drawing.Size(233, 21);
            this.ServiceCombo.Sorted = false;
            this.ServiceCombo.TabIndex = 14;
            this.ServiceCombo.TermValueMember = "";
            this.ServiceCombo.ValueText = "";
            this.ServiceCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.ServiceCombo.Word = "عملة الثمن";
            // 
            // customerAccountSearch
            // 
            this.customerAccountSearch.AlwaysSearch = false;
            this.customerAccountSearch.AutoSave = true;
            this.customerAccountSearch.AutoSetButtonLeft = true;
            this.customerAccountSearch.ClearOnNew = true;
            this.customerAccountSearch.DefaultKey = "";
            this.customerAccountSearch.IsNeeded = false;
            this.customerAccountSearch.Location = new System.Drawing.Point(222, 369);
            this.customerAccountSearch.MaxLength = 256;
            this.customerAccountSearch.Name = "CustomerAccount";
            this.customerAccountSearch.OrderByColumn = "";
            this.customerAccountSearch.RelatedLabel = null;
            this.customerAccountSearch.ReturnFields = "Name";
            this.customerAccountSearch.SaveInField = "CustomerAccount";
            this.customerAccountSearch.SearchFor = global::SearchControlType.Accounts;
            this.customerAccountSearch.SearchIDField = "ID";              
            this.customerAccountSearch.SearchinFields = "Name";
            this.customerAccountSearch.SearchSource = "Accounts";
            this.customerAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.customerAccountSearch.TabIndex = 25;
            this.customerAccountSearch.Value = "";
            this.customerAccountSearch.Word = "حساب العميل";
            // 
            // amountInput
            // 
            this.amountInput.AllowPart = true;
            this.amountInput.AutoNumber = false;
            this.amountInput.CaptionLenght = 18;
            this.amountInput.CaptionWidth = 125;
            this.amountInput.ClearOnNew = true;
            this.amountInput.Formatetype = global::IFormatetype.Custom;
            this.amountInput.IsNeeded = false;
            this.amountInput.IsUnique = false;
            this.amountInput.Location = new System.Drawing.Point(222, 430);
            this.amountInput.MaxLength = 256;
            this.amountInput.MinimumSize = new System.Drawing.Size(100, 21);
            this.amountInput.MinLength = 0;
            this.amountInput.Name = "ItemsDiscount";
            this.amountInput.Number = 0D;
            this.amountInput.NumberCustomFormat = "0.####";
            this.amountInput.PassChar = '\0';
            this.amountInput.RelatedLabel = null;
            this.amountInput.ReserveWord = "";
            this.amountInput.SaveInField = "ItemsDiscount";
            this.amountInput.Size = new System.Drawing.Size(302, 21);
            this.amountInput.TabIndex = 26;
            this.amountInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.amountInput.Value = "";
            this.amountInput.Word = "خصم الأصناف";
            // 
            // priceDiscountTypeCombo
            // 
            this.priceDiscountTypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.priceDiscountTypeCombo.IgnorItems = false;
            this.priceDiscountTypeCombo.IsNeeded = true;
            this.priceDiscountTypeCombo.LoadFromTable = "";
            this.priceDiscountTypeCombo.Location = new System.Drawing.Point(492, 149);
            this.priceDiscountTypeCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.priceDiscountTypeCombo.Name = "PriceDiscountType";
            this.priceDiscountTypeCombo.SaveInField = "PriceDiscountType";
            this.priceDiscountTypeCombo.Size = new System.Drawing.Size(233, 21);
            this.priceDiscountTypeCombo.Sorted = false;
            this.priceDiscountTypeCombo.TabIndex = 27;
            this.priceDiscountTypeCombo.TermValueMember = "";
            this.priceDiscountTypeCombo.ValueText = "";
            this.priceDiscountTypeCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.priceDiscountTypeCombo.Word = "نوع حسم الثمن";
            // 
            // collectionCenterSearch
            // 
            this.collectionCenterSearch.AlwaysSearch = false;
            this.collectionCenterSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collectionCenterSearch.AutoSave = true;
            this.collectionCenterSearch.AutoSetButtonLeft = true;
            this.collectionCenterSearch.ClearOnNew = false;
            this.collectionCenterSearch.DefaultKey = "";
            this.collectionCenterSearch.IsNeeded = false;
            this.collectionCenterSearch.Location = new System.Drawing.Point(222, 402);
            this.collectionCenterSearch.MaximumSize = new System.Drawing.Size(302, 21);
            this.collectionCenterSearch.MaxLength = 256;
            this.collectionCenterSearch.Name = "CollectionCenter";
            this.collectionCenterSearch.OrderByColumn = "";
            this.collectionCenterSearch.RelatedLabel = null;
            this.collectionCenterSearch.ReturnFields = "Name";
            this.collectionCenterSearch.SaveInField = "CollectionCenter";
            this.collectionCenterSearch.SearchFor = global::SearchControlType.CostCenters;
            this.collectionCenterSearch.SearchIDField = "ID";              
            this.collectionCenterSearch.SearchinFields = "Name";
            this.collectionCenterSearch.SearchSource = "CostCenters";
            this.collectionCenterSearch.Size = new System.Drawing.Size(302, 21);
            this.collectionCenterSearch.TabIndex = 28;
            this.collectionCenterSearch.Value = "";
            this.collectionCenterSearch.Word = "مركز تحصيل";
            // 
            // refDataInput
            // 
            this.refDataInput.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.refDataInput.CaptionLenght = 18;
            this.refDataInput.CaptionWidth = 125;
            this.refDataInput.IsNeeded = false;
            this.refDataInput.IsUnique = true;
            this.refDataInput.Location = new System.Drawing.Point(223, 179);
            this.refDataInput.MaximumSize = new System.Drawing.Size(301, 21);
            this.refDataInput.MaxLength = 256;
            this.refDataInput.MinimumSize = new System.Drawing.Size(100, 21);
            this.refDataInput.MinLength = 0;
            this.refDataInput.Name = "RefData";
            this.refDataInput.PassChar = '\0';
            this.refDataInput.RelatedLabel = null;
            this.refDataInput.SaveInField = "RefData";
            this.refDataInput.Size = new System.Drawing.Size(301, 21);
            this.refDataInput.TabIndex = 29;
            this.refDataInput.Value = "";
            this.refDataInput.Word = "رقم الطلبية";
            // 
            // PaymentMethodCombo
            // 
            this.PaymentMethodCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.PaymentMethodCombo.IgnorItems = false;
            this.PaymentMethodCombo.IsNeeded = true;
            this.PaymentMethodCombo.LoadFromTable = "";
            this.PaymentMethodCombo.Location = new System.Drawing.Point(656, 87);
            this.PaymentMethodCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.PaymentMethodCombo.Name = "CurrencyType";
            this.PaymentMethodCombo.SaveInField = "CurrencyType";
            this.PaymentMethodCombo.Size = new System.Drawing.Size(233, 21);
            this.PaymentMethodCombo.Sorted = false;
            this.PaymentMethodCombo.TabIndex = 14;
            this.PaymentMethodCombo.TermValueMember = "";
            this.PaymentMethodCombo.ValueText = "";
            this.PaymentMethodCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.PaymentMethodCombo.Word = "عملة الفاتورة";
            // 
            // expNoteSearch
            // 
            this.expNoteSearch.AlwaysSearch = false;
            this.expNoteSearch.AutoSave = true;
            this.expNoteSearch.AutoSetButtonLeft = true;
            this.expNoteSearch.ClearOnNew = true;
            this.expNoteSearch.DefaultKey = "";
            this.expNoteSearch.IsNeeded = false;
            this.expNoteSearch.Location = new System.Drawing.Point(565, 460);
            this.expNoteSearch.MaxLength = 256;
            this.expNoteSearch.Name = "ExpANote";
            this.expNoteSearch.OrderByColumn = "";
            this.expNoteSearch.RelatedLabel = null;
            this.expNoteSearch.ReturnFields = "Notes";
            this.expNoteSearch.SaveInField = "ExpANote";
            this.expNoteSearch.SearchFor = global::SearchControlType.Others;
            this.expNoteSearch.SearchIDField = "ID";              
            this.expNoteSearch.SearchinFields = "Notes";
            this.expNoteSearch.SearchSource = "ExpAccounts";
            this.expNoteSearch.Size = new System.Drawing.Size(302, 21);
            this.expNoteSearch.TabIndex = 15;
            this.expNoteSearch.Value = "";
            this.expNoteSearch.Word = "ملاحظة";
            // 
            // searchInput
            // 
            this.searchInput.AlwaysSearch = false;
            this.searchInput.AutoSave = true;
            this.searchInput.AutoSetButtonLeft = true;
            this.searchInput.ClearOnNew = true;
            this.searchInput.DefaultKey = "";
            this.searchInput.IsNeeded = false;
            this.searchInput.Location = new System.Drawing.Point(565, 207);
            this.searchInput.MaxLength = 256;
            this.searchInput.Name = "CIRate";
            this.searchInput.OrderByColumn = "";
            this.searchInput.RelatedLabel = null;
            this.searchInput.ReturnFields = "Name";
            this.searchInput.SaveInField = "CIRate";
            this.searchInput.SearchFor = global::SearchControlType.Others;
            this.searchInput.SearchIDField = "ID";              
            this.searchInput.SearchinFields = "Name";
            this.searchInput.SearchSource = "";
            this.searchInput.Size = new System.Drawing.Size(302, 21);
            this.searchInput.TabIndex = 30;
            this.searchInput.Value = "";
            this.searchInput.Word = "نسبة التكلفة";
            // 
            // detailsGroup
            // 
            this.detailsGroup.BackColor = System.Drawing.Color.Transparent;
            this.detailsGroup.Controls.Add(this.CurrencyCombo);
            this.detailsGroup.Controls.Add(this.secondSearch);
            this.detailsGroup.Controls.Add(this.firstSearch);
            this.detailsGroup.Location = new System.Drawing.Point(223, 552);
            this.detailsGroup.Name = "jArray";
            this.detailsGroup.ReplasmentLabel = "";
            this.detailsGroup.Size = new System.Drawing.Size(679, 76);
            this.detailsGroup.TabIndex = 31;
            this.detailsGroup.Word = "";
            // 
            // CurrencyCombo
            // 
            this.CurrencyCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CurrencyCombo.IgnorItems = false;
            this.CurrencyCombo.IsNeeded = false;
            this.CurrencyCombo.LoadFromTable = "";
            this.CurrencyCombo.Location = new System.Drawing.Point(22, 16);
            this.CurrencyCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.CurrencyCombo.Name = "NumberID";
            this.CurrencyCombo.SaveInField = "NumberID";
            this.CurrencyCombo.Size = new System.Drawing.Size(233, 21);
            this.CurrencyCombo.Sorted = false;
            this.CurrencyCombo.TabIndex = 24;
            this.CurrencyCombo.TermValueMember = "";
            this.CurrencyCombo.ValueText = "";
            this.CurrencyCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.CurrencyCombo.Word = "NumberID";
            // 
            // secondSearch
            // 
            this.secondSearch.AlwaysSearch = false;
            this.secondSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondSearch.AutoSave = true;
            this.secondSearch.AutoSetButtonLeft = false;
            this.secondSearch.ClearOnNew = true;
            this.secondSearch.DefaultKey = "";
            this.secondSearch.IsNeeded = false;
            this.secondSearch.Location = new System.Drawing.Point(314, 44);
            this.secondSearch.MaxLength = 256;
            this.secondSearch.Name = "AccountID";
            this.secondSearch.OrderByColumn = "";
            this.secondSearch.RelatedLabel = null;
            this.secondSearch.ReturnFields = "Name";
            this.secondSearch.SaveInField = "AccountID";
            this.secondSearch.SearchFor = global::SearchControlType.Accounts;
            this.secondSearch.SearchIDField = "ID";              
            this.secondSearch.SearchinFields = "Name";
            this.secondSearch.SearchSource = "Accounts";
            this.secondSearch.Size = new System.Drawing.Size(302, 21);
            this.secondSearch.TabIndex = 20;
            this.secondSearch.Value = "";
            this.secondSearch.Word = "AccountID";
            // 
            // firstSearch
            // 
            this.firstSearch.AlwaysSearch = false;
            this.firstSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.firstSearch.AutoSave = true;
            this.firstSearch.AutoSetButtonLeft = false;
            this.firstSearch.ClearOnNew = true;
            this.firstSearch.DefaultKey = "";
            this.firstSearch.IsNeeded = false;
            this.firstSearch.Location = new System.Drawing.Point(314, 16);
            this.firstSearch.MaxLength = 256;
            this.firstSearch.Name = "StoreID";
            this.firstSearch.OrderByColumn = "";
            this.firstSearch.RelatedLabel = null;
            this.firstSearch.ReturnFields = "Name";
            this.firstSearch.SaveInField = "StoreID";
            this.firstSearch.SearchFor = global::SearchControlType.Accounts;
            this.firstSearch.SearchIDField = "ID";              
            this.firstSearch.SearchinFields = "Name";
            this.firstSearch.SearchSource = "Accounts";
            this.firstSearch.Size = new System.Drawing.Size(302, 21);
            this.firstSearch.TabIndex = 19;
            this.firstSearch.Value = "";
            this.firstSearch.Word = "StoreID";
            // 
            // activeCheckBox
            // 
            this.activeCheckBox.CommandKey = "";
            this.activeCheckBox.DefaultValue = false;
            this.activeCheckBox.Location = new System.Drawing.Point(217, 537);
            this.activeCheckBox.Name = "Base";
            this.activeCheckBox.SaveInField = "Base";
            this.activeCheckBox.Size = new System.Drawing.Size(299, 22);
            this.activeCheckBox.TabIndex = 32;
            this.activeCheckBox.Text = "Base";
            this.activeCheckBox.Value = 0;
            this.activeCheckBox.Word = "Base";
            this.activeCheckBox.CheckedChanged += new System.EventHandler(this.UpdateRequiredFlags);
            // 
            // ciAccountSearch
            // 
            this.ciAccountSearch.AlwaysSearch = false;
            this.ciAccountSearch.AutoSave = true;
            this.ciAccountSearch.AutoSetButtonLeft = true;
            this.ciAccountSearch.ClearOnNew = true;
            this.ciAccountSearch.DefaultKey = "";
            this.ciAccountSearch.IsNeeded = false;
            this.ciAccountSearch.Location = new System.Drawing.Point(222, 460);
            this.ciAccountSearch.MaxLength = 256;
            this.ciAccountSearch.Name = "CIAccount";
            this.ciAccountSearch.OrderByColumn = "ID";
            this.ciAccountSearch.RelatedLabel = null;
            this.ciAccountSearch.ReturnFields = "Name";
            this.ciAccountSearch.SaveInField = "CIAccount";
            this.ciAccountSearch.SearchFor = global::SearchControlType.Others;
            this.ciAccountSearch.SearchIDField = "ID";              
            this.ciAccountSearch.SearchinFields = "Name";
            this.ciAccountSearch.SearchSource = "Items";
            this.ciAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.ciAccountSearch.TabIndex = 15;
            this.ciAccountSearch.Value = "";
            this.ciAccountSearch.Word = "مقابل الجزئي";
            // 
            // cdAccountSearch
            // 
            this.cdAccountSearch.AlwaysSearch = false;
            this.cdAccountSearch.AutoSave = true;
            this.cdAccountSearch.AutoSetButtonLeft = true;
            this.cdAccountSearch.ClearOnNew = true;
            this.cdAccountSearch.DefaultKey = "";
            this.cdAccountSearch.IsNeeded = false;
            this.cdAccountSearch.Location = new System.Drawing.Point(565, 486);
            this.cdAccountSearch.MaxLength = 256;
            this.cdAccountSearch.Name = "CDAccount";
            this.cdAccountSearch.OrderByColumn = "ID";
            this.cdAccountSearch.RelatedLabel = null;
            this.cdAccountSearch.ReturnFields = "Name";
            this.cdAccountSearch.SaveInField = "CDAccount";
            this.cdAccountSearch.SearchFor = global::SearchControlType.Others;
            this.cdAccountSearch.SearchIDField = "ID";              
            this.cdAccountSearch.SearchinFields = "Name";
            this.cdAccountSearch.SearchSource = "Items";
            this.cdAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.cdAccountSearch.TabIndex = 15;
            this.cdAccountSearch.Value = "";
            this.cdAccountSearch.Word = "حسم صنف ";
            // 
            // cdAccountRLSearch
            // 
            this.cdAccountRLSearch.AlwaysSearch = false;
            this.cdAccountRLSearch.AutoSave = true;
            this.cdAccountRLSearch.AutoSetButtonLeft = true;
            this.cdAccountRLSearch.ClearOnNew = true;
            this.cdAccountRLSearch.DefaultKey = "";
            this.cdAccountRLSearch.IsNeeded = false;
            this.cdAccountRLSearch.Location = new System.Drawing.Point(222, 486);
            this.cdAccountRLSearch.MaxLength = 256;
            this.cdAccountRLSearch.Name = "CDAccountRL";
            this.cdAccountRLSearch.OrderByColumn = "ID";
            this.cdAccountRLSearch.RelatedLabel = null;
            this.cdAccountRLSearch.ReturnFields = "Name";
            this.cdAccountRLSearch.SaveInField = "CDAccountRL";
            this.cdAccountRLSearch.SearchFor = global::SearchControlType.Others;
            this.cdAccountRLSearch.SearchIDField = "ID";              
            this.cdAccountRLSearch.SearchinFields = "Name";
            this.cdAccountRLSearch.SearchSource = "Items";
            this.cdAccountRLSearch.Size = new System.Drawing.Size(302, 21);
            this.cdAccountRLSearch.TabIndex = 15;
            this.cdAccountRLSearch.Value = "";
            this.cdAccountRLSearch.Word = "حسم مجموعة صنف";
            // 
            // rdAccountSearch
            // 
            this.rdAccountSearch.AlwaysSearch = false;
            this.rdAccountSearch.AutoSave = true;
            this.rdAccountSearch.AutoSetButtonLeft = true;
            this.rdAccountSearch.ClearOnNew = true;
            this.rdAccountSearch.DefaultKey = "";
            this.rdAccountSearch.IsNeeded = false;
            this.rdAccountSearch.Location = new System.Drawing.Point(565, 512);
            this.rdAccountSearch.MaxLength = 256;
            this.rdAccountSearch.Name = "RDAccount";
            this.rdAccountSearch.OrderByColumn = "ID";
            this.rdAccountSearch.RelatedLabel = null;
            this.rdAccountSearch.ReturnFields = "Name";
            this.rdAccountSearch.SaveInField = "RDAccount";
            this.rdAccountSearch.SearchFor = global::SearchControlType.Others;
            this.rdAccountSearch.SearchIDField = "ID";              
            this.rdAccountSearch.SearchinFields = "Name";
            this.rdAccountSearch.SearchSource = "Items";
            this.rdAccountSearch.Size = new System.Drawing.Size(302, 21);
            this.rdAccountSearch.TabIndex = 15;
            this.rdAccountSearch.Value = "";
            this.rdAccountSearch.Word = "حساب الخصم المسموح";
            // 
            // rdAccountRLSearch
            // 
            this.rdAccountRLSearch.AlwaysSearch = false;
            this.rdAccountRLSearch.AutoSave = true;
            this.rdAccountRLSearch.AutoSetButtonLeft = true;
            this.rdAccountRLSearch.ClearOnNew = true;
            this.rdAccountRLSearch.DefaultKey = "";
            this.rdAccountRLSearch.IsNeeded = false;
            this.rdAccountRLSearch.Location = new System.Drawing.Point(222, 512);
            this.rdAccountRLSearch.MaxLength = 256;
            this.rdAccountRLSearch.Name = "RDAccountRL";
            this.rdAccountRLSearch.OrderByColumn = "ID";
            this.rdAccountRLSearch.RelatedLabel = null;
            this.rdAccountRLSearch.ReturnFields = "Name";
            this.rdAccountRLSearch.SaveInField = "RDAccountRL";
            this.rdAccountRLSearch.SearchFor = global::SearchControlType.Others;
            this.rdAccountRLSearch.SearchIDField = "ID";              
            this.rdAccountRLSearch.SearchinFields = "Name";
            this.rdAccountRLSearch.SearchSource = "Items";
            this.rdAccountRLSearch.Size = new System.Drawing.Size(302, 21);
            this.rdAccountRLSearch.TabIndex = 15;
            this.rdAccountRLSearch.Value = "";
            this.rdAccountRLSearch.Word = "حساب الخصم المسموح مجموعة صنف";
            // 
            // PeriodCombo
            // 
            this.PeriodCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.PeriodCombo.IgnorItems = false;
            this.PeriodCombo.IsNeeded = true;
            this.PeriodCombo.LoadFromTable = "";
            this.PeriodCombo.Location = new System.Drawing.Point(565, 179);
            this.PeriodCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.PeriodCombo.Name = "OrderType";
            this.PeriodCombo.SaveInField = "OrderType";
            this.PeriodCombo.Size = new System.Drawing.Size(302, 21);
            this.PeriodCombo.Sorted = false;
            this.PeriodCombo.TabIndex = 27;
            this.PeriodCombo.TermValueMember = "";
            this.PeriodCombo.ValueText = "";
            this.PeriodCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.PeriodCombo.Word = "نوع الطلبية";
            // 
            // optionsPanel
            // 
            this.optionsPanel.Location = new System.Drawing.Point(12, 12);
            this.optionsPanel.Name = "optionsPanel";
            this.optionsPanel.Size = new System.Drawing.Size(200, 100);
            this.optionsPanel.TabIndex = 100;
            // 
            // BillsManagment
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(914, 672);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.TopMost = false;
            this.MyDataSource = "BillsTypes";
            this.MySecurityType = global::SecurityType.ByAllow;
            this.Name = "BillsManagment";
            this.Text = "أنواع الفواتير";
            this.Word = "BillsTypes";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosedReloadBills);
            this.FormLoaded += new System.EventHandler(this.OnFormLoad2);
            this.DataInsertSuccessfuly += new System.EventHandler(this.OnRefreshClick);
            this.RecordShown += new System.EventHandler(this.OnFormLoad);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.OnGuideExecuted);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.TextChanged += new System.EventHandler(this.OnIdleEvent);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerTree)).EndInit();
            this.explorerTree.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.primaryChoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkboxTabs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownChoices)).EndInit();
            this.detailsGroup.ResumeLayout(false);
            this.detailsGroup.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
