#pragma warning disable 1591

namespace Dalratra.Forms.Reports
{
    public partial class AgentStatementNew : Dalratra.Forms.Inherits.FrmMainReport
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AgentStatementNew));
            this.branchComboBox = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.regionComboBox = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.agentGroupComboBox = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.enterBySearch1 = new Dalratra.Controls.EnterData.EnterBySearch();
            this.accountComboBox = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.PnlReport.SuspendLayout();
            this.PnlView.SuspendLayout();
            this.Sp2.Panel1.SuspendLayout();
            this.Sp2.SuspendLayout();
            this.PnlOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).BeginInit();
            this.PnlButtons.SuspendLayout();
            this.Sp1.Panel1.SuspendLayout();
            this.Sp1.Panel2.SuspendLayout();
            this.Sp1.SuspendLayout();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // PnlOptions
            // 
            this.PnlOptions.Controls.Add(this.accountComboBox);
            this.PnlOptions.Controls.Add(this.obdavoLabel1);
            this.PnlOptions.Controls.SetChildIndex(this.EDFDate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.EDToDate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.NmbRate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.PnlOptions.Controls.SetChildIndex(this.obdavoLabel1, 0);
            this.PnlOptions.Controls.SetChildIndex(this.accountComboBox, 0);
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.TabIndex = 3;
            // 
            // NmbRate
            // 
            this.NmbRate.TabIndex = 4;
            // 
            // EDToDate
            // 
            this.EDToDate.TabIndex = 2;
            // 
            // EDFDate
            // 
            this.EDFDate.TabIndex = 1;
            // 
            // ChkFields
            // 
            this.ChkFields.Expanded = true;
            // 
            // ChkOptions
            // 
            this.ChkOptions.Expanded = true;
            // 
            // ChkReportSources
            // 
            this.ChkReportSources.Expanded = true;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.branchComboBox);
            this.PnlButtons.Controls.Add(this.regionComboBox);
            this.PnlButtons.Controls.Add(this.agentGroupComboBox);
            this.PnlButtons.Controls.Add(this.enterBySearch1);
            this.PnlButtons.Controls.SetChildIndex(this.enterBySearch1, 0);
            this.PnlButtons.Controls.SetChildIndex(this.agentGroupComboBox, 0);
            this.PnlButtons.Controls.SetChildIndex(this.regionComboBox, 0);
            this.PnlButtons.Controls.SetChildIndex(this.branchComboBox, 0);
            // 
            // Tv
            // 
            this.Tv.WootermarkText = "A R E N A";
            // 
            // eGrd
            // 
            this.eGrd.HeaderVisible = true;
            // 
            // branchComboBox
            // 
            this.branchComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.branchComboBox.AutoSetButtonLocation = false;
            this.branchComboBox.CaptionLenght = 18;
            this.branchComboBox.CaptionWidth = 125;
            this.branchComboBox.ControlsType = Dalratra.Controls.RemoteSearch.SearchControlType.CostCenters;
            this.branchComboBox.CustomLeft = 0;
            this.branchComboBox.CustomTop = 55;
            this.branchComboBox.Ext = "";
            this.branchComboBox.IsNeeded = false;
            this.branchComboBox.IsUnique = false;
            this.branchComboBox.Lang = "";
            this.branchComboBox.Location = new System.Drawing.Point(402, 12);
            this.branchComboBox.MainControl = this.PnlButtons;
            this.branchComboBox.MinimumSize = new System.Drawing.Size(100, 21);
            this.branchComboBox.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject("treeComboBox1.MyItems")));
            this.branchComboBox.Name = "treeComboBox1";
            this.branchComboBox.PassChar = '\0';
            this.branchComboBox.SaveInField = "CAT_ID";
            this.branchComboBox.Size = new System.Drawing.Size(204, 21);
            this.branchComboBox.TabIndex = 2;
            this.branchComboBox.TakeAll = true;
            this.branchComboBox.TakeOnlySelectedValues = 198;
            this.branchComboBox.Value = "";
            this.branchComboBox.ValueKey = "";
            this.branchComboBox.Word = "c";
            // 
            // regionComboBox
            // 
            this.regionComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.regionComboBox.AutoSetButtonLocation = false;
            this.regionComboBox.CaptionLenght = 18;
            this.regionComboBox.CaptionWidth = 125;
            this.regionComboBox.ControlsType = Dalratra.Controls.RemoteSearch.SearchControlType.Branches;
            this.regionComboBox.CustomLeft = 0;
            this.regionComboBox.CustomTop = 55;
            this.regionComboBox.Ext = "";
            this.regionComboBox.IsNeeded = false;
            this.regionComboBox.IsUnique = false;
            this.regionComboBox.Lang = "";
            this.regionComboBox.Location = new System.Drawing.Point(402, 45);
            this.regionComboBox.MainControl = this.PnlButtons;
            this.regionComboBox.MinimumSize = new System.Drawing.Size(100, 21);
            this.regionComboBox.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject("treeComboBox2.MyItems")));
            this.regionComboBox.Name = "treeComboBox2";
            this.regionComboBox.PassChar = '\0';
            this.regionComboBox.SaveInField = "BRCH_ID";
            this.regionComboBox.Size = new System.Drawing.Size(204, 21);
            this.regionComboBox.TabIndex = 3;
            this.regionComboBox.TakeAll = true;
            this.regionComboBox.TakeOnlySelectedValues = 198;
            this.regionComboBox.Value = "";
            this.regionComboBox.ValueKey = "";
            this.regionComboBox.Word = "BRCH_ID";
            // 
            // agentGroupComboBox
            // 
            this.agentGroupComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.agentGroupComboBox.AutoSetButtonLocation = false;
            this.agentGroupComboBox.CaptionLenght = 18;
            this.agentGroupComboBox.CaptionWidth = 125;
            this.agentGroupComboBox.ControlsType = Dalratra.Controls.RemoteSearch.SearchControlType.Projects;
            this.agentGroupComboBox.CustomLeft = 0;
            this.agentGroupComboBox.CustomTop = 55;
            this.agentGroupComboBox.Ext = "";
            this.agentGroupComboBox.IsNeeded = false;
            this.agentGroupComboBox.IsUnique = false;
            this.agentGroupComboBox.Lang = "";
            this.agentGroupComboBox.Location = new System.Drawing.Point(124, 45);
            this.agentGroupComboBox.MainControl = this.PnlButtons;
            this.agentGroupComboBox.MinimumSize = new System.Drawing.Size(100, 21);
            this.agentGroupComboBox.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject("treeComboBox3.MyItems")));
            this.agentGroupComboBox.Name = "treeComboBox3";
            this.agentGroupComboBox.PassChar = '\0';
            this.agentGroupComboBox.SaveInField = "PRTTP_ID";
            this.agentGroupComboBox.Size = new System.Drawing.Size(233, 21);
            this.agentGroupComboBox.TabIndex = 1;
            this.agentGroupComboBox.TakeAll = true;
            this.agentGroupComboBox.TakeOnlySelectedValues = 227;
            this.agentGroupComboBox.Value = "";
            this.agentGroupComboBox.ValueKey = "";
            this.agentGroupComboBox.Word = "PRTTP_ID";
            // 
            // enterBySearch1
            // 
            this.enterBySearch1.AlwaysSearch = false;
            this.enterBySearch1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.enterBySearch1.AutoSave = true;
            this.enterBySearch1.ClearOnNew = true;
            this.enterBySearch1.DefaultKey = "";
            this.enterBySearch1.Ext = "";
            this.enterBySearch1.IsNeeded = false;
            this.enterBySearch1.Lang = "";
            this.enterBySearch1.Location = new System.Drawing.Point(124, 12);
            this.enterBySearch1.MaximumSize = new System.Drawing.Size(289, 21);
            this.enterBySearch1.Name = "enterBySearch1";
            this.enterBySearch1.OrderByColumn = "";
            this.enterBySearch1.ReturnFields = "AgnNm,AgnTel,AgnCode,AgnCivID,AGN_ID";
            this.enterBySearch1.SaveInField = "AGN_ID";
            this.enterBySearch1.SearchFor = Dalratra.Controls.RemoteSearch.SearchControlType.Agents;
            this.enterBySearch1.SearchIDField = "AGN_ID";
            this.enterBySearch1.SearchinFields = "AgnNm,AgnTel,AgnCode,AgnCivID,AGN_ID";
            this.enterBySearch1.SearchSource = "\"dbo.udf_GtAgnt\"";
            this.enterBySearch1.Size = new System.Drawing.Size(233, 21);
            this.enterBySearch1.TabIndex = 0;
            this.enterBySearch1.TakeOnlySelectedValues = 227;
            this.enterBySearch1.Value = "";
            this.enterBySearch1.Word = "aGnNam@aAgnCode";
            // 
            // accountComboBox
            // 
            this.accountComboBox.AutoSetButtonLocation = false;
            this.accountComboBox.CaptionLenght = 18;
            this.accountComboBox.CaptionWidth = 125;
            this.accountComboBox.ControlsType = Dalratra.Controls.RemoteSearch.SearchControlType.Accounts;
            this.accountComboBox.CustomLeft = 0;
            this.accountComboBox.CustomTop = 59;
            this.accountComboBox.Ext = "";
            this.accountComboBox.IsNeeded = false;
            this.accountComboBox.IsUnique = false;
            this.accountComboBox.Lang = "";
            this.accountComboBox.Location = new System.Drawing.Point(13, 33);
            this.accountComboBox.MainControl = this.PnlOptions;
            this.accountComboBox.MinimumSize = new System.Drawing.Size(100, 21);
            this.accountComboBox.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject("treeComboBox4.MyItems")));
            this.accountComboBox.Name = "treeComboBox4";
            this.accountComboBox.PassChar = '\0';
            this.accountComboBox.SaveInField = "ACNT_ID";
            this.accountComboBox.Size = new System.Drawing.Size(164, 21);
            this.accountComboBox.TabIndex = 0;
            this.accountComboBox.TakeAll = false;
            this.accountComboBox.TakeOnlySelectedValues = 158;
            this.accountComboBox.Value = "";
            this.accountComboBox.ValueKey = "";
            this.accountComboBox.Word = "";
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Ext = "";
            this.obdavoLabel1.Location = new System.Drawing.Point(9, 12);
            this.obdavoLabel1.Name = "obdavoLabel1";
            this.obdavoLabel1.Size = new System.Drawing.Size(203, 19);
            this.obdavoLabel1.TabIndex = 30;
            this.obdavoLabel1.Text = "aWord";
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoLabel1.Word = "aWord";
            // 
            // AgentStatementNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(884, 637);
            this.DataSourceField = "udf_AGNT_STMNT";
            this.DateField = "AGN_DATE";
            this.Ext = "";
            this.PostedFieldForBills = "POSTED";
            this.PostedFieldForBonds = "POSTED";
            this.PostedFieldForEntries = "POSTED";
            this.SecurityLevelFieldForBills = "SEC_ID";
            this.SecurityLevelFieldForBonds = "SEC_ID";
            this.SecurityLevelFieldForEntries = "SEC_ID";
            this.Word = "uRprt_AGNT_STMNT";
            this.Load += new System.EventHandler(this.Frm_Load);
            this.VisibleChanged += new System.EventHandler(this.OnRefreshRequested);
            this.ReportWillLoad += new System.EventHandler(this.Frm_ReportWillLoad);
            this.Activated += new System.EventHandler(this.Frm_Activated);
            this.Shown += new System.EventHandler(this.Frm_Shown);
            this.ReportWillBeView += new System.EventHandler(this.OnReportWillBeLoad);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.Controls.SetChildIndex(this.PGs, 0);
            this.PnlReport.ResumeLayout(false);
            this.PnlView.ResumeLayout(false);
            this.Sp2.Panel1.ResumeLayout(false);
            this.Sp2.ResumeLayout(false);
            this.PnlOptions.ResumeLayout(false);
            this.PnlOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ChkFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkOptions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ChkReportSources)).EndInit();
            this.PnlButtons.ResumeLayout(false);
            this.PnlButtons.PerformLayout();
            this.Sp1.Panel1.ResumeLayout(false);
            this.Sp1.Panel2.ResumeLayout(false);
            this.Sp1.ResumeLayout(false);
            this.obdavoPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
#pragma warning restore 1591
