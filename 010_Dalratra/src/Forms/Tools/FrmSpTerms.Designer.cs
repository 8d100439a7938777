using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.OleDb;


namespace Dalratra.Forms.Tools
{
    public partial class FrmSpTerms : Dalratra.Controls.Forms.XtrForm
    {
        #region Fields 

        private System.ComponentModel.IContainer components = null;

        private Dalratra.Controls.VSControls.StyledIconTreeView typesTree;
        private Dalratra.Controls.VSControls.ObdavoSplitContainer mainSplitContainer;
        private Dalratra.Controls.XtraControls.XtrGrid.xGrid termsGrid;
        private TenTec.Windows.iGridLib.iGCellStyle columnCellStyle;
        private TenTec.Windows.iGridLib.iGColHdrStyle columnHeaderStyle;
        private TenTec.Windows.iGridLib.iGCellStyle rowCellStyle;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText searchText;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton saveButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton cancelButton;
        private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton resetTermsButton;
        #endregion Fields 

        #region Methods 

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.typesTree = new Dalratra.Controls.VSControls.StyledIconTreeView();
            this.mainSplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.termsGrid = new Dalratra.Controls.XtraControls.XtrGrid.xGrid();
            this.columnCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.columnHeaderStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.rowCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.searchText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.saveButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.cancelButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.resetTermsButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            this.mainSplitContainer.Panel2.SuspendLayout();
            this.mainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.termsGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // typesTree
            // 
            this.typesTree.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.typesTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.typesTree.FullRowSelect = true;
            this.typesTree.HideSelection = false;
            this.typesTree.HotTracking = true;
            this.typesTree.ImageIndex = 0;
            this.typesTree.ImageSize = new System.Drawing.Size(36, 36);
            this.typesTree.Location = new System.Drawing.Point(0, 0);
            this.typesTree.Name = "typesTree";
            this.typesTree.SelectedImageIndex = 0;
            this.typesTree.ShowLines = false;
            this.typesTree.Size = new System.Drawing.Size(201, 276);
            this.typesTree.StyledColor = false;
            this.typesTree.TabIndex = 0;
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mainSplitContainer.BackColor = System.Drawing.Color.Transparent;
            this.mainSplitContainer.IsSplitterFixed = true;
            this.mainSplitContainer.Location = new System.Drawing.Point(7, 41);
            this.mainSplitContainer.Name = "mainSplitContainer";
            // 
            // mainSplitContainer.Panel1
            // 
            this.mainSplitContainer.Panel1.Controls.Add(this.typesTree);
            this.mainSplitContainer.Panel1Word = "";
            // 
            // mainSplitContainer.Panel2
            // 
            this.mainSplitContainer.Panel2.Controls.Add(this.termsGrid);
            this.mainSplitContainer.Panel2Word = "";
            this.mainSplitContainer.Size = new System.Drawing.Size(762, 276);
            this.mainSplitContainer.SplitterDistance = 201;
            this.mainSplitContainer.TabIndex = 2;
            // 
            // termsGrid
            // 
            this.termsGrid.AllowUserToSortData = true;
            this.termsGrid.BackColor = System.Drawing.SystemColors.Window;
            this.termsGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Etched;
            this.termsGrid.Cols.DefaultCellStyle = this.columnCellStyle;
            this.termsGrid.Cols.DefaultColHdrStyle = this.columnHeaderStyle;
            this.termsGrid.DefaultRow.Height = 22;
            this.termsGrid.DefaultRow.NormalCellHeight = 22;
            this.termsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.termsGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            this.termsGrid.Header.Height = 19;
            this.termsGrid.Location = new System.Drawing.Point(0, 0);
            this.termsGrid.Name = "termsGrid";
            this.termsGrid.ReadOnly = false;
            this.termsGrid.RowMode = false;
            this.termsGrid.RowHeader.Visible = true;
            this.termsGrid.RowHeader.Width = 5;
            this.termsGrid.Rows.DefaultCellStyle = this.rowCellStyle;
            this.termsGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.termsGrid.ShowControlsInAllCells = false;
            this.termsGrid.Size = new System.Drawing.Size(557, 276);
            this.termsGrid.TabIndex = 0;
            this.termsGrid.TreeCol = null;
            this.termsGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.termsGrid.UseProgramStyle = true;
            this.termsGrid.WindowKey = "";
            this.termsGrid.Word = "";
            // 
            // columnCellStyle
            // 
            this.columnCellStyle.TextAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            // 
            // searchText
            // 
            this.searchText.CharsList = "";
            this.searchText.ClearOnNew = true;
            this.searchText.Id = "DataText";
            this.searchText.IsNeeded = false;
            this.searchText.IsUnique = false;
            this.searchText.KeyTip = "T";
            this.searchText.LabelText = "TEXT";
            this.searchText.Location = new System.Drawing.Point(12, 9);
            this.searchText.MaxLength = 256;
            this.searchText.Name = "searchText";
            this.searchText.RelatedLabel = null;
            this.searchText.ReserveWord = "";
            this.searchText.SaveInField = "";
            this.searchText.Size = new System.Drawing.Size(305, 21);
            this.searchText.TabIndex = 3;
            this.searchText.TextBoxWidth = 200;
            this.searchText.ValueEquation = "";
            this.searchText.Word = "TEXT";
            // 
            // saveButton
            // 
            this.saveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.saveButton.Id = "XtrButton";
            this.saveButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.saveButton.Location = new System.Drawing.Point(480, 328);
            this.saveButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.saveButton.Name = "saveButton";
            this.saveButton.Size = new System.Drawing.Size(139, 30);
            this.saveButton.TabIndex = 14;
            this.saveButton.Text = "Save";
            this.saveButton.Word = "Save";
            this.saveButton.Click += new System.EventHandler(this.SaveButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Id = "XtrButton";
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(628, 328);
            this.cancelButton.MyCommand = Dalratra.Classes.FormCommand.CloseForm;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(139, 30);
            this.cancelButton.TabIndex = 15;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Word = "Cancel";
            // 
            // resetTermsButton
            // 
            this.resetTermsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetTermsButton.Id = "XtrButton";
            this.resetTermsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.resetTermsButton.Location = new System.Drawing.Point(12, 328);
            this.resetTermsButton.MyCommand = Dalratra.Classes.FormCommand.None;
            this.resetTermsButton.Name = "resetTermsButton";
            this.resetTermsButton.Size = new System.Drawing.Size(139, 30);
            this.resetTermsButton.TabIndex = 14;
            this.resetTermsButton.Text = "DalratraTerms";
            this.resetTermsButton.Word = "DalratraTerms";
            this.resetTermsButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // FrmSpTerms
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(776, 367);
            this.Controls.Add(this.resetTermsButton);
            this.Controls.Add(this.saveButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.searchText);
            this.Controls.Add(this.mainSplitContainer);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "FrmSpTerms";
            this.Text = "Entering the Properties Of Terms : FrmSpTerms";
            this.Word = "Entering the Properties Of Terms : FrmSpTerms";
            this.FormWillBeLoad += new System.EventHandler(this.FrmSpTerms_FormWillBeLoad);
            this.FormLoaded += new System.EventHandler(this.FrmSpTerms_FormLoaded);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            this.mainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.termsGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Methods 
    }
}
