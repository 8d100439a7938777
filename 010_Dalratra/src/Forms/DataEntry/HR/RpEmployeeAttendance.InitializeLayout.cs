/*
 * Builds the form's extra inputs and finishes the layout of panels inherited from the base report
 * form. It creates an employee label and search box and a setting label and combo box, adds them
 * to the TbConsts panel, and sets their positions, tab order and lookup settings. It gives four
 * inherited panels the same color palette, resizes inherited areas to fit a client area of 868 by
 * 780, and sets the form's feature flags. It also attaches handlers to form and panel events. All
 * of this runs inside suspended layout, so the panels and the form are laid out only at the end.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Forms.DataEntry.HR
{
    public partial class RpEmployeeAttendance : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Builds the whole control tree in one pass. Every statement assigns settings or adds
        /// controls, and nothing here reads user data, so each call repeats the same setup.
        /// </summary>
        private void InitializeLayout()
        {
            // The four controls must exist before the panel can take them as children. Their
            // fields are only usable after this method has run.
            this.LblEmployee = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.SrhEmployee = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CmbSetting = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.LblSetting = new Dalratra.Controls.Ribbon.ObdavoLabel();
            // Layout is suspended on both panels and the form before the many size and location
            // changes below, so no layout pass runs until the matching resume calls at the end.
            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.SuspendLayout();
            // The four controls are added after any children TbConsts already has from the base
            // form.
            this.TbConsts.Controls.Add(this.LblSetting);
            this.TbConsts.Controls.Add(this.CmbSetting);
            this.TbConsts.Controls.Add(this.LblEmployee);
            this.TbConsts.Controls.Add(this.SrhEmployee);
            // The same palette is repeated on TbConsts, TbMoreOptions, TbConditions and GrOthers.
            // A palette change has to be made in all four blocks, or the panels will no longer
            // match.
            this.TbConsts.CustomColors.BackColor = Color.White;
            this.TbConsts.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            // Color.Empty leaves the three checked-caption gradient stops unset, unlike the
            // caption states below that get explicit colors.
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = Color.Black;
            this.TbConsts.CustomColors.CaptionExpandIcon = Color.Black;
            this.TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = Color.White;
            this.TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = Color.Black;
            this.TbConsts.CustomColors.CaptionText = Color.Black;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = SystemColors.Control;
            // Expand and IsExpand are both set to true so that this panel starts open. GrOthers
            // sets both to false further down and starts closed.
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            // At 286 pixels wide, the panel holds the inputs placed at x = 14 with width 233,
            // whose right edges fall at 247.
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            // Only TbConsts has a handler on PanelExpanding. The other panels styled here get none
            // in this method.
            this.TbConsts.PanelExpanding += new System.EventHandler<BSE.Windows.Forms.XPanderStateChangeEventArgs>(this.OnExpanderStateChanged);
            // Each SetChildIndex call moves one control to index 0, the front of the z-order.
            // After the four calls, the order from the front is LblSetting, CmbSetting,
            // LblEmployee, SrhEmployee, followed by the panel's earlier children.
            this.TbConsts.Controls.SetChildIndex(this.SrhEmployee, 0);
            this.TbConsts.Controls.SetChildIndex(this.LblEmployee, 0);
            this.TbConsts.Controls.SetChildIndex(this.CmbSetting, 0);
            this.TbConsts.Controls.SetChildIndex(this.LblSetting, 0);
            // TbReport's width of 868 matches the form's client width set near the end.
            this.TbReport.Size = new System.Drawing.Size(868, 101);
            this.TbMoreOptions.CustomColors.BackColor = Color.White;
            this.TbMoreOptions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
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
            this.TbMoreOptions.CustomColors.InnerBorderColor = SystemColors.Control;
            // Starting at y = 151 with a height of 629, OptionsGroup ends at 780, which is exactly
            // the client height, so it fills the form down to the bottom edge.
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(868, 629);
            this.TbConditions.CustomColors.BackColor = Color.White;
            this.TbConditions.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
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
            this.TbConditions.CustomColors.InnerBorderColor = SystemColors.Control;
            // TbConditions keeps the inherited width of 286 used by TbConsts, and only its height
            // of 287 is given here.
            this.TbConditions.Size = new System.Drawing.Size(286, 287);
            this.GrOthers.CustomColors.BackColor = Color.White;
            this.GrOthers.CustomColors.BorderColor = Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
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
            this.GrOthers.CustomColors.InnerBorderColor = SystemColors.Control;
            // GrOthers is the only panel here that starts collapsed. Both flags are set to false
            // together, mirroring the paired true settings on TbConsts.
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // GrpCustomize is 848 wide, 20 pixels narrower than the 868 client width.
            this.GrpCustomize.Size = new System.Drawing.Size(848, 504);
            // Preview spans x from 4 to 864 and y from 159 to 778 (4 + 860 and 159 + 619). That
            // leaves a 4-pixel margin on the right and 2 pixels at the bottom of the 868 by 780
            // client area.
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(860, 619);
            //
            // LblEmployee
            //
            CommandHolder.Apply(this.LblEmployee, StringTable.StringTable.GetString2(144512), CommandHolder.Id);
            // The label sits at y = 43 with a height of 13, ending at 56. The search box below
            // starts at 63, leaving a 7-pixel gap.
            this.LblEmployee.Location = new System.Drawing.Point(14, 43);
            this.LblEmployee.Name = StringTable.StringTable.GetString2(144588);
            this.LblEmployee.Size = new System.Drawing.Size(48, 13);
            this.LblEmployee.TabIndex = 39;
            // Text and Word are both taken from string 144612, so the label shows the same string
            // that is stored as its Word.
            this.LblEmployee.Text = StringTable.StringTable.GetString2(144612);
            this.LblEmployee.Word = StringTable.StringTable.GetString2(144612);
            //
            // SrhEmployee
            // 
            this.SrhEmployee.ClearOnNew = true;
            // The property name CostomFilter is used exactly as the control declares it. Renaming
            // it here alone would not compile.
            this.SrhEmployee.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.SrhEmployee.DefaultValue = "";
            CommandHolder.Apply(this.SrhEmployee, StringTable.StringTable.GetString2(144632), CommandHolder.Id);
            // IsNeeded is true for the employee search and false for CmbSetting, so only the
            // employee field is marked as needed.
            this.SrhEmployee.IsNeeded = true;
            this.SrhEmployee.IsUnique = false;
            // An empty string is passed with the KeyTip key. The Id call above instead passes a
            // looked-up string for the same control.
            CommandHolder.Apply(this.SrhEmployee, "", CommandHolder.KeyTip);
            this.SrhEmployee.Location = new System.Drawing.Point(14, 63);
            // MaxLength caps typed input at 256 characters.
            this.SrhEmployee.MaxLength = 256;
            this.SrhEmployee.Name = StringTable.StringTable.GetString2(144708);
            // RelatedLabel links the search box to LblEmployee.
            this.SrhEmployee.RelatedLabel = this.LblEmployee;
            this.SrhEmployee.SaveInField = "";
            // SearchAutoType is set to ICardType.AllAgents, and SearchCondition below comes from
            // string 112356. Both settings determine how the search is configured.
            this.SrhEmployee.SearchAutoType = ICardType.AllAgents;
            this.SrhEmployee.SearchCondition = StringTable.StringTable.GetString2(112356);
            this.SrhEmployee.Size = new System.Drawing.Size(233, 21);
            this.SrhEmployee.TabIndex = 38;
            // The visible text comes from string 8186, while DefaultValue, Value, ValueEquation
            // and Word are all set to empty strings below.
            this.SrhEmployee.Text = StringTable.StringTable.GetString2(8186);
            // The number 227 is passed with the TextEditorWidth key. The combo box uses 214 with
            // the same key, although both controls are 233 pixels wide.
            GammaFourStateHolder.Apply(this.SrhEmployee, 227, GammaFourStateHolder.TextEditorWidth);
            this.SrhEmployee.Value = "";
            this.SrhEmployee.ValueEquation = "";
            this.SrhEmployee.Word = "";
            //
            // CmbSetting
            //
            this.CmbSetting.ClearOnNew = false;
            this.CmbSetting.DataValue = "";
            // DefaultValue is null here, while the search box uses an empty string.
            this.CmbSetting.DefaultValue = null;
            this.CmbSetting.DisplayMemberIsTerm = false;
            // With DrawMode.Normal, the combo box items are drawn by the system rather than
            // through owner-draw events.
            this.CmbSetting.DrawMode = System.Windows.Forms.DrawMode.Normal;
            // DroppedDown, FormattingEnabled and Sorted are each applied as false through
            // ProductFields.Apply. Each call pairs the control with a value and a key.
            ProductFields.Apply(this.CmbSetting, false, ProductFields.DroppedDown);
            PrinterHolder.Apply(this.CmbSetting, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(this.CmbSetting, "", CommandHolder.FormatString);
            ProductFields.Apply(this.CmbSetting, false, ProductFields.FormattingEnabled);
            // The control's Id comes from string 144734 and its Name from 144810. Each control in
            // this method gets its Id, and in most cases its Name, from a looked-up string.
            CommandHolder.Apply(this.CmbSetting, StringTable.StringTable.GetString2(144734), CommandHolder.Id);
            this.CmbSetting.IsNeeded = false;
            // The label above sits at y = 99 with a height of 15, ending at 114. The combo box
            // starts at 117, three pixels lower.
            this.CmbSetting.Location = new System.Drawing.Point(14, 117);
            this.CmbSetting.Name = StringTable.StringTable.GetString2(144810);
            // OrderField comes from string 5704. SourceStatement and SearchCondition stay empty.
            this.CmbSetting.OrderField = StringTable.StringTable.GetString2(5704);
            this.CmbSetting.ReserveWord = "";
            this.CmbSetting.SaveInField = "";
            this.CmbSetting.SearchCondition = "";
            this.CmbSetting.Size = new System.Drawing.Size(233, 21);
            ProductFields.Apply(this.CmbSetting, false, ProductFields.Sorted);
            this.CmbSetting.SourceStatement = "";
            this.CmbSetting.TabIndex = 40;
            GammaFourStateHolder.Apply(this.CmbSetting, 214, GammaFourStateHolder.TextEditorWidth);
            // The value member is typed as String and the combo value is taken as Text.
            this.CmbSetting.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.CmbSetting.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.CmbSetting.Word = "";
            //
            // LblSetting
            //
            CommandHolder.Apply(this.LblSetting, StringTable.StringTable.GetString2(144832), CommandHolder.Id);
            this.LblSetting.Location = new System.Drawing.Point(14, 99);
            this.LblSetting.Name = StringTable.StringTable.GetString2(44392);
            this.LblSetting.Size = new System.Drawing.Size(65, 15);
            // The tab indexes run 38 for SrhEmployee, 39 for LblEmployee, 40 for CmbSetting and 41
            // for LblSetting. The search box therefore comes before the combo box in tab order.
            this.LblSetting.TabIndex = 41;
            this.LblSetting.Text = StringTable.StringTable.GetString2(144908);
            this.LblSetting.Word = StringTable.StringTable.GetString2(144908);
            //
            // RpEmployeeAttendance
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The 868 by 780 client size is the frame that the OptionsGroup, Preview and TbReport
            // numbers above are measured against.
            this.ClientSize = new System.Drawing.Size(868, 780);
            // LoadBills and LoadEnteries are both set to false, while all five View flags below
            // are set to true.
            this.LoadBills = false;
            this.LoadEnteries = false;
            // Name and Text share string 144928, while Word uses a different string, 144972.
            this.Name = StringTable.StringTable.GetString2(144928);
            this.Text = StringTable.StringTable.GetString2(144928);
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = StringTable.StringTable.GetString2(144972);
            // FormReady, Load and ReportWillBeLoad each get a handler here. ReportWillBeLoad takes
            // a CancelEventHandler, so its handler receives arguments with a Cancel flag.
            this.FormReady += new System.EventHandler(this.BuildFieldLayout);
            this.Load += new EventHandler(this.OnExpandedLoad);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            // As with TbConsts, each call moves a control to the front. OptionsGroup ends
            // frontmost, followed by GrpCustomize, GrExlExport and Preview.
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            // ResumeLayout(false) skips an immediate pass for TbConsts, and the explicit
            // PerformLayout right after it lays out the four new children once.
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            // The parameterless ResumeLayout on TbReport performs any pending layout right away.
            this.TbReport.ResumeLayout();
            // The form resumes last, after both panels. Passing false defers its own layout pass
            // until the next normal layout request.
            this.ResumeLayout(false);
        }
    }
}
