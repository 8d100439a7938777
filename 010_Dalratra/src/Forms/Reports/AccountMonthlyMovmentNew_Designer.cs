/*
 * Designer half of the report form: creates the six tree combo boxes and the view label and
 * dropdown, places them on the inherited PnlOptions and PnlButtons panels, sets the field names
 * the base report filters on, and wires the events that drive the report code.
 */
namespace Dalratra.Forms.Reports
{
    partial class AccountMonthlyMovmentNew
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountMonthlyMovmentNew));
            this.TcbGroup = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.TcbAccount = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.DdbView = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.LblView = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.LblForAccount = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.LblAccount = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TcbProject = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.TcbStore = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.TcbBranch = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.TcbCostCenter = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.PnlReport.SuspendLayout();
            this.PnlView.SuspendLayout();
            this.optionsSplitter.Panel1.SuspendLayout();
            this.optionsSplitter.SuspendLayout();
            this.PnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
            this.PnlButtons.SuspendLayout();
            this.reportSplitter.Panel1.SuspendLayout();
            this.reportSplitter.Panel2.SuspendLayout();
            this.reportSplitter.SuspendLayout();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // optionsSplitter
            // 
            this.optionsSplitter.SplitterDistance = 229;
            // 
            // PnlOptions
            // 
            this.PnlOptions.Controls.Add(this.TcbGroup);
            this.PnlOptions.Controls.Add(this.TcbAccount);
            this.PnlOptions.Controls.Add(this.DdbView);
            this.PnlOptions.Controls.Add(this.LblView);
            this.PnlOptions.Controls.Add(this.LblForAccount);
            this.PnlOptions.Controls.Add(this.LblAccount);
            this.PnlOptions.Size = new System.Drawing.Size(224, 229);
            this.PnlOptions.Controls.SetChildIndex(this.EDFDate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.EDToDate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.NmbRate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.PnlOptions.Controls.SetChildIndex(this.LblAccount, 0);
            this.PnlOptions.Controls.SetChildIndex(this.LblForAccount, 0);
            this.PnlOptions.Controls.SetChildIndex(this.LblView, 0);
            this.PnlOptions.Controls.SetChildIndex(this.DdbView, 0);
            this.PnlOptions.Controls.SetChildIndex(this.TcbAccount, 0);
            this.PnlOptions.Controls.SetChildIndex(this.TcbGroup, 0);
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.Location = new System.Drawing.Point(12, 180);
            this.SrhCurrency.TabIndex = 3;
            // 
            // NmbRate
            // 
            this.NmbRate.Location = new System.Drawing.Point(10, 206);
            this.NmbRate.TabIndex = 4;
            // 
            // EDToDate
            // 
            this.EDToDate.Location = new System.Drawing.Point(12, 153);
            // 
            // EDFDate
            // 
            this.EDFDate.Location = new System.Drawing.Point(12, 125);
            this.EDFDate.TabIndex = 2;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.TcbProject);
            this.PnlButtons.Controls.Add(this.TcbStore);
            this.PnlButtons.Controls.Add(this.TcbBranch);
            this.PnlButtons.Controls.Add(this.TcbCostCenter);
            this.PnlButtons.TabIndex = 1;
            this.PnlButtons.Controls.SetChildIndex(this.TcbCostCenter, 0);
            this.PnlButtons.Controls.SetChildIndex(this.TcbBranch, 0);
            this.PnlButtons.Controls.SetChildIndex(this.TcbStore, 0);
            this.PnlButtons.Controls.SetChildIndex(this.TcbProject, 0);
            // 
            // reportGrid
            // 
            this.reportGrid.HeaderVisible = true;
            // 
            // TcbGroup
            // 
            this.TcbGroup.AutoSetButtonLocation = false;
            this.TcbGroup.CaptionLenght = 18;
            this.TcbGroup.CaptionWidth = 125;
            this.TcbGroup.ControlsType = Dalratra.Controls.ViewData.SearchControlType.Groups;
            this.TcbGroup.CustomLeft = 0;
            this.TcbGroup.CustomTop = 54;
            this.TcbGroup.DblAction = StringTable.StringTable.GetString2(4276784);
            this.TcbGroup.IsNeeded = false;
            this.TcbGroup.IsUnique = false;
            this.TcbGroup.LbMessage = "";
            this.TcbGroup.Location = new System.Drawing.Point(12, 69);
            this.TcbGroup.MainControl = this.PnlOptions;
            this.TcbGroup.MinimumSize = new System.Drawing.Size(100, 21);
            this.TcbGroup.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1086784))));
            this.TcbGroup.Name = StringTable.StringTable.GetString2(49782);
            this.TcbGroup.PassChar = '\0';
            this.TcbGroup.SaveInField = "AccGroupId";
            this.TcbGroup.Size = new System.Drawing.Size(164, 21);
            this.TcbGroup.TabIndex = 1;
            this.TcbGroup.TakeAll = true;
            this.TcbGroup.TextBoxWidth = 158;
            this.TcbGroup.Value = "";
            this.TcbGroup.ValueKey = "";
            this.TcbGroup.Visible = false;
            this.TcbGroup.Word = "";
            // 
            // TcbAccount
            // 
            this.TcbAccount.AutoSetButtonLocation = false;
            this.TcbAccount.CaptionLenght = 18;
            this.TcbAccount.CaptionWidth = 125;
            this.TcbAccount.ControlsType = Dalratra.Controls.ViewData.SearchControlType.Accounts;
            this.TcbAccount.CustomLeft = 0;
            this.TcbAccount.CustomTop = 54;
            this.TcbAccount.DblAction = StringTable.StringTable.GetString2(4276860);
            this.TcbAccount.IsNeeded = false;
            this.TcbAccount.IsUnique = false;
            this.TcbAccount.LbMessage = "";
            this.TcbAccount.Location = new System.Drawing.Point(12, 27);
            this.TcbAccount.MainControl = this.PnlOptions;
            this.TcbAccount.MinimumSize = new System.Drawing.Size(100, 21);
            this.TcbAccount.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1086972))));
            this.TcbAccount.Name = StringTable.StringTable.GetString2(1087012);
            this.TcbAccount.PassChar = '\0';
            this.TcbAccount.SaveInField = "AccountId";
            this.TcbAccount.Size = new System.Drawing.Size(164, 21);
            this.TcbAccount.TabIndex = 0;
            this.TcbAccount.TakeAll = false;
            this.TcbAccount.TextBoxWidth = 158;
            this.TcbAccount.Value = "";
            this.TcbAccount.ValueKey = "";
            this.TcbAccount.Word = "";
            // 
            // DdbView
            // 
            this.DdbView.DblAction = StringTable.StringTable.GetString2(4276936);
            this.DdbView.Location = new System.Drawing.Point(76, 95);
            this.DdbView.Name = StringTable.StringTable.GetString2(501300);
            this.DdbView.Size = new System.Drawing.Size(140, 23);
            this.DdbView.TabIndex = 35;
            this.DdbView.Text = StringTable.StringTable.GetString2(501316);
            this.DdbView.Word = "";
            // 
            // LblView
            // 
            this.LblView.DblAction = StringTable.StringTable.GetString2(4277012);
            this.LblView.Location = new System.Drawing.Point(9, 97);
            this.LblView.Name = StringTable.StringTable.GetString2(54748);
            this.LblView.Size = new System.Drawing.Size(67, 21);
            this.LblView.TabIndex = 34;
            this.LblView.Text = StringTable.StringTable.GetString2(501432);
            this.LblView.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblView.Word = StringTable.StringTable.GetString2(501432);
            // 
            // LblForAccount
            // 
            this.LblForAccount.DblAction = StringTable.StringTable.GetString2(4277088);
            this.LblForAccount.Location = new System.Drawing.Point(8, 48);
            this.LblForAccount.Name = StringTable.StringTable.GetString2(55036);
            this.LblForAccount.Size = new System.Drawing.Size(203, 19);
            this.LblForAccount.TabIndex = 33;
            this.LblForAccount.Text = "لحساب";
            this.LblForAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblForAccount.Visible = false;
            this.LblForAccount.Word = "لحساب";
            // 
            // LblAccount
            // 
            this.LblAccount.DblAction = StringTable.StringTable.GetString2(4277164);
            this.LblAccount.Location = new System.Drawing.Point(8, 4);
            this.LblAccount.Name = StringTable.StringTable.GetString2(1087112);
            this.LblAccount.Size = new System.Drawing.Size(203, 19);
            this.LblAccount.TabIndex = 31;
            this.LblAccount.Text = StringTable.StringTable.GetString2(12554);
            this.LblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblAccount.Word = StringTable.StringTable.GetString2(12554);
            // 
            // TcbProject
            // 
            this.TcbProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TcbProject.AutoSetButtonLocation = false;
            this.TcbProject.CaptionLenght = 18;
            this.TcbProject.CaptionWidth = 125;
            this.TcbProject.ControlsType = Dalratra.Controls.ViewData.SearchControlType.Projects;
            this.TcbProject.CustomLeft = 0;
            this.TcbProject.CustomTop = 54;
            this.TcbProject.DblAction = StringTable.StringTable.GetString2(4277240);
            this.TcbProject.IsNeeded = false;
            this.TcbProject.IsUnique = false;
            this.TcbProject.LbMessage = "";
            this.TcbProject.Location = new System.Drawing.Point(125, 14);
            this.TcbProject.MainControl = this.PnlButtons;
            this.TcbProject.MinimumSize = new System.Drawing.Size(100, 21);
            this.TcbProject.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087490))));
            this.TcbProject.Name = StringTable.StringTable.GetString2(1087530);
            this.TcbProject.PassChar = '\0';
            this.TcbProject.SaveInField = "ProjectId";
            this.TcbProject.Size = new System.Drawing.Size(204, 21);
            this.TcbProject.TabIndex = 0;
            this.TcbProject.TakeAll = true;
            this.TcbProject.TextBoxWidth = 198;
            this.TcbProject.Value = "";
            this.TcbProject.ValueKey = "";
            this.TcbProject.Word = "ProjectId";
            // 
            // TcbStore
            // 
            this.TcbStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TcbStore.AutoSetButtonLocation = false;
            this.TcbStore.CaptionLenght = 18;
            this.TcbStore.CaptionWidth = 125;
            this.TcbStore.ControlsType = Dalratra.Controls.ViewData.SearchControlType.Stors;
            this.TcbStore.CustomLeft = 0;
            this.TcbStore.CustomTop = 54;
            this.TcbStore.DblAction = StringTable.StringTable.GetString2(4277316);
            this.TcbStore.IsNeeded = false;
            this.TcbStore.IsUnique = false;
            this.TcbStore.LbMessage = "";
            this.TcbStore.Location = new System.Drawing.Point(125, 47);
            this.TcbStore.MainControl = this.PnlButtons;
            this.TcbStore.MinimumSize = new System.Drawing.Size(100, 21);
            this.TcbStore.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087630))));
            this.TcbStore.Name = StringTable.StringTable.GetString2(1087666);
            this.TcbStore.PassChar = '\0';
            this.TcbStore.SaveInField = "StoreId";
            this.TcbStore.Size = new System.Drawing.Size(204, 21);
            this.TcbStore.TabIndex = 1;
            this.TcbStore.TakeAll = true;
            this.TcbStore.TextBoxWidth = 198;
            this.TcbStore.Value = "";
            this.TcbStore.ValueKey = "";
            this.TcbStore.Visible = false;
            this.TcbStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // TcbBranch
            // 
            this.TcbBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TcbBranch.AutoSetButtonLocation = false;
            this.TcbBranch.CaptionLenght = 18;
            this.TcbBranch.CaptionWidth = 125;
            this.TcbBranch.ControlsType = Dalratra.Controls.ViewData.SearchControlType.Branches;
            this.TcbBranch.CustomLeft = 0;
            this.TcbBranch.CustomTop = 54;
            this.TcbBranch.DblAction = StringTable.StringTable.GetString2(4277392);
            this.TcbBranch.IsNeeded = false;
            this.TcbBranch.IsUnique = false;
            this.TcbBranch.LbMessage = "";
            this.TcbBranch.Location = new System.Drawing.Point(374, 47);
            this.TcbBranch.MainControl = this.PnlButtons;
            this.TcbBranch.MinimumSize = new System.Drawing.Size(100, 21);
            this.TcbBranch.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087354))));
            this.TcbBranch.Name = StringTable.StringTable.GetString2(1087392);
            this.TcbBranch.PassChar = '\0';
            this.TcbBranch.SaveInField = "BranchId";
            this.TcbBranch.Size = new System.Drawing.Size(204, 21);
            this.TcbBranch.TabIndex = 3;
            this.TcbBranch.TakeAll = true;
            this.TcbBranch.TextBoxWidth = 198;
            this.TcbBranch.Value = "";
            this.TcbBranch.ValueKey = "";
            this.TcbBranch.Word = "BranchId";
            // 
            // TcbCostCenter
            // 
            this.TcbCostCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TcbCostCenter.AutoSetButtonLocation = false;
            this.TcbCostCenter.CaptionLenght = 18;
            this.TcbCostCenter.CaptionWidth = 125;
            this.TcbCostCenter.ControlsType = Dalratra.Controls.ViewData.SearchControlType.CostCenters;
            this.TcbCostCenter.CustomLeft = 0;
            this.TcbCostCenter.CustomTop = 54;
            this.TcbCostCenter.DblAction = StringTable.StringTable.GetString2(4277468);
            this.TcbCostCenter.IsNeeded = false;
            this.TcbCostCenter.IsUnique = false;
            this.TcbCostCenter.LbMessage = "";
            this.TcbCostCenter.Location = new System.Drawing.Point(374, 14);
            this.TcbCostCenter.MainControl = this.PnlButtons;
            this.TcbCostCenter.MinimumSize = new System.Drawing.Size(100, 21);
            this.TcbCostCenter.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087202))));
            this.TcbCostCenter.Name = StringTable.StringTable.GetString2(1087248);
            this.TcbCostCenter.PassChar = '\0';
            this.TcbCostCenter.SaveInField = "CostCenterId";
            this.TcbCostCenter.Size = new System.Drawing.Size(204, 21);
            this.TcbCostCenter.TabIndex = 2;
            this.TcbCostCenter.TakeAll = true;
            this.TcbCostCenter.TextBoxWidth = 198;
            this.TcbCostCenter.Value = "";
            this.TcbCostCenter.ValueKey = "";
            this.TcbCostCenter.Word = "CostCenter";
            // 
            // AccountMonthlyMovmentNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 637);
            this.DataSourceField = "SourceType";
            this.DateField = "EntryDate";
            this.Name = "AccountMonthlyMovmentNew";
            this.PostedFieldForBills = "Posted";
            this.PostedFieldForBonds = "Posted";
            this.PostedFieldForEntries = "Posted";
            this.SecurityLevelFieldForBills = "Bills.SecurityLevel";
            this.SecurityLevelFieldForBonds = "Bonds.SecurityLevel";
            this.SecurityLevelFieldForEntries = "Entries.SecurityLevel";
            this.Text = "AccountMonthlyMovmentNew";
            this.Word = "Account Monthly Movment";
            this.LocationChanged += new System.EventHandler(this.AccountMonthlyMovmentNew_LocationChanged);
            this.SizeChanged += new System.EventHandler(this.FrmBaseStaticReport_SizeChanged);
            this.RightToLeftChanged += new System.EventHandler(this.AccountMonthlyMovmentNew_RightToLeftChanged);
            this.ReportWillLoad += new System.EventHandler(this.FrmBaseReport_ReportWillLoad);
            this.Shown += new System.EventHandler(this.AccountMonthlyMovmentNew_Shown);
            this.Load += new System.EventHandler(this.AccountMonthlyMovmentNew_Load);
            this.ReportWillBeView += new System.EventHandler(this.FrmBaseReport_ReportWillBeView);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.Controls.SetChildIndex(this.progressBar, 0);
            this.PnlReport.ResumeLayout(false);
            this.PnlView.ResumeLayout(false);
            this.optionsSplitter.Panel1.ResumeLayout(false);
            this.optionsSplitter.ResumeLayout(false);
            this.PnlOptions.ResumeLayout(false);
            this.PnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
            this.PnlButtons.ResumeLayout(false);
            this.PnlButtons.PerformLayout();
            this.reportSplitter.Panel1.ResumeLayout(false);
            this.reportSplitter.Panel2.ResumeLayout(false);
            this.reportSplitter.ResumeLayout(false);
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// TcbGroup and TcbStore are created hidden, yet SetCondition still reads their conditions.
        /// TcbAccount is the one box that has TakeAll set to false.
        /// </summary>
        private Controls.EnterData.ViewData.TreeComboBox TcbGroup;
        private Controls.EnterData.ViewData.TreeComboBox TcbAccount;
        private Controls.Ribbon.ObdavoDropDownButton DdbView;
        private Controls.Ribbon.ObdavoLabel LblView;
        private Controls.Ribbon.ObdavoLabel LblForAccount;
        private Controls.Ribbon.ObdavoLabel LblAccount;
        /// <summary>
        /// These four boxes sit on PnlButtons, which is why Controls_Positions also subtracts their
        /// Left and the PnlOptions width.
        /// </summary>
        private Controls.EnterData.ViewData.TreeComboBox TcbProject;
        private Controls.EnterData.ViewData.TreeComboBox TcbStore;
        private Controls.EnterData.ViewData.TreeComboBox TcbBranch;
        private Controls.EnterData.ViewData.TreeComboBox TcbCostCenter;
    }
}
