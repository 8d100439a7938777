namespace Dalratra.Forms.DataEntry.Tools
{
    partial class PointOfSaleManagmentOLD
    {
        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PointOfSaleManagmentOLD));
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            this.enterComboData1 = new Dalratra.Controls.EnterData.EnterComboData();
            this.enterTextData1 = new Dalratra.Controls.EnterData.EnterTextData();
            this.DescriptionText = new Dalratra.Controls.EnterData.EnterTextData();
            this.ItemTree = new Dalratra.Controls.ViewData.CompleteTree();
            this.ItemContextMenu = new Dalratra.Controls.VSControls.ObdavoContexMenuStrip();
            this.obdavoToolStripItem3 = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.obdavoToolStripItem2 = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.obdavoToolStripItem1 = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.MainSplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ItemGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.iGCellStyleDesign2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyleDesign1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyleDesign1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.AddButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.QuantityInput = new Dalratra.Controls.EnterData.EnterNumberData();
            this.obdavoUnderControl2 = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.mainChoices = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.secondaryChoices = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.HeaderFontOptions = new Dalratra.Controls.Explorer.ObdavoFontOptions();
            this.BodyFontOptions = new Dalratra.Controls.Explorer.ObdavoFontOptions();
            this.upDownChoices = new Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes();
            this.obdavoFontOptions3 = new Dalratra.Controls.Explorer.ObdavoFontOptions();
            this.LimitInput = new Dalratra.Controls.EnterData.EnterNumberData();
            this.PeriodCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.ModeCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.PrintButton = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ProductSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.CustomerSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch2 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch8 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch6 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterBySearch5 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.enterTextData2 = new Dalratra.Controls.EnterData.EnterTextData();
            this.tertiarySearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.targetCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.CategoryCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.ItemContextMenu.SuspendLayout();
            this.MainSplitContainer.Panel1.SuspendLayout();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl2)).BeginInit();
            this.obdavoUnderControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainChoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryChoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderFontOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BodyFontOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownChoices)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoFontOptions3)).BeginInit();
            this.SuspendLayout();

            //
            // obdavoPanel1
            //
            this.obdavoPanel1.Controls.Add(this.tertiarySearch);
            this.obdavoPanel1.Controls.Add(this.enterTextData2);
            this.obdavoPanel1.Controls.Add(this.enterBySearch5);
            this.obdavoPanel1.Controls.Add(this.enterBySearch6);
            this.obdavoPanel1.Controls.Add(this.enterBySearch8);
            this.obdavoPanel1.Controls.Add(this.enterBySearch1);
            this.obdavoPanel1.Controls.Add(this.enterBySearch2);
            this.obdavoPanel1.Controls.Add(this.obdavoUnderControl2);
            this.obdavoPanel1.Controls.Add(this.CustomerSearch);
            this.obdavoPanel1.Controls.Add(this.ProductSearch);
            this.obdavoPanel1.Controls.Add(this.PrintButton);
            this.obdavoPanel1.Controls.Add(this.CategoryCombo);
            this.obdavoPanel1.Controls.Add(this.ModeCombo);
            this.obdavoPanel1.Controls.Add(this.PeriodCombo);
            this.obdavoPanel1.Controls.Add(this.LimitInput);
            this.obdavoPanel1.Controls.Add(this.QuantityInput);
            this.obdavoPanel1.Controls.Add(this.MainSplitContainer);
            this.obdavoPanel1.Controls.Add(this.enterTextData1);
            this.obdavoPanel1.Controls.Add(this.DescriptionText);
            this.obdavoPanel1.Controls.Add(this.targetCombo);
            this.obdavoPanel1.Controls.Add(this.enterComboData1);
            this.obdavoPanel1.Size = new System.Drawing.Size(843, 588);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterComboData1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.targetCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.DescriptionText, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterTextData1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MainSplitContainer, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.QuantityInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.LimitInput, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.PeriodCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ModeCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CategoryCombo, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.PrintButton, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.ProductSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.CustomerSearch, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.obdavoUnderControl2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch1, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch8, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch6, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterBySearch5, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.enterTextData2, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.tertiarySearch, 0);

            //
            // enterComboData1
            //
            this.enterComboData1.BackGroundStyle = System.Windows.Forms.DrawMode.Normal;
            this.enterComboData1.IntegralHeight = false;
            this.enterComboData1.CausesValidation = false;
            this.enterComboData1.DataSource = null;
            this.enterComboData1.DisplayMember = "";
            this.enterComboData1.FormattingEnabled = false;
            this.enterComboData1.ColumnName = "";
            this.enterComboData1.IsNeeded = true;
            this.enterComboData1.KeyField = "";
            this.enterComboData1.LoadFromTable = "";
            this.enterComboData1.Location = new System.Drawing.Point(226, 97);
            this.enterComboData1.MinimumSize = new System.Drawing.Size(150, 21);
            this.enterComboData1.Name = "enterComboData1";
            this.enterComboData1.SaveInField = "";
            this.enterComboData1.Size = new System.Drawing.Size(247, 21);
            this.enterComboData1.Sorted = false;
            this.enterComboData1.TabIndex = 12;
            this.enterComboData1.TermValueMember = "";
            this.enterComboData1.TabNumber1 = 141;
            this.enterComboData1.ValueText = "";
            this.enterComboData1.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.enterComboData1.Word = "Sales Player";
            this.enterComboData1.SelectedIndexChanged += new System.EventHandler(this.RefreshNumber);

            //
            // enterTextData1
            //
            this.enterTextData1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.enterTextData1.CaptionLenght = 18;
            this.enterTextData1.CaptionWidth = 125;
            this.enterTextData1.ColumnName = "NAZVA";
            this.enterTextData1.IsNeeded = false;
            this.enterTextData1.IsUnique = true;
            this.enterTextData1.KeyField = "";
            this.enterTextData1.Location = new System.Drawing.Point(226, 43);
            this.enterTextData1.MinimumSize = new System.Drawing.Size(100, 21);
            this.enterTextData1.MinLength = 0;
            this.enterTextData1.Name = "enterTextData1";
            this.enterTextData1.PassChar = '\0';
            this.enterTextData1.RelatedLabel = null;
            this.enterTextData1.SaveInField = "SN";
            this.enterTextData1.Size = new System.Drawing.Size(294, 21);
            this.enterTextData1.TabIndex = 15;
            this.enterTextData1.TabNumber1 = 354;
            this.enterTextData1.Value = "";
            this.enterTextData1.Word = "Serial No.";

            //
            // DescriptionText
            //
            this.DescriptionText.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.DescriptionText.CaptionLenght = 18;
            this.DescriptionText.CaptionWidth = 125;
            this.DescriptionText.ColumnName = "TIPDOC";
            this.DescriptionText.IsNeeded = true;
            this.DescriptionText.IsUnique = true;
            this.DescriptionText.KeyField = "";
            this.DescriptionText.Location = new System.Drawing.Point(226, 17);
            this.DescriptionText.MinimumSize = new System.Drawing.Size(100, 21);
            this.DescriptionText.MinLength = 0;
            this.DescriptionText.Name = "enterTextData3";
            this.DescriptionText.PassChar = '\0';
            this.DescriptionText.RelatedLabel = null;
            this.DescriptionText.SaveInField = "DocType";
            this.DescriptionText.Size = new System.Drawing.Size(400, 21);
            this.DescriptionText.TabIndex = 14;
            this.DescriptionText.TabNumber1 = 354;
            this.DescriptionText.Value = "";
            this.DescriptionText.Word = "Document Type";

            //
            // ItemTree
            //
            this.ItemTree.AutoCheck = true;
            this.ItemTree.AutoFillData = true;
            this.ItemTree.CardGuide = "ID";
            this.ItemTree.CheckBoxes = true;
            this.ItemTree.ContextMenuStrip = this.ItemContextMenu;
            this.ItemTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemTree.GrupBy = "";
            this.ItemTree.ImageIndex = 0;
            this.ItemTree.Location = new System.Drawing.Point(0, 26);
            this.ItemTree.MainField = "Caption";
            this.ItemTree.Name = "completeTree1";
            this.ItemTree.TableName = "CustomerGroups";
            this.ItemTree.MainField = "Caption";
            this.ItemTree.TextField1 = "pGuidKey";
            this.ItemTree.TextField2 = "pGuid";
            this.ItemTree.SaveInTable = "POSMainGroups";
            this.ItemTree.SaveMainField = "MainGroup";
            this.ItemTree.SaveCardField = "ID";
            this.ItemTree.SaveMainGroupField = "MainGroup";

            //
            // ItemContextMenu
            //
            this.ItemContextMenu.Font = new System.Drawing.Font("", 9F);
            this.ItemContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.obdavoToolStripItem3,
            this.obdavoToolStripItem2,
            this.obdavoToolStripItem1});
            this.ItemContextMenu.Name = "obdavoContexMenuStrip1";
            this.ItemContextMenu.Size = new System.Drawing.Size(183, 48);
            this.ItemContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.UpdateMenuState);

            //
            // obdavoToolStripItem3
            //
            this.obdavoToolStripItem3.Image = ((System.Drawing.Image)(resources.GetObject("obdavoToolStripItem3.Image")));
            this.obdavoToolStripItem3.Name = "obdavoToolStripItem3";
            this.obdavoToolStripItem3.Size = new System.Drawing.Size(182, 22);
            this.obdavoToolStripItem3.Text = "Add Item";
            this.obdavoToolStripItem3.Word = "Add Item";
            this.obdavoToolStripItem3.Click += new System.EventHandler(this.OpenAccessories);

            //
            // obdavoToolStripItem2
            //
            this.obdavoToolStripItem2.Name = "obdavoToolStripItem2";
            this.obdavoToolStripItem2.Size = new System.Drawing.Size(182, 22);
            this.obdavoToolStripItem2.Text = "Add SubItem";
            this.obdavoToolStripItem2.Word = "Add SubItem";
            this.obdavoToolStripItem2.Click += new System.EventHandler(this.ChooseColor);

            //
            // obdavoToolStripItem1
            //
            this.obdavoToolStripItem1.Name = "obdavoToolStripItem1";
            this.obdavoToolStripItem1.Size = new System.Drawing.Size(182, 22);
            this.obdavoToolStripItem1.Text = "Delete Item";
            this.obdavoToolStripItem1.Word = "Delete Item";

            //
            // MainSplitContainer
            //
            this.MainSplitContainer.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.MainSplitContainer.BackGrounfColor = System.Drawing.SystemColors.Control;
            this.MainSplitContainer.Location = new System.Drawing.Point(224, 365);
            this.MainSplitContainer.Name = "obdavoSplitContainer1";
            this.MainSplitContainer.Panel1.Controls.Add(this.ItemTree);
            this.MainSplitContainer.Panel1.Controls.Add(this.obdavoLabel2);
            this.MainSplitContainer.Panel1Word = "";
            this.MainSplitContainer.Panel2.Controls.Add(this.ItemGrid);
            this.MainSplitContainer.Panel2.Controls.Add(this.obdavoLabel1);
            this.MainSplitContainer.Panel2.Controls.Add(this.AddButton);
            this.MainSplitContainer.Panel2Word = "";
            this.MainSplitContainer.Size = new System.Drawing.Size(606, 295);
            this.MainSplitContainer.SplitterDistance = 338;
            this.MainSplitContainer.TabIndex = 17;

            //
            // obdavoLabel2
            //
            this.obdavoLabel2.AutoSize = false;
            this.obdavoLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoLabel2.ColumnName = "";
            this.obdavoLabel2.Location = new System.Drawing.Point(0, 0);
            this.obdavoLabel2.Name = "obdavoLabel2";
            this.obdavoLabel2.Size = new System.Drawing.Size(338, 26);
            this.obdavoLabel2.TabIndex = 17;
            this.obdavoLabel2.Text = "Main Groups";
            this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel2.Word = "Main Groups";

            //
            // ItemGrid
            //
            this.ItemGrid.AllowAddRows = false;
            this.ItemGrid.AllowDeleteRow = false;
            this.ItemGrid.AllowPasteData = true;
            this.ItemGrid.AutoFillColumnSize = false;
            this.ItemGrid.AutoLoadFormData = false;
            this.ItemGrid.AutoRecalc = true;
            this.ItemGrid.AutoSaveWithForm = false;
            this.ItemGrid.CurrentID = "";
            this.ItemGrid.DefaultCol.CellStyle = this.iGCellStyleDesign2;
            this.ItemGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyleDesign1;
            this.ItemGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ItemGrid.EntersColumns = new string[0];
            this.ItemGrid.FieldsToFill = "";
            this.ItemGrid.FieldToReturn = "";
            this.ItemGrid.Font = new System.Drawing.Font("", 8.5F);
            this.ItemGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ItemGrid.Header.Height = 20;
            this.ItemGrid.IDField = "";
            this.ItemGrid.IsNeeded = false;
            this.ItemGrid.KeyField = "";
            this.ItemGrid.LoadFromSource = "";
            this.ItemGrid.Location = new System.Drawing.Point(0, 26);
            this.ItemGrid.MainField = "ID";
            this.ItemGrid.Name = "enterDataGrid1";
            this.ItemGrid.OrderByColumn = "";
            this.ItemGrid.ReadOnlyGrid = false;
            this.ItemGrid.RecalcCol1 = false;
            this.ItemGrid.ReCalcMyForm = false;
            this.ItemGrid.RowHieght = 16;
            this.ItemGrid.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2});
            this.ItemGrid.RowsCount = 0;
            this.ItemGrid.RowTextCol.CellStyle = this.iGCellStyleDesign1;
            this.ItemGrid.SaveInTable = "POSSubItems";
            this.ItemGrid.ShowRowFocus = false;
            this.ItemGrid.Size = new System.Drawing.Size(264, 227);
            this.ItemGrid.StaySorted = true;
            this.ItemGrid.TabIndex = 21;
            this.ItemGrid.TreeCol = null;
            this.ItemGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.ItemGrid.UseProgramStyle = true;
            this.ItemGrid.UseUltraColors = true;
            this.ItemGrid.Word = "";

            //
            // obdavoLabel1
            //
            this.obdavoLabel1.AutoSize = false;
            this.obdavoLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoLabel1.ColumnName = "";
            this.obdavoLabel1.Location = new System.Drawing.Point(0, 0);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(264, 26);
            this.obdavoLabel1.TabIndex = 18;
            this.obdavoLabel1.Text = "Subitems";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "Subitems";

            //
            // AddButton
            //
            this.AddButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.AddButton.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.AddButton.Enabled = false;
            this.AddButton.ColumnName = "";
            this.AddButton.Location = new System.Drawing.Point(0, 223);
            this.AddButton.MyCommand = "";
            this.AddButton.Name = "obdavoButton1";
            this.AddButton.Size = new System.Drawing.Size(264, 42);
            this.AddButton.StartLocation = new System.Drawing.Point(0, 0);
            this.AddButton.TabIndex = 20;
            this.AddButton.Text = "Remove Selected Items";
            this.AddButton.Word = "Remove Selected Items";
            this.AddButton.Click += new System.EventHandler(this.AddButton_Click);

            //
            // QuantityInput
            //
            this.QuantityInput.AllowPart = true;
            this.QuantityInput.AutoNumber = false;
            this.QuantityInput.CaptionLenght = 18;
            this.QuantityInput.CaptionWidth = 125;
            this.QuantityInput.ClearOnNew = false;
            this.QuantityInput.Formatetype = IFormatetype.Custom;
            this.QuantityInput.ColumnName = "";
            this.QuantityInput.IsNeeded = false;
            this.QuantityInput.IsUnique = false;
            this.QuantityInput.KeyField = "";
            this.QuantityInput.Location = new System.Drawing.Point(559, 110);
            this.QuantityInput.MinimumSize = new System.Drawing.Size(100, 21);
            this.QuantityInput.MinLength = 0;
            this.QuantityInput.Name = "enterNumberData5";
            this.QuantityInput.Number = 0D;
            this.QuantityInput.NumberCustomFormat = "0.00";
            this.QuantityInput.PassChar = '\0';
            this.QuantityInput.RelatedLabel = null;
            this.QuantityInput.ReserveWord = "";
            this.QuantityInput.SaveInField = "AddTax";
            this.QuantityInput.Size = new System.Drawing.Size(125, 21);
            this.QuantityInput.TabIndex = 18;
            this.QuantityInput.Text = "VAT Rate 13%";
            this.QuantityInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.QuantityInput.TabNumber1 = 119;
            this.QuantityInput.Value = "VAT Rate 13%";
            this.QuantityInput.Visible = false;
            this.QuantityInput.Word = "";

            //
            // obdavoUnderControl2
            //
            this.obdavoUnderControl2.AutoScrollMinSize = new System.Drawing.Size(12, 12);
            this.obdavoUnderControl2.Dock = System.Windows.Forms.DockStyle.Left;
            this.obdavoUnderControl2.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.mainChoices,
            this.secondaryChoices,
            this.HeaderFontOptions,
            this.BodyFontOptions,
            this.upDownChoices,
            this.obdavoFontOptions3});
            this.obdavoUnderControl2.Location = new System.Drawing.Point(0, 0);
            this.obdavoUnderControl2.Name = "obdavoUnderControl2";
            this.obdavoUnderControl2.Size = new System.Drawing.Size(210, 588);
            this.obdavoUnderControl2.TabIndex = 19;
            this.obdavoUnderControl2.Text = "obdavoUnderControl2";

            //
            // mainChoices
            //
            this.mainChoices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainChoices.Animate = true;
            this.mainChoices.AutoLayout = true;
            this.mainChoices.DefaultValue = new string[0];
            this.mainChoices.ExpandedHeight = 275;
            this.mainChoices.Font = new System.Drawing.Font("", 8.25F);
            this.mainChoices.Location = new System.Drawing.Point(12, 12);
            this.mainChoices.Name = "obdavoCheckboxesTabControls4";
            this.mainChoices.SaveInField = "";
            this.mainChoices.Size = new System.Drawing.Size(186, 23);
            this.mainChoices.TabIndex = 2;
            this.mainChoices.Text = "Company Name";
            this.mainChoices.Value = "";
            this.mainChoices.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.mainChoices.Word = "Main";

            //
            // secondaryChoices
            //
            this.secondaryChoices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.secondaryChoices.Animate = true;
            this.secondaryChoices.AutoLayout = true;
            this.secondaryChoices.DefaultValue = new string[0];
            this.secondaryChoices.ExpandedHeight = 275;
            this.secondaryChoices.Font = new System.Drawing.Font("", 8.25F);
            this.secondaryChoices.Location = new System.Drawing.Point(12, 47);
            this.secondaryChoices.Name = "obdavoCheckboxesTabControls1";
            this.secondaryChoices.SaveInField = "";
            this.secondaryChoices.Size = new System.Drawing.Size(186, 23);
            this.secondaryChoices.TabIndex = 4;
            this.secondaryChoices.Text = "Addresses";
            this.secondaryChoices.Value = "";
            this.secondaryChoices.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.secondaryChoices.Word = "Main";

            //
            // HeaderFontOptions
            //
            this.HeaderFontOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.HeaderFontOptions.Animate = true;
            this.HeaderFontOptions.AutoLayout = true;
            this.HeaderFontOptions.DefaultValueSize = new System.Drawing.Size(75, 52);
            this.HeaderFontOptions.ExpandedHeight = 150;
            this.HeaderFontOptions.Font = new System.Drawing.Font("", 8.25F);
            this.HeaderFontOptions.Location = new System.Drawing.Point(12, 82);
            this.HeaderFontOptions.Name = "obdavoFontOptions1";
            this.HeaderFontOptions.SaveInField = "";
            this.HeaderFontOptions.SaveValue = "16740552";
            this.HeaderFontOptions.Size = new System.Drawing.Size(186, 23);
            this.HeaderFontOptions.TabIndex = 5;
            this.HeaderFontOptions.Text = "Font 1";
            this.HeaderFontOptions.Word = "Font";

            //
            // BodyFontOptions
            //
            this.BodyFontOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BodyFontOptions.Animate = true;
            this.BodyFontOptions.AutoLayout = true;
            this.BodyFontOptions.DefaultValueSize = new System.Drawing.Size(75, 52);
            this.BodyFontOptions.ExpandedHeight = 150;
            this.BodyFontOptions.Font = new System.Drawing.Font("", 8.25F);
            this.BodyFontOptions.Location = new System.Drawing.Point(12, 117);
            this.BodyFontOptions.Name = "obdavoFontOptions2";
            this.BodyFontOptions.SaveInField = "";
            this.BodyFontOptions.SaveValue = "16715520";
            this.BodyFontOptions.Size = new System.Drawing.Size(186, 23);
            this.BodyFontOptions.TabIndex = 6;
            this.BodyFontOptions.Text = "Font 2";
            this.BodyFontOptions.Word = "Font";

            //
            // upDownChoices
            //
            this.upDownChoices.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.upDownChoices.Animate = true;
            this.upDownChoices.AutoLayout = true;
            this.upDownChoices.ExpandedHeight = 200;
            this.upDownChoices.Font = new System.Drawing.Font("", 8.25F);
            this.upDownChoices.Location = new System.Drawing.Point(12, 152);
            this.upDownChoices.Name = "obdavoUpDownCheckboxes1";
            this.upDownChoices.SaveInField = "PolDC";
            this.upDownChoices.Size = new System.Drawing.Size(186, 23);
            this.upDownChoices.TabIndex = 7;
            this.upDownChoices.Text = "Discount Policy";
            this.upDownChoices.Value = "";
            this.upDownChoices.Word = "Options";

            //
            // obdavoFontOptions3
            //
            this.obdavoFontOptions3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoFontOptions3.Animate = true;
            this.obdavoFontOptions3.AutoLayout = true;
            this.obdavoFontOptions3.ExpandedHeight = 150;
            this.obdavoFontOptions3.Font = new System.Drawing.Font("", 8.25F);
            this.obdavoFontOptions3.Location = new System.Drawing.Point(12, 187);
            this.obdavoFontOptions3.Name = "obdavoFontOptions3";
            this.obdavoFontOptions3.SaveInField = "";
            this.obdavoFontOptions3.Size = new System.Drawing.Size(186, 23);
            this.obdavoFontOptions3.TabIndex = 8;
            this.obdavoFontOptions3.Text = "Font 1";
            this.obdavoFontOptions3.Word = "Font";

            //
            // LimitInput
            //
            this.LimitInput.AllowPart = true;
            this.LimitInput.AutoNumber = false;
            this.LimitInput.CaptionLenght = 18;
            this.LimitInput.CaptionWidth = 125;
            this.LimitInput.ClearOnNew = false;
            this.LimitInput.Formatetype = IFormatetype.Custom;
            this.LimitInput.ColumnName = "";
            this.LimitInput.IsNeeded = false;
            this.LimitInput.IsUnique = false;
            this.LimitInput.KeyField = "";
            this.LimitInput.Location = new System.Drawing.Point(559, 95);
            this.LimitInput.MinimumSize = new System.Drawing.Size(100, 21);
            this.LimitInput.MinLength = 0;
            this.LimitInput.Name = "enterNumberData1";
            this.LimitInput.Number = 0D;
            this.LimitInput.NumberCustomFormat = "0.00";
            this.LimitInput.PassChar = '\0';
            this.LimitInput.RelatedLabel = null;
            this.LimitInput.ReserveWord = "";
            this.LimitInput.SaveInField = "BillType";
            this.LimitInput.Size = new System.Drawing.Size(125, 21);
            this.LimitInput.TabIndex = 20;
            this.LimitInput.Text = "";
            this.LimitInput.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.LimitInput.TabNumber1 = 119;
            this.LimitInput.Value = "";
            this.LimitInput.Visible = false;
            this.LimitInput.Word = "";

            //
            // PeriodCombo
            //
            this.PeriodCombo.BackGroundStyle = System.Windows.Forms.DrawMode.Normal;
            this.PeriodCombo.IntegralHeight = false;
            this.PeriodCombo.CausesValidation = false;
            this.PeriodCombo.DataSource = null;
            this.PeriodCombo.DisplayMember = "";
            this.PeriodCombo.FormattingEnabled = false;
            this.PeriodCombo.ColumnName = "";
            this.PeriodCombo.IsNeeded = true;
            this.PeriodCombo.KeyField = "";
            this.PeriodCombo.LoadFromTable = "";
            this.PeriodCombo.Location = new System.Drawing.Point(226, 70);
            this.PeriodCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.PeriodCombo.Name = "enterComboData9";
            this.PeriodCombo.SaveInField = "PriceType";
            this.PeriodCombo.Size = new System.Drawing.Size(294, 21);
            this.PeriodCombo.Sorted = false;
            this.PeriodCombo.TabIndex = 24;
            this.PeriodCombo.TermValueMember = "";
            this.PeriodCombo.TabNumber1 = 164;
            this.PeriodCombo.ValueText = "";
            this.PeriodCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.PeriodCombo.Word = "Price Type";

            //
            // ModeCombo
            //
            this.ModeCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ModeCombo.BackGroundStyle = System.Windows.Forms.DrawMode.Normal;
            this.ModeCombo.IntegralHeight = false;
            this.ModeCombo.CausesValidation = false;
            this.ModeCombo.DataSource = null;
            this.ModeCombo.DisplayMember = "";
            this.ModeCombo.FormattingEnabled = false;
            this.ModeCombo.ColumnName = "";
            this.ModeCombo.IsNeeded = true;
            this.ModeCombo.KeyField = "";
            this.ModeCombo.LoadFromTable = "";
            this.ModeCombo.Location = new System.Drawing.Point(530, 126);
            this.ModeCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.ModeCombo.Name = "enterComboData12";
            this.ModeCombo.SaveInField = "POSType";
            this.ModeCombo.Size = new System.Drawing.Size(217, 21);
            this.ModeCombo.Sorted = false;
            this.ModeCombo.TabIndex = 26;
            this.ModeCombo.TermValueMember = "";
            this.ModeCombo.TabNumber1 = 129;
            this.ModeCombo.ValueText = "";
            this.ModeCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.ModeCombo.Word = "POS Type";
            this.ModeCombo.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);

            //
            // PrintButton
            //
            this.PrintButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.PrintButton.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.PrintButton.Enabled = false;
            this.PrintButton.ColumnName = "";
            this.PrintButton.Location = new System.Drawing.Point(751, 119);
            this.PrintButton.MyCommand = "";
            this.PrintButton.Name = "obdavoButton2";
            this.PrintButton.Size = new System.Drawing.Size(81, 60);
            this.PrintButton.StartLocation = new System.Drawing.Point(0, 0);
            this.PrintButton.TabIndex = 27;
            this.PrintButton.Text = "POS Type";
            this.PrintButton.Visible = false;
            this.PrintButton.Word = "POS Type";
            this.PrintButton.Click += new System.EventHandler(this.OpenRestaurantDesign);

            //
            // ProductSearch
            //
            this.ProductSearch.AlwaysSearch = false;
            this.ProductSearch.AutoSave = true;
            this.ProductSearch.AutoSetButtonLeft = true;
            this.ProductSearch.ClearOnNew = true;
            this.ProductSearch.DefaultKey = "";
            this.ProductSearch.ColumnName = "";
            this.ProductSearch.IsNeeded = false;
            this.ProductSearch.KeyField = "";
            this.ProductSearch.LabelText = "User Options";
            this.ProductSearch.Location = new System.Drawing.Point(226, 184);
            this.ProductSearch.Name = "enterBySearch4";
            this.ProductSearch.OrderByColumn = "";
            this.ProductSearch.RelatedLabel = null;
            this.ProductSearch.ReturnFields = "Caption";
            this.ProductSearch.SaveInField = "UserOptions";
            this.ProductSearch.SearchFor = SearchControlType.Others;
            this.ProductSearch.SearchIDField = "ID";
            this.ProductSearch.SearchinFields = "Caption";
            this.ProductSearch.SearchSource = "";
            this.ProductSearch.Size = new System.Drawing.Size(323, 21);
            this.ProductSearch.TabIndex = 28;
            this.ProductSearch.TabNumber1 = 150;
            this.ProductSearch.Value = "";
            this.ProductSearch.Word = "User Options";

            //
            // CustomerSearch
            //
            this.CustomerSearch.AlwaysSearch = false;
            this.CustomerSearch.AutoSave = true;
            this.CustomerSearch.AutoSetButtonLeft = true;
            this.CustomerSearch.ClearOnNew = true;
            this.CustomerSearch.DefaultKey = "";
            this.CustomerSearch.ColumnName = "";
            this.CustomerSearch.IsNeeded = false;
            this.CustomerSearch.KeyField = "";
            this.CustomerSearch.LabelText = "User Options 1";
            this.CustomerSearch.Location = new System.Drawing.Point(226, 211);
            this.CustomerSearch.Name = "enterBySearch3";
            this.CustomerSearch.OrderByColumn = "";
            this.CustomerSearch.RelatedLabel = null;
            this.CustomerSearch.ReturnFields = "Caption";
            this.CustomerSearch.SaveInField = "UserOptions1";
            this.CustomerSearch.SearchFor = SearchControlType.Others;
            this.CustomerSearch.SearchIDField = "ID";
            this.CustomerSearch.SearchinFields = "Caption";
            this.CustomerSearch.SearchSource = "";
            this.CustomerSearch.Size = new System.Drawing.Size(323, 21);
            this.CustomerSearch.TabIndex = 28;
            this.CustomerSearch.TabNumber1 = 158;
            this.CustomerSearch.Value = "";
            this.CustomerSearch.Word = "User Options 1";

            //
            // enterBySearch2
            //
            this.enterBySearch2.AlwaysSearch = false;
            this.enterBySearch2.AutoSave = true;
            this.enterBySearch2.AutoSetButtonLeft = true;
            this.enterBySearch2.ClearOnNew = true;
            this.enterBySearch2.DefaultKey = "";
            this.enterBySearch2.ColumnName = "";
            this.enterBySearch2.IsNeeded = false;
            this.enterBySearch2.KeyField = "";
            this.enterBySearch2.LabelText = "";
            this.enterBySearch2.Location = new System.Drawing.Point(226, 265);
            this.enterBySearch2.Name = "enterBySearch2";
            this.enterBySearch2.OrderByColumn = "";
            this.enterBySearch2.RelatedLabel = null;
            this.enterBySearch2.ReturnFields = "1";
            this.enterBySearch2.SaveInField = "TerminalID";
            this.enterBySearch2.SearchFor = SearchControlType.Others;
            this.enterBySearch2.SearchIDField = "ID";
            this.enterBySearch2.SearchinFields = "1";
            this.enterBySearch2.SearchSource = "DeviceDi";
            this.enterBySearch2.Size = new System.Drawing.Size(323, 21);
            this.enterBySearch2.TabIndex = 29;
            this.enterBySearch2.TabNumber1 = 160;
            this.enterBySearch2.Value = "";
            this.enterBySearch2.Word = "1";

            //
            // enterBySearch1
            //
            this.enterBySearch1.AlwaysSearch = false;
            this.enterBySearch1.AutoSave = true;
            this.enterBySearch1.AutoSetButtonLeft = true;
            this.enterBySearch1.ClearOnNew = true;
            this.enterBySearch1.DefaultKey = "";
            this.enterBySearch1.ColumnName = "";
            this.enterBySearch1.IsNeeded = false;
            this.enterBySearch1.KeyField = "";
            this.enterBySearch1.LabelText = "Cashier Player";
            this.enterBySearch1.Location = new System.Drawing.Point(593, 240);
            this.enterBySearch1.Name = "enterBySearch1";
            this.enterBySearch1.OrderByColumn = "";
            this.enterBySearch1.RelatedLabel = null;
            this.enterBySearch1.ReturnFields = "Caption";
            this.enterBySearch1.SaveInField = "CashierPlayer";
            this.enterBySearch1.SearchFor = SearchControlType.Accounts;
            this.enterBySearch1.SearchIDField = "ID";
            this.enterBySearch1.SearchinFields = "Caption";
            this.enterBySearch1.SearchSource = "weby";
            this.enterBySearch1.Size = new System.Drawing.Size(208, 21);
            this.enterBySearch1.TabIndex = 30;
            this.enterBySearch1.TabNumber1 = 131;
            this.enterBySearch1.Value = "";
            this.enterBySearch1.Word = "Cashier Player";

            //
            // enterBySearch8
            //
            this.enterBySearch8.AlwaysSearch = false;
            this.enterBySearch8.AutoSave = true;
            this.enterBySearch8.AutoSetButtonLeft = true;
            this.enterBySearch8.ClearOnNew = true;
            this.enterBySearch8.DefaultKey = "";
            this.enterBySearch8.ColumnName = "";
            this.enterBySearch8.IsNeeded = false;
            this.enterBySearch8.KeyField = "";
            this.enterBySearch8.LabelText = "Sales Player";
            this.enterBySearch8.Location = new System.Drawing.Point(593, 211);
            this.enterBySearch8.Name = "enterBySearch8";
            this.enterBySearch8.OrderByColumn = "";
            this.enterBySearch8.RelatedLabel = null;
            this.enterBySearch8.ReturnFields = "Caption";
            this.enterBySearch8.SaveInField = "SalesPlayer";
            this.enterBySearch8.SearchFor = SearchControlType.Accounts;
            this.enterBySearch8.SearchIDField = "ID";
            this.enterBySearch8.SearchinFields = "Caption";
            this.enterBySearch8.SearchSource = "weby";
            this.enterBySearch8.Size = new System.Drawing.Size(208, 21);
            this.enterBySearch8.TabIndex = 30;
            this.enterBySearch8.TabNumber1 = 131;
            this.enterBySearch8.Value = "";
            this.enterBySearch8.Word = "Sales Player";

            //
            // enterBySearch6
            //
            this.enterBySearch6.AlwaysSearch = false;
            this.enterBySearch6.AutoSave = true;
            this.enterBySearch6.AutoSetButtonLeft = true;
            this.enterBySearch6.ClearOnNew = true;
            this.enterBySearch6.DefaultKey = "";
            this.enterBySearch6.ColumnName = "";
            this.enterBySearch6.IsNeeded = false;
            this.enterBySearch6.KeyField = "";
            this.enterBySearch6.LabelText = "Player";
            this.enterBySearch6.Location = new System.Drawing.Point(593, 184);
            this.enterBySearch6.Name = "enterBySearch6";
            this.enterBySearch6.OrderByColumn = "";
            this.enterBySearch6.RelatedLabel = null;
            this.enterBySearch6.ReturnFields = "Caption";
            this.enterBySearch6.SaveInField = "Player";
            this.enterBySearch6.SearchFor = SearchControlType.Accounts;
            this.enterBySearch6.SearchIDField = "ID";
            this.enterBySearch6.SearchinFields = "Caption";
            this.enterBySearch6.SearchSource = "weby";
            this.enterBySearch6.Size = new System.Drawing.Size(208, 21);
            this.enterBySearch6.TabIndex = 31;
            this.enterBySearch6.TabNumber1 = 91;
            this.enterBySearch6.Value = "";
            this.enterBySearch6.Word = "Player";

            //
            // enterBySearch5
            //
            this.enterBySearch5.AlwaysSearch = false;
            this.enterBySearch5.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch5.AutoSave = true;
            this.enterBySearch5.AutoSetButtonLeft = true;
            this.enterBySearch5.ClearOnNew = false;
            this.enterBySearch5.DefaultKey = "";
            this.enterBySearch5.ColumnName = "";
            this.enterBySearch5.IsNeeded = false;
            this.enterBySearch5.KeyField = "";
            this.enterBySearch5.Location = new System.Drawing.Point(593, 265);
            this.enterBySearch5.Name = "enterBySearch5";
            this.enterBySearch5.OrderByColumn = "";
            this.enterBySearch5.RelatedLabel = null;
            this.enterBySearch5.ReturnFields = "ID,Caption";
            this.enterBySearch5.SaveInField = "Groups";
            this.enterBySearch5.SearchFor = SearchControlType.Groups;
            this.enterBySearch5.SearchIDField = "ID";
            this.enterBySearch5.SearchinFields = "ID,Caption";
            this.enterBySearch5.SearchSource = "CustomerGroups";
            this.enterBySearch5.Size = new System.Drawing.Size(392, 21);
            this.enterBySearch5.TabIndex = 32;
            this.enterBySearch5.TabNumber1 = 139;
            this.enterBySearch5.Value = "";
            this.enterBySearch5.Word = "Player - Customer Groups";

            //
            // enterTextData2
            //
            this.enterTextData2.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right));
            this.enterTextData2.CaptionLenght = 18;
            this.enterTextData2.CaptionWidth = 125;
            this.enterTextData2.ColumnName = "UserUpd";
            this.enterTextData2.IsNeeded = false;
            this.enterTextData2.IsUnique = false;
            this.enterTextData2.KeyField = "";
            this.enterTextData2.Location = new System.Drawing.Point(226, 156);
            this.enterTextData2.MaximumSize = new System.Drawing.Size(294, 21);
            this.enterTextData2.MinimumSize = new System.Drawing.Size(100, 21);
            this.enterTextData2.MinLength = 0;
            this.enterTextData2.Name = "enterTextData2";
            this.enterTextData2.PassChar = '\0';
            this.enterTextData2.RelatedLabel = null;
            this.enterTextData2.SaveInField = "VatNo";
            this.enterTextData2.Size = new System.Drawing.Size(294, 21);
            this.enterTextData2.TabIndex = 33;
            this.enterTextData2.TabNumber1 = 177;
            this.enterTextData2.Value = "";
            this.enterTextData2.Word = "Vat No";

            //
            // tertiarySearch
            //
            this.tertiarySearch.AlwaysSearch = false;
            this.tertiarySearch.AutoSave = true;
            this.tertiarySearch.AutoSetButtonLeft = true;
            this.tertiarySearch.ClearOnNew = true;
            this.tertiarySearch.DefaultKey = "";
            this.tertiarySearch.ColumnName = "";
            this.tertiarySearch.IsNeeded = false;
            this.tertiarySearch.KeyField = "";
            this.tertiarySearch.LabelText = "";
            this.tertiarySearch.Location = new System.Drawing.Point(226, 240);
            this.tertiarySearch.Name = "enterBySearch7";
            this.tertiarySearch.OrderByColumn = "";
            this.tertiarySearch.RelatedLabel = null;
            this.tertiarySearch.ReturnFields = "Caption";
            this.tertiarySearch.SaveInField = "DefaultWH";
            this.tertiarySearch.SearchFor = SearchControlType.Others;
            this.tertiarySearch.SearchIDField = "ID";
            this.tertiarySearch.SearchinFields = "Caption";
            this.tertiarySearch.SearchSource = "";
            this.tertiarySearch.Size = new System.Drawing.Size(323, 21);
            this.tertiarySearch.TabIndex = 34;
            this.tertiarySearch.TabNumber1 = 158;
            this.tertiarySearch.Value = "";
            this.tertiarySearch.Word = "Default Warehouse";

            //
            // targetCombo
            //
            this.targetCombo.BackGroundStyle = System.Windows.Forms.DrawMode.Normal;
            this.targetCombo.IntegralHeight = false;
            this.targetCombo.CausesValidation = false;
            this.targetCombo.DataSource = null;
            this.targetCombo.DisplayMember = "";
            this.targetCombo.FormattingEnabled = false;
            this.targetCombo.ColumnName = "";
            this.targetCombo.IsNeeded = true;
            this.targetCombo.KeyField = "";
            this.targetCombo.LoadFromTable = "";
            this.targetCombo.Location = new System.Drawing.Point(475, 97);
            this.targetCombo.MinimumSize = new System.Drawing.Size(130, 21);
            this.targetCombo.Name = "enterComboData1New";
            this.targetCombo.SaveInField = "";
            this.targetCombo.Size = new System.Drawing.Size(271, 21);
            this.targetCombo.Sorted = false;
            this.targetCombo.TabIndex = 12;
            this.targetCombo.TermValueMember = "";
            this.targetCombo.TabNumber1 = 252;
            this.targetCombo.ValueText = "";
            this.targetCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.targetCombo.Visible = false;
            this.targetCombo.Word = "POS Warehouse";
            this.targetCombo.SelectedIndexChanged += new System.EventHandler(this.RefreshNumber);

            //
            // CategoryCombo
            //
            this.CategoryCombo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.CategoryCombo.BackGroundStyle = System.Windows.Forms.DrawMode.Normal;
            this.CategoryCombo.IntegralHeight = false;
            this.CategoryCombo.CausesValidation = false;
            this.CategoryCombo.DataSource = null;
            this.CategoryCombo.DisplayMember = "";
            this.CategoryCombo.FormattingEnabled = false;
            this.CategoryCombo.ColumnName = "";
            this.CategoryCombo.IsNeeded = true;
            this.CategoryCombo.KeyField = "";
            this.CategoryCombo.LoadFromTable = "";
            this.CategoryCombo.Location = new System.Drawing.Point(529, 70);
            this.CategoryCombo.MinimumSize = new System.Drawing.Size(150, 21);
            this.CategoryCombo.Name = "enterComboData1New1";
            this.CategoryCombo.SaveInField = "";
            this.CategoryCombo.Size = new System.Drawing.Size(217, 21);
            this.CategoryCombo.Sorted = false;
            this.CategoryCombo.TabIndex = 26;
            this.CategoryCombo.TermValueMember = "";
            this.CategoryCombo.TabNumber1 = 129;
            this.CategoryCombo.ValueText = "";
            this.CategoryCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.ValueMember;
            this.CategoryCombo.Word = "Price Type";
            this.CategoryCombo.SelectedIndexChanged += new System.EventHandler(this.OnModeChanged);

            //
            // PointOfSaleManagmentOLD
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(843, 588);
            this.MyDataSource = "POS_VIEW";
            this.MyDataSourceCondition = "1=2";
            this.MySecurityType = Dalratra.Controls.Explorer.SecurityType.ByAllow;
            this.Name = "POS";
            this.Text = "POS";
            this.Word = "POS";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.PointOfSaleManagmentOLD_FormClosed);
            this.DataDelete += new System.EventHandler(this.ExecuteIfRecordExists);
            this.Load += new System.EventHandler(this.PointOfSaleManagmentOLD_Load);
            this.DataInsertSuccessfuly += new System.EventHandler(this.SetCurrentIdAndSave);
            this.RecordShown += new System.EventHandler(this.ResetAndRefreshNumber);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.HandleSave);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.InitializeControls);
            this.FormLoaded += new System.EventHandler(this.BuildReportTable);
            this.DataUpdate += new System.EventHandler(this.ProcessSelectedRows);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ItemContextMenu.ResumeLayout(false);
            this.MainSplitContainer.Panel1.ResumeLayout(false);
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ItemGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoUnderControl2)).EndInit();
            this.obdavoUnderControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainChoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondaryChoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.HeaderFontOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BodyFontOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upDownChoices)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obdavoFontOptions3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Dalratra.Controls.EnterData.EnterComboData enterComboData1;
        private Dalratra.Controls.EnterData.EnterTextData enterTextData1;
        private Dalratra.Controls.EnterData.EnterTextData DescriptionText;
        private Dalratra.Controls.ViewData.CompleteTree ItemTree;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplitContainer;
        private Dalratra.Controls.EnterData.EnterDataGrid ItemGrid;
        private Dalratra.Controls.Ribbon.ObdavoButton AddButton;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyleDesign1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyleDesign1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyleDesign2;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel2;
        private Dalratra.Controls.EnterData.EnterNumberData QuantityInput;
        private Dalratra.Controls.Explorer.ObdavoUnderControl obdavoUnderControl2;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls mainChoices;
        private Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls secondaryChoices;
        private Dalratra.Controls.Explorer.ObdavoFontOptions HeaderFontOptions;
        private Dalratra.Controls.Explorer.ObdavoFontOptions BodyFontOptions;
        private Dalratra.Controls.Explorer.ObdavoUpDownCheckboxes upDownChoices;
        private Dalratra.Controls.Explorer.ObdavoFontOptions obdavoFontOptions3;
        private Dalratra.Controls.EnterData.EnterNumberData LimitInput;
        private Dalratra.Controls.EnterData.EnterComboData PeriodCombo;
        private Dalratra.Controls.EnterData.EnterComboData ModeCombo;
        private Dalratra.Controls.Ribbon.ObdavoButton PrintButton;
        private Dalratra.Controls.VSControls.ObdavoContexMenuStrip ItemContextMenu;
        private Dalratra.Controls.VSControls.ObdavoToolStripItem obdavoToolStripItem3;
        private Dalratra.Controls.VSControls.ObdavoToolStripItem obdavoToolStripItem2;
        private Dalratra.Controls.VSControls.ObdavoToolStripItem obdavoToolStripItem1;
        private Dalratra.Controls.EnterData.EnterBySearch ProductSearch;
        private Dalratra.Controls.EnterData.EnterBySearch CustomerSearch;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch2;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch1;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch8;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch6;
        private Dalratra.Controls.EnterData.EnterBySearch enterBySearch5;
        private Dalratra.Controls.EnterData.EnterTextData enterTextData2;
        private Dalratra.Controls.EnterData.EnterBySearch tertiarySearch;
        private Dalratra.Controls.EnterData.EnterComboData targetCombo;
        private Dalratra.Controls.EnterData.EnterComboData CategoryCombo;
    }
}
