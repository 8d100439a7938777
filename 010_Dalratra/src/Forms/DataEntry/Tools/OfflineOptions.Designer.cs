namespace Dalratra.Forms.DataEntry.Tools
{
  partial class OfflineOptions
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OfflineOptions));
      this.OfflineWindowsDesc = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
      this.HintGeneral = new Dalratra.Controls.Ribbon.ObdavoLabel();
      this.UploadFile = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
      this.obdavoNavigationBar1 = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
      this.separator2 = new Elegant.Ui.Separator();
      this.TgGeneral = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
      this.GrGeneral = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
      this.Separator8 = new Elegant.Ui.Separator();
      this.TgSaveOptions = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
      this.GrSaveOptions = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
      this.SaveOptionsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
      this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.SppAccounts = new Elegant.Ui.Separator();
      this.TrSaveOptions = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
      this.GrReadOptions = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
      this.ReadOptionsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
      this.separator1 = new Elegant.Ui.Separator();
      this.obdavoToggleButton1 = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
      this.GrAPI = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
      this.APIOptionsGrid = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
      this.iGCellStyle3 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.iGColHdrStyle2 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
      this.iGCellStyle4 = new TenTec.Windows.iGridLib.iGCellStyle(true);
      this.APIUpload = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
      this.separator3 = new Elegant.Ui.Separator();
      ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
      this.obdavoNavigationBar1.SuspendLayout();
      this.GrGeneral.SuspendLayout();
      this.GrSaveOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.SaveOptionsGrid)).BeginInit();
      this.GrReadOptions.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.ReadOptionsGrid)).BeginInit();
      this.GrAPI.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.APIOptionsGrid)).BeginInit();
      this.SuspendLayout();
      // 
      // OfflineWindowsDesc
      // 
      this.OfflineWindowsDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.OfflineWindowsDesc.Enabled = false;
      this.OfflineWindowsDesc.Id = "3f1c2a6e-8b4d-4e7a-9c10-5d2e7b8a4f01";
      this.OfflineWindowsDesc.Location = new System.Drawing.Point(274, 372);
      this.OfflineWindowsDesc.MyCommand = Dalratra.Classes.FormCommand.None;
      this.OfflineWindowsDesc.Name = "OfflineWindowsDesc";
      this.OfflineWindowsDesc.Size = new System.Drawing.Size(137, 30);
      this.OfflineWindowsDesc.TabIndex = 3;
      this.OfflineWindowsDesc.Text = "POfflineWodowsDesc";
      this.OfflineWindowsDesc.Word = "POfflineWodowsDesc";
      this.OfflineWindowsDesc.Click += new System.EventHandler(this.OfflineWindowsDesc_Click);
      // 
      // HintGeneral
      // 
      this.HintGeneral.Id = "a7d9e0b2-41c6-4f8e-b3a5-2c9d1e6f7a02";
      this.HintGeneral.Location = new System.Drawing.Point(12, 16);
      this.HintGeneral.Name = "HintGeneral";
      this.HintGeneral.Size = new System.Drawing.Size(401, 99);
      this.HintGeneral.TabIndex = 4;
      this.HintGeneral.Word = "";
      // 
      // UploadFile
      // 
      this.UploadFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.UploadFile.Id = "c2e4f6a8-1b3d-4c5e-8f7a-9b0c1d2e3f03";
      this.UploadFile.Location = new System.Drawing.Point(321, 317);
      this.UploadFile.MyCommand = Dalratra.Classes.FormCommand.None;
      this.UploadFile.Name = "UploadFile";
      this.UploadFile.Size = new System.Drawing.Size(190, 30);
      this.UploadFile.TabIndex = 3;
      this.UploadFile.Text = "UploadFile";
      this.UploadFile.Word = "UploadFile";
      this.UploadFile.Click += new System.EventHandler(this.UploadFile_Click);
      // 
      // obdavoNavigationBar1
      // 
      this.obdavoNavigationBar1.Controls.Add(this.separator2);
      this.obdavoNavigationBar1.Controls.Add(this.TgGeneral);
      this.obdavoNavigationBar1.Controls.Add(this.Separator8);
      this.obdavoNavigationBar1.Controls.Add(this.TgSaveOptions);
      this.obdavoNavigationBar1.Controls.Add(this.SppAccounts);
      this.obdavoNavigationBar1.Controls.Add(this.TrSaveOptions);
      this.obdavoNavigationBar1.Controls.Add(this.separator1);
      this.obdavoNavigationBar1.Controls.Add(this.obdavoToggleButton1);
      this.obdavoNavigationBar1.Controls.Add(this.separator3);
      this.obdavoNavigationBar1.Id = "5b7d9f1a-2c4e-4a6b-8d0f-1e3a5c7b9d04";
      this.obdavoNavigationBar1.Location = new System.Drawing.Point(8, 8);
      this.obdavoNavigationBar1.Name = "obdavoNavigationBar1";
      this.obdavoNavigationBar1.Size = new System.Drawing.Size(143, 394);
      this.obdavoNavigationBar1.TabIndex = 33;
      this.obdavoNavigationBar1.Text = "obdavoNavigationBar1";
      // 
      // separator2
      // 
      this.separator2.Id = "e8f0a2c4-6d8e-4b0a-9c2e-4f6a8b0c2d05";
      this.separator2.Location = new System.Drawing.Point(2, 2);
      this.separator2.Name = "separator2";
      this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Vertical;
      this.separator2.Size = new System.Drawing.Size(139, 5);
      this.separator2.TabIndex = 8;
      // 
      // TgGeneral
      // 
      this.TgGeneral.Id = "1a3c5e7f-9b1d-4e3f-a5b7-c9d1e3f5a706";
      this.TgGeneral.Location = new System.Drawing.Point(2, 9);
      this.TgGeneral.MyGroupBox = this.GrGeneral;
      this.TgGeneral.Name = "TgGeneral";
      this.TgGeneral.Pressed = true;
      this.TgGeneral.Size = new System.Drawing.Size(139, 28);
      this.TgGeneral.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("TgGeneral.CollectionImage"))))});
      this.TgGeneral.TabIndex = 0;
      this.TgGeneral.Text = "TgGeneral";
      this.TgGeneral.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.TgGeneral.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.TgGeneral.Word = "TgGeneral";
      // 
      // GrGeneral
      // 
      this.GrGeneral.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.GrGeneral.Controls.Add(this.HintGeneral);
      this.GrGeneral.Controls.Add(this.UploadFile);
      this.GrGeneral.Location = new System.Drawing.Point(155, 4);
      this.GrGeneral.Name = "GrGeneral";
      this.GrGeneral.RelatedControl = null;
      this.GrGeneral.ReplasmentLabel = "";
      this.GrGeneral.Size = new System.Drawing.Size(524, 363);
      this.GrGeneral.TabIndex = 34;
      this.GrGeneral.TabStop = false;
      this.GrGeneral.Word = "";
      // 
      // Separator8
      // 
      this.Separator8.Id = "7c9e1a3b-5d7f-4a9b-b1c3-d5e7f9a1b307";
      this.Separator8.Location = new System.Drawing.Point(2, 39);
      this.Separator8.Name = "Separator8";
      this.Separator8.Orientation = Elegant.Ui.SeparatorOrientation.Vertical;
      this.Separator8.Size = new System.Drawing.Size(139, 5);
      this.Separator8.TabIndex = 2;
      // 
      // TgSaveOptions
      // 
      this.TgSaveOptions.Id = "9e1a3c5d-7f9b-4c1d-a3e5-f7b9c1d3e508";
      this.TgSaveOptions.Location = new System.Drawing.Point(2, 46);
      this.TgSaveOptions.MyGroupBox = this.GrSaveOptions;
      this.TgSaveOptions.Name = "TgSaveOptions";
      this.TgSaveOptions.Size = new System.Drawing.Size(139, 28);
      this.TgSaveOptions.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("TgSaveOptions.CollectionImage"))))});
      this.TgSaveOptions.TabIndex = 1;
      this.TgSaveOptions.Text = "TgSaveOptions";
      this.TgSaveOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.TgSaveOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.TgSaveOptions.Word = "TgSaveOptions";
      // 
      // GrSaveOptions
      // 
      this.GrSaveOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.GrSaveOptions.Controls.Add(this.SaveOptionsGrid);
      this.GrSaveOptions.Location = new System.Drawing.Point(155, 4);
      this.GrSaveOptions.Name = "GrSaveOptions";
      this.GrSaveOptions.RelatedControl = null;
      this.GrSaveOptions.ReplasmentLabel = "";
      this.GrSaveOptions.Size = new System.Drawing.Size(524, 363);
      this.GrSaveOptions.TabIndex = 36;
      this.GrSaveOptions.TabStop = false;
      this.GrSaveOptions.Text = "TgSaveOptions";
      this.GrSaveOptions.Visible = false;
      this.GrSaveOptions.Word = "TgSaveOptions";
      // 
      // SaveOptionsGrid
      // 
      this.SaveOptionsGrid.AfectRowSaveEvent = false;
      this.SaveOptionsGrid.AllowAddRows = true;
      this.SaveOptionsGrid.AllowDeleteRows = true;
      this.SaveOptionsGrid.AllowUserToSortData = true;
      this.SaveOptionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.SaveOptionsGrid.AutoLoadData = true;
      this.SaveOptionsGrid.AutoSaveData = true;
      this.SaveOptionsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
      this.SaveOptionsGrid.ClearOnNew = true;
      this.SaveOptionsGrid.CurrencyField = "";
      this.SaveOptionsGrid.CustomShowSource = "";
      this.SaveOptionsGrid.DefaultCol.CellStyle = this.iGCellStyle1;
      this.SaveOptionsGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
      this.SaveOptionsGrid.Header.Height = 19;
      this.SaveOptionsGrid.IsNeeded = true;
      this.SaveOptionsGrid.Location = new System.Drawing.Point(7, 20);
      this.SaveOptionsGrid.MainField = "";
      this.SaveOptionsGrid.MinRowsCount = 0;
      this.SaveOptionsGrid.Name = "SaveOptionsGrid";
      this.SaveOptionsGrid.NeedToSetChange = true;
      this.SaveOptionsGrid.ReadOnly = false;
      this.SaveOptionsGrid.RecordGuideField = "";
      this.SaveOptionsGrid.RowTextCol.CellStyle = this.iGCellStyle2;
      this.SaveOptionsGrid.SaveinTable = "";
      this.SaveOptionsGrid.ShowNumbers = true;
      this.SaveOptionsGrid.Size = new System.Drawing.Size(510, 334);
      this.SaveOptionsGrid.TabIndex = 0;
      this.SaveOptionsGrid.TypeinForm = null;
      this.SaveOptionsGrid.UseProgramStyle = true;
      this.SaveOptionsGrid.WindowKey = "";
      this.SaveOptionsGrid.Word = "";
      // 
      // SppAccounts
      // 
      this.SppAccounts.Id = "2d4f6b8c-0e2a-4d4f-86a8-b0c2d4e6f809";
      this.SppAccounts.Location = new System.Drawing.Point(2, 76);
      this.SppAccounts.Name = "SppAccounts";
      this.SppAccounts.Orientation = Elegant.Ui.SeparatorOrientation.Vertical;
      this.SppAccounts.Size = new System.Drawing.Size(139, 5);
      this.SppAccounts.TabIndex = 9;
      // 
      // TrSaveOptions
      // 
      this.TrSaveOptions.Id = "4f6b8d0e-2a4c-4f6b-98c0-d2e4f6a8b010";
      this.TrSaveOptions.Location = new System.Drawing.Point(2, 83);
      this.TrSaveOptions.MyGroupBox = this.GrReadOptions;
      this.TrSaveOptions.Name = "TrSaveOptions";
      this.TrSaveOptions.Size = new System.Drawing.Size(139, 28);
      this.TrSaveOptions.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("TgReadOptions.CollectionImage"))))});
      this.TrSaveOptions.TabIndex = 10;
      this.TrSaveOptions.Text = "TgReadOptions";
      this.TrSaveOptions.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.TrSaveOptions.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.TrSaveOptions.Word = "TgReadOptions";
      // 
      // GrReadOptions
      // 
      this.GrReadOptions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.GrReadOptions.Controls.Add(this.ReadOptionsGrid);
      this.GrReadOptions.Location = new System.Drawing.Point(155, 4);
      this.GrReadOptions.Name = "GrReadOptions";
      this.GrReadOptions.RelatedControl = null;
      this.GrReadOptions.ReplasmentLabel = "";
      this.GrReadOptions.Size = new System.Drawing.Size(524, 363);
      this.GrReadOptions.TabIndex = 35;
      this.GrReadOptions.TabStop = false;
      this.GrReadOptions.Text = "TgReadOptions";
      this.GrReadOptions.Visible = false;
      this.GrReadOptions.Word = "TgReadOptions";
      // 
      // ReadOptionsGrid
      // 
      this.ReadOptionsGrid.AfectRowSaveEvent = false;
      this.ReadOptionsGrid.AllowAddRows = true;
      this.ReadOptionsGrid.AllowDeleteRows = true;
      this.ReadOptionsGrid.AllowUserToSortData = true;
      this.ReadOptionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.ReadOptionsGrid.AutoLoadData = true;
      this.ReadOptionsGrid.AutoSaveData = true;
      this.ReadOptionsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
      this.ReadOptionsGrid.ClearOnNew = true;
      this.ReadOptionsGrid.CurrencyField = "";
      this.ReadOptionsGrid.CustomShowSource = "";
      this.ReadOptionsGrid.DefaultCol.CellStyle = this.iGCellStyle1;
      this.ReadOptionsGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
      this.ReadOptionsGrid.Header.Height = 19;
      this.ReadOptionsGrid.IsNeeded = true;
      this.ReadOptionsGrid.Location = new System.Drawing.Point(7, 20);
      this.ReadOptionsGrid.MainField = "";
      this.ReadOptionsGrid.MinRowsCount = 0;
      this.ReadOptionsGrid.Name = "ReadOptionsGrid";
      this.ReadOptionsGrid.NeedToSetChange = true;
      this.ReadOptionsGrid.ReadOnly = false;
      this.ReadOptionsGrid.RecordGuideField = "";
      this.ReadOptionsGrid.RowTextCol.CellStyle = this.iGCellStyle2;
      this.ReadOptionsGrid.SaveinTable = "";
      this.ReadOptionsGrid.ShowNumbers = true;
      this.ReadOptionsGrid.Size = new System.Drawing.Size(510, 334);
      this.ReadOptionsGrid.TabIndex = 1;
      this.ReadOptionsGrid.TypeinForm = null;
      this.ReadOptionsGrid.UseProgramStyle = true;
      this.ReadOptionsGrid.WindowKey = "";
      this.ReadOptionsGrid.Word = "";
      // 
      // separator1
      // 
      this.separator1.Id = "6b8d0f2a-4c6e-4b8d-a0e2-f4a6b8c0d211";
      this.separator1.Location = new System.Drawing.Point(2, 113);
      this.separator1.Name = "separator1";
      this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Vertical;
      this.separator1.Size = new System.Drawing.Size(139, 5);
      this.separator1.TabIndex = 11;
      // 
      // obdavoToggleButton1
      // 
      this.obdavoToggleButton1.Id = "8d0f2b4c-6e8a-4d0f-b2a4-c6e8a0b2d412";
      this.obdavoToggleButton1.Location = new System.Drawing.Point(2, 120);
      this.obdavoToggleButton1.MyGroupBox = this.GrAPI;
      this.obdavoToggleButton1.Name = "obdavoToggleButton1";
      this.obdavoToggleButton1.Size = new System.Drawing.Size(139, 28);
      this.obdavoToggleButton1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal", ((System.Drawing.Image)(resources.GetObject("obdavoToggleButton1.CollectionImage"))))});
      this.obdavoToggleButton1.TabIndex = 12;
      this.obdavoToggleButton1.Text = "obdavoToggleButton1";
      this.obdavoToggleButton1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.obdavoToggleButton1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
      this.obdavoToggleButton1.Word = "obdavoToggleButton1";
      // 
      // GrAPI
      // 
      this.GrAPI.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.GrAPI.Controls.Add(this.APIOptionsGrid);
      this.GrAPI.Controls.Add(this.APIUpload);
      this.GrAPI.Location = new System.Drawing.Point(155, 4);
      this.GrAPI.Name = "GrAPI";
      this.GrAPI.RelatedControl = null;
      this.GrAPI.ReplasmentLabel = "";
      this.GrAPI.Size = new System.Drawing.Size(524, 363);
      this.GrAPI.TabIndex = 37;
      this.GrAPI.TabStop = false;
      this.GrAPI.Visible = false;
      this.GrAPI.Word = "";
      // 
      // APIOptionsGrid
      // 
      this.APIOptionsGrid.AfectRowSaveEvent = false;
      this.APIOptionsGrid.AllowAddRows = true;
      this.APIOptionsGrid.AllowDeleteRows = true;
      this.APIOptionsGrid.AllowUserToSortData = true;
      this.APIOptionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.APIOptionsGrid.AutoLoadData = true;
      this.APIOptionsGrid.AutoSaveData = true;
      this.APIOptionsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
      this.APIOptionsGrid.ClearOnNew = true;
      this.APIOptionsGrid.CurrencyField = "";
      this.APIOptionsGrid.CustomShowSource = "";
      this.APIOptionsGrid.DefaultCol.CellStyle = this.iGCellStyle3;
      this.APIOptionsGrid.DefaultCol.ColHdrStyle = this.iGColHdrStyle2;
      this.APIOptionsGrid.Header.Height = 19;
      this.APIOptionsGrid.IsNeeded = true;
      this.APIOptionsGrid.Location = new System.Drawing.Point(6, 16);
      this.APIOptionsGrid.MainField = "";
      this.APIOptionsGrid.MinRowsCount = 0;
      this.APIOptionsGrid.Name = "APIOptionsGrid";
      this.APIOptionsGrid.NeedToSetChange = true;
      this.APIOptionsGrid.ReadOnly = false;
      this.APIOptionsGrid.RecordGuideField = "";
      this.APIOptionsGrid.RowTextCol.CellStyle = this.iGCellStyle4;
      this.APIOptionsGrid.SaveinTable = "";
      this.APIOptionsGrid.ShowNumbers = true;
      this.APIOptionsGrid.Size = new System.Drawing.Size(512, 298);
      this.APIOptionsGrid.TabIndex = 0;
      this.APIOptionsGrid.TypeinForm = null;
      this.APIOptionsGrid.UseProgramStyle = true;
      this.APIOptionsGrid.WindowKey = "";
      this.APIOptionsGrid.Word = "";
      // 
      // APIUpload
      // 
      this.APIUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.APIUpload.Id = "0f2b4d6e-8a0c-4f2b-94c6-e8a0b2d4f613";
      this.APIUpload.Location = new System.Drawing.Point(374, 324);
      this.APIUpload.MyCommand = Dalratra.Classes.FormCommand.None;
      this.APIUpload.Name = "APIUpload";
      this.APIUpload.Size = new System.Drawing.Size(137, 30);
      this.APIUpload.TabIndex = 3;
      this.APIUpload.Text = "APIUpload";
      this.APIUpload.Word = "APIUpload";
      this.APIUpload.Click += new System.EventHandler(this.APIUpload_Click);
      // 
      // separator3
      // 
      this.separator3.Id = "b4d6f8a0-2c4e-4b6d-88f0-a2c4e6b8d014";
      this.separator3.Location = new System.Drawing.Point(2, 150);
      this.separator3.Name = "separator3";
      this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Vertical;
      this.separator3.Size = new System.Drawing.Size(139, 5);
      this.separator3.TabIndex = 13;
      // 
      // OfflineOptions
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(684, 411);
      this.Controls.Add(this.obdavoNavigationBar1);
      this.Controls.Add(this.OfflineWindowsDesc);
      this.Controls.Add(this.GrGeneral);
      this.Controls.Add(this.GrSaveOptions);
      this.Controls.Add(this.GrReadOptions);
      this.Controls.Add(this.GrAPI);
      this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
      this.Name = "OfflineOptions";
      this.Text = "OfflineOptions";
      this.Word = "OfflineOptions";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OfflineOptions_FormClosed);
      this.FormWillBeLoad += new System.EventHandler(this.OfflineOptions_FormWillBeLoad);
      this.Accepted += new System.ComponentModel.CancelEventHandler(this.OfflineOptions_Accepted);
      this.FormLoaded += new System.EventHandler(this.OfflineOptions_FormLoaded);
      this.Controls.SetChildIndex(this.GrAPI, 0);
      this.Controls.SetChildIndex(this.GrReadOptions, 0);
      this.Controls.SetChildIndex(this.GrSaveOptions, 0);
      this.Controls.SetChildIndex(this.GrGeneral, 0);
      this.Controls.SetChildIndex(this.OfflineWindowsDesc, 0);
      this.Controls.SetChildIndex(this.obdavoNavigationBar1, 0);
      ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
      this.obdavoNavigationBar1.ResumeLayout(false);
      this.obdavoNavigationBar1.PerformLayout();
      this.GrGeneral.ResumeLayout(false);
      this.GrGeneral.PerformLayout();
      this.GrSaveOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.SaveOptionsGrid)).EndInit();
      this.GrReadOptions.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.ReadOptionsGrid)).EndInit();
      this.GrAPI.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.APIOptionsGrid)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton OfflineWindowsDesc;
    private Dalratra.Controls.Ribbon.ObdavoLabel HintGeneral;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton UploadFile;
    private Dalratra.Controls.Ribbon.ObdavoNavigationBar obdavoNavigationBar1;
    private Elegant.Ui.Separator separator2;
    private Dalratra.Controls.Ribbon.ObdavoToggleButton TgGeneral;
    private Elegant.Ui.Separator Separator8;
    public Dalratra.Controls.Ribbon.ObdavoToggleButton TgSaveOptions;
    public Elegant.Ui.Separator SppAccounts;
    public Dalratra.Controls.Ribbon.ObdavoGroupBox GrGeneral;
    public Dalratra.Controls.Ribbon.ObdavoToggleButton TrSaveOptions;
    public Elegant.Ui.Separator separator1;
    public Dalratra.Controls.Ribbon.ObdavoGroupBox GrReadOptions;
    public Dalratra.Controls.Ribbon.ObdavoGroupBox GrSaveOptions;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid SaveOptionsGrid;
    private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
    private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
    private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid ReadOptionsGrid;
    public Dalratra.Controls.Ribbon.ObdavoToggleButton obdavoToggleButton1;
    public Elegant.Ui.Separator separator3;
    public Dalratra.Controls.Ribbon.ObdavoGroupBox GrAPI;
    private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid APIOptionsGrid;
    private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle3;
    private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle2;
    private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle4;
    private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton APIUpload;

  }
}
