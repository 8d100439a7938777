/*
 * Builds and shows an account transaction report with a running balance, filtered by date, source,
 * account, branch, cost center, group, project and store, and opens the source document of a
 * selected row. On Load the form registers its selectable columns and sources. On Shown it either
 * preselects the account in LoadCurrentGuide or fills the account list from a query, then loads.
 * LoadReport runs PrepareReport, which rebuilds the shared GuideCondition from the filter
 * controls, and then LoadRows, whose query in GetCreditAccountsWithSubs splices that condition in,
 * so the condition must be built before rows are read. Each grid row carries an MvInfo in its
 * first cell, which ViewSource_Click reads back to open the bill, bond or entry.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Properties;
using Dalratra.Controls;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Report form built on FrmMainReport; inherited members such as PnlOptions, PnlButtons,
    /// reportGrid, SrhCurrency, NmbRate, EDFDate, EDToDate and ChkFields are not declared here but
    /// are configured and read throughout.
    /// </summary>
    public class TotalsReportNew : FrmMainReport
    {

        #region Initial
        /// <summary>
        /// InitializeComponent never assigns this container, so it stays null and Dispose only
        /// forwards to the base class.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Group filter is created hidden, but PrepareReport still appends its LoadCondition, so
        /// any value it holds still narrows the report.
        /// </summary>
        private Dalratra.Controls.EnterData.ViewData.TreeComboBox EDGroup;
        private Dalratra.Controls.Ribbon.ObdavoLabel obdavoLabel4;
        /// <summary>
        /// Account picker; Shown replaces its items or preselects one account, and its text goes
        /// into the printed header.
        /// </summary>
        private Dalratra.Controls.EnterData.ViewData.TreeComboBox EDAccount;
        private Dalratra.Controls.Ribbon.ObdavoLabel LblAccount;
        /// <summary>
        /// Cost center, branch, project and store pickers sit on PnlButtons rather than PnlOptions,
        /// which is why their right-to-left position also subtracts PnlOptions.Width.
        /// </summary>
        private Dalratra.Controls.EnterData.ViewData.TreeComboBox EDCostCenter;
        private Dalratra.Controls.EnterData.ViewData.TreeComboBox EDSecondBranch;
        private Dalratra.Controls.EnterData.ViewData.TreeComboBox EDProject;
        /// <summary>
        /// Store picker is created hidden, like EDGroup, yet its condition is still applied in
        /// PrepareReport.
        /// </summary>
        private Dalratra.Controls.EnterData.ViewData.TreeComboBox EDStore;
        /// <summary>
        /// Filter text shared between PrepareReport, which rebuilds it, and
        /// GetCreditAccountsWithSubs, which inserts it into the query.
        /// </summary>
        private string GuideCondition = "";

        public TotalsReportNew()
        {
            InitializeComponent();
            // Adds a grid menu item whose handler depends on the MvInfo that LoadRows stores in
            // each row's first cell.
            reportGrid.AddMenu(StringTable.StringTable.GetString2(234662), StringTable.StringTable.GetString2(234682)).Click += new EventHandler(ViewSource_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: suspends layout on the inherited panels, adds the pickers, and calls
        /// SetChildIndex with 0 for each control in turn, so the last one set ends up frontmost. It
        /// also wires the form events that drive loading, printing and positioning.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TotalsReportNew));
            this.EDGroup = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.obdavoLabel4 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.EDAccount = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.LblAccount = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.EDCostCenter = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.EDSecondBranch = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.EDProject = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
            this.EDStore = new Dalratra.Controls.EnterData.ViewData.TreeComboBox();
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
            // PnlOptions
            // 
            this.PnlOptions.Controls.Add(this.EDGroup);
            this.PnlOptions.Controls.Add(this.obdavoLabel4);
            this.PnlOptions.Controls.Add(this.EDAccount);
            this.PnlOptions.Controls.Add(this.LblAccount);
            this.PnlOptions.Controls.SetChildIndex(this.EDFDate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.EDToDate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.NmbRate, 0);
            this.PnlOptions.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.PnlOptions.Controls.SetChildIndex(this.LblAccount, 0);
            this.PnlOptions.Controls.SetChildIndex(this.EDAccount, 0);
            this.PnlOptions.Controls.SetChildIndex(this.obdavoLabel4, 0);
            this.PnlOptions.Controls.SetChildIndex(this.EDGroup, 0);
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.TabIndex = 4;
            // 
            // NmbRate
            // 
            this.NmbRate.TabIndex = 5;
            // 
            // EDToDate
            // 
            this.EDToDate.TabIndex = 3;
            // 
            // EDFDate
            // 
            this.EDFDate.TabIndex = 2;
            // 
            // ChkFields
            // 
            this.ChkFields.Collapsed = true;
            // 
            // ChkOptions
            // 
            this.ChkOptions.TabIndex = 0;
            // 
            // ChkReportSources
            // 
            this.ChkReportSources.TabIndex = 1;
            // 
            // PnlButtons
            // 
            this.PnlButtons.Controls.Add(this.EDCostCenter);
            this.PnlButtons.Controls.Add(this.EDSecondBranch);
            this.PnlButtons.Controls.Add(this.EDProject);
            this.PnlButtons.Controls.Add(this.EDStore);
            this.PnlButtons.TabIndex = 1;
            this.PnlButtons.Controls.SetChildIndex(this.EDStore, 0);
            this.PnlButtons.Controls.SetChildIndex(this.EDProject, 0);
            this.PnlButtons.Controls.SetChildIndex(this.EDSecondBranch, 0);
            this.PnlButtons.Controls.SetChildIndex(this.EDCostCenter, 0);
            // 
            // reportGrid
            // 
            this.reportGrid.HeaderVisible = true;
            // 
            // EDGroup
            // 
            this.EDGroup.AutoSetButtonLocation = false;
            this.EDGroup.CaptionLenght = 18;
            this.EDGroup.CaptionWidth = 125;
            this.EDGroup.ControlsType = SearchControlType.Groups;
            this.EDGroup.CustomLeft = 0;
            this.EDGroup.CustomTop = 54;
            this.EDGroup.EnglishWord = StringTable.StringTable.GetString2(1086708);
            this.EDGroup.IsNeeded = false;
            this.EDGroup.IsUnique = false;
            this.EDGroup.LinkField = "";
            this.EDGroup.Location = new System.Drawing.Point(13, 70);
            this.EDGroup.MainControl = this.PnlOptions;
            this.EDGroup.MinimumSize = new System.Drawing.Size(100, 21);
            this.EDGroup.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1086784))));
            this.EDGroup.Name = StringTable.StringTable.GetString2(49782);
            this.EDGroup.PassChar = '\0';
            this.EDGroup.SaveInField = StringTable.StringTable.GetString2(173672);
            this.EDGroup.Size = new System.Drawing.Size(164, 21);
            this.EDGroup.TabIndex = 1;
            this.EDGroup.TakeAll = true;
            this.EDGroup.TextBoxWidth = 158;
            this.EDGroup.Value = "";
            this.EDGroup.ValueKey = "";
            this.EDGroup.Visible = false;
            this.EDGroup.Word = "";
            // 
            // obdavoLabel4
            // 
            this.obdavoLabel4.EnglishWord = StringTable.StringTable.GetString2(1086820);
            this.obdavoLabel4.Location = new System.Drawing.Point(9, 51);
            this.obdavoLabel4.Name = StringTable.StringTable.GetString2(54748);
            this.obdavoLabel4.Size = new System.Drawing.Size(203, 19);
            this.obdavoLabel4.TabIndex = 36;
            this.obdavoLabel4.Text = StringTable.StringTable.GetString2(54748);
            this.obdavoLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.obdavoLabel4.Visible = false;
            this.obdavoLabel4.Word = "الحركات التي تمت عليها تسويات";
            // 
            // EDAccount
            // 
            this.EDAccount.AutoSetButtonLocation = false;
            this.EDAccount.CaptionLenght = 18;
            this.EDAccount.CaptionWidth = 125;
            this.EDAccount.ControlsType = SearchControlType.Accounts;
            this.EDAccount.CustomLeft = 0;
            this.EDAccount.CustomTop = 54;
            this.EDAccount.EnglishWord = StringTable.StringTable.GetString2(1086896);
            this.EDAccount.IsNeeded = false;
            this.EDAccount.IsUnique = false;
            this.EDAccount.LinkField = "";
            this.EDAccount.Location = new System.Drawing.Point(13, 28);
            this.EDAccount.MainControl = this.PnlOptions;
            this.EDAccount.MinimumSize = new System.Drawing.Size(100, 21);
            this.EDAccount.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1086972))));
            this.EDAccount.Name = StringTable.StringTable.GetString2(1087012);
            this.EDAccount.PassChar = '\0';
            this.EDAccount.SaveInField = StringTable.StringTable.GetString2(83526);
            this.EDAccount.Size = new System.Drawing.Size(164, 21);
            this.EDAccount.TabIndex = 0;
            this.EDAccount.TakeAll = false;
            this.EDAccount.TextBoxWidth = 158;
            this.EDAccount.Value = "";
            this.EDAccount.ValueKey = "";
            this.EDAccount.Word = "";
            // 
            // LblAccount
            // 
            this.LblAccount.EnglishWord = StringTable.StringTable.GetString2(1087036);
            this.LblAccount.Location = new System.Drawing.Point(9, 7);
            this.LblAccount.Name = StringTable.StringTable.GetString2(1087112);
            this.LblAccount.Size = new System.Drawing.Size(203, 19);
            this.LblAccount.TabIndex = 34;
            this.LblAccount.Text = StringTable.StringTable.GetString2(55036);
            this.LblAccount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.LblAccount.Word = StringTable.StringTable.GetString2(12554);
            // 
            // EDCostCenter
            // 
            this.EDCostCenter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EDCostCenter.AutoSetButtonLocation = false;
            this.EDCostCenter.CaptionLenght = 18;
            this.EDCostCenter.CaptionWidth = 125;
            this.EDCostCenter.ControlsType = SearchControlType.CostCenters;
            this.EDCostCenter.CustomLeft = 0;
            this.EDCostCenter.CustomTop = 54;
            this.EDCostCenter.EnglishWord = StringTable.StringTable.GetString2(1087126);
            this.EDCostCenter.IsNeeded = false;
            this.EDCostCenter.IsUnique = false;
            this.EDCostCenter.LinkField = "";
            this.EDCostCenter.Location = new System.Drawing.Point(382, 13);
            this.EDCostCenter.MainControl = this.PnlButtons;
            this.EDCostCenter.MinimumSize = new System.Drawing.Size(100, 21);
            this.EDCostCenter.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087202))));
            this.EDCostCenter.Name = StringTable.StringTable.GetString2(1087248);
            this.EDCostCenter.PassChar = '\0';
            this.EDCostCenter.SaveInField = StringTable.StringTable.GetString2(30210);
            this.EDCostCenter.Size = new System.Drawing.Size(204, 21);
            this.EDCostCenter.TabIndex = 2;
            this.EDCostCenter.TakeAll = true;
            this.EDCostCenter.TextBoxWidth = 198;
            this.EDCostCenter.Value = "";
            this.EDCostCenter.ValueKey = "";
            this.EDCostCenter.Word = StringTable.StringTable.GetString2(32698);
            // 
            // EDSecondBranch
            // 
            this.EDSecondBranch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EDSecondBranch.AutoSetButtonLocation = false;
            this.EDSecondBranch.CaptionLenght = 18;
            this.EDSecondBranch.CaptionWidth = 125;
            this.EDSecondBranch.ControlsType = SearchControlType.Branches;
            this.EDSecondBranch.CustomLeft = 0;
            this.EDSecondBranch.CustomTop = 54;
            this.EDSecondBranch.EnglishWord = StringTable.StringTable.GetString2(1087278);
            this.EDSecondBranch.IsNeeded = false;
            this.EDSecondBranch.IsUnique = false;
            this.EDSecondBranch.LinkField = "";
            this.EDSecondBranch.Location = new System.Drawing.Point(382, 46);
            this.EDSecondBranch.MainControl = this.PnlButtons;
            this.EDSecondBranch.MinimumSize = new System.Drawing.Size(100, 21);
            this.EDSecondBranch.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087354))));
            this.EDSecondBranch.Name = StringTable.StringTable.GetString2(1087392);
            this.EDSecondBranch.PassChar = '\0';
            this.EDSecondBranch.SaveInField = StringTable.StringTable.GetString2(36484);
            this.EDSecondBranch.Size = new System.Drawing.Size(204, 21);
            this.EDSecondBranch.TabIndex = 3;
            this.EDSecondBranch.TakeAll = true;
            this.EDSecondBranch.TextBoxWidth = 198;
            this.EDSecondBranch.Value = "";
            this.EDSecondBranch.ValueKey = "";
            this.EDSecondBranch.Word = StringTable.StringTable.GetString2(36484);
            // 
            // EDProject
            // 
            this.EDProject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EDProject.AutoSetButtonLocation = false;
            this.EDProject.CaptionLenght = 18;
            this.EDProject.CaptionWidth = 125;
            this.EDProject.ControlsType = SearchControlType.Projects;
            this.EDProject.CustomLeft = 0;
            this.EDProject.CustomTop = 54;
            this.EDProject.EnglishWord = StringTable.StringTable.GetString2(1087414);
            this.EDProject.IsNeeded = false;
            this.EDProject.IsUnique = false;
            this.EDProject.LinkField = "";
            this.EDProject.Location = new System.Drawing.Point(133, 13);
            this.EDProject.MainControl = this.PnlButtons;
            this.EDProject.MinimumSize = new System.Drawing.Size(100, 21);
            this.EDProject.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087490))));
            this.EDProject.Name = StringTable.StringTable.GetString2(1087530);
            this.EDProject.PassChar = '\0';
            this.EDProject.SaveInField = StringTable.StringTable.GetString2(36596);
            this.EDProject.Size = new System.Drawing.Size(204, 21);
            this.EDProject.TabIndex = 0;
            this.EDProject.TakeAll = true;
            this.EDProject.TextBoxWidth = 198;
            this.EDProject.Value = "";
            this.EDProject.ValueKey = "";
            this.EDProject.Word = StringTable.StringTable.GetString2(36596);
            // 
            // EDStore
            // 
            this.EDStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EDStore.AutoSetButtonLocation = false;
            this.EDStore.CaptionLenght = 18;
            this.EDStore.CaptionWidth = 125;
            this.EDStore.ControlsType = SearchControlType.Stors;
            this.EDStore.CustomLeft = 0;
            this.EDStore.CustomTop = 54;
            this.EDStore.EnglishWord = StringTable.StringTable.GetString2(1087554);
            this.EDStore.IsNeeded = false;
            this.EDStore.IsUnique = false;
            this.EDStore.LinkField = "";
            this.EDStore.Location = new System.Drawing.Point(133, 46);
            this.EDStore.MainControl = this.PnlButtons;
            this.EDStore.MinimumSize = new System.Drawing.Size(100, 21);
            this.EDStore.MyItems = ((System.Collections.Generic.List<string>)(resources.GetObject(StringTable.StringTable.GetString2(1087630))));
            this.EDStore.Name = StringTable.StringTable.GetString2(1087666);
            this.EDStore.PassChar = '\0';
            this.EDStore.SaveInField = StringTable.StringTable.GetString2(31776);
            this.EDStore.Size = new System.Drawing.Size(204, 21);
            this.EDStore.TabIndex = 1;
            this.EDStore.TakeAll = true;
            this.EDStore.TextBoxWidth = 198;
            this.EDStore.Value = "";
            this.EDStore.ValueKey = "";
            this.EDStore.Visible = false;
            this.EDStore.Word = StringTable.StringTable.GetString2(31742);
            // 
            // TotalsReportNew
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 637);
            this.DataSourceField = "SourceType";
            this.DateField = StringTable.StringTable.GetString2(12650);
            this.Name = StringTable.StringTable.GetString2(1087686);
            this.PostedFieldForBills = StringTable.StringTable.GetString2(36914);
            this.PostedFieldForBonds = StringTable.StringTable.GetString2(36914);
            this.PostedFieldForEntries = StringTable.StringTable.GetString2(36914);
            this.SecurityLevelFieldForBills = StringTable.StringTable.GetString2(236802);
            this.SecurityLevelFieldForBonds = StringTable.StringTable.GetString2(236830);
            this.SecurityLevelFieldForEntries = StringTable.StringTable.GetString2(236858);
            this.Text = StringTable.StringTable.GetString2(1087686);
            this.Word = StringTable.StringTable.GetString2(1087726);
            this.RightToLeftChanged += new System.EventHandler(this.FrmViewReport_RightToLeftChanged);
            this.SystemColorsChanged += new System.EventHandler(this.FrmViewReport_SystemColorsChanged);
            this.ShowMoreOptions += new System.EventHandler(this.FrmViewReport_ShowMoreOptions);
            this.ReportWillLoad += new System.EventHandler(this.FrmTotalsReport_ReportWillLoad);
            this.Shown += new System.EventHandler(this.FrmTotalsReport_Shown);
            this.Load += new System.EventHandler(this.FrmTotalsReport_Load);
            this.ReportWillBeView += new System.EventHandler(this.FrmTotalsReport_ReportWillBeView);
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
        #endregion Initial

        #region Voids

        #region Events

        private void FrmViewReport_SystemColorsChanged(object sender, EventArgs e)
        {
            Control_RightToLeftChanged();
        }

        private void FrmViewReport_RightToLeftChanged(object sender, EventArgs e)
        {
            Control_RightToLeftChanged();
        }

        /// <summary>
        /// Recomputes CustomLeft for each picker from the form's Left and Width. In right-to-left
        /// mode, with Left 100, Width 884 and EDAccount.Width 164, EDAccount gets 100 + (884 - 164
        /// - 50) = 770. Pickers on PnlButtons also subtract their own Left and PnlOptions.Width. In
        /// left-to-right mode fixed offsets of 25, 412 and 661 from Left are used.
        /// </summary>
        private void Control_RightToLeftChanged()
        {
            if (this.RightToLeft == RightToLeft.Yes)
            {
                EDAccount.CustomLeft = Left + (Width - EDAccount.Width - 50);
                EDGroup.CustomLeft = Left + (Width - EDGroup.Width - 50);
                EDProject.CustomLeft = Left + ((Width - EDProject.Width - EDProject.Left - 50) - PnlOptions.Width);
                EDStore.CustomLeft = Left + ((Width - EDStore.Width - EDStore.Left - 50) - PnlOptions.Width);

                EDSecondBranch.CustomLeft = Left + ((Width - EDSecondBranch.Width - EDSecondBranch.Left - 50) - PnlOptions.Width);
                EDCostCenter.CustomLeft = Left + ((Width - EDCostCenter.Width - EDCostCenter.Left - 50) - PnlOptions.Width);
            }
            else
            {
                EDAccount.CustomLeft = Left + 25;
                EDGroup.CustomLeft = Left + 25;
                EDProject.CustomLeft = Left + 412;
                EDStore.CustomLeft = Left + 412;

                EDSecondBranch.CustomLeft = Left + 661;
                EDCostCenter.CustomLeft = Left + 661;
            }
        }

        /// <summary>
        /// Runs the same position calculation when more options are shown, because the pickers'
        /// offsets depend on the current form bounds.
        /// </summary>
        private void FrmViewReport_ShowMoreOptions(object sender, EventArgs e)
        {
            Control_RightToLeftChanged();
        }

        /// <summary>
        /// Each guard avoids a failure: with no selected row, no columns, or no Tag in the first
        /// cell, nothing happens. Rows whose MvInfo has an empty SourceGuide are ignored too.
        /// </summary>
        private void ViewSource_Click(object sender, EventArgs e)
        {
            if (reportGrid.Details.SelectedRows.Count > 0)
            {
                if (reportGrid.Details.Cols.Count > 0)
                {
                    if (reportGrid.Details.Cells[reportGrid.Details.SelectedRows[0].Index, 0].Tag != null)
                    {
                        MvInfo s = (MvInfo)reportGrid.Details.Cells[reportGrid.Details.SelectedRows[0].Index, 0].Tag;
                        if (s.SourceGuide.Length > 0) View_DoubleClick(s.SourceTypeGuide, s.SourceGuide, s.Type);
                    }
                }
            }
        }

        /// <summary>
        /// Dispatches on the source type. Bills and bonds pass both StoreUpType and the guide,
        /// while entries pass only the guide with an empty second argument. Any other type does
        /// nothing.
        /// </summary>
        private void View_DoubleClick(string StoreUpType, string Guide, SourceType Type)
        {
            switch (Type)
            {
                case SourceType.Bill:
                    DatabaseVoids.RunCommand("Bill_EditView", 0, StoreUpType, Guide);
                    break;
                case SourceType.Bond:
                    DatabaseVoids.RunCommand("Bond_Edit", 0, StoreUpType, Guide);
                    break;
                case SourceType.Entry:
                    DatabaseVoids.RunCommand("EntryView", 0, Guide, "");
                    break;
                default:
                    break;
            }
        }

        private void FrmTotalsReport_ReportWillLoad(object sender, EventArgs e)
        {
            LoadReport();
        }

        /// <summary>
        /// With a non-empty LoadCurrentGuide, the account is added as "code-name" with that guide
        /// as key and the report loads for it. Otherwise the account list is filled before the
        /// first load.
        /// </summary>
        private void FrmTotalsReport_Shown(object sender, EventArgs e)
        {
            if (LoadCurrentGuide.Length > 0)
            {
                EDAccount.AddItem(Classes.DatabaseValues.AccountCode(LoadCurrentGuide) + "-" + Classes.DatabaseValues.AccountName(LoadCurrentGuide), LoadCurrentGuide);
                LoadReport();
            }
            else
            {
                // InSearch is set true around the MyItems assignment and cleared afterwards; the
                // list is built only from the first column of each query row.
                EDAccount.InSearch = true;
                List<string> list = new List<string>();
                DataTable Collection = Functions.GetTable("Select * From qryAccountsWithSubs_TotalsReport", DataAccessingType.DataAdapter);
                foreach (DataRow row in Collection.Rows)
                {
                    list.Add(row[0].ToString());
                }
                EDAccount.MyItems = list;
                EDAccount.InSearch = false;
                LoadReport();
            }
        }

        /// <summary>
        /// Registers column choices and data sources before the form is shown, so ChkFields holds
        /// the column keys that LoadCols and LoadRows use.
        /// </summary>
        private void FrmTotalsReport_Load(object sender, EventArgs e)
        {
            AddFieldChoices();
            LoadSources();
            ChkOptions.Expand();
        }
        #endregion Events

        #region PrepareReport

        /// <summary>
        /// Clears GuideCondition first so that repeated loads do not stack old filters. Each
        /// non-empty condition is wrapped in the same prefix and suffix strings and passed to
        /// AppendCondition, and empty ones are skipped.
        /// </summary>
        private void PrepareReport()
        {
            GuideCondition = "";
            string text = DateCondition.Trim();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            text = DataSourceCondition.Trim();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            text = EDAccount.LoadCondition();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            text = EDSecondBranch.LoadCondition();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            text = EDCostCenter.LoadCondition();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            // For users outside the admin group, a security-level condition for accounts is always
            // appended, even when no picker has a value.
            if (!Classes.DatabaseValues.IsAdminGroup) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(903340) + Classes.DatabaseValues.SecurityLevel(SearchControlType.Accounts).ToString() + StringTable.StringTable.GetString2(8254));
            text = EDGroup.LoadCondition();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            text = EDProject.LoadCondition();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
            text = EDStore.LoadCondition();
            if (text.Length > 0) AppendCondition(ref GuideCondition, StringTable.StringTable.GetString2(1402) + text + StringTable.StringTable.GetString2(8254));
        }

        /// <summary>
        /// Order matters: PrepareReport must run before LoadRows because the row query reads
        /// GuideCondition, and LoadCols must run before LoadRows because LoadRows fills cells by
        /// iterating the grid's current columns.
        /// </summary>
        private void LoadReport()
        {
            PrepareReport();
            LoadCols(reportGrid);
            LoadRows(reportGrid.Details);
        }

        /// <summary>
        /// Registers the selectable columns. Their keys must match the keys LoadRows branches on,
        /// and any key it does not recognise falls through to a direct Row[Key] read. "SourceType"
        /// is also the DataSourceField set in InitializeComponent.
        /// </summary>
        private void AddFieldChoices()
        {
            ChkFields.AddChoice(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(12478), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(12514), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(31606), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(33276), StringTable.StringTable.GetString2(33276), true);
            ChkFields.AddChoice("SourceType", StringTable.StringTable.GetString2(1090390), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(1090334), StringTable.StringTable.GetString2(766628), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(36596), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(36484), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(32698), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(12672), StringTable.StringTable.GetString2(30860), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(284940), StringTable.StringTable.GetString2(284978), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(176228), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(176284), false);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(13206), StringTable.StringTable.GetString2(13206), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(32190), StringTable.StringTable.GetString2(32144), true);
            ChkFields.AddChoice(StringTable.StringTable.GetString2(32044), StringTable.StringTable.GetString2(31998), true);
        }
        #endregion PrepareReport

        #region Load

        /// <summary>
        /// Rebuilds the printed header: a bold size-12 title in the middle, account and currency
        /// lines on the near side when their text is non-empty, and date lines on the far side only
        /// when a date is set.
        /// </summary>
        private void FrmTotalsReport_ReportWillBeView(object sender, EventArgs e)
        {
            reportView.ClearMyControls();
            Font Bold12 = new Font(Font.Name, 12, FontStyle.Bold);
            reportView.AddHeaderText(Text, SideControl.Middle, Bold12, Color.Black);
            if (EDAccount.Text.Length > 0) reportView.AddHeaderText(LblAccount.Text + " : " + EDAccount.Text, SideControl.Near, EDAccount.Font, EDAccount.ForeColor);
            if (SrhCurrency.Text.Length > 0) reportView.AddHeaderText(SrhCurrency.Word + " : " + SrhCurrency.Text, SideControl.Near, SrhCurrency.Font, SrhCurrency.ForeColor);
            if (EDFDate.Date != null) reportView.AddHeaderText(EDFDate.Word + " : " + ((DateTime)EDFDate.Date).ToString(DatabaseProperties.DateFormat), SideControl.Far, EDFDate.Font, EDFDate.ForeColor);
            if (EDToDate.Date != null) reportView.AddHeaderText(EDToDate.Word + " : " + ((DateTime)EDToDate.Date).ToString(DatabaseProperties.DateFormat), SideControl.Far, EDToDate.Font, EDToDate.ForeColor);
        }
        #endregion Load

        #region GetData

        /// <summary>
        /// Clears the grid and fills one row per query row. Each row is classified as bond, bill or
        /// entry, and its cells are filled column by column while one running balance is carried
        /// across all rows in query order.
        /// </summary>
        private void LoadRows(Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid Grid)
        {
            Grid.Rows.Clear();
            // The running balance is never reset inside the loop, so each balance cell shows the
            // total of all earlier rows plus this one.
            double Balance = 0;
            foreach (DataRow Row in GetCreditAccountsWithSubs().Rows)
            {
                MvInfo Info = new MvInfo();
                Info.SourceTypeGuide = Functions.CString(Row["SourceType"]);
                // Precedence is fixed: a non-empty bond column wins, then a non-empty bill column,
                // and any remaining row is treated as an entry.
                if (!Functions.NoText(Row[StringTable.StringTable.GetString2(651118)]))
                {
                    Info.Type = SourceType.Bond;
                    Info.SourceGuide = Functions.CString(Row[StringTable.StringTable.GetString2(651118)]);
                }
                else if (!Functions.NoText(Row[StringTable.StringTable.GetString2(66076)]))
                {
                    Info.Type = SourceType.Bill;
                    Info.SourceGuide = Functions.CString(Row[StringTable.StringTable.GetString2(66076)]);
                }
                else
                {
                    Info.Type = SourceType.Entry;
                    Info.SourceGuide = Functions.CString(Row[StringTable.StringTable.GetString2(778328)]);
                }
                iGRow GridRow = Grid.Rows.Add();
                foreach (iGCol Col in Grid.Cols)
                {
                    string Key = Col.Key;
                    // Columns without a key are skipped and left empty.
                    if (Key == null) continue;
                    iGCell Cell = GridRow.Cells[Col.Index];
                    if (Key == StringTable.StringTable.GetString2(12492))
                    {
                        // Only positive amounts are shown and added. When the row's currency
                        // differs from SrhCurrency.Value, a different amount column is divided by
                        // NmbRate.Number; for example 500 at rate 5 shows 100 and adds 100. A rate
                        // of zero yields an infinite double rather than an exception.
                        if (Functions.CNumber(Row[Key]) > 0)
                        {
                            if (Row[StringTable.StringTable.GetString2(11784)].ToString() != SrhCurrency.Value)
                            {
                                Cell.Value = NumberToShow(Convert.ToDouble(Row[StringTable.StringTable.GetString2(12478)]) / NmbRate.Number);
                                Balance += Convert.ToDouble(Row[StringTable.StringTable.GetString2(12478)]) / NmbRate.Number;
                            }
                            else
                            {
                                Cell.Value = NumberToShow(Convert.ToDouble(Row[Key]));
                                Balance += Convert.ToDouble(Row[Key]);
                            }
                            // The balance cell is written only when this row has a positive amount
                            // in one of the two amount columns. The balance key's own branch below
                            // is empty, so rows with no positive amount leave it blank, and the
                            // fallback never overwrites it.
                            if (Grid.Cols.KeyExists(StringTable.StringTable.GetString2(33276))) GridRow.Cells[StringTable.StringTable.GetString2(33276)].Value = Balance.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }
                    else if (Key == StringTable.StringTable.GetString2(12530))
                    {
                        // Mirrors the branch above with the opposite sign: a positive value here,
                        // possibly converted by the same rate rule, is subtracted from the running
                        // balance.
                        if (Functions.CNumber(Row[Key]) > 0)
                        {
                            if (Row[StringTable.StringTable.GetString2(11784)].ToString() != SrhCurrency.Value)
                            {
                                Cell.Value = NumberToShow(Convert.ToDouble(Row[StringTable.StringTable.GetString2(12514)]) / NmbRate.Number);
                                Balance -= Convert.ToDouble(Row[StringTable.StringTable.GetString2(12514)]) / NmbRate.Number;
                            }
                            else
                            {
                                Cell.Value = NumberToShow(Convert.ToDouble(Row[Key]));
                                Balance -= Convert.ToDouble(Row[Key]);
                            }
                            if (Grid.Cols.KeyExists(StringTable.StringTable.GetString2(33276))) GridRow.Cells[StringTable.StringTable.GetString2(33276)].Value = Balance.ToString(DatabaseProperties.ValuesFormat);
                        }
                    }
                    else if (Key == StringTable.StringTable.GetString2(12478) || Key == StringTable.StringTable.GetString2(12514))
                    {
                        Cell.Value = NumberToShow(Convert.ToDouble(Row[Key]));
                    }
                    else if (Key == StringTable.StringTable.GetString2(31012))
                    {
                        // Shown with DatabaseProperties.RateFormat rather than through
                        // NumberToShow.
                        Cell.Value = Convert.ToDouble(Row[Key]).ToString(DatabaseProperties.RateFormat);
                    }
                    else if (Key == "SourceType")
                    {
                        // Picks a currency symbol and index from the first pair of columns. If the
                        // symbol is empty it tries a second pair, and if that is also empty it
                        // uses a fixed translated name with the index from a third column. The
                        // index is copied into its own column only when that column exists.
                        int CurrencyIndex = 0;
                        string Symbol = Row[StringTable.StringTable.GetString2(66242)].ToString();
                        CurrencyIndex = (int)Functions.CNumber(Row[StringTable.StringTable.GetString2(25270)]);
                        if (Symbol.Length == 0)
                        {
                            Symbol = Row[StringTable.StringTable.GetString2(133820)].ToString();
                            CurrencyIndex = (int)Functions.CNumber(Row[StringTable.StringTable.GetString2(242868)]);
                        }
                        if (Symbol.Length == 0)
                        {
                            Symbol = Translator.Term("الليرة السورية");
                            CurrencyIndex = (int)Functions.CNumber(Row[StringTable.StringTable.GetString2(284362)]);
                        }
                        Cell.Value = Symbol;
                        if (Grid.Cols.KeyExists(StringTable.StringTable.GetString2(1090334))) GridRow.Cells[StringTable.StringTable.GetString2(1090334)].Value = CurrencyIndex;
                    }
                    else if (Key == StringTable.StringTable.GetString2(1090334) || Key == StringTable.StringTable.GetString2(33276))
                    {
                    }
                    else if (Key == StringTable.StringTable.GetString2(12650))
                    {
                        // Converted to DateTime and formatted with DatabaseProperties.DateFormat.
                        Cell.Value = Convert.ToDateTime(Row[Key]).ToString(DatabaseProperties.DateFormat);
                    }
                    else if (Key == StringTable.StringTable.GetString2(36596))
                    {
                        // When the key column is non-empty, the cell shows "code-name" taken from
                        // two other columns; otherwise it stays blank. The next two branches
                        // follow the same pattern.
                        if (!Functions.NoText(Row[Key])) Cell.Value = Row[StringTable.StringTable.GetString2(302870)].ToString() + "-" + Row[StringTable.StringTable.GetString2(182958)].ToString();
                    }
                    else if (Key == StringTable.StringTable.GetString2(36484))
                    {
                        if (!Functions.NoText(Row[Key])) Cell.Value = Row[StringTable.StringTable.GetString2(302924)].ToString() + "-" + Row[StringTable.StringTable.GetString2(302974)].ToString();
                    }
                    else if (Key == StringTable.StringTable.GetString2(30210))
                    {
                        if (!Functions.NoText(Row[Key])) Cell.Value = Row[StringTable.StringTable.GetString2(302734)].ToString() + "-" + Row[StringTable.StringTable.GetString2(302802)].ToString();
                    }
                    else if (Key == StringTable.StringTable.GetString2(13206))
                    {
                        // This column's value is read from a different row column than its key.
                        Cell.Value = Row[StringTable.StringTable.GetString2(1090368)];
                    }
                    else if (Key == StringTable.StringTable.GetString2(32190) || Key == StringTable.StringTable.GetString2(32044))
                    {
                        // Filled only when the first currency-symbol column is non-empty, so rows
                        // that fell back to another currency source leave these cells blank.
                        if (!Functions.NoText(Row[StringTable.StringTable.GetString2(66242)])) Cell.Value = Row[Key];
                    }
                    else if (Key == StringTable.StringTable.GetString2(262102))
                    {
                    }
                    else
                    {
                        // Any other key is copied straight from the row column of the same name,
                        // so an unknown key without a matching row column throws.
                        Cell.Value = Row[Key];
                    }
                }
                // The MvInfo goes on the first cell so ViewSource_Click can find it from any
                // selected row.
                if (Grid.Cols.Count > 0) GridRow.Cells[0].Tag = Info;
            }
        }

        /// <summary>
        /// The query is assembled from fixed pieces. The non-admin Condition is inserted in two
        /// places and GuideCondition between them, so the filters built by PrepareReport apply only
        /// where that piece sits. The result is read with DataAccessingType.DataReader.
        /// </summary>
        private DataTable GetCreditAccountsWithSubs()
        {
            string Condition = "";
            if (!Classes.DatabaseValues.IsAdminGroup) Condition = StringTable.StringTable.GetString2(1087780);
            string query = StringTable.StringTable.GetString2(1087878) + Condition + StringTable.StringTable.GetString2(1089182) + GuideCondition + StringTable.StringTable.GetString2(1089238) + Condition + StringTable.StringTable.GetString2(1090140);
            return Classes.Functions.GetTable(query, DataAccessingType.DataReader);
        }

        #endregion GetData

        #endregion Voids
    }
}
