using Dalratra.Classes;
namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm
    {
        private void InitializeComponent()
        {
            this.ImportButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.CancelButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.LeftDataText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.RightDataText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.BrowseButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.ConfirmButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.grid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.cellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.columnHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.altCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.loadingProgressBar = new Dalratra.Controls.Ribbon.ObdavoProgressBar();
            this.optionsListView = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.SuspendLayout();
            //
            // ImportButton
            //
            this.ImportButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ImportButton.Guid = "00000000-0000-0000-0000-000000000001";
            this.ImportButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ImportButton.Location = new System.Drawing.Point(89, 523);
            this.ImportButton.MyCommand = FormCommand.None;
            this.ImportButton.Name = "BtnSave";
            this.ImportButton.Size = new System.Drawing.Size(139, 30);
            this.ImportButton.TabIndex = 12;
            this.ImportButton.Text = "Жазу / OK";
            this.ImportButton.Word = "Жазу / OK";
            //
            // CancelButton
            //
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CancelButton.Guid = "00000000-0000-0000-0000-000000000002";
            this.CancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CancelButton.Location = new System.Drawing.Point(237, 523);
            this.CancelButton.MyCommand = FormCommand.CloseForm;
            this.CancelButton.Name = "BtnCancel";
            this.CancelButton.Size = new System.Drawing.Size(139, 30);
            this.CancelButton.TabIndex = 13;
            this.CancelButton.Text = "Артқа";
            this.CancelButton.Word = "Артқа";
            //
            // LeftDataText
            //
            this.LeftDataText.CharsList = "";
            this.LeftDataText.ClearOnNew = true;
            this.LeftDataText.Guid = "00000000-0000-0000-0000-000000000003";
            this.LeftDataText.IsNeeded = false;
            this.LeftDataText.IsUnique = false;
            this.LeftDataText.LabelText = "";
            this.LeftDataText.LabelWord = "XtrTxtDataBase";
            this.LeftDataText.Location = new System.Drawing.Point(10, 9);
            this.LeftDataText.MaxLength = 256;
            this.LeftDataText.Name = "XtrTxtDataBase";
            this.LeftDataText.RelatedLabel = null;
            this.LeftDataText.ReserveWord = "";
            this.LeftDataText.SaveInField = "";
            this.LeftDataText.Size = new System.Drawing.Size(215, 21);
            this.LeftDataText.TabIndex = 14;
            this.LeftDataText.TextWidth = 164;
            this.LeftDataText.ValueEquation = "";
            this.LeftDataText.Word = "XtrTxtDataBase";
            this.LeftDataText.Click += new System.EventHandler(this.OnGuideNameChanged);
            //
            // RightDataText
            //
            this.RightDataText.CharsList = "";
            this.RightDataText.ClearOnNew = true;
            this.RightDataText.Guid = "00000000-0000-0000-0000-000000000004";
            this.RightDataText.IsNeeded = false;
            this.RightDataText.IsUnique = false;
            this.RightDataText.LabelText = "";
            this.RightDataText.LabelWord = "XtrTxtImportBase";
            this.RightDataText.Location = new System.Drawing.Point(300, 9);
            this.RightDataText.MaxLength = 256;
            this.RightDataText.Name = "XtrTxtImportBase";
            this.RightDataText.ReadOnly = true;
            this.RightDataText.RelatedLabel = null;
            this.RightDataText.ReserveWord = "";
            this.RightDataText.SaveInField = "";
            this.RightDataText.Size = new System.Drawing.Size(286, 21);
            this.RightDataText.TabIndex = 14;
            this.RightDataText.TextWidth = 235;
            this.RightDataText.ValueEquation = "";
            this.RightDataText.Word = "XtrTxtImportBase";
            //
            // BrowseButton
            //
            this.BrowseButton.Guid = "00000000-0000-0000-0000-000000000005";
            this.BrowseButton.Location = new System.Drawing.Point(587, 9);
            this.BrowseButton.MyCommand = FormCommand.None;
            this.BrowseButton.Name = "BtnDatBaTest";
            this.BrowseButton.Size = new System.Drawing.Size(96, 21);
            this.BrowseButton.TabIndex = 15;
            this.BrowseButton.Text = "Test";
            this.BrowseButton.Word = "Test";
            this.BrowseButton.Click += new System.EventHandler(this.OnBrowseClick);
            //
            // ConfirmButton
            //
            this.ConfirmButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ConfirmButton.Guid = "00000000-0000-0000-0000-000000000006";
            this.ConfirmButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ConfirmButton.Location = new System.Drawing.Point(385, 523);
            this.ConfirmButton.MyCommand = FormCommand.None;
            this.ConfirmButton.Name = "BtnStart";
            this.ConfirmButton.Size = new System.Drawing.Size(139, 30);
            this.ConfirmButton.TabIndex = 16;
            this.ConfirmButton.Text = "Іске қосу";
            this.ConfirmButton.Word = "Іске қосу";
            this.ConfirmButton.Click += new System.EventHandler(this.RunDataImport);
            //
            // grid
            //
            this.grid.AllowUserToSortData = true;
            this.grid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.grid.DefaultCol.CellStyle = this.cellStyle;
            this.grid.DefaultCol.ColHdrStyle = this.columnHeaderStyle;
            this.grid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grid.Header.Height = 19;
            this.grid.Location = new System.Drawing.Point(10, 38);
            this.grid.Name = "XGrdImport";
            this.grid.RowTextCol.CellStyle = this.altCellStyle;
            this.grid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.grid.Size = new System.Drawing.Size(516, 457);
            this.grid.TabIndex = 17;
            this.grid.TreeCol = null;
            this.grid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grid.UseProgramStyle = true;
            this.grid.WindowKey = "";
            this.grid.Word = "";
            //
            // loadingProgressBar
            //
            this.loadingProgressBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.loadingProgressBar.BarWidth = 516;
            this.loadingProgressBar.Guid = "00000000-0000-0000-0000-000000000007";
            this.loadingProgressBar.Location = new System.Drawing.Point(10, 500);
            this.loadingProgressBar.Name = "Ptb";
            this.loadingProgressBar.Size = new System.Drawing.Size(516, 17);
            this.loadingProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.loadingProgressBar.TabIndex = 18;
            this.loadingProgressBar.Text = "";
            this.loadingProgressBar.Visible = false;
            //
            // optionsListView
            //
            this.optionsListView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionsListView.CheckBoxes = true;
            this.optionsListView.DefaultValue = new string[0];
            this.optionsListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.optionsListView.Location = new System.Drawing.Point(532, 38);
            this.optionsListView.Name = "XTrkSources";
            this.optionsListView.OwnerDraw = true;
            this.optionsListView.SaveInField = "";
            this.optionsListView.Size = new System.Drawing.Size(245, 515);
            this.optionsListView.TabIndex = 19;
            this.optionsListView.UseCompatibleStateImageBehavior = false;
            this.optionsListView.Value = "";
            this.optionsListView.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.optionsListView.View = System.Windows.Forms.View.Details;
            //
            // FrmImportData
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.grid);
            this.Controls.Add(this.ConfirmButton);
            this.Controls.Add(this.loadingProgressBar);
            this.Controls.Add(this.BrowseButton);
            this.Controls.Add(this.LeftDataText);
            this.Controls.Add(this.RightDataText);
            this.Controls.Add(this.ImportButton);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.optionsListView);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrmImportData";
            this.Text = "FrmImportData";
            this.Word = "FrmImportData";
            this.FormLoaded += new System.EventHandler(this.OnFormShown);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
