/*
 * Builds a search form with a query box, result grid, checkboxes and popup filter lists.
 */
namespace Dalratra.Forms.Tools
{
    public partial class FormSearcher : Dalratra.Controls.Forms.XtrForm
    {
        /// <summary>
        /// Initialization and layout stay suspended until all controls are configured.
        /// </summary>
        private void InitializeComponent()
        {
            this.TxSrh = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.resultGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.resultGridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.resultGridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.resultGridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.chkTaskOrders = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.chkOrderCards = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.chkContracts = new Dalratra.Controls.Ribbon.XtrCheckBox();
            this.btnPreview = new Elegant.Ui.Button();
            this.ddbFilter1 = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.popupFilter1 = new Elegant.Ui.PopupMenu();
            this.lstFilter1 = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.ddbFilter2 = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.popupFilter2 = new Elegant.Ui.PopupMenu();
            this.lstFilter2 = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.ddbFilter3 = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.popupFilter3 = new Elegant.Ui.PopupMenu();
            this.lstFilter3 = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.cmbSelection = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.btnSelectionList = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.chkIncludeDescription = new Dalratra.Controls.Ribbon.XtrCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFilter1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFilter2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFilter3)).BeginInit();
            this.SuspendLayout();
            // 
            // TxSrh
            // 
            this.TxSrh.ClearOnNew = true;
            this.TxSrh.Id = "0b6f3c2e-41d7-4a8e-9c15-7e2a90d4f101";
            this.TxSrh.IsNeeded = false;
            this.TxSrh.IsUnique = false;
            this.TxSrh.LabelText = "Search";
            this.TxSrh.Location = new System.Drawing.Point(10, 9);
            this.TxSrh.MaxLength = 256;
            this.TxSrh.Name = "TxSrh";
            this.TxSrh.RelatedLabel = null;
            this.TxSrh.ReserveWord = "";
            this.TxSrh.SaveInField = "";
            this.TxSrh.Size = new System.Drawing.Size(283, 21);
            this.TxSrh.TabIndex = 1;
            this.TxSrh.TextEditorWidth = 232;
            this.TxSrh.ValueEquation = "";
            this.TxSrh.Word = "Search";
            this.TxSrh.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnSearchKeyDown);
            // 
            // resultGrid
            // 
            this.resultGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.resultGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.resultGrid.DefaultCol.CellStyle = this.resultGridDefaultCellStyle;
            this.resultGrid.DefaultCol.ColHdrStyle = this.resultGridDefaultColHdrStyle;
            this.resultGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.resultGrid.FrozenArea.ColCount = 1;
            this.resultGrid.GroupBox.Visible = true;
            this.resultGrid.Header.Height = 20;
            this.resultGrid.Location = new System.Drawing.Point(5, 60);
            this.resultGrid.Name = "resultGrid";
            this.resultGrid.RowHeader.Width = 40;
            this.resultGrid.RowTextCol.CellStyle = this.resultGridRowTextColCellStyle;
            this.resultGrid.RowTextStartColNear = 1;
            this.resultGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.resultGrid.Size = new System.Drawing.Size(288, 195);
            this.resultGrid.TabIndex = 2;
            this.resultGrid.TreeCol = null;
            this.resultGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.resultGrid.UseProgramStyle = true;
            this.resultGrid.WindowKey = "";
            this.resultGrid.Word = "";
            // 
            // chkTaskOrders
            // 
            this.chkTaskOrders.Id = "7c1e5a94-2d36-4f0b-8a47-c3b8e1f06a02";
            this.chkTaskOrders.Location = new System.Drawing.Point(5, 33);
            this.chkTaskOrders.Name = "chkTaskOrders";
            this.chkTaskOrders.Size = new System.Drawing.Size(93, 24);
            this.chkTaskOrders.TabIndex = 8;
            this.chkTaskOrders.Text = "Task Orders";
            this.chkTaskOrders.Word = "Task Orders";
            this.chkTaskOrders.CheckedChanged += new System.EventHandler(this.TotalsCheckChanged);
            // 
            // chkOrderCards
            // 
            this.chkOrderCards.AutoSize = false;
            this.chkOrderCards.Id = "e4a9d071-6b52-4c3f-b1d8-2f70c9a53b03";
            this.chkOrderCards.Location = new System.Drawing.Point(98, 33);
            this.chkOrderCards.Name = "chkOrderCards";
            this.chkOrderCards.Size = new System.Drawing.Size(97, 24);
            this.chkOrderCards.TabIndex = 9;
            this.chkOrderCards.Text = "Order Cards";
            this.chkOrderCards.Word = "Order Cards";
            this.chkOrderCards.CheckedChanged += new System.EventHandler(this.LabelsCheckChanged);
            // 
            // chkContracts
            // 
            this.chkContracts.Checked = true;
            this.chkContracts.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkContracts.Id = "19f8b3d2-a7c4-4e61-9d05-8b6e2a4c7d04";
            this.chkContracts.Location = new System.Drawing.Point(198, 33);
            this.chkContracts.Name = "chkContracts";
            this.chkContracts.Size = new System.Drawing.Size(94, 24);
            this.chkContracts.TabIndex = 8;
            this.chkContracts.Text = "Contracts";
            this.chkContracts.Word = "Contracts";
            this.chkContracts.CheckedChanged += new System.EventHandler(this.TotalsCheckChanged);
            // 
            // btnPreview
            // 
            this.btnPreview.Id = "a35c7e18-9f04-4b2d-8e6a-5d1b3f9c0e05";
            this.btnPreview.Location = new System.Drawing.Point(301, 3);
            this.btnPreview.Name = "btnPreview";
            this.btnPreview.Size = new System.Drawing.Size(56, 54);
            this.btnPreview.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Preview)))});
            this.btnPreview.TabIndex = 10;
            this.btnPreview.Click += new System.EventHandler(this.SearchClicked);
            // 
            // ddbFilter1
            // 
            this.ddbFilter1.Id = "c8d2f6a3-1e75-4b90-a3c4-6f8e0d2b9a06";
            this.ddbFilter1.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic014)))});
            this.ddbFilter1.Location = new System.Drawing.Point(361, 3);
            this.ddbFilter1.Name = "ddbFilter1";
            this.ddbFilter1.PopupControl = this.popupFilter1;
            this.ddbFilter1.Size = new System.Drawing.Size(68, 54);
            this.ddbFilter1.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic014)))});
            this.ddbFilter1.TabIndex = 11;
            this.ddbFilter1.Word = "";
            // 
            // popupFilter1
            // 
            this.popupFilter1.ImageBoxMeasurementMode = Elegant.Ui.PopupMenuImageBoxMeasurementMode.None;
            this.popupFilter1.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lstFilter1});
            this.popupFilter1.PlacementArea = Elegant.Ui.PopupPlacementArea.WorkingArea;
            this.popupFilter1.PrimaryPlacementMode = Elegant.Ui.PopupPlacementMode.BelowRightAlign;
            this.popupFilter1.Size = new System.Drawing.Size(240, 200);
            // 
            // lstFilter1
            // 
            this.lstFilter1.CheckBoxes = true;
            this.lstFilter1.DefaultValue = new string[0];
            this.lstFilter1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFilter1.Location = new System.Drawing.Point(2, 2);
            this.lstFilter1.Margin = new System.Windows.Forms.Padding(0);
            this.lstFilter1.MinimumSize = new System.Drawing.Size(300, 200);
            this.lstFilter1.Name = "lstFilter1";
            this.lstFilter1.RightToLeftLayout = true;
            this.lstFilter1.SaveInField = "";
            this.lstFilter1.Size = new System.Drawing.Size(300, 200);
            this.lstFilter1.TabIndex = 2;
            this.lstFilter1.UseCompatibleStateImageBehavior = false;
            this.lstFilter1.Value = "";
            this.lstFilter1.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.lstFilter1.View = System.Windows.Forms.View.List;
            // 
            // ddbFilter2
            // 
            this.ddbFilter2.Id = "5e0b9c47-d318-4a6f-b2e9-0c7a4d8f1b07";
            this.ddbFilter2.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic011)))});
            this.ddbFilter2.Location = new System.Drawing.Point(681, 3);
            this.ddbFilter2.Name = "ddbFilter2";
            this.ddbFilter2.PopupControl = this.popupFilter2;
            this.ddbFilter2.Size = new System.Drawing.Size(68, 54);
            this.ddbFilter2.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic011)))});
            this.ddbFilter2.TabIndex = 12;
            this.ddbFilter2.Visible = false;
            this.ddbFilter2.Word = "";
            // 
            // popupFilter2
            // 
            this.popupFilter2.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lstFilter2});
            this.popupFilter2.PrimaryPlacementMode = Elegant.Ui.PopupPlacementMode.BelowRightAlign;
            this.popupFilter2.Size = new System.Drawing.Size(100, 100);
            // 
            // lstFilter2
            // 
            this.lstFilter2.CheckBoxes = true;
            this.lstFilter2.DefaultValue = new string[0];
            this.lstFilter2.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFilter2.Location = new System.Drawing.Point(2, 2);
            this.lstFilter2.Margin = new System.Windows.Forms.Padding(0);
            this.lstFilter2.MinimumSize = new System.Drawing.Size(300, 200);
            this.lstFilter2.Name = "lstFilter2";
            this.lstFilter2.RightToLeftLayout = true;
            this.lstFilter2.SaveInField = "";
            this.lstFilter2.Size = new System.Drawing.Size(300, 200);
            this.lstFilter2.TabIndex = 2;
            this.lstFilter2.UseCompatibleStateImageBehavior = false;
            this.lstFilter2.Value = "";
            this.lstFilter2.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.lstFilter2.View = System.Windows.Forms.View.List;
            // 
            // ddbFilter3
            // 
            this.ddbFilter3.Id = "b7a14e93-5c2f-4d08-9f61-3e9d7c0a2b08";
            this.ddbFilter3.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic011)))});
            this.ddbFilter3.Location = new System.Drawing.Point(433, 3);
            this.ddbFilter3.Name = "ddbFilter3";
            this.ddbFilter3.PopupControl = this.popupFilter3;
            this.ddbFilter3.Size = new System.Drawing.Size(68, 54);
            this.ddbFilter3.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Default", ((System.Drawing.Image)(Dalratra.Properties.Resources.Pic011)))});
            this.ddbFilter3.TabIndex = 13;
            this.ddbFilter3.Visible = false;
            this.ddbFilter3.Word = "";
            // 
            // popupFilter3
            // 
            this.popupFilter3.ImageBoxMeasurementMode = Elegant.Ui.PopupMenuImageBoxMeasurementMode.None;
            this.popupFilter3.Items.AddRange(new System.Windows.Forms.Control[] {
            this.lstFilter3});
            this.popupFilter3.PlacementArea = Elegant.Ui.PopupPlacementArea.WorkingArea;
            this.popupFilter3.PrimaryPlacementMode = Elegant.Ui.PopupPlacementMode.BelowRightAlign;
            this.popupFilter3.Size = new System.Drawing.Size(240, 200);
            // 
            // lstFilter3
            // 
            this.lstFilter3.CheckBoxes = true;
            this.lstFilter3.DefaultValue = new string[0];
            this.lstFilter3.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstFilter3.Location = new System.Drawing.Point(2, 2);
            this.lstFilter3.Margin = new System.Windows.Forms.Padding(0);
            this.lstFilter3.MinimumSize = new System.Drawing.Size(300, 200);
            this.lstFilter3.Name = "lstFilter3";
            this.lstFilter3.RightToLeftLayout = true;
            this.lstFilter3.SaveInField = "";
            this.lstFilter3.Size = new System.Drawing.Size(300, 200);
            this.lstFilter3.TabIndex = 2;
            this.lstFilter3.UseCompatibleStateImageBehavior = false;
            this.lstFilter3.Value = "";
            this.lstFilter3.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.lstFilter3.View = System.Windows.Forms.View.List;
            // 
            // cmbSelection
            // 
            this.cmbSelection.ClearOnNew = false;
            this.cmbSelection.DefaultValue = null;
            this.cmbSelection.DisplayMemberIsTerm = false;
            this.cmbSelection.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbSelection.Id = "3d6f0a25-8e91-4c7b-a4d3-9b2c5e7f0a09";
            this.cmbSelection.IsNeeded = false;
            this.cmbSelection.Location = new System.Drawing.Point(507, 35);
            this.cmbSelection.Name = "cmbSelection";
            this.cmbSelection.OrderField = "Order";
            this.cmbSelection.ReserveWord = "";
            this.cmbSelection.SaveInField = "";
            this.cmbSelection.SearchCondition = "";
            this.cmbSelection.Size = new System.Drawing.Size(168, 21);
            this.cmbSelection.Sorted = false;
            this.cmbSelection.SourceStatement = "";
            this.cmbSelection.TabIndex = 14;
            this.cmbSelection.TextEditorWidth = 149;
            this.cmbSelection.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbSelection.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.cmbSelection.Visible = false;
            this.cmbSelection.Word = "";
            // 
            // btnSelectionList
            // 
            this.btnSelectionList.Id = "f2c8e7b1-0a4d-4e36-8c9f-1d5b6a3e2c10";
            this.btnSelectionList.Location = new System.Drawing.Point(507, 3);
            this.btnSelectionList.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btnSelectionList.Name = "btnSelectionList";
            this.btnSelectionList.Size = new System.Drawing.Size(168, 27);
            this.btnSelectionList.TabIndex = 15;
            this.btnSelectionList.Text = "SelecitonList";
            this.btnSelectionList.Visible = false;
            this.btnSelectionList.Word = "SelecitonList";
            // 
            // chkIncludeDescription
            // 
            this.chkIncludeDescription.Id = "8a4b2d6c-e35f-4a17-b0c8-7f1e9d3a5b11";
            this.chkIncludeDescription.Location = new System.Drawing.Point(759, 3);
            this.chkIncludeDescription.Name = "chkIncludeDescription";
            this.chkIncludeDescription.Size = new System.Drawing.Size(194, 24);
            this.chkIncludeDescription.TabIndex = 8;
            this.chkIncludeDescription.Text = "IncludeDescription";
            this.chkIncludeDescription.Visible = false;
            this.chkIncludeDescription.Word = "IncludeDescription";
            this.chkIncludeDescription.CheckedChanged += new System.EventHandler(this.TotalsCheckChanged);
            // 
            // FormSearcher
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(298, 260);
            this.Controls.Add(this.btnSelectionList);
            this.Controls.Add(this.cmbSelection);
            this.Controls.Add(this.ddbFilter3);
            this.Controls.Add(this.ddbFilter1);
            this.Controls.Add(this.btnPreview);
            this.Controls.Add(this.ddbFilter2);
            this.Controls.Add(this.chkTaskOrders);
            this.Controls.Add(this.chkContracts);
            this.Controls.Add(this.chkIncludeDescription);
            this.Controls.Add(this.resultGrid);
            this.Controls.Add(this.chkOrderCards);
            this.Controls.Add(this.TxSrh);
            this.Name = "FormSearcher";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "FormSearcher";
            this.CustomizeStyleSaved += new System.EventHandler(this.SaveSelection);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
            this.Load += new System.EventHandler(this.LoadChoices);
            this.CustomizeStyleLoaded += new System.EventHandler(this.EmptyHandler);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resultGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFilter1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFilter2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupFilter3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
