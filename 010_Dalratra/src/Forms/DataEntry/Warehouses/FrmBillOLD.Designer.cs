namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmBillOLD
    {
        private Controls.EnterData.EnterDateData InPayDate;
        private Controls.EnterData.EnterTextData TxtDetails;
        private Controls.EnterData.EnterNumberData NmbBillNo;
        private Controls.EnterData.EnterBySearch SrhAgent;
        private Controls.EnterData.EnterDataGrid GridItems;
        private Controls.EnterData.EnterDataGrid GridExtras;
        private Controls.EnterData.EnterBySearch SrhStore;
        private Controls.EnterData.EnterBySearch SrhNumber;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer SplitGrids;
        private Controls.Ribbon.ObdavoLabel LblTax;
        private Controls.Ribbon.ObdavoLabel LblTotal;
        private Controls.EnterData.NumberView NmvTotal;
        private Controls.EnterData.NumberView NmvTax;
        private Controls.EnterData.NumberView NmvNet;
        private Controls.Ribbon.ObdavoLabel LblNet;
        private Controls.Ribbon.ObdavoButton BtnAction;
        private Controls.Ribbon.ObdavoButton BtnBrowseImage;
        private Controls.EnterData.EnterNumberData NmbFirstPay;
        private Dalratra.Controls.Explorer.BtSearchInFastItemList BtnAddFromList;
        private Controls.EnterData.NumberView NmvItemsTotal;
        private Controls.Ribbon.ObdavoLabel LblItemsTotal;
        private Controls.EnterData.EnterImageData ImgAttachment;
        private Dalratra.Controls.EnterData.ObdavoEditPayments EditPayments;
        private Elegant.Ui.TextBox TxtDiscountValue;
        private Dalratra.Controls.Ribbon.ObdavoLabel LblDiscountValue;
        private Controls.EnterData.EnterNumberData NmbDiscount;
        private Dalratra.Controls.Ribbon.ObdavoLabel LblDiscount;
        private Controls.EnterData.EnterNumberData NmbRounding;
        private Controls.EnterData.EnterTextData TxtHeader1;
        private Controls.EnterData.EnterTextData TxtHeader2;
        private Controls.EnterData.EnterBySearch SrhCostCenter;
        private Controls.EnterData.EnterTextData TxtHeader3;
        private Controls.EnterData.EnterTextData TxtHeader4;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponents()
        {
            InPayDate = new Controls.EnterData.EnterDateData();
            NmbRate = new Controls.EnterData.EnterNumberData();
            SrhCurrency = new Controls.EnterData.EnterBySearch();
            TxtDetails = new Controls.EnterData.EnterTextData();
            InDate = new Controls.EnterData.EnterDateData();
            NmbBillNo = new Controls.EnterData.EnterNumberData();
            SrhAgent = new Controls.EnterData.EnterBySearch();
            CmbPayTerm = new Controls.EnterData.EnterComboData();
            SplitGrids = new Controls.VSControls.ObdavoSplitContainer();
            GridItems = new Controls.EnterData.EnterDataGrid();
            GridExtras = new Controls.EnterData.EnterDataGrid();
            SrhStore = new Controls.EnterData.EnterBySearch();
            SrhAccount = new Controls.EnterData.EnterBySearch();
            SrhNumber = new Controls.EnterData.EnterBySearch();
            LblTotal = new Controls.Ribbon.ObdavoLabel();
            NmvTotal = new Controls.EnterData.NumberView();
            NmvNet = new Controls.EnterData.NumberView();
            NmvTax = new Controls.EnterData.NumberView();
            LblTax = new Controls.Ribbon.ObdavoLabel();
            LblNet = new Controls.Ribbon.ObdavoLabel();
            NmbFirstPay = new Controls.EnterData.EnterNumberData();
            BtnAddFromList = new Controls.Explorer.BtSearchInFastItemList();
            NmvItemsTotal = new Controls.EnterData.NumberView();
            LblItemsTotal = new Controls.Ribbon.ObdavoLabel();
            BtnAction = new Controls.Ribbon.ObdavoButton();
            BtnBrowseImage = new Controls.Ribbon.ObdavoButton();
            ImgAttachment = new Controls.EnterData.EnterImageData();
            EditPayments = new Controls.EnterData.ObdavoEditPayments();
            TxtDiscountValue = new Elegant.Ui.TextBox();
            LblDiscountValue = new Controls.Ribbon.ObdavoLabel();
            NmbDiscount = new Controls.EnterData.EnterNumberData();
            LblDiscount = new Controls.Ribbon.ObdavoLabel();
            NmbRounding = new Controls.EnterData.EnterNumberData();
            TxtHeader1 = new Controls.EnterData.EnterTextData();
            TxtHeader2 = new Controls.EnterData.EnterTextData();
            SrhCostCenter = new Controls.EnterData.EnterBySearch();
            TxtHeader3 = new Controls.EnterData.EnterTextData();
            TxtHeader4 = new Controls.EnterData.EnterTextData();
            rateCheckBox = new Controls.EnterData.EnterCheckButton();
            obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)Errp).BeginInit();
            SplitGrids.Panel1.SuspendLayout();
            SplitGrids.Panel2.SuspendLayout();
            SplitGrids.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)GridItems).BeginInit();
            ((System.ComponentModel.ISupportInitialize)GridExtras).BeginInit();
            ((System.ComponentModel.ISupportInitialize)ImgAttachment).BeginInit();
            SuspendLayout();
            // 
            // MySec
            // 
            MySec.LabelText = StringTable.StringTable.GetString2(31404);
            MySec.Location = new System.Drawing.Point(450, 10);
            MySec.Size = new System.Drawing.Size(150, 21);
            MySec.TextEditorWidth = 74;
            // 
            // obdavoPanel1
            // 
            obdavoPanel1.Controls.Add(NmbFirstPay);
            obdavoPanel1.Controls.Add(rateCheckBox);
            obdavoPanel1.Controls.Add(SrhCostCenter);
            obdavoPanel1.Controls.Add(TxtHeader4);
            obdavoPanel1.Controls.Add(TxtHeader3);
            obdavoPanel1.Controls.Add(TxtHeader1);
            obdavoPanel1.Controls.Add(TxtHeader2);
            obdavoPanel1.Controls.Add(NmbRounding);
            obdavoPanel1.Controls.Add(TxtDiscountValue);
            obdavoPanel1.Controls.Add(LblDiscountValue);
            obdavoPanel1.Controls.Add(NmbDiscount);
            obdavoPanel1.Controls.Add(LblDiscount);
            obdavoPanel1.Controls.Add(EditPayments);
            obdavoPanel1.Controls.Add(BtnBrowseImage);
            obdavoPanel1.Controls.Add(ImgAttachment);
            obdavoPanel1.Controls.Add(BtnAction);
            obdavoPanel1.Controls.Add(BtnAddFromList);
            obdavoPanel1.Controls.Add(LblTotal);
            obdavoPanel1.Controls.Add(NmvTotal);
            obdavoPanel1.Controls.Add(LblItemsTotal);
            obdavoPanel1.Controls.Add(LblTax);
            obdavoPanel1.Controls.Add(NmvItemsTotal);
            obdavoPanel1.Controls.Add(NmvTax);
            obdavoPanel1.Controls.Add(LblNet);
            obdavoPanel1.Controls.Add(NmvNet);
            obdavoPanel1.Controls.Add(SrhAccount);
            obdavoPanel1.Controls.Add(SrhStore);
            obdavoPanel1.Controls.Add(CmbPayTerm);
            obdavoPanel1.Controls.Add(SrhAgent);
            obdavoPanel1.Controls.Add(InPayDate);
            obdavoPanel1.Controls.Add(NmbRate);
            obdavoPanel1.Controls.Add(SrhCurrency);
            obdavoPanel1.Controls.Add(NmbBillNo);
            obdavoPanel1.Controls.Add(InDate);
            obdavoPanel1.Controls.Add(TxtDetails);
            obdavoPanel1.Controls.Add(SrhNumber);
            obdavoPanel1.Controls.Add(SplitGrids);
            obdavoPanel1.Size = new System.Drawing.Size(887, 528);
            obdavoPanel1.Controls.SetChildIndex(SplitGrids, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhNumber, 0);
            obdavoPanel1.Controls.SetChildIndex(TxtDetails, 0);
            obdavoPanel1.Controls.SetChildIndex(InDate, 0);
            obdavoPanel1.Controls.SetChildIndex(NmbBillNo, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhCurrency, 0);
            obdavoPanel1.Controls.SetChildIndex(NmbRate, 0);
            obdavoPanel1.Controls.SetChildIndex(InPayDate, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhAgent, 0);
            obdavoPanel1.Controls.SetChildIndex(CmbPayTerm, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhStore, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhAccount, 0);
            obdavoPanel1.Controls.SetChildIndex(NmvNet, 0);
            obdavoPanel1.Controls.SetChildIndex(LblNet, 0);
            obdavoPanel1.Controls.SetChildIndex(NmvTax, 0);
            obdavoPanel1.Controls.SetChildIndex(NmvItemsTotal, 0);
            obdavoPanel1.Controls.SetChildIndex(LblTax, 0);
            obdavoPanel1.Controls.SetChildIndex(LblItemsTotal, 0);
            obdavoPanel1.Controls.SetChildIndex(NmvTotal, 0);
            obdavoPanel1.Controls.SetChildIndex(LblTotal, 0);
            obdavoPanel1.Controls.SetChildIndex(BtnAddFromList, 0);
            obdavoPanel1.Controls.SetChildIndex(BtnAction, 0);
            obdavoPanel1.Controls.SetChildIndex(ImgAttachment, 0);
            obdavoPanel1.Controls.SetChildIndex(BtnBrowseImage, 0);
            obdavoPanel1.Controls.SetChildIndex(EditPayments, 0);
            obdavoPanel1.Controls.SetChildIndex(LblDiscount, 0);
            obdavoPanel1.Controls.SetChildIndex(NmbDiscount, 0);
            obdavoPanel1.Controls.SetChildIndex(LblDiscountValue, 0);
            obdavoPanel1.Controls.SetChildIndex(TxtDiscountValue, 0);
            obdavoPanel1.Controls.SetChildIndex(MySec, 0);
            obdavoPanel1.Controls.SetChildIndex(NmbRounding, 0);
            obdavoPanel1.Controls.SetChildIndex(TxtHeader2, 0);
            obdavoPanel1.Controls.SetChildIndex(TxtHeader1, 0);
            obdavoPanel1.Controls.SetChildIndex(TxtHeader3, 0);
            obdavoPanel1.Controls.SetChildIndex(TxtHeader4, 0);
            obdavoPanel1.Controls.SetChildIndex(SrhCostCenter, 0);
            obdavoPanel1.Controls.SetChildIndex(rateCheckBox, 0);
            obdavoPanel1.Controls.SetChildIndex(NmbFirstPay, 0);
            // 
            // InPayDate
            // 
            InPayDate.ClearOnNew = false;
            InPayDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            InPayDate.DateValue = 40614D;
            InPayDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 33, 30, 982);
            InPayDate.Elegant = false;
            InPayDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            InPayDate.Id = StringTable.StringTable.GetString2(443950);
            InPayDate.LabelText = StringTable.StringTable.GetString2(49756);
            InPayDate.Location = new System.Drawing.Point(273, 10);
            InPayDate.Name = StringTable.StringTable.GetString2(252966);
            InPayDate.ReadOnly = false;
            InPayDate.SaveInField = StringTable.StringTable.GetString2(13190);
            InPayDate.SaveLoadTime = false;
            InPayDate.Size = new System.Drawing.Size(174, 21);
            InPayDate.TabIndex = 21;
            InPayDate.TextEditorWidth = 86;
            InPayDate.UseDefaultDate = false;
            InPayDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            InPayDate.Word = StringTable.StringTable.GetString2(31268);
            // 
            // NmbRate
            // 
            NmbRate.AllowPart = true;
            NmbRate.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            NmbRate.AutoNumber = false;
            NmbRate.CaptionLenght = 18;
            NmbRate.CaptionWidth = 125;
            NmbRate.ClearOnNew = false;
            NmbRate.Formatetype = IFormatetype.Rate;
            NmbRate.Id = StringTable.StringTable.GetString2(444026);
            NmbRate.IsNeeded = true;
            NmbRate.IsUnique = false;
            NmbRate.LabelText = StringTable.StringTable.GetString2(30994);
            NmbRate.Location = new System.Drawing.Point(670, 39);
            NmbRate.MaximumSize = new System.Drawing.Size(206, 21);
            NmbRate.MinimumSize = new System.Drawing.Size(100, 21);
            NmbRate.Name = StringTable.StringTable.GetString2(31024);
            NmbRate.Number = 0D;
            NmbRate.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmbRate.PassChar = '\0';
            NmbRate.RelatedLabel = null;
            NmbRate.ReserveWord = "";
            NmbRate.SaveInField = StringTable.StringTable.GetString2(31012);
            NmbRate.Size = new System.Drawing.Size(178, 21);
            NmbRate.TabIndex = 6;
            NmbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbRate.TextEditorWidth = 127;
            NmbRate.Value = "";
            NmbRate.Word = StringTable.StringTable.GetString2(31012);
            NmbRate.NumberChanged += OnAutoRecalc;
            NmbRate.BeforeNumberChange += OnRateChanged;
            // 
            // SrhCurrency
            // 
            SrhCurrency.AlwaysSearch = false;
            SrhCurrency.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            SrhCurrency.AutoSave = true;
            SrhCurrency.ClearOnNew = true;
            SrhCurrency.DefaultKey = "";
            SrhCurrency.Id = StringTable.StringTable.GetString2(444102);
            SrhCurrency.IsNeeded = true;
            SrhCurrency.LabelText = StringTable.StringTable.GetString2(30994);
            SrhCurrency.Location = new System.Drawing.Point(414, 39);
            SrhCurrency.Name = StringTable.StringTable.GetString2(30880);
            SrhCurrency.OrderByColumn = "";
            SrhCurrency.RelatedLabel = null;
            SrhCurrency.ReturnFields = StringTable.StringTable.GetString2(12672);
            SrhCurrency.SaveInField = StringTable.StringTable.GetString2(11784);
            SrhCurrency.SearchFor = SearchControlType.Currencies;
            SrhCurrency.SearchIDField = StringTable.StringTable.GetString2(6330);
            SrhCurrency.SearchinFields = StringTable.StringTable.GetString2(12672);
            SrhCurrency.SearchSource = StringTable.StringTable.GetString2(180188);
            SrhCurrency.Size = new System.Drawing.Size(196, 21);
            SrhCurrency.TabIndex = 3;
            SrhCurrency.TextEditorWidth = 145;
            SrhCurrency.Value = "";
            SrhCurrency.Word = StringTable.StringTable.GetString2(30860);
            // 
            // TxtDetails
            // 
            TxtDetails.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            TxtDetails.CaptionLenght = 18;
            TxtDetails.CaptionWidth = 125;
            TxtDetails.Id = StringTable.StringTable.GetString2(444178);
            TxtDetails.IsNeeded = false;
            TxtDetails.IsUnique = false;
            TxtDetails.LabelText = StringTable.StringTable.GetString2(49756);
            TxtDetails.Location = new System.Drawing.Point(279, 97);
            TxtDetails.MaximumSize = new System.Drawing.Size(337, 21);
            TxtDetails.MinimumSize = new System.Drawing.Size(100, 21);
            TxtDetails.Name = StringTable.StringTable.GetString2(215796);
            TxtDetails.PassChar = '\0';
            TxtDetails.RelatedLabel = null;
            TxtDetails.SaveInField = StringTable.StringTable.GetString2(13206);
            TxtDetails.Size = new System.Drawing.Size(337, 21);
            TxtDetails.TabIndex = 5;
            TxtDetails.TextEditorWidth = 262;
            TxtDetails.Value = "";
            TxtDetails.Word = StringTable.StringTable.GetString2(13206);
            // 
            // InDate
            // 
            InDate.ClearOnNew = false;
            InDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            InDate.DateValue = 40614D;
            InDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 33, 31, 77);
            InDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            InDate.Id = StringTable.StringTable.GetString2(444254);
            InDate.LabelText = StringTable.StringTable.GetString2(150870);
            InDate.Location = new System.Drawing.Point(25, 68);
            InDate.Name = StringTable.StringTable.GetString2(31618);
            InDate.ReadOnly = false;
            InDate.SaveInField = StringTable.StringTable.GetString2(31634);
            InDate.SaveLoadTime = false;
            InDate.Size = new System.Drawing.Size(228, 21);
            InDate.TabIndex = 1;
            InDate.TextEditorWidth = 116;
            InDate.UseDefaultDate = false;
            InDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            InDate.Word = StringTable.StringTable.GetString2(31606);
            // 
            // NmbBillNo
            // 
            NmbBillNo.AllowPart = true;
            NmbBillNo.AutoNumber = true;
            NmbBillNo.CaptionLenght = 18;
            NmbBillNo.CaptionWidth = 125;
            NmbBillNo.ClearOnNew = false;
            NmbBillNo.Formatetype = IFormatetype.Custom;
            NmbBillNo.Id = StringTable.StringTable.GetString2(444330);
            NmbBillNo.IsNeeded = false;
            NmbBillNo.IsUnique = false;
            NmbBillNo.LabelText = StringTable.StringTable.GetString2(150870);
            NmbBillNo.Location = new System.Drawing.Point(25, 10);
            NmbBillNo.MaximumSize = new System.Drawing.Size(264, 21);
            NmbBillNo.MinimumSize = new System.Drawing.Size(100, 21);
            NmbBillNo.Name = StringTable.StringTable.GetString2(233662);
            NmbBillNo.Number = 0D;
            NmbBillNo.NumberCustomFormat = StringTable.StringTable.GetString2(10162);
            NmbBillNo.PassChar = '\0';
            NmbBillNo.RelatedLabel = null;
            NmbBillNo.ReserveWord = "";
            NmbBillNo.SaveInField = StringTable.StringTable.GetString2(25270);
            NmbBillNo.Size = new System.Drawing.Size(246, 21);
            NmbBillNo.TabIndex = 16;
            NmbBillNo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbBillNo.TextEditorWidth = 147;
            NmbBillNo.Value = "";
            NmbBillNo.Word = StringTable.StringTable.GetString2(31426);
            // 
            // SrhAgent
            // 
            SrhAgent.AlwaysSearch = false;
            SrhAgent.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SrhAgent.AutoSave = true;
            SrhAgent.ClearOnNew = true;
            SrhAgent.DefaultKey = "";
            SrhAgent.Id = StringTable.StringTable.GetString2(444406);
            SrhAgent.IsNeeded = false;
            SrhAgent.LabelText = StringTable.StringTable.GetString2(150870);
            SrhAgent.Location = new System.Drawing.Point(25, 39);
            SrhAgent.MaximumSize = new System.Drawing.Size(289, 21);
            SrhAgent.Name = StringTable.StringTable.GetString2(33536);
            SrhAgent.OrderByColumn = "";
            SrhAgent.RelatedLabel = null;
            SrhAgent.ReturnFields = StringTable.StringTable.GetString2(145942);
            SrhAgent.SaveInField = StringTable.StringTable.GetString2(29764);
            SrhAgent.SearchFor = SearchControlType.Agents;
            SrhAgent.SearchIDField = StringTable.StringTable.GetString2(6330);
            SrhAgent.SearchinFields = StringTable.StringTable.GetString2(145942);
            SrhAgent.SearchSource = StringTable.StringTable.GetString2(145828);
            SrhAgent.Size = new System.Drawing.Size(289, 21);
            SrhAgent.TabIndex = 0;
            SrhAgent.TextEditorWidth = 180;
            SrhAgent.Value = "";
            SrhAgent.Word = StringTable.StringTable.GetString2(216532);
            SrhAgent.ValueChanged += OnAgentChanged;
            // 
            // CmbPayTerm
            // 
            CmbPayTerm.DisplayMember = StringTable.StringTable.GetString2(5704);
            CmbPayTerm.DrawMode = System.Windows.Forms.DrawMode.Normal;
            CmbPayTerm.Editable = false;
            CmbPayTerm.Elegant = false;
            CmbPayTerm.FormatInfo = null;
            CmbPayTerm.FormatString = "";
            CmbPayTerm.FormattingEnabled = false;
            CmbPayTerm.Id = StringTable.StringTable.GetString2(444482);
            CmbPayTerm.IsNeeded = false;
            CmbPayTerm.LabelText = StringTable.StringTable.GetString2(150870);
            CmbPayTerm.LoadFromTable = StringTable.StringTable.GetString2(444558);
            CmbPayTerm.Location = new System.Drawing.Point(25, 97);
            CmbPayTerm.MinimumSize = new System.Drawing.Size(150, 21);
            CmbPayTerm.Name = StringTable.StringTable.GetString2(444596);
            CmbPayTerm.SaveInField = StringTable.StringTable.GetString2(32882);
            CmbPayTerm.Size = new System.Drawing.Size(182, 21);
            CmbPayTerm.Sorted = false;
            CmbPayTerm.TabIndex = 2;
            CmbPayTerm.TermValueMember = StringTable.StringTable.GetString2(24382);
            CmbPayTerm.TextEditorWidth = 70;
            CmbPayTerm.ValueMember = StringTable.StringTable.GetString2(5704);
            CmbPayTerm.ValueText = "";
            CmbPayTerm.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            CmbPayTerm.Word = StringTable.StringTable.GetString2(32830);
            CmbPayTerm.SelectedIndexChanged += OnPayTermChanged;
            // 
            // SplitGrids
            // 
            SplitGrids.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SplitGrids.BackColor = System.Drawing.SystemColors.Control;
            SplitGrids.Location = new System.Drawing.Point(13, 151);
            SplitGrids.Name = StringTable.StringTable.GetString2(163386);
            SplitGrids.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitGrids.Panel1
            // 
            SplitGrids.Panel1.Controls.Add(GridItems);
            SplitGrids.Panel1Word = "";
            // 
            // SplitGrids.Panel2
            // 
            SplitGrids.Panel2.Controls.Add(GridExtras);
            SplitGrids.Panel2Word = "";
            SplitGrids.Size = new System.Drawing.Size(862, 289);
            SplitGrids.SplitterDistance = 182;
            SplitGrids.TabIndex = 25;
            // 
            // GridItems
            // 
            GridItems.AllowAddRows = true;
            GridItems.AllowDeleteRow = true;
            GridItems.AllowPasteData = true;
            GridItems.AutoFillColumnSize = false;
            GridItems.AutoLoadFormData = true;
            GridItems.AutoRecalc = true;
            GridItems.AutoSaveWithForm = true;
            GridItems.CurrentID = "";
            GridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            GridItems.EntersColumns = new[] { StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(22378), StringTable.StringTable.GetString2(27558) };
            GridItems.FieldsToFill = "";
            GridItems.FieldToReturn = StringTable.StringTable.GetString2(25688);
            GridItems.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            GridItems.ForeColor = System.Drawing.SystemColors.WindowText;
            GridItems.Header.Height = 20;
            GridItems.IDField = StringTable.StringTable.GetString2(5704);
            GridItems.IsNeeded = true;
            GridItems.KeyField = "";
            GridItems.LoadFromSource = StringTable.StringTable.GetString2(444620);
            GridItems.Location = new System.Drawing.Point(0, 0);
            GridItems.MainField = StringTable.StringTable.GetString2(13880);
            GridItems.Name = StringTable.StringTable.GetString2(30712);
            GridItems.ReadOnly = false;
            GridItems.RecalcCol1 = false;
            GridItems.ReCalcMyForm = false;
            GridItems.RowHieght = 16;
            GridItems.RowsCount = 9999;
            GridItems.SaveInTable = StringTable.StringTable.GetString2(30734);
            GridItems.ShowControlsInAllCells = false;
            GridItems.Size = new System.Drawing.Size(862, 182);
            GridItems.StaySorted = true;
            GridItems.TabIndex = 0;
            GridItems.TotalControl = null;
            GridItems.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            GridItems.UseProgramStyle = true;
            GridItems.UseUltraColors = true;
            GridItems.Word = StringTable.StringTable.GetString2(30750);
            GridItems.AfterCommitEdit += OnItemsGridAfterCommit;
            GridItems.RowLoaded += OnAfterCellKeyDown;
            // 
            // GridExtras
            // 
            GridExtras.AllowAddRows = true;
            GridExtras.AllowDeleteRow = true;
            GridExtras.AllowPasteData = true;
            GridExtras.AutoFillColumnSize = false;
            GridExtras.AutoLoadFormData = true;
            GridExtras.AutoRecalc = true;
            GridExtras.AutoSaveWithForm = true;
            GridExtras.CurrentID = "";
            GridExtras.Dock = System.Windows.Forms.DockStyle.Fill;
            GridExtras.EntersColumns = new string[0];
            GridExtras.FieldsToFill = "";
            GridExtras.FieldToReturn = "";
            GridExtras.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            GridExtras.ForeColor = System.Drawing.SystemColors.WindowText;
            GridExtras.Header.Height = 20;
            GridExtras.IDField = StringTable.StringTable.GetString2(5704);
            GridExtras.IsNeeded = false;
            GridExtras.KeyField = "";
            GridExtras.LoadFromSource = "";
            GridExtras.Location = new System.Drawing.Point(0, 0);
            GridExtras.MainField = StringTable.StringTable.GetString2(13880);
            GridExtras.Name = StringTable.StringTable.GetString2(163402);
            GridExtras.ReadOnly = false;
            GridExtras.RecalcCol1 = false;
            GridExtras.ReCalcMyForm = false;
            GridExtras.RowHieght = 16;
            GridExtras.RowsCount = 10;
            GridExtras.SaveInTable = StringTable.StringTable.GetString2(163422);
            GridExtras.ShowControlsInAllCells = false;
            GridExtras.Size = new System.Drawing.Size(862, 103);
            GridExtras.StaySorted = true;
            GridExtras.TabIndex = 0;
            GridExtras.TotalControl = null;
            GridExtras.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            GridExtras.UseProgramStyle = true;
            GridExtras.UseUltraColors = true;
            GridExtras.Word = StringTable.StringTable.GetString2(163438);
            GridExtras.AfterCommitEdit += OnAfterCommitEdit;
            // 
            // SrhStore
            // 
            SrhStore.AlwaysSearch = false;
            SrhStore.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            SrhStore.AutoSave = true;
            SrhStore.ClearOnNew = true;
            SrhStore.DefaultKey = "";
            SrhStore.Id = StringTable.StringTable.GetString2(444636);
            SrhStore.IsNeeded = true;
            SrhStore.LabelText = StringTable.StringTable.GetString2(49756);
            SrhStore.Location = new System.Drawing.Point(618, 97);
            SrhStore.Name = StringTable.StringTable.GetString2(31756);
            SrhStore.OrderByColumn = "";
            SrhStore.RelatedLabel = null;
            SrhStore.ReturnFields = StringTable.StringTable.GetString2(183350);
            SrhStore.SaveInField = StringTable.StringTable.GetString2(31776);
            SrhStore.SearchFor = SearchControlType.Stors;
            SrhStore.SearchIDField = StringTable.StringTable.GetString2(6330);
            SrhStore.SearchinFields = StringTable.StringTable.GetString2(183350);
            SrhStore.SearchSource = StringTable.StringTable.GetString2(183194);
            SrhStore.Size = new System.Drawing.Size(230, 21);
            SrhStore.TabIndex = 8;
            SrhStore.TextEditorWidth = 155;
            SrhStore.Value = "";
            SrhStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // SrhAccount
            // 
            SrhAccount.AlwaysSearch = false;
            SrhAccount.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            SrhAccount.AutoSave = true;
            SrhAccount.ClearOnNew = false;
            SrhAccount.DefaultKey = "";
            SrhAccount.Id = StringTable.StringTable.GetString2(444712);
            SrhAccount.IsNeeded = true;
            SrhAccount.LabelText = StringTable.StringTable.GetString2(49756);
            SrhAccount.Location = new System.Drawing.Point(618, 68);
            SrhAccount.Name = StringTable.StringTable.GetString2(89806);
            SrhAccount.OrderByColumn = "";
            SrhAccount.RelatedLabel = null;
            SrhAccount.ReturnFields = StringTable.StringTable.GetString2(180144);
            SrhAccount.SaveInField = StringTable.StringTable.GetString2(32436);
            SrhAccount.SearchFor = SearchControlType.Accounts;
            SrhAccount.SearchIDField = StringTable.StringTable.GetString2(6330);
            SrhAccount.SearchinFields = StringTable.StringTable.GetString2(180144);
            SrhAccount.SearchSource = StringTable.StringTable.GetString2(183438);
            SrhAccount.Size = new System.Drawing.Size(230, 21);
            SrhAccount.TabIndex = 7;
            SrhAccount.TextEditorWidth = 155;
            SrhAccount.Value = "";
            SrhAccount.Word = StringTable.StringTable.GetString2(12554);
            SrhAccount.ValueChanged += OnCustomerChanged;
            // 
            // SrhNumber
            // 
            SrhNumber.AlwaysSearch = false;
            SrhNumber.AutoSave = true;
            SrhNumber.ClearOnNew = false;
            SrhNumber.DefaultKey = "";
            SrhNumber.Id = StringTable.StringTable.GetString2(444788);
            SrhNumber.IsNeeded = false;
            SrhNumber.LabelText = StringTable.StringTable.GetString2(444864);
            SrhNumber.Location = new System.Drawing.Point(696, 9);
            SrhNumber.Name = StringTable.StringTable.GetString2(436106);
            SrhNumber.OrderByColumn = "";
            SrhNumber.RelatedLabel = null;
            SrhNumber.ReturnFields = StringTable.StringTable.GetString2(66242);
            SrhNumber.SaveInField = StringTable.StringTable.GetString2(13880);
            SrhNumber.SearchFor = SearchControlType.None;
            SrhNumber.SearchIDField = StringTable.StringTable.GetString2(6330);
            SrhNumber.SearchinFields = StringTable.StringTable.GetString2(66242);
            SrhNumber.SearchSource = StringTable.StringTable.GetString2(78700);
            SrhNumber.Size = new System.Drawing.Size(179, 21);
            SrhNumber.TabIndex = 28;
            SrhNumber.TextEditorWidth = 62;
            SrhNumber.Value = "";
            SrhNumber.Visible = false;
            SrhNumber.Word = StringTable.StringTable.GetString2(58806);
            // 
            // LblTotal
            // 
            LblTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LblTotal.Id = StringTable.StringTable.GetString2(444874);
            LblTotal.Location = new System.Drawing.Point(16, 474);
            LblTotal.Name = StringTable.StringTable.GetString2(34016);
            LblTotal.Size = new System.Drawing.Size(165, 17);
            LblTotal.TabIndex = 34;
            LblTotal.Text = StringTable.StringTable.GetString2(34040);
            LblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblTotal.Word = StringTable.StringTable.GetString2(34040);
            // 
            // NmvTotal
            // 
            NmvTotal.AllowPart = true;
            NmvTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            NmvTotal.Formatetype = IFormatetype.Ammount;
            NmvTotal.Id = StringTable.StringTable.GetString2(444950);
            NmvTotal.Location = new System.Drawing.Point(16, 494);
            NmvTotal.MaximumSize = new System.Drawing.Size(165, 21);
            NmvTotal.MinimumSize = new System.Drawing.Size(165, 21);
            NmvTotal.MyControl1 = null;
            NmvTotal.MyControl2 = null;
            NmvTotal.MyField = "";
            NmvTotal.Name = StringTable.StringTable.GetString2(34138);
            NmvTotal.Number = 0D;
            NmvTotal.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmvTotal.RatedControl = null;
            NmvTotal.ReadOnly = true;
            NmvTotal.RelatedLabel = null;
            NmvTotal.ReserveWord = StringTable.StringTable.GetString2(34040);
            NmvTotal.Size = new System.Drawing.Size(165, 21);
            NmvTotal.TabIndex = 33;
            NmvTotal.Text = StringTable.StringTable.GetString2(30906);
            NmvTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmvTotal.TextEditorWidth = 159;
            // 
            // NmvNet
            // 
            NmvNet.AllowPart = true;
            NmvNet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            NmvNet.Formatetype = IFormatetype.Ammount;
            NmvNet.Id = StringTable.StringTable.GetString2(445026);
            NmvNet.Location = new System.Drawing.Point(16, 449);
            NmvNet.MaximumSize = new System.Drawing.Size(165, 21);
            NmvNet.MinimumSize = new System.Drawing.Size(165, 21);
            NmvNet.MyControl1 = null;
            NmvNet.MyControl2 = null;
            NmvNet.MyField = StringTable.StringTable.GetString2(12478);
            NmvNet.Name = StringTable.StringTable.GetString2(34768);
            NmvNet.Number = 0D;
            NmvNet.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmvNet.RatedControl = NmvTotal;
            NmvNet.ReadOnly = true;
            NmvNet.RelatedLabel = null;
            NmvNet.ReserveWord = StringTable.StringTable.GetString2(12134);
            NmvNet.Size = new System.Drawing.Size(165, 21);
            NmvNet.TabIndex = 29;
            NmvNet.Text = StringTable.StringTable.GetString2(30906);
            NmvNet.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmvNet.TextEditorWidth = 159;
            // 
            // NmvTax
            // 
            NmvTax.AllowPart = true;
            NmvTax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            NmvTax.Formatetype = IFormatetype.Ammount;
            NmvTax.Id = StringTable.StringTable.GetString2(445102);
            NmvTax.Location = new System.Drawing.Point(196, 449);
            NmvTax.MaximumSize = new System.Drawing.Size(165, 21);
            NmvTax.MinimumSize = new System.Drawing.Size(165, 21);
            NmvTax.MyControl1 = null;
            NmvTax.MyControl2 = null;
            NmvTax.MyField = StringTable.StringTable.GetString2(12514);
            NmvTax.Name = StringTable.StringTable.GetString2(34678);
            NmvTax.Number = 0D;
            NmvTax.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmvTax.RatedControl = NmvTotal;
            NmvTax.ReadOnly = true;
            NmvTax.RelatedLabel = null;
            NmvTax.ReserveWord = StringTable.StringTable.GetString2(33312);
            NmvTax.Size = new System.Drawing.Size(165, 21);
            NmvTax.TabIndex = 31;
            NmvTax.Text = StringTable.StringTable.GetString2(30906);
            NmvTax.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmvTax.TextEditorWidth = 159;
            // 
            // LblTax
            // 
            LblTax.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LblTax.Id = StringTable.StringTable.GetString2(445178);
            LblTax.Location = new System.Drawing.Point(196, 429);
            LblTax.Name = StringTable.StringTable.GetString2(164384);
            LblTax.Size = new System.Drawing.Size(165, 17);
            LblTax.TabIndex = 32;
            LblTax.Text = StringTable.StringTable.GetString2(33312);
            LblTax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblTax.Word = StringTable.StringTable.GetString2(33312);
            // 
            // LblNet
            // 
            LblNet.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LblNet.Id = StringTable.StringTable.GetString2(445254);
            LblNet.Location = new System.Drawing.Point(16, 429);
            LblNet.Name = StringTable.StringTable.GetString2(164548);
            LblNet.Size = new System.Drawing.Size(165, 17);
            LblNet.TabIndex = 30;
            LblNet.Text = StringTable.StringTable.GetString2(12134);
            LblNet.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblNet.Word = StringTable.StringTable.GetString2(12134);
            // 
            // NmbFirstPay
            // 
            NmbFirstPay.AllowPart = true;
            NmbFirstPay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            NmbFirstPay.AutoNumber = false;
            NmbFirstPay.CaptionLenght = 18;
            NmbFirstPay.CaptionWidth = 125;
            NmbFirstPay.ClearOnNew = true;
            NmbFirstPay.Formatetype = IFormatetype.Ammount;
            NmbFirstPay.Id = StringTable.StringTable.GetString2(445330);
            NmbFirstPay.IsNeeded = false;
            NmbFirstPay.IsUnique = false;
            NmbFirstPay.LabelText = "";
            NmbFirstPay.Location = new System.Drawing.Point(367, 430);
            NmbFirstPay.MinimumSize = new System.Drawing.Size(100, 21);
            NmbFirstPay.Name = StringTable.StringTable.GetString2(35316);
            NmbFirstPay.Number = 0D;
            NmbFirstPay.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmbFirstPay.PassChar = '\0';
            NmbFirstPay.RelatedLabel = null;
            NmbFirstPay.ReserveWord = "";
            NmbFirstPay.SaveInField = StringTable.StringTable.GetString2(35348);
            NmbFirstPay.Size = new System.Drawing.Size(228, 21);
            NmbFirstPay.TabIndex = 35;
            NmbFirstPay.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbFirstPay.TextEditorWidth = 222;
            NmbFirstPay.Value = "";
            NmbFirstPay.Visible = false;
            NmbFirstPay.Word = StringTable.StringTable.GetString2(71766);
            // 
            // BtnAddFromList
            // 
            BtnAddFromList.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            BtnAddFromList.Id = StringTable.StringTable.GetString2(445406);
            BtnAddFromList.Location = new System.Drawing.Point(728, 124);
            BtnAddFromList.MaximumSize = new System.Drawing.Size(147, 23);
            BtnAddFromList.MyGrid = GridItems;
            BtnAddFromList.MyGroupBox = null;
            BtnAddFromList.Name = StringTable.StringTable.GetString2(445482);
            BtnAddFromList.ProductField = StringTable.StringTable.GetString2(21854);
            BtnAddFromList.QuantityField = StringTable.StringTable.GetString2(22378);
            BtnAddFromList.Size = new System.Drawing.Size(147, 23);
            BtnAddFromList.TabIndex = 36;
            BtnAddFromList.Text = StringTable.StringTable.GetString2(445482);
            BtnAddFromList.Word = StringTable.StringTable.GetString2(445532);
            // 
            // NmvItemsTotal
            // 
            NmvItemsTotal.AllowPart = true;
            NmvItemsTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            NmvItemsTotal.Formatetype = IFormatetype.Ammount;
            NmvItemsTotal.Id = StringTable.StringTable.GetString2(445578);
            NmvItemsTotal.Location = new System.Drawing.Point(196, 494);
            NmvItemsTotal.MaximumSize = new System.Drawing.Size(165, 21);
            NmvItemsTotal.MyControl1 = null;
            NmvItemsTotal.MyControl2 = null;
            NmvItemsTotal.MyField = StringTable.StringTable.GetString2(12514);
            NmvItemsTotal.Name = StringTable.StringTable.GetString2(34986);
            NmvItemsTotal.Number = 0D;
            NmvItemsTotal.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmvItemsTotal.RatedControl = null;
            NmvItemsTotal.ReadOnly = true;
            NmvItemsTotal.RelatedLabel = null;
            NmvItemsTotal.ReserveWord = StringTable.StringTable.GetString2(34970);
            NmvItemsTotal.Size = new System.Drawing.Size(165, 21);
            NmvItemsTotal.TabIndex = 31;
            NmvItemsTotal.Text = StringTable.StringTable.GetString2(30906);
            NmvItemsTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmvItemsTotal.TextEditorWidth = 159;
            // 
            // LblItemsTotal
            // 
            LblItemsTotal.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LblItemsTotal.Id = StringTable.StringTable.GetString2(445654);
            LblItemsTotal.Location = new System.Drawing.Point(196, 474);
            LblItemsTotal.Name = StringTable.StringTable.GetString2(164220);
            LblItemsTotal.Size = new System.Drawing.Size(165, 17);
            LblItemsTotal.TabIndex = 32;
            LblItemsTotal.Text = StringTable.StringTable.GetString2(34970);
            LblItemsTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblItemsTotal.Word = StringTable.StringTable.GetString2(34970);
            // 
            // BtnAction
            // 
            BtnAction.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnAction.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            BtnAction.Elegant = false;
            BtnAction.Id = StringTable.StringTable.GetString2(445730);
            BtnAction.Location = new System.Drawing.Point(710, 429);
            BtnAction.MyCommand = "";
            BtnAction.Name = StringTable.StringTable.GetString2(165374);
            BtnAction.Size = new System.Drawing.Size(165, 23);
            BtnAction.StartLocation = new System.Drawing.Point(0, 0);
            BtnAction.TabIndex = 37;
            BtnAction.Text = StringTable.StringTable.GetString2(165392);
            BtnAction.Word = StringTable.StringTable.GetString2(165392);
            BtnAction.Click += OnRibbonCommand;
            // 
            // BtnBrowseImage
            // 
            BtnBrowseImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            BtnBrowseImage.Id = StringTable.StringTable.GetString2(445806);
            BtnBrowseImage.Location = new System.Drawing.Point(680, 454);
            BtnBrowseImage.MyCommand = "";
            BtnBrowseImage.Name = StringTable.StringTable.GetString2(47468);
            BtnBrowseImage.Size = new System.Drawing.Size(195, 32);
            BtnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            BtnBrowseImage.TabIndex = 42;
            BtnBrowseImage.Text = StringTable.StringTable.GetString2(47488);
            BtnBrowseImage.Word = StringTable.StringTable.GetString2(47488);
            // 
            // ImgAttachment
            // 
            ImgAttachment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            ImgAttachment.BackColor = System.Drawing.SystemColors.Control;
            ImgAttachment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            ImgAttachment.BrowseButton = BtnBrowseImage;
            ImgAttachment.Location = new System.Drawing.Point(635, 454);
            ImgAttachment.Name = StringTable.StringTable.GetString2(47520);
            ImgAttachment.SaveInField = StringTable.StringTable.GetString2(7304);
            ImgAttachment.Size = new System.Drawing.Size(37, 32);
            ImgAttachment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            ImgAttachment.TabIndex = 41;
            ImgAttachment.TabStop = false;
            ImgAttachment.Word = StringTable.StringTable.GetString2(47488);
            // 
            // EditPayments
            // 
            EditPayments.DateControl = InPayDate;
            EditPayments.FirstPayment = NmbFirstPay;
            EditPayments.Id = StringTable.StringTable.GetString2(445882);
            EditPayments.Location = new System.Drawing.Point(208, 97);
            EditPayments.MainField = StringTable.StringTable.GetString2(8296);
            EditPayments.Name = StringTable.StringTable.GetString2(36846);
            EditPayments.SaveInTable = "";
            EditPayments.Size = new System.Drawing.Size(70, 21);
            EditPayments.TabIndex = 43;
            EditPayments.Text = StringTable.StringTable.GetString2(445958);
            EditPayments.TotalControl = NmvTotal;
            EditPayments.Word = StringTable.StringTable.GetString2(31902);
            // 
            // TxtDiscountValue
            // 
            TxtDiscountValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            TxtDiscountValue.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F);
            TxtDiscountValue.Id = StringTable.StringTable.GetString2(445994);
            TxtDiscountValue.Location = new System.Drawing.Point(116, 449);
            TxtDiscountValue.Name = StringTable.StringTable.GetString2(34356);
            TxtDiscountValue.Size = new System.Drawing.Size(68, 21);
            TxtDiscountValue.TabIndex = 59;
            TxtDiscountValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            TxtDiscountValue.TextEditorWidth = 62;
            TxtDiscountValue.Visible = false;
            // 
            // LblDiscountValue
            // 
            LblDiscountValue.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LblDiscountValue.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F);
            LblDiscountValue.Id = StringTable.StringTable.GetString2(446070);
            LblDiscountValue.Location = new System.Drawing.Point(119, 429);
            LblDiscountValue.Name = StringTable.StringTable.GetString2(34240);
            LblDiscountValue.Size = new System.Drawing.Size(62, 17);
            LblDiscountValue.TabIndex = 58;
            LblDiscountValue.Text = StringTable.StringTable.GetString2(34266);
            LblDiscountValue.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblDiscountValue.Visible = false;
            LblDiscountValue.Word = StringTable.StringTable.GetString2(34266);
            // 
            // NmbDiscount
            // 
            NmbDiscount.AllowPart = true;
            NmbDiscount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            NmbDiscount.AutoNumber = false;
            NmbDiscount.CaptionLenght = 18;
            NmbDiscount.CaptionWidth = 125;
            NmbDiscount.ClearOnNew = true;
            NmbDiscount.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F);
            NmbDiscount.Formatetype = IFormatetype.Custom;
            NmbDiscount.Id = StringTable.StringTable.GetString2(446146);
            NmbDiscount.IsNeeded = false;
            NmbDiscount.IsUnique = false;
            NmbDiscount.LabelText = "";
            NmbDiscount.Location = new System.Drawing.Point(14, 449);
            NmbDiscount.MinimumSize = new System.Drawing.Size(100, 21);
            NmbDiscount.Name = StringTable.StringTable.GetString2(34550);
            NmbDiscount.Number = 0D;
            NmbDiscount.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmbDiscount.PassChar = '\0';
            NmbDiscount.RelatedLabel = null;
            NmbDiscount.ReserveWord = StringTable.StringTable.GetString2(33312);
            NmbDiscount.SaveInField = StringTable.StringTable.GetString2(29788);
            NmbDiscount.Size = new System.Drawing.Size(100, 21);
            NmbDiscount.TabIndex = 57;
            NmbDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbDiscount.TextEditorWidth = 94;
            NmbDiscount.Value = "";
            NmbDiscount.Visible = false;
            NmbDiscount.Word = "";
            NmbDiscount.Leave += OnGridRecalc;
            NmbDiscount.KeyDown += OnGridKeyUp;
            // 
            // LblDiscount
            // 
            LblDiscount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            LblDiscount.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8F);
            LblDiscount.Id = StringTable.StringTable.GetString2(446222);
            LblDiscount.Location = new System.Drawing.Point(16, 429);
            LblDiscount.Name = StringTable.StringTable.GetString2(34458);
            LblDiscount.Size = new System.Drawing.Size(96, 17);
            LblDiscount.TabIndex = 56;
            LblDiscount.Text = StringTable.StringTable.GetString2(33312);
            LblDiscount.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblDiscount.Visible = false;
            LblDiscount.Word = StringTable.StringTable.GetString2(33312);
            // 
            // NmbRounding
            // 
            NmbRounding.AllowPart = true;
            NmbRounding.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            NmbRounding.AutoNumber = false;
            NmbRounding.CaptionLenght = 18;
            NmbRounding.CaptionWidth = 125;
            NmbRounding.ClearOnNew = true;
            NmbRounding.Formatetype = IFormatetype.Custom;
            NmbRounding.Id = StringTable.StringTable.GetString2(446298);
            NmbRounding.IsNeeded = false;
            NmbRounding.IsUnique = false;
            NmbRounding.LabelText = "";
            NmbRounding.Location = new System.Drawing.Point(391, 494);
            NmbRounding.MaximumSize = new System.Drawing.Size(75, 21);
            NmbRounding.MinimumSize = new System.Drawing.Size(75, 21);
            NmbRounding.Name = StringTable.StringTable.GetString2(34874);
            NmbRounding.Number = 0D;
            NmbRounding.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            NmbRounding.PassChar = '\0';
            NmbRounding.ReadOnly = true;
            NmbRounding.RelatedLabel = null;
            NmbRounding.ReserveWord = StringTable.StringTable.GetString2(164718);
            NmbRounding.SaveInField = StringTable.StringTable.GetString2(164770);
            NmbRounding.Size = new System.Drawing.Size(75, 21);
            NmbRounding.TabIndex = 60;
            NmbRounding.Text = StringTable.StringTable.GetString2(10162);
            NmbRounding.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbRounding.TextEditorWidth = 69;
            NmbRounding.Value = StringTable.StringTable.GetString2(10162);
            NmbRounding.Visible = false;
            NmbRounding.Word = "";
            // 
            // TxtHeader1
            // 
            TxtHeader1.CaptionLenght = 18;
            TxtHeader1.CaptionWidth = 125;
            TxtHeader1.Id = StringTable.StringTable.GetString2(446374);
            TxtHeader1.IsNeeded = false;
            TxtHeader1.IsUnique = false;
            TxtHeader1.LabelText = "";
            TxtHeader1.Location = new System.Drawing.Point(190, 125);
            TxtHeader1.MaximumSize = new System.Drawing.Size(438, 21);
            TxtHeader1.MinimumSize = new System.Drawing.Size(100, 21);
            TxtHeader1.Name = StringTable.StringTable.GetString2(111996);
            TxtHeader1.PassChar = '\0';
            TxtHeader1.RelatedLabel = null;
            TxtHeader1.SaveInField = StringTable.StringTable.GetString2(32044);
            TxtHeader1.Size = new System.Drawing.Size(170, 21);
            TxtHeader1.TabIndex = 10;
            TxtHeader1.TextEditorWidth = 164;
            TxtHeader1.Value = "";
            TxtHeader1.Word = StringTable.StringTable.GetString2(31998);
            // 
            // TxtHeader2
            // 
            TxtHeader2.CaptionLenght = 18;
            TxtHeader2.CaptionWidth = 125;
            TxtHeader2.Id = StringTable.StringTable.GetString2(446450);
            TxtHeader2.IsNeeded = false;
            TxtHeader2.IsUnique = false;
            TxtHeader2.LabelText = "";
            TxtHeader2.Location = new System.Drawing.Point(13, 125);
            TxtHeader2.MaximumSize = new System.Drawing.Size(438, 21);
            TxtHeader2.MinimumSize = new System.Drawing.Size(100, 21);
            TxtHeader2.Name = StringTable.StringTable.GetString2(156646);
            TxtHeader2.PassChar = '\0';
            TxtHeader2.RelatedLabel = null;
            TxtHeader2.SaveInField = StringTable.StringTable.GetString2(32190);
            TxtHeader2.Size = new System.Drawing.Size(170, 21);
            TxtHeader2.TabIndex = 9;
            TxtHeader2.TextEditorWidth = 164;
            TxtHeader2.Value = "";
            TxtHeader2.Word = StringTable.StringTable.GetString2(32144);
            // 
            // SrhCostCenter
            // 
            SrhCostCenter.AlwaysSearch = false;
            SrhCostCenter.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            SrhCostCenter.AutoSave = true;
            SrhCostCenter.ClearOnNew = true;
            SrhCostCenter.DefaultKey = "";
            SrhCostCenter.Id = StringTable.StringTable.GetString2(446526);
            SrhCostCenter.IsNeeded = false;
            SrhCostCenter.LabelText = "";
            SrhCostCenter.Location = new System.Drawing.Point(320, 68);
            SrhCostCenter.MaximumSize = new System.Drawing.Size(232, 21);
            SrhCostCenter.Name = StringTable.StringTable.GetString2(236400);
            SrhCostCenter.OrderByColumn = "";
            SrhCostCenter.RelatedLabel = null;
            SrhCostCenter.ReturnFields = StringTable.StringTable.GetString2(180260);
            SrhCostCenter.SaveInField = StringTable.StringTable.GetString2(30210);
            SrhCostCenter.SearchFor = SearchControlType.CostCenters;
            SrhCostCenter.SearchIDField = StringTable.StringTable.GetString2(6330);
            SrhCostCenter.SearchinFields = StringTable.StringTable.GetString2(180260);
            SrhCostCenter.SearchSource = StringTable.StringTable.GetString2(182182);
            SrhCostCenter.Size = new System.Drawing.Size(232, 21);
            SrhCostCenter.TabIndex = 4;
            SrhCostCenter.TextEditorWidth = 226;
            SrhCostCenter.Value = "";
            SrhCostCenter.Word = StringTable.StringTable.GetString2(32698);
            // 
            // TxtHeader3
            // 
            TxtHeader3.CaptionLenght = 18;
            TxtHeader3.CaptionWidth = 125;
            TxtHeader3.Id = StringTable.StringTable.GetString2(446602);
            TxtHeader3.IsNeeded = false;
            TxtHeader3.IsUnique = false;
            TxtHeader3.LabelText = "";
            TxtHeader3.Location = new System.Drawing.Point(367, 125);
            TxtHeader3.MaximumSize = new System.Drawing.Size(438, 21);
            TxtHeader3.MinimumSize = new System.Drawing.Size(100, 21);
            TxtHeader3.Name = StringTable.StringTable.GetString2(112208);
            TxtHeader3.PassChar = '\0';
            TxtHeader3.RelatedLabel = null;
            TxtHeader3.SaveInField = StringTable.StringTable.GetString2(163362);
            TxtHeader3.Size = new System.Drawing.Size(170, 21);
            TxtHeader3.TabIndex = 11;
            TxtHeader3.TextEditorWidth = 164;
            TxtHeader3.Value = "";
            TxtHeader3.Word = StringTable.StringTable.GetString2(163316);
            // 
            // TxtHeader4
            // 
            TxtHeader4.CaptionLenght = 18;
            TxtHeader4.CaptionWidth = 125;
            TxtHeader4.Id = StringTable.StringTable.GetString2(446678);
            TxtHeader4.IsNeeded = false;
            TxtHeader4.IsUnique = false;
            TxtHeader4.LabelText = "";
            TxtHeader4.Location = new System.Drawing.Point(544, 125);
            TxtHeader4.MaximumSize = new System.Drawing.Size(438, 21);
            TxtHeader4.MinimumSize = new System.Drawing.Size(100, 21);
            TxtHeader4.Name = StringTable.StringTable.GetString2(173438);
            TxtHeader4.PassChar = '\0';
            TxtHeader4.RelatedLabel = null;
            TxtHeader4.SaveInField = StringTable.StringTable.GetString2(163216);
            TxtHeader4.Size = new System.Drawing.Size(170, 21);
            TxtHeader4.TabIndex = 12;
            TxtHeader4.TextEditorWidth = 164;
            TxtHeader4.Value = "";
            TxtHeader4.Word = StringTable.StringTable.GetString2(163170);
            // 
            // rateCheckBox
            // 
            rateCheckBox.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            rateCheckBox.DefaultValue = true;
            rateCheckBox.Id = StringTable.StringTable.GetString2(446754);
            rateCheckBox.Location = new System.Drawing.Point(617, 430);
            rateCheckBox.MaximumSize = new System.Drawing.Size(89, 21);
            rateCheckBox.MyGroupBox = null;
            rateCheckBox.Name = StringTable.StringTable.GetString2(254066);
            rateCheckBox.SaveInField = StringTable.StringTable.GetString2(36914);
            rateCheckBox.Size = new System.Drawing.Size(89, 21);
            rateCheckBox.TabIndex = 62;
            rateCheckBox.Text = StringTable.StringTable.GetString2(36914);
            rateCheckBox.Word = StringTable.StringTable.GetString2(36914);
            rateCheckBox.CheckedChanged += OnRateCheckChanged;
            // 
            // FrmBillOLD
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Card_SecurityType = CardSecurityType.Bill;
            CardCurrency = SrhCurrency;
            CardCurrencyRate = NmbRate;
            ClientSize = new System.Drawing.Size(887, 528);
            MyDataSource = StringTable.StringTable.GetString2(36930);
            MySecurityType = SecurityType.ByLevel;
            Name = StringTable.StringTable.GetString2(166362);
            PaymentControl = EditPayments;
            Text = StringTable.StringTable.GetString2(166362);
            TypeField = StringTable.StringTable.GetString2(13880);
            Load += OnFormLoad;
            DataInsertSuccessfuly += OnAfterInsert;
            Shown += OnFormShown;
            RecordShown += OnRecordLoaded;
            DataDeleted += OnExecuteGuide;
            DataUpdatedSuccessfuly += OnAfterUpdate;
            BeforeDataUpdate += OnSaveValidating;
            DataRecordNew += OnBeforeNew;
            BeforeDataInsert += OnPaymentsValidating;
            FormLoaded += SetCurrencies;
            Controls.SetChildIndex(obdavoPanel1, 0);
            obdavoPanel1.ResumeLayout(false);
            obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)Errp).EndInit();
            SplitGrids.Panel1.ResumeLayout(false);
            SplitGrids.Panel2.ResumeLayout(false);
            SplitGrids.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)GridItems).EndInit();
            ((System.ComponentModel.ISupportInitialize)GridExtras).EndInit();
            ((System.ComponentModel.ISupportInitialize)ImgAttachment).EndInit();
            ResumeLayout(false);

        }
        #endregion

    }
}
