/*
 * Builds this report form's filter layout in code. It creates twenty search boxes and labels, puts
 * six of them in the TbConsts panel and fourteen in TbMoreOptions, and then sizes and recolours
 * panels inherited from FinalReport. Layout is suspended on the form and both panels before any
 * property is set and resumed only at the end, so the many size and location changes are applied
 * together. Each search box is paired with a label through RelatedLabel and given a card type, a
 * save field and a tab order, and most captions and names come from StringTable entries. The
 * method ends by wiring the form's FormReady, ReportWillBeLoad and BeforePrepare events and one
 * ValueChanged event to handlers of this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : FinalReport
    {
        #region @@ BuildLayout

        /// <summary>
        /// Sets up every new control and adjusts the inherited panels in one pass. Nothing in it
        /// reads back a value, so the only ordering that matters is creating controls before use
        /// and suspending layout before resuming it.
        /// </summary>
        private void BuildLayout()
        {
// All twenty controls are constructed before any is touched, so the later Add, RelatedLabel and
// AutoDateControl assignments each receive a live instance; moving a construction below its first
// use would pass null to them.
this.ProjectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.BranchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.costCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.accountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.LevelSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.agentLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.agentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.balanceLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.balanceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.category5Label = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.CustomerSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.category4Label = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.SupplierSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.category3Label = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.CurrencySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.category2Label = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.ReferenceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
this.category1Label = new Dalratra.Controls.Ribbon.ObdavoLabel();
this.CostCentreSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
// SuspendLayout on TbConsts, TbMoreOptions and the form, plus BeginInit on TbReport, defer layout
// and initialization until the matching calls at the end of the method. Each pair must stay
// matched, because a panel left suspended does not reposition its children.
this.TbConsts.SuspendLayout();
((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
this.TbMoreOptions.SuspendLayout();
this.SuspendLayout();
// 
// TbConsts
// 
this.TbConsts.Controls.Add(this.ProjectSearch);
// Controls.Add appends to the end of TbConsts' collection, which is the back of the z-order, so
// these six start behind any children the inherited panel already holds.
this.TbConsts.Controls.Add(this.BranchSearch);
this.TbConsts.Controls.Add(this.AccountSearch);
this.TbConsts.Controls.Add(this.costCenterLabel);
this.TbConsts.Controls.Add(this.accountLabel);
this.TbConsts.Controls.Add(this.LevelSearch);
// 
// TbConsts.CustomColors
// 
this.TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
// The CustomColors block is identical, value for value, for TbConsts, TbMoreOptions, TbConditions
// and GrOthers. A colour change meant for all four panels has to be repeated in each block.
this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
// Color.Empty leaves the three checked-caption gradient stops unset rather than black, so the
// panel's own handling of an unset colour applies to that state.
this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
// The caption gradient runs from grey 252 through 248 in the middle to white (255) at the end, so
// the caption is darkest at its centre.
this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
// Pressed and selected gradients use the same colour at begin, middle and end (153,204,255 when
// pressed; 194,224,255 when selected), so those states draw as flat fills with no visible
// gradient.
this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.White;
this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
// Each call moves one control to index 0, the front. Going from LevelSearch up to ProjectSearch
// leaves ProjectSearch at 0, BranchSearch 1, AccountSearch 2, costCenterLabel 3, accountLabel 4
// and LevelSearch 5. The six keep their Add order but now sit in front of the panel's earlier
// children.
this.TbConsts.Controls.SetChildIndex(this.LevelSearch, 0);
this.TbConsts.Controls.SetChildIndex(this.accountLabel, 0);
this.TbConsts.Controls.SetChildIndex(this.costCenterLabel, 0);
this.TbConsts.Controls.SetChildIndex(this.AccountSearch, 0);
this.TbConsts.Controls.SetChildIndex(this.BranchSearch, 0);
this.TbConsts.Controls.SetChildIndex(this.ProjectSearch, 0);
// 
// TbReport
// 
this.TbReport.Size = new System.Drawing.Size(852, 101);
// 
// TbMoreOptions
// 
this.TbMoreOptions.Controls.Add(this.agentLabel);
// TbMoreOptions receives fourteen controls, each label just before its search box. Unlike TbConsts
// it gets no SetChildIndex calls, so these stay behind any children the panel already had, in this
// Add order.
this.TbMoreOptions.Controls.Add(this.agentSearch);
this.TbMoreOptions.Controls.Add(this.balanceLabel);
this.TbMoreOptions.Controls.Add(this.balanceSearch);
this.TbMoreOptions.Controls.Add(this.category5Label);
this.TbMoreOptions.Controls.Add(this.CustomerSearch);
this.TbMoreOptions.Controls.Add(this.category4Label);
this.TbMoreOptions.Controls.Add(this.SupplierSearch);
this.TbMoreOptions.Controls.Add(this.category3Label);
this.TbMoreOptions.Controls.Add(this.CurrencySearch);
this.TbMoreOptions.Controls.Add(this.category2Label);
this.TbMoreOptions.Controls.Add(this.ReferenceSearch);
this.TbMoreOptions.Controls.Add(this.category1Label);
this.TbMoreOptions.Controls.Add(this.CostCentreSearch);
// 
// TbMoreOptions.CustomColors
// 
this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.White;
this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
// Expand and IsExpand are set as a pair, both true here; GrOthers gets the same pair, both false.
this.TbMoreOptions.Expand = true;
this.TbMoreOptions.IsExpand = true;
// The 438-pixel height leaves room below the lowest child: CustomerSearch sits at y 317 and is 21
// high, ending at 338, so 100 pixels remain.
this.TbMoreOptions.Size = new System.Drawing.Size(286, 438);
// The same SlotHolderV.Apply call with true and SlotHolderV.Visible is made for TbConditions
// further on.
SlotHolderV.Apply(this.TbMoreOptions, true, SlotHolderV.Visible);
// 
// OptionsGroup
// 
this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
this.OptionsGroup.Size = new System.Drawing.Size(852, 629);
// 
// TbConditions.CustomColors
// 
this.TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.White;
this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
// TbConditions shares TbMoreOptions' 286-pixel width but is 280 high instead of 438.
this.TbConditions.Size = new System.Drawing.Size(286, 280);
SlotHolderV.Apply(this.TbConditions, true, SlotHolderV.Visible);
// 
// ChkPrintOptions
// 
this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
// 
// GrOthers.CustomColors
// 
this.GrOthers.CustomColors.BackColor = System.Drawing.Color.White;
this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.White;
this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.White;
this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.White;
this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.White;
this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.White;
this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.White;
// 
// GrOthers
// 
this.GrOthers.Expand = false;
// Both expand flags are false for GrOthers, the opposite of TbMoreOptions' pair.
this.GrOthers.IsExpand = false;
// 
// GrpCustomize
// 
this.GrpCustomize.Size = new System.Drawing.Size(848, 607);
// 
// Preview
// 
this.Preview.Location = new System.Drawing.Point(4, 159);
// Preview at (4, 159), 844 by 619, spans x 4 to 848 and y 159 to 778 inside the 852 by 780 client
// area. That leaves a 4-pixel margin left and right and 2 pixels below. GrpCustomize and
// GrExlExport share the 848 width but get no location here.
this.Preview.Size = new System.Drawing.Size(844, 619);
// 
// GrExlExport
// 
this.GrExlExport.Size = new System.Drawing.Size(848, 623);
// 
// ProjectSearch
// 
this.ProjectSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
// ClearOnNew is false for ProjectSearch, BranchSearch and AccountSearch and true for every other
// search box in this method.
this.ProjectSearch.ClearOnNew = false;
// Every one of the eleven search boxes here gets CustomSecurityFilter.NeedToSet.
this.ProjectSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.ProjectSearch.DefaultValue = "";
// The four TbConsts search boxes set an 8.5-point regular font whose face name comes from one
// shared string-table entry, with character set 0. The boxes in TbMoreOptions set no Font here.
this.ProjectSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
// CommandHolder.Apply is called with the control, a value and a selector (Id, KeyTip or
// LabelText). Each of the twenty controls in this method gets an Id this way.
CommandHolder.Apply(this.ProjectSearch, StringTable.StringTable.GetString2(809284), CommandHolder.Id);
this.ProjectSearch.IsNeeded = false;
this.ProjectSearch.IsUnique = false;
// ProjectSearch and BranchSearch read their KeyTip from one shared entry and their LabelText from
// the entry they also use for Word. The other search boxes pass an empty KeyTip and set no
// LabelText.
CommandHolder.Apply(this.ProjectSearch, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
CommandHolder.Apply(this.ProjectSearch, StringTable.StringTable.GetString2(36596), CommandHolder.LabelText);
this.ProjectSearch.Location = new System.Drawing.Point(10, 164);
// The Top, Left and Right anchor stretches the box as TbConsts widens, and MaximumSize caps that
// stretch at 232 pixels. BranchSearch and AccountSearch use the same pair; LevelSearch has the
// anchor but no cap.
this.ProjectSearch.MaximumSize = new System.Drawing.Size(232, 21);
this.ProjectSearch.MaxLength = 256;
this.ProjectSearch.Name = StringTable.StringTable.GetString2(48308);
// ProjectSearch and BranchSearch are the only two search boxes here with no paired label.
this.ProjectSearch.RelatedLabel = null;
// ProjectSearch, BranchSearch and AccountSearch take SaveInField from one shared string-table
// entry, and LevelSearch from another. The five Category boxes leave it empty, while agentSearch
// and balanceSearch use the literals AgentCode and DynamicAccountNo.
this.ProjectSearch.SaveInField = StringTable.StringTable.GetString2(30210);
this.ProjectSearch.SearchAutoType = ICardType.ProjectsAllWithMain;
this.ProjectSearch.SearchCondition = "";
this.ProjectSearch.Size = new System.Drawing.Size(222, 21);
// The TbConsts tab order runs LevelSearch 33, AccountSearch 34, BranchSearch 35, ProjectSearch 36,
// which matches their top-to-bottom y positions of 52, 94, 129 and 164.
this.ProjectSearch.TabIndex = 36;
// Every search box takes its Text from the same string-table entry; Value and ValueEquation are
// then set to empty.
this.ProjectSearch.Text = StringTable.StringTable.GetString2(8186);
// A TextEditorWidth of 216 is 6 pixels less than the 222-pixel box. The TbMoreOptions boxes use
// 199 against 205, which keeps the same 6-pixel gap, so a width change means changing both
// numbers.
GammaFourStateHolder.Apply(this.ProjectSearch, 216, GammaFourStateHolder.TextEditorWidth);
this.ProjectSearch.Value = "";
this.ProjectSearch.ValueEquation = "";
this.ProjectSearch.Word = StringTable.StringTable.GetString2(36596);
// 
// BranchSearch
// 
this.BranchSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.BranchSearch.ClearOnNew = false;
this.BranchSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.BranchSearch.DefaultValue = "";
this.BranchSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
CommandHolder.Apply(this.BranchSearch, StringTable.StringTable.GetString2(809360), CommandHolder.Id);
this.BranchSearch.IsNeeded = false;
this.BranchSearch.IsUnique = false;
CommandHolder.Apply(this.BranchSearch, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
CommandHolder.Apply(this.BranchSearch, StringTable.StringTable.GetString2(36484), CommandHolder.LabelText);
// BranchSearch sits 35 pixels above ProjectSearch (129 against 164), the same spacing
// AccountSearch at 94 keeps to BranchSearch.
this.BranchSearch.Location = new System.Drawing.Point(10, 129);
this.BranchSearch.MaximumSize = new System.Drawing.Size(232, 21);
this.BranchSearch.MaxLength = 256;
this.BranchSearch.Name = StringTable.StringTable.GetString2(48210);
this.BranchSearch.RelatedLabel = null;
this.BranchSearch.SaveInField = StringTable.StringTable.GetString2(30210);
this.BranchSearch.SearchAutoType = ICardType.BranchesAllWithMain;
this.BranchSearch.SearchCondition = "";
this.BranchSearch.Size = new System.Drawing.Size(222, 21);
this.BranchSearch.TabIndex = 35;
this.BranchSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.BranchSearch, 216, GammaFourStateHolder.TextEditorWidth);
this.BranchSearch.Value = "";
this.BranchSearch.ValueEquation = "";
this.BranchSearch.Word = StringTable.StringTable.GetString2(36484);
// 
// AccountSearch
// 
this.AccountSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.AccountSearch.ClearOnNew = false;
this.AccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.AccountSearch.DefaultValue = "";
this.AccountSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
CommandHolder.Apply(this.AccountSearch, StringTable.StringTable.GetString2(809436), CommandHolder.Id);
this.AccountSearch.IsNeeded = false;
this.AccountSearch.IsUnique = false;
CommandHolder.Apply(this.AccountSearch, "", CommandHolder.KeyTip);
this.AccountSearch.Location = new System.Drawing.Point(10, 94);
this.AccountSearch.MaximumSize = new System.Drawing.Size(232, 21);
this.AccountSearch.MaxLength = 256;
this.AccountSearch.Name = StringTable.StringTable.GetString2(236400);
// What AccountSearch looks up is set by its SearchAutoType, CostCentersAllWithMain, and the label
// it is paired with is costCenterLabel.
this.AccountSearch.RelatedLabel = this.costCenterLabel;
this.AccountSearch.SaveInField = StringTable.StringTable.GetString2(30210);
this.AccountSearch.SearchAutoType = ICardType.CostCentersAllWithMain;
this.AccountSearch.SearchCondition = "";
this.AccountSearch.Size = new System.Drawing.Size(222, 21);
this.AccountSearch.TabIndex = 34;
this.AccountSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.AccountSearch, 216, GammaFourStateHolder.TextEditorWidth);
this.AccountSearch.Value = "";
this.AccountSearch.ValueEquation = "";
// Word is empty for AccountSearch, LevelSearch and every TbMoreOptions search box; only
// ProjectSearch and BranchSearch get one.
this.AccountSearch.Word = "";
// 
// costCenterLabel
// 
CommandHolder.Apply(this.costCenterLabel, StringTable.StringTable.GetString2(809512), CommandHolder.Id);
// costCenterLabel at y 75 sits 19 pixels above AccountSearch at 94, the same gap accountLabel at
// 33 keeps to LevelSearch at 52. Labels start at x 7, and the boxes start at x 10.
this.costCenterLabel.Location = new System.Drawing.Point(7, 75);
this.costCenterLabel.Name = StringTable.StringTable.GetString2(44392);
this.costCenterLabel.Size = new System.Drawing.Size(261, 17);
this.costCenterLabel.TabIndex = 37;
this.costCenterLabel.Text = StringTable.StringTable.GetString2(32698);
// MiddleLeft alignment is set only on the two TbConsts labels; the TbMoreOptions labels set no
// TextAlign here.
this.costCenterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
// Every label in this method takes Text and Word from the same string-table entry.
this.costCenterLabel.Word = StringTable.StringTable.GetString2(32698);
// 
// accountLabel
// 
CommandHolder.Apply(this.accountLabel, StringTable.StringTable.GetString2(809588), CommandHolder.Id);
this.accountLabel.Location = new System.Drawing.Point(7, 33);
this.accountLabel.Name = StringTable.StringTable.GetString2(60694);
this.accountLabel.Size = new System.Drawing.Size(261, 17);
this.accountLabel.TabIndex = 38;
this.accountLabel.Text = StringTable.StringTable.GetString2(12554);
this.accountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
this.accountLabel.Word = StringTable.StringTable.GetString2(12554);
// 
// LevelSearch
// 
this.LevelSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
this.LevelSearch.ClearOnNew = true;
this.LevelSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.LevelSearch.DefaultValue = "";
this.LevelSearch.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
CommandHolder.Apply(this.LevelSearch, StringTable.StringTable.GetString2(809664), CommandHolder.Id);
// LevelSearch is the only search box marked IsNeeded, and the form also makes it AutoDateControl
// at the end.
this.LevelSearch.IsNeeded = true;
this.LevelSearch.IsUnique = false;
CommandHolder.Apply(this.LevelSearch, "", CommandHolder.KeyTip);
this.LevelSearch.Location = new System.Drawing.Point(10, 52);
// Unlike the other three TbConsts boxes, LevelSearch gets no MaximumSize, so its anchor can widen
// it beyond 232 pixels.
this.LevelSearch.MaxLength = 256;
this.LevelSearch.Name = StringTable.StringTable.GetString2(89806);
this.LevelSearch.RelatedLabel = this.accountLabel;
this.LevelSearch.SaveInField = StringTable.StringTable.GetString2(32436);
// LevelSearch searches AllAccounts cards and is paired with accountLabel.
this.LevelSearch.SearchAutoType = ICardType.AllAccounts;
this.LevelSearch.SearchCondition = "";
this.LevelSearch.Size = new System.Drawing.Size(222, 21);
this.LevelSearch.TabIndex = 33;
this.LevelSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.LevelSearch, 216, GammaFourStateHolder.TextEditorWidth);
this.LevelSearch.Value = "";
this.LevelSearch.ValueEquation = "";
this.LevelSearch.Word = "";
// 
// agentLabel
// 
CommandHolder.Apply(this.agentLabel, StringTable.StringTable.GetString2(809740), CommandHolder.Id);
// TbMoreOptions labels sit at x 11 and their boxes at x 38, an indent of 27 pixels. The labels are
// 207 wide and the boxes 205.
this.agentLabel.Location = new System.Drawing.Point(11, 33);
this.agentLabel.Name = StringTable.StringTable.GetString2(55820);
this.agentLabel.Size = new System.Drawing.Size(207, 17);
this.agentLabel.TabIndex = 27;
this.agentLabel.Text = StringTable.StringTable.GetString2(33522);
this.agentLabel.Word = StringTable.StringTable.GetString2(33522);
// 
// agentSearch
// 
this.agentSearch.ClearOnNew = true;
this.agentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.agentSearch.DefaultValue = "";
CommandHolder.Apply(this.agentSearch, StringTable.StringTable.GetString2(809816), CommandHolder.Id);
this.agentSearch.IsNeeded = false;
this.agentSearch.IsUnique = false;
CommandHolder.Apply(this.agentSearch, "", CommandHolder.KeyTip);
// Each TbMoreOptions box sits 20 pixels below its label, and the next label sits 24 pixels below
// that box. For example: agent 33/53, balance 77/97, category1 121/141, through category5 297/317.
this.agentSearch.Location = new System.Drawing.Point(38, 53);
this.agentSearch.MaxLength = 256;
this.agentSearch.Name = StringTable.StringTable.GetString2(33536);
this.agentSearch.RelatedLabel = this.agentLabel;
this.agentSearch.SaveInField = "AgentCode";
this.agentSearch.SearchAutoType = ICardType.AgentsCards;
this.agentSearch.SearchCondition = "";
this.agentSearch.Size = new System.Drawing.Size(205, 21);
// agentSearch has TabIndex 26, higher than every other box in this panel (14 to 22), so tabbing
// reaches it last even though it is placed at the top.
this.agentSearch.TabIndex = 26;
this.agentSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.agentSearch, 199, GammaFourStateHolder.TextEditorWidth);
this.agentSearch.Value = "";
this.agentSearch.ValueEquation = "";
this.agentSearch.Word = "";
// 
// balanceLabel
// 
CommandHolder.Apply(this.balanceLabel, StringTable.StringTable.GetString2(809892), CommandHolder.Id);
this.balanceLabel.Location = new System.Drawing.Point(11, 77);
this.balanceLabel.Name = StringTable.StringTable.GetString2(57458);
this.balanceLabel.Size = new System.Drawing.Size(207, 17);
this.balanceLabel.TabIndex = 25;
this.balanceLabel.Text = StringTable.StringTable.GetString2(570714);
this.balanceLabel.Word = StringTable.StringTable.GetString2(570714);
// 
// balanceSearch
// 
this.balanceSearch.ClearOnNew = true;
this.balanceSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.balanceSearch.DefaultValue = "";
CommandHolder.Apply(this.balanceSearch, StringTable.StringTable.GetString2(809968), CommandHolder.Id);
this.balanceSearch.IsNeeded = false;
this.balanceSearch.IsUnique = false;
CommandHolder.Apply(this.balanceSearch, "", CommandHolder.KeyTip);
// balanceSearch follows the same 20/24-pixel rhythm, at 97 under its label at 77.
this.balanceSearch.Location = new System.Drawing.Point(38, 97);
this.balanceSearch.MaxLength = 256;
this.balanceSearch.Name = StringTable.StringTable.GetString2(810044);
this.balanceSearch.RelatedLabel = this.balanceLabel;
this.balanceSearch.SaveInField = "DynamicAccountNo";
// balanceSearch searches DynamicAccounts cards and saves into the literal field DynamicAccountNo.
this.balanceSearch.SearchAutoType = ICardType.DynamicAccounts;
this.balanceSearch.SearchCondition = "";
this.balanceSearch.Size = new System.Drawing.Size(205, 21);
// TabIndex 14 makes balanceSearch the first stop among the TbMoreOptions boxes.
this.balanceSearch.TabIndex = 14;
this.balanceSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.balanceSearch, 199, GammaFourStateHolder.TextEditorWidth);
this.balanceSearch.Value = "";
this.balanceSearch.ValueEquation = "";
this.balanceSearch.Word = "";
// balanceSearch is the only control whose ValueChanged event is subscribed in this method, to
// OnAccountChanged.
this.balanceSearch.ValueChanged += new System.EventHandler(this.OnAccountChanged);
// 
// category5Label
// 
CommandHolder.Apply(this.category5Label, StringTable.StringTable.GetString2(810064), CommandHolder.Id);
this.category5Label.Location = new System.Drawing.Point(11, 297);
this.category5Label.Name = StringTable.StringTable.GetString2(57212);
this.category5Label.Size = new System.Drawing.Size(207, 17);
this.category5Label.TabIndex = 24;
this.category5Label.Text = StringTable.StringTable.GetString2(303286);
this.category5Label.Word = StringTable.StringTable.GetString2(303286);
// 
// CustomerSearch
// 
this.CustomerSearch.ClearOnNew = true;
this.CustomerSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.CustomerSearch.DefaultValue = "";
CommandHolder.Apply(this.CustomerSearch, StringTable.StringTable.GetString2(810140), CommandHolder.Id);
this.CustomerSearch.IsNeeded = false;
this.CustomerSearch.IsUnique = false;
CommandHolder.Apply(this.CustomerSearch, "", CommandHolder.KeyTip);
this.CustomerSearch.Location = new System.Drawing.Point(38, 317);
this.CustomerSearch.MaxLength = 256;
this.CustomerSearch.Name = StringTable.StringTable.GetString2(782312);
// CustomerSearch is paired with category5Label, the lowest label in the panel.
this.CustomerSearch.RelatedLabel = this.category5Label;
this.CustomerSearch.SaveInField = "";
// All five Category boxes share ICardType.Category and an empty SaveInField. They differ only in
// label, position, tab index, Id and Name.
this.CustomerSearch.SearchAutoType = ICardType.Category;
this.CustomerSearch.SearchCondition = "";
this.CustomerSearch.Size = new System.Drawing.Size(205, 21);
// The Category boxes take tab stops 15, 17, 18, 20 and 22 from top to bottom, with CustomerSearch
// last.
this.CustomerSearch.TabIndex = 22;
this.CustomerSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.CustomerSearch, 199, GammaFourStateHolder.TextEditorWidth);
this.CustomerSearch.Value = "";
this.CustomerSearch.ValueEquation = "";
this.CustomerSearch.Word = "";
// 
// category4Label
// 
CommandHolder.Apply(this.category4Label, StringTable.StringTable.GetString2(810216), CommandHolder.Id);
this.category4Label.Location = new System.Drawing.Point(11, 253);
this.category4Label.Name = StringTable.StringTable.GetString2(56976);
this.category4Label.Size = new System.Drawing.Size(207, 17);
this.category4Label.TabIndex = 23;
this.category4Label.Text = StringTable.StringTable.GetString2(303206);
this.category4Label.Word = StringTable.StringTable.GetString2(303206);
// 
// SupplierSearch
// 
this.SupplierSearch.ClearOnNew = true;
this.SupplierSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.SupplierSearch.DefaultValue = "";
CommandHolder.Apply(this.SupplierSearch, StringTable.StringTable.GetString2(810292), CommandHolder.Id);
this.SupplierSearch.IsNeeded = false;
this.SupplierSearch.IsUnique = false;
CommandHolder.Apply(this.SupplierSearch, "", CommandHolder.KeyTip);
this.SupplierSearch.Location = new System.Drawing.Point(38, 273);
this.SupplierSearch.MaxLength = 256;
this.SupplierSearch.Name = StringTable.StringTable.GetString2(782140);
// SupplierSearch is paired with category4Label at y 253.
this.SupplierSearch.RelatedLabel = this.category4Label;
this.SupplierSearch.SaveInField = "";
this.SupplierSearch.SearchAutoType = ICardType.Category;
this.SupplierSearch.SearchCondition = "";
this.SupplierSearch.Size = new System.Drawing.Size(205, 21);
this.SupplierSearch.TabIndex = 20;
this.SupplierSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.SupplierSearch, 199, GammaFourStateHolder.TextEditorWidth);
this.SupplierSearch.Value = "";
this.SupplierSearch.ValueEquation = "";
this.SupplierSearch.Word = "";
// 
// category3Label
// 
CommandHolder.Apply(this.category3Label, StringTable.StringTable.GetString2(810368), CommandHolder.Id);
this.category3Label.Location = new System.Drawing.Point(11, 209);
this.category3Label.Name = StringTable.StringTable.GetString2(54484);
this.category3Label.Size = new System.Drawing.Size(207, 17);
this.category3Label.TabIndex = 21;
this.category3Label.Text = StringTable.StringTable.GetString2(303126);
this.category3Label.Word = StringTable.StringTable.GetString2(303126);
// 
// CurrencySearch
// 
this.CurrencySearch.ClearOnNew = true;
this.CurrencySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.CurrencySearch.DefaultValue = "";
CommandHolder.Apply(this.CurrencySearch, StringTable.StringTable.GetString2(810444), CommandHolder.Id);
this.CurrencySearch.IsNeeded = false;
this.CurrencySearch.IsUnique = false;
CommandHolder.Apply(this.CurrencySearch, "", CommandHolder.KeyTip);
this.CurrencySearch.Location = new System.Drawing.Point(38, 229);
this.CurrencySearch.MaxLength = 256;
this.CurrencySearch.Name = StringTable.StringTable.GetString2(781968);
// CurrencySearch is paired with category3Label at y 209.
this.CurrencySearch.RelatedLabel = this.category3Label;
this.CurrencySearch.SaveInField = "";
this.CurrencySearch.SearchAutoType = ICardType.Category;
this.CurrencySearch.SearchCondition = "";
this.CurrencySearch.Size = new System.Drawing.Size(205, 21);
this.CurrencySearch.TabIndex = 18;
this.CurrencySearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.CurrencySearch, 199, GammaFourStateHolder.TextEditorWidth);
this.CurrencySearch.Value = "";
this.CurrencySearch.ValueEquation = "";
this.CurrencySearch.Word = "";
// 
// category2Label
// 
CommandHolder.Apply(this.category2Label, StringTable.StringTable.GetString2(810520), CommandHolder.Id);
this.category2Label.Location = new System.Drawing.Point(11, 165);
this.category2Label.Name = StringTable.StringTable.GetString2(55036);
this.category2Label.Size = new System.Drawing.Size(207, 17);
this.category2Label.TabIndex = 19;
this.category2Label.Text = StringTable.StringTable.GetString2(303046);
this.category2Label.Word = StringTable.StringTable.GetString2(303046);
// 
// ReferenceSearch
// 
this.ReferenceSearch.ClearOnNew = true;
this.ReferenceSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.ReferenceSearch.DefaultValue = "";
CommandHolder.Apply(this.ReferenceSearch, StringTable.StringTable.GetString2(810596), CommandHolder.Id);
this.ReferenceSearch.IsNeeded = false;
this.ReferenceSearch.IsUnique = false;
CommandHolder.Apply(this.ReferenceSearch, "", CommandHolder.KeyTip);
this.ReferenceSearch.Location = new System.Drawing.Point(38, 185);
this.ReferenceSearch.MaxLength = 256;
this.ReferenceSearch.Name = StringTable.StringTable.GetString2(781796);
// ReferenceSearch is paired with category2Label at y 165.
this.ReferenceSearch.RelatedLabel = this.category2Label;
this.ReferenceSearch.SaveInField = "";
this.ReferenceSearch.SearchAutoType = ICardType.Category;
this.ReferenceSearch.SearchCondition = "";
this.ReferenceSearch.Size = new System.Drawing.Size(205, 21);
this.ReferenceSearch.TabIndex = 17;
this.ReferenceSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.ReferenceSearch, 199, GammaFourStateHolder.TextEditorWidth);
this.ReferenceSearch.Value = "";
this.ReferenceSearch.ValueEquation = "";
this.ReferenceSearch.Word = "";
// 
// category1Label
// 
CommandHolder.Apply(this.category1Label, StringTable.StringTable.GetString2(810672), CommandHolder.Id);
this.category1Label.Location = new System.Drawing.Point(11, 121);
this.category1Label.Name = StringTable.StringTable.GetString2(54748);
this.category1Label.Size = new System.Drawing.Size(207, 17);
this.category1Label.TabIndex = 16;
this.category1Label.Text = StringTable.StringTable.GetString2(302998);
this.category1Label.Word = StringTable.StringTable.GetString2(302998);
// 
// CostCentreSearch
// 
this.CostCentreSearch.ClearOnNew = true;
this.CostCentreSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
this.CostCentreSearch.DefaultValue = "";
CommandHolder.Apply(this.CostCentreSearch, StringTable.StringTable.GetString2(810748), CommandHolder.Id);
this.CostCentreSearch.IsNeeded = false;
this.CostCentreSearch.IsUnique = false;
CommandHolder.Apply(this.CostCentreSearch, "", CommandHolder.KeyTip);
this.CostCentreSearch.Location = new System.Drawing.Point(38, 141);
this.CostCentreSearch.MaxLength = 256;
this.CostCentreSearch.Name = StringTable.StringTable.GetString2(781548);
// CostCentreSearch is paired with category1Label at y 121, the highest of the five Category pairs.
this.CostCentreSearch.RelatedLabel = this.category1Label;
this.CostCentreSearch.SaveInField = "";
this.CostCentreSearch.SearchAutoType = ICardType.Category;
this.CostCentreSearch.SearchCondition = "";
this.CostCentreSearch.Size = new System.Drawing.Size(205, 21);
this.CostCentreSearch.TabIndex = 15;
this.CostCentreSearch.Text = StringTable.StringTable.GetString2(8186);
GammaFourStateHolder.Apply(this.CostCentreSearch, 199, GammaFourStateHolder.TextEditorWidth);
this.CostCentreSearch.Value = "";
this.CostCentreSearch.ValueEquation = "";
this.CostCentreSearch.Word = "";
// 
// TotalsGeneralLedger
// 
this.AutoDateControl = this.LevelSearch;
// With Font scaling, WinForms compares the runtime font's average character size to 6 by 13 and
// rescales every size and location set here by that ratio. For example, a font measuring 7 by 15
// would widen the 852-pixel client to about 852 × 7 / 6 = 994.
this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
this.CheckFilterd = true;
// The 852 by 780 client area matches TbReport's 852 width and OptionsGroup's bottom edge at 151 +
// 629 = 780.
this.ClientSize = new System.Drawing.Size(852, 780);
// DataSourceField is the literal SourceType, while DateField comes from a string-table entry.
this.DataSourceField = "SourceType";
this.DateField = StringTable.StringTable.GetString2(12650);
this.Name = StringTable.StringTable.GetString2(569716);
// ShowStartFromCombo and the five View flags are all set true here.
this.ShowStartFromCombo = true;
this.Text = StringTable.StringTable.GetString2(569716);
this.ViewConstsTab = true;
this.ViewFieldsTab = true;
this.ViewMainConstsTab = true;
this.ViewOptionsTab = true;
this.ViewRefreshButton = true;
// Word comes from a different string-table entry than Name and Text, which share one.
this.Word = StringTable.StringTable.GetString2(569662);
// These subscriptions use +=, so each run of BuildLayout adds one more handler to each event.
this.FormReady += new System.EventHandler(this.OnLoadAddRpButton);
// ReportWillBeLoad uses a CancelEventHandler, so OnGridOpening receives CancelEventArgs and can
// set Cancel.
this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.OnGridOpening);
// SetupColumns is attached to BeforePrepare.
this.BeforePrepare += new System.EventHandler(this.SetupColumns);
// Each call moves one inherited panel to the front. GrExlExport is moved last, so it ends up in
// front of Preview, GrpCustomize and OptionsGroup.
this.Controls.SetChildIndex(this.OptionsGroup, 0);
this.Controls.SetChildIndex(this.GrpCustomize, 0);
this.Controls.SetChildIndex(this.Preview, 0);
this.Controls.SetChildIndex(this.GrExlExport, 0);
// The panels resume before the form. ResumeLayout(false) lifts the suspension without laying out,
// and PerformLayout then positions each panel's children at once.
this.TbConsts.ResumeLayout(false);
this.TbConsts.PerformLayout();
((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
this.TbMoreOptions.ResumeLayout(false);
this.TbMoreOptions.PerformLayout();
// The form resumes last, with false, so its own layout is not forced here but runs on its next
// layout pass.
this.ResumeLayout(false);
    }

        #endregion
    }
}
