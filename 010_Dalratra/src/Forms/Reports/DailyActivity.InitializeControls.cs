/*
 * Builds and lays out the filter controls of a report form at run time. It creates search boxes,
 * two combo boxes, two labels and a group holding two numeric fields, places them into the
 * TbConsts and TbMoreOptions panels, and sizes and positions panels the form already holds. Layout
 * is suspended on the panels and the form before any child is added, and resumed in matching pairs
 * only after every property is set. Four collapsible panels receive one identical colour scheme.
 * SetupSearchBox gives every search box the same fixed defaults and takes the values that differ,
 * such as position, tab order and card type, as arguments.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
	public partial class DailyActivity : FinalReport
	{
		/// <summary>
		/// Creates the child controls and wires the form, so it must run once per form instance.
		/// TbConsts, TbReport, TbMoreOptions, OptionsGroup, TbConditions, GrOthers,
		/// ChkPrintOptions, GrpCustomize, Preview and GrExlExport are used without being created
		/// here and must already be non-null. Running it a second time would replace every control
		/// field created below and subscribe each += handler again, so those handlers would run
		/// twice per event.
		/// </summary>
		private void InitializeControls()
		{
			// Every control field is created before any of them is added to a parent or
			// configured, so the Add calls and SetupSearchBox below never receive a null field.
			typeCombo = new Dalratra.Controls.EnterData.EnterComboData();
			ReferenceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			GroupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			DepartmentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			FromCodeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			ToCodeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			MultiSearchFive = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			MultiSearchFour = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			MultiSearchThree = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			MultiSearchTwo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			MultiSearchOne = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			// Both labels go into TbMoreOptions; only costCenterLabel is later linked to a search
			// box.
			categoryLabel = new ObdavoLabel();
			costCenterLabel = new ObdavoLabel();
			projectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			branchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			CostCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			// amountGroup is a container of its own: FirstAmount and SecondAmount are added to its
			// Controls, and the group itself goes into TbMoreOptions.
			amountGroup = new ObdavoGroupBox();
			SecondAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			FirstAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
			countCombo = new Dalratra.Controls.EnterData.EnterComboData();

			// Each suspend or BeginInit here has a matching resume or EndInit at the end of the
			// method. Moving a control's setup outside that window lets it lay out on every
			// property change instead of once.
			LayoutHelper.Apply(TbConsts, LayoutHelper.SuspendLayout);
			LayoutHelper.Apply(TbReport, LayoutHelper.BeginInit);
			LayoutHelper.Apply(TbMoreOptions, LayoutHelper.SuspendLayout);
			LayoutHelper.Apply(amountGroup, LayoutHelper.SuspendLayout);
			LayoutHelper.Apply(SecondAmount, LayoutHelper.BeginInit);
			LayoutHelper.Apply(FirstAmount, LayoutHelper.BeginInit);
			// The form itself is suspended last here and resumed last at the end, so it lays out
			// only after its panels are finished.
			LayoutHelper.Apply(this, LayoutHelper.SuspendLayout);

			// TbConsts receives its seven children in this order; the SetChildIndex calls further
			// down walk the same seven controls in reverse order.
			TransformHolder.Apply(TbConsts.Controls, ToCodeSearch, TransformHolder.Add);
			TransformHolder.Apply(TbConsts.Controls, AccountSearch, TransformHolder.Add);
			TransformHolder.Apply(TbConsts.Controls, FromCodeSearch, TransformHolder.Add);
			TransformHolder.Apply(TbConsts.Controls, typeCombo, TransformHolder.Add);
			TransformHolder.Apply(TbConsts.Controls, ReferenceSearch, TransformHolder.Add);
			TransformHolder.Apply(TbConsts.Controls, GroupSearch, TransformHolder.Add);
			TransformHolder.Apply(TbConsts.Controls, DepartmentSearch, TransformHolder.Add);
			// The same 21 CustomColors assignments are repeated for TbMoreOptions, TbConditions
			// and GrOthers, so the four panels keep a matching look only if a change here is
			// copied to all of them. Theme tones come from ColorResolver and fixed RGB values from
			// SearchBox.FromArgb.
			TbConsts.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.BackTone);
			TbConsts.CustomColors.BorderColor = SearchBox.Apply(184, 184, 184, SearchBox.FromArgb);
			// The three checked-caption stops are set to Color.Empty rather than to a colour.
			TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.TextTone);
			TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.TextTone);
			// The caption gradient runs from 252,252,252 at its start, through 248,248,248 in the
			// middle, to the theme gradient tone. The flat caption gradient set below runs the
			// other way, from 248 to 252.
			TbConsts.CustomColors.CaptionGradientBegin = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientTone);
			TbConsts.CustomColors.CaptionGradientMiddle = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			// Begin, middle and end of the pressed gradient share one value, and the selected
			// gradient does the same with its own value, so each of these states is drawn as a
			// single flat colour.
			TbConsts.CustomColors.CaptionPressedGradientBegin = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionPressedGradientEnd = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionPressedGradientMiddle = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionSelectedGradientBegin = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionSelectedGradientEnd = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbConsts.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.TextTone);
			TbConsts.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.TextTone);
			TbConsts.CustomColors.FlatCaptionGradientBegin = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			TbConsts.CustomColors.FlatCaptionGradientEnd = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			TbConsts.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorderTone);
			// TbConsts opens expanded, unlike TbConditions and GrOthers below. Its height of 438
			// holds its lowest child, ToCodeSearch, which starts at y 340 and is 21 high, so it
			// ends at 361.
			TbConsts.Expand = true;
			TbConsts.IsExpand = true;
			TbConsts.Size = new Size(286, 438);
			// Each call moves one child to index 0 of TbConsts.Controls. If
			// ProductReview.SetChildIndex behaves like ControlCollection.SetChildIndex, the
			// control moved last, ToCodeSearch, ends at index 0 and the rest follow in their
			// original add order.
			ProductReview.Apply(TbConsts.Controls, DepartmentSearch, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(TbConsts.Controls, GroupSearch, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(TbConsts.Controls, ReferenceSearch, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(TbConsts.Controls, typeCombo, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(TbConsts.Controls, FromCodeSearch, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(TbConsts.Controls, AccountSearch, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(TbConsts.Controls, ToCodeSearch, 0, ProductReview.SetChildIndex);

			// TbReport's width of 868 matches the form's client width; it is only resized here,
			// not moved.
			TemplateEngine.Apply(TbReport, new Size(868, 101), TemplateEngine.Size);

			// TbMoreOptions gets twelve children, and unlike TbConsts it has no SetChildIndex pass
			// afterwards.
			TransformHolder.Apply(TbMoreOptions.Controls, countCombo, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, amountGroup, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, MultiSearchFive, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, MultiSearchFour, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, MultiSearchThree, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, MultiSearchTwo, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, MultiSearchOne, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, categoryLabel, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, costCenterLabel, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, projectSearch, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, branchSearch, TransformHolder.Add);
			TransformHolder.Apply(TbMoreOptions.Controls, CostCenterSearch, TransformHolder.Add);
			TbMoreOptions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.BackTone);
			TbMoreOptions.CustomColors.BorderColor = SearchBox.Apply(184, 184, 184, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbMoreOptions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.TextTone);
			TbMoreOptions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.TextTone);
			TbMoreOptions.CustomColors.CaptionGradientBegin = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientTone);
			TbMoreOptions.CustomColors.CaptionGradientMiddle = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionPressedGradientBegin = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionPressedGradientEnd = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.TextTone);
			TbMoreOptions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.TextTone);
			TbMoreOptions.CustomColors.FlatCaptionGradientBegin = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.FlatCaptionGradientEnd = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			TbMoreOptions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorderTone);
			// TbMoreOptions gets no Expand, IsExpand or Size setting in this method; only its
			// colours and the true passed with the Visible selector are applied.
			SlotHolderV.Apply(TbMoreOptions, true, SlotHolderV.Visible);

			// OptionsGroup sits at y 151 and is 629 high, so it ends at 780, which is the client height set
			// near the end of this method.
			TauThreeStateHolder.Apply(OptionsGroup, new Point(0, 151), TauThreeStateHolder.Location);
			TemplateEngine.Apply(OptionsGroup, new Size(868, 629), TemplateEngine.Size);

			TbConditions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.BackTone);
			TbConditions.CustomColors.BorderColor = SearchBox.Apply(184, 184, 184, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbConditions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbConditions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbConditions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.TextTone);
			TbConditions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.TextTone);
			TbConditions.CustomColors.CaptionGradientBegin = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientTone);
			TbConditions.CustomColors.CaptionGradientMiddle = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionPressedGradientBegin = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionPressedGradientEnd = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionPressedGradientMiddle = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionSelectedGradientBegin = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionSelectedGradientEnd = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			TbConditions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.TextTone);
			TbConditions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.TextTone);
			TbConditions.CustomColors.FlatCaptionGradientBegin = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			TbConditions.CustomColors.FlatCaptionGradientEnd = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			TbConditions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorderTone);
			// TbConditions starts collapsed while keeping a size of 286 by 287, the same width as
			// TbConsts.
			TbConditions.Expand = false;
			TbConditions.IsExpand = false;
			TbConditions.Size = new Size(286, 287);
			SlotHolderV.Apply(TbConditions, true, SlotHolderV.Visible);

			TemplateEngine.Apply(ChkPrintOptions, new Size(271, 0), TemplateEngine.Size);

			GrOthers.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.BackTone);
			GrOthers.CustomColors.BorderColor = SearchBox.Apply(184, 184, 184, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			GrOthers.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			GrOthers.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			GrOthers.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.TextTone);
			GrOthers.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.TextTone);
			GrOthers.CustomColors.CaptionGradientBegin = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientTone);
			GrOthers.CustomColors.CaptionGradientMiddle = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionPressedGradientBegin = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionPressedGradientEnd = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionPressedGradientMiddle = SearchBox.Apply(153, 204, 255, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionSelectedGradientBegin = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionSelectedGradientEnd = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionSelectedGradientMiddle = SearchBox.Apply(194, 224, 255, SearchBox.FromArgb);
			GrOthers.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.TextTone);
			GrOthers.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.TextTone);
			GrOthers.CustomColors.FlatCaptionGradientBegin = SearchBox.Apply(248, 248, 248, SearchBox.FromArgb);
			GrOthers.CustomColors.FlatCaptionGradientEnd = SearchBox.Apply(252, 252, 252, SearchBox.FromArgb);
			GrOthers.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorderTone);
			GrOthers.Expand = false;
			// GrOthers starts collapsed and, unlike the other three styled panels, is given no
			// size here.
			GrOthers.IsExpand = false;

			// GrpCustomize and GrExlExport are both 848 wide, 20 less than the 868 client width,
			// and neither is moved here.
			TemplateEngine.Apply(GrpCustomize, new Size(848, 504), TemplateEngine.Size);
			// Preview starts at (4, 159) and is 860 high by 619... that is, 860 wide and 619 high, so
			// it ends at y 778, inside the 780 client height.
			TauThreeStateHolder.Apply(Preview, new Point(4, 159), TauThreeStateHolder.Location);
			TemplateEngine.Apply(Preview, new Size(860, 619), TemplateEngine.Size);
			TemplateEngine.Apply(GrExlExport, new Size(848, 520), TemplateEngine.Size);

			// Anchoring to Top and Right keeps the combo at a fixed distance from its panel's
			// right edge when the panel is resized, while its width stays the same.
			AnchorSetter.Apply(typeCombo, AnchorStyles.Top | AnchorStyles.Right, AnchorSetter.Anchor);
			// The empty CharsList, LoadFromTable, SaveInField, TermValueMember and ValueText leave
			// the combo with no source table and no field to save into.
			typeCombo.CharsList = "";
			SlotHolder63.Apply(typeCombo, DrawMode.Normal, SlotHolder63.DrawMode);
			ProductFields.Apply(typeCombo, false, ProductFields.DroppedDown);
			ProductFields.Apply(typeCombo, false, ProductFields.Editable);
			PrinterHolder.Apply(typeCombo, null, PrinterHolder.FormatInfo);
			CommandHolder.Apply(typeCombo, "", CommandHolder.FormatString);
			ProductFields.Apply(typeCombo, false, ProductFields.FormattingEnabled);
			CommandHolder.Apply(typeCombo, StringTable.StringTable.GetString2(1305412), CommandHolder.Id);
			typeCombo.IsNeeded = false;
			CommandHolder.Apply(typeCombo, StringTable.StringTable.GetString2(378568), CommandHolder.KeyTip);
			typeCombo.LoadFromTable = "";
			// At x 34 with a width of 185, the combo's right edge is at 219. MinimumSize of 150 by
			// 21 stops layout from shrinking it below that. Of the 185 pixels, 97 go to the text
			// editor, leaving 88 outside it.
			TauThreeStateHolder.Apply(typeCombo, new Point(34, 312), TauThreeStateHolder.Location);
			TemplateEngine.Apply(typeCombo, new Size(150, 21), TemplateEngine.MinimumSize);
			CommandHolder.Apply(typeCombo, StringTable.StringTable.GetString2(75684), CommandHolder.Name);
			typeCombo.SaveInField = "";
			TemplateEngine.Apply(typeCombo, new Size(185, 21), TemplateEngine.Size);
			ProductFields.Apply(typeCombo, false, ProductFields.Sorted);
			// typeCombo shares TabIndex 0 with FromCodeSearch; both sit in TbConsts.
			GammaFourStateHolder.Apply(typeCombo, 0, GammaFourStateHolder.TabIndex);
			typeCombo.TermValueMember = "";
			GammaFourStateHolder.Apply(typeCombo, 97, GammaFourStateHolder.TextEditorWidth);
			typeCombo.ValueText = "";
			typeCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
			// typeCombo gets a Word key but no LabelText, unlike the search boxes around it.
			typeCombo.Word = StringTable.StringTable.GetString2(434484);

			AnchorSetter.Apply(ReferenceSearch, AnchorStyles.Top | AnchorStyles.Right, AnchorSetter.Anchor);
			// After the box, the arguments are Id, KeyTip, LabelText, location, Name, related
			// label, saved field, card type, size, tab index, editor width and Word. The label key
			// and the Word key are the same here, as in every call except the cost-centre one. The
			// width of 222 minus the editor width of 157 leaves 65 pixels beside the editor.
			SetupSearchBox(ReferenceSearch, StringTable.StringTable.GetString2(1305488), StringTable.StringTable.GetString2(31404), StringTable.StringTable.GetString2(25644),
				new Point(13, 131), StringTable.StringTable.GetString2(49580), null, "", ICardType.Items,
				new Size(222, 21), 3, 157, StringTable.StringTable.GetString2(25644));

			AnchorSetter.Apply(GroupSearch, AnchorStyles.Top | AnchorStyles.Right, AnchorSetter.Anchor);
			SetupSearchBox(GroupSearch, StringTable.StringTable.GetString2(1305564), StringTable.StringTable.GetString2(434386), StringTable.StringTable.GetString2(90058),
				new Point(13, 100), StringTable.StringTable.GetString2(173652), null, "", ICardType.ItemsGroups,
				new Size(222, 21), 2, 157, StringTable.StringTable.GetString2(90058));

			// Anchoring to Left as well as Right makes this box stretch with the width of
			// TbConsts, whereas ReferenceSearch and GroupSearch, anchored Top and Right only, keep
			// their width.
			AnchorSetter.Apply(DepartmentSearch, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.Anchor);
			SetupSearchBox(DepartmentSearch, StringTable.StringTable.GetString2(1305640), StringTable.StringTable.GetString2(434386), StringTable.StringTable.GetString2(31742),
				new Point(13, 162), StringTable.StringTable.GetString2(31756), null, "", ICardType.StoresAllWithMain,
				new Size(222, 21), 4, 157, StringTable.StringTable.GetString2(31742));

			AnchorSetter.Apply(FromCodeSearch, AnchorStyles.Top | AnchorStyles.Right, AnchorSetter.Anchor);
			// FromCodeSearch is one of only two boxes with a non-empty saved field, the other
			// being AccountSearch. Its editor width of 122 leaves 100 of its 222 pixels outside
			// the editor.
			SetupSearchBox(FromCodeSearch, StringTable.StringTable.GetString2(1305716), StringTable.StringTable.GetString2(434386), StringTable.StringTable.GetString2(33522),
				new Point(13, 39), StringTable.StringTable.GetString2(33536), null, StringTable.StringTable.GetString2(29764), ICardType.AgentsCards,
				new Size(222, 21), 0, 122, StringTable.StringTable.GetString2(33522));

			AnchorSetter.Apply(AccountSearch, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.Anchor);
			// AccountSearch is the only box given a font: 8.5 in GraphicsUnit.Point with character
			// set 0, with the family name resolved from the string table. Its editor width of 216
			// leaves 6 pixels.
			SetupSearchBox(AccountSearch, StringTable.StringTable.GetString2(1305792), StringTable.StringTable.GetString2(434386), StringTable.StringTable.GetString2(12554),
				new Point(13, 70), StringTable.StringTable.GetString2(89806), null, StringTable.StringTable.GetString2(32436), ICardType.AllAccounts,
				new Size(222, 21), 1, 216, StringTable.StringTable.GetString2(12554),
				new Font(StringTable.StringTable.GetString2(1246), 8.5f, FontStyle.Regular, GraphicsUnit.Point, (byte)0));

			AnchorSetter.Apply(ToCodeSearch, AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right, AnchorSetter.Anchor);
			// ToCodeSearch sits at y 340, 7 pixels below typeCombo's bottom edge at 312 plus 21.
			// Its tab index of 76 puts it after every other TbConsts child.
			SetupSearchBox(ToCodeSearch, StringTable.StringTable.GetString2(1305868), StringTable.StringTable.GetString2(378568), StringTable.StringTable.GetString2(74226),
				new Point(13, 340), StringTable.StringTable.GetString2(773432), null, "", ICardType.AgentsGroups,
				new Size(222, 21), 76, 216, StringTable.StringTable.GetString2(74226));

			// The five category boxes share x 10, a size of 225 by 21, an editor width of 219 and
			// card type Category. They are spaced 26 pixels apart, from y 161 for MultiSearchOne
			// to 265 for MultiSearchFive, which ends at 286. Their tab indices run from 103 to 111
			// in steps of 2.
			SetupSearchBox(MultiSearchFive, StringTable.StringTable.GetString2(1305944), "", StringTable.StringTable.GetString2(59720),
				new Point(10, 265), StringTable.StringTable.GetString2(435802), null, "", ICardType.Category,
				new Size(225, 21), 111, 219, StringTable.StringTable.GetString2(59720));

			SetupSearchBox(MultiSearchFour, StringTable.StringTable.GetString2(1306020), "", StringTable.StringTable.GetString2(59876),
				new Point(10, 239), StringTable.StringTable.GetString2(435698), null, "", ICardType.Category,
				new Size(225, 21), 109, 219, StringTable.StringTable.GetString2(59876));

			SetupSearchBox(MultiSearchThree, StringTable.StringTable.GetString2(1306096), "", StringTable.StringTable.GetString2(60032),
				new Point(10, 213), StringTable.StringTable.GetString2(435594), null, "", ICardType.Category,
				new Size(225, 21), 107, 219, StringTable.StringTable.GetString2(60032));

			SetupSearchBox(MultiSearchTwo, StringTable.StringTable.GetString2(1306172), "", StringTable.StringTable.GetString2(60188),
				new Point(10, 187), StringTable.StringTable.GetString2(435490), null, "", ICardType.Category,
				new Size(225, 21), 105, 219, StringTable.StringTable.GetString2(60188));

			SetupSearchBox(MultiSearchOne, StringTable.StringTable.GetString2(1306248), "", StringTable.StringTable.GetString2(60344),
				new Point(10, 161), StringTable.StringTable.GetString2(435386), null, "", ICardType.Category,
				new Size(225, 21), 103, 219, StringTable.StringTable.GetString2(60344));

			// With AutoSize false the label keeps its 95 by 16 size. At y 118 it ends at 134, the
			// y where countCombo starts.
			SlotHolderV.Apply(categoryLabel, false, SlotHolderV.AutoSize);
			CommandHolder.Apply(categoryLabel, StringTable.StringTable.GetString2(1306324), CommandHolder.Id);
			TauThreeStateHolder.Apply(categoryLabel, new Point(10, 118), TauThreeStateHolder.Location);
			CommandHolder.Apply(categoryLabel, StringTable.StringTable.GetString2(1306400), CommandHolder.Name);
			TemplateEngine.Apply(categoryLabel, new Size(95, 16), TemplateEngine.Size);
			GammaFourStateHolder.Apply(categoryLabel, 99, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(categoryLabel, StringTable.StringTable.GetString2(1306422), CommandHolder.Text);
			TemplateHolder.Apply(categoryLabel, ContentAlignment.MiddleLeft, TemplateHolder.TextAlign);
			// Text and Word come from the same key, as they also do for costCenterLabel and
			// amountGroup.
			categoryLabel.Word = StringTable.StringTable.GetString2(1306422);

			// costCenterLabel starts at y 29 and is 15 high, so it ends at 44, 2 pixels above
			// CostCenterSearch at 46. It is handed to that box as its RelatedLabel.
			SlotHolderV.Apply(costCenterLabel, false, SlotHolderV.AutoSize);
			CommandHolder.Apply(costCenterLabel, StringTable.StringTable.GetString2(1306456), CommandHolder.Id);
			TauThreeStateHolder.Apply(costCenterLabel, new Point(8, 29), TauThreeStateHolder.Location);
			CommandHolder.Apply(costCenterLabel, StringTable.StringTable.GetString2(1023110), CommandHolder.Name);
			TemplateEngine.Apply(costCenterLabel, new Size(95, 15), TemplateEngine.Size);
			GammaFourStateHolder.Apply(costCenterLabel, 101, GammaFourStateHolder.TabIndex);
			CommandHolder.Apply(costCenterLabel, StringTable.StringTable.GetString2(32698), CommandHolder.Text);
			TemplateHolder.Apply(costCenterLabel, ContentAlignment.MiddleLeft, TemplateHolder.TextAlign);
			costCenterLabel.Word = StringTable.StringTable.GetString2(32698);

			// projectSearch, branchSearch and CostCenterSearch sit 25 pixels apart, at y 71, 96
			// and 46, with tab indices 98, 97 and 96.
			SetupSearchBox(projectSearch, StringTable.StringTable.GetString2(1306532), StringTable.StringTable.GetString2(31404), StringTable.StringTable.GetString2(36596),
				new Point(10, 71), StringTable.StringTable.GetString2(48308), null, "", ICardType.ProjectsAllWithMain,
				new Size(225, 21), 98, 219, StringTable.StringTable.GetString2(36596));

			SetupSearchBox(branchSearch, StringTable.StringTable.GetString2(1306608), StringTable.StringTable.GetString2(31404), StringTable.StringTable.GetString2(36484),
				new Point(10, 96), StringTable.StringTable.GetString2(48210), null, "", ICardType.BranchesAllWithMain,
				new Size(225, 21), 97, 219, StringTable.StringTable.GetString2(36484));

			// This is the only call that passes a null label key, so SetupSearchBox leaves
			// LabelText unset. It is also the only call that passes a related label, linking the
			// costCenterLabel placed just above. Its Word is empty.
			SetupSearchBox(CostCenterSearch, StringTable.StringTable.GetString2(1306684), "", null,
				new Point(10, 46), StringTable.StringTable.GetString2(236400), costCenterLabel, "", ICardType.CostCentersAllWithMain,
				new Size(225, 21), 96, 219, "");

			// The group's colour comes from the theme's group tone. Its two numeric children are
			// added before the group itself is positioned or sized.
			SlotHolderAC.Apply(amountGroup, ColorResolver.Apply(ColorResolver.GroupTone), SlotHolderAC.Slot01);
			TransformHolder.Apply(amountGroup.Controls, SecondAmount, TransformHolder.Add);
			TransformHolder.Apply(amountGroup.Controls, FirstAmount, TransformHolder.Add);
			// At y 288 with a height of 75, the group spans 288 to 363, starting 2 pixels below
			// MultiSearchFive's bottom at 286. Its width of 268 from x 10 ends at 278.
			TauThreeStateHolder.Apply(amountGroup, new Point(10, 288), TauThreeStateHolder.Location);
			CommandHolder.Apply(amountGroup, StringTable.StringTable.GetString2(94268), CommandHolder.Name);
			amountGroup.RelatedControl = null;
			amountGroup.ReplasmentLabel = "";
			TemplateEngine.Apply(amountGroup, new Size(268, 75), TemplateEngine.Size);
			GammaFourStateHolder.Apply(amountGroup, 112, GammaFourStateHolder.TabIndex);
			// The group keeps TabIndex 112 but has TabStop false.
			MenuItems.Apply(amountGroup, false, MenuItems.TabStop);
			CommandHolder.Apply(amountGroup, StringTable.StringTable.GetString2(235610), CommandHolder.Text);
			amountGroup.Word = StringTable.StringTable.GetString2(235610);

			FontStyleSetter.Apply(SecondAmount, FontStyle.Regular, FontStyleSetter.FontStyle);
			// Both numeric fields start at DefaultValue 1 and share KeyTip key 30994. Each field's
			// LabelText and Word use the same key.
			SecondAmount.DefaultValue = 1;
			ChatRoom.Apply(SecondAmount, null, ChatRoom.Archived);
			CommandHolder.Apply(SecondAmount, StringTable.StringTable.GetString2(1306760), CommandHolder.Id);
			CommandHolder.Apply(SecondAmount, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Apply(SecondAmount, StringTable.StringTable.GetString2(379268), CommandHolder.LabelText);
			// Positions are relative to amountGroup: FirstAmount spans y 16 to 37 and this field y
			// 44 to 65, both inside the group's height of 75. Both use TabIndex 0 within the
			// group.
			TauThreeStateHolder.Apply(SecondAmount, new Point(15, 44), TauThreeStateHolder.Location);
			CommandHolder.Apply(SecondAmount, StringTable.StringTable.GetString2(823090), CommandHolder.Name);
			SecondAmount.SaveInField = "";
			TemplateEngine.Apply(SecondAmount, new Size(236, 21), TemplateEngine.Size);
			GammaFourStateHolder.Apply(SecondAmount, 0, GammaFourStateHolder.TabIndex);
			// Of each field's 236-pixel width, 168 go to the editor, leaving 68.
			GammaFourStateHolder.Apply(SecondAmount, 168, GammaFourStateHolder.TextEditorWidth);
			SecondAmount.Word = StringTable.StringTable.GetString2(379268);

			FontStyleSetter.Apply(FirstAmount, FontStyle.Regular, FontStyleSetter.FontStyle);
			FirstAmount.DefaultValue = 1;
			ChatRoom.Apply(FirstAmount, null, ChatRoom.Archived);
			CommandHolder.Apply(FirstAmount, StringTable.StringTable.GetString2(1306836), CommandHolder.Id);
			CommandHolder.Apply(FirstAmount, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
			CommandHolder.Apply(FirstAmount, StringTable.StringTable.GetString2(379398), CommandHolder.LabelText);
			TauThreeStateHolder.Apply(FirstAmount, new Point(15, 16), TauThreeStateHolder.Location);
			CommandHolder.Apply(FirstAmount, StringTable.StringTable.GetString2(823182), CommandHolder.Name);
			FirstAmount.SaveInField = "";
			TemplateEngine.Apply(FirstAmount, new Size(236, 21), TemplateEngine.Size);
			GammaFourStateHolder.Apply(FirstAmount, 0, GammaFourStateHolder.TabIndex);
			GammaFourStateHolder.Apply(FirstAmount, 168, GammaFourStateHolder.TextEditorWidth);
			FirstAmount.Word = StringTable.StringTable.GetString2(379398);

			// countCombo is set up like typeCombo except that its KeyTip and Word are empty. It is
			// 251 wide with a 181-pixel editor, leaving 70, and at x 10 its right edge is at 261.
			AnchorSetter.Apply(countCombo, AnchorStyles.Top | AnchorStyles.Right, AnchorSetter.Anchor);
			countCombo.CharsList = "";
			SlotHolder63.Apply(countCombo, DrawMode.Normal, SlotHolder63.DrawMode);
			ProductFields.Apply(countCombo, false, ProductFields.DroppedDown);
			ProductFields.Apply(countCombo, false, ProductFields.Editable);
			PrinterHolder.Apply(countCombo, null, PrinterHolder.FormatInfo);
			CommandHolder.Apply(countCombo, "", CommandHolder.FormatString);
			ProductFields.Apply(countCombo, false, ProductFields.FormattingEnabled);
			CommandHolder.Apply(countCombo, StringTable.StringTable.GetString2(1306912), CommandHolder.Id);
			countCombo.IsNeeded = false;
			CommandHolder.Apply(countCombo, "", CommandHolder.KeyTip);
			countCombo.LoadFromTable = "";
			TauThreeStateHolder.Apply(countCombo, new Point(10, 134), TauThreeStateHolder.Location);
			TemplateEngine.Apply(countCombo, new Size(150, 21), TemplateEngine.MinimumSize);
			CommandHolder.Apply(countCombo, StringTable.StringTable.GetString2(1306988), CommandHolder.Name);
			countCombo.SaveInField = "";
			TemplateEngine.Apply(countCombo, new Size(251, 21), TemplateEngine.Size);
			ProductFields.Apply(countCombo, false, ProductFields.Sorted);
			// Tab index 113 places countCombo right after amountGroup, at 112, in the tab order of
			// TbMoreOptions.
			GammaFourStateHolder.Apply(countCombo, 113, GammaFourStateHolder.TabIndex);
			countCombo.TermValueMember = "";
			GammaFourStateHolder.Apply(countCombo, 181, GammaFourStateHolder.TextEditorWidth);
			countCombo.ValueText = "";
			countCombo.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
			countCombo.Word = "";

			// These are base-class switches; this method only assigns them and reads none of them.
			AllowAddField = true;
			// The SizeF of 6 by 13 passed with the AutoScaleDimensions selector, together with
			// AutoScaleMode.Font, makes every size and position in this method relative to a font
			// whose average character is 6 wide and 13 high. WinForms scales them by the ratio to
			// the actual font, so with a 7-wide font the 868 client width becomes 868 × 7 / 6,
			// about 1013.
			StateHolder41.Apply(this, new SizeF(6f, 13f), StateHolder41.AutoScaleDimensions);
			TaxGroups.Apply(this, AutoScaleMode.Font, TaxGroups.AutoScaleMode);
			CheckFilterd = true;
			// The client area is 868x780. The widths of 868 on TbReport and OptionsGroup match it.
			TemplateEngine.Apply(this, new Size(868, 780), TemplateEngine.ClientSlot);
			// The report's field names come from the string table. PostedField and
			// PostedFieldForBills use the same key, so both name the same field.
			DataSourceField = StringTable.StringTable.GetString2(432642);
			DataStockedItemsField = StringTable.StringTable.GetString2(419630);
			DateField = StringTable.StringTable.GetString2(312518);
			LoadEnteries = false;
			// The form's Name, Text and Word each use a different key.
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(598260), CommandHolder.Name);
			PostedField = StringTable.StringTable.GetString2(1256286);
			PostedFieldForBills = StringTable.StringTable.GetString2(1256286);
			SecurityLevelFieldForBills = StringTable.StringTable.GetString2(436178);
			CommandHolder.Apply(this, StringTable.StringTable.GetString2(1307004), CommandHolder.Text);
			ViewConstsTab = true;
			ViewFieldsTab = true;
			ViewMainConstsTab = true;
			ViewOptionsTab = true;
			ViewRefreshButton = true;
			WithReservedRules = true;
			Word = StringTable.StringTable.GetString2(598380);
			// OnFormClosed, OnReportLoad, OnFormLoad, ConfigureGridOnLoad and AddSearchFields must
			// exist on this class with matching signatures; OnFormClosed takes FormClosedEventArgs
			// and the others take EventArgs.
			SlotHolderAT.Apply(this, new FormClosedEventHandler(OnFormClosed), SlotHolderAT.FormClosed);
			// OnReportLoad is tied to ReportWillBeLoadInThread and OnFormLoad to FormReady.
			// ConfigureGridOnLoad runs on Shown, and AddSearchFields runs on each BeforePrepare.
			this.ReportWillBeLoadInThread += new EventHandler(OnReportLoad);
			this.FormReady += new EventHandler(OnFormLoad);
			SlotHolderAM.Apply(this, new EventHandler(ConfigureGridOnLoad), SlotHolderAM.Shown);
			this.BeforePrepare += new EventHandler(AddSearchFields);
			// As with TbConsts, each call moves one panel to index 0. With
			// ControlCollection.SetChildIndex behaviour, OptionsGroup, moved last, ends at index
			// 0, the front of the z-order, followed by GrpCustomize, GrExlExport and Preview.
			ProductReview.Apply(this.Controls, Preview, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(this.Controls, GrExlExport, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(this.Controls, GrpCustomize, 0, ProductReview.SetChildIndex);
			ProductReview.Apply(this.Controls, OptionsGroup, 0, ProductReview.SetChildIndex);

			// Each suspended panel is resumed with false and then laid out explicitly, one pair
			// per control, before the form itself is resumed.
			SlotHolderV.Apply(TbConsts, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Apply(TbConsts, ControlInitializer.PerformLayout);
			// TbReport and the two numeric fields were opened with BeginInit, so they are closed
			// with EndInit rather than with a resume.
			LayoutHelper.Apply(TbReport, LayoutHelper.EndInit);
			SlotHolderV.Apply(TbMoreOptions, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Apply(TbMoreOptions, ControlInitializer.PerformLayout);
			SlotHolderV.Apply(amountGroup, false, SlotHolderV.ResumeLayout);
			ControlInitializer.Apply(amountGroup, ControlInitializer.PerformLayout);
			LayoutHelper.Apply(SecondAmount, LayoutHelper.EndInit);
			LayoutHelper.Apply(FirstAmount, LayoutHelper.EndInit);
			// The form resumes with false and gets no explicit PerformLayout call here.
			SlotHolderV.Apply(this, false, SlotHolderV.ResumeLayout);
		}

		/// <summary>
		/// Static, so it touches only the box it is given. theta feeds Id, sigma KeyTip and tau
		/// LabelText. A null tau or a null font leaves that property as it was, and every other
		/// property is always assigned.
		/// </summary>
		private static void SetupSearchBox(Dalratra.Controls.EnterDataXtra.XtrSearchData box, string theta, string sigma, string tau,
			Point location, string name, ObdavoLabel relatedLabel, string saveInField, ICardType autoType,
			Size size, int tabIndex, int textWidth, string word, Font font = null)
		{
			// These defaults are the same for every box: cleared on new, an empty default value,
			// not required, not unique, and a custom filter of NeedToSet.
			box.ClearOnNew = true;
			box.CostomFilter = CustomSecurityFilter.NeedToSet;
			box.DefaultValue = "";
			// Only AccountSearch passes a font; every other box keeps the font it already has.
			if (font != null)
				ColorPalette3.Apply(box, font, ColorPalette3.FontSlot);
			CommandHolder.Apply(box, theta, CommandHolder.Id);
			box.IsNeeded = false;
			box.IsUnique = false;
			CommandHolder.Apply(box, sigma, CommandHolder.KeyTip);
			if (tau != null)
				CommandHolder.Apply(box, tau, CommandHolder.LabelText);
			TauThreeStateHolder.Apply(box, location, TauThreeStateHolder.Location);
			// Input is capped at 256 characters for every box.
			box.MaxLength = 256;
			CommandHolder.Apply(box, name, CommandHolder.Name);
			box.RelatedLabel = relatedLabel;
			box.SaveInField = saveInField;
			box.SearchAutoType = autoType;
			// Search condition and search type are the same for all boxes; only SearchAutoType
			// differs between them.
			box.SearchCondition = "";
			box.SearchType = Dalratra.Controls.SearchType.Normal;
			TemplateEngine.Apply(box, size, TemplateEngine.Size);
			GammaFourStateHolder.Apply(box, tabIndex, GammaFourStateHolder.TabIndex);
			// Every box gets its Text from the same key, 8186, and Value and ValueEquation are
			// cleared after it.
			CommandHolder.Apply(box, StringTable.StringTable.GetString2(8186), CommandHolder.Text);
			GammaFourStateHolder.Apply(box, textWidth, GammaFourStateHolder.TextEditorWidth);
			box.Value = "";
			box.ValueEquation = "";
			// Word is set last. For every box except CostCenterSearch it uses the same key as
			// LabelText.
			box.Word = word;
		}
	}
}
