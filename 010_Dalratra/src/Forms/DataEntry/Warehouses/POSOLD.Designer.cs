using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POSOLD : FormDataEntry
    {
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern1 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern2 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern3 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern4 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern5 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern6 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern7 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern8 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern9 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern10 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern11 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern12 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern13 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern14 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern15 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern16 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern17 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern18 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern19 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern20 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern21 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern22 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern23 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern24 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern25 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern26 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern27 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern28 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGRowPattern rowPattern29 = new global::TenTec.Windows.iGridLib.iGRowPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern1 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern2 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern3 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern4 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern5 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern6 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern7 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern8 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern9 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern10 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern11 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern12 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern13 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern14 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern15 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern16 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern17 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern18 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern19 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern20 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern21 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern22 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern23 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern24 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern25 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern26 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern27 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern28 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        global::TenTec.Windows.iGridLib.iGCellPattern cellPattern29 = new global::TenTec.Windows.iGridLib.iGCellPattern();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POSOLD));
        SrhBill = new EnterBySearch();
        SrhPOSType = new EnterBySearch();
        cardDate = new EnterDateData();
        CmbPayTerm = new EnterComboData();
        sellerSearch = new EnterBySearch();
        numberInput = new EnterNumberData();
        billDate = new EnterDateData();
        narrationText = new EnterTextData();
        SrhAccount = new EnterBySearch();
        storeSearch = new EnterBySearch();
        NmbRate = new EnterNumberData();
        SrhCurrency = new EnterBySearch();
        itemGrid = new EnterDataGrid();
        itemsPanel = new global::Dalratra.Controls.VSControls.FlowGridPanel();
        extraPanel = new global::Dalratra.Controls.VSControls.FlowGridPanel();
        extraNumber = new EnterNumberData();
        buttonsPanel = new global::Dalratra.Controls.VSControls.FlowGridPanel();
        paidLabel = new global::Dalratra.Controls.Ribbon.ObdavoLabel();
        totalView = new NumberView();
        balanceLabel = new global::Dalratra.Controls.Ribbon.ObdavoLabel();
        amountView = new NumberView();
        CmbTables = new EnterComboData();
        saveMenuItem = new global::Dalratra.Controls.VSControls.ObdavoToolStripItem();
        tableCheck = new EnterCheckButton();
        shortDate = new EnterDateData();
        partLabel = new global::Dalratra.Controls.Ribbon.ObdavoLabel();
        partInput = new EnterNumberData();
        ratioLabel = new global::Dalratra.Controls.Ribbon.ObdavoLabel();
        ratioTextBox = new Elegant.Ui.TextBox();
        balanceText = new EnterTextData();
        exchangeRateText = new EnterTextData();
        discountInput = new EnterNumberData();
        discountView = new NumberView();
        discountLabel = new global::Dalratra.Controls.Ribbon.ObdavoLabel();
        costCenterSearch = new EnterBySearch();
        bondButton = new global::Dalratra.Controls.Ribbon.ObdavoButton();
        paidInput = new EnterNumberData();
        payButton = new global::Dalratra.Controls.Ribbon.ObdavoButton();
        incrementButton = new global::Dalratra.Controls.Ribbon.ObdavoButton();
        decrementButton = new global::Dalratra.Controls.Ribbon.ObdavoButton();
        reportButton = new global::Dalratra.Controls.Ribbon.ObdavoButton();
        cashBoxButton = new global::Dalratra.Controls.Ribbon.ObdavoButton();
        tableNumberInput = new EnterNumberData();
        remainInput = new EnterNumberData();
        remainLabel = new global::Dalratra.Controls.Ribbon.ObdavoLabel();
        remainView = new NumberView();
        mainSplit = new global::Dalratra.Controls.VSControls.ObdavoSplitContainer();
        obdavoPanel1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(itemGrid)).BeginInit();
        extraPanel.SuspendLayout();
        mainSplit.Panel1.SuspendLayout();
        mainSplit.Panel2.SuspendLayout();
        mainSplit.SuspendLayout();
        SuspendLayout();
        // 
        // MySec
        // 
        MySec.Location = new System.Drawing.Point(381, 42);
        MySec.Size = new System.Drawing.Size(184, 21);
        MySec.TextEditorWidth = 54;
        obdavoPanel1.Controls.Add(mainSplit);
        obdavoPanel1.Controls.Add(remainLabel);
        obdavoPanel1.Controls.Add(remainView);
        obdavoPanel1.Controls.Add(remainInput);
        obdavoPanel1.Controls.Add(tableNumberInput);
        obdavoPanel1.Controls.Add(reportButton);
        obdavoPanel1.Controls.Add(cashBoxButton);
        obdavoPanel1.Controls.Add(decrementButton);
        obdavoPanel1.Controls.Add(costCenterSearch);
        obdavoPanel1.Controls.Add(discountLabel);
        obdavoPanel1.Controls.Add(incrementButton);
        obdavoPanel1.Controls.Add(paidInput);
        obdavoPanel1.Controls.Add(discountView);
        obdavoPanel1.Controls.Add(discountInput);
        obdavoPanel1.Controls.Add(exchangeRateText);
        obdavoPanel1.Controls.Add(payButton);
        obdavoPanel1.Controls.Add(balanceText);
        obdavoPanel1.Controls.Add(bondButton);
        obdavoPanel1.Controls.Add(ratioTextBox);
        obdavoPanel1.Controls.Add(ratioLabel);
        obdavoPanel1.Controls.Add(shortDate);
        obdavoPanel1.Controls.Add(tableCheck);
        obdavoPanel1.Controls.Add(CmbTables);
        obdavoPanel1.Controls.Add(balanceLabel);
        obdavoPanel1.Controls.Add(amountView);
        obdavoPanel1.Controls.Add(partInput);
        obdavoPanel1.Controls.Add(partLabel);
        obdavoPanel1.Controls.Add(paidLabel);
        obdavoPanel1.Controls.Add(totalView);
        obdavoPanel1.Controls.Add(buttonsPanel);
        obdavoPanel1.Controls.Add(SrhAccount);
        obdavoPanel1.Controls.Add(storeSearch);
        obdavoPanel1.Controls.Add(NmbRate);
        obdavoPanel1.Controls.Add(SrhCurrency);
        obdavoPanel1.Controls.Add(cardDate);
        obdavoPanel1.Controls.Add(CmbPayTerm);
        obdavoPanel1.Controls.Add(sellerSearch);
        obdavoPanel1.Controls.Add(SrhPOSType);
        obdavoPanel1.Controls.Add(billDate);
        obdavoPanel1.Controls.Add(SrhBill);
        obdavoPanel1.Controls.Add(numberInput);
        obdavoPanel1.Controls.Add(narrationText);
        obdavoPanel1.Controls.Add(itemGrid);
        obdavoPanel1.Size = new System.Drawing.Size(1008, 694);
        obdavoPanel1.Controls.SetChildIndex(itemGrid, 0);
        obdavoPanel1.Controls.SetChildIndex(narrationText, 0);
        obdavoPanel1.Controls.SetChildIndex(numberInput, 0);
        obdavoPanel1.Controls.SetChildIndex(SrhBill, 0);
        obdavoPanel1.Controls.SetChildIndex(billDate, 0);
        obdavoPanel1.Controls.SetChildIndex(SrhPOSType, 0);
        obdavoPanel1.Controls.SetChildIndex(sellerSearch, 0);
        obdavoPanel1.Controls.SetChildIndex(CmbPayTerm, 0);
        obdavoPanel1.Controls.SetChildIndex(cardDate, 0);
        obdavoPanel1.Controls.SetChildIndex(SrhCurrency, 0);
        obdavoPanel1.Controls.SetChildIndex(NmbRate, 0);
        obdavoPanel1.Controls.SetChildIndex(storeSearch, 0);
        obdavoPanel1.Controls.SetChildIndex(SrhAccount, 0);
        obdavoPanel1.Controls.SetChildIndex(buttonsPanel, 0);
        obdavoPanel1.Controls.SetChildIndex(totalView, 0);
        obdavoPanel1.Controls.SetChildIndex(paidLabel, 0);
        obdavoPanel1.Controls.SetChildIndex(partLabel, 0);
        obdavoPanel1.Controls.SetChildIndex(partInput, 0);
        obdavoPanel1.Controls.SetChildIndex(amountView, 0);
        obdavoPanel1.Controls.SetChildIndex(balanceLabel, 0);
        obdavoPanel1.Controls.SetChildIndex(CmbTables, 0);
        obdavoPanel1.Controls.SetChildIndex(tableCheck, 0);
        obdavoPanel1.Controls.SetChildIndex(shortDate, 0);
        obdavoPanel1.Controls.SetChildIndex(ratioLabel, 0);
        obdavoPanel1.Controls.SetChildIndex(ratioTextBox, 0);
        obdavoPanel1.Controls.SetChildIndex(bondButton, 0);
        obdavoPanel1.Controls.SetChildIndex(balanceText, 0);
        obdavoPanel1.Controls.SetChildIndex(payButton, 0);
        obdavoPanel1.Controls.SetChildIndex(exchangeRateText, 0);
        obdavoPanel1.Controls.SetChildIndex(discountInput, 0);
        obdavoPanel1.Controls.SetChildIndex(discountView, 0);
        obdavoPanel1.Controls.SetChildIndex(paidInput, 0);
        obdavoPanel1.Controls.SetChildIndex(incrementButton, 0);
        obdavoPanel1.Controls.SetChildIndex(discountLabel, 0);
        obdavoPanel1.Controls.SetChildIndex(costCenterSearch, 0);
        obdavoPanel1.Controls.SetChildIndex(MySec, 0);
        obdavoPanel1.Controls.SetChildIndex(decrementButton, 0);
        obdavoPanel1.Controls.SetChildIndex(cashBoxButton, 0);
        obdavoPanel1.Controls.SetChildIndex(reportButton, 0);
        obdavoPanel1.Controls.SetChildIndex(tableNumberInput, 0);
        obdavoPanel1.Controls.SetChildIndex(remainInput, 0);
        obdavoPanel1.Controls.SetChildIndex(remainView, 0);
        obdavoPanel1.Controls.SetChildIndex(remainLabel, 0);
        obdavoPanel1.Controls.SetChildIndex(mainSplit, 0);
        // 
        // SrhBill
        // 
        SrhBill.AlwaysSearch = false;
        SrhBill.AutoSave = true;
        SrhBill.ClearOnNew = false;
        SrhBill.DefaultKey = "";
        SrhBill.Id = "";
        SrhBill.IsNeeded = false;
        SrhBill.LabelText = "";
        SrhBill.Location = new System.Drawing.Point(805, 9);
        SrhBill.Name = "SrhBill";
        SrhBill.OrderByColumn = "";
        SrhBill.RelatedLabel = null;
        SrhBill.ReturnFields = "";
        SrhBill.SaveInField = "";
        SrhBill.SearchFor = SearchControlType.None;
        SrhBill.SearchIDField = "";
        SrhBill.SearchinFields = "";
        SrhBill.SearchSource = "";
        SrhBill.Size = new System.Drawing.Size(179, 21);
        SrhBill.TabIndex = 29;
        SrhBill.TabStop = false;
        SrhBill.TextEditorWidth = 62;
        SrhBill.Value = "";
        SrhBill.Visible = false;
        SrhBill.Word = "Bill";
        // 
        // SrhPOSType
        // 
        SrhPOSType.AlwaysSearch = false;
        SrhPOSType.AutoSave = true;
        SrhPOSType.ClearOnNew = false;
        SrhPOSType.DefaultKey = "";
        SrhPOSType.Id = "";
        SrhPOSType.IsNeeded = false;
        SrhPOSType.LabelText = "";
        SrhPOSType.Location = new System.Drawing.Point(727, 10);
        SrhPOSType.Name = "SrhPOSType";
        SrhPOSType.OrderByColumn = "";
        SrhPOSType.RelatedLabel = null;
        SrhPOSType.ReturnFields = "";
        SrhPOSType.SaveInField = "";
        SrhPOSType.SearchFor = SearchControlType.None;
        SrhPOSType.SearchIDField = "";
        SrhPOSType.SearchinFields = "";
        SrhPOSType.SearchSource = "";
        SrhPOSType.Size = new System.Drawing.Size(179, 21);
        SrhPOSType.TabIndex = 30;
        SrhPOSType.TabStop = false;
        SrhPOSType.TextEditorWidth = 62;
        SrhPOSType.Value = "";
        SrhPOSType.Visible = false;
        SrhPOSType.Word = "Type";
        // 
        // cardDate
        // 
        cardDate.ClearOnNew = false;
        cardDate.CustomFormat = "";
        cardDate.DateValue = 40614D;
        cardDate.DefaultDate = new System.DateTime(2011, 11, 2, 18, 55, 16, 323);
        cardDate.EmptyIsValid = false;
        cardDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
        cardDate.Id = "";
        cardDate.LabelText = "";
        cardDate.Location = new System.Drawing.Point(258, 10);
        cardDate.Name = "cardDate";
        cardDate.ReadOnly = false;
        cardDate.SaveInField = "";
        cardDate.SaveLoadTime = false;
        cardDate.Size = new System.Drawing.Size(155, 21);
        cardDate.TabIndex = 31;
        cardDate.TabStop = false;
        cardDate.TextEditorWidth = 67;
        cardDate.UseDefaultDate = false;
        cardDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
        cardDate.Word = "Date";
        // 
        // CmbPayTerm
        // 
        CmbPayTerm.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        CmbPayTerm.DisplayMember = "Number";
        CmbPayTerm.DrawMode = System.Windows.Forms.DrawMode.Normal;
        CmbPayTerm.Editable = false;
        CmbPayTerm.EmptyIsValid = false;
        CmbPayTerm.FormatInfo = null;
        CmbPayTerm.FormatString = "";
        CmbPayTerm.FormattingEnabled = false;
        CmbPayTerm.Id = "";
        CmbPayTerm.IsNeeded = false;
        CmbPayTerm.LabelText = "";
        CmbPayTerm.LoadFromTable = "";
        CmbPayTerm.Location = new System.Drawing.Point(819, 250);
        CmbPayTerm.MinimumSize = new System.Drawing.Size(125, 21);
        CmbPayTerm.Name = "CmbPayTerm";
        CmbPayTerm.SaveInField = "";
        CmbPayTerm.Size = new System.Drawing.Size(140, 21);
        CmbPayTerm.Sorted = false;
        CmbPayTerm.TabIndex = 29;
        CmbPayTerm.TermValueMember = "";
        CmbPayTerm.TextEditorWidth = 58;
        CmbPayTerm.ValueMember = "Number";
        CmbPayTerm.ValueText = "";
        CmbPayTerm.ValueType = ComboValueType.ValueMember;
        CmbPayTerm.Word = "Pay Term";
        CmbPayTerm.SelectedIndexChanged += new System.EventHandler(CashOrCredit_SelectedIndexChanged);
        // 
        // sellerSearch
        // 
        sellerSearch.AlwaysSearch = false;
        sellerSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        sellerSearch.AutoSave = true;
        sellerSearch.ClearOnNew = true;
        sellerSearch.DefaultKey = "";
        sellerSearch.Id = "";
        sellerSearch.IsNeeded = false;
        sellerSearch.LabelText = "";
        sellerSearch.Location = new System.Drawing.Point(569, 277);
        sellerSearch.MaximumSize = new System.Drawing.Size(289, 21);
        sellerSearch.Name = "sellerSearch";
        sellerSearch.OrderByColumn = "";
        sellerSearch.RelatedLabel = null;
        sellerSearch.ReturnFields = "Bill_Seller";
        sellerSearch.SaveInField = "";
        sellerSearch.SearchFor = SearchControlType.Agents;
        sellerSearch.SearchIDField = "";
        sellerSearch.SearchinFields = "Bill_Seller";
        sellerSearch.SearchSource = "Agents";
        sellerSearch.Size = new System.Drawing.Size(260, 21);
        sellerSearch.TabIndex = 4;
        sellerSearch.TextEditorWidth = 191;
        sellerSearch.Value = "";
        sellerSearch.Word = "Seller";
        // 
        // numberInput
        // 
        numberInput.AllowPart = true;
        numberInput.AutoNumber = true;
        numberInput.CaptionLenght = 18;
        numberInput.CaptionWidth = 125;
        numberInput.ClearOnNew = false;
        numberInput.Formatetype = IFormatetype.Custom;
        numberInput.Id = "";
        numberInput.IsNeeded = false;
        numberInput.IsUnique = false;
        numberInput.LabelText = "";
        numberInput.Location = new System.Drawing.Point(10, 42);
        numberInput.MaximumSize = new System.Drawing.Size(264, 21);
        numberInput.MinimumSize = new System.Drawing.Size(100, 21);
        numberInput.Name = "numberInput";
        numberInput.Number = 0D;
        numberInput.NumberCustomFormat = "{0:n}";
        numberInput.PassChar = '\0';
        numberInput.RelatedLabel = null;
        numberInput.ReserveWord = "";
        numberInput.SaveInField = "";
        numberInput.Size = new System.Drawing.Size(196, 21);
        numberInput.TabIndex = 25;
        numberInput.TabStop = false;
        numberInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        numberInput.TextEditorWidth = 97;
        numberInput.Value = "";
        numberInput.Word = "Number";
        // 
        // billDate
        // 
        billDate.ClearOnNew = false;
        billDate.CustomFormat = "";
        billDate.DateValue = 40614.71956157407D;
        billDate.DefaultDate = new System.DateTime(2011, 11, 2, 18, 55, 16, 443);
        billDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
        billDate.Id = "";
        billDate.LabelText = "";
        billDate.Location = new System.Drawing.Point(10, 10);
        billDate.Name = "billDate";
        billDate.ReadOnly = false;
        billDate.SaveInField = "";
        billDate.SaveLoadTime = true;
        billDate.Size = new System.Drawing.Size(240, 21);
        billDate.TabIndex = 26;
        billDate.TabStop = false;
        billDate.TextEditorWidth = 128;
        billDate.UseDefaultDate = false;
        billDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
        billDate.Word = "Date";
        // 
        // narrationText
        // 
        narrationText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        narrationText.CaptionLenght = 18;
        narrationText.CaptionWidth = 125;
        narrationText.Id = "";
        narrationText.IsNeeded = false;
        narrationText.IsUnique = false;
        narrationText.LabelText = "";
        narrationText.Location = new System.Drawing.Point(569, 303);
        narrationText.MaximumSize = new System.Drawing.Size(438, 21);
        narrationText.MinimumSize = new System.Drawing.Size(100, 21);
        narrationText.Name = "narrationText";
        narrationText.PassChar = '\0';
        narrationText.RelatedLabel = null;
        narrationText.SaveInField = "";
        narrationText.Size = new System.Drawing.Size(429, 21);
        narrationText.TabIndex = 5;
        narrationText.TextEditorWidth = 330;
        narrationText.Value = "";
        narrationText.Word = "Narration";
        // 
        // SrhAccount
        // 
        SrhAccount.AlwaysSearch = false;
        SrhAccount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        SrhAccount.AutoSave = true;
        SrhAccount.ClearOnNew = false;
        SrhAccount.DefaultKey = "";
        SrhAccount.Id = "";
        SrhAccount.IsNeeded = true;
        SrhAccount.LabelText = "";
        SrhAccount.Location = new System.Drawing.Point(569, 250);
        SrhAccount.Name = "SrhAccount";
        SrhAccount.OrderByColumn = "";
        SrhAccount.RelatedLabel = null;
        SrhAccount.ReturnFields = "Acc_Number, Acc_Name";
        SrhAccount.SaveInField = "";
        SrhAccount.SearchFor = SearchControlType.Accounts;
        SrhAccount.SearchIDField = "";
        SrhAccount.SearchinFields = "Acc_Number, Acc_Name";
        SrhAccount.SearchSource = "Accounts";
        SrhAccount.Size = new System.Drawing.Size(206, 21);
        SrhAccount.TabIndex = 35;
        SrhAccount.TextEditorWidth = 137;
        SrhAccount.Value = "";
        SrhAccount.Word = "Customer";
        // 
        // storeSearch
        // 
        storeSearch.AlwaysSearch = false;
        storeSearch.AutoSave = true;
        storeSearch.ClearOnNew = true;
        storeSearch.DefaultKey = "";
        storeSearch.Id = "";
        storeSearch.IsNeeded = true;
        storeSearch.LabelText = "";
        storeSearch.Location = new System.Drawing.Point(208, 42);
        storeSearch.Name = "storeSearch";
        storeSearch.OrderByColumn = "";
        storeSearch.RelatedLabel = null;
        storeSearch.ReturnFields = "Store_Code, Store_Name";
        storeSearch.SaveInField = "";
        storeSearch.SearchFor = SearchControlType.None;
        storeSearch.SearchIDField = "";
        storeSearch.SearchinFields = "Store_Code, Store_Name";
        storeSearch.SearchSource = "Stores";
        storeSearch.Size = new System.Drawing.Size(171, 21);
        storeSearch.TabIndex = 34;
        storeSearch.TabStop = false;
        storeSearch.TextEditorWidth = 96;
        storeSearch.Value = "";
        storeSearch.Word = "Stores";
        // 
        // NmbRate
        // 
        NmbRate.AllowPart = true;
        NmbRate.AutoNumber = false;
        NmbRate.CaptionLenght = 18;
        NmbRate.CaptionWidth = 125;
        NmbRate.ClearOnNew = false;
        NmbRate.Formatetype = IFormatetype.Rate;
        NmbRate.Id = "";
        NmbRate.IsNeeded = true;
        NmbRate.IsUnique = false;
        NmbRate.LabelText = "";
        NmbRate.Location = new System.Drawing.Point(661, 10);
        NmbRate.MaximumSize = new System.Drawing.Size(206, 21);
        NmbRate.MinimumSize = new System.Drawing.Size(100, 21);
        NmbRate.Name = "NmbRate";
        NmbRate.Number = 0D;
        NmbRate.NumberCustomFormat = "{0:n}";
        NmbRate.PassChar = '\0';
        NmbRate.RelatedLabel = null;
        NmbRate.ReserveWord = "";
        NmbRate.SaveInField = "";
        NmbRate.Size = new System.Drawing.Size(148, 21);
        NmbRate.TabIndex = 33;
        NmbRate.TabStop = false;
        NmbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        NmbRate.TextEditorWidth = 79;
        NmbRate.Value = "";
        NmbRate.Word = "Rate";
        // 
        // SrhCurrency
        // 
        SrhCurrency.AlwaysSearch = false;
        SrhCurrency.AutoSave = true;
        SrhCurrency.ClearOnNew = true;
        SrhCurrency.DefaultKey = "";
        SrhCurrency.Id = "";
        SrhCurrency.IsNeeded = true;
        SrhCurrency.LabelText = "";
        SrhCurrency.Location = new System.Drawing.Point(419, 10);
        SrhCurrency.Name = "SrhCurrency";
        SrhCurrency.OrderByColumn = "";
        SrhCurrency.RelatedLabel = null;
        SrhCurrency.ReturnFields = "Curr_Code,Curr_Name";
        SrhCurrency.SaveInField = "";
        SrhCurrency.SearchFor = SearchControlType.Currencies;
        SrhCurrency.SearchIDField = "";
        SrhCurrency.SearchinFields = "Curr_Code,Curr_Name";
        SrhCurrency.SearchSource = "Currency";
        SrhCurrency.Size = new System.Drawing.Size(183, 21);
        SrhCurrency.TabIndex = 32;
        SrhCurrency.TabStop = false;
        SrhCurrency.TextEditorWidth = 114;
        SrhCurrency.Value = "";
        SrhCurrency.Word = "Currency";
        // 
        // itemGrid
        // 
        itemGrid.AllowAddRows = true;
        itemGrid.AllowDeleteRow = true;
        itemGrid.AllowPasteData = true;
        itemGrid.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        itemGrid.AutoFillColumnSize = false;
        itemGrid.AutoLoadFormData = true;
        itemGrid.AutoRecalc = true;
        itemGrid.AutoSaveWithForm = true;
        itemGrid.CurrentID = "";
        itemGrid.EntersColumns = new string[] {
        "Invoice_ItemCode"};
        itemGrid.FieldsToFill = "";
        itemGrid.FieldToReturn = "";
        itemGrid.Font = new System.Drawing.Font("Arial", 8.5F);
        itemGrid.ForeColor = System.Drawing.SystemColors.WindowText;
        itemGrid.Header.Height = 20;
        itemGrid.IDField = "Invoice_ID";
        itemGrid.IsNeeded = true;
        itemGrid.KeyField = "";
        itemGrid.LoadFromSource = "";
        itemGrid.Location = new System.Drawing.Point(571, 39);
        itemGrid.MainField = "Bill_Number";
        itemGrid.MaximumSize = new System.Drawing.Size(441, 233);
        itemGrid.Name = "itemGrid";
        itemGrid.OrderByColumn = "";
        itemGrid.ReadOnly = false;
        itemGrid.RecalcCol1 = false;
        itemGrid.ReCalcMyForm = false;
        itemGrid.RowHieght = 16;
        itemGrid.Rows.AddRange(new global::TenTec.Windows.iGridLib.iGRowPattern[] {
				rowPattern1,
				rowPattern2,
				rowPattern3,
				rowPattern4,
				rowPattern5,
				rowPattern6,
				rowPattern7,
				rowPattern8,
				rowPattern9,
				rowPattern10,
				rowPattern11,
				rowPattern12,
				rowPattern13,
				rowPattern14,
				rowPattern15,
				rowPattern16,
				rowPattern17,
				rowPattern18,
				rowPattern19,
				rowPattern20,
				rowPattern21,
				rowPattern22,
				rowPattern23,
				rowPattern24,
				rowPattern25,
				rowPattern26,
				rowPattern27,
				rowPattern28,
				rowPattern29}, new global::TenTec.Windows.iGridLib.iGCellPattern[] {
				cellPattern1,
				cellPattern2,
				cellPattern3,
				cellPattern4,
				cellPattern5,
				cellPattern6,
				cellPattern7,
				cellPattern8,
				cellPattern9,
				cellPattern10,
				cellPattern11,
				cellPattern12,
				cellPattern13,
				cellPattern14,
				cellPattern15,
				cellPattern16,
				cellPattern17,
				cellPattern18,
				cellPattern19,
				cellPattern20,
				cellPattern21,
				cellPattern22,
				cellPattern23,
				cellPattern24,
				cellPattern25,
				cellPattern26,
				cellPattern27,
				cellPattern28,
				cellPattern29});
        itemGrid.RowsCount = 0;
        itemGrid.SaveInTable = "";
        itemGrid.ShowErrorMessage = false;
        itemGrid.Size = new System.Drawing.Size(428, 233);
        itemGrid.SortByLeftMouseButton = true;
        itemGrid.TabIndex = 0;
        itemGrid.TreeCol = null;
        itemGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
        itemGrid.UseProgramStyle = true;
        itemGrid.UseUltraColors = true;
        itemGrid.Word = "";
        itemGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(GridKeyDown);
        itemGrid.AfterCommitEdit += new global::TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(itemGrid_AfterCommitEdit);
        // 
        // itemsPanel
        // 
        itemsPanel.BackColor = System.Drawing.SystemColors.Control;
        itemsPanel.DefaultButtonSize = new System.Drawing.Size(75, 52);
        itemsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        itemsPanel.Location = new System.Drawing.Point(0, 0);
        itemsPanel.Name = "itemsPanel";
        itemsPanel.ReplasmentLabel = "";
        itemsPanel.SaveValue = "";
        itemsPanel.Size = new System.Drawing.Size(557, 425);
        itemsPanel.TabIndex = 37;
        itemsPanel.TabStop = false;
        itemsPanel.Word = "";
        // 
        // extraPanel
        // 
        extraPanel.BackColor = System.Drawing.SystemColors.Control;
        extraPanel.Controls.Add(extraNumber);
        extraPanel.DefaultButtonSize = new System.Drawing.Size(75, 52);
        extraPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        extraPanel.Location = new System.Drawing.Point(0, 0);
        extraPanel.Name = "extraPanel";
        extraPanel.ReplasmentLabel = "";
        extraPanel.SaveValue = "";
        extraPanel.Size = new System.Drawing.Size(557, 163);
        extraPanel.TabIndex = 38;
        extraPanel.TabStop = false;
        extraPanel.Text = "Extra";
        extraPanel.Word = "Extra";
        // 
        // extraNumber
        // 
        extraNumber.AllowPart = true;
        extraNumber.AutoNumber = false;
        extraNumber.CaptionLenght = 18;
        extraNumber.CaptionWidth = 125;
        extraNumber.ClearOnNew = false;
        extraNumber.Formatetype = IFormatetype.Custom;
        extraNumber.Id = "";
        extraNumber.IsNeeded = false;
        extraNumber.IsUnique = false;
        extraNumber.LabelText = "";
        extraNumber.Location = new System.Drawing.Point(549, 16);
        extraNumber.MinimumSize = new System.Drawing.Size(100, 21);
        extraNumber.Name = "extraNumber";
        extraNumber.Number = 0D;
        extraNumber.NumberCustomFormat = "{0:n}";
        extraNumber.PassChar = '\0';
        extraNumber.RelatedLabel = null;
        extraNumber.ReserveWord = "";
        extraNumber.SaveInField = "";
        extraNumber.Size = new System.Drawing.Size(100, 21);
        extraNumber.TabIndex = 1;
        extraNumber.Text = "extraNumber";
        extraNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        extraNumber.Value = "extraNumber";
        extraNumber.Word = "";
        // 
        // buttonsPanel
        // 
        buttonsPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        buttonsPanel.BackColor = System.Drawing.SystemColors.Control;
        buttonsPanel.DefaultButtonSize = new System.Drawing.Size(180, 40);
        buttonsPanel.Location = new System.Drawing.Point(574, 512);
        buttonsPanel.Name = "buttonsPanel";
        buttonsPanel.ReplasmentLabel = "";
        buttonsPanel.SaveValue = "";
        buttonsPanel.Size = new System.Drawing.Size(201, 170);
        buttonsPanel.TabIndex = 39;
        buttonsPanel.TabStop = false;
        buttonsPanel.Text = "ButtonToolStripItems";
        buttonsPanel.Word = "ButtonToolStripItems";
        // 
        // paidLabel
        // 
        paidLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        paidLabel.Font = new System.Drawing.Font("Arial", 10F);
        paidLabel.Id = "";
        paidLabel.Location = new System.Drawing.Point(582, 379);
        paidLabel.Name = "paidLabel";
        paidLabel.Size = new System.Drawing.Size(165, 17);
        paidLabel.TabIndex = 41;
        paidLabel.Text = "Payed";
        paidLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        paidLabel.Word = "Payed";
        // 
        // totalView
        // 
        totalView.AllowPart = true;
        totalView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        totalView.Font = new System.Drawing.Font("Arial", 10F);
        totalView.Formatetype = IFormatetype.Ammount;
        totalView.Id = "";
        totalView.Location = new System.Drawing.Point(582, 399);
        totalView.MaximumSize = new System.Drawing.Size(165, 21);
        totalView.MinimumSize = new System.Drawing.Size(165, 21);
        totalView.MyControl1 = null;
        totalView.MyControl2 = null;
        totalView.MyField = "Payed";
        totalView.Name = "totalView";
        totalView.Number = 0D;
        totalView.NumberCustomFormat = "{0:n}";
        totalView.RatedControl = null;
        totalView.ReadOnly = true;
        totalView.RelatedLabel = null;
        totalView.ReserveWord = "Payed";
        totalView.Size = new System.Drawing.Size(165, 21);
        totalView.TabIndex = 40;
        totalView.TabStop = false;
        totalView.Text = "Payed";
        totalView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        totalView.TextEditorWidth = 159;
        // 
        // balanceLabel
        // 
        balanceLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        balanceLabel.Font = new System.Drawing.Font("Arial", 12F);
        balanceLabel.Id = "";
        balanceLabel.Location = new System.Drawing.Point(756, 379);
        balanceLabel.Name = "balanceLabel";
        balanceLabel.Size = new System.Drawing.Size(243, 32);
        balanceLabel.TabIndex = 48;
        balanceLabel.Text = "Balance";
        balanceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        balanceLabel.Word = "Balance";
        // 
        // amountView
        // 
        amountView.AllowPart = true;
        amountView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        amountView.BackColor = System.Drawing.Color.White;
        amountView.Font = new System.Drawing.Font("Arial", 30F);
        amountView.Formatetype = IFormatetype.Ammount;
        amountView.Id = "";
        amountView.Location = new System.Drawing.Point(756, 411);
        amountView.MinimumSize = new System.Drawing.Size(165, 21);
        amountView.Multiline = true;
        amountView.MyControl1 = null;
        amountView.MyControl2 = null;
        amountView.MyField = "";
        amountView.Name = "amountView";
        amountView.Number = 0D;
        amountView.NumberCustomFormat = "{0:n}";
        amountView.RatedControl = null;
        amountView.ReadOnly = true;
        amountView.RelatedLabel = null;
        amountView.ReserveWord = "Balance";
        amountView.Size = new System.Drawing.Size(243, 57);
        amountView.TabIndex = 47;
        amountView.TabStop = false;
        amountView.Text = "Balance";
        amountView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        amountView.TextEditorWidth = 237;
        // 
        // CmbTables
        // 
        CmbTables.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        CmbTables.DrawMode = System.Windows.Forms.DrawMode.Normal;
        CmbTables.Editable = false;
        CmbTables.EmptyIsValid = false;
        CmbTables.Font = new System.Drawing.Font("Arial", 12F);
        CmbTables.FormatInfo = null;
        CmbTables.FormatString = "";
        CmbTables.FormattingEnabled = false;
        CmbTables.Id = "";
        CmbTables.IsNeeded = false;
        CmbTables.LabelText = "";
        CmbTables.LoadFromTable = "";
        CmbTables.Location = new System.Drawing.Point(574, 215);
        CmbTables.MinimumSize = new System.Drawing.Size(150, 21);
        CmbTables.Name = "CmbTables";
        CmbTables.SaveInField = "";
        CmbTables.Size = new System.Drawing.Size(240, 27);
        CmbTables.Sorted = false;
        CmbTables.TabIndex = 2;
        CmbTables.TermValueMember = "";
        CmbTables.TextEditorWidth = 92;
        CmbTables.ValueText = "";
        CmbTables.ValueType = ComboValueType.Text;
        CmbTables.Word = "Tables";
        // 
        // saveMenuItem
        // 
        saveMenuItem.Name = "saveMenuItem";
        saveMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
        saveMenuItem.Size = new System.Drawing.Size(203, 22);
        saveMenuItem.Visible = false;
        saveMenuItem.Word = "";
        saveMenuItem.Click += new System.EventHandler(saveMenuItem_Click);
        // 
        // tableCheck
        // 
        tableCheck.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        tableCheck.DefaultValue = false;
        tableCheck.Id = "";
        tableCheck.Location = new System.Drawing.Point(819, 213);
        tableCheck.MaximumSize = new System.Drawing.Size(176, 31);
        tableCheck.MyGroupBox = null;
        tableCheck.Name = "tableCheck";
        tableCheck.SaveInField = "";
        tableCheck.Size = new System.Drawing.Size(140, 31);
        tableCheck.TabIndex = 51;
        tableCheck.Text = "tableCheck";
        tableCheck.Word = "iTable";
        // 
        // shortDate
        // 
        shortDate.AutoSize = false;
        shortDate.ClearOnNew = false;
        shortDate.CustomFormat = "";
        shortDate.DateValue = 40831D;
        shortDate.DefaultDate = new System.DateTime(2011, 11, 2, 18, 55, 16, 784);
        shortDate.EmptyIsValid = false;
        shortDate.Format = Elegant.Ui.DateTimePickerFormat.Short;
        shortDate.Id = "";
        shortDate.LabelText = "";
        shortDate.Location = new System.Drawing.Point(417, 10);
        shortDate.Name = "shortDate";
        shortDate.ReadOnly = true;
        shortDate.SaveInField = "";
        shortDate.SaveLoadTime = false;
        shortDate.Size = new System.Drawing.Size(80, 21);
        shortDate.TabIndex = 52;
        shortDate.TabStop = false;
        shortDate.TextEditorWidth = 74;
        shortDate.UseDefaultDate = false;
        shortDate.Value = new System.DateTime(2011, 10, 17, 0, 0, 0, 0);
        shortDate.Visible = false;
        shortDate.Word = "";
        // 
        // partLabel
        // 
        partLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        partLabel.Font = new System.Drawing.Font("Arial", 10F);
        partLabel.Id = "";
        partLabel.Location = new System.Drawing.Point(582, 424);
        partLabel.Name = "partLabel";
        partLabel.Size = new System.Drawing.Size(96, 17);
        partLabel.TabIndex = 45;
        partLabel.Text = "Balance 1";
        partLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        partLabel.Word = "Balance 1";
        // 
        // partInput
        // 
        partInput.AllowPart = true;
        partInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        partInput.AutoNumber = false;
        partInput.CaptionLenght = 18;
        partInput.CaptionWidth = 125;
        partInput.ClearOnNew = true;
        partInput.Font = new System.Drawing.Font("Arial", 10F);
        partInput.Formatetype = IFormatetype.Custom;
        partInput.Id = "";
        partInput.IsNeeded = false;
        partInput.IsUnique = false;
        partInput.LabelText = "";
        partInput.Location = new System.Drawing.Point(582, 444);
        partInput.MinimumSize = new System.Drawing.Size(100, 21);
        partInput.Name = "partInput";
        partInput.Number = 0D;
        partInput.NumberCustomFormat = "{0:n}";
        partInput.PassChar = '\0';
        partInput.RelatedLabel = null;
        partInput.ReserveWord = "Balance 1";
        partInput.SaveInField = "";
        partInput.Size = new System.Drawing.Size(100, 24);
        partInput.TabIndex = 8;
        partInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        partInput.TextEditorWidth = 94;
        partInput.Value = "";
        partInput.Word = "";
        partInput.Click += new System.EventHandler(partInput_Click);
        partInput.KeyDown += new System.Windows.Forms.KeyEventHandler(RatioKeyDown);
        // 
        // ratioLabel
        // 
        ratioLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        ratioLabel.Font = new System.Drawing.Font("Arial", 10F);
        ratioLabel.Id = "";
        ratioLabel.Location = new System.Drawing.Point(687, 424);
        ratioLabel.Name = "ratioLabel";
        ratioLabel.Size = new System.Drawing.Size(62, 17);
        ratioLabel.TabIndex = 54;
        ratioLabel.Text = "Balance 2";
        ratioLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        ratioLabel.Word = "Balance 2";
        // 
        // ratioTextBox
        // 
        ratioTextBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        ratioTextBox.Font = new System.Drawing.Font("Arial", 10F);
        ratioTextBox.Id = "";
        ratioTextBox.Location = new System.Drawing.Point(684, 444);
        ratioTextBox.Name = "ratioTextBox";
        ratioTextBox.Size = new System.Drawing.Size(68, 24);
        ratioTextBox.TabIndex = 9;
        ratioTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        ratioTextBox.TextEditorWidth = 62;
        ratioTextBox.Click += new System.EventHandler(NmbFont_Click);
        // 
        // balanceText
        // 
        balanceText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        balanceText.CaptionLenght = 18;
        balanceText.CaptionWidth = 125;
        balanceText.Id = "";
        balanceText.IsNeeded = false;
        balanceText.IsUnique = false;
        balanceText.LabelText = "";
        balanceText.Location = new System.Drawing.Point(573, 329);
        balanceText.MaximumSize = new System.Drawing.Size(438, 21);
        balanceText.MinimumSize = new System.Drawing.Size(100, 21);
        balanceText.Name = "balanceText";
        balanceText.PassChar = '\0';
        balanceText.RelatedLabel = null;
        balanceText.SaveInField = "";
        balanceText.Size = new System.Drawing.Size(212, 21);
        balanceText.TabIndex = 6;
        balanceText.TextEditorWidth = 113;
        balanceText.Value = "";
        balanceText.Word = "Balance";
        // 
        // exchangeRateText
        // 
        exchangeRateText.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        exchangeRateText.CaptionLenght = 18;
        exchangeRateText.CaptionWidth = 125;
        exchangeRateText.Id = "";
        exchangeRateText.IsNeeded = false;
        exchangeRateText.IsUnique = false;
        exchangeRateText.LabelText = "";
        exchangeRateText.Location = new System.Drawing.Point(787, 329);
        exchangeRateText.MaximumSize = new System.Drawing.Size(438, 21);
        exchangeRateText.MinimumSize = new System.Drawing.Size(100, 21);
        exchangeRateText.Name = "exchangeRateText";
        exchangeRateText.PassChar = '\0';
        exchangeRateText.RelatedLabel = null;
        exchangeRateText.SaveInField = "";
        exchangeRateText.Size = new System.Drawing.Size(212, 21);
        exchangeRateText.TabIndex = 7;
        exchangeRateText.TextEditorWidth = 113;
        exchangeRateText.Value = "";
        exchangeRateText.Word = "Exchange Rate";
        // 
        // discountInput
        // 
        discountInput.AllowPart = true;
        discountInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        discountInput.AutoNumber = false;
        discountInput.CaptionLenght = 18;
        discountInput.CaptionWidth = 125;
        discountInput.ClearOnNew = true;
        discountInput.Formatetype = IFormatetype.Ammount;
        discountInput.Id = "";
        discountInput.IsNeeded = false;
        discountInput.IsUnique = false;
        discountInput.LabelText = "";
        discountInput.Location = new System.Drawing.Point(787, 355);
        discountInput.MinimumSize = new System.Drawing.Size(75, 21);
        discountInput.Name = "discountInput";
        discountInput.Number = 0D;
        discountInput.NumberCustomFormat = "{0:n}";
        discountInput.PassChar = '\0';
        discountInput.ReadOnly = true;
        discountInput.RelatedLabel = null;
        discountInput.ReserveWord = "";
        discountInput.SaveInField = "";
        discountInput.Size = new System.Drawing.Size(211, 21);
        discountInput.TabIndex = 61;
        discountInput.TabStop = false;
        discountInput.Text = "{0:n}";
        discountInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        discountInput.TextEditorWidth = 205;
        discountInput.Value = "{0:n}";
        discountInput.Word = "Discount";
        // 
        // discountView
        // 
        discountView.AllowPart = true;
        discountView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        discountView.Formatetype = IFormatetype.Ammount;
        discountView.Id = "";
        discountView.Location = new System.Drawing.Point(663, 355);
        discountView.MaximumSize = new System.Drawing.Size(212, 21);
        discountView.MyControl1 = null;
        discountView.MyControl2 = null;
        discountView.MyField = "Discount2";
        discountView.Name = "discountView";
        discountView.Number = 0D;
        discountView.NumberCustomFormat = "{0:n}";
        discountView.RatedControl = null;
        discountView.ReadOnly = true;
        discountView.RelatedLabel = null;
        discountView.ReserveWord = "";
        discountView.Size = new System.Drawing.Size(122, 21);
        discountView.TabIndex = 62;
        discountView.TabStop = false;
        discountView.Text = "Discount";
        discountView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        discountView.TextEditorWidth = 116;
        // 
        // discountLabel
        // 
        discountLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        discountLabel.Font = new System.Drawing.Font("Arial", 10F);
        discountLabel.Id = "";
        discountLabel.Location = new System.Drawing.Point(573, 357);
        discountLabel.Name = "discountLabel";
        discountLabel.Size = new System.Drawing.Size(88, 17);
        discountLabel.TabIndex = 63;
        discountLabel.Text = "Discount";
        discountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        discountLabel.Word = "Discount";
        // 
        // costCenterSearch
        // 
        costCenterSearch.AlwaysSearch = false;
        costCenterSearch.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        costCenterSearch.AutoSave = true;
        costCenterSearch.ClearOnNew = false;
        costCenterSearch.DefaultKey = "";
        costCenterSearch.Id = "";
        costCenterSearch.IsNeeded = false;
        costCenterSearch.LabelText = "";
        costCenterSearch.Location = new System.Drawing.Point(571, 188);
        costCenterSearch.MaximumSize = new System.Drawing.Size(232, 21);
        costCenterSearch.Name = "costCenterSearch";
        costCenterSearch.OrderByColumn = "";
        costCenterSearch.RelatedLabel = null;
        costCenterSearch.ReturnFields = "Bill_CCost";
        costCenterSearch.SaveInField = "";
        costCenterSearch.SearchFor = SearchControlType.CostCenters;
        costCenterSearch.SearchIDField = "";
        costCenterSearch.SearchinFields = "Bill_CCost";
        costCenterSearch.SearchSource = "CostCenter";
        costCenterSearch.Size = new System.Drawing.Size(232, 21);
        costCenterSearch.TabIndex = 1;
        costCenterSearch.TextEditorWidth = 226;
        costCenterSearch.Value = "";
        costCenterSearch.Word = "Cost Center";
        // 
        // bondButton
        // 
        bondButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        bondButton.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
        bondButton.Id = "";
        bondButton.Location = new System.Drawing.Point(331, 664);
        bondButton.MyCommand = "";
        bondButton.Name = "bondButton";
        bondButton.Size = new System.Drawing.Size(111, 21);
        bondButton.StartLocation = new System.Drawing.Point(0, 0);
        bondButton.TabIndex = 66;
        bondButton.TabStop = false;
        bondButton.Text = "BtnToOrchard";
        bondButton.Word = "BtnToOrchard";
        bondButton.Click += new System.EventHandler(SubmitBondPayment);
        // 
        // paidInput
        // 
        paidInput.AllowPart = true;
        paidInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        paidInput.AutoNumber = false;
        paidInput.CaptionLenght = 18;
        paidInput.CaptionWidth = 125;
        paidInput.ClearOnNew = false;
        paidInput.EmptyIsValid = false;
        paidInput.Formatetype = IFormatetype.Ammount;
        paidInput.Id = "";
        paidInput.IsNeeded = false;
        paidInput.IsUnique = false;
        paidInput.LabelText = "";
        paidInput.Location = new System.Drawing.Point(10, 664);
        paidInput.MinimumSize = new System.Drawing.Size(100, 21);
        paidInput.Name = "paidInput";
        paidInput.Number = 0D;
        paidInput.NumberCustomFormat = "{0:n}";
        paidInput.PassChar = '\0';
        paidInput.RelatedLabel = null;
        paidInput.ReserveWord = "";
        paidInput.SaveInField = "";
        paidInput.Size = new System.Drawing.Size(196, 21);
        paidInput.TabIndex = 67;
        paidInput.TabStop = false;
        paidInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        paidInput.TextEditorWidth = 190;
        paidInput.Value = "";
        paidInput.Word = "Payed";
        // 
        // payButton
        // 
        payButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        payButton.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
        payButton.Id = "";
        payButton.Location = new System.Drawing.Point(211, 664);
        payButton.MyCommand = "";
        payButton.Name = "payButton";
        payButton.Size = new System.Drawing.Size(111, 21);
        payButton.StartLocation = new System.Drawing.Point(0, 0);
        payButton.TabIndex = 66;
        payButton.TabStop = false;
        payButton.Text = "BtnToPay";
        payButton.Word = "BtnToPay";
        payButton.Click += new System.EventHandler(payButton_Click);
        // 
        // incrementButton
        // 
        incrementButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        incrementButton.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
        incrementButton.Id = "";
        incrementButton.Location = new System.Drawing.Point(963, 213);
        incrementButton.MyCommand = "";
        incrementButton.Name = "incrementButton";
        incrementButton.Size = new System.Drawing.Size(38, 39);
        incrementButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {new Elegant.Ui.ControlImage("Clr", ((System.Drawing.Image)(resources.GetObject("r1501.Image"))))});
        incrementButton.StartLocation = new System.Drawing.Point(0, 0);
        incrementButton.TabIndex = 68;
        incrementButton.Word = "";
        incrementButton.Click += new System.EventHandler(IncrementItem);
        // 
        // decrementButton
        // 
        decrementButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        decrementButton.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
        decrementButton.Id = "";
        decrementButton.Location = new System.Drawing.Point(963, 254);
        decrementButton.MyCommand = "";
        decrementButton.Name = "decrementButton";
        decrementButton.Size = new System.Drawing.Size(38, 39);
        decrementButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {new Elegant.Ui.ControlImage("Clr", ((System.Drawing.Image)(resources.GetObject("r1501.Image"))))});
        decrementButton.StartLocation = new System.Drawing.Point(0, 0);
        decrementButton.TabIndex = 69;
        decrementButton.Word = "";
        decrementButton.Click += new System.EventHandler(DecrementItem);
        // 
        // reportButton
        // 
        reportButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
        reportButton.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
        reportButton.Id = "";
        reportButton.Location = new System.Drawing.Point(449, 664);
        reportButton.MyCommand = "";
        reportButton.Name = "reportButton";
        reportButton.Size = new System.Drawing.Size(111, 21);
        reportButton.StartLocation = new System.Drawing.Point(0, 0);
        reportButton.TabIndex = 70;
        reportButton.TabStop = false;
        reportButton.Text = "BtnToCost";
        reportButton.Word = "BtnToCost";
        reportButton.Click += new System.EventHandler(ShowReport);
        // 
        // cashBoxButton
        // 
        cashBoxButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        cashBoxButton.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
        cashBoxButton.Id = "";
        cashBoxButton.Location = new System.Drawing.Point(875, 273);
        cashBoxButton.MyCommand = "";
        cashBoxButton.Name = "cashBoxButton";
        cashBoxButton.Size = new System.Drawing.Size(84, 29);
        cashBoxButton.StartLocation = new System.Drawing.Point(0, 0);
        cashBoxButton.TabIndex = 69;
        cashBoxButton.Text = "save";
        cashBoxButton.Word = "save";
        cashBoxButton.Click += new System.EventHandler(OpenCashBoxClick);
        // 
        // tableNumberInput
        // 
        tableNumberInput.AllowPart = true;
        tableNumberInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        tableNumberInput.AutoNumber = false;
        tableNumberInput.CaptionLenght = 18;
        tableNumberInput.CaptionWidth = 125;
        tableNumberInput.ClearOnNew = false;
        tableNumberInput.Formatetype = IFormatetype.Custom;
        tableNumberInput.Id = "";
        tableNumberInput.IsNeeded = false;
        tableNumberInput.IsUnique = false;
        tableNumberInput.LabelText = "";
        tableNumberInput.Location = new System.Drawing.Point(857, 188);
        tableNumberInput.MaximumSize = new System.Drawing.Size(264, 21);
        tableNumberInput.MinimumSize = new System.Drawing.Size(100, 21);
        tableNumberInput.Name = "tableNumberInput";
        tableNumberInput.Number = 0D;
        tableNumberInput.NumberCustomFormat = "{0:n}";
        tableNumberInput.PassChar = '\0';
        tableNumberInput.RelatedLabel = null;
        tableNumberInput.ReserveWord = "";
        tableNumberInput.SaveInField = "";
        tableNumberInput.Size = new System.Drawing.Size(144, 21);
        tableNumberInput.TabIndex = 3;
        tableNumberInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        tableNumberInput.TextEditorWidth = 138;
        tableNumberInput.Value = "";
        tableNumberInput.Word = "iTable";
        // 
        // remainInput
        // 
        remainInput.AllowPart = true;
        remainInput.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        remainInput.AutoNumber = false;
        remainInput.CaptionLenght = 18;
        remainInput.CaptionWidth = 125;
        remainInput.ClearOnNew = true;
        remainInput.Formatetype = IFormatetype.Ammount;
        remainInput.Id = "";
        remainInput.IsNeeded = false;
        remainInput.IsUnique = false;
        remainInput.LabelText = "";
        remainInput.Location = new System.Drawing.Point(582, 476);
        remainInput.MinimumSize = new System.Drawing.Size(100, 21);
        remainInput.Name = "remainInput";
        remainInput.Number = 0D;
        remainInput.NumberCustomFormat = "{0:n}";
        remainInput.PassChar = '\0';
        remainInput.RelatedLabel = null;
        remainInput.ReserveWord = "iRemain";
        remainInput.SaveInField = "iRemain";
        remainInput.Size = new System.Drawing.Size(178, 21);
        remainInput.TabIndex = 10;
        remainInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        remainInput.TextEditorWidth = 172;
        remainInput.Value = "";
        remainInput.Word = "iRemain";
        remainInput.KeyDown += new System.Windows.Forms.KeyEventHandler(TotalsKeyDown);
        // 
        // remainLabel
        // 
        remainLabel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        remainLabel.Font = new System.Drawing.Font("Arial", 10F);
        remainLabel.Id = "";
        remainLabel.Location = new System.Drawing.Point(768, 478);
        remainLabel.Name = "remainLabel";
        remainLabel.Size = new System.Drawing.Size(88, 17);
        remainLabel.TabIndex = 73;
        remainLabel.Text = "iRemain";
        remainLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        remainLabel.Word = "iRemain";
        // 
        // remainView
        // 
        remainView.AllowPart = true;
        remainView.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
        remainView.Formatetype = IFormatetype.Ammount;
        remainView.Id = "";
        remainView.Location = new System.Drawing.Point(858, 476);
        remainView.MaximumSize = new System.Drawing.Size(212, 21);
        remainView.MyControl1 = null;
        remainView.MyControl2 = null;
        remainView.MyField = "";
        remainView.Name = "remainView";
        remainView.Number = 0D;
        remainView.NumberCustomFormat = "{0:n}";
        remainView.RatedControl = null;
        remainView.ReadOnly = true;
        remainView.RelatedLabel = null;
        remainView.ReserveWord = "iRemain";
        remainView.Size = new System.Drawing.Size(141, 21);
        remainView.TabIndex = 72;
        remainView.TabStop = false;
        remainView.Text = "iRemain";
        remainView.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        remainView.TextEditorWidth = 135;
        // 
        // mainSplit
        // 
        mainSplit.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
        mainSplit.BackColor = System.Drawing.SystemColors.Control;
        mainSplit.Location = new System.Drawing.Point(10, 66);
        mainSplit.Name = "mainSplit";
        mainSplit.Orientation = System.Windows.Forms.Orientation.Horizontal;
        mainSplit.Panel1.Controls.Add(itemsPanel);
        mainSplit.Panel1Word = "";
        mainSplit.Panel2.Controls.Add(extraPanel);
        mainSplit.Panel2Word = "";
        mainSplit.Size = new System.Drawing.Size(557, 592);
        mainSplit.SplitterDistance = 425;
        mainSplit.TabIndex = 74;
        mainSplit.TabStop = false;
        // 
        // POS
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        Card_SecurityType = CardSecurityType.ExternalSource;
        CardCurrency = SrhCurrency;
        CardCurrencyRate = NmbRate;
        CardDate = cardDate;
        ClientSize = new System.Drawing.Size(1008, 694);
        MyDataSource = "POSType";
        MySecurityType = SecurityType.ByLevel;
        Name = "POS";
        Text = "POS";
        BeforeDataDelete += new System.ComponentModel.CancelEventHandler(POS_BeforeDataDelete);
        Load += new System.EventHandler(POS_Load);
        DataInsertSuccessfuly += new System.EventHandler(POS_DataInsertSuccessfuly);
        Shown += new System.EventHandler(POS_Shown);
        RecordShown += new System.EventHandler(POS_RecordShown_1);
        DataDeleted += new System.EventHandler(POS_DataDeleted);
        DataUpdatedSuccessfuly += new System.EventHandler(POS_DataUpdatedSuccessfuly);
        BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(GuardClosing);
        DataRecordNew += new System.ComponentModel.CancelEventHandler(POS_DataRecordNew);
        BeforeDataInsert += new System.ComponentModel.CancelEventHandler(POS_BeforeDataInsert);
        FormLoaded += new System.EventHandler(POS_FormLoaded);
        Controls.SetChildIndex(obdavoPanel1, 0);
        obdavoPanel1.ResumeLayout(false);
        obdavoPanel1.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(itemGrid)).EndInit();
        extraPanel.ResumeLayout(false);
        extraPanel.PerformLayout();
        mainSplit.Panel1.ResumeLayout(false);
        mainSplit.Panel2.ResumeLayout(false);
        mainSplit.ResumeLayout(false);
        ResumeLayout(false);
    }
    }
}
