/*
 * Lays out the filter area of the POSReports form: two lookup boxes, a pair of numeric inputs and
 * another lookup box go into TbConsts, and a cost-center lookup with its label goes into
 * TbMoreOptions. InitializeControls first creates the seven new controls, then suspends layout and
 * opens initialization on the containers and numeric inputs. It then sets colors, sizes,
 * positions, lookup settings and tab order, and wires the FormReady and Load handlers. Last, it
 * closes initialization and resumes layout. Panels such as TbConsts, TbReport, OptionsGroup and
 * Preview are not created here, only restyled or resized, so they must already exist when this
 * method runs. Visible texts, names and lookup settings are read from StringTable.GetString2 by
 * numeric key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FastReport;
using ComponentFactory.Krypton.Toolkit;
using Dalratra.Controls;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    /// <summary>
    /// Class POSReports.
    /// Used for reporting aggregated data of Point Of Sales
    /// </summary>
    public partial class POSReports : FinalReport
    {
        /// <summary>
        /// A pair of numeric inputs stacked one above the other in TbConsts; each gets its label
        /// text, key tip and Word from string keys in InitializeControls.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrNumeric FromNumber;
        /// <summary>
        /// Second numeric input, placed 31 pixels below FromNumber and configured the same way,
        /// with its own keys.
        /// </summary>
        private Dalratra.Controls.EnterDataDalratra.XtrNumeric ToNumber;
        /// <summary>
        /// Caption shown above CostCenterSearch in TbMoreOptions.
        /// </summary>
        private Dalratra.Controls.Ribbon.ObdavoLabel CostCenterLabel;

        /// <summary>
        /// Every property call sits between the suspend/begin block at the top and the resume/end
        /// block at the bottom. To add a control, create it with the others, add it to a container,
        /// set its properties in the middle section, and pair BeginInit with EndInit if it is cast
        /// to ISupportInitialize like the numeric inputs.
        /// </summary>
        private void InitializeControls()
        {
            // All new controls are constructed before any Controls.Add or property call below,
            // because those calls dereference them and would throw a NullReferenceException on a
            // field that is still null.
            this.FirstSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.SecondSearch = new Dalratra.Controls.EnterData.EnterBySearch();
            this.FromNumber = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.ToNumber = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.ExtraSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CostCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CostCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            // Each SuspendLayout here has a matching ResumeLayout, and each BeginInit a matching
            // EndInit, at the end of the method. If one half is removed, that control's layout
            // stays suspended or its initialization is never closed.
            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.TbMoreOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.ExtraSearch);
            // Controls.Add appends to the end of the child list, so these five land in add order;
            // the SetChildIndex calls after the styling then reorder them.
            this.TbConsts.Controls.Add(this.ToNumber);
            this.TbConsts.Controls.Add(this.FromNumber);
            this.TbConsts.Controls.Add(this.SecondSearch);
            this.TbConsts.Controls.Add(this.FirstSearch);
            // The same palette is repeated for TbConsts, TbMoreOptions, TbConditions and GrOthers,
            // so a restyle has to change all four blocks to keep the groups matching.
            this.TbConsts.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            // The normal caption gradient runs from 252 through 248 to a resolved end color, while
            // the flat caption reverses the grays, 248 to 252.
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.CaptionGradientEndColor);
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            // Begin, middle and end get the same color here and in the selected set below, so
            // pressed captions are solid (153, 204, 255) and selected captions are solid (194,
            // 224, 255) rather than graded.
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConsts.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            // Expand and IsExpand are both set to the same value; here both are true, so the group
            // opens expanded, while GrOthers sets both to false.
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            // The width of 286 matches TbConditions. The lowest child, ExtraSearch, sits at y 340
            // and is 21 high, ending at 361, inside the 438 height.
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            // Each call moves its control to index 0, the front. Traced in order, FirstSearch,
            // SecondSearch, FromNumber, ToNumber and ExtraSearch end at indices 4, 3, 2, 1 and 0.
            // These five therefore sit in front of any children TbConsts already had.
            this.TbConsts.Controls.SetChildIndex(this.FirstSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.SecondSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.FromNumber, 0);
            this.TbConsts.Controls.SetChildIndex(this.ToNumber, 0);
            this.TbConsts.Controls.SetChildIndex(this.ExtraSearch, 0);
            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(868, 101);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.CostCenterLabel);
            // No SetChildIndex call follows for this group, so CostCenterLabel and
            // CostCenterSearch keep their add order.
            this.TbMoreOptions.Controls.Add(this.CostCenterSearch);
            // Same palette as TbConsts; see the note there before changing any value.
            this.TbMoreOptions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.CaptionGradientEndColor);
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbMoreOptions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            SlotHolderV.Apply(this.TbMoreOptions, true, SlotHolderV.Visible);
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            // The bottom edge of OptionsGroup is 151 + 629 = 780, exactly the client height set on the
            // form.
            this.OptionsGroup.Size = new System.Drawing.Size(868, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConditions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.CaptionGradientEndColor);
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConditions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            this.TbConditions.Size = new System.Drawing.Size(286, 287);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.PanelBack);
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.GrOthers.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.CaptionGradientEndColor);
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.GrOthers.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ActiveCaptionText);
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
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
            // Preview is inset 4 pixels on the left and top of the report area: 4 + 860 = 864 leaves 4
            // pixels on the right of the 868-wide client area, and 159 + 619 = 778 leaves 2 pixels
            // at the bottom.
            this.Preview.Size = new System.Drawing.Size(860, 619);
            // 
            // ChkFields
            // 
            this.ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // FirstSearch
            // 
            this.FirstSearch.AlwaysSearch = false;
            this.FirstSearch.AutoSave = true;
            this.FirstSearch.AutoSetButtonLeft = true;
            this.FirstSearch.ClearOnNew = true;
            this.FirstSearch.DefaultKey = "";
            CommandHolder.Apply(this.FirstSearch, StringTable.StringTable.GetString2(1191192), CommandHolder.Id);
            this.FirstSearch.IsNeeded = false;
            CommandHolder.Apply(this.FirstSearch, StringTable.StringTable.GetString2(31252), CommandHolder.KeyTip);
            this.FirstSearch.Location = new System.Drawing.Point(13, 41);
            this.FirstSearch.MaxLength = 256;
            this.FirstSearch.Name = StringTable.StringTable.GetString2(1191268);
            this.FirstSearch.OrderByColumn = StringTable.StringTable.GetString2(1191280);
            this.FirstSearch.RelatedLabel = null;
            // ReturnFields and SearchinFields are read from the same key, 1191314, so the control
            // searches the same fields it returns.
            this.FirstSearch.ReturnFields = StringTable.StringTable.GetString2(1191314);
            this.FirstSearch.SaveInField = "";
            this.FirstSearch.SearchFor = SearchControlType.Others;
            this.FirstSearch.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.FirstSearch.SearchinFields = StringTable.StringTable.GetString2(1191314);
            this.FirstSearch.SearchSource = StringTable.StringTable.GetString2(1191344);
            this.FirstSearch.Size = new System.Drawing.Size(206, 21);
            // Tab order runs down TbConsts from 31 for FirstSearch to 34 for ExtraSearch.
            this.FirstSearch.TabIndex = 31;
            // The value 162 passed here is 44 pixels less than the control's 206-pixel width.
            GammaFourStateHolder.Apply(this.FirstSearch, 162, GammaFourStateHolder.TextEditorWidth);
            this.FirstSearch.Value = "";
            this.FirstSearch.Word = StringTable.StringTable.GetString2(379398);
            // 
            // SecondSearch
            // 
            this.SecondSearch.AlwaysSearch = false;
            this.SecondSearch.AutoSave = true;
            this.SecondSearch.AutoSetButtonLeft = true;
            this.SecondSearch.ClearOnNew = true;
            this.SecondSearch.DefaultKey = "";
            CommandHolder.Apply(this.SecondSearch, StringTable.StringTable.GetString2(1191360), CommandHolder.Id);
            this.SecondSearch.IsNeeded = false;
            CommandHolder.Apply(this.SecondSearch, StringTable.StringTable.GetString2(31252), CommandHolder.KeyTip);
            // Rows start at y 41, 78, 113 and 144. With 21-pixel controls, this leaves gaps of 16,
            // 14 and 10 pixels.
            this.SecondSearch.Location = new System.Drawing.Point(13, 78);
            this.SecondSearch.MaxLength = 256;
            this.SecondSearch.Name = StringTable.StringTable.GetString2(1191436);
            this.SecondSearch.OrderByColumn = StringTable.StringTable.GetString2(1191280);
            this.SecondSearch.RelatedLabel = null;
            this.SecondSearch.ReturnFields = StringTable.StringTable.GetString2(1191314);
            this.SecondSearch.SaveInField = "";
            this.SecondSearch.SearchFor = SearchControlType.Others;
            this.SecondSearch.SearchIDField = StringTable.StringTable.GetString2(6330);
            this.SecondSearch.SearchinFields = StringTable.StringTable.GetString2(1191314);
            this.SecondSearch.SearchSource = StringTable.StringTable.GetString2(1191344);
            this.SecondSearch.Size = new System.Drawing.Size(206, 21);
            this.SecondSearch.TabIndex = 32;
            GammaFourStateHolder.Apply(this.SecondSearch, 162, GammaFourStateHolder.TextEditorWidth);
            this.SecondSearch.Value = "";
            this.SecondSearch.Word = StringTable.StringTable.GetString2(379268);
            // 
            // FromNumber
            // 
            FontStyleSetter.Apply(this.FromNumber, System.Drawing.FontStyle.Regular, FontStyleSetter.FontStyle);
            ChatRoom.Apply(this.FromNumber, null, ChatRoom.Archived);
            CommandHolder.Apply(this.FromNumber, StringTable.StringTable.GetString2(1191448), CommandHolder.Id);
            CommandHolder.Apply(this.FromNumber, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.FromNumber, StringTable.StringTable.GetString2(1191524), CommandHolder.LabelText);
            this.FromNumber.Location = new System.Drawing.Point(13, 113);
            this.FromNumber.Name = StringTable.StringTable.GetString2(1191550);
            this.FromNumber.Size = new System.Drawing.Size(188, 21);
            this.FromNumber.TabIndex = 33;
            // The value 165 passed here is 23 pixels less than the 188-pixel width, the same for
            // both numeric inputs.
            GammaFourStateHolder.Apply(this.FromNumber, 165, GammaFourStateHolder.TextEditorWidth);
            this.FromNumber.Word = StringTable.StringTable.GetString2(1191524);
            // 
            // ToNumber
            // 
            FontStyleSetter.Apply(this.ToNumber, System.Drawing.FontStyle.Regular, FontStyleSetter.FontStyle);
            ChatRoom.Apply(this.ToNumber, null, ChatRoom.Archived);
            CommandHolder.Apply(this.ToNumber, StringTable.StringTable.GetString2(1191568), CommandHolder.Id);
            CommandHolder.Apply(this.ToNumber, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.ToNumber, StringTable.StringTable.GetString2(1191644), CommandHolder.LabelText);
            // 144 = 113 + 31, which puts ToNumber 10 pixels below the 21-pixel FromNumber.
            this.ToNumber.Location = new System.Drawing.Point(13, 144);
            this.ToNumber.Name = StringTable.StringTable.GetString2(1191666);
            this.ToNumber.Size = new System.Drawing.Size(188, 21);
            this.ToNumber.TabIndex = 33;
            GammaFourStateHolder.Apply(this.ToNumber, 165, GammaFourStateHolder.TextEditorWidth);
            this.ToNumber.Word = StringTable.StringTable.GetString2(1191644);
            // 
            // ExtraSearch
            // 
            this.ExtraSearch.ClearOnNew = true;
            this.ExtraSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.ExtraSearch.DefaultValue = "";
            CommandHolder.Apply(this.ExtraSearch, StringTable.StringTable.GetString2(1191684), CommandHolder.Id);
            this.ExtraSearch.IsNeeded = false;
            this.ExtraSearch.IsUnique = false;
            CommandHolder.Apply(this.ExtraSearch, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            // LabelText and Word share key 300768.
            CommandHolder.Apply(this.ExtraSearch, StringTable.StringTable.GetString2(300768), CommandHolder.LabelText);
            this.ExtraSearch.Location = new System.Drawing.Point(8, 340);
            this.ExtraSearch.MaxLength = 256;
            this.ExtraSearch.Name = StringTable.StringTable.GetString2(1191760);
            this.ExtraSearch.RelatedLabel = null;
            this.ExtraSearch.SaveInField = "";
            this.ExtraSearch.SearchAutoType = ICardType.None;
            this.ExtraSearch.SearchCondition = "";
            this.ExtraSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.ExtraSearch.Size = new System.Drawing.Size(217, 21);
            this.ExtraSearch.TabIndex = 34;
            // Text uses key 8186, the same as CostCenterSearch.
            this.ExtraSearch.Text = StringTable.StringTable.GetString2(8186);
            // The value 126 is 91 pixels less than the 217-pixel width.
            GammaFourStateHolder.Apply(this.ExtraSearch, 126, GammaFourStateHolder.TextEditorWidth);
            this.ExtraSearch.Value = "";
            this.ExtraSearch.ValueEquation = "";
            this.ExtraSearch.Word = StringTable.StringTable.GetString2(300768);
            // 
            // CostCenterSearch
            // 
            this.CostCenterSearch.ClearOnNew = true;
            this.CostCenterSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.CostCenterSearch.DefaultValue = "";
            CommandHolder.Apply(this.CostCenterSearch, StringTable.StringTable.GetString2(1191776), CommandHolder.Id);
            this.CostCenterSearch.IsNeeded = false;
            this.CostCenterSearch.IsUnique = false;
            CommandHolder.Apply(this.CostCenterSearch, "", CommandHolder.KeyTip);
            // The label above sits at y 37 and is 20 high, ending at 57, so this box at y 60
            // starts 3 pixels below it.
            this.CostCenterSearch.Location = new System.Drawing.Point(16, 60);
            this.CostCenterSearch.MaxLength = 256;
            this.CostCenterSearch.Name = StringTable.StringTable.GetString2(32724);
            this.CostCenterSearch.RelatedLabel = null;
            this.CostCenterSearch.SaveInField = "";
            this.CostCenterSearch.SearchAutoType = ICardType.CostCenters;
            this.CostCenterSearch.SearchCondition = "";
            this.CostCenterSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.CostCenterSearch.Size = new System.Drawing.Size(229, 21);
            this.CostCenterSearch.TabIndex = 0;
            this.CostCenterSearch.Text = StringTable.StringTable.GetString2(8186);
            // The value 112 is 117 pixels less than the 229-pixel width.
            GammaFourStateHolder.Apply(this.CostCenterSearch, 112, GammaFourStateHolder.TextEditorWidth);
            this.CostCenterSearch.Value = "";
            this.CostCenterSearch.ValueEquation = "";
            this.CostCenterSearch.Word = "";
            // 
            // CostCenterLabel
            // 
            SlotHolderV.Apply(this.CostCenterLabel, false, SlotHolderV.AutoSize);
            // Text and Word below read the same key, 32698.
            CommandHolder.Apply(this.CostCenterLabel, StringTable.StringTable.GetString2(1191852), CommandHolder.Id);
            this.CostCenterLabel.Location = new System.Drawing.Point(11, 37);
            this.CostCenterLabel.Name = StringTable.StringTable.GetString2(3590);
            this.CostCenterLabel.Size = new System.Drawing.Size(166, 20);
            this.CostCenterLabel.TabIndex = 1;
            this.CostCenterLabel.Text = StringTable.StringTable.GetString2(32698);
            this.CostCenterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.CostCenterLabel.Word = StringTable.StringTable.GetString2(32698);
            // 
            // POSReports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The client area is sized to the panels below. OptionsGroup starts at y = 151 and is 629 high,
            // so 151 + 629 = 780, and its width of 868 matches TbReport. If this size changes,
            // those panels need to change with it.
            this.ClientSize = new System.Drawing.Size(868, 780);
            this.DataSourceField = StringTable.StringTable.GetString2(380092);
            this.LoadEnteries = false;
            // Name and Text are both read from key 1191928.
            this.Name = StringTable.StringTable.GetString2(1191928);
            this.Text = StringTable.StringTable.GetString2(1191928);
            // Each of the five view flags is set to true.
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            // OnReportLoad2 runs when FormReady is raised, and OnExpandClicked is attached to
            // Load, which the form raises before it is first shown.
            this.FormReady += new System.EventHandler(this.OnReportLoad2);
            this.Load += new System.EventHandler(this.OnExpandClicked);
            // Same pattern for the form: each call brings its control to the front, so OptionsGroup, set
            // last, ends at index 0 and is drawn above Preview, GrExlExport and GrpCustomize where they
            // overlap.
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            // Resuming with false and then calling PerformLayout runs exactly one layout pass for
            // TbConsts, now that all its children and sizes are in place.
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FromNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ToNumber)).EndInit();
            // The form resumes last and without forcing a pass; its own layout runs on the next
            // layout event, such as when it is shown.
            this.ResumeLayout(false);
        }
    }
}
