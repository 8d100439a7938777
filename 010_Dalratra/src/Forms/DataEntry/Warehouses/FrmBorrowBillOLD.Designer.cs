namespace Dalratra.Forms.DataEntry.Warehouses {
    public partial class FrmBorrowBillOLD : Dalratra.Forms.Inherits.FormDataEntry {
        private void BuildLayout() {
            this.components = new System.ComponentModel.Container();
            this.EdDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.NmbRate = new Dalratra.Controls.EnterData.EnterNumberData();
            this.SrhCurrency = new Dalratra.Controls.EnterData.EnterBySearch();
            this.TxtNotes = new Dalratra.Controls.EnterData.EnterTextData();
            this.InDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.NmbSerial = new Dalratra.Controls.EnterData.EnterNumberData();
            this.SrhAgent = new Dalratra.Controls.EnterData.EnterBySearch();
            this.CmbPayTerm = new Dalratra.Controls.EnterData.EnterComboData();
            this.SplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.BillGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.LowerGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.StoreSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.SrhAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.BillSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.LblTotal = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.NvTotal = new Dalratra.Controls.EnterData.NumberView();
            this.NvCost = new Dalratra.Controls.EnterData.NumberView();
            this.NvEquivalent = new Dalratra.Controls.EnterData.NumberView();
            this.LblEquivalent = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.LblCost = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.NmbDiscount = new Dalratra.Controls.EnterData.EnterNumberData();
            this.BtnFastItems = new Dalratra.Controls.Explorer.BtSearchInFastItemList();
            this.NvSummation = new Dalratra.Controls.EnterData.NumberView();
            this.LblSummation = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.BtnExecute = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.BtnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImgData = new Dalratra.Controls.EnterData.EnterImageData();
            this.EditRent = new Dalratra.Controls.EnterData.ObdavoEditRent();
            this.EdReturnDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SplitContainer.Panel1.SuspendLayout();
            this.SplitContainer.Panel2.SuspendLayout();
            this.SplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgData)).BeginInit();
            this.SuspendLayout();
            // 
            // MySec
            // 
            this.MySec.KeyTip = StringTable.StringTable.GetString2(49756);
            this.MySec.Location = new System.Drawing.Point(378, 39);
            this.MySec.Size = new System.Drawing.Size(166, 21);
            this.MySec.TextEditorWidth = 78;
            // 
            // addButton
            // 
            this.addButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.addButton.Location = new System.Drawing.Point(365, 454);
            this.addButton.Size = new System.Drawing.Size(187, 32);
            this.addButton.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(Dalratra.Properties.Resources.BTPrint)))});
            this.addButton.StartLocation = new System.Drawing.Point(365, 454);
            this.addButton.Visible = true;
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.EditRent);
            this.obdavoPanel1.Controls.Add(this.BtnBrowseImage);
            this.obdavoPanel1.Controls.Add(this.ImgData);
            this.obdavoPanel1.Controls.Add(this.BtnExecute);
            this.obdavoPanel1.Controls.Add(this.BtnFastItems);
            this.obdavoPanel1.Controls.Add(this.NmbDiscount);
            this.obdavoPanel1.Controls.Add(this.LblTotal);
            this.obdavoPanel1.Controls.Add(this.NvTotal);
            this.obdavoPanel1.Controls.Add(this.LblSummation);
            this.obdavoPanel1.Controls.Add(this.LblEquivalent);
            this.obdavoPanel1.Controls.Add(this.NvSummation);
            this.obdavoPanel1.Controls.Add(this.NvEquivalent);
            this.obdavoPanel1.Controls.Add(this.LblCost);
            this.obdavoPanel1.Controls.Add(this.NvCost);
            this.obdavoPanel1.Controls.Add(this.SrhAccount);
            this.obdavoPanel1.Controls.Add(this.StoreSearch);
            this.obdavoPanel1.Controls.Add(this.SplitContainer);
            this.obdavoPanel1.Controls.Add(this.CmbPayTerm);
            this.obdavoPanel1.Controls.Add(this.SrhAgent);
            this.obdavoPanel1.Controls.Add(this.EdDate);
            this.obdavoPanel1.Controls.Add(this.NmbRate);
            this.obdavoPanel1.Controls.Add(this.SrhCurrency);
            this.obdavoPanel1.Controls.Add(this.NmbSerial);
            this.obdavoPanel1.Controls.Add(this.EdReturnDate);
            this.obdavoPanel1.Controls.Add(this.InDate);
            this.obdavoPanel1.Controls.Add(this.TxtNotes);
            this.obdavoPanel1.Controls.Add(this.BillSearch);
            this.obdavoPanel1.Size = new System.Drawing.Size(911, 528);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BillSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.TxtNotes, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.InDate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EdReturnDate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NmbSerial, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NmbRate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EdDate, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.addButton, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhAgent, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CmbPayTerm, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SplitContainer, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.StoreSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.SrhAccount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NvCost, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.LblCost, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NvEquivalent, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NvSummation, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.LblEquivalent, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.LblSummation, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NvTotal, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.LblTotal, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.NmbDiscount, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BtnFastItems, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BtnExecute, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ImgData, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.BtnBrowseImage, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.EditRent, 0);
            // 
            // EdDate
            // 
            this.EdDate.ClearOnNew = false;
            this.EdDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.EdDate.DateValue = 40614D;
            this.EdDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 33, 30, 982);
            this.EdDate.ExtendedText = false;
            this.EdDate.Format = Elegant.Ui.DateTimePickerFormat.DateTime;
            this.EdDate.Id = StringTable.StringTable.GetString2(461726);
            this.EdDate.KeyTip = StringTable.StringTable.GetString2(150870);
            this.EdDate.Location = new System.Drawing.Point(273, 10);
            this.EdDate.Name = StringTable.StringTable.GetString2(252966);
            this.EdDate.ReadOnly = false;
            this.EdDate.SaveInField = StringTable.StringTable.GetString2(13190);
            this.EdDate.Size = new System.Drawing.Size(211, 21);
            this.EdDate.TabIndex = 21;
            this.EdDate.TextEditorWidth = 81;
            this.EdDate.UseDefaultDate = false;
            this.EdDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.EdDate.Word = StringTable.StringTable.GetString2(31268);
            // 
            // NmbRate
            // 
            this.NmbRate.AllowPart = true;
            this.NmbRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NmbRate.AutoNumber = false;
            this.NmbRate.CaptionLenght = 18;
            this.NmbRate.CaptionWidth = 125;
            this.NmbRate.ClearOnNew = false;
            this.NmbRate.Formatetype = IFormatetype.Rate;
            this.NmbRate.Id = StringTable.StringTable.GetString2(461802);
            this.NmbRate.IsNeeded = true;
            this.NmbRate.IsUnique = false;
            this.NmbRate.KeyTip = StringTable.StringTable.GetString2(32290);
            this.NmbRate.Location = new System.Drawing.Point(724, 97);
            this.NmbRate.MaximumSize = new System.Drawing.Size(206, 21);
            this.NmbRate.MinimumSize = new System.Drawing.Size(100, 21);
            this.NmbRate.Name = StringTable.StringTable.GetString2(31024);
            this.NmbRate.Number = 0;
            this.NmbRate.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.NmbRate.PassChar = new char();
            this.NmbRate.ReserveWord = "";
            this.NmbRate.SaveInField = StringTable.StringTable.GetString2(31012);
            this.NmbRate.Size = new System.Drawing.Size(175, 21);
            this.NmbRate.TabIndex = 20;
            this.NmbRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbRate.TextEditorWidth = 106;
            this.NmbRate.Value = "";
            this.NmbRate.Word = StringTable.StringTable.GetString2(31012);
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhCurrency.AutoSave = true;
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.DefaultKey = "";
            this.SrhCurrency.Id = StringTable.StringTable.GetString2(461878);
            this.SrhCurrency.IsNeeded = true;
            this.SrhCurrency.KeyTip = StringTable.StringTable.GetString2(32290);
            this.SrhCurrency.Location = new System.Drawing.Point(490, 97);
            this.SrhCurrency.Name = StringTable.StringTable.GetString2(30880);
            this.SrhCurrency.OrderByColumn = "";
            this.SrhCurrency.ReturnFields = StringTable.StringTable.GetString2(12672);
            this.SrhCurrency.SaveInField = StringTable.StringTable.GetString2(11784);
            this.SrhCurrency.SearchFor = SearchControlType.None;
            this.SrhCurrency.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.SrhCurrency.SearchinFields = StringTable.StringTable.GetString2(12672);
            this.SrhCurrency.SearchSource = StringTable.StringTable.GetString2(180188);
            this.SrhCurrency.Size = new System.Drawing.Size(185, 21);
            this.SrhCurrency.TabIndex = 19;
            this.SrhCurrency.TextEditorWidth = 116;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.Word = StringTable.StringTable.GetString2(30860);
            // 
            // TxtNotes
            // 
            this.TxtNotes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtNotes.CaptionLenght = 18;
            this.TxtNotes.CaptionWidth = 125;
            this.TxtNotes.Id = StringTable.StringTable.GetString2(461954);
            this.TxtNotes.IsNeeded = false;
            this.TxtNotes.IsUnique = false;
            this.TxtNotes.KeyTip = StringTable.StringTable.GetString2(150870);
            this.TxtNotes.Location = new System.Drawing.Point(25, 126);
            this.TxtNotes.MinimumSize = new System.Drawing.Size(100, 21);
            this.TxtNotes.Name = StringTable.StringTable.GetString2(215796);
            this.TxtNotes.PassChar = new char();
            this.TxtNotes.SaveInField = StringTable.StringTable.GetString2(13206);
            this.TxtNotes.Size = new System.Drawing.Size(713, 21);
            this.TxtNotes.TabIndex = 18;
            this.TxtNotes.TextEditorWidth = 518;
            this.TxtNotes.Value = "";
            this.TxtNotes.Word = StringTable.StringTable.GetString2(13206);
            // 
            // InDate
            // 
            this.InDate.ClearOnNew = false;
            this.InDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.InDate.DateValue = 40614D;
            this.InDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 33, 31, 77);
            this.InDate.Format = Elegant.Ui.DateTimePickerFormat.DateTime;
            this.InDate.Id = StringTable.StringTable.GetString2(462030);
            this.InDate.KeyTip = StringTable.StringTable.GetString2(150870);
            this.InDate.Location = new System.Drawing.Point(25, 68);
            this.InDate.Name = StringTable.StringTable.GetString2(31618);
            this.InDate.ReadOnly = false;
            this.InDate.SaveInField = StringTable.StringTable.GetString2(31634);
            this.InDate.Size = new System.Drawing.Size(228, 21);
            this.InDate.TabIndex = 17;
            this.InDate.TextEditorWidth = 116;
            this.InDate.UseDefaultDate = false;
            this.InDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.InDate.Word = StringTable.StringTable.GetString2(31606);
            // 
            // NmbSerial
            // 
            this.NmbSerial.AllowPart = true;
            this.NmbSerial.AutoNumber = true;
            this.NmbSerial.CaptionLenght = 18;
            this.NmbSerial.CaptionWidth = 125;
            this.NmbSerial.ClearOnNew = false;
            this.NmbSerial.Formatetype = IFormatetype.Custom;
            this.NmbSerial.Id = StringTable.StringTable.GetString2(462106);
            this.NmbSerial.IsNeeded = false;
            this.NmbSerial.IsUnique = false;
            this.NmbSerial.KeyTip = StringTable.StringTable.GetString2(150870);
            this.NmbSerial.Location = new System.Drawing.Point(25, 10);
            this.NmbSerial.MaximumSize = new System.Drawing.Size(264, 21);
            this.NmbSerial.MinimumSize = new System.Drawing.Size(100, 21);
            this.NmbSerial.Name = StringTable.StringTable.GetString2(233662);
            this.NmbSerial.Number = 0;
            this.NmbSerial.NumberCustomFormat = StringTable.StringTable.GetString2(10162);
            this.NmbSerial.PassChar = new char();
            this.NmbSerial.ReserveWord = "";
            this.NmbSerial.SaveInField = StringTable.StringTable.GetString2(25270);
            this.NmbSerial.Size = new System.Drawing.Size(246, 21);
            this.NmbSerial.TabIndex = 16;
            this.NmbSerial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbSerial.TextEditorWidth = 147;
            this.NmbSerial.Value = "";
            this.NmbSerial.Word = StringTable.StringTable.GetString2(31426);
            // 
            // SrhAgent
            // 
            this.SrhAgent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhAgent.AutoSave = true;
            this.SrhAgent.ClearOnNew = true;
            this.SrhAgent.DefaultKey = "";
            this.SrhAgent.Id = StringTable.StringTable.GetString2(462182);
            this.SrhAgent.IsNeeded = false;
            this.SrhAgent.KeyTip = StringTable.StringTable.GetString2(150870);
            this.SrhAgent.Location = new System.Drawing.Point(25, 39);
            this.SrhAgent.MaximumSize = new System.Drawing.Size(289, 21);
            this.SrhAgent.Name = StringTable.StringTable.GetString2(33536);
            this.SrhAgent.OrderByColumn = "";
            this.SrhAgent.ReturnFields = StringTable.StringTable.GetString2(145942);
            this.SrhAgent.SaveInField = StringTable.StringTable.GetString2(29764);
            this.SrhAgent.SearchFor = SearchControlType.Agents;
            this.SrhAgent.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.SrhAgent.SearchinFields = StringTable.StringTable.GetString2(145942);
            this.SrhAgent.SearchSource = StringTable.StringTable.GetString2(145828);
            this.SrhAgent.Size = new System.Drawing.Size(289, 21);
            this.SrhAgent.TabIndex = 23;
            this.SrhAgent.TextEditorWidth = 190;
            this.SrhAgent.Value = "";
            this.SrhAgent.Word = StringTable.StringTable.GetString2(216532);
            this.SrhAgent.ValueChanged += new System.EventHandler(this.OnCustomerChanged);
            // 
            // CmbPayTerm
            // 
            this.CmbPayTerm.DisplayMember = StringTable.StringTable.GetString2(5704);
            this.CmbPayTerm.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbPayTerm.Editable = false;
            this.CmbPayTerm.ExceptionBoundNames = false;
            this.CmbPayTerm.Feedback = null;
            this.CmbPayTerm.FieldDefaultValue = "";
            this.CmbPayTerm.FormattingEnabled = false;
            this.CmbPayTerm.Id = StringTable.StringTable.GetString2(462258);
            this.CmbPayTerm.IsNeeded = false;
            this.CmbPayTerm.KeyTip = StringTable.StringTable.GetString2(150870);
            this.CmbPayTerm.LoadFromTable = StringTable.StringTable.GetString2(444558);
            this.CmbPayTerm.Location = new System.Drawing.Point(25, 97);
            this.CmbPayTerm.MinimumSize = new System.Drawing.Size(150, 21);
            this.CmbPayTerm.Name = StringTable.StringTable.GetString2(444596);
            this.CmbPayTerm.SaveInField = StringTable.StringTable.GetString2(32882);
            this.CmbPayTerm.Size = new System.Drawing.Size(228, 21);
            this.CmbPayTerm.Sorted = false;
            this.CmbPayTerm.TabIndex = 24;
            this.CmbPayTerm.TermValueMember = StringTable.StringTable.GetString2(24382);
            this.CmbPayTerm.TextEditorWidth = 116;
            this.CmbPayTerm.ValueMember = StringTable.StringTable.GetString2(5704);
            this.CmbPayTerm.ValueText = "";
            this.CmbPayTerm.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.CmbPayTerm.Word = StringTable.StringTable.GetString2(32830);
            this.CmbPayTerm.SelectedIndexChanged += new System.EventHandler(this.OnPayTermChanged);
            // 
            // SplitContainer
            // 
            this.SplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.SplitContainer.Location = new System.Drawing.Point(13, 151);
            this.SplitContainer.Name = StringTable.StringTable.GetString2(5028);
            this.SplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SplitContainer.Panel1
            // 
            this.SplitContainer.Panel1.Controls.Add(this.BillGrid);
            this.SplitContainer.Panel1Word = "";
            // 
            // SplitContainer.Panel2
            // 
            this.SplitContainer.Panel2.Controls.Add(this.LowerGrid);
            this.SplitContainer.Panel2Word = "";
            this.SplitContainer.Size = new System.Drawing.Size(886, 289);
            this.SplitContainer.SplitterDistance = 182;
            this.SplitContainer.TabIndex = 25;
            // 
            // BillGrid
            // 
            this.BillGrid.AllowAddRows = true;
            this.BillGrid.AllowDeleteRow = true;
            this.BillGrid.AutoFillColumnSize = false;
            this.BillGrid.AutoLoadFormData = true;
            this.BillGrid.AutoRecalc = true;
            this.BillGrid.AutoSaveWithForm = true;
            this.BillGrid.CurrentID = "";
            this.BillGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BillGrid.EntersColumns = new string[] {
        StringTable.StringTable.GetString2(21854),
        StringTable.StringTable.GetString2(22378),
        StringTable.StringTable.GetString2(27558)};
            this.BillGrid.FieldsToFill = "";
            this.BillGrid.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            this.BillGrid.ForeColor = System.Drawing.Color.MidnightBlue;
            this.BillGrid.Header.Height = 20;
            this.BillGrid.IDField = StringTable.StringTable.GetString2(5704);
            this.BillGrid.IsNeeded = true;
            this.BillGrid.KeyField = "";
            this.BillGrid.Location = new System.Drawing.Point(0, 0);
            this.BillGrid.MainField = StringTable.StringTable.GetString2(13880);
            this.BillGrid.Name = StringTable.StringTable.GetString2(30712);
            this.BillGrid.NeedRecalc = false;
            this.BillGrid.RecalcCol1 = false;
            this.BillGrid.ReCalcMyForm = false;
            this.BillGrid.RowHieght = 16;
            this.BillGrid.RowsCount = 9999;
            this.BillGrid.SaveInTable = StringTable.StringTable.GetString2(30734);
            this.BillGrid.SeparatorColumnsIndix = false;
            this.BillGrid.Size = new System.Drawing.Size(886, 182);
            this.BillGrid.TabIndex = 0;
            this.BillGrid.Tag = null;
            this.BillGrid.TreeLines.Color = System.Drawing.Color.MidnightBlue;
            this.BillGrid.UseUltraColors = true;
            this.BillGrid.Word = StringTable.StringTable.GetString2(30750);
            this.BillGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.OnItemCellCommitted);
            // 
            // LowerGrid
            // 
            this.LowerGrid.AllowAddRows = true;
            this.LowerGrid.AllowDeleteRow = true;
            this.LowerGrid.AutoFillColumnSize = false;
            this.LowerGrid.AutoLoadFormData = true;
            this.LowerGrid.AutoRecalc = true;
            this.LowerGrid.AutoSaveWithForm = true;
            this.LowerGrid.CurrentID = "";
            this.LowerGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LowerGrid.EntersColumns = new string[0];
            this.LowerGrid.FieldsToFill = "";
            this.LowerGrid.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
            this.LowerGrid.ForeColor = System.Drawing.Color.MidnightBlue;
            this.LowerGrid.Header.Height = 20;
            this.LowerGrid.IDField = StringTable.StringTable.GetString2(5704);
            this.LowerGrid.IsNeeded = false;
            this.LowerGrid.KeyField = "";
            this.LowerGrid.Location = new System.Drawing.Point(0, 0);
            this.LowerGrid.MainField = StringTable.StringTable.GetString2(13880);
            this.LowerGrid.Name = StringTable.StringTable.GetString2(163402);
            this.LowerGrid.NeedRecalc = false;
            this.LowerGrid.RecalcCol1 = false;
            this.LowerGrid.ReCalcMyForm = false;
            this.LowerGrid.RowHieght = 16;
            this.LowerGrid.RowsCount = 10;
            this.LowerGrid.SaveInTable = StringTable.StringTable.GetString2(163422);
            this.LowerGrid.SeparatorColumnsIndix = false;
            this.LowerGrid.Size = new System.Drawing.Size(886, 103);
            this.LowerGrid.TabIndex = 1;
            this.LowerGrid.Tag = null;
            this.LowerGrid.TreeLines.Color = System.Drawing.Color.MidnightBlue;
            this.LowerGrid.UseUltraColors = true;
            this.LowerGrid.Word = StringTable.StringTable.GetString2(163438);
            this.LowerGrid.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(this.OnCurrencyCellCommitted);
            // 
            // StoreSearch
            // 
            this.StoreSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.StoreSearch.AutoSave = true;
            this.StoreSearch.ClearOnNew = true;
            this.StoreSearch.DefaultKey = "";
            this.StoreSearch.Id = StringTable.StringTable.GetString2(462334);
            this.StoreSearch.IsNeeded = true;
            this.StoreSearch.KeyTip = StringTable.StringTable.GetString2(171806);
            this.StoreSearch.Location = new System.Drawing.Point(583, 68);
            this.StoreSearch.Name = StringTable.StringTable.GetString2(31756);
            this.StoreSearch.OrderByColumn = "";
            this.StoreSearch.ReturnFields = StringTable.StringTable.GetString2(183350);
            this.StoreSearch.SaveInField = StringTable.StringTable.GetString2(31776);
            this.StoreSearch.SearchFor = SearchControlType.Stors;
            this.StoreSearch.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.StoreSearch.SearchinFields = StringTable.StringTable.GetString2(183350);
            this.StoreSearch.SearchSource = StringTable.StringTable.GetString2(183194);
            this.StoreSearch.Size = new System.Drawing.Size(289, 21);
            this.StoreSearch.TabIndex = 26;
            this.StoreSearch.TextEditorWidth = 172;
            this.StoreSearch.Value = "";
            this.StoreSearch.Word = StringTable.StringTable.GetString2(31742);
            // 
            // SrhAccount
            // 
            this.SrhAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhAccount.AutoSave = true;
            this.SrhAccount.ClearOnNew = false;
            this.SrhAccount.DefaultKey = "";
            this.SrhAccount.Id = StringTable.StringTable.GetString2(462410);
            this.SrhAccount.IsNeeded = true;
            this.SrhAccount.KeyTip = StringTable.StringTable.GetString2(171806);
            this.SrhAccount.Location = new System.Drawing.Point(583, 39);
            this.SrhAccount.Name = StringTable.StringTable.GetString2(89806);
            this.SrhAccount.OrderByColumn = "";
            this.SrhAccount.ReturnFields = StringTable.StringTable.GetString2(180144);
            this.SrhAccount.SaveInField = StringTable.StringTable.GetString2(32436);
            this.SrhAccount.SearchFor = SearchControlType.Accounts;
            this.SrhAccount.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.SrhAccount.SearchinFields = StringTable.StringTable.GetString2(180144);
            this.SrhAccount.SearchSource = StringTable.StringTable.GetString2(183438);
            this.SrhAccount.Size = new System.Drawing.Size(289, 21);
            this.SrhAccount.TabIndex = 27;
            this.SrhAccount.TextEditorWidth = 172;
            this.SrhAccount.Value = "";
            this.SrhAccount.Word = StringTable.StringTable.GetString2(12554);
            this.SrhAccount.ValueChanged += new System.EventHandler(this.OnAccountChanged);
            // 
            // BillSearch
            // 
            this.BillSearch.AutoSave = true;
            this.BillSearch.ClearOnNew = false;
            this.BillSearch.DefaultKey = "";
            this.BillSearch.Id = StringTable.StringTable.GetString2(462486);
            this.BillSearch.IsNeeded = false;
            this.BillSearch.KeyTip = StringTable.StringTable.GetString2(171806);
            this.BillSearch.Location = new System.Drawing.Point(597, 10);
            this.BillSearch.Name = StringTable.StringTable.GetString2(436106);
            this.BillSearch.OrderByColumn = "";
            this.BillSearch.ReturnFields = StringTable.StringTable.GetString2(66242);
            this.BillSearch.SaveInField = StringTable.StringTable.GetString2(13880);
            this.BillSearch.SearchFor = SearchControlType.None;
            this.BillSearch.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.BillSearch.SearchinFields = StringTable.StringTable.GetString2(66242);
            this.BillSearch.SearchSource = StringTable.StringTable.GetString2(78700);
            this.BillSearch.Size = new System.Drawing.Size(179, 21);
            this.BillSearch.TabIndex = 28;
            this.BillSearch.TextEditorWidth = 62;
            this.BillSearch.Value = "";
            this.BillSearch.Visible = false;
            this.BillSearch.Word = StringTable.StringTable.GetString2(58806);
            // 
            // LblTotal
            // 
            this.LblTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblTotal.Id = StringTable.StringTable.GetString2(462562);
            this.LblTotal.Location = new System.Drawing.Point(16, 474);
            this.LblTotal.Name = StringTable.StringTable.GetString2(54748);
            this.LblTotal.Size = new System.Drawing.Size(165, 17);
            this.LblTotal.TabIndex = 34;
            this.LblTotal.Text = StringTable.StringTable.GetString2(54748);
            this.LblTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblTotal.Word = StringTable.StringTable.GetString2(34040);
            // 
            // NvTotal
            // 
            this.NvTotal.AllowPart = true;
            this.NvTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NvTotal.Formatetype = IFormatetype.Ammount;
            this.NvTotal.Id = StringTable.StringTable.GetString2(462638);
            this.NvTotal.Location = new System.Drawing.Point(16, 494);
            this.NvTotal.MaximumSize = new System.Drawing.Size(165, 21);
            this.NvTotal.MinimumSize = new System.Drawing.Size(165, 21);
            this.NvTotal.MyControl1 = null;
            this.NvTotal.MyControl2 = null;
            this.NvTotal.MyField = "";
            this.NvTotal.Name = StringTable.StringTable.GetString2(34138);
            this.NvTotal.Number = 0;
            this.NvTotal.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.NvTotal.RatedControl = null;
            this.NvTotal.Recalc = true;
            this.NvTotal.ReserveWord = StringTable.StringTable.GetString2(34040);
            this.NvTotal.Size = new System.Drawing.Size(165, 21);
            this.NvTotal.TabIndex = 33;
            this.NvTotal.Text = StringTable.StringTable.GetString2(30906);
            this.NvTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NvTotal.TextEditorWidth = 159;
            // 
            // NvCost
            // 
            this.NvCost.AllowPart = true;
            this.NvCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NvCost.Formatetype = IFormatetype.Ammount;
            this.NvCost.Id = StringTable.StringTable.GetString2(462714);
            this.NvCost.Location = new System.Drawing.Point(16, 449);
            this.NvCost.MaximumSize = new System.Drawing.Size(165, 21);
            this.NvCost.MinimumSize = new System.Drawing.Size(165, 21);
            this.NvCost.MyControl1 = null;
            this.NvCost.MyControl2 = null;
            this.NvCost.MyField = StringTable.StringTable.GetString2(12478);
            this.NvCost.Name = StringTable.StringTable.GetString2(34768);
            this.NvCost.Number = 0;
            this.NvCost.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.NvCost.RatedControl = this.NvTotal;
            this.NvCost.Recalc = true;
            this.NvCost.ReserveWord = StringTable.StringTable.GetString2(12134);
            this.NvCost.Size = new System.Drawing.Size(165, 21);
            this.NvCost.TabIndex = 29;
            this.NvCost.Text = StringTable.StringTable.GetString2(30906);
            this.NvCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NvCost.TextEditorWidth = 159;
            // 
            // NvEquivalent
            // 
            this.NvEquivalent.AllowPart = true;
            this.NvEquivalent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NvEquivalent.Formatetype = IFormatetype.Ammount;
            this.NvEquivalent.Id = StringTable.StringTable.GetString2(462790);
            this.NvEquivalent.Location = new System.Drawing.Point(196, 449);
            this.NvEquivalent.MaximumSize = new System.Drawing.Size(165, 21);
            this.NvEquivalent.MinimumSize = new System.Drawing.Size(165, 21);
            this.NvEquivalent.MyControl1 = null;
            this.NvEquivalent.MyControl2 = null;
            this.NvEquivalent.MyField = StringTable.StringTable.GetString2(12514);
            this.NvEquivalent.Name = StringTable.StringTable.GetString2(34678);
            this.NvEquivalent.Number = 0;
            this.NvEquivalent.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.NvEquivalent.RatedControl = this.NvTotal;
            this.NvEquivalent.Recalc = true;
            this.NvEquivalent.ReserveWord = StringTable.StringTable.GetString2(33312);
            this.NvEquivalent.Size = new System.Drawing.Size(165, 21);
            this.NvEquivalent.TabIndex = 31;
            this.NvEquivalent.Text = StringTable.StringTable.GetString2(30906);
            this.NvEquivalent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NvEquivalent.TextEditorWidth = 159;
            // 
            // LblEquivalent
            // 
            this.LblEquivalent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblEquivalent.Id = StringTable.StringTable.GetString2(462866);
            this.LblEquivalent.Location = new System.Drawing.Point(196, 429);
            this.LblEquivalent.Name = StringTable.StringTable.GetString2(44392);
            this.LblEquivalent.Size = new System.Drawing.Size(165, 17);
            this.LblEquivalent.TabIndex = 32;
            this.LblEquivalent.Text = StringTable.StringTable.GetString2(44392);
            this.LblEquivalent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblEquivalent.Word = StringTable.StringTable.GetString2(33312);
            // 
            // LblCost
            // 
            this.LblCost.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblCost.Id = StringTable.StringTable.GetString2(462942);
            this.LblCost.Location = new System.Drawing.Point(16, 429);
            this.LblCost.Name = StringTable.StringTable.GetString2(3590);
            this.LblCost.Size = new System.Drawing.Size(165, 17);
            this.LblCost.TabIndex = 30;
            this.LblCost.Text = StringTable.StringTable.GetString2(3590);
            this.LblCost.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblCost.Word = StringTable.StringTable.GetString2(12134);
            // 
            // NmbDiscount
            // 
            this.NmbDiscount.AllowPart = true;
            this.NmbDiscount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.NmbDiscount.AutoNumber = false;
            this.NmbDiscount.CaptionLenght = 18;
            this.NmbDiscount.CaptionWidth = 125;
            this.NmbDiscount.ClearOnNew = true;
            this.NmbDiscount.Formatetype = IFormatetype.Ammount;
            this.NmbDiscount.Id = StringTable.StringTable.GetString2(463018);
            this.NmbDiscount.IsNeeded = false;
            this.NmbDiscount.IsUnique = false;
            this.NmbDiscount.KeyTip = StringTable.StringTable.GetString2(171806);
            this.NmbDiscount.Location = new System.Drawing.Point(472, 429);
            this.NmbDiscount.MinimumSize = new System.Drawing.Size(100, 21);
            this.NmbDiscount.Name = StringTable.StringTable.GetString2(35316);
            this.NmbDiscount.Number = 0;
            this.NmbDiscount.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.NmbDiscount.PassChar = new char();
            this.NmbDiscount.ReserveWord = "";
            this.NmbDiscount.SaveInField = StringTable.StringTable.GetString2(35348);
            this.NmbDiscount.Size = new System.Drawing.Size(245, 21);
            this.NmbDiscount.TabIndex = 35;
            this.NmbDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDiscount.TextEditorWidth = 239;
            this.NmbDiscount.Value = "";
            this.NmbDiscount.Visible = false;
            this.NmbDiscount.Word = StringTable.StringTable.GetString2(71766);
            // 
            // BtnFastItems
            // 
            this.BtnFastItems.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFastItems.Id = StringTable.StringTable.GetString2(463094);
            this.BtnFastItems.Location = new System.Drawing.Point(752, 124);
            this.BtnFastItems.MaximumSize = new System.Drawing.Size(147, 23);
            this.BtnFastItems.MyGrid = this.BillGrid;
            this.BtnFastItems.MyGroupBox = null;
            this.BtnFastItems.Name = StringTable.StringTable.GetString2(445482);
            this.BtnFastItems.ProductField = StringTable.StringTable.GetString2(21854);
            this.BtnFastItems.QuantityField = StringTable.StringTable.GetString2(22378);
            this.BtnFastItems.Size = new System.Drawing.Size(147, 23);
            this.BtnFastItems.TabIndex = 36;
            this.BtnFastItems.Text = StringTable.StringTable.GetString2(445482);
            this.BtnFastItems.Word = StringTable.StringTable.GetString2(445532);
            // 
            // NvSummation
            // 
            this.NvSummation.AllowPart = true;
            this.NvSummation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NvSummation.Formatetype = IFormatetype.Ammount;
            this.NvSummation.Id = StringTable.StringTable.GetString2(463170);
            this.NvSummation.Location = new System.Drawing.Point(196, 494);
            this.NvSummation.MaximumSize = new System.Drawing.Size(165, 21);
            this.NvSummation.MinimumSize = new System.Drawing.Size(165, 21);
            this.NvSummation.MyControl1 = null;
            this.NvSummation.MyControl2 = null;
            this.NvSummation.MyField = StringTable.StringTable.GetString2(12514);
            this.NvSummation.Name = StringTable.StringTable.GetString2(34986);
            this.NvSummation.Number = 0;
            this.NvSummation.NumberCustomFormat = StringTable.StringTable.GetString2(220178);
            this.NvSummation.RatedControl = null;
            this.NvSummation.Recalc = true;
            this.NvSummation.ReserveWord = StringTable.StringTable.GetString2(34970);
            this.NvSummation.Size = new System.Drawing.Size(165, 21);
            this.NvSummation.TabIndex = 31;
            this.NvSummation.Text = StringTable.StringTable.GetString2(30906);
            this.NvSummation.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.NvSummation.TextEditorWidth = 159;
            // 
            // LblSummation
            // 
            this.LblSummation.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LblSummation.Id = StringTable.StringTable.GetString2(463246);
            this.LblSummation.Location = new System.Drawing.Point(196, 474);
            this.LblSummation.Name = StringTable.StringTable.GetString2(55036);
            this.LblSummation.Size = new System.Drawing.Size(165, 17);
            this.LblSummation.TabIndex = 32;
            this.LblSummation.Text = StringTable.StringTable.GetString2(44392);
            this.LblSummation.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSummation.Word = StringTable.StringTable.GetString2(34970);
            // 
            // BtnExecute
            // 
            this.BtnExecute.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnExecute.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnExecute.ExtendedText = false;
            this.BtnExecute.Id = StringTable.StringTable.GetString2(463322);
            this.BtnExecute.Location = new System.Drawing.Point(734, 429);
            this.BtnExecute.MyCommand = "";
            this.BtnExecute.Name = StringTable.StringTable.GetString2(165374);
            this.BtnExecute.Size = new System.Drawing.Size(165, 23);
            this.BtnExecute.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnExecute.TabIndex = 37;
            this.BtnExecute.Text = StringTable.StringTable.GetString2(123606);
            this.BtnExecute.Word = StringTable.StringTable.GetString2(165392);
            this.BtnExecute.Click += new System.EventHandler(this.RunGuide);
            // 
            // BtnBrowseImage
            // 
            this.BtnBrowseImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnBrowseImage.Id = StringTable.StringTable.GetString2(463398);
            this.BtnBrowseImage.Location = new System.Drawing.Point(704, 454);
            this.BtnBrowseImage.MyCommand = "";
            this.BtnBrowseImage.Name = StringTable.StringTable.GetString2(47468);
            this.BtnBrowseImage.Size = new System.Drawing.Size(195, 32);
            this.BtnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnBrowseImage.TabIndex = 42;
            this.BtnBrowseImage.Text = StringTable.StringTable.GetString2(123606);
            this.BtnBrowseImage.Word = StringTable.StringTable.GetString2(47488);
            // 
            // ImgData
            // 
            this.ImgData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ImgData.BackColor = System.Drawing.Color.Transparent;
            this.ImgData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgData.BrowseButton = this.BtnBrowseImage;
            this.ImgData.Location = new System.Drawing.Point(659, 454);
            this.ImgData.Name = StringTable.StringTable.GetString2(47520);
            this.ImgData.SaveInField = StringTable.StringTable.GetString2(7304);
            this.ImgData.Size = new System.Drawing.Size(37, 32);
            this.ImgData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgData.TabIndex = 41;
            this.ImgData.TabStop = false;
            this.ImgData.Word = StringTable.StringTable.GetString2(47488);
            // 
            // EditRent
            // 
            this.EditRent.DateControl = this.EdDate;
            this.EditRent.Id = StringTable.StringTable.GetString2(463474);
            this.EditRent.Location = new System.Drawing.Point(255, 68);
            this.EditRent.MainField = StringTable.StringTable.GetString2(8296);
            this.EditRent.Name = StringTable.StringTable.GetString2(36846);
            this.EditRent.SaveInTable = "";
            this.EditRent.Size = new System.Drawing.Size(153, 21);
            this.EditRent.TabIndex = 43;
            this.EditRent.Text = StringTable.StringTable.GetString2(445958);
            this.EditRent.TotalControl = this.NvTotal;
            this.EditRent.Word = StringTable.StringTable.GetString2(31902);
            this.EditRent.Click += new System.EventHandler(this.UpdateReturnDate);
            // 
            // EdReturnDate
            // 
            this.EdReturnDate.Checked = true;
            this.EdReturnDate.ClearOnNew = false;
            this.EdReturnDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.EdReturnDate.DateValue = 40614D;
            this.EdReturnDate.DefaultDate = new System.DateTime(2011, 11, 15, 23, 33, 31, 77);
            this.EdReturnDate.Format = Elegant.Ui.DateTimePickerFormat.DateTime;
            this.EdReturnDate.Id = StringTable.StringTable.GetString2(463550);
            this.EdReturnDate.KeyTip = StringTable.StringTable.GetString2(150870);
            this.EdReturnDate.Location = new System.Drawing.Point(267, 97);
            this.EdReturnDate.Name = StringTable.StringTable.GetString2(463626);
            this.EdReturnDate.ReadOnly = false;
            this.EdReturnDate.SaveInField = StringTable.StringTable.GetString2(438420);
            this.EdReturnDate.Size = new System.Drawing.Size(211, 21);
            this.EdReturnDate.TabIndex = 17;
            this.EdReturnDate.TextEditorWidth = 99;
            this.EdReturnDate.UseDefaultDate = false;
            this.EdReturnDate.Value = new System.DateTime(2011, 3, 14, 17, 16, 10, 120);
            this.EdReturnDate.Word = StringTable.StringTable.GetString2(463654);
            // 
            // FrmBorrowBillOLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = CardSecurityType.Bill;
            this.CardCurrency = this.SrhCurrency;
            this.CardCurrencyRate = this.NmbRate;
            this.ClientSize = new System.Drawing.Size(911, 528);
            this.MyDataSource = StringTable.StringTable.GetString2(36930);
            this.MySecurityType = SecurityType.ByLevel;
            this.MyTabModuleTitle = StringTable.StringTable.GetString2(463680);
            this.PaymentControl = this.EditRent;
            this.Text = StringTable.StringTable.GetString2(166362);
            this.TypeField = StringTable.StringTable.GetString2(13880);
            this.Load += new System.EventHandler(this.OnActivated);
            this.DataInsertSuccessfuly += new System.EventHandler(this.ValidateAndSaveBill);
            this.Shown += new System.EventHandler(this.OnFormEnter);
            this.RecordShown += new System.EventHandler(this.RecalculateTotals);
            this.DataDeleted += new System.EventHandler(this.RunGuideCommand);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.ValidateBill);
            this.BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(this.ValidateBeforeSave);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.ResetForm);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.ValidateBeforeClose);
            this.FormLoaded += new System.EventHandler(this.OnFormLoad);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.SplitContainer.Panel1.ResumeLayout(false);
            this.SplitContainer.Panel2.ResumeLayout(false);
            this.SplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BillGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LowerGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgData)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
