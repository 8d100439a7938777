namespace Dalratra.Forms.Managment
{
    partial class MergeTowItemsOLD
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MergeTowItemsOLD));
            this.UnderControl = new Dalratra.Controls.Explorer.ObdavoUnderControl();
            this.ChkOptions = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.ChkReportSources = new Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls();
            this.EDToDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.EDFDate = new Dalratra.Controls.EnterData.EnterDateData();
            this.EDStore = new Dalratra.Controls.EnterData.EnterBySearch();
            this.EDOldItem = new Dalratra.Controls.EnterData.EnterBySearch();
            this.EDCancel = new Dalratra.Controls.ForProgram.ObdavoCancelButton();
            this.EDSubmit = new Dalratra.Controls.ForProgram.ObdavoOKButton();
            this.EDAgent = new Dalratra.Controls.EnterData.EnterBySearch();
            this.EDNewItem = new Dalratra.Controls.EnterData.EnterBySearch();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnderControl)).BeginInit();
            this.UnderControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
            this.SuspendLayout();
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.EDNewItem);
            this.obdavoPanel1.Controls.Add(this.EDAgent);
            this.obdavoPanel1.Controls.Add(this.EDCancel);
            this.obdavoPanel1.Controls.Add(this.EDSubmit);
            this.obdavoPanel1.Controls.Add(this.EDStore);
            this.obdavoPanel1.Controls.Add(this.EDOldItem);
            this.obdavoPanel1.Controls.Add(this.EDToDate);
            this.obdavoPanel1.Controls.Add(this.EDFDate);
            this.obdavoPanel1.Controls.Add(this.UnderControl);
            this.obdavoPanel1.Size = new System.Drawing.Size(621, 366);
            // 
            // UnderControl
            // 
            this.UnderControl.AutoScrollMargin = new System.Drawing.Size(12, 12);
            this.UnderControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.UnderControl.Expandos.AddRange(new XPExplorerBar.Expando[] {
            this.ChkOptions,
            this.ChkReportSources});
            this.UnderControl.Location = new System.Drawing.Point(0, 0);
            this.UnderControl.Name = StringTable.StringTable.GetString2(643998);
            this.UnderControl.Size = new System.Drawing.Size(210, 366);
            this.UnderControl.TabIndex = 1;
            this.UnderControl.Text = StringTable.StringTable.GetString2(643998);
            // 
            // ChkOptions
            // 
            this.ChkOptions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkOptions.Animate = true;
            this.ChkOptions.AutoLayout = true;
            this.ChkOptions.DefaultValue = new string[0];
            this.ChkOptions.ExpandedHeight = 275;
            this.ChkOptions.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.25F);
            this.ChkOptions.Location = new System.Drawing.Point(12, 12);
            this.ChkOptions.Name = StringTable.StringTable.GetString2(58420);
            this.ChkOptions.SaveInField = "";
            this.ChkOptions.Size = new System.Drawing.Size(186, 23);
            this.ChkOptions.TabIndex = 1;
            this.ChkOptions.Text = StringTable.StringTable.GetString2(644034);
            this.ChkOptions.Value = "";
            this.ChkOptions.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkOptions.Word = StringTable.StringTable.GetString2(70482);
            // 
            // ChkReportSources
            // 
            this.ChkReportSources.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkReportSources.Animate = true;
            this.ChkReportSources.AutoLayout = true;
            this.ChkReportSources.DefaultValue = new string[0];
            this.ChkReportSources.ExpandedHeight = 275;
            this.ChkReportSources.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.25F);
            this.ChkReportSources.Location = new System.Drawing.Point(12, 47);
            this.ChkReportSources.Name = StringTable.StringTable.GetString2(118472);
            this.ChkReportSources.SaveInField = "";
            this.ChkReportSources.Size = new System.Drawing.Size(186, 23);
            this.ChkReportSources.TabIndex = 2;
            this.ChkReportSources.Text = StringTable.StringTable.GetString2(644088);
            this.ChkReportSources.Value = "";
            this.ChkReportSources.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ChkReportSources.Word = StringTable.StringTable.GetString2(173944);
            // 
            // EDToDate
            // 
            this.EDToDate.AllowNull = true;
            this.EDToDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDToDate.ClearOnNew = false;
            this.EDToDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.EDToDate.DateValue = -2D;
            this.EDToDate.DefaultDate = new System.DateTime(2011, 12, 28, 18, 10, 36, 266);
            this.EDToDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            this.EDToDate.ID = StringTable.StringTable.GetString2(1312768);
            this.EDToDate.Language = StringTable.StringTable.GetString2(171806);
            this.EDToDate.Location = new System.Drawing.Point(262, 264);
            this.EDToDate.Name = StringTable.StringTable.GetString2(118164);
            this.EDToDate.ReadOnly = false;
            this.EDToDate.SaveInField = "";
            this.EDToDate.SaveLoadTime = false;
            this.EDToDate.Size = new System.Drawing.Size(279, 21);
            this.EDToDate.TabIndex = 5;
            this.EDToDate.TitleWidth = 149;
            this.EDToDate.UseDefaultDate = false;
            this.EDToDate.Value = new System.Nullable<System.DateTime>(new System.DateTime(1899, 12, 30, 0, 0, 0, 0));
            this.EDToDate.Word = StringTable.StringTable.GetString2(118146);
            // 
            // EDFDate
            // 
            this.EDFDate.AllowNull = true;
            this.EDFDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDFDate.ClearOnNew = false;
            this.EDFDate.CustomFormat = StringTable.StringTable.GetString2(252870);
            this.EDFDate.DateValue = -2D;
            this.EDFDate.DefaultDate = new System.DateTime(2011, 12, 28, 18, 10, 36, 288);
            this.EDFDate.Format = Elegant.Ui.DateTimePickerFormat.Custom;
            this.EDFDate.ID = StringTable.StringTable.GetString2(1312844);
            this.EDFDate.Language = StringTable.StringTable.GetString2(171806);
            this.EDFDate.Location = new System.Drawing.Point(262, 223);
            this.EDFDate.Name = StringTable.StringTable.GetString2(117954);
            this.EDFDate.ReadOnly = false;
            this.EDFDate.SaveInField = "";
            this.EDFDate.SaveLoadTime = false;
            this.EDFDate.Size = new System.Drawing.Size(279, 21);
            this.EDFDate.TabIndex = 4;
            this.EDFDate.TitleWidth = 149;
            this.EDFDate.UseDefaultDate = false;
            this.EDFDate.Value = new System.Nullable<System.DateTime>(new System.DateTime(1899, 12, 30, 0, 0, 0, 0));
            this.EDFDate.Word = StringTable.StringTable.GetString2(117932);
            // 
            // EDStore
            // 
            this.EDStore.AlwaysSearch = false;
            this.EDStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDStore.AutoSave = true;
            this.EDStore.ClearOnNew = true;
            this.EDStore.DefaultKey = "";
            this.EDStore.ID = StringTable.StringTable.GetString2(1312920);
            this.EDStore.IsNeeded = false;
            this.EDStore.Language = StringTable.StringTable.GetString2(171806);
            this.EDStore.Location = new System.Drawing.Point(253, 182);
            this.EDStore.Name = StringTable.StringTable.GetString2(31756);
            this.EDStore.OrderByColumn = "";
            this.EDStore.RelatedLabel = null;
            this.EDStore.ReturnFields = StringTable.StringTable.GetString2(183350);
            this.EDStore.SaveInField = "";
            this.EDStore.SearchFor = SearchControlType.Stors;
            this.EDStore.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.EDStore.SearchinFields = StringTable.StringTable.GetString2(183350);
            this.EDStore.SearchSource = StringTable.StringTable.GetString2(183194);
            this.EDStore.Size = new System.Drawing.Size(315, 21);
            this.EDStore.TabIndex = 44;
            this.EDStore.TitleWidth = 198;
            this.EDStore.Value = "";
            this.EDStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // EDOldItem
            // 
            this.EDOldItem.AlwaysSearch = false;
            this.EDOldItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDOldItem.AutoSave = true;
            this.EDOldItem.ClearOnNew = true;
            this.EDOldItem.DefaultKey = "";
            this.EDOldItem.ID = StringTable.StringTable.GetString2(1312996);
            this.EDOldItem.IsNeeded = false;
            this.EDOldItem.Language = StringTable.StringTable.GetString2(171806);
            this.EDOldItem.Location = new System.Drawing.Point(253, 26);
            this.EDOldItem.Name = StringTable.StringTable.GetString2(95618);
            this.EDOldItem.OrderByColumn = "";
            this.EDOldItem.RelatedLabel = null;
            this.EDOldItem.ReturnFields = StringTable.StringTable.GetString2(436908);
            this.EDOldItem.SaveInField = "";
            this.EDOldItem.SearchFor = SearchControlType.Items;
            this.EDOldItem.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.EDOldItem.SearchinFields = StringTable.StringTable.GetString2(436952);
            this.EDOldItem.SearchSource = StringTable.StringTable.GetString2(174516);
            this.EDOldItem.Size = new System.Drawing.Size(315, 21);
            this.EDOldItem.TabIndex = 43;
            this.EDOldItem.TitleWidth = 198;
            this.EDOldItem.Value = "";
            this.EDOldItem.Word = StringTable.StringTable.GetString2(1313072);
            // 
            // EDCancel
            // 
            this.EDCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EDCancel.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.EDCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.EDCancel.ID = StringTable.StringTable.GetString2(1313094);
            this.EDCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EDCancel.Location = new System.Drawing.Point(363, 309);
            this.EDCancel.MyCommand = "";
            this.EDCancel.Name = StringTable.StringTable.GetString2(5926);
            this.EDCancel.Size = new System.Drawing.Size(112, 36);
            this.EDCancel.StartLocation = new System.Drawing.Point(0, 0);
            this.EDCancel.TabIndex = 47;
            this.EDCancel.Text = StringTable.StringTable.GetString2(2820);
            this.EDCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EDCancel.Word = StringTable.StringTable.GetString2(2820);
            // 
            // EDSubmit
            // 
            this.EDSubmit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.EDSubmit.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.EDSubmit.ID = StringTable.StringTable.GetString2(1313170);
            this.EDSubmit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.EDSubmit.Location = new System.Drawing.Point(488, 309);
            this.EDSubmit.MyCommand = "";
            this.EDSubmit.Name = StringTable.StringTable.GetString2(6022);
            this.EDSubmit.Size = new System.Drawing.Size(112, 36);
            this.EDSubmit.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(6050)))))});
            this.EDSubmit.StartLocation = new System.Drawing.Point(0, 0);
            this.EDSubmit.TabIndex = 46;
            this.EDSubmit.Text = StringTable.StringTable.GetString2(1013412);
            this.EDSubmit.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.EDSubmit.Word = StringTable.StringTable.GetString2(1013412);
            this.EDSubmit.Click += new System.EventHandler(this.EDSubmit_Click);
            // 
            // EDAgent
            // 
            this.EDAgent.AlwaysSearch = false;
            this.EDAgent.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDAgent.AutoSave = true;
            this.EDAgent.ClearOnNew = true;
            this.EDAgent.DefaultKey = "";
            this.EDAgent.ID = StringTable.StringTable.GetString2(1313246);
            this.EDAgent.IsNeeded = false;
            this.EDAgent.Language = StringTable.StringTable.GetString2(171806);
            this.EDAgent.Location = new System.Drawing.Point(253, 137);
            this.EDAgent.MaximumSize = new System.Drawing.Size(350, 21);
            this.EDAgent.Name = StringTable.StringTable.GetString2(33536);
            this.EDAgent.OrderByColumn = "";
            this.EDAgent.RelatedLabel = null;
            this.EDAgent.ReturnFields = StringTable.StringTable.GetString2(145942);
            this.EDAgent.SaveInField = StringTable.StringTable.GetString2(29764);
            this.EDAgent.SearchFor = SearchControlType.Agents;
            this.EDAgent.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.EDAgent.SearchinFields = StringTable.StringTable.GetString2(145942);
            this.EDAgent.SearchSource = StringTable.StringTable.GetString2(145828);
            this.EDAgent.Size = new System.Drawing.Size(315, 21);
            this.EDAgent.TabIndex = 48;
            this.EDAgent.TitleWidth = 198;
            this.EDAgent.Value = "";
            this.EDAgent.Word = StringTable.StringTable.GetString2(33522);
            // 
            // EDNewItem
            // 
            this.EDNewItem.AlwaysSearch = false;
            this.EDNewItem.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.EDNewItem.AutoSave = true;
            this.EDNewItem.ClearOnNew = true;
            this.EDNewItem.DefaultKey = "";
            this.EDNewItem.ID = StringTable.StringTable.GetString2(1313322);
            this.EDNewItem.IsNeeded = false;
            this.EDNewItem.Language = StringTable.StringTable.GetString2(171806);
            this.EDNewItem.Location = new System.Drawing.Point(253, 59);
            this.EDNewItem.Name = StringTable.StringTable.GetString2(95976);
            this.EDNewItem.OrderByColumn = "";
            this.EDNewItem.RelatedLabel = null;
            this.EDNewItem.ReturnFields = StringTable.StringTable.GetString2(436908);
            this.EDNewItem.SaveInField = "";
            this.EDNewItem.SearchFor = SearchControlType.Items;
            this.EDNewItem.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.EDNewItem.SearchinFields = StringTable.StringTable.GetString2(436952);
            this.EDNewItem.SearchSource = StringTable.StringTable.GetString2(174516);
            this.EDNewItem.Size = new System.Drawing.Size(315, 21);
            this.EDNewItem.TabIndex = 49;
            this.EDNewItem.TitleWidth = 198;
            this.EDNewItem.Value = "";
            this.EDNewItem.Word = StringTable.StringTable.GetString2(1313398);
            // 
            // MergeTowItemsOLD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 366);
            this.Name = StringTable.StringTable.GetString2(540460);
            this.Text = StringTable.StringTable.GetString2(540460);
            this.Word = StringTable.StringTable.GetString2(540490);
            this.Load += new System.EventHandler(this.MergeTowItemsOLD_Load);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UnderControl)).EndInit();
            this.UnderControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
            this.ResumeLayout(false);

        }

        private Dalratra.Controls.Explorer.ObdavoUnderControl UnderControl;
        public Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls ChkOptions;
        public Dalratra.Controls.Explorer.ObdavoCheckboxesTabControls ChkReportSources;
        public Dalratra.Controls.EnterData.EnterDateData EDToDate;
        public Dalratra.Controls.EnterData.EnterDateData EDFDate;
        private Dalratra.Controls.EnterData.EnterBySearch EDStore;
        private Dalratra.Controls.EnterData.EnterBySearch EDOldItem;
        private Dalratra.Controls.ForProgram.ObdavoCancelButton EDCancel;
        private Dalratra.Controls.ForProgram.ObdavoOKButton EDSubmit;
        private Dalratra.Controls.EnterData.EnterBySearch EDAgent;
        private Dalratra.Controls.EnterData.EnterBySearch EDNewItem;
    }
}
