/*
 * Builds a card activity summary report: the user picks a grouping kind and optional account,
 * dynamic account, cost center, project and branch filters, and each load turns these into an ODBC
 * query whose rows are copied into the report grid. BuildQuery assembles a debit subquery and a
 * signed balance subquery through BuildSum, and both are filtered by BuildConditions.
 * AddTotalsWarningRow may first insert one hidden row of opening totals, and CalculateBalances
 * then writes a running Debite minus DebiteCR balance into each non-group row and adds a footer.
 * Sorting or auto-grouping in the grid reruns CalculateBalances so the running figure follows the
 * new row order. The account and dynamic account searches clear a new entry when the other already
 * holds a value, and they decide between them which one is required.
 */
#region Using Derivatives
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
#endregion

namespace Dalratra.Forms.Reports
{
	/// <summary>
	/// Members such as TbConsts, TbMoreOptions, ReportGrid, ChkFields, CheckBoxes, FromDate2,
	/// CurrencySearch2 and AmountField are used here but not declared in this class, so they come
	/// from FinalReport.
	/// </summary>
	public class CardsActivitySummary :FinalReport
	{
		/// <summary>
		/// Disposed only when non-null. The constructor sets it to null and nothing in this class
		/// assigns it afterwards.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private XtrSearchData branchSearch;
		private XtrSearchData projectSearch;
		private XtrSearchData costCenterSearch;
		private XtrDataCombo groupingKindCombo;
		private XtrSearchData accountSearch;
		private XtrSearchData dynamicAccountSearch;
		private ObdavoLabel accusationTypeLabel;
		/// <summary>
		/// Grid column keys whose values CopyRow takes from the reader. LoadReport rebuilds this
		/// list on every load, so columns added or removed between loads are picked up.
		/// </summary>
		private List<string> copiedColumns;
		/// <summary>
		/// Reader for the latest main query. CopyRow reads its current record, so Read must have
		/// moved it onto a row before CopyRow is called.
		/// </summary>
		private TBReader reader;
		/// <summary>
		/// Reset to a fresh Double4Values(0) by the constructor and again at the start of every
		/// LoadReport.
		/// </summary>
		private Double4Values totals;
		/// <summary>
		/// Disposes the components container only on an explicit dispose, then lets FinalReport
		/// release its own controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing  && components  != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Creates the filter controls, places them on the inherited panels, styles those panels
		/// and wires the form and filter events. Layout on the panels and the form stays suspended
		/// until the end, so all these changes lay out once.
		/// </summary>
		private void InitializeLabels()
		{
			this.branchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.projectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.costCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.groupingKindCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			this.accountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.dynamicAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.accusationTypeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			// TbReport is switched into initialisation mode between BeginInit and EndInit, so the
			// property changes in between are applied together.
			this.TbConsts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
			this.TbMoreOptions.SuspendLayout();
			this.SuspendLayout();
			// The branch, project, account and cost center searches and the grouping combo live on
			// TbConsts. The dynamic account search and its label are placed on TbMoreOptions
			// further down.
			this.TbConsts.Controls.Add(this.branchSearch);
			this.TbConsts.Controls.Add(this.projectSearch);
			this.TbConsts.Controls.Add(this.accountSearch);
			this.TbConsts.Controls.Add(this.costCenterSearch);
			this.TbConsts.Controls.Add(this.groupingKindCombo);
			this.TbConsts.CustomColors.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.branchSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.branchSearch.ClearOnNew = false;
			this.branchSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.branchSearch.DefaultValue = "";
			this.branchSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.branchSearch.HelpText = ReportsMessages.TBranch;
			this.branchSearch.IsNeeded = false;
			this.branchSearch.IsUnique = false;
			this.branchSearch.Key = "column0";
			this.branchSearch.LabelText = "BranchNumber";
			this.branchSearch.Location = new System.Drawing.Point(8, 161);
			this.branchSearch.MaxLength = 256;
			this.branchSearch.Name = "BranchNumber";
			this.branchSearch.RelatedLabel = null;
			this.branchSearch.SaveInField = DLinqResource.CBranchCode;
			this.branchSearch.SearchAutoType = ICardType.Branches;
			this.branchSearch.SearchCondition = "";
			this.branchSearch.Size = new System.Drawing.Size(238, 21);
			this.branchSearch.TabIndex = 36;
			this.branchSearch.Text = "";
			this.branchSearch.TextEditorWidth = 187;
			this.branchSearch.Value = "";
			this.branchSearch.ValueEquation = "";
			this.branchSearch.Word = "BranchNumber";
			this.projectSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.projectSearch.ClearOnNew = false;
			this.projectSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.projectSearch.DefaultValue = "";
			this.projectSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.projectSearch.HelpText = ReportsMessages.Projects;
			this.projectSearch.IsNeeded = false;
			this.projectSearch.IsUnique = false;
			this.projectSearch.Key = "column0";
			this.projectSearch.LabelText = "ProjectNumber";
			this.projectSearch.Location = new System.Drawing.Point(8, 130);
			this.projectSearch.MaxLength = 256;
			this.projectSearch.Name = "ProjectNumber";
			this.projectSearch.RelatedLabel = null;
			this.projectSearch.SaveInField = DLinqResource.CProjectCode;
			this.projectSearch.SearchAutoType = ICardType.Projects;
			this.projectSearch.SearchCondition = "";
			this.projectSearch.Size = new System.Drawing.Size(238, 21);
			this.projectSearch.TabIndex = 35;
			this.projectSearch.Text = "";
			this.projectSearch.TextEditorWidth = 187;
			this.projectSearch.Value = "";
			this.projectSearch.ValueEquation = "";
			this.projectSearch.Word = "ProjectNumber";
			this.costCenterSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.costCenterSearch.ClearOnNew = false;
			this.costCenterSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.costCenterSearch.DefaultValue = "";
			this.costCenterSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.costCenterSearch.HelpText = ReportsMessages.CostCenter;
			this.costCenterSearch.IsNeeded = false;
			this.costCenterSearch.IsUnique = false;
			this.costCenterSearch.Key = "column0";
			this.costCenterSearch.LabelText = "CostCenterNumber";
			this.costCenterSearch.Location = new System.Drawing.Point(8, 99);
			this.costCenterSearch.MaxLength = 256;
			this.costCenterSearch.Name = "CostCenterNumber";
			this.costCenterSearch.RelatedLabel = null;
			this.costCenterSearch.SaveInField = DLinqResource.CCostCenter;
			this.costCenterSearch.SearchAutoType = ICardType.CostCenters;
			this.costCenterSearch.SearchCondition = "";
			this.costCenterSearch.Size = new System.Drawing.Size(238, 21);
			this.costCenterSearch.TabIndex = 34;
			this.costCenterSearch.Text = "";
			this.costCenterSearch.TextEditorWidth = 171;
			this.costCenterSearch.Value = "";
			this.costCenterSearch.ValueEquation = "";
			this.costCenterSearch.Word = "CostCenterNumber";
			this.groupingKindCombo.ClearOnNew = false;
			this.groupingKindCombo.DataValue = null;
			this.groupingKindCombo.DefaultValue = null;
			this.groupingKindCombo.DisplayMemberIsTerm = false;
			this.groupingKindCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.groupingKindCombo.FirstTime = false;
			this.groupingKindCombo.FirstTimeBranch = false;
			this.groupingKindCombo.FormatInfo = null;
			this.groupingKindCombo.FormatString = "";
			this.groupingKindCombo.FormattingEnabled = false;
			this.groupingKindCombo.HelpText = ReportsMessages.ValuesCategory;
			this.groupingKindCombo.IsNeeded = false;
			this.groupingKindCombo.Key = "column0";
			this.groupingKindCombo.LabelText = "CBSelect";
			this.groupingKindCombo.Location = new System.Drawing.Point(8, 37);
			this.groupingKindCombo.Name = "ValuesGroupingKind";
			this.groupingKindCombo.OrderField = DLinqResource.CGroupKind;
			this.groupingKindCombo.ReserveWord = "";
			this.groupingKindCombo.SaveInField = "";
			this.groupingKindCombo.SearchCondition = "";
			this.groupingKindCombo.Size = new System.Drawing.Size(254, 21);
			this.groupingKindCombo.Sorted = false;
			this.groupingKindCombo.SourceStatement = "";
			this.groupingKindCombo.TabIndex = 32;
			this.groupingKindCombo.TextEditorWidth = 166;
			this.groupingKindCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
			this.groupingKindCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			this.groupingKindCombo.Word = "CBSelect";
			this.accountSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.accountSearch.ClearOnNew = false;
			this.accountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.accountSearch.DefaultValue = "";
			this.accountSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.accountSearch.HelpText = ReportsMessages.Account;
			this.accountSearch.IsNeeded = false;
			this.accountSearch.IsUnique = false;
			this.accountSearch.Key = "column0";
			this.accountSearch.LabelText = "AccountNumber";
			this.accountSearch.Location = new System.Drawing.Point(8, 68);
			this.accountSearch.MaxLength = 256;
			this.accountSearch.Name = "AccountNumber";
			this.accountSearch.RelatedLabel = null;
			this.accountSearch.SaveInField = DLinqResource.CCostCenter;
			this.accountSearch.SearchAutoType = ICardType.AllAccounts;
			this.accountSearch.SearchCondition = "";
			this.accountSearch.Size = new System.Drawing.Size(238, 21);
			this.accountSearch.TabIndex = 34;
			this.accountSearch.Text = "";
			this.accountSearch.TextEditorWidth = 171;
			this.accountSearch.Value = "";
			this.accountSearch.ValueEquation = "";
			this.accountSearch.Word = "AccountNumber";
			// A change of account runs OnAccountChanged, which can clear the new value and
			// recomputes which account field is required.
			this.accountSearch.ValueChanged += new System.EventHandler(this.OnAccountChanged);
			this.dynamicAccountSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dynamicAccountSearch.ClearOnNew = false;
			this.dynamicAccountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.dynamicAccountSearch.DefaultValue = "";
			this.dynamicAccountSearch.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.dynamicAccountSearch.HelpText = ReportsMessages.TBranch;
			this.dynamicAccountSearch.IsNeeded = false;
			this.dynamicAccountSearch.IsUnique = false;
			this.dynamicAccountSearch.Key = "";
			this.dynamicAccountSearch.Location = new System.Drawing.Point(8, 54);
			this.dynamicAccountSearch.MaxLength = 256;
			this.dynamicAccountSearch.Name = "DynamicAccount";
			this.dynamicAccountSearch.RelatedLabel = null;
			this.dynamicAccountSearch.SaveInField = DLinqResource.flexnumber;
			this.dynamicAccountSearch.SearchAutoType = ICardType.DynamicAccounts;
			this.dynamicAccountSearch.SearchCondition = "";
			this.dynamicAccountSearch.Size = new System.Drawing.Size(226, 21);
			this.dynamicAccountSearch.TabIndex = 35;
			this.dynamicAccountSearch.Text = "";
			this.dynamicAccountSearch.TextEditorWidth = 220;
			this.dynamicAccountSearch.Value = "";
			this.dynamicAccountSearch.ValueEquation = "";
			this.dynamicAccountSearch.Word = "";
			// Mirrors the account wiring: a change of dynamic account runs
			// OnDynamicAccountChanged.
			this.dynamicAccountSearch.ValueChanged += new System.EventHandler(this.OnDynamicAccountChanged);
			this.accusationTypeLabel.HelpText = ReportsMessages.AccusationType;
			this.accusationTypeLabel.Location = new System.Drawing.Point(5, 30);
			this.accusationTypeLabel.Name = "xtrLabel5";
			this.accusationTypeLabel.Size = new System.Drawing.Size(155, 22);
			this.accusationTypeLabel.TabIndex = 36;
			this.accusationTypeLabel.Text = "AccusationType";
			this.accusationTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.accusationTypeLabel.Word = "AccusationType";
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(852, 780);
			this.Name = "CardsActivitySummary";
			this.Text = "CardsActivitySummary";
			this.ViewConstsTab = true;
			this.ViewFieldsTab = true;
			this.ViewMainConstsTab = true;
			this.ViewOptionsTab = true;
			this.ViewRefreshButton = true;
			this.Word = "SummaryCardActivity";
			// FormReady fills the grouping combo and the field list through PrepareFields.
			// ReportWillBeLoad runs the whole query and fill through LoadReport.
			this.FormReady += new System.EventHandler(this.OnFormReady);
			this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.OnReportWillBeLoad);
			// Each SetChildIndex(…, 0) moves a control to the front of the z-order, so the later
			// call wins: OptionsGroup ends frontmost, then GrpCustomize, GrExlExport and Preview.
			this.Controls.SetChildIndex(this.Preview, 0);
			this.Controls.SetChildIndex(this.GrExlExport, 0);
			this.Controls.SetChildIndex(this.GrpCustomize, 0);
			this.Controls.SetChildIndex(this.OptionsGroup, 0);
			this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.TbMoreOptions.Controls.Add(this.accusationTypeLabel);
			this.TbMoreOptions.Controls.Add(this.dynamicAccountSearch);
			this.TbMoreOptions.Expand = true;
			this.TbMoreOptions.IsExpand = true;
			this.TbMoreOptions.Size = new System.Drawing.Size(286, 446);
			this.TbMoreOptions.Visible = true;
			this.Preview.Location = new System.Drawing.Point(4, 159);
			this.Preview.Size = new System.Drawing.Size(844, 619);
			this.GrpCustomize.Size = new System.Drawing.Size(804, 519);
			this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
			this.OptionsGroup.Size = new System.Drawing.Size(852, 629);
			this.TbConditions.CustomColors.BackColor = System.Drawing.Color.WhiteSmoke;
			this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.TbConditions.Size = new System.Drawing.Size(286, 385);
			this.GrOthers.CustomColors.BackColor = System.Drawing.Color.WhiteSmoke;
			this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
			this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
			this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
			this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
			this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
			this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.White;
			this.GrOthers.Expand = false;
			this.GrOthers.IsExpand = false;
			this.GrOthers.Size = new System.Drawing.Size(286, 438);
			this.GrExlExport.Size = new System.Drawing.Size(848, 600);
			// Same front-of-z-order sequence on TbConsts: branchSearch is moved last, so it ends
			// at index 0.
			this.TbConsts.Controls.SetChildIndex(this.groupingKindCombo, 0);
			this.TbConsts.Controls.SetChildIndex(this.costCenterSearch, 0);
			this.TbConsts.Controls.SetChildIndex(this.accountSearch, 0);
			this.TbConsts.Controls.SetChildIndex(this.projectSearch, 0);
			this.TbConsts.Controls.SetChildIndex(this.branchSearch, 0);
			this.PrintView.Size = new System.Drawing.Size(868, 579);
			this.TbReport.Size = new System.Drawing.Size(852, 101);
			// Resumes layout in the reverse order of the suspensions and forces one layout pass on
			// each panel that received new controls.
			this.TbConsts.ResumeLayout(false);
			this.TbConsts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
			this.TbMoreOptions.ResumeLayout(false);
			this.TbMoreOptions.PerformLayout();
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Sets up the fields and controls, then attaches the grid and combo handlers and applies
		/// the grid footer and grouping settings.
		/// </summary>
		public CardsActivitySummary()
			: base()
		{
			components = null;
			copiedColumns = null;
			reader = null;
			// A totals object exists from construction, before any load has run.
			totals = new Double4Values(0);
			// Must run before the subscriptions below, because groupingKindCombo and the other
			// filter controls are created inside InitializeLabels.
			InitializeLabels();
			// Changing the grouping kind re-decides which filter is mandatory.
			this.groupingKindCombo.SelectedIndexChanged += new System.EventHandler(this.OnGroupingKindChanged);
			// The running balance depends on row order and on where group rows sit, so a sort or a
			// new auto-group row triggers a recalculation.
			this.ReportGrid.Details.AfterContentsSorted += new System.EventHandler(this.OnContentsSorted);
			this.ReportGrid.Details.AfterAutoGroupRowCreated += new iGAfterAutoGroupRowCreatedEventHandler(this.OnAutoGroupRowCreated);
			// Two-cell footer layout: cell 0 holds a term and cell 1 a value, which matches what
			// CalculateBalances writes into Footer.Cells[0, 0] and [0, 1].
			this.ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
			// The group box is shown so the user can drag columns into it, which creates the
			// auto-group rows handled by OnAutoGroupRowCreated.
			this.ReportGrid.Details.GroupBox.Visible = true;
			// Hands the cost center, project and branch searches to the shared report helper along
			// with the form.
			ReportsTools.PrepareReportWithGroupRules(this, costCenterSearch, projectSearch, branchSearch);
		}
		/// <summary>
		/// Recalculates with withFooter false, so regrouping refreshes the balances without adding
		/// another footer row and columns.
		/// </summary>
		private void OnAutoGroupRowCreated(object sender, iGAfterAutoGroupRowCreatedEventArgs e)
		{
			CalculateBalances(false);
		}
		/// <summary>
		/// Same as for grouping: after a sort only the running balances are rewritten, and the
		/// footer is left alone.
		/// </summary>
		private void OnContentsSorted(object sender, System.EventArgs e)
		{
			CalculateBalances(false);
		}
		#region Main Rules
		/// <summary>
		/// Clears the required flag on all four grouping filters, then sets it on the one filter
		/// that matches the selected kind. A kind that maps to ICardType.None leaves all four
		/// optional.
		/// </summary>
		private void OnGroupingKindChanged(object sender ,EventArgs e)
		{
			XtrSearchData account = accountSearch;
			XtrSearchData branch = branchSearch;
			XtrSearchData costCenter = costCenterSearch;
			projectSearch.IsNeeded = costCenter.IsNeeded = branch.IsNeeded = account.IsNeeded = false;
			switch (SelectedCardType())
			{
				case ICardType.AllAccounts:
					accountSearch.IsNeeded = true;
					// For all accounts, UpdateAccountRequirement overrides the flag just set: the
					// account search stays required only while the dynamic account search is
					// empty, and the dynamic search becomes required while the account search is
					// empty.
					UpdateAccountRequirement();
					break;
				case ICardType.CostCenters:
					costCenterSearch.IsNeeded = true;
					break;
				case ICardType.Projects:
					projectSearch.IsNeeded = true;
					break;
				case ICardType.Branches:
					branchSearch.IsNeeded = true;
					break;
			}
		}
		/// <summary>
		/// Runs once the form is ready. It fills the grouping combo, registers every selectable
		/// grid field with its heading word, default check state and optional number format, and
		/// registers the option checkboxes.
		/// </summary>
		private void PrepareFields()
		{
			this.groupingKindCombo.FirstTimeBranch = false;
			// Item values 0 to 3 are exactly the values SelectedCardType maps to AllAccounts,
			// CostCenters, Projects and Branches. Any other value would give None.
			groupingKindCombo.AddItem(0, ReportsMessages.AllOfIt);
			groupingKindCombo.AddItem(1, ReportsMessages.Costs);
			groupingKindCombo.AddItem(2, ReportsMessages.Debits);
			groupingKindCombo.AddItem(3, ReportsMessages.Benefits);
			// Selects the first item, value 0, so the grouping kind starts as all accounts.
			this.groupingKindCombo.SelectedIndex = 0;
			// These keys are the ones the *Checked helpers look up in ChkFields, so renaming a key
			// here needs the same change there.
			this.AddField("AccountNumber", "AccountNumber", true);
			this.AddField("DollarValue", DLinqResource.CExchangeRate, false);
			this.AddField("VDollarValue", DLinqResource.CDollarPrice, false);
			this.AddField("RValue", "RValue", true);
			this.AddField("RDollarValue", DLinqResource.CExchangeRateC, false);
			this.AddField("RVDollarValue", DLinqResource.CDollarPriceC, false);
			// Debite and DebiteCR feed the running balance in CalculateBalances. The CJournal8
			// field registered next is the column that receives that balance.
			this.AddField("Debite", "Balance", true, DatabaseProperties.ValuesFormat);
			this.AddField("DebiteCR", "BalanceCR", true, DatabaseProperties.ValuesFormat);
			this.AddField(DLinqResource.CJournal8, DLinqResource.COperationTypeCode, true, DatabaseProperties.ValuesFormat);
			// Balance and BalanceCR are also the cells filled from the totals reader in
			// AddTotalsWarningRow.
			this.AddField("Balance", "AccusationType", false, DatabaseProperties.ValuesFormat);
			this.AddField("BalanceCR", "RAccusationType", false, DatabaseProperties.ValuesFormat);
			this.AddField(DLinqResource.CCostCenter, "CostCenterNumber", false);
			this.AddField("CostCenter1", "CostCenter1", false);
			this.AddField("CostCenter2", "CostCenter2", false);
			this.AddField("ProjectNumber", "ProjectNumber", false);
			this.AddField("ProjectCode1", "ProjectCode1", false);
			this.AddField("ProjectCode2", "ProjectCode2", false);
			this.AddField("BranchNumber", "BranchNumber", false);
			this.AddField("BranchCode1", "BranchCode1", false);
			this.AddField("BranchCode2", "BranchCode2", false);
			this.AddField("Number", "Number", false);
			this.AddField("Day", "Day", false);
			this.AddField("Month", "Month", false);
			this.AddField("Year", "Year", false);
			this.AddField("ForLow", "ForLow", false);
			// BalanceGrouping starts checked. AddTotalsWarningRow reads it through
			// this["BalanceGrouping"] to decide whether to look for an opening totals mismatch.
			CheckBoxes.AddChoice("GWithoutTaxes", "GWithoutTaxes", true);
			CheckBoxes.AddChoice("GWithTaxes", "GWithTaxes", false);
			CheckBoxes.AddChoice("BalanceGrouping", "BalanceGrouping", true);
		}
		#endregion
		/// <summary>
		/// Field and combo setup waits for FormReady rather than the constructor.
		/// </summary>
		private void OnFormReady(object sender, System.EventArgs e)
		{
			this.PrepareFields();
		}
		#region Main Calculator Functions
		/// <summary>
		/// Runs the main query, makes room for an optional warning row, copies every record into
		/// the grid in reader order, then computes running balances and the footer.
		/// </summary>
		private void LoadReport()
		{
			// A fresh totals object for each load, so nothing carries over from a previous run.
			totals = new Double4Values(0);
			// withAccount true selects the per-account form of the query, which includes the
			// Account2 column and the date range condition.
			reader = Functions.GetTBReader(BuildQuery(true), DataAccessingType.ODBC);
			// Returns 1 when a hidden warning row was added at the top and 0 otherwise. The value
			// doubles as the index of the first data row, so data rows start after the warning
			// row.
			int rowIndex = AddTotalsWarningRow();
			// Sizes the grid to hold all records plus the warning row. For example, 10 records
			// with a warning row give 11 rows, and data fills indexes 1 to 10.
			this.ReportGrid.Details.Rows.Count = reader.Count + rowIndex;
			copiedColumns = new List<string>();
			// Every grid column except three fixed keys is copied, so the reader must supply a
			// field for each remaining column key. The compare is lower-cased, so key case does
			// not matter here.
			foreach (iGCol column in ReportGrid.Details.Cols)
			{
				switch (column.Key.ToLower())
				{
					case "column0column0":
					case "column3column1":
					case "column8column0":
						continue;
				}
				copiedColumns.Add(column.Key);
			}
			// Record n goes to row n plus the warning offset. This relies on the reader's row
			// count matching the number of records that Read returns.
			while (reader.Read())
			{
				CopyRow(this.ReportGrid.Details.Rows[rowIndex]);
				rowIndex += 1;
			}
			// withFooter true is passed only here, so the footer row and its two columns are added
			// once per load.
			CalculateBalances(true);
		}
		/// <summary>
		/// Copies the current reader record into one grid row, matching cells and reader fields by
		/// the same key.
		/// </summary>
		private void CopyRow(iGRow row)
		{
			foreach (string key in copiedColumns)
				row.Cells[key].Value = reader[key];
		}
		/// <summary>
		/// Builds a select whose first two columns are the debit sum subquery and the signed
		/// balance subquery, followed by the plain card columns and the extra columns, all read
		/// from the same view.
		/// </summary>
		private string BuildQuery(bool withAccount)
		{
			// BuildSum(true, …) yields the Debite subquery and BuildSum(false, …) yields the
			// Balance subquery. Both take the same withAccount flag, so they share the same
			// account column and date condition.
			string query = "select " + BuildSum(true, withAccount) + "," + BuildSum(false, withAccount);
			query += ",CAType, BranchCode,Number,ProjectCode,CostCenter,ForLow,OperationSide,OperationType," +
			ExtraColumns() +
			" From vOHB0vvhbrHBxcMC4eDvDpIgwyJg GNk ";
			return query;
		}
		/// <summary>
		/// Columns appended after the fixed column list in every query.
		/// </summary>
		private string ExtraColumns()
		{
			return @"AccusationType,Day, Month, Year";
		}
		/// <summary>
		/// Maps the combo value to a card type: 0 gives AllAccounts, 1 CostCenters, 2 Projects and
		/// 3 Branches, and anything else gives None.
		/// </summary>
		private ICardType SelectedCardType()
		{
			switch (Functions.CInt(groupingKindCombo.Value))
			{
				case 0:
					return ICardType.AllAccounts;
				case 1:
					return ICardType.CostCenters;
				case 2:
					return ICardType.Projects;
				case 3:
					return ICardType.Branches;
			default:
				return ICardType.None;
			}
		}
		/// <summary>
		/// Each of these helpers reports whether any field in one group of ChkFields entries is
		/// checked. The groups are the same keys that PrepareFields registered.
		/// </summary>
		private bool AccountFieldsChecked()
		{
			return (ChkFields["AccountNumber"].Checked || ChkFields["DollarValue"].Checked || ChkFields["VDollarValue"].Checked);
		}
		private bool ProjectFieldsChecked()
		{
			return (ChkFields["ProjectNumber"].Checked || ChkFields["ProjectCode1"].Checked || ChkFields["ProjectCode2"].Checked);
		}
		private bool BranchFieldsChecked()
		{
			return (ChkFields["BranchNumber"].Checked || ChkFields["BranchCode1"].Checked || ChkFields["BranchCode2"].Checked);
		}
		private bool CostCenterFieldsChecked()
		{
			return (ChkFields[DLinqResource.CCostCenter].Checked || ChkFields["CostCenter1"].Checked || ChkFields["CostCenter2"].Checked);
		}
		private bool ValueFieldsChecked()
		{
			return (ChkFields["RValue"].Checked || ChkFields["RDollarValue"].Checked || ChkFields["RVDollarValue"].Checked);
		}
		private bool NumberChecked()
		{
			return (ChkFields["Number"].Checked);
		}
		private bool DayChecked()
		{
			return (ChkFields["Day"].Checked);
		}
		private bool MonthChecked()
		{
			return (ChkFields["Month"].Checked);
		}
		private bool YearChecked()
		{
			return (ChkFields["Year"].Checked);
		}
		private bool ForLowChecked()
		{
			return (ChkFields["ForLow"].Checked);
		}
		private string SelectedColumns()
		{
			string columns = "";
			if (AccountFieldsChecked())
				columns = "Value,";
			else columns += "0 AS Value,";
			if (ValueFieldsChecked())
				columns += "RValue,";
			else columns += "0 AS RValue,";
			if (CostCenterFieldsChecked())
				columns += DLinqResource.CCostCenter + " ,";
			else columns += "0 AS " + DLinqResource.CCostCenter + " ,";
			if (ProjectFieldsChecked())
				columns += DLinqResource.CProjectCode + " ,";
			else columns += "0 AS " + DLinqResource.CProjectCode + " ,";
			if (BranchFieldsChecked())
				columns += DLinqResource.CBranchCode + " ,";
			else columns += "0 AS " + DLinqResource.CBranchCode + " ,";
			if (NumberChecked())
				columns += "Number,";
			else columns += "'' AS Number,";
			if (DayChecked())
				columns += "Day,";
			else columns += "'' AS Day,";
			if (MonthChecked())
				columns += "Month,";
			else columns += "'' AS Month,";
			if (YearChecked())
				columns += "Year,";
			else columns += "'' AS Year,";
			if (ForLowChecked())
				columns += "ForLow,";
			else columns += "'' AS ForLow,";
			return "";
		}
		/// <summary>
		/// Builds one parenthesised subquery. With debit it sums Value over rows where CAType = 1
		/// as Debite. Otherwise it sums the amount field as Balance, signed by CAType: rows with
		/// CAType 1 add and all others subtract. For example, amounts 100 with CAType 1 and 40 with
		/// CAType 2 give a Balance of 60.
		/// </summary>
		private string BuildSum(bool debit, bool withAccount)
		{
			// A null currency becomes an empty string below, so the condition compares against ''
			// instead of failing.
			string currency = CurrencySearch2.Value;
			// Single quotes in the currency are doubled before quoting, so a value such as A'B
			// becomes 'A''B' in the SQL.
			string query = "(Select " +
				(withAccount ? "Account2 AS Account," : "") +
				(debit ? "Sum(Value) AS Debite " : "Sum(CASE WHEN CAType =1 then " + AmountField.Text + " else " + AmountField.Text + " * (-1) end) as Balance ") +
				SelectedColumns() +
				" From vOHB0vvhbrHBxcMC4eDvDpIgwyJg Where " +
				(debit ? "CAType = 1" : "1 = 1") +
				" AND Currency = '" + (currency ?? "").Replace("'", "''") + "' " +
				BuildConditions(withAccount) +
				")";
			return query;
		}
		/// <summary>
		/// Builds the filter suffix shared by both subqueries. Each non-empty part is appended as "
		/// AND (part)", so an empty result adds nothing after the currency condition.
		/// </summary>
		private string BuildConditions(bool withAccount)
		{
			string conditions = "";
			// OperationType and AccusationType conditions come from the inherited option lists.
			// Either one is skipped when its text is empty.
			string part = JoinCheckedItems("OperationType");
			if (part.Length > 0)
				conditions = conditions + " AND (" + part + ")";
			part = BuildCondition("AccusationType");
			if (part.Length > 0)
				conditions = conditions + " AND (" + part + ")";
			// The per-account query uses the date range. The totals query looks only at DateField
			// values before the from-date, and only when that date value is above 2.
			if (withAccount)
				part = BuildDateRangeCondition("DateField");
			else if (FromDate2.DateValue > 2d)
			{
				double fromDate = FromDate2.DateValue;
				part = "DateField < " + fromDate.ToString();
			}
			if (part.Length > 0)
				conditions = conditions + " AND (" + part + ")";
			// Each filled search adds a condition built by DatabaseValues against the view column
			// it targets. Both the account and the dynamic account filters test Account2.
			if (!Functions.NoText(accountSearch.Value))
				conditions = conditions + " AND (" + DatabaseValues.AccountCondition(accountSearch.Value, "Account2") + ")";
			if (!Functions.NoText(dynamicAccountSearch.Value))
				conditions = conditions + " AND (" + DatabaseValues.DynamicAccountCondition(dynamicAccountSearch.Value, "Account2") + ")";
			if (!Functions.NoText(costCenterSearch.Value))
				conditions = conditions + " AND (" + DatabaseValues.CostCenterCondition(costCenterSearch.Value, "CostCenter") + ")";
			if (!Functions.NoText(projectSearch.Value))
				conditions = conditions + " AND (" + DatabaseValues.ProjectsCondition(projectSearch.Value, "ProjectCode") + ")";
			if (!Functions.NoText(branchSearch.Value))
				conditions = conditions + " AND (" + DatabaseValues.BranchsCondition(branchSearch.Value, "BranchCode") + ")";
			return conditions;
		}
		/// <summary>
		/// When balance grouping is checked and a from-date above 2 is set, it runs the totals
		/// query and compares its first record. If Balance differs from BalanceCR, or Debite
		/// differs from DebiteCR, it adds one hidden row and returns 1. In every other case it
		/// returns 0.
		/// </summary>
		private int AddTotalsWarningRow()
		{
			if (this["BalanceGrouping"] && FromDate2.DateValue > 2d)
			{
				TBReader totalsReader = Functions.GetTBReader(BuildQuery(false), DataAccessingType.ODBC);
				// Only the first record is examined. An empty result makes Read false, so no row
				// is added.
				if (totalsReader.Read() &&
					(totalsReader.GetDouble("Balance") != totalsReader.GetDouble("BalanceCR") ||
					totalsReader.GetDouble("Debite") != totalsReader.GetDouble("DebiteCR")))
				{
					// The row is added hidden, but it still takes part in the CalculateBalances
					// loop, so its Debite and DebiteCR values enter the running balance.
					iGRow row = ReportGrid.Details.Rows.Add();
					row.Visible = false;
					foreach (iGCol column in ReportGrid.Details.Cols)
					{
						// Every cell is tinted with the system Info colour. The four total columns
						// take the reader values, the two key columns stay empty, and all other
						// cells get the UsdTotalNotAccurate term.
						row.Cells[column.Index].BackColor = SystemColors.Info;
						switch (column.Key.ToLower())
						{
							case "balance":
							case "debite":
							case "balancecr":
							case "debitecr":
								row.Cells[column.Index].Value = totalsReader[column.Key];
								continue;
							case "column0column0":
							case "column3column1":
								continue;
						}
						row.Cells[column.Index].Value = Term("UsdTotalNotAccurate");
					}
					return 1;
				}
			}
			return 0;
		}
		/// <summary>
		/// Walks the grid rows in their current order and keeps one running balance. The balance
		/// goes back to 0 at each auto-group row. Every other row adds Debite minus DebiteCR and
		/// stores the new total in the CJournal8 column.
		/// </summary>
		private void CalculateBalances(bool withFooter)
		{
			double balance = 0;
			foreach (iGRow row in this.ReportGrid.Details.Rows)
			{
				// Because of this reset, each group's balances start from zero, and group rows
				// themselves are not written to.
				if (row.Type == iGRowType.AutoGroupRow)
					balance = 0;
				else
				{
					// For example, rows with Debite 100 and DebiteCR 30, then Debite 0 and
					// DebiteCR 20, get balances 70 and 50. Values go through Functions.CNumber
					// before the subtraction.
					balance += Functions.CNumber(row.Cells["Debite"].Value) - Functions.CNumber(row.Cells["DebiteCR"].Value);
					row.Cells[DLinqResource.CJournal8].Value = balance;
				}
			}
			#region footer
			// When requested, one footer row and two columns are added. The term goes in cell 0
			// and the last running balance, formatted with the values format, goes in cell 1. With
			// groups present, that balance covers only the rows after the last group row.
			if (withFooter)
			{
				this.ReportGrid.Footer.Rows.Add();
				this.ReportGrid.Footer.Cols.Add();
				this.ReportGrid.Footer.Cols.Add();
				this.ReportGrid.Footer.Cells[0, 0].Value = Term("UsdTotalNotAccurate");
				this.ReportGrid.Footer.Cells[0, 1].Value = balance.ToString(DatabaseProperties.ValuesFormat);
			}
			#endregion
		}
		#endregion
		/// <summary>
		/// Loads the report whenever the base form raises ReportWillBeLoad. The cancel flag is left
		/// untouched.
		/// </summary>
		private void OnReportWillBeLoad(object sender, CancelEventArgs e)
		{
			this.LoadReport();
		}
		#region Other Events
		/// <summary>
		/// When the account search already holds more than one character, the new dynamic account
		/// value is cleared. The required flags are then recomputed either way.
		/// </summary>
		private void OnDynamicAccountChanged(object sender, EventArgs e)
		{
			if (accountSearch.Value.Length > 1)
				dynamicAccountSearch.Value = "";
			this.UpdateAccountRequirement();
		}
		/// <summary>
		/// Mirror of the dynamic handler: an account entered while the dynamic account search holds
		/// more than one character is cleared, and then the requirements are recomputed.
		/// </summary>
		private void OnAccountChanged(object sender, EventArgs e)
		{
			if (dynamicAccountSearch.Value.Length > 1)
				accountSearch.Value = "";
			this.UpdateAccountRequirement();
		}
		/// <summary>
		/// Acts only when the grouping kind is all accounts. Each account field is required exactly
		/// while the other one is empty: both empty makes both required, and filling one releases
		/// the other.
		/// </summary>
		private void UpdateAccountRequirement()
		{
			if (this.SelectedCardType() != ICardType.AllAccounts)
				return;
			dynamicAccountSearch.IsNeeded = Functions.NoText(accountSearch.Value);
			accountSearch.IsNeeded = Functions.NoText(dynamicAccountSearch.Value);
		}
		#endregion
	}
}
