namespace Dalratra.Forms.Inherits
{
    partial class DataTreeView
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
            this.components = new System.ComponentModel.Container();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern1 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern2 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern3 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern4 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern5 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern6 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern7 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern8 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern9 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern10 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern11 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern12 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern13 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern14 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern15 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern16 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern17 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern18 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern19 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern20 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern21 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern22 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGRowPattern iGRowPattern23 = new TenTec.Windows.iGridLib.iGRowPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern1 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern2 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern3 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern4 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern5 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern6 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern7 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern8 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern9 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern10 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern11 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern12 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern13 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern14 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern15 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern16 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern17 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern18 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern19 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern20 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern21 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern22 = new TenTec.Windows.iGridLib.iGCellPattern();
            TenTec.Windows.iGridLib.iGCellPattern iGCellPattern23 = new TenTec.Windows.iGridLib.iGCellPattern();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataTreeView));
            this.MainSplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.EGMain = new Dalratra.Controls.EnterData.AutoSaveData();
            this.MainToolStrip = new Dalratra.Controls.VSControls.ObdavoToolStrip();
            this.RefreshButton = new Dalratra.Controls.VSControls.ObdavoToolStripButton();
            this.TreeSearchTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.TreeSearchButton = new Dalratra.Controls.VSControls.ObdavoToolStripButton();
            this.Separator1 = new System.Windows.Forms.ToolStripSeparator();
            this.SaveButton = new Dalratra.Controls.VSControls.ObdavoToolStripButton();
            this.Separator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SearchLabel = new Dalratra.Controls.VSControls.ObdavoToolStripLabel();
            this.SearchTextBox = new Dalratra.Controls.VSControls.ObdavoToolStripTextBox();
            this.SearchButton = new Dalratra.Controls.VSControls.ObdavoToolStripButton();
            this.ContextMenuProvider = new Elegant.Ui.ContextMenuExtenderProvider();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.MainSplitContainer.Panel2.SuspendLayout();
            this.MainSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).BeginInit();
            this.MainToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // MainSplitContainer
            // 
            this.MainSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.ContextMenuProvider.SetContextMenu(this.MainSplitContainer, null);
            this.MainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MainSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.MainSplitContainer.Location = new System.Drawing.Point(0, 46);
            this.MainSplitContainer.Name = "MainSplitContainer";
            // 
            // MainSplitContainer.Panel1
            // 
            this.ContextMenuProvider.SetContextMenu(this.MainSplitContainer.Panel1, null);
            this.MainSplitContainer.Panel1Word = "";
            // 
            // MainSplitContainer.Panel2
            // 
            this.ContextMenuProvider.SetContextMenu(this.MainSplitContainer.Panel2, null);
            this.MainSplitContainer.Panel2.Controls.Add(this.EGMain);
            this.MainSplitContainer.Panel2Word = "";
            this.MainSplitContainer.Size = new System.Drawing.Size(782, 423);
            this.MainSplitContainer.SplitterDistance = 335;
            this.MainSplitContainer.TabIndex = 4;
            // 
            // EGMain
            // 
            this.EGMain.AllowAddRows = true;
            this.EGMain.AllowDeleteRow = true;
            this.EGMain.AllowPasteData = true;
            this.EGMain.AutoFillColumnSize = false;
            this.EGMain.AutoLoadFormData = true;
            this.EGMain.AutoRecalc = true;
            this.EGMain.AutoSave = false;
            this.EGMain.AutoSaveWithForm = true;
            this.ContextMenuProvider.SetContextMenu(this.EGMain, null);
            this.EGMain.CurrentID = "";
            this.EGMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.EGMain.EntersColumns = new string[0];
            this.EGMain.FieldsToFill = "";
            this.EGMain.FieldToReturn = "";
            this.EGMain.Font = new System.Drawing.Font("Arial", 8.5F);
            this.EGMain.ForeColor = System.Drawing.SystemColors.WindowText;
            this.EGMain.GroupBox.Visible = true;
            this.EGMain.Header.Height = 20;
            this.EGMain.IDField = "ID";
            this.EGMain.IsNeeded = true;
            this.EGMain.KeyField = "ID";
            this.EGMain.LoadFromSource = "";
            this.EGMain.Location = new System.Drawing.Point(0, 0);
            this.EGMain.MainField = "AccountAccGroup";
            this.EGMain.Name = "EGMain";
            this.EGMain.OrderByColumn = "";
            this.EGMain.PermissionStyle = false;
            this.EGMain.RecalcCol1 = false;
            this.EGMain.ReCalcMyForm = false;
            this.EGMain.RowHieght = 16;
            this.EGMain.Rows.AddRange(new TenTec.Windows.iGridLib.iGRowPattern[] {
            iGRowPattern1,
            iGRowPattern2,
            iGRowPattern3,
            iGRowPattern4,
            iGRowPattern5,
            iGRowPattern6,
            iGRowPattern7,
            iGRowPattern8,
            iGRowPattern9,
            iGRowPattern10,
            iGRowPattern11,
            iGRowPattern12,
            iGRowPattern13,
            iGRowPattern14,
            iGRowPattern15,
            iGRowPattern16,
            iGRowPattern17,
            iGRowPattern18,
            iGRowPattern19,
            iGRowPattern20,
            iGRowPattern21,
            iGRowPattern22,
            iGRowPattern23}, new TenTec.Windows.iGridLib.iGCellPattern[] {
            iGCellPattern1,
            iGCellPattern2,
            iGCellPattern3,
            iGCellPattern4,
            iGCellPattern5,
            iGCellPattern6,
            iGCellPattern7,
            iGCellPattern8,
            iGCellPattern9,
            iGCellPattern10,
            iGCellPattern11,
            iGCellPattern12,
            iGCellPattern13,
            iGCellPattern14,
            iGCellPattern15,
            iGCellPattern16,
            iGCellPattern17,
            iGCellPattern18,
            iGCellPattern19,
            iGCellPattern20,
            iGCellPattern21,
            iGCellPattern22,
            iGCellPattern23});
            this.EGMain.RowsCount = 0;
            this.EGMain.SaveInTable = "";
            this.EGMain.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.EGMain.ShowRowsInAddingMode = false;
            this.EGMain.Size = new System.Drawing.Size(443, 423);
            this.EGMain.StaySorted = true;
            this.EGMain.TabIndex = 6;
            this.EGMain.Tag = null;
            this.EGMain.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.EGMain.UseProgramStyle = true;
            this.EGMain.UseUltraColors = true;
            this.EGMain.Word = "";
            this.EGMain.BeforePasteData += new System.ComponentModel.CancelEventHandler(this.EGMain_BeforePasteData);
            this.EGMain.CurCellChanged += new System.EventHandler(this.Grid1_CurCellChanged);
            // 
            // MainToolStrip
            // 
            this.MainToolStrip.AutoSize = false;
            this.ContextMenuProvider.SetContextMenu(this.MainToolStrip, null);
            this.MainToolStrip.Font = new System.Drawing.Font("Arial", 9F);
            this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RefreshButton,
            this.TreeSearchTextBox,
            this.TreeSearchButton,
            this.Separator1,
            this.SaveButton,
            this.Separator2,
            this.SearchLabel,
            this.SearchTextBox,
            this.SearchButton});
            this.MainToolStrip.Location = new System.Drawing.Point(0, 0);
            this.MainToolStrip.Name = "MainToolStrip";
            this.MainToolStrip.Size = new System.Drawing.Size(782, 46);
            this.MainToolStrip.TabIndex = 3;
            this.MainToolStrip.Text = "toolStrip1";
            // 
            // RefreshButton
            // 
            this.RefreshButton.AutoToolTip = false;
            this.RefreshButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.RefreshButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.RefreshButton.Image = ((System.Drawing.Image)(resources.GetObject("AfjBkSGlMK.Image")));
            this.RefreshButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.RefreshButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.RefreshButton.Name = "RefreshButton";
            this.RefreshButton.Size = new System.Drawing.Size(43, 41);
            this.RefreshButton.Text = "Refresh view";
            this.RefreshButton.Word = "إنعاش";
            this.RefreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // TreeSearchTextBox
            // 
            this.TreeSearchTextBox.AutoToolTip = false;
            this.TreeSearchTextBox.Name = "TreeSearchTextBox";
            this.TreeSearchTextBox.Size = new System.Drawing.Size(150, 46);
            this.TreeSearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.TreeSearchTextBox_KeyDown);
            this.TreeSearchTextBox.TextChanged += new System.EventHandler(this.TreeSearchTextBox_TextChanged);
            // 
            // TreeSearchButton
            // 
            this.TreeSearchButton.AutoToolTip = false;
            this.TreeSearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.TreeSearchButton.Image = ((System.Drawing.Image)(resources.GetObject("iJIBjKpBK2.Image")));
            this.TreeSearchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.TreeSearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.TreeSearchButton.Name = "TreeSearchButton";
            this.TreeSearchButton.Size = new System.Drawing.Size(43, 43);
            this.TreeSearchButton.Text = "الشجرة فقط";
            this.TreeSearchButton.Visible = false;
            this.TreeSearchButton.Word = "";
            this.TreeSearchButton.Click += new System.EventHandler(this.TreeSearchButton_Click);
            // 
            // Separator1
            // 
            this.Separator1.Name = "Separator1";
            this.Separator1.Size = new System.Drawing.Size(6, 46);
            // 
            // SaveButton
            // 
            this.SaveButton.AutoToolTip = false;
            this.SaveButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SaveButton.Image = ((System.Drawing.Image)(resources.GetObject("U2HBiT9M2c.Image")));
            this.SaveButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SaveButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SaveButton.Name = "SaveButton";
            this.SaveButton.Size = new System.Drawing.Size(43, 43);
            this.SaveButton.Text = "الشجرة فقط";
            this.SaveButton.Visible = false;
            this.SaveButton.Word = "حفظ";
            this.SaveButton.Click += new System.EventHandler(this.SaveAll_Click);
            // 
            // Separator2
            // 
            this.Separator2.Name = "Separator2";
            this.Separator2.Size = new System.Drawing.Size(6, 46);
            // 
            // SearchLabel
            // 
            this.SearchLabel.Name = "SearchLabel";
            this.SearchLabel.Size = new System.Drawing.Size(86, 43);
            this.SearchLabel.Text = "Search :";
            this.SearchLabel.Visible = false;
            this.SearchLabel.Word = "بحث ب :";
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.AutoToolTip = false;
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(150, 46);
            this.SearchTextBox.Visible = false;
            this.SearchTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SearchTextBox_KeyDown);
            // 
            // SearchButton
            // 
            this.SearchButton.AutoToolTip = false;
            this.SearchButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.SearchButton.Image = ((System.Drawing.Image)(resources.GetObject("HZLBvUUw6u.Image")));
            this.SearchButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.SearchButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.SearchButton.Name = "SearchButton";
            this.SearchButton.Size = new System.Drawing.Size(43, 43);
            this.SearchButton.Text = "الشجرة فقط";
            this.SearchButton.Visible = false;
            this.SearchButton.Word = "";
            this.SearchButton.Click += new System.EventHandler(this.SearchButton_Click);
            // 
            // DataTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(782, 469);
            this.ContextMenuProvider.SetContextMenu(this, null);
            this.Controls.Add(this.MainSplitContainer);
            this.Controls.Add(this.MainToolStrip);
            this.Name = "DataTreeView";
            this.Text = "DataTreeView";
            this.Load += new System.EventHandler(this.DataTreeView_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DataTreeView_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.MainSplitContainer.Panel2.ResumeLayout(false);
            this.MainSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EGMain)).EndInit();
            this.MainToolStrip.ResumeLayout(false);
            this.MainToolStrip.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Dalratra.Controls.VSControls.ObdavoSplitContainer MainSplitContainer;
        private Dalratra.Controls.VSControls.ObdavoToolStrip MainToolStrip;
        private Dalratra.Controls.VSControls.ObdavoToolStripButton RefreshButton;
        public Dalratra.Controls.EnterData.AutoSaveData EGMain;
        private System.Windows.Forms.ToolStripTextBox TreeSearchTextBox;
        private System.Windows.Forms.ToolStripSeparator Separator1;
        private Dalratra.Controls.VSControls.ObdavoToolStripButton SaveButton;
        private Dalratra.Controls.VSControls.ObdavoToolStripTextBox SearchTextBox;
        private Dalratra.Controls.VSControls.ObdavoToolStripLabel SearchLabel;
        private System.Windows.Forms.ToolStripSeparator Separator2;
        private Dalratra.Controls.VSControls.ObdavoToolStripButton TreeSearchButton;
        private Dalratra.Controls.VSControls.ObdavoToolStripButton SearchButton;
        private Elegant.Ui.ContextMenuExtenderProvider ContextMenuProvider;
    }
}
