/*
 * Builds the user interface of a report form derived from FinalReport. InitializeControls creates
 * thirteen input controls and places them on panels the form already holds. It gives four of those
 * panels one shared colour set, assigns string-table values to inherited report properties and
 * attaches the form's event handlers. Layout of each touched container is suspended before its
 * properties are set and resumed only after all children are added and reordered. Control names,
 * captions and grid keys are fetched through StringTable.GetString2 by numeric key. Every += adds
 * another handler on each call, so the method is meant to run once per form instance.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.Reports
{
    public partial class TrialBalanceXtr  : Dalratra.Forms.Inherits.FinalReport 
    {
    }

}
namespace Dalratra.Forms.Reports {
    partial class TrialBalanceXtr {
        /// <summary>
        /// TbConsts, TbReport, TbMoreOptions, OptionsGroup, TbConditions, ChkPrintOptions,
        /// GrOthers, GrpCustomize, Preview, GrExlExport and ChkFields are configured here but never
        /// constructed, so they must already be non-null on entry; a null one throws
        /// NullReferenceException at its first use.
        /// </summary>
        private void InitializeControls() {
            // All thirteen new controls are constructed before any layout is suspended or any
            // property set. Later lines such as CostCenterSearch.RelatedLabel = SecondLabel can
            // therefore refer to a control whose own section comes further down.
            this.FirstSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.FirstLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CostCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SecondLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.ThirdLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.fromCodeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.AgentsGroupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.PeriodNumeric = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.OptionsGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.MaxLevelNumeric = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.AmountNumeric = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.BranchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CategorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            // Each SuspendLayout and BeginInit here is paired with a ResumeLayout or EndInit near
            // the end of the method, in the same order. TbReport, PeriodNumeric, MaxLevelNumeric
            // and AmountNumeric are cast to ISupportInitialize so their own initialization is
            // deferred until all properties are in.
            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.TbMoreOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodNumeric)).BeginInit();
            this.OptionsGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLevelNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountNumeric)).BeginInit();
            // The form itself is suspended last and resumed last, so form-level layout waits until
            // every child container has finished its own.
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.BranchSearch);
            // Controls.Add appends, so these nine children go in from BranchSearch to FirstSearch;
            // the SetChildIndex calls further down then reorder them.
            this.TbConsts.Controls.Add(this.CategorySearch);
            this.TbConsts.Controls.Add(this.AgentsGroupSearch);
            this.TbConsts.Controls.Add(this.fromCodeSearch);
            this.TbConsts.Controls.Add(this.ThirdLabel);
            this.TbConsts.Controls.Add(this.CostCenterSearch);
            this.TbConsts.Controls.Add(this.SecondLabel);
            this.TbConsts.Controls.Add(this.FirstLabel);
            this.TbConsts.Controls.Add(this.FirstSearch);
            // The same CustomColors set is written to TbConsts, TbMoreOptions, TbConditions and
            // GrOthers, so the four panels look alike; a colour changed on one panel only matches
            // the others if it is repeated there.
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            // All three checked caption stops are Color.Empty, while the normal caption runs from
            // near-white (252,252,252) through (248,248,248) to SteelBlue.
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.SteelBlue;
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            // Begin, middle and end are equal for the pressed state (153,204,255) and the selected
            // state (194,224,255), so those caption states draw as one solid colour rather than a
            // gradient.
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            // Expand and IsExpand are both true here and both false for GrOthers further down, so
            // each panel keeps the two flags in the same state.
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            // A height of 438 leaves room for the lowest child, BranchSearch, which ends at 341 +
            // 21 = 362.
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            // Each SetChildIndex(x, 0) moves x to the front of the z-order, so the last call wins.
            // After these nine calls BranchSearch is at index 0, CategorySearch at 1,
            // AgentsGroupSearch at 2 and so on back to FirstSearch at 8. Any child TbConsts held
            // before this method ends up behind all nine.
            this.TbConsts.Controls.SetChildIndex(this.FirstSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.FirstLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.SecondLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.CostCenterSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.ThirdLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.fromCodeSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.AgentsGroupSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.CategorySearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.BranchSearch, 0);
            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(868, 101);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.OptionsGroupBox);
            // PeriodNumeric sits above OptionsGroupBox on this panel: PeriodNumeric spans y 36 to
            // 57 and the group box starts at y 71.
            this.TbMoreOptions.Controls.Add(this.PeriodNumeric);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.SteelBlue;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            // Among the four restyled panels, TbMoreOptions is the only one given Visible = true
            // explicitly.
            this.TbMoreOptions.Visible = true;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            // OptionsGroup starts at y 151 and is 629 high, so its bottom edge is 151 + 629 = 780,
            // the client height set on the form below.
            this.OptionsGroup.Size = new System.Drawing.Size(868, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.SteelBlue;
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            // TbConditions is 286 wide like TbConsts but 53 pixels shorter (385 against 438).
            this.TbConditions.Size = new System.Drawing.Size(286, 385);
            // 
            // ChkPrintOptions
            // 
            this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = System.Drawing.Color.White;
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.SteelBlue;
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            // GrOthers gets Expand and IsExpand false, the opposite of TbConsts, with both flags
            // again set together.
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 504);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            // Preview is inset inside the 868 by 780 client area. From x 4 with width 860 its
            // right edge is at 864, 4 short of the client width. Its bottom is at 159 + 619 = 778.
            this.Preview.Size = new System.Drawing.Size(860, 619);
            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new System.Drawing.Size(848, 520);
            // 
            // ChkFields
            // 
            this.ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // FirstSearch
            // 
            this.FirstSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            // ClearOnNew is true for FirstSearch and fromCodeSearch and false for the other four
            // search controls.
            this.FirstSearch.ClearOnNew = true;
            // All six search controls share CustomSecurityFilter.NeedToSet, SearchType.Normal,
            // MaxLength 256, IsNeeded and IsUnique false, and empty DefaultValue, SearchCondition,
            // ValueEquation and Value.
            this.FirstSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.FirstSearch.DefaultValue = "";
            this.FirstSearch.GridType = StringTable.StringTable.GetString2(1255324);
            this.FirstSearch.IsNeeded = false;
            this.FirstSearch.IsUnique = false;
            this.FirstSearch.Label = "";
            this.FirstSearch.Location = new System.Drawing.Point(18, 53);
            this.FirstSearch.MaxLength = 256;
            this.FirstSearch.Name = StringTable.StringTable.GetString2(89806);
            // RelatedLabel is null here; among the six search controls only CostCenterSearch and
            // fromCodeSearch are linked to a label (SecondLabel and ThirdLabel).
            this.FirstSearch.RelatedLabel = null;
            this.FirstSearch.SaveInField = StringTable.StringTable.GetString2(32436);
            // Each search control gets its own ICardType value: AllAccounts here, then
            // CostCentersAllWithMain, DynamicAccounts, AgentsGroups and BranchesAllWithMain, and
            // ProjectsAllWithMain for CategorySearch.
            this.FirstSearch.SearchAutoType = ICardType.AllAccounts;
            this.FirstSearch.SearchCondition = "";
            this.FirstSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.FirstSearch.Size = new System.Drawing.Size(201, 21);
            // TabIndex runs 0, 1, 2, 3 for FirstSearch, CostCenterSearch, fromCodeSearch and
            // AgentsGroupSearch, then 80 for CategorySearch and 81 for BranchSearch. That matches
            // their top-to-bottom placement at y 53, 97, 141, 167, 316 and 341. AgentsGroupSearch
            // is hidden, and a hidden control cannot take focus.
            this.FirstSearch.TabIndex = 0;
            this.FirstSearch.Text = StringTable.StringTable.GetString2(8186);
            this.FirstSearch.Txw1 = 195;
            this.FirstSearch.Value = "";
            this.FirstSearch.ValueEquation = "";
            this.FirstSearch.Word = "";
            // 
            // FirstLabel
            // 
            this.FirstLabel.GridType = StringTable.StringTable.GetString2(1255400);
            // The three labels sit at x 11, each 19 pixels above a search control: 34 over 53, 78
            // over 97 and 122 over 141.
            this.FirstLabel.Location = new System.Drawing.Point(11, 34);
            this.FirstLabel.Name = StringTable.StringTable.GetString2(3590);
            this.FirstLabel.Size = new System.Drawing.Size(257, 15);
            this.FirstLabel.TabIndex = 39;
            // Text and Word are filled from the same key here, and likewise in SecondLabel,
            // ThirdLabel and OptionsGroupBox, each with its own key.
            this.FirstLabel.Text = StringTable.StringTable.GetString2(111824);
            this.FirstLabel.Word = StringTable.StringTable.GetString2(111824);
            // 
            // CostCenterSearch
            // 
            this.CostCenterSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CostCenterSearch.ClearOnNew = false;
            this.CostCenterSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.CostCenterSearch.DefaultValue = "";
            // CostCenterSearch, BranchSearch and CategorySearch get an explicit 8.5-point regular
            // font whose family name comes from key 1246. GdiCharSet 0 is the ANSI character set.
            // The other three search controls have no Font set in this method.
            this.CostCenterSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CostCenterSearch.GridType = StringTable.StringTable.GetString2(1255476);
            this.CostCenterSearch.IsNeeded = false;
            this.CostCenterSearch.IsUnique = false;
            this.CostCenterSearch.Label = "";
            this.CostCenterSearch.Location = new System.Drawing.Point(18, 97);
            // With Anchor Top|Left|Right the box stretches when TbConsts widens, but MaximumSize
            // caps it at 232 wide. CostCenterSearch can therefore grow by 31 pixels from 201.
            // BranchSearch and CategorySearch already start at 232 and cannot grow, while
            // FirstSearch and AgentsGroupSearch have no cap set here.
            this.CostCenterSearch.MaximumSize = new System.Drawing.Size(232, 21);
            this.CostCenterSearch.MaxLength = 256;
            this.CostCenterSearch.Name = StringTable.StringTable.GetString2(236400);
            this.CostCenterSearch.RelatedLabel = this.SecondLabel;
            // CostCenterSearch, BranchSearch and CategorySearch all use key 30210 for SaveInField;
            // fromCodeSearch is the only search control with an empty SaveInField.
            this.CostCenterSearch.SaveInField = StringTable.StringTable.GetString2(30210);
            this.CostCenterSearch.SearchAutoType = ICardType.CostCentersAllWithMain;
            this.CostCenterSearch.SearchCondition = "";
            this.CostCenterSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.CostCenterSearch.Size = new System.Drawing.Size(201, 21);
            this.CostCenterSearch.TabIndex = 1;
            this.CostCenterSearch.Text = StringTable.StringTable.GetString2(8186);
            this.CostCenterSearch.Txw1 = 195;
            this.CostCenterSearch.Value = "";
            this.CostCenterSearch.ValueEquation = "";
            this.CostCenterSearch.Word = "";
            // 
            // SecondLabel
            // 
            this.SecondLabel.GridType = StringTable.StringTable.GetString2(1255552);
            this.SecondLabel.Location = new System.Drawing.Point(11, 78);
            this.SecondLabel.Name = StringTable.StringTable.GetString2(44392);
            this.SecondLabel.Size = new System.Drawing.Size(261, 15);
            this.SecondLabel.TabIndex = 66;
            this.SecondLabel.Text = StringTable.StringTable.GetString2(32698);
            this.SecondLabel.Word = StringTable.StringTable.GetString2(32698);
            // 
            // ThirdLabel
            // 
            this.ThirdLabel.GridType = StringTable.StringTable.GetString2(1255628);
            this.ThirdLabel.Location = new System.Drawing.Point(11, 122);
            this.ThirdLabel.Name = StringTable.StringTable.GetString2(54748);
            this.ThirdLabel.Size = new System.Drawing.Size(261, 15);
            this.ThirdLabel.TabIndex = 68;
            this.ThirdLabel.Text = StringTable.StringTable.GetString2(300768);
            this.ThirdLabel.Word = StringTable.StringTable.GetString2(300768);
            // 
            // fromCodeSearch
            // 
            this.fromCodeSearch.ClearOnNew = true;
            this.fromCodeSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.fromCodeSearch.DefaultValue = "";
            this.fromCodeSearch.GridType = StringTable.StringTable.GetString2(1255704);
            this.fromCodeSearch.IsNeeded = false;
            this.fromCodeSearch.IsUnique = false;
            this.fromCodeSearch.Label = "";
            this.fromCodeSearch.Location = new System.Drawing.Point(18, 141);
            this.fromCodeSearch.MaxLength = 256;
            this.fromCodeSearch.Name = StringTable.StringTable.GetString2(902300);
            this.fromCodeSearch.RelatedLabel = this.ThirdLabel;
            this.fromCodeSearch.SaveInField = "";
            this.fromCodeSearch.SearchAutoType = ICardType.DynamicAccounts;
            this.fromCodeSearch.SearchCondition = "";
            this.fromCodeSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.fromCodeSearch.Size = new System.Drawing.Size(201, 21);
            this.fromCodeSearch.TabIndex = 2;
            this.fromCodeSearch.Text = StringTable.StringTable.GetString2(8186);
            // Txw1 is 84 here, against 195 for FirstSearch and CostCenterSearch, which have the
            // same 201-pixel width.
            this.fromCodeSearch.Txw1 = 84;
            this.fromCodeSearch.Value = "";
            this.fromCodeSearch.ValueEquation = "";
            this.fromCodeSearch.Word = "";
            // 
            // AgentsGroupSearch
            // 
            this.AgentsGroupSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.AgentsGroupSearch.ClearOnNew = false;
            this.AgentsGroupSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.AgentsGroupSearch.DefaultValue = "";
            this.AgentsGroupSearch.GridType = StringTable.StringTable.GetString2(1255780);
            this.AgentsGroupSearch.IsNeeded = false;
            this.AgentsGroupSearch.IsUnique = false;
            // AgentsGroupSearch, BranchSearch and CategorySearch take Label from key 32290 and set
            // Word to the same key as their RelatedRadType (74226, 36484, 36596). The three
            // numeric controls repeat that Word-equals-RelatedRadType pairing, with Label from key
            // 30994.
            this.AgentsGroupSearch.Label = StringTable.StringTable.GetString2(32290);
            this.AgentsGroupSearch.RelatedRadType = StringTable.StringTable.GetString2(74226);
            // AgentsGroupSearch sits at x 8 rather than the x 18 of the search controls above it,
            // and is 222 wide instead of 201.
            this.AgentsGroupSearch.Location = new System.Drawing.Point(8, 167);
            this.AgentsGroupSearch.MaxLength = 256;
            this.AgentsGroupSearch.Name = StringTable.StringTable.GetString2(435906);
            this.AgentsGroupSearch.RelatedLabel = null;
            this.AgentsGroupSearch.SaveInField = StringTable.StringTable.GetString2(24532);
            this.AgentsGroupSearch.SearchAutoType = ICardType.AgentsGroups;
            this.AgentsGroupSearch.SearchCondition = "";
            this.AgentsGroupSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.AgentsGroupSearch.Size = new System.Drawing.Size(222, 21);
            this.AgentsGroupSearch.TabIndex = 3;
            this.AgentsGroupSearch.Text = StringTable.StringTable.GetString2(8186);
            this.AgentsGroupSearch.Txw1 = 147;
            this.AgentsGroupSearch.Value = "";
            this.AgentsGroupSearch.ValueEquation = "";
            // AgentsGroupSearch is added and positioned like the others but starts hidden. It
            // keeps TabIndex 3, and the space from fromCodeSearch's bottom at y 162 down to
            // CategorySearch at y 316 stays empty while it is hidden.
            this.AgentsGroupSearch.Visible = false;
            this.AgentsGroupSearch.Word = StringTable.StringTable.GetString2(74226);
            // 
            // PeriodNumeric
            // 
            this.PeriodNumeric.CaptionFontStyle = System.Drawing.FontStyle.Regular;
            // All three numeric controls start with DefaultValue 1 and a null FormatString.
            this.PeriodNumeric.DefaultValue = 1;
            this.PeriodNumeric.FormatString = null;
            this.PeriodNumeric.GridType = StringTable.StringTable.GetString2(1255856);
            this.PeriodNumeric.Label = StringTable.StringTable.GetString2(30994);
            this.PeriodNumeric.RelatedRadType = StringTable.StringTable.GetString2(1143046);
            this.PeriodNumeric.Location = new System.Drawing.Point(8, 36);
            this.PeriodNumeric.Name = StringTable.StringTable.GetString2(1255932);
            this.PeriodNumeric.SaveInField = "";
            this.PeriodNumeric.Size = new System.Drawing.Size(223, 21);
            this.PeriodNumeric.TabIndex = 78;
            this.PeriodNumeric.Txw1 = 130;
            this.PeriodNumeric.Word = StringTable.StringTable.GetString2(1143046);
            // PeriodNumeric is the only control created here that gets an event handler: each
            // ValueChanged calls OnSelectionChanged.
            this.PeriodNumeric.ValueChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // OptionsGroupBox
            // 
            this.OptionsGroupBox.BackColor = System.Drawing.Color.Transparent;
            // MaxLevelNumeric is added before AmountNumeric, yet AmountNumeric is placed higher,
            // at y 27 against 72; both have TabIndex 0 inside the group box.
            this.OptionsGroupBox.Controls.Add(this.MaxLevelNumeric);
            this.OptionsGroupBox.Controls.Add(this.AmountNumeric);
            // OptionsGroupBox spans y 71 to 196 (71 + 125) on TbMoreOptions. Both numeric children
            // fit inside it, and the lower one ends at 72 + 21 = 93.
            this.OptionsGroupBox.Location = new System.Drawing.Point(4, 71);
            this.OptionsGroupBox.Name = StringTable.StringTable.GetString2(94268);
            this.OptionsGroupBox.RelatedControl = null;
            this.OptionsGroupBox.ReplasmentLabel = "";
            this.OptionsGroupBox.Size = new System.Drawing.Size(277, 125);
            this.OptionsGroupBox.TabIndex = 0;
            // With TabStop false the group box itself is skipped when tabbing, while its two
            // numeric children keep their own tab stops.
            this.OptionsGroupBox.TabStop = false;
            this.OptionsGroupBox.Text = StringTable.StringTable.GetString2(252842);
            this.OptionsGroupBox.Word = StringTable.StringTable.GetString2(252842);
            // 
            // MaxLevelNumeric
            // 
            this.MaxLevelNumeric.CaptionFontStyle = System.Drawing.FontStyle.Regular;
            this.MaxLevelNumeric.DefaultValue = 1;
            this.MaxLevelNumeric.FormatString = null;
            this.MaxLevelNumeric.GridType = StringTable.StringTable.GetString2(1255948);
            this.MaxLevelNumeric.Label = StringTable.StringTable.GetString2(30994);
            this.MaxLevelNumeric.RelatedRadType = StringTable.StringTable.GetString2(379268);
            this.MaxLevelNumeric.Location = new System.Drawing.Point(20, 72);
            this.MaxLevelNumeric.Name = StringTable.StringTable.GetString2(823090);
            this.MaxLevelNumeric.SaveInField = "";
            this.MaxLevelNumeric.Size = new System.Drawing.Size(236, 21);
            this.MaxLevelNumeric.TabIndex = 0;
            this.MaxLevelNumeric.Txw1 = 168;
            this.MaxLevelNumeric.Word = StringTable.StringTable.GetString2(379268);
            // 
            // AmountNumeric
            // 
            this.AmountNumeric.CaptionFontStyle = System.Drawing.FontStyle.Regular;
            this.AmountNumeric.DefaultValue = 1;
            this.AmountNumeric.FormatString = null;
            this.AmountNumeric.GridType = StringTable.StringTable.GetString2(1256024);
            this.AmountNumeric.Label = StringTable.StringTable.GetString2(30994);
            this.AmountNumeric.RelatedRadType = StringTable.StringTable.GetString2(379398);
            this.AmountNumeric.Location = new System.Drawing.Point(20, 27);
            this.AmountNumeric.Name = StringTable.StringTable.GetString2(823182);
            this.AmountNumeric.SaveInField = "";
            this.AmountNumeric.Size = new System.Drawing.Size(236, 21);
            this.AmountNumeric.TabIndex = 0;
            this.AmountNumeric.Txw1 = 168;
            this.AmountNumeric.Word = StringTable.StringTable.GetString2(379398);
            // 
            // BranchSearch
            // 
            this.BranchSearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.BranchSearch.ClearOnNew = false;
            this.BranchSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.BranchSearch.DefaultValue = "";
            this.BranchSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.BranchSearch.GridType = StringTable.StringTable.GetString2(1256100);
            this.BranchSearch.IsNeeded = false;
            this.BranchSearch.IsUnique = false;
            this.BranchSearch.Label = StringTable.StringTable.GetString2(32290);
            this.BranchSearch.RelatedRadType = StringTable.StringTable.GetString2(36484);
            // BranchSearch at y 341 sits 25 pixels below CategorySearch at y 316, and these two
            // form the lowest pair in TbConsts.
            this.BranchSearch.Location = new System.Drawing.Point(10, 341);
            this.BranchSearch.MaximumSize = new System.Drawing.Size(232, 21);
            this.BranchSearch.MaxLength = 256;
            this.BranchSearch.Name = StringTable.StringTable.GetString2(48210);
            this.BranchSearch.RelatedLabel = null;
            this.BranchSearch.SaveInField = StringTable.StringTable.GetString2(30210);
            this.BranchSearch.SearchAutoType = ICardType.BranchesAllWithMain;
            this.BranchSearch.SearchCondition = "";
            this.BranchSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.BranchSearch.Size = new System.Drawing.Size(232, 21);
            this.BranchSearch.TabIndex = 81;
            this.BranchSearch.Text = StringTable.StringTable.GetString2(8186);
            this.BranchSearch.Txw1 = 163;
            this.BranchSearch.Value = "";
            this.BranchSearch.ValueEquation = "";
            this.BranchSearch.Word = StringTable.StringTable.GetString2(36484);
            // 
            // CategorySearch
            // 
            this.CategorySearch.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.CategorySearch.ClearOnNew = false;
            this.CategorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.CategorySearch.DefaultValue = "";
            this.CategorySearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CategorySearch.GridType = StringTable.StringTable.GetString2(1256176);
            this.CategorySearch.IsNeeded = false;
            this.CategorySearch.IsUnique = false;
            this.CategorySearch.Label = StringTable.StringTable.GetString2(32290);
            this.CategorySearch.RelatedRadType = StringTable.StringTable.GetString2(36596);
            this.CategorySearch.Location = new System.Drawing.Point(10, 316);
            this.CategorySearch.MaximumSize = new System.Drawing.Size(232, 21);
            this.CategorySearch.MaxLength = 256;
            this.CategorySearch.Name = StringTable.StringTable.GetString2(48308);
            this.CategorySearch.RelatedLabel = null;
            this.CategorySearch.SaveInField = StringTable.StringTable.GetString2(30210);
            this.CategorySearch.SearchAutoType = ICardType.ProjectsAllWithMain;
            this.CategorySearch.SearchCondition = "";
            this.CategorySearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.CategorySearch.Size = new System.Drawing.Size(232, 21);
            this.CategorySearch.TabIndex = 80;
            this.CategorySearch.Text = StringTable.StringTable.GetString2(8186);
            this.CategorySearch.Txw1 = 163;
            this.CategorySearch.Value = "";
            this.CategorySearch.ValueEquation = "";
            this.CategorySearch.Word = StringTable.StringTable.GetString2(36596);
            // 
            // TrialBalanceXtr
            // 
            this.AllowAddField = true;
            // AutoScaleMode.Font with AutoScaleDimensions 6 by 13 records the average character
            // size the layout was laid out against. When the running font measures differently,
            // WinForms scales every position and size above by the ratio.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client width of 868 matches the widths given to TbReport and OptionsGroup.
            this.ClientSize = new System.Drawing.Size(868, 780);
            // These string-table values are assigned to properties inherited from FinalReport,
            // together with AllowAddField and the five View flags, all true; the base class
            // decides how they are used.
            this.DataSourceField = StringTable.StringTable.GetString2(236654);
            this.DateField = StringTable.StringTable.GetString2(12650);
            this.Grp = StringTable.StringTable.GetString2(1256252);
            this.PostedFieldForBills = StringTable.StringTable.GetString2(1256286);
            this.PostedFieldForBonds = StringTable.StringTable.GetString2(1256316);
            this.PostedFieldForEntries = StringTable.StringTable.GetString2(311664);
            this.SecurityLevelFieldForBills = StringTable.StringTable.GetString2(436178);
            this.SecurityLevelFieldForBonds = StringTable.StringTable.GetString2(1256346);
            this.SecurityLevelFieldForEntries = StringTable.StringTable.GetString2(1256380);
            this.Text = StringTable.StringTable.GetString2(1256414);
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = StringTable.StringTable.GetString2(595338);
            // Form events and handlers are paired as follows: FormReady calls OnRefreshClicked,
            // LoadAxTabsData calls OnFilterShown and ReportWillBeView calls OnFilterLoad.
            this.FormReady += new System.EventHandler(this.OnRefreshClicked);
            this.LoadAxTabsData += new System.EventHandler(this.OnFilterShown);
            this.ReportWillBeView += new System.EventHandler(this.OnFilterLoad);
            // ReportWillBeLoad is a CancelEventHandler, so OnPeriodValidating receives
            // CancelEventArgs and can set its Cancel flag.
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.OnPeriodValidating);
            // The same front-most ordering applies to the inherited form panels, and OptionsGroup ends at
            // index 0.
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            // After these four calls the order from the front is OptionsGroup, GrExlExport,
            // Preview, GrpCustomize, followed by any other children of the form.
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            // Resuming follows the same order as the suspend calls at the top. ResumeLayout(false)
            // skips an immediate layout pass, and PerformLayout then lays out each container once
            // with all its children present.
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PeriodNumeric)).EndInit();
            this.OptionsGroupBox.ResumeLayout(false);
            this.OptionsGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxLevelNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.AmountNumeric)).EndInit();
            // The form is resumed with false and no PerformLayout follows, so pending form-level
            // layout is not forced by this method.
            this.ResumeLayout(false);
        }
    }
}
