using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Classes;

namespace Dalratra.Forms.Tools.RelatedForms {
    public partial class FrmExportData : Dalratra.Controls.Forms.XtrForm {
        private Dalratra.Controls.Ribbon.ObdavoGroupBox obdavoGroupBox1;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton xtrRadioButton1;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton xtrRadioButton2;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel1;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel2;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel3;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel4;
        private Dalratra.Controls.EnterDataXtra.XtrRadioButton xtrRadioButton3;
        private Dalratra.Controls.EnterDataXtra.XtrDateControl xtrDateControl11;
        private Dalratra.Controls.EnterDataXtra.XtrDateControl xtrDateControl12;
        private Dalratra.Controls.XtraControls.XtrToolStrip.LogoControl logoControl1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
        private void InitializeComponents() {
            this.xtrRadioButton1 = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.xtrRadioButton2 = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.xtrRadioButton3 = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.choiceList = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.saveButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.cancelButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.billsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.obdavoGroupBox1 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.optionsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.includeHeaderRadioButton = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.radioSelection = new Dalratra.Controls.EnterDataXtra.XtrRadioButton();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel2 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.bondsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.splitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.optionsGroupBox2 = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.obdavoLabel3 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.obdavoLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.xtrDateControl11 = new Dalratra.Controls.EnterDataXtra.XtrDateControl();
            this.xtrDateControl12 = new Dalratra.Controls.EnterDataXtra.XtrDateControl();
            this.selectAllCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.selectNoneCheckBox = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.logoControl1 = new Dalratra.Controls.XtraControls.XtrToolStrip.LogoControl();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.billsGrid)).BeginInit();
            this.obdavoGroupBox1.SuspendLayout();
            this.optionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bondsGrid)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.optionsGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // xtrRadioButton1
            // 
            this.xtrRadioButton1.Checked = true;
            this.xtrRadioButton1.FillSPName = StringTable.StringTable.GetString2(1236620);
            this.xtrRadioButton1.Location = new System.Drawing.Point(14, 16);
            this.xtrRadioButton1.Name = "xtrRadioButton1";
            this.xtrRadioButton1.Size = new System.Drawing.Size(115, 26);
            this.xtrRadioButton1.TabIndex = 1;
            this.xtrRadioButton1.Text = "xtrRadioButton1";
            this.xtrRadioButton1.Word = "xtrRadioButton1";
            // 
            // xtrRadioButton2
            // 
            this.xtrRadioButton2.FillSPName = StringTable.StringTable.GetString2(1236720);
            this.xtrRadioButton2.Location = new System.Drawing.Point(14, 48);
            this.xtrRadioButton2.Name = "xtrRadioButton2";
            this.xtrRadioButton2.Size = new System.Drawing.Size(115, 26);
            this.xtrRadioButton2.TabIndex = 2;
            this.xtrRadioButton2.Text = "xtrRadioButton2";
            this.xtrRadioButton2.Word = "xtrRadioButton2";
            // 
            // xtrRadioButton3
            // 
            this.xtrRadioButton3.FillSPName = StringTable.StringTable.GetString2(1236826);
            this.xtrRadioButton3.Location = new System.Drawing.Point(14, 80);
            this.xtrRadioButton3.Name = "xtrRadioButton3";
            this.xtrRadioButton3.Size = new System.Drawing.Size(115, 26);
            this.xtrRadioButton3.TabIndex = 3;
            this.xtrRadioButton3.Text = "xtrRadioButton3";
            this.xtrRadioButton3.Word = "xtrRadioButton3";
            // 
            // choiceList
            // 
            this.choiceList.CheckBoxes = true;
            this.choiceList.DefaultValue = new string[0];
            this.choiceList.Dock = System.Windows.Forms.DockStyle.Right;
            this.choiceList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.choiceList.Location = new System.Drawing.Point(577, 0);
            this.choiceList.Name = "xtrCSVFileColumns";
            this.choiceList.ReadOnly = true;
            this.choiceList.SaveInField = "";
            this.choiceList.Size = new System.Drawing.Size(207, 562);
            this.choiceList.TabIndex = 4;
            this.choiceList.TabStop = false;
            this.choiceList.Value = "";
            this.choiceList.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.choiceList.View = System.Windows.Forms.View.Details;
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.FillSPName = StringTable.StringTable.GetString2(1236922);
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.Location = new System.Drawing.Point(428, 523);
            this.saveButton.MyCommand = FormCommand.None;
            this.saveButton.Name = "eazyButton_Excel";
            this.saveButton.Size = new System.Drawing.Size(139, 30);
            this.saveButton.TabIndex = 10;
            this.saveButton.Text = "Excel";
            this.saveButton.Word = "Excel";
            this.saveButton.Click += new System.EventHandler(this.OnSaveClick);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FillSPName = StringTable.StringTable.GetString2(1236998);
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(280, 523);
            this.cancelButton.MyCommand = FormCommand.CloseForm;
            this.cancelButton.Name = "eazyButton_CMD";
            this.cancelButton.Size = new System.Drawing.Size(139, 30);
            this.cancelButton.TabIndex = 11;
            this.cancelButton.Text = "Kapat";
            this.cancelButton.Word = "Kapat";
            // 
            // billsGrid
            // 
            this.billsGrid.AfectRowSaveEvent = false;
            this.billsGrid.AllowAddRows = false;
            this.billsGrid.AllowDeleteRows = true;
            this.billsGrid.AutoLoadData = true;
            this.billsGrid.AutoSaveData = true;
            this.billsGrid.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.billsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.billsGrid.ClearOnNew = true;
            this.billsGrid.CurrencyField = "";
            this.billsGrid.DefaultCol.CellStyle = this.iGCellStyle1;
            this.billsGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.billsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.billsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.billsGrid.Header.Height = 19;
            this.billsGrid.IsNeeded = true;
            this.billsGrid.Location = new System.Drawing.Point(0, 13);
            this.billsGrid.MainField = "";
            this.billsGrid.MinRowsCount = 0;
            this.billsGrid.Name = "xtrEnterDataGrid1";
            this.billsGrid.PrintEnabled = false;
            this.billsGrid.ReadOnly = false;
            this.billsGrid.RecordGuideField = "";
            this.billsGrid.RowTextCol.CellStyle = this.iGCellStyle2;
            this.billsGrid.SaveinTable = "";
            this.billsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.billsGrid.ShowFilter = false;
            this.billsGrid.ShowNumbers = true;
            this.billsGrid.Size = new System.Drawing.Size(417, 225);
            this.billsGrid.TabIndex = 12;
            this.billsGrid.Text = null;
            this.billsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.billsGrid.UseProgramStyle = true;
            this.billsGrid.WindowKey = "";
            this.billsGrid.Word = "";
            // 
            // obdavoGroupBox1
            // 
            this.obdavoGroupBox1.BackColor = System.Drawing.Color.Transparent;
            this.obdavoGroupBox1.Controls.Add(this.xtrRadioButton1);
            this.obdavoGroupBox1.Controls.Add(this.xtrRadioButton2);
            this.obdavoGroupBox1.Controls.Add(this.xtrRadioButton3);
            this.obdavoGroupBox1.Location = new System.Drawing.Point(12, 220);
            this.obdavoGroupBox1.Name = "obdavoGroupBox1";
            this.obdavoGroupBox1.ReplasmentLabel = "";
            this.obdavoGroupBox1.Size = new System.Drawing.Size(137, 116);
            this.obdavoGroupBox1.TabIndex = 13;
            this.obdavoGroupBox1.TabStop = false;
            this.obdavoGroupBox1.Text = "ردیف ها";
            this.obdavoGroupBox1.Visible = false;
            this.obdavoGroupBox1.Word = "ردیف ها";
            // 
            // optionsGroupBox
            // 
            this.optionsGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.optionsGroupBox.Controls.Add(this.includeHeaderRadioButton);
            this.optionsGroupBox.Controls.Add(this.radioSelection);
            this.optionsGroupBox.Location = new System.Drawing.Point(12, 6);
            this.optionsGroupBox.Name = "obdavoGroupBox2";
            this.optionsGroupBox.ReplasmentLabel = "";
            this.optionsGroupBox.Size = new System.Drawing.Size(137, 84);
            this.optionsGroupBox.TabIndex = 14;
            this.optionsGroupBox.TabStop = false;
            this.optionsGroupBox.Text = "جدول";
            this.optionsGroupBox.Word = "جدول";
            // 
            // includeHeaderRadioButton
            // 
            this.includeHeaderRadioButton.Checked = true;
            this.includeHeaderRadioButton.FillSPName = StringTable.StringTable.GetString2(1237112);
            this.includeHeaderRadioButton.Location = new System.Drawing.Point(14, 18);
            this.includeHeaderRadioButton.Name = "xtrRadioButton4";
            this.includeHeaderRadioButton.Size = new System.Drawing.Size(115, 26);
            this.includeHeaderRadioButton.TabIndex = 1;
            this.includeHeaderRadioButton.Text = StringTable.StringTable.GetString2(1237208);
            this.includeHeaderRadioButton.Word = StringTable.StringTable.GetString2(1237208);
            this.includeHeaderRadioButton.CheckedChanged += new System.EventHandler(this.OnFormLoad);
            // 
            // radioSelection
            // 
            this.radioSelection.FillSPName = StringTable.StringTable.GetString2(1237230);
            this.radioSelection.Location = new System.Drawing.Point(14, 50);
            this.radioSelection.Name = "xtrRadioButton5";
            this.radioSelection.Size = new System.Drawing.Size(115, 26);
            this.radioSelection.TabIndex = 2;
            this.radioSelection.Text = StringTable.StringTable.GetString2(1237322);
            this.radioSelection.Word = StringTable.StringTable.GetString2(1237322);
            this.radioSelection.CheckedChanged += new System.EventHandler(this.UpdateGridColumns);
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoLabel1.FillSPName = StringTable.StringTable.GetString2(1237340);
            this.obdavoLabel1.Location = new System.Drawing.Point(0, 0);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(417, 13);
            this.obdavoLabel1.TabIndex = 15;
            this.obdavoLabel1.Text = "سطوح دسترسی";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = "سطوح دسترسی";
            // 
            // obdavoLabel2
            // 
            this.obdavoLabel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.obdavoLabel2.FillSPName = StringTable.StringTable.GetString2(1237428);
            this.obdavoLabel2.Location = new System.Drawing.Point(0, 0);
            this.obdavoLabel2.Name = "obdavoLabel2";
            this.obdavoLabel2.Size = new System.Drawing.Size(417, 13);
            this.obdavoLabel2.TabIndex = 17;
            this.obdavoLabel2.Text = "لینک ها";
            this.obdavoLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel2.Word = "لینک ها";
            // 
            // bondsGrid
            // 
            this.bondsGrid.AfectRowSaveEvent = false;
            this.bondsGrid.AllowAddRows = false;
            this.bondsGrid.AllowDeleteRows = true;
            this.bondsGrid.AutoLoadData = true;
            this.bondsGrid.AutoSaveData = true;
            this.bondsGrid.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.bondsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            this.bondsGrid.ClearOnNew = true;
            this.bondsGrid.CurrencyField = "";
            this.bondsGrid.DefaultCol.CellStyle = this.iGCellStyle1;
            this.bondsGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.bondsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bondsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.bondsGrid.Header.Height = 19;
            this.bondsGrid.IsNeeded = true;
            this.bondsGrid.Location = new System.Drawing.Point(0, 13);
            this.bondsGrid.MainField = "";
            this.bondsGrid.MinRowsCount = 0;
            this.bondsGrid.Name = "xtrEnterDataGrid2";
            this.bondsGrid.PrintEnabled = false;
            this.bondsGrid.ReadOnly = false;
            this.bondsGrid.RecordGuideField = "";
            this.bondsGrid.RowTextCol.CellStyle = this.iGCellStyle2;
            this.bondsGrid.SaveinTable = "";
            this.bondsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.bondsGrid.ShowFilter = false;
            this.bondsGrid.ShowNumbers = true;
            this.bondsGrid.Size = new System.Drawing.Size(417, 222);
            this.bondsGrid.TabIndex = 16;
            this.bondsGrid.Text = null;
            this.bondsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.bondsGrid.UseProgramStyle = true;
            this.bondsGrid.WindowKey = "";
            this.bondsGrid.Word = "";
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Location = new System.Drawing.Point(155, 37);
            this.splitContainer.Name = "obdavoSplitContainer1";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.billsGrid);
            this.splitContainer.Panel1.Controls.Add(this.obdavoLabel1);
            this.splitContainer.Panel1Word = "";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.bondsGrid);
            this.splitContainer.Panel2.Controls.Add(this.obdavoLabel2);
            this.splitContainer.Panel2Word = "";
            this.splitContainer.Size = new System.Drawing.Size(417, 477);
            this.splitContainer.SplitterDistance = 238;
            this.splitContainer.TabIndex = 18;
            // 
            // optionsGroupBox2
            // 
            this.optionsGroupBox2.BackColor = System.Drawing.Color.Transparent;
            this.optionsGroupBox2.Controls.Add(this.obdavoLabel3);
            this.optionsGroupBox2.Controls.Add(this.obdavoLabel4);
            this.optionsGroupBox2.Controls.Add(this.xtrDateControl11);
            this.optionsGroupBox2.Controls.Add(this.xtrDateControl12);
            this.optionsGroupBox2.Location = new System.Drawing.Point(12, 96);
            this.optionsGroupBox2.Name = "obdavoGroupBox3";
            this.optionsGroupBox2.ReplasmentLabel = "";
            this.optionsGroupBox2.Size = new System.Drawing.Size(137, 118);
            this.optionsGroupBox2.TabIndex = 15;
            this.optionsGroupBox2.TabStop = false;
            this.optionsGroupBox2.Text = "بازه تاریخی";
            this.optionsGroupBox2.Visible = false;
            this.optionsGroupBox2.Word = "بازه تاریخی";
            // 
            // obdavoLabel3
            // 
            this.obdavoLabel3.FillSPName = StringTable.StringTable.GetString2(1237504);
            this.obdavoLabel3.Location = new System.Drawing.Point(9, 64);
            this.obdavoLabel3.Name = "obdavoLabel3";
            this.obdavoLabel3.Size = new System.Drawing.Size(110, 15);
            this.obdavoLabel3.TabIndex = 17;
            this.obdavoLabel3.Text = "تاریخ حداکثر";
            this.obdavoLabel3.Word = "تاریخ حداکثر";
            // 
            // obdavoLabel4
            // 
            this.obdavoLabel4.FillSPName = StringTable.StringTable.GetString2(1237580);
            this.obdavoLabel4.Location = new System.Drawing.Point(9, 15);
            this.obdavoLabel4.Name = "obdavoLabel4";
            this.obdavoLabel4.Size = new System.Drawing.Size(110, 15);
            this.obdavoLabel4.TabIndex = 16;
            this.obdavoLabel4.Text = "تاریخ حداقل";
            this.obdavoLabel4.Word = "تاریخ حداقل";
            // 
            // xtrDateControl11
            // 
            this.xtrDateControl11.AllowNullValues = true;
            this.xtrDateControl11.DateFormat = DateFormats.MinusShort;
            this.xtrDateControl11.DateType = IDateType.Miladi;
            this.xtrDateControl11.DateValue = 41273;
            this.xtrDateControl11.DefaultValue = new System.DateTime(((long)(0)));
            this.xtrDateControl11.FillSPName = StringTable.StringTable.GetString2(1237656);
            this.xtrDateControl11.InfoData = "";
            this.xtrDateControl11.Location = new System.Drawing.Point(14, 82);
            this.xtrDateControl11.MinimumSize = new System.Drawing.Size(50, 21);
            this.xtrDateControl11.Name = "xtrDateControl11";
            this.xtrDateControl11.Size = new System.Drawing.Size(115, 21);
            this.xtrDateControl11.TabIndex = 0;
            this.xtrDateControl11.Text = StringTable.StringTable.GetString2(1237732);
            this.xtrDateControl11.TextBoxWidth = 109;
            this.xtrDateControl11.Value = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.xtrDateControl11.Word = "";
            // 
            // xtrDateControl12
            // 
            this.xtrDateControl12.AllowNullValues = true;
            this.xtrDateControl12.DateFormat = DateFormats.MinusShort;
            this.xtrDateControl12.DateType = IDateType.Miladi;
            this.xtrDateControl12.DateValue = 41418;
            this.xtrDateControl12.DefaultValue = new System.DateTime(((long)(0)));
            this.xtrDateControl12.FillSPName = StringTable.StringTable.GetString2(1237752);
            this.xtrDateControl12.InfoData = "";
            this.xtrDateControl12.Location = new System.Drawing.Point(14, 38);
            this.xtrDateControl12.MinimumSize = new System.Drawing.Size(50, 21);
            this.xtrDateControl12.Name = "xtrDateControl12";
            this.xtrDateControl12.Size = new System.Drawing.Size(115, 21);
            this.xtrDateControl12.TabIndex = 0;
            this.xtrDateControl12.Text = StringTable.StringTable.GetString2(1237842);
            this.xtrDateControl12.TextBoxWidth = 109;
            this.xtrDateControl12.Value = new System.DateTime(2013, 5, 26, 0, 0, 0, 0);
            this.xtrDateControl12.Word = "";
            // 
            // selectAllCheckBox
            // 
            this.selectAllCheckBox.Checked = true;
            this.selectAllCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.selectAllCheckBox.FillSPName = StringTable.StringTable.GetString2(1237864);
            this.selectAllCheckBox.Location = new System.Drawing.Point(156, 11);
            this.selectAllCheckBox.Name = "xtrCheckBox2";
            this.selectAllCheckBox.Size = new System.Drawing.Size(139, 23);
            this.selectAllCheckBox.TabIndex = 19;
            this.selectAllCheckBox.Text = "رکوردها به صورت زنده";
            this.selectAllCheckBox.Word = "رکوردها به صورت زنده";
            this.selectAllCheckBox.CheckedChanged += new System.EventHandler(this.OnSelectAllClick);
            // 
            // selectNoneCheckBox
            // 
            this.selectNoneCheckBox.Checked = true;
            this.selectNoneCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.selectNoneCheckBox.FillSPName = StringTable.StringTable.GetString2(1238000);
            this.selectNoneCheckBox.Location = new System.Drawing.Point(378, 11);
            this.selectNoneCheckBox.Name = "xtrCheckBox1";
            this.selectNoneCheckBox.Size = new System.Drawing.Size(139, 23);
            this.selectNoneCheckBox.TabIndex = 19;
            this.selectNoneCheckBox.Text = "ذخیره تمامی رکوردها";
            this.selectNoneCheckBox.Word = "ذخیره تمامی رکوردها";
            this.selectNoneCheckBox.CheckedChanged += new System.EventHandler(this.OnSelectNoneClick);
            // 
            // logoControl1
            // 
            this.logoControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | (System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right))));
            this.logoControl1.Location = new System.Drawing.Point(157, 96);
            this.logoControl1.Name = "logoControl1";
            this.logoControl1.Size = new System.Drawing.Size(415, 254);
            this.logoControl1.TabIndex = 20;
            this.logoControl1.UseZIndex = false;
            // 
            // FrmExportData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.selectNoneCheckBox);
            this.Controls.Add(this.selectAllCheckBox);
            this.Controls.Add(this.optionsGroupBox2);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.optionsGroupBox);
            this.Controls.Add(this.obdavoGroupBox1);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.choiceList);
            this.Controls.Add(this.logoControl1);
            this.Name = "FrmExportData";
            this.Text = "انتخاب فیلد های نمایش داده شده";
            this.Word = "انتخاب فیلد های نمایش داده شده";
            this.FormLoaded += new System.EventHandler(this.OnFormLoad2);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.billsGrid)).EndInit();
            this.obdavoGroupBox1.ResumeLayout(false);
            this.optionsGroupBox.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bondsGrid)).EndInit();
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            this.optionsGroupBox2.ResumeLayout(false);
            this.optionsGroupBox2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
