/*
 * Builds the filter controls and report settings for a statement report form that derives from
 * FinalReport. InitializeControls creates ten input controls and puts seven of them in the
 * TbConsts panel and three in TbMoreOptions. It gives four existing panels the same caption and
 * border palette, and sizes the existing view controls to an 868x780 client area. It then binds
 * the report to the vAgentStatement source, with CreatedDate as its date field. Value-change and
 * form lifecycle events are wired to the class's handlers. Layout is suspended before any of this
 * and resumed afterwards, and the View* flags are set last.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class AgentStatementXtra : FinalReport
	{
		#region Designer Code

		/// <summary>
		/// Only the ten filter controls are constructed here. TbConsts, TbReport, TbMoreOptions,
		/// TbConditions, GrOthers, OptionsGroup, Preview and the other form members are used as
		/// existing objects, so they must already be built when this runs, or the first member
		/// access throws a NullReferenceException.
		/// </summary>
		private void InitializeControls()
		{
			// All ten controls are created before any property is set, because later lines refer
			// to one another. For example, accountSearch.RelatedLabel takes accountLabel and the
			// form's AutoDateControl takes accountSearch. Setting those before construction would
			// store null.
			this.accountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.accountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.agentLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			this.accountSearch2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.startDateSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.endDateSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.categorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.currencyText = new Dalratra.Controls.EnterData.EnterTextData();
			this.branchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			this.branchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
			// Layout is suspended on three panels and on the form so that the many Location, Size
			// and Anchor changes below do not each start a layout pass. Each SuspendLayout is
			// paired with a ResumeLayout near the end of the method; dropping either side leaves
			// layout suspended or unbalanced.
			this.TbConsts.SuspendLayout();
			this.TbReport.SuspendLayout();
			this.TbMoreOptions.SuspendLayout();
			this.SuspendLayout();
			// 
			// TbConsts
			// 
			this.TbConsts.Controls.Add(this.endDateSearch);
			this.TbConsts.Controls.Add(this.categorySearch);
			this.TbConsts.Controls.Add(this.startDateSearch);
			this.TbConsts.Controls.Add(this.accountSearch2);
			this.TbConsts.Controls.Add(this.agentLabel);
			this.TbConsts.Controls.Add(this.accountLabel);
			this.TbConsts.Controls.Add(this.accountSearch);
			// This block of 21 CustomColors assignments is repeated with the same values for
			// TbMoreOptions, TbConditions and GrOthers. Fixed RGB values are mixed with
			// ColorResolver.Apply results, so only the resolver-backed entries can differ between
			// runs. Change all four blocks together to keep the panels matching.
			this.TbConsts.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
			this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
			this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbConsts.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConsts.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.TbConsts.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            this.TbConsts.Expand = true; 			
			this.TbConsts.IsExpand = true; 			
			this.TbConsts.Size = new System.Drawing.Size(286, 455);
			this.TbConsts.TabIndex = 1;
			// Each SetChildIndex moves its control to index 0, and the calls run in reverse of the
			// Add order above. Trace: after accountSearch the order is [accountSearch, endDate,
			// category, startDate, accountSearch2, agentLabel, accountLabel]. After the last call
			// it is [endDateSearch, categorySearch, startDateSearch, accountSearch2, agentLabel,
			// accountLabel, accountSearch], which is the same order the Add calls produced.
			this.TbConsts.Controls.SetChildIndex(this.accountSearch, 0);
			this.TbConsts.Controls.SetChildIndex(this.accountLabel, 0);
			this.TbConsts.Controls.SetChildIndex(this.agentLabel, 0);
			this.TbConsts.Controls.SetChildIndex(this.accountSearch2, 0);
			this.TbConsts.Controls.SetChildIndex(this.startDateSearch, 0);
			this.TbConsts.Controls.SetChildIndex(this.categorySearch, 0);
			this.TbConsts.Controls.SetChildIndex(this.endDateSearch, 0);
			// 
			// Tv
			// 
			this.PrintView.Size = new System.Drawing.Size(868, 588);
			// 
			// TbReport
			// 
			this.TbReport.Size = new System.Drawing.Size(868, 101);
			// 
			// TbMoreOptions
			// 
			this.TbMoreOptions.Controls.Add(this.branchLabel);
			// TbMoreOptions gets no SetChildIndex calls, so its child order is the Add order:
			// branchLabel at index 0, then branchSearch, then currencyText.
			this.TbMoreOptions.Controls.Add(this.branchSearch);
			this.TbMoreOptions.Controls.Add(this.currencyText);
			this.TbMoreOptions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
			this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbMoreOptions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbMoreOptions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.TbMoreOptions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
			this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbMoreOptions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbMoreOptions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.TbMoreOptions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
			this.TbMoreOptions.Visible = true; 			
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            // The location and size line up with Preview below. OptionsGroup starts at y=151 with height 629, so
            // it ends at 780, which is the form's client height. Preview starts at y=159 with height
            // 619, so it ends at 778. Change these together with ClientSize.
            this.OptionsGroup.Size = new System.Drawing.Size(868, 629);
			// 
			// TbConditions
			// 			
			this.TbConditions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
			// TbConditions gets the same palette as TbConsts and TbMoreOptions but receives no
			// child controls in this method.
			this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.TbConditions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConditions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.TbConditions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
			this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.TbConditions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConditions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.TbConditions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
			this.TbConditions.Size = new System.Drawing.Size(286, 311);
			this.TbConditions.Visible = true; 			
			// 
			// ChkPrintOptions
			// 
			this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
			// 
			// GrOthers
			// 
			this.GrOthers.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
			this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((System.Byte)(184)), ((System.Byte)(184)), ((System.Byte)(184)));
			this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
			this.GrOthers.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.GrOthers.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.GrOthers.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
			this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(153)), ((System.Byte)(204)), ((System.Byte)(255)));
			this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(224)), ((System.Byte)(255)));
			this.GrOthers.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.GrOthers.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
			this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((System.Byte)(248)), ((System.Byte)(248)), ((System.Byte)(248)));
			this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((System.Byte)(252)), ((System.Byte)(252)), ((System.Byte)(252)));
			this.GrOthers.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            // Unlike TbConsts, GrOthers starts collapsed, with both flags false.
            this.GrOthers.Expand = false; 			
			this.GrOthers.IsExpand = false; 			
			// 
			// GrpCustomize
			// 
			this.GrpCustomize.Size = new System.Drawing.Size(848, 512);
			// 
			// Preview
			// 
			this.Preview.Location = new System.Drawing.Point(4, 159);
			// Horizontally, Preview starts at x=4 and is 860 wide, so it ends at 864 and leaves 4
			// pixels on each side of the 868-wide client area.
			this.Preview.Size = new System.Drawing.Size(860, 619);
			// 
			// GrExlExport
			// 
			this.GrExlExport.Size = new System.Drawing.Size(848, 528);
			// 
			// accountLabel
			// 
			this.accountLabel.FieldName = StringTable.StringTable.GetString2(299928);
			// The label spans y=72 to 88 (height 16), and accountSearch starts at y=90. agentLabel
			// likewise spans 29 to 45, exactly where accountSearch2 starts. Moving a label without
			// its search control breaks this stacking.
			this.accountLabel.Location = new System.Drawing.Point(6, 72);
			this.accountLabel.Name = StringTable.StringTable.GetString2(3590);
			this.accountLabel.Size = new System.Drawing.Size(261, 16);
			this.accountLabel.TabIndex = 34;
			// Text and Word are set to the same literal. Keep them identical when editing.
			this.accountLabel.Text = "بازه تاريخ از تاريخ :";
			this.accountLabel.Word = "بازه تاريخ از تاريخ :";
			// 
			// accountSearch
			// 
			this.accountSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			// With Top|Left|Right anchoring, this control widens and narrows with TbConsts instead
			// of keeping its 227 width.
			this.accountSearch.ClearOnNew = true;
			this.accountSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.accountSearch.DefaultValue = "";
			this.accountSearch.ObdavoTextFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.accountSearch.FieldName = StringTable.StringTable.GetString2(300004);
			// IsNeeded is true here and on accountSearch2. The three filters below it
			// (startDateSearch, categorySearch, endDateSearch) set it false.
			this.accountSearch.IsNeeded = true;
			this.accountSearch.IsUnique = false;
			// An empty KeyTip is passed here, as for accountSearch2 and branchSearch. The three
			// lower filters instead pass string table lookups.
			CommandHolder.Apply(this.accountSearch, "", CommandHolder.KeyTip);
			this.accountSearch.Location = new System.Drawing.Point(10, 90);
			this.accountSearch.MaxLength = 256;
			// The runtime Name comes from a string table lookup, not from the field name, so code
			// that finds controls by Name must use the looked-up value.
			this.accountSearch.Name = StringTable.StringTable.GetString2(89806);
			this.accountSearch.RelatedLabel = this.accountLabel;
			this.accountSearch.SaveInField = StringTable.StringTable.GetString2(32436);
			this.accountSearch.SearchAutoType = ICardType.NormalAccounts;
			this.accountSearch.SearchCondition = "";
			this.accountSearch.Size = new System.Drawing.Size(227, 21);
			this.accountSearch.TabIndex = 1;
			// All six XtrSearchData controls in this method use the same lookup, 8186, for their
			// Text.
			this.accountSearch.Text = StringTable.StringTable.GetString2(8186);
			GammaFourStateHolder.Apply(this.accountSearch, 221, GammaFourStateHolder.TextEditorWidth);
			this.accountSearch.Value = "";
			this.accountSearch.ValueEquation = "";
			this.accountSearch.Word = "";
			// The handler is subscribed only after Value, ValueEquation and Word are assigned, so
			// these initial assignments cannot invoke OnSecondarySearchChanged. The same ordering
			// holds for every ValueChanged subscription below.
			this.accountSearch.ValueChanged += new System.EventHandler(this.OnSecondarySearchChanged);
			// 
			// agentLabel
			// 
			this.agentLabel.FieldName = StringTable.StringTable.GetString2(300080);
			this.agentLabel.Location = new System.Drawing.Point(6, 29);
			this.agentLabel.Name = StringTable.StringTable.GetString2(44392);
			this.agentLabel.Size = new System.Drawing.Size(261, 16);
			this.agentLabel.TabIndex = 34;
			this.agentLabel.Text = "نماينده/ بازاريابI :";
			this.agentLabel.Word = "نماينده/ بازاريابI :";
			// 
			// accountSearch2
			// 
			this.accountSearch2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.accountSearch2.ClearOnNew = true;
			this.accountSearch2.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.accountSearch2.DefaultValue = "";
			this.accountSearch2.ObdavoTextFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.accountSearch2.FieldName = StringTable.StringTable.GetString2(300156);
			this.accountSearch2.IsNeeded = true;
			this.accountSearch2.IsUnique = false;
			CommandHolder.Apply(this.accountSearch2, "", CommandHolder.KeyTip);
			this.accountSearch2.Location = new System.Drawing.Point(11, 45);
			this.accountSearch2.MaximumSize = new System.Drawing.Size(289, 21);
			this.accountSearch2.MaxLength = 256;
			this.accountSearch2.Name = StringTable.StringTable.GetString2(33536);
			this.accountSearch2.RelatedLabel = this.agentLabel;
			// This control searches ICardType.AgentsCards and saves into the literal field
			// AgentCode.
			this.accountSearch2.SaveInField = "AgentCode";
			this.accountSearch2.SearchAutoType = ICardType.AgentsCards;
			this.accountSearch2.SearchCondition = "";
			this.accountSearch2.Size = new System.Drawing.Size(226, 21);
			// The tab order 0 to 4 (accountSearch2, accountSearch, startDateSearch,
			// categorySearch, endDateSearch) follows their top-to-bottom positions at y=45, 90,
			// 116, 140 and 165. Renumber when reordering rows.
			this.accountSearch2.TabIndex = 0;
			this.accountSearch2.Text = StringTable.StringTable.GetString2(8186);
			GammaFourStateHolder.Apply(this.accountSearch2, 220, GammaFourStateHolder.TextEditorWidth);
			this.accountSearch2.Value = "";
			this.accountSearch2.ValueEquation = "";
			this.accountSearch2.Word = "";
			this.accountSearch2.ValueChanged += new System.EventHandler(this.OnAgentChanged);
			// 
			// startDateSearch
			// 
			this.startDateSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			// ClearOnNew is false for startDateSearch, endDateSearch and categorySearch, and true
			// for accountSearch, accountSearch2 and branchSearch.
			this.startDateSearch.ClearOnNew = false;
			this.startDateSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.startDateSearch.DefaultValue = "";
			this.startDateSearch.ObdavoTextFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startDateSearch.FieldName = StringTable.StringTable.GetString2(300232);
			this.startDateSearch.IsNeeded = false;
			this.startDateSearch.IsUnique = false;
			CommandHolder.Apply(this.startDateSearch, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Apply(this.startDateSearch, StringTable.StringTable.GetString2(32698), CommandHolder.LabelText);
			this.startDateSearch.Location = new System.Drawing.Point(10, 116);
			// The control is anchored Left|Right and so stretches with the panel, but this
			// MaximumSize stops it at 232, only 5 pixels wider than its initial 227.
			this.startDateSearch.MaximumSize = new System.Drawing.Size(232, 21);
			this.startDateSearch.MaxLength = 256;
			this.startDateSearch.Name = StringTable.StringTable.GetString2(32724);
			this.startDateSearch.RelatedLabel = null;
			// This control searches ICardType.CostCentersAllWithMain and saves into SectionCode.
			// It has no RelatedLabel; its caption comes from LabelText and Word.
			this.startDateSearch.SaveInField = "SectionCode";
			this.startDateSearch.SearchAutoType = ICardType.CostCentersAllWithMain;
			this.startDateSearch.SearchCondition = "";
			this.startDateSearch.Size = new System.Drawing.Size(227, 21);
			this.startDateSearch.TabIndex = 2;
			this.startDateSearch.Text = StringTable.StringTable.GetString2(8186);
			GammaFourStateHolder.Apply(this.startDateSearch, 221, GammaFourStateHolder.TextEditorWidth);
			this.startDateSearch.Value = "";
			this.startDateSearch.ValueEquation = "";
			this.startDateSearch.Word = StringTable.StringTable.GetString2(32698);
			// UpdateNeededFlags2 is this control's only ValueChanged handler and is not attached
			// to any other control here.
			this.startDateSearch.ValueChanged += new System.EventHandler(this.UpdateNeededFlags2);
			// 
			// endDateSearch
			// 
			this.endDateSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.endDateSearch.ClearOnNew = false;
			this.endDateSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.endDateSearch.DefaultValue = "";
			this.endDateSearch.ObdavoTextFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.endDateSearch.FieldName = StringTable.StringTable.GetString2(300308);
			this.endDateSearch.IsNeeded = false;
			this.endDateSearch.IsUnique = false;
			CommandHolder.Apply(this.endDateSearch, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Apply(this.endDateSearch, StringTable.StringTable.GetString2(36484), CommandHolder.LabelText);
			// This is the last row of TbConsts: 165 + 21 puts its bottom at 186. Rows are spaced
			// 5, 3 and 4 pixels apart after y=90, 116 and 140.
			this.endDateSearch.Location = new System.Drawing.Point(10, 165);
			this.endDateSearch.MaxLength = 256;
			this.endDateSearch.Name = StringTable.StringTable.GetString2(48210);
			this.endDateSearch.RelatedLabel = null;
			// This control searches ICardType.BranchesAllWithMain and saves into BranchCode.
			this.endDateSearch.SaveInField = "BranchCode";
			this.endDateSearch.SearchAutoType = ICardType.BranchesAllWithMain;
			this.endDateSearch.SearchCondition = "";
			this.endDateSearch.Size = new System.Drawing.Size(227, 21);
			this.endDateSearch.TabIndex = 4;
			this.endDateSearch.Text = StringTable.StringTable.GetString2(8186);
			GammaFourStateHolder.Apply(this.endDateSearch, 176, GammaFourStateHolder.TextEditorWidth);
			this.endDateSearch.Value = "";
			this.endDateSearch.ValueEquation = "";
			// No ValueChanged handler is attached here, unlike the other three XtrSearchData
			// controls in TbConsts.
			this.endDateSearch.Word = StringTable.StringTable.GetString2(36484);
			// 
			// categorySearch
			// 
			this.categorySearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.categorySearch.ClearOnNew = false;
			this.categorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.categorySearch.DefaultValue = "";
			this.categorySearch.ObdavoTextFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categorySearch.FieldName = StringTable.StringTable.GetString2(300384);
			this.categorySearch.IsNeeded = false;
			this.categorySearch.IsUnique = false;
			CommandHolder.Apply(this.categorySearch, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Apply(this.categorySearch, StringTable.StringTable.GetString2(36596), CommandHolder.LabelText);
			this.categorySearch.Location = new System.Drawing.Point(10, 140);
			this.categorySearch.MaxLength = 256;
			this.categorySearch.Name = StringTable.StringTable.GetString2(48308);
			this.categorySearch.RelatedLabel = null;
			// This control searches ICardType.ProjectsAllWithMain and saves into ProjectCode.
			this.categorySearch.SaveInField = "ProjectCode";
			this.categorySearch.SearchAutoType = ICardType.ProjectsAllWithMain;
			this.categorySearch.SearchCondition = "";
			this.categorySearch.Size = new System.Drawing.Size(227, 21);
			this.categorySearch.TabIndex = 3;
			this.categorySearch.Text = StringTable.StringTable.GetString2(8186);
			GammaFourStateHolder.Apply(this.categorySearch, 176, GammaFourStateHolder.TextEditorWidth);
			this.categorySearch.Value = "";
			this.categorySearch.ValueEquation = "";
			this.categorySearch.Word = StringTable.StringTable.GetString2(36596);
			this.categorySearch.ValueChanged += new System.EventHandler(this.OnAgentChanged);
			// 
			// currencyText
			// 
			this.currencyText.CaptionLenght = 18;
			this.currencyText.CaptionWidth = 125;
			this.currencyText.FieldName = StringTable.StringTable.GetString2(300460);
			this.currencyText.IsNeeded = false;
			this.currencyText.IsUnique = false;
			CommandHolder.Apply(this.currencyText, StringTable.StringTable.GetString2(89344), CommandHolder.KeyTip);
			this.currencyText.Location = new System.Drawing.Point(14, 37);
			this.currencyText.MaxLength = 256;
			// MinimumSize keeps the width at 100 or more. The starting width is 262, which puts
			// its right edge at x=276.
			this.currencyText.MinimumSize = new System.Drawing.Size(100, 21);
			this.currencyText.MinLength = 0;
			this.currencyText.Name = StringTable.StringTable.GetString2(300536);
			this.currencyText.PassChar = '\0';
			this.currencyText.RelatedLabel = null;
			// SaveInField is empty here and on branchSearch, unlike the TbConsts controls, which
			// each name a field.
			this.currencyText.SaveInField = "";
			this.currencyText.Size = new System.Drawing.Size(262, 21);
			this.currencyText.TabIndex = 71;
			GammaFourStateHolder.Apply(this.currencyText, 162, GammaFourStateHolder.TextEditorWidth);
			this.currencyText.Value = "";
			this.currencyText.Word = "واحد پولي";
			// 
			// branchSearch
			// 
			this.branchSearch.ClearOnNew = true;
			this.branchSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
			this.branchSearch.DefaultValue = "";
			this.branchSearch.FieldName = StringTable.StringTable.GetString2(300588);
			this.branchSearch.IsNeeded = false;
			this.branchSearch.IsUnique = false;
			CommandHolder.Apply(this.branchSearch, "", CommandHolder.KeyTip);
			this.branchSearch.Location = new System.Drawing.Point(14, 93);
			this.branchSearch.MaxLength = 256;
			this.branchSearch.Name = StringTable.StringTable.GetString2(300664);
			this.branchSearch.RelatedLabel = null;
			this.branchSearch.SaveInField = "";
			this.branchSearch.SearchAutoType = ICardType.DynamicAccounts;
			this.branchSearch.SearchCondition = "";
			this.branchSearch.Size = new System.Drawing.Size(227, 21);
			this.branchSearch.TabIndex = 72;
			this.branchSearch.Text = StringTable.StringTable.GetString2(8186);
			GammaFourStateHolder.Apply(this.branchSearch, 110, GammaFourStateHolder.TextEditorWidth);
			this.branchSearch.Value = "";
			this.branchSearch.ValueEquation = "";
			this.branchSearch.Visible = false;
			this.branchSearch.Word = "";
			// 
			// branchLabel
			// 
			this.branchLabel.FieldName = StringTable.StringTable.GetString2(300692);
			this.branchLabel.Location = new System.Drawing.Point(14, 72);
			this.branchLabel.Name = StringTable.StringTable.GetString2(54748);
			this.branchLabel.Size = new System.Drawing.Size(227, 16);
			this.branchLabel.TabIndex = 73;
			this.branchLabel.Text = "هاي تفصيلي پويا";
			this.branchLabel.Visible = false;
			this.branchLabel.Word = "هاي تفصيلي پويا";
			// 
			// AgentStatementXtra
			// 
			this.AllowAddField = true;
			// accountSearch is the control handed to the base class as AutoDateControl.
			this.AutoDateControl = this.accountSearch;
			// With Font scaling, sizes in this method are given for a 6x13 font and are rescaled
			// if the form's actual font measures differently.
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// The 868x780 client size matches the 868 widths of TbReport, PrintView and
			// OptionsGroup, and the 780 bottom edge that OptionsGroup reaches.
			this.ClientSize = new System.Drawing.Size(868, 780);
			// The report reads from vAgentStatement and uses CreatedDate as its date field.
			this.DataSourceField = "vAgentStatement";
			this.DateField = "CreatedDate";
			this.Name = "AgentStatementXtra";
			// The posted-field settings for bills, bonds and entries are all the literal Id, while
			// the three security-level fields come from separate string table lookups.
			this.PostedFieldForBills = "Id";
			this.PostedFieldForBonds = "Id";
			this.PostedFieldForEntries = "Id";
			this.SecurityLevelFieldForBills = StringTable.StringTable.GetString2(236802);
			this.SecurityLevelFieldForBonds = StringTable.StringTable.GetString2(236830);
			this.SecurityLevelFieldForEntries = StringTable.StringTable.GetString2(236858);
			this.ShowStartFromCombo = true;
			this.Text = "AgentStatementXtra";
			this.Word = StringTable.StringTable.GetString2(300878);
			this.ReportWillBeLoadInThread += new System.EventHandler(this.OnReportLoad);
			this.FormReady += new System.EventHandler(this.InitializeFields);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.OnFormClosed);
			// ReportWillBeLoad uses a CancelEventHandler, so HandleClosing receives
			// CancelEventArgs and can set its Cancel flag.
			this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.HandleClosing);
			// Each form-level SetChildIndex moves its control to index 0, so OptionsGroup ends up frontmost
			// and GrpCustomize ends up furthest back.
			this.Controls.SetChildIndex(this.GrpCustomize, 0);
			this.Controls.SetChildIndex(this.Preview, 0);
			this.Controls.SetChildIndex(this.GrExlExport, 0);
			this.Controls.SetChildIndex(this.OptionsGroup, 0);
			// Load fires when the form is first shown, after this method has finished, so
			// OnGuideChanged sees the fully configured controls.
			this.Load += new System.EventHandler(this.OnGuideChanged);
			// The two panels that received children resume with false and then call PerformLayout
			// explicitly. TbReport.ResumeLayout() lays out immediately, and the form's
			// ResumeLayout(false) leaves its layout for the next layout event.
			this.TbConsts.ResumeLayout(false);
			this.TbConsts.PerformLayout();
			this.TbReport.ResumeLayout();
			this.TbMoreOptions.ResumeLayout(false);
			this.TbMoreOptions.PerformLayout();
			this.ResumeLayout(false);
			// The five View* flags are set only after layout has resumed, so they are the last
			// settings this method applies.
			this.ViewConstsTab = true;
			this.ViewFieldsTab = true;
			this.ViewMainConstsTab = true;
			this.ViewOptionsTab = true;
			this.ViewRefreshButton = true;

		}

        #endregion
    }
}
