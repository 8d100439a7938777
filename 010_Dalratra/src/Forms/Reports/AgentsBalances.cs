/*
 * Produces an agents-balances report grouped by agent classification and fills a tree grid with
 * it. When the form is ready, AddFieldsProperties defines the grid columns and report choices, and
 * it builds two SQL fragments along the way: Year holds the select list and MyTableTotal holds the
 * join clauses. Before each load, Report_Prepare clears the cached Sums and calls RunSql. RunSql
 * reads the choice flags, loads the agents, balance and currency tables, and builds the shared
 * Condition. It then calls BuildRows, which walks the classification tree through AddGroupRow and
 * AddAgentRows. Totals climb back up through ref parameters, and AddBalanceRow writes each agent
 * row. A ribbon button copies the finished rows into a new journal entry.
 */
using System;
using System.Data;
using System.Drawing;
using Dalratra.Classes;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using System.ComponentModel;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry;
using System.Collections.Generic;
using Str = StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Relies on the base report to supply the grid, choice checkboxes, currency and amount fields,
    /// DateCondition, and the AddField and AddRpButton helpers used below.
    /// </summary>
    public class AgentsBalances : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Gives every accumulator and flag a known starting value before InitializeComponent wires
        /// the FormReady and ReportWillBeLoad handlers.
        /// </summary>
        public AgentsBalances()
        {
            // Runs before InitializeComponent, because the designer code already reads captions
            // and field properties through Str.GetString2.
            Str.InitializeStrings();
            components = null;
            // Year must start empty: the select-field methods add a separator only when Year
            // already has more than one character, so the first field goes in without one.
            Year = "";
            MyTableTotal = "";
            HasValue = false;
            Z = false;
            Currency = "";
            // Neutral divisor until RunSql replaces it with AmountField.Value before any row is
            // built.
            RateValue = 1;
            IsDetails = false;
            // Keeps AccountsBalance non-null until RunSql loads the real balance table.
            AccountsBalance = new DataTable();
            PreTotalColumns = "";
            SecondRateField = "";
            Condition = "";
            CarryForward = false;
            TotalAgents = false;
            InitializeComponent();
        }
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AgentsGroupSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel AgentsGroupLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CostCenterSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel CostCenterLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel AccountLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData DynamicAccountSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel DynamicAccountLabel;
        private Dalratra.Controls.EnterDataXtra.XtrDataDate AsOfDate;
        /// <summary>
        /// Comma-separated select expressions collected by AddSelectField and AddJoinedField;
        /// ExtraColumns parses it back into column names.
        /// </summary>
        string Year;
        /// <summary>
        /// Join clauses appended by AddJoinedField and placed into the agents query in RunSql.
        /// </summary>
        string MyTableTotal;
        /// <summary>
        /// Cache of the column names parsed from Year, filled lazily by ExtraColumns and cleared in
        /// Report_Prepare.
        /// </summary>
        List<string> Sums = new List<string>();
        /// <summary>
        /// When true, AddAgentRows writes one grid row per balance row; otherwise it folds all of
        /// an agent's rows into a single row.
        /// </summary>
        bool HasValue;
        /// <summary>
        /// When true, an agent that has its own currency value is reported in that currency instead
        /// of the report currency.
        /// </summary>
        bool Z;
        string Currency;
        double RateValue;
        /// <summary>
        /// Set in BuildRows from the visibility of two detail columns; when true, AddAgentRows runs
        /// one extra query per agent to fill those columns.
        /// </summary>
        bool IsDetails;
        /// <summary>
        /// Values from the first column of a local table, rebuilt on every run and turned into an
        /// OR-style list by ChartsCondition.
        /// </summary>
        List<string> Agents=new List<string>();
        /// <summary>
        /// Currency lookup that AddBalanceRow filters by currency code to read the display and rate
        /// fields.
        /// </summary>
        DataView AgentsView;
        /// <summary>
        /// Result of the main balance query, filtered per agent through MonthsView.
        /// </summary>
        DataTable AccountsBalance;
        /// <summary>
        /// Agents with all selected and joined fields; GroupsView and AgentsTableView filter it
        /// into subgroups and members.
        /// </summary>
        DataTable AgentsBalance;
        DataView AccountsView;
        DataView MonthsView;
        /// <summary>
        /// Translated label written into the side column when the credit-side value is not larger.
        /// </summary>
        string PreTotalColumns;
        string SecondRateField;
        /// <summary>
        /// Shared WHERE fragment built in RunSql and reused by both the balance query and the
        /// footer totals query, so detail and footer rows are filtered alike.
        /// </summary>
        string Condition;
        /// <summary>
        /// When true, AddGroupRow adds a header row for each group and carries its totals to the
        /// parent.
        /// </summary>
        bool CarryForward;
        /// <summary>
        /// When true, agents and groups with zero balances are still listed.
        /// </summary>
        bool TotalAgents;

        #region "Component Designer generated code"
        //Required designer variable.
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Creates the four search boxes with their labels and the as-of date picker, and places
        /// them in TbConsts. It then sizes the inherited panels and hooks FormReady to
        /// FinalReport_Ready and ReportWillBeLoad to Report_Prepare.
        /// </summary>
        private void InitializeComponent()
        {
            AgentsGroupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            AgentsGroupLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            AccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            CostCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            CostCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            DynamicAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            DynamicAccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            AsOfDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.SuspendLayout();

            TbConsts.Controls.Add(AsOfDate);
            TbConsts.Controls.Add(DynamicAccountSearch);
            TbConsts.Controls.Add(DynamicAccountLabel);
            TbConsts.Controls.Add(CostCenterSearch);
            TbConsts.Controls.Add(CostCenterLabel);
            TbConsts.Controls.Add(AccountSearch);
            TbConsts.Controls.Add(AccountLabel);
            TbConsts.Controls.Add(AgentsGroupSearch);
            TbConsts.Controls.Add(AgentsGroupLabel);
            TbConsts.CustomColors.BackColor = Color.White;
            TbConsts.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = Color.Black;
            TbConsts.CustomColors.CaptionExpandIcon = Color.Black;
            TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.CaptionGradientEnd = Color.White;
            TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            TbConsts.CustomColors.CaptionSelectedText = Color.Black;
            TbConsts.CustomColors.CaptionText = Color.Black;
            TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            TbConsts.CustomColors.InnerBorderColor = Color.White;
            TbConsts.Expand = true;
            TbConsts.IsExpand = true;
            TbConsts.Size = new Size(286, 406);
            TbConsts.Controls.SetChildIndex(AgentsGroupLabel, 0);
            TbConsts.Controls.SetChildIndex(AgentsGroupSearch, 0);
            TbConsts.Controls.SetChildIndex(AccountLabel, 0);
            TbConsts.Controls.SetChildIndex(AccountSearch, 0);
            TbConsts.Controls.SetChildIndex(CostCenterLabel, 0);
            TbConsts.Controls.SetChildIndex(CostCenterSearch, 0);
            TbConsts.Controls.SetChildIndex(DynamicAccountLabel, 0);
            TbConsts.Controls.SetChildIndex(DynamicAccountSearch, 0);
            TbConsts.Controls.SetChildIndex(AsOfDate, 0);

            this.PrintView.Size = new Size(868, 539);
            this.TbMoreOptions.CustomColors.BackColor = Color.White;
            this.TbMoreOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = Color.Black;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = Color.Black;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = Color.White;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = Color.Black;
            this.TbMoreOptions.CustomColors.CaptionText = Color.Black;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = Color.White;
            this.OptionsGroup.Location = new Point(0, 151);
            this.OptionsGroup.Size = new Size(868, 629);
            this.TbConditions.CustomColors.BackColor = Color.White;
            this.TbConditions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = Color.Black;
            this.TbConditions.CustomColors.CaptionExpandIcon = Color.Black;
            this.TbConditions.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = Color.White;
            this.TbConditions.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = Color.Black;
            this.TbConditions.CustomColors.CaptionText = Color.Black;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = Color.White;
            this.TbConditions.Size = new Size(286, 385);
            this.GrOthers.CustomColors.BackColor = Color.White;
            this.GrOthers.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = Color.Black;
            this.GrOthers.CustomColors.CaptionExpandIcon = Color.Black;
            this.GrOthers.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = Color.White;
            this.GrOthers.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = Color.Black;
            this.GrOthers.CustomColors.CaptionText = Color.Black;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = Color.White;
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            this.GrOthers.Size = new Size(286, 438);
            this.GrpCustomize.Size = new Size(804, 479);
            this.Preview.Location = new Point(4, 159);
            this.Preview.Size = new Size(860, 619);
            this.GrExlExport.Size = new Size(848, 560);

            #region "SearchData"
            AgentsGroupSearch.ClearOnNew = true;
            AgentsGroupSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            AgentsGroupSearch.DefaultValue = "";
            AgentsGroupSearch.FieldsProperties = Str.GetString2(1527298);
            AgentsGroupSearch.IsNeeded = false;
            AgentsGroupSearch.IsUnique = false;
            AgentsGroupSearch.FieldX = "";
            AgentsGroupSearch.Location = new Point(16, 52);
            AgentsGroupSearch.MaxLength = 256;
            AgentsGroupSearch.Name = "SdF";
            AgentsGroupSearch.RelatedLabel = null;
            AgentsGroupSearch.SaveInField = "";
            AgentsGroupSearch.SearchAutoType = ICardType.AgentsGroups;
            AgentsGroupSearch.SearchCondition = "";
            AgentsGroupSearch.Size = new Size(222, 21);
            AgentsGroupSearch.TabIndex = 32;
            AgentsGroupSearch.Text = Str.GetString2(8186);
            AgentsGroupSearch.TextWidth = 105;
            AgentsGroupSearch.Value = "";
            AgentsGroupSearch.ValueEquation = "";
            AgentsGroupSearch.Word = "";
            #endregion "SearchData"

            #region "ObdavoLabel"
            AgentsGroupLabel.FieldsProperties = Str.GetString2(1527374);
            AgentsGroupLabel.Location = new Point(8, 31);
            AgentsGroupLabel.Name = "IaA";
            AgentsGroupLabel.Size = new Size(222, 18);
            AgentsGroupLabel.TabIndex = 33;
            AgentsGroupLabel.Text = "Agents Classification";
            AgentsGroupLabel.Word = "Agents Classification";
            #endregion "ObdavoLabel"

            #region "SearchData"
            AccountSearch.ClearOnNew = true;
            AccountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            AccountSearch.DefaultValue = "";
            AccountSearch.FieldsProperties = Str.GetString2(1527450);
            AccountSearch.IsNeeded = false;
            AccountSearch.IsUnique = false;
            AccountSearch.FieldX = "";
            AccountSearch.Location = new Point(16, 105);
            AccountSearch.MaxLength = 256;
            AccountSearch.Name = "CaF";
            AccountSearch.RelatedLabel = null;
            AccountSearch.SaveInField = "";
            AccountSearch.SearchAutoType = ICardType.AllAccounts;
            AccountSearch.SearchCondition = "";
            AccountSearch.Size = new Size(222, 21);
            AccountSearch.TabIndex = 34;
            AccountSearch.Text = Str.GetString2(8186);
            AccountSearch.TextWidth = 105;
            AccountSearch.Value = "";
            AccountSearch.ValueEquation = "";
            AccountSearch.Word = "";
            #endregion "SearchData"

            #region "ObdavoLabel"
            AccountLabel.FieldsProperties = Str.GetString2(1527526);
            AccountLabel.Location = new Point(8, 84);
            AccountLabel.Name = "itz";
            AccountLabel.Size = new Size(222, 18);
            AccountLabel.TabIndex = 35;
            AccountLabel.Text = "Accounts";
            AccountLabel.Word = "Accounts";
            #endregion "ObdavoLabel"

            #region "SearchData"
            CostCenterSearch.ClearOnNew = true;
            CostCenterSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            CostCenterSearch.DefaultValue = "";
            CostCenterSearch.FieldsProperties = Str.GetString2(1527602);
            CostCenterSearch.IsNeeded = false;
            CostCenterSearch.IsUnique = false;
            CostCenterSearch.FieldX = "";
            CostCenterSearch.Location = new Point(16, 158);
            CostCenterSearch.MaxLength = 256;
            CostCenterSearch.Name = "Ngx";
            CostCenterSearch.RelatedLabel = null;
            CostCenterSearch.SaveInField = "";
            CostCenterSearch.SearchAutoType = ICardType.CostCenters;
            CostCenterSearch.SearchCondition = "";
            CostCenterSearch.Size = new Size(222, 21);
            CostCenterSearch.TabIndex = 36;
            CostCenterSearch.Text = Str.GetString2(8186);
            CostCenterSearch.TextWidth = 105;
            CostCenterSearch.Value = "";
            CostCenterSearch.ValueEquation = "";
            CostCenterSearch.Word = "";
            #endregion "SearchData"

            #region "ObdavoLabel"
            CostCenterLabel.FieldsProperties = Str.GetString2(1527678);
            CostCenterLabel.Location = new Point(8, 137);
            CostCenterLabel.Name = "vyG";
            CostCenterLabel.Size = new Size(222, 18);
            CostCenterLabel.TabIndex = 37;
            CostCenterLabel.Text = "Cost Centers";
            CostCenterLabel.Word = "Cost Centers";
            #endregion "ObdavoLabel"

            #region "SearchData"
            DynamicAccountSearch.ClearOnNew = true;
            DynamicAccountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            DynamicAccountSearch.DefaultValue = "";
            DynamicAccountSearch.FieldsProperties = Str.GetString2(1527754);
            DynamicAccountSearch.IsNeeded = false;
            DynamicAccountSearch.IsUnique = false;
            DynamicAccountSearch.FieldX = "";
            DynamicAccountSearch.Location = new Point(16, 332);
            DynamicAccountSearch.MaxLength = 256;
            DynamicAccountSearch.Name = "XZW";
            DynamicAccountSearch.RelatedLabel = null;
            DynamicAccountSearch.SaveInField = "";
            DynamicAccountSearch.SearchAutoType = ICardType.DynamicAccounts;
            DynamicAccountSearch.SearchCondition = "";
            DynamicAccountSearch.Size = new Size(222, 21);
            DynamicAccountSearch.TabIndex = 72;
            DynamicAccountSearch.Text = Str.GetString2(8186);
            DynamicAccountSearch.TextWidth = 216;
            DynamicAccountSearch.Value = "";
            DynamicAccountSearch.ValueEquation = "";
            DynamicAccountSearch.Word = "";
            #endregion "SearchData"

            #region "ObdavoLabel"
            DynamicAccountLabel.FieldsProperties = Str.GetString2(1527830);
            DynamicAccountLabel.Location = new Point(8, 317);
            DynamicAccountLabel.Name = "RfT";
            DynamicAccountLabel.Size = new Size(261, 15);
            DynamicAccountLabel.TabIndex = 71;
            DynamicAccountLabel.Text = "Dynamic Accounts Groups";
            DynamicAccountLabel.Word = "Dynamic Accounts Groups";
            #endregion "ObdavoLabel"

            #region "EDTimePicker"
            AsOfDate.AllowNullValues = true;
            AsOfDate.DateFormat = DateFormats.MinusShort;
            AsOfDate.DateType = IDateType.Miladi;
            AsOfDate.DateValue = 44233d;
            AsOfDate.DefaultValue = new DateTime(0L);
            AsOfDate.FieldsProperties = Str.GetString2(1527906);
            AsOfDate.FieldX = Str.GetString2(69908);
            AsOfDate.LabelText = "As of";
            AsOfDate.Location = new Point(8, 361);
            AsOfDate.MinimumSize = new Size(50, 21);
            AsOfDate.Name = "iQA";
            AsOfDate.OnlyDate = false;
            AsOfDate.SaveInField = "";
            AsOfDate.Size = new Size(265, 21);
            AsOfDate.TabIndex = 73;
            AsOfDate.Text = Str.GetString2(1528046);
            AsOfDate.TextWidth = 160;
            AsOfDate.Value = new DateTime(2021, 2, 8, 0, 0, 0, 0);
            AsOfDate.ValueEquation = "";
            AsOfDate.Word = "As of";
            #endregion "EDTimePicker"

            #region "TbReport"
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 780);
            this.DataSourceField = "AgentsClassifications";
            this.DateField = "Date";
            this.DefaultNormalString = "-1";
            this.PostedFieldForBills = "Posted";
            this.PostedFieldForBonds = "Posted";
            this.PostedFieldForEntries = "Posted";
            this.SecurityLevelFieldForBills = "SecurityLevel";
            this.SecurityLevelFieldForBonds = "SecurityLevel";
            this.SecurityLevelFieldForEntries = "SecurityLevel";
            this.Text = "-1";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.Word = "Agnets Balances";
            this.FormReady += new EventHandler(FinalReport_Ready);
            this.ReportWillBeLoad += new CancelEventHandler(Report_Prepare);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            this.TbReport.ResumeLayout();
            this.ResumeLayout(false);
            #endregion "TbReport"
        }
        #endregion "Component Designer generated code"

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container only on an explicit dispose, then lets the base form
            // release its own controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region "Methods"
        /// <summary>
        /// Shortest overload: the source field doubles as the display name. Every overload ends in
        /// the five-argument version with empty function and format.
        /// </summary>
        private void AddSelectField(string pSourceField, bool pIsDetails)
        {
            AddSelectField(pSourceField, pSourceField, pIsDetails);
        }

        /// <summary>
        /// Appends one join clause to MyTableTotal, built from the alias prefix, the source table
        /// and the field. It registers the grid column and adds the aliased field to the select
        /// list in Year. The column name in the select list is always pSourceField, which is what
        /// ExtraColumns later recovers and AddBalanceRow reads from each agent row.
        /// </summary>
        void AddJoinedField(string pPrefix, string pSource, string pSourceField, string pDbFunctionValue, string pFieldShow, bool pIsDetails)
        {
            MyTableTotal = MyTableTotal + Str.GetString2(1528104) + pPrefix + Str.GetString2(8186) + pPrefix + pSourceField +
                           Str.GetString2(1528136) + pSource + Str.GetString2(8420) + pPrefix + pSourceField + Str.GetString2(1270156);
            AddField(pSourceField, pFieldShow, pIsDetails);
            // An empty or one-character Year gets no leading separator, so the list never starts
            // with a comma.
            if (Year.Length > 1) Year = Year + Str.GetString2(5004);
            // A function value of zero or one character counts as absent, and the plain aliased
            // field is selected.
            if (pDbFunctionValue.Length > 1)
            {
                Year = Year + pPrefix + pSourceField + Str.GetString2(8414) + pDbFunctionValue + Str.GetString2(937632) + pSourceField;
            }
            else
            {
                Year = Year + pPrefix + pSourceField + Str.GetString2(8414) + pSourceField;
            }
        }

        private void AddSelectField(string pSourceField, string pFieldShow, bool pIsDetails)
        {
            AddSelectField(pSourceField, pFieldShow, pIsDetails, "");
        }

        private void AddSelectField(string pSourceField, string pFieldShow, bool pIsDetails, string pDbFunctionValue)
        {
            AddSelectField(pSourceField, pFieldShow, pIsDetails, pDbFunctionValue, "");
        }

        /// <summary>
        /// Registers the grid column first, then appends the select expression; the expression
        /// keeps pSourceField as its output name, which is the name ExtraColumns recovers later.
        /// </summary>
        void AddSelectField(string pSourceField, string pFieldShow, bool pIsDetails, string pDbFunctionValue, string pFormat)
        {
            AddField(pSourceField, pFieldShow, pIsDetails, pFormat);
            if (Year.Length > 1) Year = Year + Str.GetString2(5004);
            if (pDbFunctionValue.Length > 1)
            {
                Year = Year + Str.GetString2(1528162) + pDbFunctionValue + Str.GetString2(937632) + pSourceField;
            }
            else
            {
                Year = Year + Str.GetString2(1528162) + pSourceField;
            }
        }

        /// <summary>
        /// Parses Year once per run. It splits on commas, keeps only the parts where the marker
        /// string appears after position 0, and takes the text from one character after the marker.
        /// If a second marker also appears, it keeps the text three characters past it, then trims
        /// the result. Parts without the marker add nothing. The names are cached in Sums until
        /// Report_Prepare clears it.
        /// </summary>
        private string[] ExtraColumns
        {
            get
            {
                if (Sums.Count == 0)
                {
                    var Column = "";
                    var Parts = Year.Split(new char[] { ',' });
                    foreach (var Part in Parts)
                    {
                        if (Part.IndexOf(Str.GetString2(8414)) > 0)
                        {
                            Column = Part.Substring(Part.IndexOf(Str.GetString2(8414)) + 1);
                            if (Column.ToUpper().IndexOf(Str.GetString2(1528180)) > 0) Column = Column.Substring(Column.ToUpper().IndexOf(Str.GetString2(1528190)) + 3);
                            Sums.Add(Column.Trim());
                        }
                    }
                }
                return Sums.ToArray();
            }
        }

        /// <summary>
        /// Returns an empty string when no cost center is chosen, and RunSql then adds no
        /// cost-center filter.
        /// </summary>
        private string CostCentersCondition
        {
            get
            {
                var ACostCenters = "";
                if (CostCenterSearch.Value.Length > 0)
                {
                    ACostCenters = DatabaseValues.CostCenterCondition(CostCenterSearch.Value, "CostCenter");
                }
                return ACostCenters;
            }
        }

        /// <summary>
        /// Builds one quoted comparison per entry in Agents, joined by a connector and wrapped in
        /// opening and closing fragments. Apostrophes are doubled, so O'B becomes O''B. An empty
        /// Agents list gives an empty string.
        /// </summary>
        private string ChartsCondition
        {
            get
            {
                var Result = "";
                foreach (var Agent in Agents)
                {
                    if (Result.Length > 0) Result = Result + Str.GetString2(130158);
                    Result = Result + Str.GetString2(900764) + Agent.Replace("'", "''") + Str.GetString2(13018);
                }
                if (Result.Length > 0) Result = Str.GetString2(1402) + Result + Str.GetString2(8254);
                return Result;
            }
        }

        /// <summary>
        /// Puts a leading connector in front only when there is a condition, so callers can append
        /// the result without checking it.
        /// </summary>
        private string AndChartsCondition
        {
            get
            {
                var Result = ChartsCondition;
                if (Result.Length > 0) Result = Str.GetString2(8702) + Result;
                return Result;
            }
        }

        /// <summary>
        /// Clears Sums so ExtraColumns reparses Year for this load, then rebuilds the whole report.
        /// </summary>
        private void Report_Prepare(object sender, CancelEventArgs e)
        {
            Sums.Clear();
            RunSql();
        }

        /// <summary>
        /// Defines the columns and choices only once the base form reports it is ready, because
        /// AddField needs the inherited ReportGrid.
        /// </summary>
        private void FinalReport_Ready(object sender, EventArgs e)
        {
            AddFieldsProperties();
        }
        #endregion "Methods"

        #region "Totals & Queries"
        /// <summary>
        /// Opens a journal entry through the command runner and registers JournalEntry_PreOK on it;
        /// a null result is skipped by the null-conditional call.
        /// </summary>
        private void EntryButton_Click(object sender, EventArgs e)
        {
            var E = (JournalEntry)DatabaseVoids.RunCommand("DataEntry.JournalEntry");
            E?.Addon(JournalEntry_PreOK);
        }

        /// <summary>
        /// Copies every detail row whose first-cell AuxValue holds text into consecutive entry-grid
        /// rows, starting at row 0. AddBalanceRow is the only method here that sets AuxValue, so
        /// the group header rows from AddGroupRow are not copied.
        /// </summary>
        private void JournalEntry_PreOK(object sender, EventArgs e)
        {
            var E = (JournalEntry)sender;
            int RIndex = 0;
            foreach (iGRow r in ReportGrid.Details.Rows)
            {
                if (!Dalratra.Classes.Functions.NoText(r.Cells[0].AuxValue))
                {
                    // The entry grid grows one row at a time only when it is shorter than the rows
                    // copied so far; existing rows are overwritten.
                    if (RIndex > E.EntryGrid.Rows.Count - 1) E.EntryGrid.Rows.Add();
                    E.EntryGrid[Str.GetString2(83526), RIndex] = r.Cells[0].AuxValue;
                    E.EntryGrid[Str.GetString2(12478), RIndex] = r.Cells[Str.GetString2(1256840)].Value;
                    E.EntryGrid[Str.GetString2(12514), RIndex] = r.Cells[Str.GetString2(1256764)].Value;
                    E.EntryGrid[Str.GetString2(12492), RIndex] = r.Cells[Str.GetString2(899792)].Value;
                    E.EntryGrid[Str.GetString2(12530), RIndex] = r.Cells[Str.GetString2(899734)].Value;
                    RIndex += 1;
                }
            }
            // Refresh and totals run after the loop, so the entry sees every copied row at once.
            E.EntryGrid.RefreshGrid();
            E.SetTotals();
        }

        /// <summary>
        /// The same choice that RunSql reads into CarryForward also turns header pressing off, so
        /// sorting by column cannot scatter the group tree.
        /// </summary>
        private void CheckBoxes_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            if (e.Item.Name == Str.GetString2(1528492)) ReportGrid.Details.Header.AllowPress = !e.Item.Checked;
        }

        /// <summary>
        ///   Defines the report columns, the selected fields and the report choices
        /// </summary>
        private void AddFieldsProperties()
        {
            // Clears old columns so the definitions below start from an empty grid.
            ReportGrid.Details.Cols.Clear();
            // Fixed columns come first; the boolean and the optional format go to AddField
            // unchanged, and the value columns use the database values format.
            AddField(Str.GetString2(145942), Str.GetString2(145964), true);
            AddField(Str.GetString2(19160), Str.GetString2(150778), false);
            AddField(Str.GetString2(12554), Str.GetString2(12554), true);
            AddField(Str.GetString2(12572), Str.GetString2(302492), false);
            AddField(Str.GetString2(12598), Str.GetString2(180100), false);
            AddField(Str.GetString2(12478), Str.GetString2(12478), true, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(12514), Str.GetString2(12514), true, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(12492), Str.GetString2(176228), true, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(12530), Str.GetString2(176284), true, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(189714), Str.GetString2(189846), false, DatabaseProperties.DateFormat);
            AddField(Str.GetString2(189748), Str.GetString2(189884), false, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(899734), Str.GetString2(899762), false, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(899792), Str.GetString2(899822), false, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(1256764), Str.GetString2(1256800), false, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(1256840), Str.GetString2(1256878), false, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(33276), Str.GetString2(33276), true, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(30860), false);
            AddField(Str.GetString2(899854), Str.GetString2(899880), true, DatabaseProperties.ValuesFormat);
            AddField(Str.GetString2(19232), Str.GetString2(19254), false);
            AddField(Str.GetString2(180420), Str.GetString2(180452), false);
            AddField(Str.GetString2(1528198), Str.GetString2(679724), false, DatabaseProperties.ShortDateFormat);
            // Unlike the AddField calls above, these calls also add each field to the select list
            // in Year, which in turn decides which values ExtraColumns copies into every agent
            // row.
            AddSelectField(Str.GetString2(146286), false);
            AddSelectField(Str.GetString2(146304), false);
            AddSelectField(Str.GetString2(146318), Str.GetString2(146334), false);
            AddSelectField(Str.GetString2(146352), false);
            AddSelectField(Str.GetString2(146368), Str.GetString2(146392), false);
            AddSelectField(Str.GetString2(146418), false);
            AddSelectField(Str.GetString2(1528240), Str.GetString2(13206), false, Str.GetString2(13206));
            AddSelectField(Str.GetString2(147120), false);
            AddSelectField(Str.GetString2(147186), false);
            AddSelectField(Str.GetString2(147476), Str.GetString2(147500), false);
            AddSelectField(Str.GetString2(147290), Str.GetString2(147312), false);
            AddSelectField(Str.GetString2(147434), Str.GetString2(147454), false);
            AddSelectField(Str.GetString2(147136), Str.GetString2(147160), false);
            AddSelectField(Str.GetString2(147526), Str.GetString2(147548), false);
            AddSelectField(Str.GetString2(147244), Str.GetString2(147244), false, "", DatabaseProperties.ShortDateFormat);
            // Adds 16 numbered fields, with suffixes 0 through 15, to both the grid and the select
            // list.
            for (int i = 0; i < 16; i++)
            {
                AddSelectField(Str.GetString2(14244) + i.ToString(), Str.GetString2(1528264) + i.ToString(), false);
            }
            // Adds joined fields 1 through 10; the same number, formatted with a string-table
            // pattern, names both the source table and the field.
            for (int i = 1; i < 11; i++)
            {
                AddJoinedField(Str.GetString2(249468),
                    Str.GetString2(5798) + i.ToString(Str.GetString2(45252)),
                    Str.GetString2(7012) + i.ToString(Str.GetString2(45252)),
                    Str.GetString2(7012),
                    Str.GetString2(1528294) + i.ToString(), false);
            }
            // Adds 10 numbered date fields, 0 through 9, shown with the short date format.
            for (int i = 0; i < 10; i++)
            {
                AddSelectField(Str.GetString2(135684) + i.ToString(), Str.GetString2(1528328) + i.ToString(), false, "", DatabaseProperties.ShortDateFormat);
            }
            // These joins share one alias prefix per lookup table; each adds a join clause to
            // MyTableTotal as well as a select expression.
            AddJoinedField(Str.GetString2(182182), Str.GetString2(30210), Str.GetString2(49420), "", Str.GetString2(302766), false);
            AddJoinedField(Str.GetString2(182182), Str.GetString2(30210), Str.GetString2(30210), "", Str.GetString2(302834), false);
            AddJoinedField(Str.GetString2(182182), Str.GetString2(147000), Str.GetString2(1528366), Str.GetString2(49420), Str.GetString2(1528388), false);
            AddJoinedField(Str.GetString2(182182), Str.GetString2(147000), Str.GetString2(147000), Str.GetString2(30210), Str.GetString2(1528428), false);
            AddJoinedField(Str.GetString2(145828), Str.GetString2(148978), Str.GetString2(145942), "", Str.GetString2(149000), false);
            AddJoinedField(Str.GetString2(145828), Str.GetString2(149036), Str.GetString2(1528468), Str.GetString2(145942), Str.GetString2(149060), false);
            // RunSql reads the choices by key: the first key sets CarryForward, 631904 sets
            // HasValue, 700588 sets Z and 700672 sets TotalAgents, and 1528550 and 1528614 steer
            // the date filter.
            CheckBoxes.AddChoice(Str.GetString2(1528492), Str.GetString2(1528524), true);
            CheckBoxes.AddChoice(Str.GetString2(700672), Str.GetString2(700710), false);
            CheckBoxes.AddChoice(Str.GetString2(129028), Str.GetString2(235720), true);
            CheckBoxes.AddChoice(Str.GetString2(129650), Str.GetString2(235762), false);
            CheckBoxes.AddChoice(Str.GetString2(700588), Str.GetString2(700628), false);
            CheckBoxes.AddChoice(Str.GetString2(631904), Str.GetString2(631946), false);
            CheckBoxes.AddChoice(Str.GetString2(1528550), Str.GetString2(1528572), true);
            CheckBoxes.AddChoice(Str.GetString2(1528614), Str.GetString2(1528638), true);
            CheckBoxes.ItemChecked += new ItemCheckedEventHandler(CheckBoxes_ItemChecked);
            // The button returned by AddRpButton gets the handler that copies rows into a journal
            // entry.
            AddRpButton(Str.GetString2(1528682), Str.GetString2(1021180)).Click += new EventHandler(EntryButton_Click);
        }

        /// <summary>
        /// Reads the choice flags first, then loads the agents, currencies and local agent list.
        /// Next it builds Condition and the date filter, loads the balances, builds the rows, and
        /// finally fills the footer totals. BuildRows must come after MonthsView and AgentsBalance
        /// are set.
        /// </summary>
        private void RunSql()
        {
            CarryForward = CheckBoxes[Str.GetString2(1528492)].Checked;
            HasValue = CheckBoxes[Str.GetString2(631904)].Checked;
            Z = CheckBoxes[Str.GetString2(700588)].Checked;
            TotalAgents = CheckBoxes[Str.GetString2(700672)].Checked;
            DataTable ChartsTable;
            string PartCondition, SecurityCondition, DateFilter;
            Dalratra.Classes.TBReader TotalsReader;
            iGRow FooterRow;

            // Requires AddFieldsProperties to have run: Year supplies the select list and
            // MyTableTotal the joins of this query.
            AgentsBalance = Dalratra.Classes.Functions.GetTable(Str.GetString2(1528710) + Year + Str.GetString2(1528728) + MyTableTotal + Str.GetString2(1529846), DataAccessingType.SQL);
            Currency = CurrencySearch2.Value;
            // An empty currency choice falls back to the database default currency.
            if (Currency.Length == 0) Currency = DatabaseProperties.DefaultCurrency;
            // Divisor for amounts in other currencies; the division is on doubles, so a zero here
            // yields infinite or NaN values rather than an exception.
            RateValue = AmountField.Value;
            AccountsView = new DataView(AgentsBalance);
            AgentsView = new DataView(Dalratra.Classes.Functions.GetTable(Str.GetString2(938382), DataAccessingType.SQL));
            HasValue = CheckBoxes[Str.GetString2(631904)].Checked;
            // Agents is rebuilt from scratch on each run, so ChartsCondition never repeats values
            // from an earlier load.
            Agents.Clear();
            ChartsTable = Dalratra.Classes.Functions.GetTable(Str.GetString2(900838), DataAccessingType.Local);
            foreach (DataRow ChartRow in ChartsTable.Rows)
            {
                Agents.Add(ChartRow[0].ToString());
            }
            PreTotalColumns = Translator.Term(Str.GetString2(12478));
            SecondRateField = Translator.Term(Str.GetString2(12514));

            // Condition starts from the base date condition; each later part is wrapped in opening
            // and closing fragments and joined with a connector.
            PartCondition = "";
            Condition = DateCondition;
            PartCondition = BuildCheckedColumnsList();
            // When Condition already has text, both parts go inside one wrapper; otherwise the
            // checked-columns part alone is wrapped.
            if (PartCondition.Length > 0)
            {
                if (Condition.Trim().Length > 0)
                    Condition = Str.GetString2(1402) + Condition + Str.GetString2(780748) + PartCondition + Str.GetString2(8254);
                else
                    Condition = Condition + Str.GetString2(1402) + PartCondition + Str.GetString2(8254);
            }

            PartCondition = BuildPostedCondition();
            // The posted filter is the only part added whether or not Condition already has text:
            // it is either joined to it or opened as its first part.
            if (PartCondition.Length > 0 && Condition.Trim().Length > 0)
                Condition = Condition + Str.GetString2(19388) + PartCondition + Str.GetString2(8254);
            else if (PartCondition.Length > 0)
                Condition = Condition + Str.GetString2(1402) + PartCondition + Str.GetString2(8254);

            // The cost-center filter joins only when Condition already has text; on an empty
            // Condition it is not added.
            PartCondition = CostCentersCondition;
            if (PartCondition.Length > 0 && Condition.Trim().Length > 0)
                Condition = Condition + Str.GetString2(19388) + PartCondition + Str.GetString2(8254);

            PartCondition = "";
            // Group and account values of three characters or fewer are ignored, and their
            // conditions also join only onto a non-empty Condition.
            if (AgentsGroupSearch.Value.Length > 3)
            {
                PartCondition = DatabaseValues.AgentsGroupCondition(AgentsGroupSearch.Value, Str.GetString2(432918));
                if (PartCondition.Length > 0 && Condition.Trim().Length > 0)
                    Condition = Condition + Str.GetString2(19388) + PartCondition + Str.GetString2(8254);
            }

            if (AccountSearch.Value.Length > 3)
            {
                PartCondition = DatabaseValues.AccountCondition(AccountSearch.Value, Str.GetString2(83526));
                if (PartCondition.Length > 0 && Condition.Trim().Length > 0)
                    Condition = Condition + Str.GetString2(19388) + PartCondition + Str.GetString2(8254);
            }

            if (AccountSearch.Value.Length > 3)
            {
                PartCondition = DatabaseValues.AccountCondition(AccountSearch.Value, Str.GetString2(83526));
                if (PartCondition.Length > 0 && Condition.Trim().Length > 0)
                    Condition = Condition + Str.GetString2(19388) + PartCondition + Str.GetString2(8254);
            }
            else if (PartCondition.Length > 0)
            {
                Condition = Condition + Str.GetString2(19388) + PartCondition + Str.GetString2(8254);
            }

            // Members of the admin group get no security restriction; everyone else is limited to
            // their account security level.
            SecurityCondition = "";
            if (!DatabaseValues.IsAdminGroup)
            {
                int Level = DatabaseValues.SecurityLevel(SearchControlType.Accounts);
                SecurityCondition = Str.GetString2(900960) + Level.ToString() + Str.GetString2(8186);
            }

            // A date value of 1 or less counts as no date, so no as-of filter is added.
            DateFilter = "";
            if (AsOfDate.DateValue > 1d)
            {
                double DateValue = AsOfDate.DateValue;
                // Invariant culture keeps the decimal point as a dot regardless of the user's
                // locale, so the SQL stays readable.
                DateFilter = Str.GetString2(1530138) + DateValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }

            // The extra date fragment applies only when exactly one of the two choices is checked;
            // when both or neither are checked, nothing is added.
            if (CheckBoxes[Str.GetString2(1528550)].Checked != CheckBoxes[Str.GetString2(1528614)].Checked)
            {
                // A DateFilter longer than two characters means the as-of filter exists, so a
                // connector is used; otherwise an opening fragment starts the filter.
                if (DateFilter.Length > 2) DateFilter = DateFilter + Str.GetString2(8702);
                else DateFilter = Str.GetString2(1530190);
                if (CheckBoxes[Str.GetString2(1528550)].Checked) DateFilter = DateFilter + Str.GetString2(1530210);
                else DateFilter = DateFilter + Str.GetString2(1530260);
            }

            // The main balance query combines Condition, the security restriction and the date
            // filter; MonthsView then wraps the result so each agent can be filtered out of it.
            AccountsBalance = Dalratra.Classes.Functions.GetTable(Str.GetString2(1530310) + Condition + SecurityCondition + Str.GetString2(1530960) + DateFilter, DataAccessingType.Report);
            MonthsView = new DataView(AccountsBalance);
            BuildRows();

            // Totals use the same Condition and security restriction as the detail query, with one
            // translated term placed into the SQL.
            TotalsReader = Dalratra.Classes.Functions.GetTBReader(Str.GetString2(1531036) + Dalratra.Classes.ProgramLanguage.Term(Str.GetString2(592436)) +
                                                              Str.GetString2(1531156) + Condition + SecurityCondition + Str.GetString2(1531452), DataAccessingType.SQL);
            // Footer columns and rows are rebuilt on every run so earlier totals do not linger.
            ReportGrid.Footer.Cols.Clear();
            ReportGrid.Footer.Rows.Clear();
            ReportGrid.AddFooterCol(Str.GetString2(502740));
            ReportGrid.AddFooterCol(Str.GetString2(12478));
            ReportGrid.AddFooterCol(Str.GetString2(12514));
            ReportGrid.AddFooterCol(Str.GetString2(176228));
            ReportGrid.AddFooterCol(Str.GetString2(176284));
            ReportGrid.AddFooterCol(Str.GetString2(33276));
            ReportGrid.AddFooterCol(Str.GetString2(777866));
            // Adds one footer row per reader row; cell 5 is the first value minus the second, so
            // 1500 and 400 give 1100.
            while (TotalsReader.Read())
            {
                FooterRow = ReportGrid.Footer.Rows.Add();
                FooterRow.Cells[0].Value = TotalsReader[Str.GetString2(1531572)];
                FooterRow.Cells[1].Value = TotalsReader[Str.GetString2(12478)];
                FooterRow.Cells[2].Value = TotalsReader[Str.GetString2(12514)];
                FooterRow.Cells[3].Value = TotalsReader[Str.GetString2(12492)];
                FooterRow.Cells[4].Value = TotalsReader[Str.GetString2(12530)];
                FooterRow.Cells[5].Value = TotalsReader.GetDouble(Str.GetString2(12478)) - TotalsReader.GetDouble(Str.GetString2(12514));
            }
        }

        /// <summary>
        /// Starts the grid tree either from the chosen agents group or from the fixed top-level
        /// query, with all totals starting at zero.
        /// </summary>
        private void BuildRows()
        {
            // Detail lookups run only if one of the two detail columns is visible, which saves one
            // query per agent otherwise.
            IsDetails = ReportGrid.Details.Cols[Str.GetString2(189714)].Visible || ReportGrid.Details.Cols[Str.GetString2(189748)].Visible;
            double dValue = 0d;
            double cValue = 0d;
            double DebitEng = 0d;
            double CreditEng = 0d;
            DataView AgentsTableView = new DataView(AgentsBalance);
            Dalratra.Classes.TBReader RowsGroup;
            // With a group chosen, its subgroups are added first and then the chosen group's own
            // row, found by its quoted value. That lookup must return a row, or Rows[0] throws.
            if (AgentsGroupSearch.Value.Length > 1)
            {
                RowsGroup = Dalratra.Classes.Functions.GetTBReader(Str.GetString2(1531588) + DatabaseValues.AgentsGroupCondition(AgentsGroupSearch.Value, Str.GetString2(13880)), DataAccessingType.SQL);
                while (RowsGroup.Read())
                {
                    AddGroupRow(RowsGroup.CurrentRow, ref dValue, ref cValue, 0, ref DebitEng, ref CreditEng);
                }
                AddGroupRow(Dalratra.Classes.Functions.GetTable(Str.GetString2(1531710) + AgentsGroupSearch.Value.Replace("'", "''") + Str.GetString2(1378), DataAccessingType.SQL).Rows[0],
                    ref dValue, ref cValue, 0, ref DebitEng, ref CreditEng);
            }
            else
            {
                // Without a group, every row from the fixed query becomes a level-0 group; agents
                // matching the fixed row filter are then listed at level 0 outside any group.
                RowsGroup = Dalratra.Classes.Functions.GetTBReader(Str.GetString2(1531854), DataAccessingType.SQL);
                while (RowsGroup.Read())
                {
                    AddGroupRow(RowsGroup.CurrentRow, ref dValue, ref cValue, 0, ref DebitEng, ref CreditEng);
                }
                AgentsTableView.RowFilter = Str.GetString2(1532010);
                foreach (DataRow g in AgentsTableView.ToTable().Rows)
                {
                    AddAgentRows(g, ref dValue, ref cValue, 0, ref DebitEng, ref CreditEng);
                }
            }
        }

        /// <summary>
        /// Handles one group recursively. It optionally adds a header row, then recurses into
        /// subgroups one level deeper, then adds the group's agents. The sums gathered in local
        /// accumulators reach the caller's ref parameters only when CarryForward is on and the
        /// header row is kept.
        /// </summary>
        void AddGroupRow(DataRow g, ref double pCreditValue, ref double pDebitValue, int pGroup, ref double pDebitEngValue, ref double pCreditEngValue)
        {
            double cValue = 0d;
            double dValue = 0d;
            double ecValue = 0d;
            double edValue = 0d;
            iGRow ERow = null;
            // The header row is added before its children, so it sits directly above them in grid
            // order.
            if (CarryForward)
            {
                ERow = ReportGrid.Details.Rows.Add();
                ERow.TreeButton = iGTreeButtonState.Visible;
                ERow.Expanded = true;
                ERow.Level = pGroup;
                ERow.ForeColor = Color.Blue;
                object Title = g[0];
                ERow.Cells[Str.GetString2(145942)].Value = Title;
                ERow.Cells[Str.GetString2(12554)].Value = Title;
            }

            DataView GroupsView = new DataView(AgentsBalance);
            GroupsView.RowFilter = Str.GetString2(1532058) + Dalratra.Classes.Functions.CString(g[Str.GetString2(18150)]) + Str.GetString2(1378);
            // The distinct projection over three columns yields each subgroup once, even when many
            // agents share it.
            foreach (DataRow SubGroup in GroupsView.ToTable(true, new string[] { Str.GetString2(45230), Str.GetString2(18150), Str.GetString2(1532094) }).Rows)
            {
                AddGroupRow(SubGroup, ref cValue, ref dValue, pGroup + 1, ref ecValue, ref edValue);
            }
            GroupsView.RowFilter = Str.GetString2(87220) + Dalratra.Classes.Functions.CString(g[Str.GetString2(18150)]) + Str.GetString2(1378);
            foreach (DataRow Agent in GroupsView.ToTable().Rows)
            {
                AddAgentRows(Agent, ref cValue, ref dValue, pGroup + 1, ref ecValue, ref edValue);
            }

            if (CarryForward)
            {
                // A group is kept when TotalAgents is on or its summed values are positive.
                // Otherwise only the header row is removed; the child rows already added stay in
                // the grid.
                if (TotalAgents || dValue + cValue > 0d)
                {
                    ERow.Cells[Str.GetString2(12478)].Value = dValue;
                    ERow.Cells[Str.GetString2(12514)].Value = cValue;
                    ERow.Cells[Str.GetString2(12492)].Value = edValue;
                    ERow.Cells[Str.GetString2(12530)].Value = ecValue;
                    pCreditValue = pCreditValue + cValue;
                    pDebitValue = pDebitValue + dValue;
                    pDebitEngValue = pDebitEngValue + ecValue;
                    pCreditEngValue = pCreditEngValue + edValue;
                }
                else
                {
                    ReportGrid.Details.Rows.RemoveAt(ERow.Index);
                }
            }
        }

        /// <summary>
        /// Builds the rows for one agent from the balance rows that match its quoted code. With
        /// HasValue it writes one row per balance row; without it, one combined row. Either way the
        /// values are added into the caller's accumulators.
        /// </summary>
        void AddAgentRows(DataRow pAgent, ref double pCreditValue, ref double pDebitValue, int pGroup, ref double pDebitEngValue, ref double pCreditEngValue)
        {
            object FromDate = null;
            double cValue = 0d;
            double dValue = 0d;
            double CreditEng = 0d;
            double DebitEng = 0d;
            string AgentCode = pAgent[Str.GetString2(6330)].ToString();
            string QuotedAgentCode = AgentCode.Replace("'", "''");
            DataRow RateRow = null;
            DataTable RateTable;
            // RateRow stays null unless the detail columns are visible and the query returns at
            // least one row.
            if (IsDetails)
            {
                RateTable = Dalratra.Classes.Functions.GetTable(Str.GetString2(1280324) + QuotedAgentCode + Str.GetString2(1378) + AndChartsCondition +
                                                            Str.GetString2(1275628) + QuotedAgentCode + Str.GetString2(1378) + AndChartsCondition + Str.GetString2(8254), DataAccessingType.Report);
                if (RateTable.Rows.Count > 0) RateRow = RateTable.Rows[0];
            }
            MonthsView.RowFilter = Str.GetString2(779550) + QuotedAgentCode + Str.GetString2(1378);

            if (HasValue)
            {
                // AddEmpty starts as TotalAgents and is cleared by the first balance row, so an
                // agent with no rows gets a single blank row only when TotalAgents is on.
                bool AddEmpty = TotalAgents;
                foreach (DataRow r in MonthsView.ToTable().Rows)
                {
                    AddEmpty = false;
                    dValue = Convert.ToDouble(r[Str.GetString2(12492)]);
                    cValue = Convert.ToDouble(r[Str.GetString2(12530)]);
                    DebitEng = Convert.ToDouble(r[Str.GetString2(12478)]);
                    CreditEng = Convert.ToDouble(r[Str.GetString2(12514)]);
                    // Keeps the earliest date across the agent's rows, compared numerically
                    // through CNumber.
                    if (FromDate == null) FromDate = r[Str.GetString2(1528198)];
                    else if (r[Str.GetString2(1528198)] != null && Dalratra.Classes.Functions.CNumber(FromDate) > Dalratra.Classes.Functions.CNumber(r[Str.GetString2(1528198)])) FromDate = r[Str.GetString2(1528198)];
                    if (TotalAgents || dValue - cValue != 0d)
                    {
                        AddBalanceRow(AgentCode, pAgent, cValue, dValue, Dalratra.Classes.Functions.CDate(r[Str.GetString2(1528198)]), r[Str.GetString2(11784)].ToString(), pGroup, -1, RateRow, CreditEng, DebitEng);
                        // Rows in the report currency add the fields looked up by 12492 and 12530
                        // directly. Other rows add the 12478 and 12514 fields divided by
                        // RateValue, so 500 at rate 4 adds 125.
                        if (r[Str.GetString2(11784)].ToString() == Currency)
                        {
                            pDebitValue = pDebitValue + dValue;
                            pCreditValue = pCreditValue + cValue;
                        }
                        else
                        {
                            pDebitValue = pDebitValue + Convert.ToDouble(r[Str.GetString2(12478)]) / RateValue;
                            pCreditValue = pCreditValue + Convert.ToDouble(r[Str.GetString2(12514)]) / RateValue;
                        }
                        pDebitEngValue = pDebitEngValue + CreditEng;
                        pCreditEngValue = pCreditEngValue + DebitEng;
                    }
                }
                // Reached only when the loop ran no rows, so the blank row carries zero values and
                // the report currency.
                if (AddEmpty) AddBalanceRow(AgentCode, pAgent, cValue, dValue, Dalratra.Classes.Functions.CDate(FromDate), Currency, pGroup, -1, RateRow, CreditEng, DebitEng);
            }
            else
            {
                string AgentCurrency = Currency;
                // With Z on, an agent's own currency field replaces the report currency whenever
                // it has text.
                if (Z && !Dalratra.Classes.Functions.NoText(pAgent[Str.GetString2(24432)])) AgentCurrency = pAgent[Str.GetString2(24432)].ToString();
                foreach (DataRow r in MonthsView.ToTable().Rows)
                {
                    object RowDate = r[Str.GetString2(1528198)];
                    // The earliest date is tracked through OLE Automation values, and null dates
                    // in later rows are skipped.
                    if (FromDate == null || Convert.IsDBNull(FromDate)) FromDate = RowDate;
                    else if (!Convert.IsDBNull(RowDate) && Convert.ToDateTime(FromDate).ToOADate() > Convert.ToDateTime(RowDate).ToOADate()) FromDate = RowDate;

                    // These two sums grow on every row, whatever its currency.
                    DebitEng += Convert.ToDouble(r[Str.GetString2(12478)]);
                    CreditEng += Convert.ToDouble(r[Str.GetString2(12514)]);
                    // For example, a row in the agent's currency with 100 and 40, plus a foreign
                    // row with 200 and 0 at rate 2, gives 200 and 40. The net of 160 is not zero,
                    // so the agent is listed.
                    if (AgentCurrency == r[Str.GetString2(11784)].ToString())
                    {
                        dValue += Convert.ToDouble(r[Str.GetString2(12492)]);
                        cValue += Convert.ToDouble(r[Str.GetString2(12530)]);
                    }
                    else
                    {
                        dValue += Convert.ToDouble(r[Str.GetString2(12478)]) / RateValue;
                        cValue += Convert.ToDouble(r[Str.GetString2(12514)]) / RateValue;
                    }
                }
                if (TotalAgents || dValue - cValue != 0d)
                {
                    AddBalanceRow(AgentCode, pAgent, cValue, dValue, Dalratra.Classes.Functions.CDate(FromDate), AgentCurrency, pGroup, -1, RateRow, CreditEng, DebitEng);
                    pDebitValue = pDebitValue + dValue;
                    pCreditValue = pCreditValue + cValue;
                    pDebitEngValue = pDebitEngValue + CreditEng;
                    pCreditEngValue = pCreditEngValue + DebitEng;
                }
            }
        }

        /// <summary>
        /// Writes one agent row: a new row when pRowIndex is -1, which every call here passes,
        /// otherwise an existing row.
        /// </summary>
        private iGRow AddBalanceRow(string pParentOrTitle, DataRow dr, double dValue, double cValue, DateTime pAccountsDate, string crt, int pIndex, int pRowIndex, DataRow pScRow, double DebitEngValue, double CreditEngValue)
        {
            iGRow ARow;
            if (pRowIndex > -1) ARow = ReportGrid.Details.Rows[pRowIndex];
            else ARow = ReportGrid.Details.Rows.Add();
            // Rows with a positive count field are blue and get an expanded tree button; otherwise
            // a row is red when dValue exceeds cValue and black in every other case.
            ARow.ForeColor = Convert.ToInt32(dr[Str.GetString2(803824)]) > 0 ? Color.Blue : dValue > cValue ? Color.Red : Color.Black;
            ARow.Key = pParentOrTitle;
            ARow.Level = pIndex;
            if (Convert.ToInt32(dr[Str.GetString2(803824)]) > 0)
            {
                ARow.TreeButton = iGTreeButtonState.Visible;
                ARow.Expanded = true;
            }
            // The currency code must exist in the lookup, or Rows[0] throws; the matching row
            // supplies the rate and the display value.
            AgentsView.RowFilter = Str.GetString2(186942) + crt + Str.GetString2(1378);
            DataRow CurrencyRow = AgentsView.ToTable().Rows[0];

            ARow.Cells[Str.GetString2(145942)].Value = dr[Str.GetString2(145942)];
            // The first cell's AuxValue is what JournalEntry_PreOK tests and copies into the
            // journal entry.
            ARow.Cells[0].AuxValue = dr[Str.GetString2(147080)];
            ARow.Cells[Str.GetString2(12554)].Value = dr[Str.GetString2(12554)];
            ARow.Cells[Str.GetString2(12572)].Value = dr[Str.GetString2(49420)];
            ARow.Cells[Str.GetString2(12598)].Value = dr[Str.GetString2(12598)];
            ARow.Cells[Str.GetString2(12478)].Value = cValue;
            ARow.Cells[Str.GetString2(12514)].Value = dValue;
            ARow.Cells[Str.GetString2(12492)].Value = CreditEngValue;
            ARow.Cells[Str.GetString2(12530)].Value = DebitEngValue;
            if (!Dalratra.Classes.Functions.NoText(pScRow))
            {
                ARow.Cells[Str.GetString2(189714)].Value = pScRow[Str.GetString2(12650)];
                // When the detail row's currency equals crt, two fields are summed; otherwise two
                // other fields are summed and divided by the currency rate, so 50 plus 30 at rate
                // 4 gives 20.
                ARow.Cells[Str.GetString2(189748)].Value = pScRow[Str.GetString2(11784)].ToString() == crt
                    ? Convert.ToDouble(pScRow[Str.GetString2(12492)]) + Convert.ToDouble(pScRow[Str.GetString2(12530)])
                    : (Convert.ToDouble(pScRow[Str.GetString2(12478)]) + Convert.ToDouble(pScRow[Str.GetString2(12514)])) / Convert.ToDouble(CurrencyRow[Str.GetString2(31012)]);
            }
            // Only the larger side shows its excess and the other shows 0: with cValue 300 and
            // dValue 120, this cell gets 180 and the next gets 0.
            ARow.Cells[Str.GetString2(899734)].Value = cValue > dValue ? cValue - dValue : 0d;
            ARow.Cells[Str.GetString2(899792)].Value = dValue > cValue ? dValue - cValue : 0d;
            ARow.Cells[Str.GetString2(1256764)].Value = CreditEngValue > DebitEngValue ? CreditEngValue - DebitEngValue : 0d;
            ARow.Cells[Str.GetString2(1256840)].Value = DebitEngValue > CreditEngValue ? DebitEngValue - CreditEngValue : 0d;
            // Signed difference cValue minus dValue, negative when dValue is larger.
            ARow.Cells[Str.GetString2(33276)].Value = cValue - dValue;
            ARow.Cells[Str.GetString2(30860)].Value = CurrencyRow[Str.GetString2(12672)];
            // The label picks SecondRateField when dValue exceeds cValue, and PreTotalColumns
            // otherwise, including when the two are equal.
            ARow.Cells[Str.GetString2(899854)].Value = dValue > cValue ? SecondRateField : PreTotalColumns;
            ARow.Cells[Str.GetString2(19232)].Value = dr[Str.GetString2(19232)];
            ARow.Cells[Str.GetString2(180420)].Value = dr[Str.GetString2(762468)];
            // The date is written only when its numeric value is above 1, so an empty or minimum
            // date leaves the cell blank.
            if (Dalratra.Classes.Functions.GetDateValue(pAccountsDate) > 1d)
            {
                ARow.Cells[Str.GetString2(1528198)].Value = pAccountsDate;
            }

            // Copies every column parsed from Year straight from the agent row, so each name in
            // ExtraColumns must exist in AgentsBalance.
            foreach (var Y in ExtraColumns)
            {
                ARow.Cells[Y].Value = dr[Y];
            }

            return ARow;
        }
        #endregion "Totals & Queries"
    }
}
