/*
 * Creates the report form's filter fields, places them in two expandable panels, restyles
 * inherited panels, and hooks the panel-expanding and report-loading handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Management;
using Elegant.Ui;
using FastReport;

using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
	public partial class SalariesReport : Dalratra.Forms.Inherits.FinalReport
	{
		#region Component Designer generated code

		/// <summary>
		/// Layout is suspended while children are added and positioned, then resumed once at the
		/// end.
		/// </summary>
		private void InitializeComponent()
		{
			agentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			agentLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			employeeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			employeeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			salaryPeriodLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			salaryPeriodCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			costCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			costCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			projectLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			projectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			branchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			branchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			departmentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			positionSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			levelSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			gradeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			jobSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			TbConsts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(TbReport)).BeginInit();
			TbMoreOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// TbConsts
			// 
			TbConsts.Controls.Add(salaryPeriodLabel);
			TbConsts.Controls.Add(salaryPeriodCombo);
			TbConsts.Controls.Add(employeeLabel);
			TbConsts.Controls.Add(employeeSearch);
			TbConsts.Controls.Add(agentLabel);
			TbConsts.Controls.Add(agentSearch);
			TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
			TbConsts.Expand = true;
			TbConsts.IsExpand = true;
			TbConsts.Size = new System.Drawing.Size(286, 340);
			TbConsts.PanelExpanding += new System.EventHandler<BSE.Windows.Forms.XPanderStateChangeEventArgs>(HandleXPanderStateChange);
			TbConsts.Controls.SetChildIndex(agentSearch, 0);
			TbConsts.Controls.SetChildIndex(agentLabel, 0);
			TbConsts.Controls.SetChildIndex(employeeSearch, 0);
			TbConsts.Controls.SetChildIndex(employeeLabel, 0);
			TbConsts.Controls.SetChildIndex(salaryPeriodCombo, 0);
			TbConsts.Controls.SetChildIndex(salaryPeriodLabel, 0);
			// 
			// Tv
			// 
			PrintView.Size = new System.Drawing.Size(868, 499);
			// 
			// TbMoreOptions
			// 
			TbMoreOptions.Controls.Add(jobSearch);
			TbMoreOptions.Controls.Add(gradeSearch);
			TbMoreOptions.Controls.Add(positionSearch);
			TbMoreOptions.Controls.Add(levelSearch);
			TbMoreOptions.Controls.Add(departmentSearch);
			TbMoreOptions.Controls.Add(branchLabel);
			TbMoreOptions.Controls.Add(branchSearch);
			TbMoreOptions.Controls.Add(projectLabel);
			TbMoreOptions.Controls.Add(projectSearch);
			TbMoreOptions.Controls.Add(costCenterLabel);
			TbMoreOptions.Controls.Add(costCenterSearch);
			TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			TbMoreOptions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
			TbMoreOptions.Size = new System.Drawing.Size(286, 26);
			TbMoreOptions.Visible = true;
			// 
			// OptionsGroup
			// 
			OptionsGroup.Location = new System.Drawing.Point(0, 151);
			OptionsGroup.Size = new System.Drawing.Size(852, 629);
			// 
			// TbConditions
			// 
			TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			TbConditions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			TbConditions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			TbConditions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
			TbConditions.Size = new System.Drawing.Size(286, 287);
			// 
			// GrOthers
			// 
			GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Control;
			GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
			GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
			GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
			GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
			GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
			GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
			GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
			GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
			GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
			GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
			GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
			GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
			GrOthers.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
			GrOthers.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
			GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
			GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
			GrOthers.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
			GrOthers.Expand = false;
			GrOthers.IsExpand = false;
			// 
			// GrpCustomize
			// 
			GrpCustomize.Size = new System.Drawing.Size(848, 504);
			// 
			// Preview
			// 
			Preview.Location = new System.Drawing.Point(4, 159);
			Preview.Size = new System.Drawing.Size(844, 619);
			// 
			// agentSearch
			// 
			agentSearch.ClearOnNew = true;
			agentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			agentSearch.DefaultValue = "";
			agentSearch.Guid = StringTable.StringTable.GetString2(499844);
			agentSearch.IsNeeded = false;
			agentSearch.IsUnique = false;
			agentSearch.KeyField = "";
			agentSearch.Location = new System.Drawing.Point(16, 53);
			agentSearch.MaxLength = 256;
			agentSearch.Name = StringTable.StringTable.GetString2(156000);
			agentSearch.RelatedLabel = agentLabel;
			agentSearch.SaveInField = "";
			agentSearch.SearchAutoType = ICardType.HRSectionsGuide;
			agentSearch.SearchCondition = "";
			agentSearch.Size = new System.Drawing.Size(220, 21);
			agentSearch.TabIndex = 32;
			agentSearch.Text = StringTable.StringTable.GetString2(8186);
			agentSearch.TextWidth = 214;
			agentSearch.Value = "";
			agentSearch.ValueEquation = "";
			agentSearch.Word = "";
			// 
			// agentLabel
			// 
			agentLabel.Guid = StringTable.StringTable.GetString2(499920);
			agentLabel.Location = new System.Drawing.Point(8, 31);
			agentLabel.Name = StringTable.StringTable.GetString2(499996);
			agentLabel.Size = new System.Drawing.Size(222, 18);
			agentLabel.TabIndex = 33;
			agentLabel.Text = StringTable.StringTable.GetString2(155982);
			agentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			agentLabel.Word = StringTable.StringTable.GetString2(155982);
			// 
			// employeeLabel
			// 
			employeeLabel.Guid = StringTable.StringTable.GetString2(500018);
			employeeLabel.Location = new System.Drawing.Point(8, 78);
			employeeLabel.Name = StringTable.StringTable.GetString2(44392);
			employeeLabel.Size = new System.Drawing.Size(222, 18);
			employeeLabel.TabIndex = 35;
			employeeLabel.Text = StringTable.StringTable.GetString2(144612);
			employeeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			employeeLabel.Word = StringTable.StringTable.GetString2(144612);
			// 
			// employeeSearch
			// 
			employeeSearch.ClearOnNew = true;
			employeeSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			employeeSearch.DefaultValue = "";
			employeeSearch.Guid = StringTable.StringTable.GetString2(500094);
			employeeSearch.IsNeeded = false;
			employeeSearch.IsUnique = false;
			employeeSearch.KeyField = "";
			employeeSearch.Location = new System.Drawing.Point(16, 100);
			employeeSearch.MaxLength = 256;
			employeeSearch.Name = StringTable.StringTable.GetString2(144708);
			employeeSearch.RelatedLabel = null;
			employeeSearch.SaveInField = "";
			employeeSearch.SearchAutoType = ICardType.AllAgents;
			employeeSearch.SearchCondition = StringTable.StringTable.GetString2(112356);
			employeeSearch.Size = new System.Drawing.Size(220, 21);
			employeeSearch.TabIndex = 34;
			employeeSearch.Text = StringTable.StringTable.GetString2(8186);
			employeeSearch.TextWidth = 214;
			employeeSearch.Value = "";
			employeeSearch.ValueEquation = "";
			employeeSearch.Word = "";
			// 
			// salaryPeriodLabel
			// 
			salaryPeriodLabel.Guid = StringTable.StringTable.GetString2(500170);
			salaryPeriodLabel.Location = new System.Drawing.Point(8, 125);
			salaryPeriodLabel.Name = StringTable.StringTable.GetString2(54748);
			salaryPeriodLabel.Size = new System.Drawing.Size(65, 15);
			salaryPeriodLabel.TabIndex = 43;
			salaryPeriodLabel.Text = StringTable.StringTable.GetString2(144908);
			salaryPeriodLabel.Word = StringTable.StringTable.GetString2(144908);
			// 
			// salaryPeriodCombo
			// 
			salaryPeriodCombo.ClearOnNew = false;
			salaryPeriodCombo.DataValue = "";
			salaryPeriodCombo.DefaultValue = null;
			salaryPeriodCombo.DisplayMemberIsTerm = false;
			salaryPeriodCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
			salaryPeriodCombo.Enabled = false;
			salaryPeriodCombo.FormatInfo = null;
			salaryPeriodCombo.FormatString = "";
			salaryPeriodCombo.FormattingEnabled = false;
			salaryPeriodCombo.Guid = StringTable.StringTable.GetString2(500246);
			salaryPeriodCombo.IsNeeded = false;
			salaryPeriodCombo.Location = new System.Drawing.Point(16, 144);
			salaryPeriodCombo.Name = StringTable.StringTable.GetString2(144810);
			salaryPeriodCombo.OrderField = StringTable.StringTable.GetString2(5704);
			salaryPeriodCombo.ReserveWord = "";
			salaryPeriodCombo.SaveInField = "";
			salaryPeriodCombo.SearchCondition = "";
			salaryPeriodCombo.Size = new System.Drawing.Size(220, 21);
			salaryPeriodCombo.Sorted = false;
			salaryPeriodCombo.SourceStatement = "";
			salaryPeriodCombo.TabIndex = 42;
			salaryPeriodCombo.TextWidth = 201;
			salaryPeriodCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			salaryPeriodCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
			salaryPeriodCombo.Word = "";
			// 
			// costCenterLabel
			// 
			costCenterLabel.Guid = StringTable.StringTable.GetString2(500322);
			costCenterLabel.Location = new System.Drawing.Point(5, 38);
			costCenterLabel.Name = StringTable.StringTable.GetString2(55036);
			costCenterLabel.Size = new System.Drawing.Size(222, 18);
			costCenterLabel.TabIndex = 35;
			costCenterLabel.Text = StringTable.StringTable.GetString2(32698);
			costCenterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			costCenterLabel.Word = StringTable.StringTable.GetString2(32698);
			// 
			// costCenterSearch
			// 
			costCenterSearch.ClearOnNew = true;
			costCenterSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			costCenterSearch.DefaultValue = "";
			costCenterSearch.Guid = StringTable.StringTable.GetString2(500398);
			costCenterSearch.IsNeeded = false;
			costCenterSearch.IsUnique = false;
			costCenterSearch.KeyField = "";
			costCenterSearch.Location = new System.Drawing.Point(13, 61);
			costCenterSearch.MaxLength = 256;
			costCenterSearch.Name = StringTable.StringTable.GetString2(32724);
			costCenterSearch.RelatedLabel = null;
			costCenterSearch.SaveInField = "";
			costCenterSearch.SearchAutoType = ICardType.CostCenters;
			costCenterSearch.SearchCondition = "";
			costCenterSearch.Size = new System.Drawing.Size(220, 21);
			costCenterSearch.TabIndex = 34;
			costCenterSearch.Text = StringTable.StringTable.GetString2(8186);
			costCenterSearch.TextWidth = 214;
			costCenterSearch.Value = "";
			costCenterSearch.ValueEquation = "";
			costCenterSearch.Word = "";
			// 
			// projectLabel
			// 
			projectLabel.Guid = StringTable.StringTable.GetString2(500474);
			projectLabel.Location = new System.Drawing.Point(5, 87);
			projectLabel.Name = StringTable.StringTable.GetString2(54484);
			projectLabel.Size = new System.Drawing.Size(222, 18);
			projectLabel.TabIndex = 37;
			projectLabel.Text = StringTable.StringTable.GetString2(36596);
			projectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			projectLabel.Word = StringTable.StringTable.GetString2(36596);
			// 
			// projectSearch
			// 
			projectSearch.ClearOnNew = true;
			projectSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			projectSearch.DefaultValue = "";
			projectSearch.Guid = StringTable.StringTable.GetString2(500550);
			projectSearch.IsNeeded = false;
			projectSearch.IsUnique = false;
			projectSearch.KeyField = "";
			projectSearch.Location = new System.Drawing.Point(13, 110);
			projectSearch.MaxLength = 256;
			projectSearch.Name = StringTable.StringTable.GetString2(48308);
			projectSearch.RelatedLabel = null;
			projectSearch.SaveInField = "";
			projectSearch.SearchAutoType = ICardType.Projects;
			projectSearch.SearchCondition = "";
			projectSearch.Size = new System.Drawing.Size(220, 21);
			projectSearch.TabIndex = 36;
			projectSearch.Text = StringTable.StringTable.GetString2(8186);
			projectSearch.TextWidth = 214;
			projectSearch.Value = "";
			projectSearch.ValueEquation = "";
			projectSearch.Word = "";
			// 
			// branchLabel
			// 
			branchLabel.Guid = StringTable.StringTable.GetString2(500626);
			branchLabel.Location = new System.Drawing.Point(5, 136);
			branchLabel.Name = StringTable.StringTable.GetString2(56976);
			branchLabel.Size = new System.Drawing.Size(222, 18);
			branchLabel.TabIndex = 39;
			branchLabel.Text = StringTable.StringTable.GetString2(36484);
			branchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			branchLabel.Word = StringTable.StringTable.GetString2(36484);
			// 
			// branchSearch
			// 
			branchSearch.ClearOnNew = true;
			branchSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			branchSearch.DefaultValue = "";
			branchSearch.Guid = StringTable.StringTable.GetString2(500702);
			branchSearch.IsNeeded = false;
			branchSearch.IsUnique = false;
			branchSearch.KeyField = "";
			branchSearch.Location = new System.Drawing.Point(13, 159);
			branchSearch.MaxLength = 256;
			branchSearch.Name = StringTable.StringTable.GetString2(48210);
			branchSearch.RelatedLabel = null;
			branchSearch.SaveInField = "";
			branchSearch.SearchAutoType = ICardType.Branches;
			branchSearch.SearchCondition = "";
			branchSearch.Size = new System.Drawing.Size(220, 21);
			branchSearch.TabIndex = 38;
			branchSearch.Text = StringTable.StringTable.GetString2(8186);
			branchSearch.TextWidth = 214;
			branchSearch.Value = "";
			branchSearch.ValueEquation = "";
			branchSearch.Word = "";
			// 
			// departmentSearch
			// 
			departmentSearch.ClearOnNew = true;
			departmentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			departmentSearch.DefaultValue = "";
			departmentSearch.Guid = StringTable.StringTable.GetString2(500778);
			departmentSearch.IsNeeded = false;
			departmentSearch.IsUnique = false;
			departmentSearch.KeyField = "";
			departmentSearch.LabelWord = StringTable.StringTable.GetString2(154612);
			departmentSearch.Location = new System.Drawing.Point(13, 189);
			departmentSearch.MaxLength = 256;
			departmentSearch.Name = StringTable.StringTable.GetString2(172422);
			departmentSearch.RelatedLabel = null;
			departmentSearch.SaveInField = "";
			departmentSearch.SearchAutoType = ICardType.Category;
			departmentSearch.SearchCondition = "";
			departmentSearch.Size = new System.Drawing.Size(220, 21);
			departmentSearch.TabIndex = 40;
			departmentSearch.Text = StringTable.StringTable.GetString2(8186);
			departmentSearch.TextWidth = 214;
			departmentSearch.Value = "";
			departmentSearch.ValueEquation = "";
			departmentSearch.Word = StringTable.StringTable.GetString2(154612);
			// 
			// positionSearch
			// 
			positionSearch.ClearOnNew = true;
			positionSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			positionSearch.DefaultValue = "";
			positionSearch.Guid = StringTable.StringTable.GetString2(500854);
			positionSearch.IsNeeded = false;
			positionSearch.IsUnique = false;
			positionSearch.KeyField = "";
			positionSearch.LabelWord = StringTable.StringTable.GetString2(154494);
			positionSearch.Location = new System.Drawing.Point(13, 217);
			positionSearch.MaxLength = 256;
			positionSearch.Name = StringTable.StringTable.GetString2(172328);
			positionSearch.RelatedLabel = null;
			positionSearch.SaveInField = "";
			positionSearch.SearchAutoType = ICardType.Category;
			positionSearch.SearchCondition = "";
			positionSearch.Size = new System.Drawing.Size(220, 21);
			positionSearch.TabIndex = 41;
			positionSearch.Text = StringTable.StringTable.GetString2(8186);
			positionSearch.TextWidth = 214;
			positionSearch.Value = "";
			positionSearch.ValueEquation = "";
			positionSearch.Word = StringTable.StringTable.GetString2(154494);
			// 
			// levelSearch
			// 
			levelSearch.ClearOnNew = true;
			levelSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			levelSearch.DefaultValue = "";
			levelSearch.Guid = StringTable.StringTable.GetString2(500930);
			levelSearch.IsNeeded = false;
			levelSearch.IsUnique = false;
			levelSearch.KeyField = "";
			levelSearch.LabelWord = StringTable.StringTable.GetString2(154376);
			levelSearch.Location = new System.Drawing.Point(13, 245);
			levelSearch.MaxLength = 256;
			levelSearch.Name = StringTable.StringTable.GetString2(172234);
			levelSearch.RelatedLabel = null;
			levelSearch.SaveInField = "";
			levelSearch.SearchAutoType = ICardType.Category;
			levelSearch.SearchCondition = "";
			levelSearch.Size = new System.Drawing.Size(220, 21);
			levelSearch.TabIndex = 40;
			levelSearch.Text = StringTable.StringTable.GetString2(8186);
			levelSearch.TextWidth = 214;
			levelSearch.Value = "";
			levelSearch.ValueEquation = "";
			levelSearch.Word = StringTable.StringTable.GetString2(154376);
			// 
			// gradeSearch
			// 
			gradeSearch.ClearOnNew = true;
			gradeSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			gradeSearch.DefaultValue = "";
			gradeSearch.Guid = StringTable.StringTable.GetString2(501006);
			gradeSearch.IsNeeded = false;
			gradeSearch.IsUnique = false;
			gradeSearch.KeyField = "";
			gradeSearch.LabelWord = StringTable.StringTable.GetString2(154258);
			gradeSearch.Location = new System.Drawing.Point(13, 273);
			gradeSearch.MaxLength = 256;
			gradeSearch.Name = StringTable.StringTable.GetString2(172140);
			gradeSearch.RelatedLabel = null;
			gradeSearch.SaveInField = "";
			gradeSearch.SearchAutoType = ICardType.Category;
			gradeSearch.SearchCondition = "";
			gradeSearch.Size = new System.Drawing.Size(220, 21);
			gradeSearch.TabIndex = 41;
			gradeSearch.Text = StringTable.StringTable.GetString2(8186);
			gradeSearch.TextWidth = 214;
			gradeSearch.Value = "";
			gradeSearch.ValueEquation = "";
			gradeSearch.Word = StringTable.StringTable.GetString2(154258);
			// 
			// jobSearch
			// 
			jobSearch.ClearOnNew = true;
			jobSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			jobSearch.DefaultValue = "";
			jobSearch.Guid = StringTable.StringTable.GetString2(501082);
			jobSearch.IsNeeded = false;
			jobSearch.IsUnique = false;
			jobSearch.KeyField = "";
			jobSearch.LabelWord = StringTable.StringTable.GetString2(154140);
			jobSearch.Location = new System.Drawing.Point(13, 301);
			jobSearch.MaxLength = 256;
			jobSearch.Name = StringTable.StringTable.GetString2(172046);
			jobSearch.RelatedLabel = null;
			jobSearch.SaveInField = "";
			jobSearch.SearchAutoType = ICardType.Category;
			jobSearch.SearchCondition = "";
			jobSearch.Size = new System.Drawing.Size(220, 21);
			jobSearch.TabIndex = 41;
			jobSearch.Text = StringTable.StringTable.GetString2(8186);
			jobSearch.TextWidth = 214;
			jobSearch.Value = "";
			jobSearch.ValueEquation = "";
			jobSearch.Word = StringTable.StringTable.GetString2(154140);
			// 
			// SalariesReport
			// 
			AllowAddField = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(852, 780);
			LoadBills = false;
			LoadEnteries = false;
			this.Name = StringTable.StringTable.GetString2(501158);
			this.Text = StringTable.StringTable.GetString2(501158);
			ViewConstsTab = true;
			ViewFieldsTab = true;
			ViewMainConstsTab = true;
			ViewOptionsTab = true;
			ViewRefreshButton = true;
			Word = StringTable.StringTable.GetString2(501190);
			ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(OnOpeningInitializeButtons);
			this.Controls.SetChildIndex(Preview, 0);
			this.Controls.SetChildIndex(GrpCustomize, 0);
			this.Controls.SetChildIndex(OptionsGroup, 0);
			TbConsts.ResumeLayout(false);
			TbConsts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(TbReport)).EndInit();
			TbMoreOptions.ResumeLayout(false);
			TbMoreOptions.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
