/*
 * Builds a cross-tab report of cards in a grid. Each row groups records by the enabled parameter
 * columns, and each distinct cross value in the data becomes a column of its own. When the base
 * report is about to load, ResetAndLaunch prunes the grid columns. It then builds SQL from the
 * filter controls through GetQuery, CrossCondition and RQueryConditions, and opens a reader. A 50
 * ms WinForms timer takes one record per tick, finds or adds its row and writes the record's value
 * under the column for its cross key. reader, ParamsList, CrossField and CrossDataset are set in
 * ResetAndLaunch and only read by the tick path.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    public class CardsCrossReports : Dalratra.Forms.Inherits.FinalReport
    {
        #region "Components"
        IContainer components;
        /// <summary>
        /// Drop-down whose four choices are added in PopupButtons; whichever of them is checked
        /// decides CurrentCardType, and with it the cross field and the root parameter.
        /// </summary>
        Dalratra.Controls.Ribbon.ObdavoDropDownButton PrintType;
        Dalratra.Controls.Ribbon.ObdavoLabel PrintTypeLabel;
        /// <summary>
        /// Searches cost-center cards (CostCentersAllWithMain); when filled, CrossCondition adds a
        /// cost-center condition built from its value.
        /// </summary>
        Dalratra.Controls.EnterDataXtra.XtrSearchData From;
        Dalratra.Controls.Ribbon.ObdavoLabel FromLabel;
        /// <summary>
        /// Searches project cards; when filled, CrossCondition adds a ProjectsCondition clause
        /// built from its value.
        /// </summary>
        Dalratra.Controls.EnterDataXtra.XtrSearchData To;
        Dalratra.Controls.Ribbon.ObdavoLabel ToLabel;
        /// <summary>
        /// Searches branch cards; when filled, CrossCondition adds a BranchsCondition clause built
        /// from its value.
        /// </summary>
        Dalratra.Controls.EnterDataXtra.XtrSearchData Branch;
        Dalratra.Controls.Ribbon.ObdavoLabel BranchLabel;
        /// <summary>
        /// From2 and To2 are read only by RQueryConditions, which adds the trailing condition block
        /// of the query.
        /// </summary>
        Dalratra.Controls.EnterDataXtra.XtrSearchData From2;
        Dalratra.Controls.EnterDataXtra.XtrSearchData To2;
        /// <summary>
        /// These four boxes, plus ItemGroupsTo, are added to the query by CrossCondition by
        /// wrapping their escaped text in fixed fragments rather than through a DatabaseValues
        /// helper.
        /// </summary>
        Dalratra.Controls.EnterDataXtra.XtrSearchData BranchesTo;
        Dalratra.Controls.EnterDataXtra.XtrSearchData BranchesFrom;
        Dalratra.Controls.EnterDataXtra.XtrSearchData GroupsTo;
        Dalratra.Controls.EnterDataXtra.XtrSearchData GroupsFrom;
        Dalratra.Controls.EnterDataXtra.XtrSearchData ItemGroupsTo;
        Dalratra.Controls.EnterDataXtra.XtrSearchData ItemGroupsFrom;
        /// <summary>
        /// The four toggles returned by PrintType.AddChoice stay null until PopupButtons runs on
        /// FormReady, so CurrentCardType cannot be read before then.
        /// </summary>
        Dalratra.Controls.Ribbon.ObdavoToggleButton Cheques;
        Dalratra.Controls.Ribbon.ObdavoToggleButton Projects;
        Dalratra.Controls.Ribbon.ObdavoToggleButton CostCenters;
        Dalratra.Controls.Ribbon.ObdavoToggleButton AgentsCards;
        #endregion

        /// <summary>
        /// Resets every piece of load state before the designer code runs. The lists and the timer
        /// are created lazily by AddCrossField and ResetAndLaunch.
        /// </summary>
        public CardsCrossReports()
            : base()
        {
            components = null;
            Needelist = null;
            RoundValue = 0;
            reader = null;
            ParamsList = null;
            CrossField = "";
            CrossDataset = "";
            Lock = false;
            SearchTimer = null;
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region "Components management"
        /// <summary>
        /// Places PrintType and the three search boxes in TbConsts and the eight range and group
        /// boxes in TbMoreOptions. It then wires FormReady and ReportWillBeLoad, the two events
        /// that drive everything else in the form. Layout is suspended around the changes and
        /// resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.PrintType = new Dalratra.Controls.Ribbon.ObdavoDropDownButton();
            this.PrintTypeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.From = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BranchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.FromLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.To = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ToLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.Branch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ItemGroupsFrom = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ItemGroupsTo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.GroupsFrom = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.GroupsTo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BranchesFrom = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BranchesTo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.From2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.To2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            this.TbConsts.Controls.Add(this.ToLabel);
            this.TbConsts.Controls.Add(this.Branch);
            this.TbConsts.Controls.Add(this.FromLabel);
            this.TbConsts.Controls.Add(this.To);
            this.TbConsts.Controls.Add(this.BranchLabel);
            this.TbConsts.Controls.Add(this.From);
            this.TbConsts.Controls.Add(this.PrintType);
            this.TbConsts.Controls.Add(this.PrintTypeLabel);
            this.TbConsts.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Controls.SetChildIndex(this.PrintTypeLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.PrintType, 0);
            this.TbConsts.Controls.SetChildIndex(this.From, 0);
            this.TbConsts.Controls.SetChildIndex(this.BranchLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.To, 0);
            this.TbConsts.Controls.SetChildIndex(this.FromLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.Branch, 0);
            this.TbConsts.Controls.SetChildIndex(this.ToLabel, 0);
            this.TbReport.Size = new System.Drawing.Size(852, 101);
            this.TbMoreOptions.Controls.Add(this.From2);
            this.TbMoreOptions.Controls.Add(this.To2);
            this.TbMoreOptions.Controls.Add(this.BranchesTo);
            this.TbMoreOptions.Controls.Add(this.BranchesFrom);
            this.TbMoreOptions.Controls.Add(this.GroupsTo);
            this.TbMoreOptions.Controls.Add(this.GroupsFrom);
            this.TbMoreOptions.Controls.Add(this.ItemGroupsTo);
            this.TbMoreOptions.Controls.Add(this.ItemGroupsFrom);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.TbMoreOptions.Visible = true;
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(852, 629);
            this.TbConditions.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.TbConditions.Size = new System.Drawing.Size(286, 287);
            this.ChkPrintOptions.Size = new System.Drawing.Size(271, 85);
            this.GrOthers.CustomColors.BackColor = System.Drawing.SystemColors.Control;
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.SystemColors.ButtonFace;
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.SystemColors.ControlText;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.SystemColors.Window;
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            this.GrpCustomize.Size = new System.Drawing.Size(848, 607);
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(844, 619);
            this.GrExlExport.Size = new System.Drawing.Size(848, 520);
            this.PrintType.Id = StringTable.StringTable.GetString2(501224);
            this.PrintType.Location = new System.Drawing.Point(75, 158);
            this.PrintType.Name = StringTable.StringTable.GetString2(501300);
            this.PrintType.Size = new System.Drawing.Size(192, 23);
            this.PrintType.TabIndex = 79;
            this.PrintType.Text = StringTable.StringTable.GetString2(501316);
            this.PrintType.Word = "";
            this.PrintTypeLabel.Id = StringTable.StringTable.GetString2(501356);
            this.PrintTypeLabel.Location = new System.Drawing.Point(8, 158);
            this.PrintTypeLabel.Name = StringTable.StringTable.GetString2(54748);
            this.PrintTypeLabel.Size = new System.Drawing.Size(67, 21);
            this.PrintTypeLabel.TabIndex = 78;
            this.PrintTypeLabel.Text = StringTable.StringTable.GetString2(501432);
            this.PrintTypeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.PrintTypeLabel.Word = StringTable.StringTable.GetString2(501432);
            this.From.ClearOnNew = true;
            this.From.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.From.DefaultValue = "";
            this.From.Id = StringTable.StringTable.GetString2(501458);
            this.From.IsNeeded = false;
            this.From.IsUnique = false;
            this.From.KeyTip = "";
            this.From.Location = new System.Drawing.Point(21, 50);
            this.From.MaxLength = 256;
            this.From.Name = StringTable.StringTable.GetString2(32724);
            this.From.RelatedLabel = null;
            this.From.SaveInField = "";
            this.From.SearchAutoType = ICardType.CostCentersAllWithMain;
            this.From.SearchCondition = "";
            this.From.Size = new System.Drawing.Size(222, 21);
            this.From.TabIndex = 80;
            this.From.Text = StringTable.StringTable.GetString2(8186);
            this.From.TextEditorWidth = 105;
            this.From.Value = "";
            this.From.ValueEquation = "";
            this.From.Word = "";
            this.BranchLabel.Id = StringTable.StringTable.GetString2(501534);
            this.BranchLabel.Location = new System.Drawing.Point(10, 32);
            this.BranchLabel.Name = StringTable.StringTable.GetString2(3590);
            this.BranchLabel.Size = new System.Drawing.Size(220, 16);
            this.BranchLabel.TabIndex = 81;
            this.BranchLabel.Text = StringTable.StringTable.GetString2(32698);
            this.BranchLabel.Word = StringTable.StringTable.GetString2(32698);
            this.FromLabel.Id = StringTable.StringTable.GetString2(501610);
            this.FromLabel.Location = new System.Drawing.Point(10, 73);
            this.FromLabel.Name = StringTable.StringTable.GetString2(44392);
            this.FromLabel.Size = new System.Drawing.Size(220, 16);
            this.FromLabel.TabIndex = 83;
            this.FromLabel.Text = StringTable.StringTable.GetString2(36596);
            this.FromLabel.Word = StringTable.StringTable.GetString2(36596);
            this.To.ClearOnNew = true;
            this.To.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.To.DefaultValue = "";
            this.To.Id = StringTable.StringTable.GetString2(501686);
            this.To.IsNeeded = false;
            this.To.IsUnique = false;
            this.To.KeyTip = "";
            this.To.Location = new System.Drawing.Point(21, 91);
            this.To.MaxLength = 256;
            this.To.Name = StringTable.StringTable.GetString2(48308);
            this.To.RelatedLabel = null;
            this.To.SaveInField = "";
            this.To.SearchAutoType = ICardType.ProjectsAllWithMain;
            this.To.SearchCondition = "";
            this.To.Size = new System.Drawing.Size(222, 21);
            this.To.TabIndex = 82;
            this.To.Text = StringTable.StringTable.GetString2(8186);
            this.To.TextEditorWidth = 105;
            this.To.Value = "";
            this.To.ValueEquation = "";
            this.To.Word = "";
            this.ToLabel.Id = StringTable.StringTable.GetString2(501762);
            this.ToLabel.Location = new System.Drawing.Point(10, 114);
            this.ToLabel.Name = StringTable.StringTable.GetString2(55036);
            this.ToLabel.Size = new System.Drawing.Size(220, 16);
            this.ToLabel.TabIndex = 85;
            this.ToLabel.Text = StringTable.StringTable.GetString2(36484);
            this.ToLabel.Word = StringTable.StringTable.GetString2(36484);
            this.Branch.ClearOnNew = true;
            this.Branch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.Branch.DefaultValue = "";
            this.Branch.Id = StringTable.StringTable.GetString2(501838);
            this.Branch.IsNeeded = false;
            this.Branch.IsUnique = false;
            this.Branch.KeyTip = "";
            this.Branch.Location = new System.Drawing.Point(21, 132);
            this.Branch.MaxLength = 256;
            this.Branch.Name = StringTable.StringTable.GetString2(48210);
            this.Branch.RelatedLabel = null;
            this.Branch.SaveInField = "";
            this.Branch.SearchAutoType = ICardType.BranchesAllWithMain;
            this.Branch.SearchCondition = "";
            this.Branch.Size = new System.Drawing.Size(222, 21);
            this.Branch.TabIndex = 84;
            this.Branch.Text = StringTable.StringTable.GetString2(8186);
            this.Branch.TextEditorWidth = 105;
            this.Branch.Value = "";
            this.Branch.ValueEquation = "";
            this.Branch.Word = "";
            this.ItemGroupsFrom.ClearOnNew = true;
            this.ItemGroupsFrom.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.ItemGroupsFrom.DefaultValue = "";
            this.ItemGroupsFrom.Id = StringTable.StringTable.GetString2(501914);
            this.ItemGroupsFrom.IsNeeded = false;
            this.ItemGroupsFrom.IsUnique = false;
            this.ItemGroupsFrom.KeyTip = StringTable.StringTable.GetString2(32290);
            this.ItemGroupsFrom.LabelText = StringTable.StringTable.GetString2(90058);
            this.ItemGroupsFrom.Location = new System.Drawing.Point(9, 33);
            this.ItemGroupsFrom.MaxLength = 256;
            this.ItemGroupsFrom.Name = StringTable.StringTable.GetString2(173652);
            this.ItemGroupsFrom.RelatedLabel = null;
            this.ItemGroupsFrom.SaveInField = "";
            this.ItemGroupsFrom.SearchAutoType = ICardType.ItemsGroups;
            this.ItemGroupsFrom.SearchCondition = "";
            this.ItemGroupsFrom.Size = new System.Drawing.Size(230, 21);
            this.ItemGroupsFrom.TabIndex = 85;
            this.ItemGroupsFrom.Text = StringTable.StringTable.GetString2(8186);
            this.ItemGroupsFrom.TextEditorWidth = 192;
            this.ItemGroupsFrom.Value = "";
            this.ItemGroupsFrom.ValueEquation = "";
            this.ItemGroupsFrom.Word = StringTable.StringTable.GetString2(90058);
            this.ItemGroupsTo.ClearOnNew = true;
            this.ItemGroupsTo.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.ItemGroupsTo.DefaultValue = "";
            this.ItemGroupsTo.Id = StringTable.StringTable.GetString2(501990);
            this.ItemGroupsTo.IsNeeded = false;
            this.ItemGroupsTo.IsUnique = false;
            this.ItemGroupsTo.KeyTip = StringTable.StringTable.GetString2(32290);
            this.ItemGroupsTo.LabelText = StringTable.StringTable.GetString2(139220);
            this.ItemGroupsTo.Location = new System.Drawing.Point(9, 61);
            this.ItemGroupsTo.MaxLength = 256;
            this.ItemGroupsTo.Name = StringTable.StringTable.GetString2(172422);
            this.ItemGroupsTo.RelatedLabel = null;
            this.ItemGroupsTo.SaveInField = "";
            this.ItemGroupsTo.SearchAutoType = ICardType.Category;
            this.ItemGroupsTo.SearchCondition = "";
            this.ItemGroupsTo.Size = new System.Drawing.Size(230, 21);
            this.ItemGroupsTo.TabIndex = 86;
            this.ItemGroupsTo.Text = StringTable.StringTable.GetString2(8186);
            this.ItemGroupsTo.TextEditorWidth = 167;
            this.ItemGroupsTo.Value = "";
            this.ItemGroupsTo.ValueEquation = "";
            this.ItemGroupsTo.Word = StringTable.StringTable.GetString2(139220);
            this.GroupsFrom.ClearOnNew = true;
            this.GroupsFrom.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.GroupsFrom.DefaultValue = "";
            this.GroupsFrom.Id = StringTable.StringTable.GetString2(502066);
            this.GroupsFrom.IsNeeded = false;
            this.GroupsFrom.IsUnique = false;
            this.GroupsFrom.KeyTip = StringTable.StringTable.GetString2(32290);
            this.GroupsFrom.LabelText = StringTable.StringTable.GetString2(139292);
            this.GroupsFrom.Location = new System.Drawing.Point(9, 89);
            this.GroupsFrom.MaxLength = 256;
            this.GroupsFrom.Name = StringTable.StringTable.GetString2(172328);
            this.GroupsFrom.RelatedLabel = null;
            this.GroupsFrom.SaveInField = "";
            this.GroupsFrom.SearchAutoType = ICardType.Category;
            this.GroupsFrom.SearchCondition = "";
            this.GroupsFrom.Size = new System.Drawing.Size(230, 21);
            this.GroupsFrom.TabIndex = 87;
            this.GroupsFrom.Text = StringTable.StringTable.GetString2(8186);
            this.GroupsFrom.TextEditorWidth = 167;
            this.GroupsFrom.Value = "";
            this.GroupsFrom.ValueEquation = "";
            this.GroupsFrom.Word = StringTable.StringTable.GetString2(139292);
            this.GroupsTo.ClearOnNew = true;
            this.GroupsTo.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.GroupsTo.DefaultValue = "";
            this.GroupsTo.Id = StringTable.StringTable.GetString2(502142);
            this.GroupsTo.IsNeeded = false;
            this.GroupsTo.IsUnique = false;
            this.GroupsTo.KeyTip = StringTable.StringTable.GetString2(32290);
            this.GroupsTo.LabelText = StringTable.StringTable.GetString2(502218);
            this.GroupsTo.Location = new System.Drawing.Point(9, 145);
            this.GroupsTo.MaxLength = 256;
            this.GroupsTo.Name = StringTable.StringTable.GetString2(172140);
            this.GroupsTo.RelatedLabel = null;
            this.GroupsTo.SaveInField = "";
            this.GroupsTo.SearchAutoType = ICardType.Category;
            this.GroupsTo.SearchCondition = "";
            this.GroupsTo.Size = new System.Drawing.Size(230, 21);
            this.GroupsTo.TabIndex = 88;
            this.GroupsTo.Text = StringTable.StringTable.GetString2(8186);
            this.GroupsTo.TextEditorWidth = 167;
            this.GroupsTo.Value = "";
            this.GroupsTo.ValueEquation = "";
            this.GroupsTo.Word = StringTable.StringTable.GetString2(502218);
            this.BranchesFrom.ClearOnNew = true;
            this.BranchesFrom.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.BranchesFrom.DefaultValue = "";
            this.BranchesFrom.Id = StringTable.StringTable.GetString2(502242);
            this.BranchesFrom.IsNeeded = false;
            this.BranchesFrom.IsUnique = false;
            this.BranchesFrom.KeyTip = StringTable.StringTable.GetString2(32290);
            this.BranchesFrom.LabelText = StringTable.StringTable.GetString2(249654);
            this.BranchesFrom.Location = new System.Drawing.Point(9, 117);
            this.BranchesFrom.MaxLength = 256;
            this.BranchesFrom.Name = StringTable.StringTable.GetString2(172234);
            this.BranchesFrom.RelatedLabel = null;
            this.BranchesFrom.SaveInField = "";
            this.BranchesFrom.SearchAutoType = ICardType.Category;
            this.BranchesFrom.SearchCondition = "";
            this.BranchesFrom.Size = new System.Drawing.Size(230, 21);
            this.BranchesFrom.TabIndex = 89;
            this.BranchesFrom.Text = StringTable.StringTable.GetString2(8186);
            this.BranchesFrom.TextEditorWidth = 167;
            this.BranchesFrom.Value = "";
            this.BranchesFrom.ValueEquation = "";
            this.BranchesFrom.Word = StringTable.StringTable.GetString2(249654);
            this.BranchesTo.ClearOnNew = true;
            this.BranchesTo.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.BranchesTo.DefaultValue = "";
            this.BranchesTo.Id = StringTable.StringTable.GetString2(502318);
            this.BranchesTo.IsNeeded = false;
            this.BranchesTo.IsUnique = false;
            this.BranchesTo.KeyTip = StringTable.StringTable.GetString2(32290);
            this.BranchesTo.LabelText = StringTable.StringTable.GetString2(502394);
            this.BranchesTo.Location = new System.Drawing.Point(9, 173);
            this.BranchesTo.MaxLength = 256;
            this.BranchesTo.Name = StringTable.StringTable.GetString2(172046);
            this.BranchesTo.RelatedLabel = null;
            this.BranchesTo.SaveInField = "";
            this.BranchesTo.SearchAutoType = ICardType.Category;
            this.BranchesTo.SearchCondition = "";
            this.BranchesTo.Size = new System.Drawing.Size(230, 21);
            this.BranchesTo.TabIndex = 90;
            this.BranchesTo.Text = StringTable.StringTable.GetString2(8186);
            this.BranchesTo.TextEditorWidth = 167;
            this.BranchesTo.Value = "";
            this.BranchesTo.ValueEquation = "";
            this.BranchesTo.Word = StringTable.StringTable.GetString2(502394);
            this.From2.ClearOnNew = true;
            this.From2.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.From2.DefaultValue = "";
            this.From2.Id = StringTable.StringTable.GetString2(502418);
            this.From2.IsNeeded = false;
            this.From2.IsUnique = false;
            this.From2.KeyTip = StringTable.StringTable.GetString2(32290);
            this.From2.LabelText = StringTable.StringTable.GetString2(220606);
            this.From2.Location = new System.Drawing.Point(9, 241);
            this.From2.MaxLength = 256;
            this.From2.Name = StringTable.StringTable.GetString2(502494);
            this.From2.RelatedLabel = null;
            this.From2.SaveInField = "";
            this.From2.SearchAutoType = ICardType.Category;
            this.From2.SearchCondition = "";
            this.From2.Size = new System.Drawing.Size(230, 21);
            this.From2.TabIndex = 92;
            this.From2.Text = StringTable.StringTable.GetString2(8186);
            this.From2.TextEditorWidth = 116;
            this.From2.Value = "";
            this.From2.ValueEquation = "";
            this.From2.Word = StringTable.StringTable.GetString2(220606);
            this.To2.ClearOnNew = true;
            this.To2.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.To2.DefaultValue = "";
            this.To2.Id = StringTable.StringTable.GetString2(502520);
            this.To2.IsNeeded = false;
            this.To2.IsUnique = false;
            this.To2.KeyTip = StringTable.StringTable.GetString2(32290);
            this.To2.LabelText = StringTable.StringTable.GetString2(220770);
            this.To2.Location = new System.Drawing.Point(9, 213);
            this.To2.MaxLength = 256;
            this.To2.Name = StringTable.StringTable.GetString2(502596);
            this.To2.RelatedLabel = null;
            this.To2.SaveInField = "";
            this.To2.SearchAutoType = ICardType.Category;
            this.To2.SearchCondition = "";
            this.To2.Size = new System.Drawing.Size(230, 21);
            this.To2.TabIndex = 91;
            this.To2.Text = StringTable.StringTable.GetString2(8186);
            this.To2.TextEditorWidth = 116;
            this.To2.Value = "";
            this.To2.ValueEquation = "";
            this.To2.Word = StringTable.StringTable.GetString2(220770);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 780);
            this.LoadEnteries = false;
            this.Name = StringTable.StringTable.GetString2(502622);
            this.Text = StringTable.StringTable.GetString2(502622);
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.Word = StringTable.StringTable.GetString2(502660);
            this.FormReady += new System.EventHandler(this.FormEvent_FormReady);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.FormEvent_ReportWillBeLoad);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the four print-type choices and two check-box choices. It then registers fifteen
        /// cross fields, and only the first of them passes true as its default flag. Each
        /// AddCrossField call also records the field in Needelist, so this must run before
        /// ResetAndLaunch prunes the columns.
        /// </summary>
        private void PopupButtons()
        {
            Cheques = PrintType.AddChoice(
                StringTable.StringTable.GetString2(194678),
                StringTable.StringTable.GetString2(194678)
            );
            Projects = PrintType.AddChoice(
                StringTable.StringTable.GetString2(183040),
                StringTable.StringTable.GetString2(183040)
            );
            CostCenters = PrintType.AddChoice(
                StringTable.StringTable.GetString2(182890),
                StringTable.StringTable.GetString2(302464)
            );
            AgentsCards = PrintType.AddChoice(
                StringTable.StringTable.GetString2(3274),
                StringTable.StringTable.GetString2(3274)
            );

            CheckBoxes.AddChoice(
                StringTable.StringTable.GetString2(129028), 
                StringTable.StringTable.GetString2(235720), 
                true
            );
            CheckBoxes.AddChoice(
                StringTable.StringTable.GetString2(129650),
                StringTable.StringTable.GetString2(235762),
                false
            );

            AddCrossField(
                StringTable.StringTable.GetString2(502714), 
                StringTable.StringTable.GetString2(502740), 
                true
            );
            AddCrossField(
                StringTable.StringTable.GetString2(24382),
                StringTable.StringTable.GetString2(32830), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502766),
                StringTable.StringTable.GetString2(502798), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502828),
                StringTable.StringTable.GetString2(33522), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502850), 
                StringTable.StringTable.GetString2(25644), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(25270),
                StringTable.StringTable.GetString2(235610), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502876), 
                StringTable.StringTable.GetString2(32698), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(299726),
                StringTable.StringTable.GetString2(36596), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(299752),
                StringTable.StringTable.GetString2(36484), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502908), 
                StringTable.StringTable.GetString2(60344), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502940),
                StringTable.StringTable.GetString2(60188), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(502972), 
                StringTable.StringTable.GetString2(60032), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(503004),
                StringTable.StringTable.GetString2(59876), 
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(503036),
                StringTable.StringTable.GetString2(59876),
                false
            );
            AddCrossField(
                StringTable.StringTable.GetString2(503068),
                StringTable.StringTable.GetString2(90058),
                false
            );
        }
        
        /// <summary>
        /// Upper-cased keys of the grid columns that survive pruning. It is seeded with one fixed
        /// key on the first AddCrossField call. IsNeeded loops over it without a null check, so
        /// PopupButtons must have run before any load.
        /// </summary>
        List<string> Needelist = null;
        /// <summary>
        /// Stores the key upper-cased so that IsNeeded can match it regardless of case, then
        /// registers the grid field with its description and default flag.
        /// </summary>
        void AddCrossField(string CrossVal, string DescVal, bool Def)
        {
            if (Needelist == null)
            {
                Needelist = new List<string>();
                Needelist.Add(StringTable.StringTable.GetString2(303334));
            }
            Needelist.Add(CrossVal.ToUpper());
            AddField(CrossVal, DescVal, Def);
        }

        /// <summary>
        /// Case-insensitive linear lookup: a column key "abc" becomes "ABC" and matches a stored
        /// "ABC". It returns false when nothing matches.
        /// </summary>
        bool IsNeeded(string FdKey)
        {
            FdKey = FdKey.ToUpper();
            foreach (string s in Needelist)
            {
                if (s == FdKey)
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Creates the print-type toggles and cross fields once the form is ready, so they exist
        /// before the first ReportWillBeLoad calls CurrentCardType and IsNeeded.
        /// </summary>
        private void FormEvent_FormReady(object sender, System.EventArgs e)
        {
            PopupButtons();
            ReportGrid.Details.GroupBox.Visible = true;
        }

        #region "Load Cards"
        /// <summary>
        /// Copied from AmountField in GetQuery and written into the SQL using the invariant
        /// culture, so 0.5 is always sent as "0.5" and never as "0,5".
        /// </summary>
        double RoundValue;
        Dalratra.Classes.TBReader reader;
        /// <summary>
        /// One (key, text) pair per parameter that is enabled and is not the root type entry.
        /// Value1 is the reader field holding the raw key. Value2 is the grid column key, also used
        /// to read display text from the reader.
        /// </summary>
        List<TowStringsValue> ParamsList;
        /// <summary>
        /// The reader field whose value names the grid column for a record. CrossDataset is the
        /// field that supplies that column's caption.
        /// </summary>
        string CrossField;
        string CrossDataset;
        /// <summary>
        /// Makes a tick return at once while a previous tick is still inside its handler.
        /// </summary>
        bool Lock;
        /// <summary>
        /// Created on the first load that returns records, and reused by later loads.
        /// </summary>
        Timer SearchTimer;

        void ResetAndLaunch()
        {
            // Stops a running load before ParamsList is cleared, so no tick reads a half-rebuilt
            // list.
            if (SearchTimer != null)
                SearchTimer.Enabled = false;
            if (ParamsList == null)
                ParamsList = new System.Collections.Generic.List<TowStringsValue>();
            else
                ParamsList.Clear();
            // Walks backwards so that RemoveAt does not shift the indexes still to be visited. The
            // matching ChkFields item is removed too, which keeps the field list and the grid in
            // step.
            for (int i = this.ReportGrid.Details.Cols.Count - 1; i >= 0; i--)
            {
                if (!IsNeeded(this.ReportGrid.Details.Cols[i].Key.ToLower()))
                {
                    ChkFields.Items.RemoveByKey(this.ReportGrid.Details.Cols[i].Key.ToLower());
                    this.ReportGrid.Details.Cols.RemoveAt(i);
                }
            }
            // GetQuery also refreshes RoundValue. The reader replaces any earlier one, and
            // SearchTimer_Tick reads from it record by record.
            reader = Dalratra.Classes.Functions.GetTBReader(GetQuery(), DataAccessingType.Cards);
            // GetParams puts the root type first with IsType true, so the !Bool1 test keeps it out
            // of the row-matching list along with every disabled column.
            foreach (TowStringAndTowBool t in GetParams())
            {
                if (!t.Bool1 && t.Bool2)
                    ParamsList.Add(new TowStringsValue(t.Key, t.Text));
            }
            // CurrentCardType only returns these four values, so CrossField and CrossDataset are
            // always assigned here. The cross field is the same key that GetAppRootType uses as
            // the root parameter.
            switch (CurrentCardType)
            {
                case ICardType.AgentsCards:
                    CrossField = StringTable.StringTable.GetString2(29764);
                    CrossDataset = StringTable.StringTable.GetString2(502828);
                    break;
                case ICardType.CostCenters:
                    CrossField = StringTable.StringTable.GetString2(30210);
                    CrossDataset = StringTable.StringTable.GetString2(502876);
                    break;
                case ICardType.Projects:
                    CrossField = StringTable.StringTable.GetString2(36596);
                    CrossDataset = StringTable.StringTable.GetString2(299726);
                    break;
                case ICardType.Branches:
                    CrossField = StringTable.StringTable.GetString2(36484);
                    CrossDataset = StringTable.StringTable.GetString2(299752);
                    break;
            }
            // With zero records the timer is not started and the progress bar stays hidden.
            if (reader.Count > 0)
            {
                // The Tick and FormClosed handlers are attached only when the timer is first
                // created, so repeated loads do not stack handlers.
                if (SearchTimer == null)
                {
                    SearchTimer = new Timer();
                    SearchTimer.Interval = 50;
                    SearchTimer.Tick += new System.EventHandler(this.SearchTimer_Tick);
                    this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CardsCrossReports_FormClosed);
                }
                LoadingProgressBar.Value = 0;
                LoadingProgressBar.Visible = true;
                // The maximum equals the record count, so the bar reaches its end with one
                // increment per record. For example, 120 records give 120 ticks that each add 1.
                LoadingProgressBar.Maximum = reader.Count;
                SearchTimer.Enabled = true;
            }
        }

        /// <summary>
        /// Stops the ticks after the form closes, so the handler no longer reads the reader or
        /// writes to the grid.
        /// </summary>
        void CardsCrossReports_FormClosed(object sender, FormClosedEventArgs e)
        {
            SearchTimer.Enabled = false;
        }

        /// <summary>
        /// Consumes one record per 50 ms tick, so the UI stays responsive. For example, 200 records
        /// take at least about 10 seconds. Once Read returns false, the timer stops and the
        /// progress bar is hidden.
        /// </summary>
        void SearchTimer_Tick(object sender, System.EventArgs e)
        {
            if (Lock)
                return;
            Lock = true;
            if (reader.Read())
            {
                LoadParamsSearch();
                LoadingProgressBar.Value += 1;
            }
            else
            {
                SearchTimer.Enabled = false;
                LoadingProgressBar.Visible = false;
            }
            Lock = false;
        }
        
        /// <summary>
        /// Calls LoadParamSearch once per enabled parameter for the current record. Each call
        /// places the record's value by the same cross key and row match.
        /// </summary>
        void LoadParamsSearch()
        {
            foreach (TowStringsValue t in ParamsList)
                LoadParamSearch(t.Value1, t.Value2);
        }
        
        /// <summary>
        /// Does nothing while CrossField is empty. Otherwise it finds the column for the record's
        /// cross value and the row for its parameter values, and assigns the value there.
        /// </summary>
        void LoadParamSearch(string ParamValue, string str)
        {
            if (Dalratra.Classes.Functions.NoText(CrossField))
                return;
            // A record whose cross value is "X1" goes to column "X1". Records with an empty cross
            // value all share one fallback column.
            string s = Dalratra.Classes.Functions.IsEmpty(reader.GetString(CrossField), StringTable.StringTable.GetString2(24656));
            // A column is added the first time a cross value appears. Its caption is taken from
            // CrossDataset, or from the termed fallback when that field is empty.
            if (!this.ReportGrid.Details.Cols.KeyExists(s))
                AddField(s, Dalratra.Classes.Functions.IsEmpty(reader.GetString(CrossDataset), this.Term(StringTable.StringTable.GetString2(24656))), true, false, DatabaseProperties.ValuesFormat);
            int Row = GetFreeRow();
            // This is an assignment, so a later record that lands on the same row and column
            // replaces the earlier value rather than adding to it.
            this.ReportGrid.Details.Cells[Row, s].Value = reader[StringTable.StringTable.GetString2(11838)];
        }

        /// <summary>
        /// Returns the first row whose stored raw keys (AuxValue) equal the current record's Value1
        /// fields, compared case-insensitively; otherwise it appends a row. Example: row 0 holds
        /// "A","B"; a record with "a","b" maps to row 0, while "a","c" creates row 1. With an empty
        /// ParamsList, an existing row 0 always matches.
        /// </summary>
        int GetFreeRow()
        {
            bool Found = true;
            int Lop;

            for (Lop = 0; Lop < this.ReportGrid.Details.Rows.Count; Lop++)
            {
                Found = true;
                foreach (TowStringsValue t in ParamsList)
                {
                    if (Dalratra.Classes.Functions.CString(this.ReportGrid.Details.Cells[Lop, t.Value2].AuxValue).ToUpper() !=
                        reader.GetString(t.Value1).ToUpper())
                    {
                        Found = false;
                        break;
                    }
                }
                if (Found == true)
                    return Lop;
            }
            
            // A new row stores the display text under each column and the raw key in AuxValue, and
            // later matches compare against AuxValue.
            Lop = this.ReportGrid.Details.Rows.Add().Index;
            foreach (TowStringsValue t in ParamsList)
            {
                // Only the column whose upper-cased key equals one fixed key has its reader text
                // passed through Term; all other columns store the reader value as it is.
                if (t.Value2.ToUpper() == StringTable.StringTable.GetString2(503090))
                    this.ReportGrid.Details.Cells[Lop, t.Value2].Value = this.Term(reader.GetString(t.Value2));
                else
                    this.ReportGrid.Details.Cells[Lop, t.Value2].Value = reader[t.Value2];
                this.ReportGrid.Details.Cells[Lop, t.Value2].AuxValue = reader[t.Value1];
            }
            return Lop;
        }

        /// <summary>
        /// Joins fixed SQL fragments around several dynamic parts: the full parameter list, the
        /// escaped currency and CrossCondition (each used twice), the invariant-culture rounding
        /// value, RQueryConditions, and the enabled-only parameter list. It assigns RoundValue
        /// first so the field is current for the query.
        /// </summary>
        string GetQuery()
        {
            RoundValue = AmountField.Value;
            string TotalQry;
            TotalQry = StringTable.StringTable.GetString2(503214) + CQueryPart(0) + StringTable.StringTable.GetString2(504182) +
            SqlValue(this.CurrencySearch2.Value) + StringTable.StringTable.GetString2(13018) + CrossCondition() + StringTable.StringTable.GetString2(506466) + RoundValue.ToString(System.Globalization.CultureInfo.InvariantCulture) +
            StringTable.StringTable.GetString2(506946) + SqlValue(this.CurrencySearch2.Value) + StringTable.StringTable.GetString2(13018) + CrossCondition() + StringTable.StringTable.GetString2(507418) +
            RQueryConditions() + StringTable.StringTable.GetString2(508906) + CQueryPart(1) + StringTable.StringTable.GetString2(508932);
            return TotalQry;
        }
        #endregion
       
        #region"Query"
        /// <summary>
        /// The first checked toggle wins, in the order Agents, CostCenters, Projects, Cheques.
        /// Cheques, and the case where none is checked, both yield Branches.
        /// </summary>
        ICardType CurrentCardType 
        { 
            get 
            { 
                if (AgentsCards.Checked)
                    return ICardType.AgentsCards; 
                else if(CostCenters.Checked)
                    return ICardType.CostCenters;
                else if (Projects.Checked)
                    return ICardType.Projects;
                else if (Cheques.Checked)
                    return ICardType.Branches;
                else 
                    return ICardType.Branches;
            }
        }

        /// <summary>
        /// Doubles single quotes, so O'Brien becomes O''Brien. A null value is returned as null,
        /// which string concatenation then treats as empty text.
        /// </summary>
        string SqlValue(string Value)
        {
            if (Value == null)
                return Value;
            return Value.Replace("'", "''");
        }

        /// <summary>
        /// Type 0 lists every parameter, putting a fixed prefix before each disabled one. Type 1
        /// lists only the enabled ones. The separator is added only when text already exists and
        /// does not already end with it, so the result has no leading or doubled separator. Any
        /// other Type gives an empty string.
        /// </summary>
        string CQueryPart(int Type) 
        {
            string S = "";
            foreach (TowStringAndTowBool CField in GetParams())
            {
                switch (Type)
                {
                    case 0:
                        if (S.Length > 0 && !S.Trim().EndsWith(StringTable.StringTable.GetString2(5004)))
                            S += StringTable.StringTable.GetString2(5004);
                        S += CField.Bool2 ? CField.Key : StringTable.StringTable.GetString2(510482) + CField.Key; 
                        break;
                    case 1:
                        if (CField.Bool2)
                        {
                            if (S.Length > 0 && !S.Trim().EndsWith(StringTable.StringTable.GetString2(5004)))
                                S += StringTable.StringTable.GetString2(5004);
                            S += CField.Key;
                        }
                        break;
                }
            }
            return S;
        }

        /// <summary>
        /// Adds the root card type first, then sixteen fixed parameters, each enabled according to
        /// IsColumnEnabled. Because GetParamType keeps only the first entry per key, the fixed
        /// entry matching the root key is dropped and the root's flags win.
        /// </summary>
        List<TowStringAndTowBool> GetParams()
        {
            List<TowStringAndTowBool> ret = new List<TowStringAndTowBool>();
            GetParamType(GetAppRootType(), "", true, true, ret);
            GetParamType(StringTable.StringTable.GetString2(380092), StringTable.StringTable.GetString2(502714), false, IsColumnEnabled(StringTable.StringTable.GetString2(502714)), ret);
            GetParamType(StringTable.StringTable.GetString2(145844), StringTable.StringTable.GetString2(502766), false, IsColumnEnabled(StringTable.StringTable.GetString2(502766)), ret);
            GetParamType(StringTable.StringTable.GetString2(29764), StringTable.StringTable.GetString2(502828), false, IsColumnEnabled(StringTable.StringTable.GetString2(502828)), ret);
            GetParamType(StringTable.StringTable.GetString2(21854), StringTable.StringTable.GetString2(502850), false, IsColumnEnabled(StringTable.StringTable.GetString2(502850)), ret);
            GetParamType(StringTable.StringTable.GetString2(427764), StringTable.StringTable.GetString2(25270), false, IsColumnEnabled(StringTable.StringTable.GetString2(25270)), ret);
            GetParamType(StringTable.StringTable.GetString2(30210), StringTable.StringTable.GetString2(502876), false, IsColumnEnabled(StringTable.StringTable.GetString2(502876)), ret);
            GetParamType(StringTable.StringTable.GetString2(36596), StringTable.StringTable.GetString2(299726), false, IsColumnEnabled(StringTable.StringTable.GetString2(299726)), ret);
            GetParamType(StringTable.StringTable.GetString2(36484), StringTable.StringTable.GetString2(299752), false, IsColumnEnabled(StringTable.StringTable.GetString2(299752)), ret);
            GetParamType(StringTable.StringTable.GetString2(173672), StringTable.StringTable.GetString2(503068), false, IsColumnEnabled(StringTable.StringTable.GetString2(503068)), ret);
            GetParamType(StringTable.StringTable.GetString2(24382), StringTable.StringTable.GetString2(24382), false, IsColumnEnabled(StringTable.StringTable.GetString2(24382)), ret);
            GetParamType(StringTable.StringTable.GetString2(11760), StringTable.StringTable.GetString2(502908), false, IsColumnEnabled(StringTable.StringTable.GetString2(502908)), ret);
            GetParamType(StringTable.StringTable.GetString2(30010), StringTable.StringTable.GetString2(502940), false, IsColumnEnabled(StringTable.StringTable.GetString2(502940)), ret);
            GetParamType(StringTable.StringTable.GetString2(30060), StringTable.StringTable.GetString2(502972), false, IsColumnEnabled(StringTable.StringTable.GetString2(502972)), ret);
            GetParamType(StringTable.StringTable.GetString2(30110), StringTable.StringTable.GetString2(503004), false, IsColumnEnabled(StringTable.StringTable.GetString2(503004)), ret);
            GetParamType(StringTable.StringTable.GetString2(30160), StringTable.StringTable.GetString2(503036), false, IsColumnEnabled(StringTable.StringTable.GetString2(503036)), ret);
            GetParamType(StringTable.StringTable.GetString2(31776), StringTable.StringTable.GetString2(510502), false, IsColumnEnabled(StringTable.StringTable.GetString2(510502)), ret);
            return ret;
        }

        /// <summary>
        /// The key check ignores case, and the first entry for a key wins; for example, "ABC" is
        /// skipped if "abc" is already present.
        /// </summary>
        void GetParamType(string App, string Val, bool IsType, bool IsNeeded, List<TowStringAndTowBool> ret)
        {
            foreach (TowStringAndTowBool T in ret)
            {
                if (T.Key.ToUpper() == App.ToUpper())
                    return;
            }
            ret.Add(new TowStringAndTowBool(App, Val, IsType, IsNeeded));
        }

        /// <summary>
        /// Returns the same keys that ResetAndLaunch assigns to CrossField. This keeps the cross
        /// field flagged as the type root, and so out of ParamsList.
        /// </summary>
        string GetAppRootType()
        {
            switch (CurrentCardType)
            {
                case ICardType.AgentsCards:
                    return StringTable.StringTable.GetString2(29764);
                case ICardType.CostCenters:
                    return StringTable.StringTable.GetString2(30210);
                case ICardType.Projects:
                    return StringTable.StringTable.GetString2(36596);
                case ICardType.Branches:
                    return StringTable.StringTable.GetString2(36484);
            }
            return "";
        }

        /// <summary>
        /// Always starts with the checked-items clause. It appends further clauses only for filters
        /// that are not empty: the first group goes through the DatabaseValues helpers, and the
        /// rest wrap escaped text in fixed fragments. GetQuery inserts the result twice.
        /// </summary>
        string CrossCondition()
        {
            string Q = StringTable.StringTable.GetString2(19388) + JoinCheckedItems(StringTable.StringTable.GetString2(380092)) + StringTable.StringTable.GetString2(8254);
            string s = GetCheckedCondition(StringTable.StringTable.GetString2(31634));
            if (!Dalratra.Classes.Functions.NoText(s))
                Q = Q + StringTable.StringTable.GetString2(19388) + s + StringTable.StringTable.GetString2(8254);
            if (!From.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(19388) + Dalratra.Classes.DatabaseValues.CostCenterCondition(From.Value, StringTable.StringTable.GetString2(30210)) + StringTable.StringTable.GetString2(8254);
            if (!To.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(19388) + Dalratra.Classes.DatabaseValues.ProjectsCondition(To.Value, StringTable.StringTable.GetString2(36596)) + StringTable.StringTable.GetString2(8254);
            if (!Branch.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(19388) + Dalratra.Classes.DatabaseValues.BranchsCondition(Branch.Value, StringTable.StringTable.GetString2(36484)) + StringTable.StringTable.GetString2(8254);
            if (!ItemGroupsFrom.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(19388) + Dalratra.Classes.DatabaseValues.GroupCondition(ItemGroupsFrom.Value, StringTable.StringTable.GetString2(173672)) + StringTable.StringTable.GetString2(8254);
            if (!ItemGroupsTo.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(510524) + SqlValue(ItemGroupsTo.Value) + StringTable.StringTable.GetString2(2094);
            if (!GroupsFrom.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(510564) + SqlValue(GroupsFrom.Value) + StringTable.StringTable.GetString2(2094);
            if (!BranchesFrom.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(510604) + SqlValue(BranchesFrom.Value) + StringTable.StringTable.GetString2(2094);
            if (!GroupsTo.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(510644) + SqlValue(GroupsTo.Value) + StringTable.StringTable.GetString2(2094);
            if (!BranchesTo.IsEmpty)
                Q = Q + StringTable.StringTable.GetString2(510684) + SqlValue(BranchesTo.Value) + StringTable.StringTable.GetString2(2094);
            return Q;
        }

        /// <summary>
        /// Joins the To2 and From2 clauses with a separator and prefixes the block only when at
        /// least one is present. When both are empty it returns an empty string, so nothing is
        /// added to the query.
        /// </summary>
        string RQueryConditions()
        {
            string S = "";
            if (!To2.IsEmpty)
            {
                if (S.Length > 0)
                    S += StringTable.StringTable.GetString2(8702);
                S = S + StringTable.StringTable.GetString2(510724) + SqlValue(To2.Value) + StringTable.StringTable.GetString2(2094);
            }
            if (!From2.IsEmpty)
            {
                if (S.Length > 0)
                    S += StringTable.StringTable.GetString2(8702);
                S = S + StringTable.StringTable.GetString2(510760) + SqlValue(From2.Value) + StringTable.StringTable.GetString2(2094);
            }
            if (S.Length > 0)
                S = StringTable.StringTable.GetString2(18716) + S;
            return S;
        }
        #endregion

        /// <summary>
        /// Starts each load through ResetAndLaunch and leaves e.Cancel untouched, so the base
        /// report's load goes ahead.
        /// </summary>
        private void FormEvent_ReportWillBeLoad(object sender, CancelEventArgs e)
        {
            ResetAndLaunch();
        }
    }
}
