namespace Dalratra.Forms.DataEntry.Manufacture
{
    public partial class ManufacturingForm : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponents()
        {
            this.searchBox = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.baseAmountBox = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.ListSpliter = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.GridSpliter = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.materialsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.materialsSummaryGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.GridSpliter1 = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.productsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.productsSummaryGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.BillCode = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.BillNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BillType = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.DestStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DestBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SourceBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.outputQuantityBox = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.TotalItems2Count = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.adjustmentBox = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.BtnDocuments = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtnOutOfInventory = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.MyManufacture = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.OutStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.InStore = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.DelDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.BillDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.InDate2 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.BillDescription = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.BtnJournalEntry = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.CardCurrency2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.Card = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.UseProject2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.UseProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CardCopartner2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.CardBalance2 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.CardCopartner1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.CardBalance = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Branch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.Branch2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.Stage = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CardRate2 = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.XtraButton1 = new Dalratra.Controls.EnterDataXtra.XtrDataButton();
            this.Print = new Dalratra.Controls.GenaralControls.SpDropDown();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.ListSpliter.Panel1.SuspendLayout();
            this.ListSpliter.Panel2.SuspendLayout();
            this.ListSpliter.SuspendLayout();
            this.GridSpliter.Panel1.SuspendLayout();
            this.GridSpliter.Panel2.SuspendLayout();
            this.GridSpliter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.materialsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialsSummaryGrid)).BeginInit();
            this.GridSpliter1.Panel1.SuspendLayout();
            this.GridSpliter1.Panel2.SuspendLayout();
            this.GridSpliter1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.productsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productsSummaryGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardRate2)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(786, 532);
            this.BtnClose.TabIndex = 25;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(692, 532);
            this.BtnDelete.TabIndex = 24;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(598, 532);
            this.BtnUpdate.TabIndex = 23;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(504, 532);
            this.BtnNew.TabIndex = 22;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(410, 532);
            this.BtnInsert.TabIndex = 21;
            // 
            // BtnPrint
            // 
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(786, 503);
            this.BtnPrint.TabIndex = 20;
            // 
            // searchBox
            // 
            this.searchBox.ClearOnNew = true;
            this.searchBox.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.searchBox.DefaultValue = "";
            this.searchBox.Id = StringTable.StringTable.GetString2(1398428);
            this.searchBox.IsNeeded = true;
            this.searchBox.IsUnique = false;
            this.searchBox.LabelKey = StringTable.StringTable.GetString2(32290);
            this.searchBox.LabelText = StringTable.StringTable.GetString2(30860);
            this.searchBox.Location = new System.Drawing.Point(349, 30);
            this.searchBox.MaxLength = 256;
            this.searchBox.Name = StringTable.StringTable.GetString2(30880);
            this.searchBox.RelatedLabel = null;
            this.searchBox.SaveInField = StringTable.StringTable.GetString2(470912);
            this.searchBox.SearchAutoType = ICardType.Currency;
            this.searchBox.SearchCondition = "";
            this.searchBox.Size = new System.Drawing.Size(211, 21);
            this.searchBox.TabIndex = 4;
            this.searchBox.Text = StringTable.StringTable.GetString2(8186);
            this.searchBox.TextEditorWidth = 142;
            this.searchBox.Value = "";
            this.searchBox.ValueEquation = "";
            this.searchBox.Word = StringTable.StringTable.GetString2(30860);
            // 
            // baseAmountBox
            // 
            this.baseAmountBox.AllowNegative = true;
            this.baseAmountBox.AllowPart = true;
            this.baseAmountBox.AutoNumber = false;
            this.baseAmountBox.CharsList = "";
            this.baseAmountBox.ClearOnNew = false;
            this.baseAmountBox.DefaultValue = 0D;
            this.baseAmountBox.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.baseAmountBox.FormatType = IFormatetype.Rate;
            this.baseAmountBox.Id = StringTable.StringTable.GetString2(1398504);
            this.baseAmountBox.IsNeeded = true;
            this.baseAmountBox.IsUnique = false;
            this.baseAmountBox.LabelKey = StringTable.StringTable.GetString2(31592);
            this.baseAmountBox.LabelText = StringTable.StringTable.GetString2(31012);
            this.baseAmountBox.Location = new System.Drawing.Point(619, 30);
            this.baseAmountBox.MaxLength = 256;
            this.baseAmountBox.Name = StringTable.StringTable.GetString2(31024);
            this.baseAmountBox.RelatedLabel = null;
            this.baseAmountBox.ReserveWord = "";
            this.baseAmountBox.SaveInField = StringTable.StringTable.GetString2(470500);
            this.baseAmountBox.Size = new System.Drawing.Size(154, 21);
            this.baseAmountBox.TabIndex = 5;
            this.baseAmountBox.TextEditorWidth = 85;
            this.baseAmountBox.Value = 0D;
            this.baseAmountBox.ValueEquation = "";
            this.baseAmountBox.Word = StringTable.StringTable.GetString2(31012);
            // 
            // ListSpliter
            // 
            this.ListSpliter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ListSpliter.BackColor = System.Drawing.SystemColors.Control;
            this.ListSpliter.Location = new System.Drawing.Point(11, 243);
            this.ListSpliter.Name = StringTable.StringTable.GetString2(5028);
            // 
            // ListSpliter.Panel1
            // 
            this.ListSpliter.Panel1.Controls.Add(this.GridSpliter);
            this.ListSpliter.Panel1Word = "";
            // 
            // ListSpliter.Panel2
            // 
            this.ListSpliter.Panel2.Controls.Add(this.GridSpliter1);
            this.ListSpliter.Panel2Word = "";
            this.ListSpliter.Size = new System.Drawing.Size(862, 231);
            this.ListSpliter.SplitterDistance = 431;
            this.ListSpliter.SplitterWidth = 5;
            this.ListSpliter.TabIndex = 14;
            this.ListSpliter.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.OnSplitterMoved);
            // 
            // GridSpliter
            // 
            this.GridSpliter.BackColor = System.Drawing.SystemColors.Control;
            this.GridSpliter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSpliter.Location = new System.Drawing.Point(0, 0);
            this.GridSpliter.Name = StringTable.StringTable.GetString2(238684);
            this.GridSpliter.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // GridSpliter.Panel1
            // 
            this.GridSpliter.Panel1.Controls.Add(this.materialsGrid);
            this.GridSpliter.Panel1Word = "";
            // 
            // GridSpliter.Panel2
            // 
            this.GridSpliter.Panel2.Controls.Add(this.materialsSummaryGrid);
            this.GridSpliter.Panel2Word = "";
            this.GridSpliter.Size = new System.Drawing.Size(431, 231);
            this.GridSpliter.SplitterDistance = 144;
            this.GridSpliter.TabIndex = 0;
            // 
            // materialsGrid
            // 
            this.materialsGrid.AfectRowSaveEvent = false;
            this.materialsGrid.AllowAddRows = true;
            this.materialsGrid.AllowDeleteRows = true;
            this.materialsGrid.AllowUserToSortData = true;
            this.materialsGrid.AutoLoadData = true;
            this.materialsGrid.AutoSaveData = true;
            this.materialsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.materialsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Custom;
            this.materialsGrid.ClearOnNew = true;
            this.materialsGrid.CurrencyField = "";
            this.materialsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.materialsGrid.Header.Height = 20;
            this.materialsGrid.IsNeeded = true;
            this.materialsGrid.Location = new System.Drawing.Point(0, 0);
            this.materialsGrid.MainField = StringTable.StringTable.GetString2(13880);
            this.materialsGrid.MinRowsCount = 100;
            this.materialsGrid.Name = StringTable.StringTable.GetString2(470944);
            this.materialsGrid.NeedToSetChange = true;
            this.materialsGrid.ReadOnly = false;
            this.materialsGrid.RowMode = false;
            this.materialsGrid.RecordGuideField = "";
            this.materialsGrid.SaveinTable = StringTable.StringTable.GetString2(470972);
            this.materialsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.materialsGrid.SetRowCaptionToRowsCount = false;
            this.materialsGrid.ShowNumbers = true;
            this.materialsGrid.Size = new System.Drawing.Size(431, 144);
            this.materialsGrid.TabIndex = 0;
            this.materialsGrid.TreeCol = null;
            this.materialsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.materialsGrid.UseProgramStyle = true;
            this.materialsGrid.WindowKey = "";
            this.materialsGrid.Word = StringTable.StringTable.GetString2(30750);
            this.materialsGrid.BeforeCellValueChange += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.UpdateMaterialRatio);
            // 
            // materialsSummaryGrid
            // 
            this.materialsSummaryGrid.AfectRowSaveEvent = false;
            this.materialsSummaryGrid.AllowAddRows = true;
            this.materialsSummaryGrid.AllowDeleteRows = true;
            this.materialsSummaryGrid.AllowUserToSortData = true;
            this.materialsSummaryGrid.AutoLoadData = true;
            this.materialsSummaryGrid.AutoSaveData = true;
            this.materialsSummaryGrid.BackColor = System.Drawing.SystemColors.Window;
            this.materialsSummaryGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Custom;
            this.materialsSummaryGrid.ClearOnNew = true;
            this.materialsSummaryGrid.CurrencyField = "";
            this.materialsSummaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.materialsSummaryGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.materialsSummaryGrid.Header.Height = 20;
            this.materialsSummaryGrid.IsNeeded = false;
            this.materialsSummaryGrid.Location = new System.Drawing.Point(0, 0);
            this.materialsSummaryGrid.MainField = StringTable.StringTable.GetString2(13880);
            this.materialsSummaryGrid.MinRowsCount = 25;
            this.materialsSummaryGrid.Name = StringTable.StringTable.GetString2(1398580);
            this.materialsSummaryGrid.NeedToSetChange = true;
            this.materialsSummaryGrid.ReadOnly = false;
            this.materialsSummaryGrid.RowMode = false;
            this.materialsSummaryGrid.RecordGuideField = "";
            this.materialsSummaryGrid.SaveinTable = StringTable.StringTable.GetString2(1398604);
            this.materialsSummaryGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.materialsSummaryGrid.SetRowCaptionToRowsCount = false;
            this.materialsSummaryGrid.ShowNumbers = true;
            this.materialsSummaryGrid.Size = new System.Drawing.Size(431, 83);
            this.materialsSummaryGrid.TabIndex = 0;
            this.materialsSummaryGrid.TreeCol = null;
            this.materialsSummaryGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.materialsSummaryGrid.UseProgramStyle = true;
            this.materialsSummaryGrid.WindowKey = "";
            this.materialsSummaryGrid.Word = StringTable.StringTable.GetString2(163438);
            this.materialsSummaryGrid.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.OnMaterialCellChanged);
            this.materialsSummaryGrid.RowWillBeSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.ValidateRowCells);
            // 
            // GridSpliter1
            // 
            this.GridSpliter1.BackColor = System.Drawing.SystemColors.Control;
            this.GridSpliter1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GridSpliter1.Location = new System.Drawing.Point(0, 0);
            this.GridSpliter1.Name = StringTable.StringTable.GetString2(238926);
            this.GridSpliter1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // GridSpliter1.Panel1
            // 
            this.GridSpliter1.Panel1.Controls.Add(this.productsGrid);
            this.GridSpliter1.Panel1Word = "";
            // 
            // GridSpliter1.Panel2
            // 
            this.GridSpliter1.Panel2.Controls.Add(this.productsSummaryGrid);
            this.GridSpliter1.Panel2Word = "";
            this.GridSpliter1.Size = new System.Drawing.Size(426, 231);
            this.GridSpliter1.SplitterDistance = 144;
            this.GridSpliter1.TabIndex = 0;
            // 
            // productsGrid
            // 
            this.productsGrid.AfectRowSaveEvent = false;
            this.productsGrid.AllowAddRows = true;
            this.productsGrid.AllowDeleteRows = true;
            this.productsGrid.AllowUserToSortData = true;
            this.productsGrid.AutoLoadData = true;
            this.productsGrid.AutoSaveData = true;
            this.productsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.productsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Custom;
            this.productsGrid.ClearOnNew = true;
            this.productsGrid.CurrencyField = "";
            this.productsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.productsGrid.Header.Height = 20;
            this.productsGrid.IsNeeded = true;
            this.productsGrid.Location = new System.Drawing.Point(0, 0);
            this.productsGrid.MainField = StringTable.StringTable.GetString2(13880);
            this.productsGrid.MinRowsCount = 100;
            this.productsGrid.Name = StringTable.StringTable.GetString2(471102);
            this.productsGrid.NeedToSetChange = true;
            this.productsGrid.ReadOnly = false;
            this.productsGrid.RowMode = false;
            this.productsGrid.RecordGuideField = "";
            this.productsGrid.SaveinTable = StringTable.StringTable.GetString2(471130);
            this.productsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.productsGrid.SetRowCaptionToRowsCount = false;
            this.productsGrid.ShowNumbers = true;
            this.productsGrid.Size = new System.Drawing.Size(426, 144);
            this.productsGrid.TabIndex = 0;
            this.productsGrid.TreeCol = null;
            this.productsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.productsGrid.UseProgramStyle = true;
            this.productsGrid.WindowKey = "";
            this.productsGrid.Word = StringTable.StringTable.GetString2(30750);
            this.productsGrid.BeforeCellValueChange += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.UpdateProductRatio);
            // 
            // productsSummaryGrid
            // 
            this.productsSummaryGrid.AfectRowSaveEvent = false;
            this.productsSummaryGrid.AllowAddRows = true;
            this.productsSummaryGrid.AllowDeleteRows = true;
            this.productsSummaryGrid.AllowUserToSortData = true;
            this.productsSummaryGrid.AutoLoadData = true;
            this.productsSummaryGrid.AutoSaveData = true;
            this.productsSummaryGrid.BackColor = System.Drawing.SystemColors.Window;
            this.productsSummaryGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Custom;
            this.productsSummaryGrid.ClearOnNew = true;
            this.productsSummaryGrid.CurrencyField = "";
            this.productsSummaryGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productsSummaryGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.productsSummaryGrid.Header.Height = 20;
            this.productsSummaryGrid.IsNeeded = false;
            this.productsSummaryGrid.Location = new System.Drawing.Point(0, 0);
            this.productsSummaryGrid.MainField = StringTable.StringTable.GetString2(13880);
            this.productsSummaryGrid.MinRowsCount = 25;
            this.productsSummaryGrid.Name = StringTable.StringTable.GetString2(1398620);
            this.productsSummaryGrid.NeedToSetChange = true;
            this.productsSummaryGrid.ReadOnly = false;
            this.productsSummaryGrid.RowMode = false;
            this.productsSummaryGrid.RecordGuideField = "";
            this.productsSummaryGrid.SaveinTable = StringTable.StringTable.GetString2(1398644);
            this.productsSummaryGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.productsSummaryGrid.SetRowCaptionToRowsCount = false;
            this.productsSummaryGrid.ShowNumbers = true;
            this.productsSummaryGrid.Size = new System.Drawing.Size(426, 83);
            this.productsSummaryGrid.TabIndex = 0;
            this.productsSummaryGrid.TreeCol = null;
            this.productsSummaryGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.productsSummaryGrid.UseProgramStyle = true;
            this.productsSummaryGrid.WindowKey = "";
            this.productsSummaryGrid.Word = StringTable.StringTable.GetString2(163438);
            this.productsSummaryGrid.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.OnProductCellEntered);
            this.productsSummaryGrid.RowWillBeSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.ValidateRowCells);
            // 
            // BillCode
            // 
            this.BillCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BillCode.CharsList = "";
            this.BillCode.ClearOnNew = true;
            this.BillCode.Id = StringTable.StringTable.GetString2(1398660);
            this.BillCode.IsNeeded = false;
            this.BillCode.IsUnique = false;
            this.BillCode.LabelKey = StringTable.StringTable.GetString2(32290);
            this.BillCode.LabelText = StringTable.StringTable.GetString2(13206);
            this.BillCode.Location = new System.Drawing.Point(14, 147);
            this.BillCode.MaxLength = 256;
            this.BillCode.Name = StringTable.StringTable.GetString2(32314);
            this.BillCode.RelatedLabel = null;
            this.BillCode.ReserveWord = "";
            this.BillCode.SaveInField = StringTable.StringTable.GetString2(217152);
            this.BillCode.Size = new System.Drawing.Size(420, 21);
            this.BillCode.TabIndex = 9;
            this.BillCode.TextEditorWidth = 351;
            this.BillCode.ValueEquation = "";
            this.BillCode.Word = StringTable.StringTable.GetString2(13206);
            // 
            // BillNumber
            // 
            this.BillNumber.AllowNegative = true;
            this.BillNumber.AllowPart = false;
            this.BillNumber.AutoNumber = true;
            this.BillNumber.CharsList = "";
            this.BillNumber.ClearOnNew = true;
            this.BillNumber.DefaultValue = 0D;
            this.BillNumber.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.BillNumber.FormatType = IFormatetype.Custom;
            this.BillNumber.Id = StringTable.StringTable.GetString2(1398736);
            this.BillNumber.IsNeeded = true;
            this.BillNumber.IsUnique = true;
            this.BillNumber.LabelKey = StringTable.StringTable.GetString2(32290);
            this.BillNumber.LabelText = StringTable.StringTable.GetString2(31426);
            this.BillNumber.Location = new System.Drawing.Point(9, 6);
            this.BillNumber.MaxLength = 256;
            this.BillNumber.Name = StringTable.StringTable.GetString2(31452);
            this.BillNumber.RelatedLabel = null;
            this.BillNumber.ReserveWord = "";
            this.BillNumber.SaveInField = StringTable.StringTable.GetString2(19160);
            this.BillNumber.Size = new System.Drawing.Size(181, 21);
            this.BillNumber.TabIndex = 0;
            this.BillNumber.TabStop = false;
            this.BillNumber.Text = StringTable.StringTable.GetString2(31510);
            this.BillNumber.TextEditorWidth = 112;
            this.BillNumber.Value = 1D;
            this.BillNumber.ValueEquation = "";
            this.BillNumber.Word = StringTable.StringTable.GetString2(31426);
            // 
            // BillType
            // 
            this.BillType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.BillType.EnterAsTab = false;
            this.BillType.IsReserved = false;
            this.BillType.FormatInfo = null;
            this.BillType.FormatString = "";
            this.BillType.FormattingEnabled = false;
            this.BillType.Id = StringTable.StringTable.GetString2(1398812);
            this.BillType.ItemHeight = 23;
            this.BillType.LabelKey = StringTable.StringTable.GetString2(31404);
            this.BillType.LabelText = StringTable.StringTable.GetString2(19754);
            this.BillType.Location = new System.Drawing.Point(197, 6);
            this.BillType.Name = StringTable.StringTable.GetString2(31138);
            this.BillType.Size = new System.Drawing.Size(179, 21);
            this.BillType.SSave = false;
            this.BillType.TabIndex = 1;
            this.BillType.TabStop = false;
            this.BillType.TextEditorWidth = 109;
            // 
            // DestStore
            // 
            this.DestStore.ClearOnNew = true;
            this.DestStore.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.DestStore.DefaultValue = "";
            this.DestStore.Id = StringTable.StringTable.GetString2(1398888);
            this.DestStore.IsNeeded = false;
            this.DestStore.IsUnique = false;
            this.DestStore.LabelKey = StringTable.StringTable.GetString2(32290);
            this.DestStore.LabelText = StringTable.StringTable.GetString2(90012);
            this.DestStore.Location = new System.Drawing.Point(9, 30);
            this.DestStore.MaxLength = 256;
            this.DestStore.Name = StringTable.StringTable.GetString2(1398964);
            this.DestStore.RelatedLabel = null;
            this.DestStore.SaveInField = StringTable.StringTable.GetString2(1071316);
            this.DestStore.SearchAutoType = ICardType.MunefactureMethod;
            this.DestStore.SearchCondition = StringTable.StringTable.GetString2(1398996);
            this.DestStore.Size = new System.Drawing.Size(280, 21);
            this.DestStore.TabIndex = 3;
            this.DestStore.Text = StringTable.StringTable.GetString2(8186);
            this.DestStore.TextEditorWidth = 179;
            this.DestStore.Value = "";
            this.DestStore.ValueEquation = "";
            this.DestStore.Word = StringTable.StringTable.GetString2(90012);
            this.DestStore.ValueChanged += new System.EventHandler(this.OnEntryChanged);
            // 
            // DestBranch
            // 
            this.DestBranch.ClearOnNew = true;
            this.DestBranch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.DestBranch.DefaultValue = "";
            this.DestBranch.Id = StringTable.StringTable.GetString2(1399024);
            this.DestBranch.IsNeeded = true;
            this.DestBranch.IsUnique = false;
            this.DestBranch.LabelKey = StringTable.StringTable.GetString2(32290);
            this.DestBranch.LabelText = StringTable.StringTable.GetString2(33522);
            this.DestBranch.Location = new System.Drawing.Point(14, 75);
            this.DestBranch.MaxLength = 256;
            this.DestBranch.Name = StringTable.StringTable.GetString2(470402);
            this.DestBranch.RelatedLabel = null;
            this.DestBranch.SaveInField = StringTable.StringTable.GetString2(452284);
            this.DestBranch.SearchAutoType = ICardType.AgentsCards;
            this.DestBranch.SearchCondition = "";
            this.DestBranch.Size = new System.Drawing.Size(322, 21);
            this.DestBranch.TabIndex = 6;
            this.DestBranch.Text = StringTable.StringTable.GetString2(8186);
            this.DestBranch.TextEditorWidth = 253;
            this.DestBranch.Value = "";
            this.DestBranch.ValueEquation = "";
            this.DestBranch.Word = StringTable.StringTable.GetString2(33522);
            // 
            // SourceBranch
            // 
            this.SourceBranch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.SourceBranch.ClearOnNew = true;
            this.SourceBranch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.SourceBranch.DefaultValue = "";
            this.SourceBranch.Id = StringTable.StringTable.GetString2(1399100);
            this.SourceBranch.IsNeeded = true;
            this.SourceBranch.IsUnique = false;
            this.SourceBranch.LabelKey = StringTable.StringTable.GetString2(32290);
            this.SourceBranch.LabelText = StringTable.StringTable.GetString2(33522);
            this.SourceBranch.Location = new System.Drawing.Point(449, 75);
            this.SourceBranch.MaxLength = 256;
            this.SourceBranch.Name = StringTable.StringTable.GetString2(1399176);
            this.SourceBranch.RelatedLabel = null;
            this.SourceBranch.SaveInField = StringTable.StringTable.GetString2(87630);
            this.SourceBranch.SearchAutoType = ICardType.AgentsCards;
            this.SourceBranch.SearchCondition = "";
            this.SourceBranch.Size = new System.Drawing.Size(322, 21);
            this.SourceBranch.TabIndex = 10;
            this.SourceBranch.Text = StringTable.StringTable.GetString2(8186);
            this.SourceBranch.TextEditorWidth = 253;
            this.SourceBranch.Value = "";
            this.SourceBranch.ValueEquation = "";
            this.SourceBranch.Word = StringTable.StringTable.GetString2(33522);
            // 
            // outputQuantityBox
            // 
            this.outputQuantityBox.AllowNegative = true;
            this.outputQuantityBox.AllowPart = true;
            this.outputQuantityBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.outputQuantityBox.AutoNumber = false;
            this.outputQuantityBox.CharsList = "";
            this.outputQuantityBox.ClearOnNew = true;
            this.outputQuantityBox.DefaultValue = 0D;
            this.outputQuantityBox.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.outputQuantityBox.FormatType = IFormatetype.Ammount;
            this.outputQuantityBox.Id = StringTable.StringTable.GetString2(1399198);
            this.outputQuantityBox.IsNeeded = false;
            this.outputQuantityBox.IsUnique = false;
            this.outputQuantityBox.LabelKey = StringTable.StringTable.GetString2(150870);
            this.outputQuantityBox.LabelText = StringTable.StringTable.GetString2(238846);
            this.outputQuantityBox.Location = new System.Drawing.Point(9, 504);
            this.outputQuantityBox.MaxLength = 256;
            this.outputQuantityBox.Name = StringTable.StringTable.GetString2(1399274);
            this.outputQuantityBox.ReadOnly = true;
            this.outputQuantityBox.RelatedLabel = null;
            this.outputQuantityBox.ReserveWord = StringTable.StringTable.GetString2(238846);
            this.outputQuantityBox.SaveInField = "";
            this.outputQuantityBox.Size = new System.Drawing.Size(257, 21);
            this.outputQuantityBox.TabIndex = 17;
            this.outputQuantityBox.TabStop = false;
            this.outputQuantityBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.outputQuantityBox.TextEditorWidth = 158;
            this.outputQuantityBox.Value = 0D;
            this.outputQuantityBox.ValueEquation = "";
            this.outputQuantityBox.Word = StringTable.StringTable.GetString2(238846);
            // 
            // TotalItems2Count
            // 
            this.TotalItems2Count.AllowNegative = true;
            this.TotalItems2Count.AllowPart = true;
            this.TotalItems2Count.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TotalItems2Count.AutoNumber = false;
            this.TotalItems2Count.CharsList = "";
            this.TotalItems2Count.ClearOnNew = true;
            this.TotalItems2Count.DefaultValue = 0D;
            this.TotalItems2Count.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.TotalItems2Count.FormatType = IFormatetype.Ammount;
            this.TotalItems2Count.Id = StringTable.StringTable.GetString2(1399290);
            this.TotalItems2Count.IsNeeded = false;
            this.TotalItems2Count.IsUnique = false;
            this.TotalItems2Count.LabelKey = StringTable.StringTable.GetString2(150870);
            this.TotalItems2Count.LabelText = StringTable.StringTable.GetString2(239086);
            this.TotalItems2Count.Location = new System.Drawing.Point(275, 504);
            this.TotalItems2Count.MaxLength = 256;
            this.TotalItems2Count.Name = StringTable.StringTable.GetString2(1399366);
            this.TotalItems2Count.ReadOnly = true;
            this.TotalItems2Count.RelatedLabel = null;
            this.TotalItems2Count.ReserveWord = StringTable.StringTable.GetString2(239086);
            this.TotalItems2Count.SaveInField = "";
            this.TotalItems2Count.Size = new System.Drawing.Size(257, 21);
            this.TotalItems2Count.TabIndex = 18;
            this.TotalItems2Count.TabStop = false;
            this.TotalItems2Count.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.TotalItems2Count.TextEditorWidth = 158;
            this.TotalItems2Count.Value = 0D;
            this.TotalItems2Count.ValueEquation = "";
            this.TotalItems2Count.Word = StringTable.StringTable.GetString2(239086);
            // 
            // adjustmentBox
            // 
            this.adjustmentBox.AllowNegative = true;
            this.adjustmentBox.AllowPart = true;
            this.adjustmentBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.adjustmentBox.AutoNumber = false;
            this.adjustmentBox.CharsList = "";
            this.adjustmentBox.ClearOnNew = true;
            this.adjustmentBox.DefaultValue = 0D;
            this.adjustmentBox.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.adjustmentBox.FormatType = IFormatetype.Ammount;
            this.adjustmentBox.Id = StringTable.StringTable.GetString2(1399380);
            this.adjustmentBox.IsNeeded = false;
            this.adjustmentBox.IsUnique = false;
            this.adjustmentBox.LabelKey = StringTable.StringTable.GetString2(150870);
            this.adjustmentBox.LabelText = StringTable.StringTable.GetString2(90186);
            this.adjustmentBox.Location = new System.Drawing.Point(9, 534);
            this.adjustmentBox.MaxLength = 256;
            this.adjustmentBox.Name = StringTable.StringTable.GetString2(652054);
            this.adjustmentBox.ReadOnly = true;
            this.adjustmentBox.RelatedLabel = null;
            this.adjustmentBox.ReserveWord = StringTable.StringTable.GetString2(90186);
            this.adjustmentBox.SaveInField = "";
            this.adjustmentBox.Size = new System.Drawing.Size(257, 21);
            this.adjustmentBox.TabIndex = 19;
            this.adjustmentBox.TabStop = false;
            this.adjustmentBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.adjustmentBox.TextEditorWidth = 158;
            this.adjustmentBox.Value = 0D;
            this.adjustmentBox.ValueEquation = "";
            this.adjustmentBox.Word = StringTable.StringTable.GetString2(90186);
            // 
            // BtnDocuments
            // 
            this.BtnDocuments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnDocuments.Id = StringTable.StringTable.GetString2(1399456);
            this.BtnDocuments.Location = new System.Drawing.Point(9, 477);
            this.BtnDocuments.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtnDocuments.Name = StringTable.StringTable.GetString2(471436);
            this.BtnDocuments.Size = new System.Drawing.Size(433, 23);
            this.BtnDocuments.TabIndex = 15;
            this.BtnDocuments.Word = "";
            // 
            // BtnOutOfInventory
            // 
            this.BtnOutOfInventory.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.BtnOutOfInventory.Id = StringTable.StringTable.GetString2(1399532);
            this.BtnOutOfInventory.Location = new System.Drawing.Point(448, 477);
            this.BtnOutOfInventory.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtnOutOfInventory.Name = StringTable.StringTable.GetString2(471342);
            this.BtnOutOfInventory.Size = new System.Drawing.Size(428, 23);
            this.BtnOutOfInventory.TabIndex = 16;
            this.BtnOutOfInventory.Word = "";
            // 
            // MyManufacture
            // 
            this.MyManufacture.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.MyManufacture.Id = StringTable.StringTable.GetString2(1399608);
            this.MyManufacture.Location = new System.Drawing.Point(692, 503);
            this.MyManufacture.Name = StringTable.StringTable.GetString2(471530);
            this.MyManufacture.Size = new System.Drawing.Size(88, 23);
            this.MyManufacture.TabIndex = 26;
            this.MyManufacture.Word = "صدور پیش فاکتور";
            // 
            // OutStore
            // 
            this.OutStore.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.OutStore.ClearOnNew = true;
            this.OutStore.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.OutStore.DefaultValue = "";
            this.OutStore.Id = StringTable.StringTable.GetString2(1399684);
            this.OutStore.IsNeeded = true;
            this.OutStore.IsUnique = false;
            this.OutStore.LabelKey = StringTable.StringTable.GetString2(32290);
            this.OutStore.LabelText = StringTable.StringTable.GetString2(31742);
            this.OutStore.Location = new System.Drawing.Point(449, 99);
            this.OutStore.MaxLength = 256;
            this.OutStore.Name = StringTable.StringTable.GetString2(1399760);
            this.OutStore.RelatedLabel = null;
            this.OutStore.SaveInField = StringTable.StringTable.GetString2(514362);
            this.OutStore.SearchAutoType = ICardType.Stores;
            this.OutStore.SearchCondition = "";
            this.OutStore.Size = new System.Drawing.Size(322, 21);
            this.OutStore.TabIndex = 11;
            this.OutStore.Text = StringTable.StringTable.GetString2(8186);
            this.OutStore.TextEditorWidth = 253;
            this.OutStore.Value = "";
            this.OutStore.ValueEquation = "";
            this.OutStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // InStore
            // 
            this.InStore.ClearOnNew = true;
            this.InStore.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.InStore.DefaultValue = "";
            this.InStore.Id = StringTable.StringTable.GetString2(1399782);
            this.InStore.IsNeeded = true;
            this.InStore.IsUnique = false;
            this.InStore.LabelKey = StringTable.StringTable.GetString2(32290);
            this.InStore.LabelText = StringTable.StringTable.GetString2(31742);
            this.InStore.Location = new System.Drawing.Point(14, 99);
            this.InStore.MaxLength = 256;
            this.InStore.Name = StringTable.StringTable.GetString2(470228);
            this.InStore.RelatedLabel = null;
            this.InStore.SaveInField = StringTable.StringTable.GetString2(454094);
            this.InStore.SearchAutoType = ICardType.Stores;
            this.InStore.SearchCondition = "";
            this.InStore.Size = new System.Drawing.Size(322, 21);
            this.InStore.TabIndex = 7;
            this.InStore.Text = StringTable.StringTable.GetString2(8186);
            this.InStore.TextEditorWidth = 253;
            this.InStore.Value = "";
            this.InStore.ValueEquation = "";
            this.InStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // DelDate
            // 
            this.DelDate.AllowNullValues = false;
            this.DelDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.DelDate.DateType = IDateType.Miladi;
            this.DelDate.DateValue = 44154D;
            this.DelDate.DefaultValue = new System.DateTime(((long)(0)));
            this.DelDate.EnterAsTab = false;
            this.DelDate.Id = StringTable.StringTable.GetString2(1399858);
            this.DelDate.LabelKey = StringTable.StringTable.GetString2(30994);
            this.DelDate.LabelText = StringTable.StringTable.GetString2(31268);
            this.DelDate.Location = new System.Drawing.Point(388, 6);
            this.DelDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DelDate.Name = StringTable.StringTable.GetString2(31286);
            this.DelDate.OnlyDate = false;
            this.DelDate.SaveInField = StringTable.StringTable.GetString2(13190);
            this.DelDate.Size = new System.Drawing.Size(172, 21);
            this.DelDate.TabIndex = 2;
            this.DelDate.TabStop = false;
            this.DelDate.Text = StringTable.StringTable.GetString2(35916);
            this.DelDate.TextEditorWidth = 115;
            this.DelDate.Value = new System.DateTime(2020, 11, 21, 0, 0, 0, 0);
            this.DelDate.ValueEquation = "";
            this.DelDate.Word = StringTable.StringTable.GetString2(31268);
            // 
            // BillDate
            // 
            this.BillDate.AllowNullValues = false;
            this.BillDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.BillDate.DateType = IDateType.Miladi;
            this.BillDate.DateValue = 44154D;
            this.BillDate.DefaultValue = new System.DateTime(((long)(0)));
            this.BillDate.Id = StringTable.StringTable.GetString2(1399934);
            this.BillDate.LabelKey = StringTable.StringTable.GetString2(32290);
            this.BillDate.LabelText = StringTable.StringTable.GetString2(31606);
            this.BillDate.Location = new System.Drawing.Point(14, 123);
            this.BillDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.BillDate.Name = StringTable.StringTable.GetString2(31634);
            this.BillDate.OnlyDate = false;
            this.BillDate.SaveInField = StringTable.StringTable.GetString2(31618);
            this.BillDate.Size = new System.Drawing.Size(219, 21);
            this.BillDate.TabIndex = 8;
            this.BillDate.Text = StringTable.StringTable.GetString2(35916);
            this.BillDate.TextEditorWidth = 150;
            this.BillDate.Value = new System.DateTime(2020, 11, 21, 0, 0, 0, 0);
            this.BillDate.ValueEquation = "";
            this.BillDate.Word = StringTable.StringTable.GetString2(31606);
            // 
            // obdavoLabel2
            // 
            this.obdavoLabel2.AutoSize = false;
            this.obdavoLabel2.Id = StringTable.StringTable.GetString2(1400010);
            this.obdavoLabel2.Location = new System.Drawing.Point(396, 54);
            this.obdavoLabel2.Name = StringTable.StringTable.GetString2(1400086);
            this.obdavoLabel2.Size = new System.Drawing.Size(377, 17);
            this.obdavoLabel2.TabIndex = 44;
            this.obdavoLabel2.Text = StringTable.StringTable.GetString2(239086);
            this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel2.Word = StringTable.StringTable.GetString2(239086);
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.AutoSize = false;
            this.obdavoLabel1.Id = StringTable.StringTable.GetString2(1400100);
            this.obdavoLabel1.Location = new System.Drawing.Point(10, 54);
            this.obdavoLabel1.Name = StringTable.StringTable.GetString2(1400176);
            this.obdavoLabel1.Size = new System.Drawing.Size(382, 17);
            this.obdavoLabel1.TabIndex = 45;
            this.obdavoLabel1.Text = StringTable.StringTable.GetString2(238846);
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = StringTable.StringTable.GetString2(238846);
            // 
            // InDate2
            // 
            this.InDate2.AllowNullValues = true;
            this.InDate2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.InDate2.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.InDate2.DateType = IDateType.Miladi;
            this.InDate2.DateValue = 44154D;
            this.InDate2.DefaultValue = new System.DateTime(((long)(0)));
            this.InDate2.Id = StringTable.StringTable.GetString2(1400192);
            this.InDate2.LabelKey = StringTable.StringTable.GetString2(32290);
            this.InDate2.LabelText = StringTable.StringTable.GetString2(31606);
            this.InDate2.Location = new System.Drawing.Point(449, 123);
            this.InDate2.MinimumSize = new System.Drawing.Size(50, 21);
            this.InDate2.Name = StringTable.StringTable.GetString2(454638);
            this.InDate2.OnlyDate = false;
            this.InDate2.SaveInField = StringTable.StringTable.GetString2(454638);
            this.InDate2.Size = new System.Drawing.Size(219, 21);
            this.InDate2.TabIndex = 12;
            this.InDate2.Text = StringTable.StringTable.GetString2(35916);
            this.InDate2.TextEditorWidth = 150;
            this.InDate2.Value = new System.DateTime(2020, 11, 21, 0, 0, 0, 0);
            this.InDate2.ValueEquation = "";
            this.InDate2.Word = StringTable.StringTable.GetString2(31606);
            // 
            // BillDescription
            // 
            this.BillDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BillDescription.CharsList = "";
            this.BillDescription.ClearOnNew = true;
            this.BillDescription.Id = StringTable.StringTable.GetString2(1400268);
            this.BillDescription.IsNeeded = false;
            this.BillDescription.IsUnique = false;
            this.BillDescription.LabelKey = StringTable.StringTable.GetString2(32290);
            this.BillDescription.LabelText = StringTable.StringTable.GetString2(13206);
            this.BillDescription.Location = new System.Drawing.Point(449, 147);
            this.BillDescription.MaxLength = 256;
            this.BillDescription.Name = StringTable.StringTable.GetString2(251214);
            this.BillDescription.RelatedLabel = null;
            this.BillDescription.ReserveWord = "";
            this.BillDescription.SaveInField = StringTable.StringTable.GetString2(452814);
            this.BillDescription.Size = new System.Drawing.Size(415, 21);
            this.BillDescription.TabIndex = 13;
            this.BillDescription.TextEditorWidth = 346;
            this.BillDescription.ValueEquation = "";
            this.BillDescription.Word = StringTable.StringTable.GetString2(13206);
            // 
            // BtnJournalEntry
            // 
            this.BtnJournalEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnJournalEntry.Id = StringTable.StringTable.GetString2(1400344);
            this.BtnJournalEntry.Location = new System.Drawing.Point(689, 123);
            this.BtnJournalEntry.MyCommand = Dalratra.Classes.FormCommand.None;
            this.BtnJournalEntry.Name = StringTable.StringTable.GetString2(1400420);
            this.BtnJournalEntry.Size = new System.Drawing.Size(149, 21);
            this.BtnJournalEntry.TabIndex = 46;
            this.BtnJournalEntry.Text = StringTable.StringTable.GetString2(1400440);
            this.BtnJournalEntry.Word = StringTable.StringTable.GetString2(1400440);
            this.BtnJournalEntry.Click += new System.EventHandler(this.DistributeManufactureCosts);
            // 
            // CardCurrency2
            // 
            this.CardCurrency2.ClearOnNew = true;
            this.CardCurrency2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.CardCurrency2.DefaultValue = "";
            this.CardCurrency2.Id = StringTable.StringTable.GetString2(1400480);
            this.CardCurrency2.IsNeeded = false;
            this.CardCurrency2.IsUnique = false;
            this.CardCurrency2.LabelKey = StringTable.StringTable.GetString2(32290);
            this.CardCurrency2.LabelText = StringTable.StringTable.GetString2(32698);
            this.CardCurrency2.Location = new System.Drawing.Point(14, 171);
            this.CardCurrency2.MaxLength = 256;
            this.CardCurrency2.Name = StringTable.StringTable.GetString2(1400556);
            this.CardCurrency2.RelatedLabel = null;
            this.CardCurrency2.SaveInField = StringTable.StringTable.GetString2(471626);
            this.CardCurrency2.SearchAutoType = ICardType.CostCenters;
            this.CardCurrency2.SearchCondition = "";
            this.CardCurrency2.Size = new System.Drawing.Size(322, 21);
            this.CardCurrency2.TabIndex = 7;
            this.CardCurrency2.Text = StringTable.StringTable.GetString2(8186);
            this.CardCurrency2.TextEditorWidth = 253;
            this.CardCurrency2.Value = "";
            this.CardCurrency2.ValueEquation = "";
            this.CardCurrency2.Word = StringTable.StringTable.GetString2(32698);
            // 
            // Card
            // 
            this.Card.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Card.ClearOnNew = true;
            this.Card.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.Card.DefaultValue = "";
            this.Card.Id = StringTable.StringTable.GetString2(1400576);
            this.Card.IsNeeded = false;
            this.Card.IsUnique = false;
            this.Card.LabelKey = StringTable.StringTable.GetString2(32290);
            this.Card.LabelText = StringTable.StringTable.GetString2(32698);
            this.Card.Location = new System.Drawing.Point(449, 171);
            this.Card.MaxLength = 256;
            this.Card.Name = StringTable.StringTable.GetString2(1400652);
            this.Card.RelatedLabel = null;
            this.Card.SaveInField = StringTable.StringTable.GetString2(147000);
            this.Card.SearchAutoType = ICardType.CostCenters;
            this.Card.SearchCondition = "";
            this.Card.Size = new System.Drawing.Size(322, 21);
            this.Card.TabIndex = 11;
            this.Card.Text = StringTable.StringTable.GetString2(8186);
            this.Card.TextEditorWidth = 253;
            this.Card.Value = "";
            this.Card.ValueEquation = "";
            this.Card.Word = StringTable.StringTable.GetString2(32698);
            // 
            // UseProject2
            // 
            this.UseProject2.ClearOnNew = true;
            this.UseProject2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.UseProject2.DefaultValue = "";
            this.UseProject2.Id = StringTable.StringTable.GetString2(1400672);
            this.UseProject2.IsNeeded = false;
            this.UseProject2.IsUnique = false;
            this.UseProject2.LabelKey = StringTable.StringTable.GetString2(32290);
            this.UseProject2.LabelText = StringTable.StringTable.GetString2(36596);
            this.UseProject2.Location = new System.Drawing.Point(14, 195);
            this.UseProject2.MaxLength = 256;
            this.UseProject2.Name = StringTable.StringTable.GetString2(1400748);
            this.UseProject2.RelatedLabel = null;
            this.UseProject2.SaveInField = StringTable.StringTable.GetString2(472024);
            this.UseProject2.SearchAutoType = ICardType.Projects;
            this.UseProject2.SearchCondition = "";
            this.UseProject2.Size = new System.Drawing.Size(322, 21);
            this.UseProject2.TabIndex = 7;
            this.UseProject2.Text = StringTable.StringTable.GetString2(8186);
            this.UseProject2.TextEditorWidth = 253;
            this.UseProject2.Value = "";
            this.UseProject2.ValueEquation = "";
            this.UseProject2.Word = StringTable.StringTable.GetString2(36596);
            // 
            // UseProject
            // 
            this.UseProject.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.UseProject.ClearOnNew = true;
            this.UseProject.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.UseProject.DefaultValue = "";
            this.UseProject.Id = StringTable.StringTable.GetString2(1400774);
            this.UseProject.IsNeeded = false;
            this.UseProject.IsUnique = false;
            this.UseProject.LabelKey = StringTable.StringTable.GetString2(32290);
            this.UseProject.LabelText = StringTable.StringTable.GetString2(36596);
            this.UseProject.Location = new System.Drawing.Point(449, 195);
            this.UseProject.MaxLength = 256;
            this.UseProject.Name = StringTable.StringTable.GetString2(1400850);
            this.UseProject.RelatedLabel = null;
            this.UseProject.SaveInField = StringTable.StringTable.GetString2(1400876);
            this.UseProject.SearchAutoType = ICardType.Projects;
            this.UseProject.SearchCondition = "";
            this.UseProject.Size = new System.Drawing.Size(322, 21);
            this.UseProject.TabIndex = 11;
            this.UseProject.Text = StringTable.StringTable.GetString2(8186);
            this.UseProject.TextEditorWidth = 253;
            this.UseProject.Value = "";
            this.UseProject.ValueEquation = "";
            this.UseProject.Word = StringTable.StringTable.GetString2(36596);
            // 
            // CardCopartner2
            // 
            this.CardCopartner2.CharsList = "";
            this.CardCopartner2.ClearOnNew = true;
            this.CardCopartner2.Id = StringTable.StringTable.GetString2(1400896);
            this.CardCopartner2.IsNeeded = false;
            this.CardCopartner2.IsUnique = false;
            this.CardCopartner2.LabelKey = StringTable.StringTable.GetString2(32290);
            this.CardCopartner2.LabelText = StringTable.StringTable.GetString2(32144);
            this.CardCopartner2.Location = new System.Drawing.Point(14, 242);
            this.CardCopartner2.MaxLength = 256;
            this.CardCopartner2.Name = StringTable.StringTable.GetString2(46938);
            this.CardCopartner2.RelatedLabel = null;
            this.CardCopartner2.ReserveWord = "";
            this.CardCopartner2.SaveInField = StringTable.StringTable.GetString2(217186);
            this.CardCopartner2.Size = new System.Drawing.Size(322, 21);
            this.CardCopartner2.TabIndex = 47;
            this.CardCopartner2.TextEditorWidth = 253;
            this.CardCopartner2.ValueEquation = "";
            this.CardCopartner2.Visible = false;
            this.CardCopartner2.Word = StringTable.StringTable.GetString2(32144);
            // 
            // CardBalance2
            // 
            this.CardBalance2.CharsList = "";
            this.CardBalance2.ClearOnNew = true;
            this.CardBalance2.Id = StringTable.StringTable.GetString2(1400972);
            this.CardBalance2.IsNeeded = false;
            this.CardBalance2.IsUnique = false;
            this.CardBalance2.LabelKey = StringTable.StringTable.GetString2(32290);
            this.CardBalance2.LabelText = StringTable.StringTable.GetString2(31998);
            this.CardBalance2.Location = new System.Drawing.Point(14, 266);
            this.CardBalance2.MaxLength = 256;
            this.CardBalance2.Name = StringTable.StringTable.GetString2(58958);
            this.CardBalance2.RelatedLabel = null;
            this.CardBalance2.ReserveWord = "";
            this.CardBalance2.SaveInField = StringTable.StringTable.GetString2(217232);
            this.CardBalance2.Size = new System.Drawing.Size(322, 21);
            this.CardBalance2.TabIndex = 48;
            this.CardBalance2.TextEditorWidth = 253;
            this.CardBalance2.ValueEquation = "";
            this.CardBalance2.Visible = false;
            this.CardBalance2.Word = StringTable.StringTable.GetString2(31998);
            // 
            // CardCopartner1
            // 
            this.CardCopartner1.CharsList = "";
            this.CardCopartner1.ClearOnNew = true;
            this.CardCopartner1.Id = StringTable.StringTable.GetString2(1401048);
            this.CardCopartner1.IsNeeded = false;
            this.CardCopartner1.IsUnique = false;
            this.CardCopartner1.LabelKey = StringTable.StringTable.GetString2(32290);
            this.CardCopartner1.LabelText = StringTable.StringTable.GetString2(32144);
            this.CardCopartner1.Location = new System.Drawing.Point(449, 242);
            this.CardCopartner1.MaxLength = 256;
            this.CardCopartner1.Name = StringTable.StringTable.GetString2(50854);
            this.CardCopartner1.RelatedLabel = null;
            this.CardCopartner1.ReserveWord = "";
            this.CardCopartner1.SaveInField = StringTable.StringTable.GetString2(217280);
            this.CardCopartner1.Size = new System.Drawing.Size(322, 21);
            this.CardCopartner1.TabIndex = 49;
            this.CardCopartner1.TextEditorWidth = 253;
            this.CardCopartner1.ValueEquation = "";
            this.CardCopartner1.Visible = false;
            this.CardCopartner1.Word = StringTable.StringTable.GetString2(32144);
            // 
            // CardBalance
            // 
            this.CardBalance.CharsList = "";
            this.CardBalance.ClearOnNew = true;
            this.CardBalance.Id = StringTable.StringTable.GetString2(1401124);
            this.CardBalance.IsNeeded = false;
            this.CardBalance.IsUnique = false;
            this.CardBalance.LabelKey = StringTable.StringTable.GetString2(32290);
            this.CardBalance.LabelText = StringTable.StringTable.GetString2(31998);
            this.CardBalance.Location = new System.Drawing.Point(449, 266);
            this.CardBalance.MaxLength = 256;
            this.CardBalance.Name = StringTable.StringTable.GetString2(50730);
            this.CardBalance.RelatedLabel = null;
            this.CardBalance.ReserveWord = "";
            this.CardBalance.SaveInField = StringTable.StringTable.GetString2(1401200);
            this.CardBalance.Size = new System.Drawing.Size(322, 21);
            this.CardBalance.TabIndex = 50;
            this.CardBalance.TextEditorWidth = 253;
            this.CardBalance.ValueEquation = "";
            this.CardBalance.Visible = false;
            this.CardBalance.Word = StringTable.StringTable.GetString2(31998);
            // 
            // Branch
            // 
            this.Branch.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.Branch.ClearOnNew = true;
            this.Branch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.Branch.DefaultValue = "";
            this.Branch.Id = StringTable.StringTable.GetString2(1401234);
            this.Branch.IsNeeded = false;
            this.Branch.IsUnique = false;
            this.Branch.LabelKey = StringTable.StringTable.GetString2(32290);
            this.Branch.LabelText = StringTable.StringTable.GetString2(36484);
            this.Branch.Location = new System.Drawing.Point(449, 219);
            this.Branch.MaxLength = 256;
            this.Branch.Name = StringTable.StringTable.GetString2(1401310);
            this.Branch.RelatedLabel = null;
            this.Branch.SaveInField = StringTable.StringTable.GetString2(1401334);
            this.Branch.SearchAutoType = ICardType.Branches;
            this.Branch.SearchCondition = "";
            this.Branch.Size = new System.Drawing.Size(322, 21);
            this.Branch.TabIndex = 52;
            this.Branch.Text = StringTable.StringTable.GetString2(8186);
            this.Branch.TextEditorWidth = 253;
            this.Branch.Value = "";
            this.Branch.ValueEquation = "";
            this.Branch.Word = StringTable.StringTable.GetString2(36484);
            // 
            // Branch2
            // 
            this.Branch2.ClearOnNew = true;
            this.Branch2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.Branch2.DefaultValue = "";
            this.Branch2.Id = StringTable.StringTable.GetString2(1401352);
            this.Branch2.IsNeeded = false;
            this.Branch2.IsUnique = false;
            this.Branch2.LabelKey = StringTable.StringTable.GetString2(32290);
            this.Branch2.LabelText = StringTable.StringTable.GetString2(36484);
            this.Branch2.Location = new System.Drawing.Point(14, 219);
            this.Branch2.MaxLength = 256;
            this.Branch2.Name = StringTable.StringTable.GetString2(1401428);
            this.Branch2.RelatedLabel = null;
            this.Branch2.SaveInField = StringTable.StringTable.GetString2(471930);
            this.Branch2.SearchAutoType = ICardType.Branches;
            this.Branch2.SearchCondition = "";
            this.Branch2.Size = new System.Drawing.Size(322, 21);
            this.Branch2.TabIndex = 51;
            this.Branch2.Text = StringTable.StringTable.GetString2(8186);
            this.Branch2.TextEditorWidth = 253;
            this.Branch2.Value = "";
            this.Branch2.ValueEquation = "";
            this.Branch2.Word = StringTable.StringTable.GetString2(36484);
            // 
            // Stage
            // 
            this.Stage.ClearOnNew = true;
            this.Stage.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.Stage.DefaultValue = "";
            this.Stage.Id = StringTable.StringTable.GetString2(1401452);
            this.Stage.IsNeeded = false;
            this.Stage.IsUnique = false;
            this.Stage.LabelKey = StringTable.StringTable.GetString2(32290);
            this.Stage.LabelText = StringTable.StringTable.GetString2(165926);
            this.Stage.Location = new System.Drawing.Point(14, 291);
            this.Stage.MaxLength = 256;
            this.Stage.Name = StringTable.StringTable.GetString2(55168);
            this.Stage.RelatedLabel = null;
            this.Stage.SaveInField = StringTable.StringTable.GetString2(165990);
            this.Stage.SearchAutoType = ICardType.Stages;
            this.Stage.SearchCondition = "";
            this.Stage.Size = new System.Drawing.Size(261, 21);
            this.Stage.TabIndex = 17;
            this.Stage.Text = StringTable.StringTable.GetString2(8186);
            this.Stage.TextEditorWidth = 192;
            this.Stage.Value = "";
            this.Stage.ValueEquation = "";
            this.Stage.Visible = false;
            this.Stage.Word = StringTable.StringTable.GetString2(165926);
            // 
            // CardRate2
            // 
            this.CardRate2.FontStyle = System.Drawing.FontStyle.Regular;
            this.CardRate2.DefaultValue = 1;
            this.CardRate2.RelatedLabel = null;
            this.CardRate2.Id = StringTable.StringTable.GetString2(1401528);
            this.CardRate2.LabelKey = StringTable.StringTable.GetString2(30994);
            this.CardRate2.LabelText = StringTable.StringTable.GetString2(22378);
            this.CardRate2.Location = new System.Drawing.Point(238, 123);
            this.CardRate2.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.CardRate2.Name = StringTable.StringTable.GetString2(94972);
            this.CardRate2.SaveInField = StringTable.StringTable.GetString2(8452);
            this.CardRate2.Size = new System.Drawing.Size(196, 21);
            this.CardRate2.TabIndex = 54;
            this.CardRate2.TextEditorWidth = 128;
            this.CardRate2.Word = StringTable.StringTable.GetString2(22378);
            this.CardRate2.ValueChanged += new System.EventHandler(this.StartRefreshTimer);
            // 
            // XtraButton1
            // 
            this.XtraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.XtraButton1.Id = StringTable.StringTable.GetString2(1401604);
            this.XtraButton1.Location = new System.Drawing.Point(533, 503);
            this.XtraButton1.Name = StringTable.StringTable.GetString2(443644);
            this.XtraButton1.SaveInField = StringTable.StringTable.GetString2(764016);
            this.XtraButton1.SearshAutoType = ICardType.AllBills;
            this.XtraButton1.Size = new System.Drawing.Size(153, 23);
            this.XtraButton1.TabIndex = 60;
            this.XtraButton1.Value = "";
            this.XtraButton1.Visible = false;
            // 
            // Print
            // 
            this.Print.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Print.EnterAsTab = false;
            this.Print.Id = StringTable.StringTable.GetString2(1401680);
            this.Print.Location = new System.Drawing.Point(275, 532);
            this.Print.Name = StringTable.StringTable.GetString2(36266);
            this.Print.PrepareChildItems = false;
            this.Print.Size = new System.Drawing.Size(129, 23);
            this.Print.TabIndex = 61;
            this.Print.Text = StringTable.StringTable.GetString2(36284);
            this.Print.Word = StringTable.StringTable.GetString2(36284);
            // 
            // ManufacturingForm
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.searchBox;
            this.CardDateControl = this.DelDate;
            this.CardRate = this.baseAmountBox;
            this.ClientSize = new System.Drawing.Size(882, 562);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.XtraButton1);
            this.Controls.Add(this.CardRate2);
            this.Controls.Add(this.Stage);
            this.Controls.Add(this.Branch);
            this.Controls.Add(this.Branch2);
            this.Controls.Add(this.CardBalance2);
            this.Controls.Add(this.CardCopartner2);
            this.Controls.Add(this.CardBalance);
            this.Controls.Add(this.BtnJournalEntry);
            this.Controls.Add(this.CardCopartner1);
            this.Controls.Add(this.InDate2);
            this.Controls.Add(this.obdavoLabel1);
            this.Controls.Add(this.obdavoLabel2);
            this.Controls.Add(this.BillDate);
            this.Controls.Add(this.DelDate);
            this.Controls.Add(this.UseProject);
            this.Controls.Add(this.Card);
            this.Controls.Add(this.UseProject2);
            this.Controls.Add(this.OutStore);
            this.Controls.Add(this.CardCurrency2);
            this.Controls.Add(this.InStore);
            this.Controls.Add(this.MyManufacture);
            this.Controls.Add(this.BtnOutOfInventory);
            this.Controls.Add(this.BtnDocuments);
            this.Controls.Add(this.adjustmentBox);
            this.Controls.Add(this.TotalItems2Count);
            this.Controls.Add(this.outputQuantityBox);
            this.Controls.Add(this.SourceBranch);
            this.Controls.Add(this.DestBranch);
            this.Controls.Add(this.DestStore);
            this.Controls.Add(this.searchBox);
            this.Controls.Add(this.baseAmountBox);
            this.Controls.Add(this.ListSpliter);
            this.Controls.Add(this.BillDescription);
            this.Controls.Add(this.BillCode);
            this.Controls.Add(this.BillNumber);
            this.Controls.Add(this.BillType);
            this.DataDateControl = this.BillDate;
            this.Name = StringTable.StringTable.GetString2(1401756);
            this.PostedField = StringTable.StringTable.GetString2(36914);
            this.SaveInTable = StringTable.StringTable.GetString2(472590);
            this.Text = StringTable.StringTable.GetString2(1011040);
            this.FormWillBeLoad += new System.EventHandler(this.OnFormLoad);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.ConfirmNonZeroAdjustment);
            this.DataUpdateSuccessfully += new System.EventHandler(this.ValidateBillOnChange);
            this.Load += new System.EventHandler(this.ApplyCustomSearchSource);
            this.FormLoaded += new System.EventHandler(this.InitializeBillControls);
            this.DataRecordLoaded += new System.EventHandler(this.RefreshGrids);
            this.DataRecordNew += new System.EventHandler(this.OnSearchValueChanged);
            this.DataInsertedSuccessfully += new System.EventHandler(this.ValidateBillOnSave);
            this.Controls.SetChildIndex(this.BillType, 0);
            this.Controls.SetChildIndex(this.BillNumber, 0);
            this.Controls.SetChildIndex(this.BillCode, 0);
            this.Controls.SetChildIndex(this.BillDescription, 0);
            this.Controls.SetChildIndex(this.ListSpliter, 0);
            this.Controls.SetChildIndex(this.baseAmountBox, 0);
            this.Controls.SetChildIndex(this.searchBox, 0);
            this.Controls.SetChildIndex(this.DestStore, 0);
            this.Controls.SetChildIndex(this.DestBranch, 0);
            this.Controls.SetChildIndex(this.SourceBranch, 0);
            this.Controls.SetChildIndex(this.outputQuantityBox, 0);
            this.Controls.SetChildIndex(this.TotalItems2Count, 0);
            this.Controls.SetChildIndex(this.adjustmentBox, 0);
            this.Controls.SetChildIndex(this.BtnDocuments, 0);
            this.Controls.SetChildIndex(this.BtnOutOfInventory, 0);
            this.Controls.SetChildIndex(this.MyManufacture, 0);
            this.Controls.SetChildIndex(this.InStore, 0);
            this.Controls.SetChildIndex(this.CardCurrency2, 0);
            this.Controls.SetChildIndex(this.OutStore, 0);
            this.Controls.SetChildIndex(this.UseProject2, 0);
            this.Controls.SetChildIndex(this.Card, 0);
            this.Controls.SetChildIndex(this.UseProject, 0);
            this.Controls.SetChildIndex(this.DelDate, 0);
            this.Controls.SetChildIndex(this.BillDate, 0);
            this.Controls.SetChildIndex(this.obdavoLabel2, 0);
            this.Controls.SetChildIndex(this.obdavoLabel1, 0);
            this.Controls.SetChildIndex(this.InDate2, 0);
            this.Controls.SetChildIndex(this.CardCopartner1, 0);
            this.Controls.SetChildIndex(this.BtnJournalEntry, 0);
            this.Controls.SetChildIndex(this.CardBalance, 0);
            this.Controls.SetChildIndex(this.CardCopartner2, 0);
            this.Controls.SetChildIndex(this.CardBalance2, 0);
            this.Controls.SetChildIndex(this.Branch2, 0);
            this.Controls.SetChildIndex(this.Branch, 0);
            this.Controls.SetChildIndex(this.Stage, 0);
            this.Controls.SetChildIndex(this.CardRate2, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.XtraButton1, 0);
            this.Controls.SetChildIndex(this.Print, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ListSpliter.Panel1.ResumeLayout(false);
            this.ListSpliter.Panel2.ResumeLayout(false);
            this.ListSpliter.ResumeLayout(false);
            this.GridSpliter.Panel1.ResumeLayout(false);
            this.GridSpliter.Panel2.ResumeLayout(false);
            this.GridSpliter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.materialsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.materialsSummaryGrid)).EndInit();
            this.GridSpliter1.Panel1.ResumeLayout(false);
            this.GridSpliter1.Panel2.ResumeLayout(false);
            this.GridSpliter1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.productsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productsSummaryGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CardRate2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        // The designer's names of the controls that ManufacturingForm.cs declares, in the same order and of the same types,
        // under the names the code reads: each stands for its declared field.
        private Dalratra.Controls.VSControls.ObdavoSplitContainer ListSpliter { get { return mainSplitContainer; } set { mainSplitContainer = value; } }
        private Dalratra.Controls.VSControls.ObdavoSplitContainer GridSpliter { get { return detailSplitContainer; } set { detailSplitContainer = value; } }
        private Dalratra.Controls.VSControls.ObdavoSplitContainer GridSpliter1 { get { return secondarySplitContainer; } set { secondarySplitContainer = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText BillCode { get { return referenceText; } set { referenceText = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber BillNumber { get { return checkNumber; } set { checkNumber = value; } }
        private Dalratra.Controls.EnterDataXtra.SecurityComboBox BillType { get { return securityComboBox; } set { securityComboBox = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData DestStore { get { return clientSearch; } set { clientSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData DestBranch { get { return agentSearch; } set { agentSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SourceBranch { get { return warehouseSearch; } set { warehouseSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber TotalItems2Count { get { return quantityNumber; } set { quantityNumber = value; } }
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnDocuments { get { return firstBillButton; } set { firstBillButton = value; } }
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnOutOfInventory { get { return secondBillButton; } set { secondBillButton = value; } }
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton MyManufacture { get { return postedToggleButton; } set { postedToggleButton = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData OutStore { get { return storeSearch; } set { storeSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData InStore { get { return itemSearch; } set { itemSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataDate DelDate { get { return billDateField; } set { billDateField = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel2 { get { return billNumberLabel; } set { billNumberLabel = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1 { get { return dateLabel; } set { dateLabel = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText BillDescription { get { return noteText; } set { noteText = value; } }
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnJournalEntry { get { return lockButton; } set { lockButton = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CardCurrency2 { get { return departmentSearch; } set { departmentSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData Card { get { return employeeSearch; } set { employeeSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData UseProject2 { get { return projectSearch; } set { projectSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData UseProject { get { return categorySearch; } set { categorySearch = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText CardCopartner2 { get { return remarkText; } set { remarkText = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText CardBalance2 { get { return commentText; } set { commentText = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText CardCopartner1 { get { return nameText; } set { nameText = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText CardBalance { get { return descriptionText; } set { descriptionText = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData Branch { get { return statusSearch; } set { statusSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData Branch2 { get { return typeSearch; } set { typeSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData Stage { get { return unitSearch; } set { unitSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric CardRate2 { get { return amountNumeric; } set { amountNumeric = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataButton XtraButton1 { get { return relatedBillButton; } set { relatedBillButton = value; } }
        private Dalratra.Controls.GenaralControls.SpDropDown Print { get { return relationsDropDown; } set { relationsDropDown = value; } }
        // ManufacturingForm.BalanceAndLayout.cs reads the same controls, readers and tools under a third set of names, each the one at the
        // same place: the main splitter; the materials side on the left (agent DestBranch, store InStore, its reader and tool
        // first) and the products side on the right (SourceBranch, OutStore); the cost center, project and branch searches
        // on the left (headerField1..3) and on the right (headerSearch1..3) top-down; the labels, buttons and texts of each
        // side; the products total (TotalItems2Count, which feeds the input box). Its two BillsTools are passed by ref, so
        // that call names the declared billsTools/secondBillsTools.
        private Dalratra.Controls.VSControls.ObdavoSplitContainer SplitControlVertical { get { return mainSplitContainer; } set { mainSplitContainer = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData materialsAgentSearch { get { return agentSearch; } set { agentSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData materialsStoreSearch { get { return itemSearch; } set { itemSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData productsAgentSearch { get { return warehouseSearch; } set { warehouseSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData productsStoreSearch { get { return storeSearch; } set { storeSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData headerField1 { get { return departmentSearch; } set { departmentSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData headerField2 { get { return projectSearch; } set { projectSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData headerField3 { get { return typeSearch; } set { typeSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData headerSearch1 { get { return employeeSearch; } set { employeeSearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData headerSearch2 { get { return categorySearch; } set { categorySearch = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData headerSearch3 { get { return statusSearch; } set { statusSearch = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel headerLabel { get { return billNumberLabel; } set { billNumberLabel = value; } }
        private Dalratra.Controls.Ribbon.ObdavoLabel notesLabel { get { return dateLabel; } set { dateLabel = value; } }
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton saveAndPrintButton { get { return secondBillButton; } set { secondBillButton = value; } }
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton issueButton { get { return firstBillButton; } set { firstBillButton = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtNotes { get { return referenceText; } set { referenceText = value; } }
        private Dalratra.Controls.EnterDataDalratra.XtrDataText headerTextBox { get { return noteText; } set { noteText = value; } }
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber inputQuantityBox { get { return quantityNumber; } set { quantityNumber = value; } }
        private Dalratra.Classes.TBReader settingsReader { get { return billReader; } set { billReader = value; } }
        private Dalratra.Classes.TBReader materialsReader { get { return firstRelatedReader; } set { firstRelatedReader = value; } }
        private Dalratra.Classes.TBReader productsReader { get { return secondRelatedReader; } set { secondRelatedReader = value; } }
        // Re-entry guard of ApplyRatioToRows/ApplyRatioToColumns (set while a scaling pass runs).
        private bool ColChange;
    }
}
