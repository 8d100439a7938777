using Dalratra.Controls;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using System.Drawing;
using System.ComponentModel;
using System;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
	public partial class ClosingAccountReport : FinalReport
	{
		private void InitializeComponent()
		{
			primarySearch = new XtrSearchData();
			closingIdLabel = new ObdavoLabel();
			closingDateLabel = new ObdavoLabel();
			quantityBox = new XtrNumeric();
			priceCombo = new EnterComboData();
			depreciationTypeLabel = new ObdavoLabel();
			optionCheckBox = new XtrCheckBox();
			colorPicker = new XtrDataColor();
			ProjectSearch = new XtrSearchData();
			CategorySearch = new XtrSearchData();
			DepartmentSearch = new XtrSearchData();
			costCenterLabel = new ObdavoLabel();
			costCentreFilter = new XtrSearchData();
			departmentFilter = new XtrSearchData();
			regionFilter = new XtrSearchData();
			branchFilter = new XtrSearchData();
			periodFilter = new XtrSearchData();
			TbConsts.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(TbReport)).BeginInit();
			TbMoreOptions.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(quantityBox)).BeginInit();
			this.SuspendLayout();
			// 
			// TbConsts
			// 
			TbConsts.Controls.Add(optionCheckBox);
			TbConsts.Controls.Add(priceCombo);
			TbConsts.Controls.Add(closingDateLabel);
			TbConsts.Controls.Add(quantityBox);
			TbConsts.Controls.Add(depreciationTypeLabel);
			TbConsts.Controls.Add(closingIdLabel);
			TbConsts.Controls.Add(primarySearch);
			TbConsts.CustomColors.BackColor = Color.White;
			TbConsts.CustomColors.BorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))));
			TbConsts.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbConsts.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbConsts.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbConsts.CustomColors.CaptionCloseIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConsts.CustomColors.CaptionExpandIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConsts.CustomColors.CaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			TbConsts.CustomColors.CaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))));
			TbConsts.CustomColors.CaptionGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			TbConsts.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbConsts.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbConsts.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbConsts.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbConsts.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbConsts.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbConsts.CustomColors.CaptionSelectedText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConsts.CustomColors.CaptionText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConsts.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			TbConsts.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			TbConsts.CustomColors.InnerBorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(242)))));
			TbConsts.Size = new Size(286, 438);
			TbConsts.Controls.SetChildIndex(primarySearch, 0);
			TbConsts.Controls.SetChildIndex(closingIdLabel, 0);
			TbConsts.Controls.SetChildIndex(depreciationTypeLabel, 0);
			TbConsts.Controls.SetChildIndex(quantityBox, 0);
			TbConsts.Controls.SetChildIndex(closingDateLabel, 0);
			TbConsts.Controls.SetChildIndex(priceCombo, 0);
			TbConsts.Controls.SetChildIndex(optionCheckBox, 0);
			// 
			// TbReport
			// 
			TbReport.Size = new Size(868, 101);
			// 
			// TbMoreOptions
			// 
			TbMoreOptions.Controls.Add(costCentreFilter);
			TbMoreOptions.Controls.Add(departmentFilter);
			TbMoreOptions.Controls.Add(regionFilter);
			TbMoreOptions.Controls.Add(branchFilter);
			TbMoreOptions.Controls.Add(periodFilter);
			TbMoreOptions.Controls.Add(DepartmentSearch);
			TbMoreOptions.Controls.Add(costCenterLabel);
			TbMoreOptions.Controls.Add(CategorySearch);
			TbMoreOptions.Controls.Add(ProjectSearch);
			TbMoreOptions.Controls.Add(colorPicker);
			TbMoreOptions.CustomColors.BackColor = Color.White;
			TbMoreOptions.CustomColors.BorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))));
			TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbMoreOptions.CustomColors.CaptionCloseIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbMoreOptions.CustomColors.CaptionExpandIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbMoreOptions.CustomColors.CaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			TbMoreOptions.CustomColors.CaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))));
			TbMoreOptions.CustomColors.CaptionGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			TbMoreOptions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbMoreOptions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbMoreOptions.CustomColors.CaptionSelectedText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbMoreOptions.CustomColors.CaptionText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbMoreOptions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			TbMoreOptions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			TbMoreOptions.CustomColors.InnerBorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(242)))));
			TbMoreOptions.Expand = true;
			// 
			// OptionsGroup
			// 
			OptionsGroup.Location = new Point(0, 151);
			OptionsGroup.Size = new Size(868, 629);
			// 
			// TbConditions
			// 
			TbConditions.CustomColors.BackColor = Color.White;
			TbConditions.CustomColors.BorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))));
			TbConditions.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			TbConditions.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			TbConditions.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			TbConditions.CustomColors.CaptionCloseIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConditions.CustomColors.CaptionExpandIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConditions.CustomColors.CaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			TbConditions.CustomColors.CaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))));
			TbConditions.CustomColors.CaptionGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			TbConditions.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbConditions.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbConditions.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			TbConditions.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbConditions.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbConditions.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			TbConditions.CustomColors.CaptionSelectedText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConditions.CustomColors.CaptionText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			TbConditions.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			TbConditions.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			TbConditions.CustomColors.InnerBorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(242)))));
			TbConditions.Size = new Size(286, 385);
			// 
			// ChkPrintOptions
			// 
			ChkPrintOptions.Size = new Size(271, 0);
			// 
			// GrOthers
			// 
			GrOthers.CustomColors.BackColor = Color.White;
			GrOthers.CustomColors.BorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))), ((System.Int32)(((System.Byte)(184)))));
			GrOthers.CustomColors.CaptionCheckedGradientBegin = Color.Empty;
			GrOthers.CustomColors.CaptionCheckedGradientEnd = Color.Empty;
			GrOthers.CustomColors.CaptionCheckedGradientMiddle = Color.Empty;
			GrOthers.CustomColors.CaptionCloseIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			GrOthers.CustomColors.CaptionExpandIcon = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			GrOthers.CustomColors.CaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			GrOthers.CustomColors.CaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))), ((System.Int32)(((System.Byte)(214)))));
			GrOthers.CustomColors.CaptionGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			GrOthers.CustomColors.CaptionPressedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			GrOthers.CustomColors.CaptionPressedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			GrOthers.CustomColors.CaptionPressedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(153)))), ((System.Int32)(((System.Byte)(204)))), ((System.Int32)(((System.Byte)(255)))));
			GrOthers.CustomColors.CaptionSelectedGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			GrOthers.CustomColors.CaptionSelectedGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			GrOthers.CustomColors.CaptionSelectedGradientMiddle = Color.FromArgb(((System.Int32)(((System.Byte)(194)))), ((System.Int32)(((System.Byte)(224)))), ((System.Int32)(((System.Byte)(255)))));
			GrOthers.CustomColors.CaptionSelectedText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			GrOthers.CustomColors.CaptionText = Color.FromArgb(((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))), ((System.Int32)(((System.Byte)(48)))));
			GrOthers.CustomColors.FlatCaptionGradientBegin = Color.FromArgb(((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))), ((System.Int32)(((System.Byte)(248)))));
			GrOthers.CustomColors.FlatCaptionGradientEnd = Color.FromArgb(((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))), ((System.Int32)(((System.Byte)(252)))));
			GrOthers.CustomColors.InnerBorderColor = Color.FromArgb(((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(238)))), ((System.Int32)(((System.Byte)(242)))));
			GrOthers.Size = new Size(286, 438);
			// 
			// GrpCustomize
			// 
			GrpCustomize.Size = new Size(848, 504);
			// 
			// Preview
			// 
			Preview.Location = new Point(4, 159);
			Preview.Size = new Size(860, 619);
			// 
			// GrExlExport
			// 
			GrExlExport.Size = new Size(848, 513);
			// 
			// ChkFields
			// 
			ChkFields.Size = new Size(284, 0);
			// 
			// primarySearch
			// 
			primarySearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			primarySearch.ClearOnNew = false;
			primarySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			primarySearch.DefaultValue = "";
			primarySearch.ExMsgEn = "اذن صرف عهده رقم";
			primarySearch.IsNeeded = false;
			primarySearch.IsUnique = false;
			primarySearch.ExplaneText = "";
			primarySearch.Location = new Point(17, 57);
			primarySearch.MaxLength = 256;
			primarySearch.Name = "primarySearch";
			primarySearch.RelatedLabel = closingIdLabel;
			primarySearch.SaveInField = "ClosingId";
			primarySearch.SearchAutoType = ICardType.ClosingAccounts;
			primarySearch.SearchCondition = "";
			primarySearch.SearchType = SearchType.Normal;
			primarySearch.Size = new Size(206, 21);
			primarySearch.TabIndex = 0;
			primarySearch.Text = "";
			primarySearch.TitleWidth = 200;
			primarySearch.Value = "";
			primarySearch.ValueEquation = "";
			primarySearch.Word = "";
			// 
			// closingIdLabel
			// 
			closingIdLabel.ExMsgEn = "";
			closingIdLabel.Location = new Point(13, 34);
			closingIdLabel.Name = "closingIdLabel";
			closingIdLabel.Size = new Size(245, 17);
			closingIdLabel.TabIndex = 28;
			closingIdLabel.Text = "رقم قيد العهده";
			closingIdLabel.Word = "رقم قيد العهده";
			// 
			// closingDateLabel
			// 
			closingDateLabel.ExMsgEn = "";
			closingDateLabel.Location = new Point(14, 85);
			closingDateLabel.Name = "closingDateLabel";
			closingDateLabel.Size = new Size(118, 21);
			closingDateLabel.TabIndex = 46;
			closingDateLabel.Text = "تاريخ قيد العهده";
			closingDateLabel.TitleAlign = ContentAlignment.MiddleLeft;
			closingDateLabel.Word = "تاريخ قيد العهده";
			// 
			// quantityBox
			// 
			quantityBox.FontStyle = FontStyle.Regular;
			quantityBox.RelatedLabel = null;
			quantityBox.ExMsgEn = "";
			quantityBox.Location = new Point(135, 85);
			quantityBox.Maximum = new decimal(new int[] { 9, 0, 0, 0 });
			quantityBox.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			quantityBox.Name = "quantityBox";
			quantityBox.Size = new Size(139, 21);
			quantityBox.TabIndex = 1;
			quantityBox.Value = new decimal(new int[] { 3, 0, 0, 0 });
			quantityBox.Word = "";
			quantityBox.ValueChanged += new EventHandler(OnRefreshRequested);
			// 
			// priceCombo
			// 
			priceCombo.CharsList = "";
			priceCombo.DrawMode = DrawMode.Normal;
			priceCombo.ClearOnNew = false;
			priceCombo.IsUnique = false;
			priceCombo.RelatedCtrl = null;
			priceCombo.RelatedId = "";
			priceCombo.ToContainsRelatedItems = false;
			priceCombo.ExMsgEn = "";
			priceCombo.IsNeeded = false;
			priceCombo.ExplaneText = "";
			priceCombo.LoadFromTable = "";
			priceCombo.Location = new Point(13, 162);
			priceCombo.MinimumSize = new Size(150, 21);
			priceCombo.Name = "priceCombo";
			priceCombo.SaveInField = "";
			priceCombo.Size = new Size(261, 21);
			priceCombo.Sorted = false;
			priceCombo.TabIndex = 2;
			priceCombo.TermValueMember = "";
			priceCombo.TitleWidth = 242;
			priceCombo.ValueText = "";
			priceCombo.ValueType = ComboValueType.Text;
			priceCombo.Word = "";
			// 
			// depreciationTypeLabel
			// 
			depreciationTypeLabel.ExMsgEn = "";
			depreciationTypeLabel.Location = new Point(14, 138);
			depreciationTypeLabel.Name = "depreciationTypeLabel";
			depreciationTypeLabel.Size = new Size(260, 17);
			depreciationTypeLabel.TabIndex = 28;
			depreciationTypeLabel.Text = "نوع الاهلاك";
			depreciationTypeLabel.Word = "نوع الاهلاك";
			// 
			// optionCheckBox
			// 
			optionCheckBox.ExMsgEn = "";
			optionCheckBox.Location = new Point(18, 110);
			optionCheckBox.Name = "optionCheckBox";
			optionCheckBox.Size = new Size(250, 21);
			optionCheckBox.TabIndex = 51;
			optionCheckBox.Text = "مرحل لكل  اصول هذا النوع";
			optionCheckBox.Word = "مرحل لكل  اصول هذا النوع";
			optionCheckBox.CheckedChanged += new EventHandler(OnRoundCheckChanged);
			// 
			// colorPicker
			// 
			colorPicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			colorPicker.ColorValue = 0;
			colorPicker.ExMsgEn = "";
			colorPicker.TitleAlign = ContentAlignment.MiddleLeft;
			colorPicker.Location = new Point(10, 332);
			colorPicker.Name = "colorPicker";
			colorPicker.SaveInField = "";
			colorPicker.Size = new Size(265, 23);
			colorPicker.TabIndex = 0;
			colorPicker.Text = "لون العنوان";
			colorPicker.Value = Color.Empty;
			colorPicker.Word = "لون العنوان";
			// 
			// ProjectSearch
			// 
			ProjectSearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			ProjectSearch.ClearOnNew = false;
			ProjectSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			ProjectSearch.DefaultValue = "";
			ProjectSearch.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			ProjectSearch.ExMsgEn = "";
			ProjectSearch.IsNeeded = false;
			ProjectSearch.IsUnique = false;
			ProjectSearch.ExplaneText = "";
			ProjectSearch.LabelText = "الفرع";
			ProjectSearch.Location = new Point(13, 119);
			ProjectSearch.MaxLength = 256;
			ProjectSearch.Name = "ProjectSearch";
			ProjectSearch.RelatedLabel = null;
			ProjectSearch.SaveInField = "BranchId";
			ProjectSearch.SearchAutoType = ICardType.BranchesAllWithMain;
			ProjectSearch.SearchCondition = "";
			ProjectSearch.SearchType = SearchType.Normal;
			ProjectSearch.Size = new Size(238, 21);
			ProjectSearch.TabIndex = 51;
			ProjectSearch.Text = "";
			ProjectSearch.TitleWidth = 187;
			ProjectSearch.Value = "";
			ProjectSearch.ValueEquation = "";
			ProjectSearch.Word = "الفرع";
			// 
			// CategorySearch
			// 
			CategorySearch.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			CategorySearch.ClearOnNew = false;
			CategorySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			CategorySearch.DefaultValue = "";
			CategorySearch.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((System.Byte)(0)));
			CategorySearch.ExMsgEn = "";
			CategorySearch.IsNeeded = false;
			CategorySearch.IsUnique = false;
			CategorySearch.ExplaneText = "";
			CategorySearch.LabelText = "المشروع";
			CategorySearch.Location = new Point(13, 86);
			CategorySearch.MaxLength = 256;
			CategorySearch.Name = "CategorySearch";
			CategorySearch.RelatedLabel = null;
			CategorySearch.SaveInField = "ProjectId";
			CategorySearch.SearchAutoType = ICardType.ProjectsAllWithMain;
			CategorySearch.SearchCondition = "";
			CategorySearch.SearchType = SearchType.Normal;
			CategorySearch.Size = new Size(238, 21);
			CategorySearch.TabIndex = 52;
			CategorySearch.Text = "";
			CategorySearch.TitleWidth = 187;
			CategorySearch.Value = "";
			CategorySearch.ValueEquation = "";
			CategorySearch.Word = "المشروع";
			// 
			// DepartmentSearch
			// 
			DepartmentSearch.ClearOnNew = true;
			DepartmentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
			DepartmentSearch.DefaultValue = "";
			DepartmentSearch.ExMsgEn = "";
			DepartmentSearch.IsNeeded = false;
			DepartmentSearch.IsUnique = false;
			DepartmentSearch.ExplaneText = "";
			DepartmentSearch.Location = new Point(13, 53);
			DepartmentSearch.MaxLength = 256;
			DepartmentSearch.Name = "DepartmentSearch";
			DepartmentSearch.RelatedLabel = costCenterLabel;
			DepartmentSearch.SaveInField = "";
			DepartmentSearch.SearchAutoType = ICardType.CostCentersAllWithMain;
			DepartmentSearch.SearchCondition = "";
			DepartmentSearch.SearchType = SearchType.Normal;
			DepartmentSearch.Size = new Size(206, 21);
			DepartmentSearch.TabIndex = 54;
			DepartmentSearch.Text = "";
			DepartmentSearch.TitleWidth = 89;
			DepartmentSearch.Value = "";
			DepartmentSearch.ValueEquation = "";
			DepartmentSearch.Word = "";
			// 
			// costCenterLabel
			// 
			costCenterLabel.ExMsgEn = "";
			costCenterLabel.Location = new Point(10, 36);
			costCenterLabel.Name = "costCenterLabel";
			costCenterLabel.Size = new Size(245, 16);
			costCenterLabel.TabIndex = 53;
			costCenterLabel.Text = "غير مرتبط بمركز التكلفة";
			costCenterLabel.Word = "غير مرتبط بمركز التكلفة";
			// 
			// costCentreFilter
			// 
			costCentreFilter.ClearOnNew = true;
			costCentreFilter.CostomFilter = CustomSecurityFilter.NeedToSet;
			costCentreFilter.DefaultValue = "";
			costCentreFilter.ExMsgEn = "";
			costCentreFilter.IsNeeded = false;
			costCentreFilter.IsUnique = false;
			costCentreFilter.ExplaneText = "";
			costCentreFilter.LabelText = "القسم 5";
			costCentreFilter.Location = new Point(13, 268);
			costCentreFilter.MaxLength = 256;
			costCentreFilter.Name = "costCentreFilter";
			costCentreFilter.RelatedLabel = null;
			costCentreFilter.SaveInField = "";
			costCentreFilter.SearchAutoType = ICardType.Category;
			costCentreFilter.SearchCondition = "";
			costCentreFilter.SearchType = SearchType.Normal;
			costCentreFilter.Size = new Size(243, 21);
			costCentreFilter.TabIndex = 59;
			costCentreFilter.Text = "";
			costCentreFilter.TitleWidth = 135;
			costCentreFilter.Value = "";
			costCentreFilter.ValueEquation = "";
			costCentreFilter.Word = "القسم 5";
			// 
			// departmentFilter
			// 
			departmentFilter.ClearOnNew = true;
			departmentFilter.CostomFilter = CustomSecurityFilter.NeedToSet;
			departmentFilter.DefaultValue = "";
			departmentFilter.ExMsgEn = "";
			departmentFilter.IsNeeded = false;
			departmentFilter.IsUnique = false;
			departmentFilter.ExplaneText = "";
			departmentFilter.LabelText = "القسم 4";
			departmentFilter.Location = new Point(13, 239);
			departmentFilter.MaxLength = 256;
			departmentFilter.Name = "departmentFilter";
			departmentFilter.RelatedLabel = null;
			departmentFilter.SaveInField = "";
			departmentFilter.SearchAutoType = ICardType.Category;
			departmentFilter.SearchCondition = "";
			departmentFilter.SearchType = SearchType.Normal;
			departmentFilter.Size = new Size(243, 21);
			departmentFilter.TabIndex = 58;
			departmentFilter.Text = "";
			departmentFilter.TitleWidth = 135;
			departmentFilter.Value = "";
			departmentFilter.ValueEquation = "";
			departmentFilter.Word = "القسم 4";
			// 
			// regionFilter
			// 
			regionFilter.ClearOnNew = true;
			regionFilter.CostomFilter = CustomSecurityFilter.NeedToSet;
			regionFilter.DefaultValue = "";
			regionFilter.ExMsgEn = "";
			regionFilter.IsNeeded = false;
			regionFilter.IsUnique = false;
			regionFilter.ExplaneText = "";
			regionFilter.LabelText = "القسم 3";
			regionFilter.Location = new Point(13, 208);
			regionFilter.MaxLength = 256;
			regionFilter.Name = "regionFilter";
			regionFilter.RelatedLabel = null;
			regionFilter.SaveInField = "";
			regionFilter.SearchAutoType = ICardType.Category;
			regionFilter.SearchCondition = "";
			regionFilter.SearchType = SearchType.Normal;
			regionFilter.Size = new Size(243, 21);
			regionFilter.TabIndex = 57;
			regionFilter.Text = "";
			regionFilter.TitleWidth = 135;
			regionFilter.Value = "";
			regionFilter.ValueEquation = "";
			regionFilter.Word = "القسم 3";
			// 
			// branchFilter
			// 
			branchFilter.ClearOnNew = true;
			branchFilter.CostomFilter = CustomSecurityFilter.NeedToSet;
			branchFilter.DefaultValue = "";
			branchFilter.ExMsgEn = "";
			branchFilter.IsNeeded = false;
			branchFilter.IsUnique = false;
			branchFilter.ExplaneText = "";
			branchFilter.LabelText = "القسم 2";
			branchFilter.Location = new Point(13, 178);
			branchFilter.MaxLength = 256;
			branchFilter.Name = "branchFilter";
			branchFilter.RelatedLabel = null;
			branchFilter.SaveInField = "";
			branchFilter.SearchAutoType = ICardType.Category;
			branchFilter.SearchCondition = "";
			branchFilter.SearchType = SearchType.Normal;
			branchFilter.Size = new Size(243, 21);
			branchFilter.TabIndex = 56;
			branchFilter.Text = "";
			branchFilter.TitleWidth = 135;
			branchFilter.Value = "";
			branchFilter.ValueEquation = "";
			branchFilter.Word = "القسم 2";
			// 
			// periodFilter
			// 
			periodFilter.ClearOnNew = true;
			periodFilter.CostomFilter = CustomSecurityFilter.NeedToSet;
			periodFilter.DefaultValue = "";
			periodFilter.ExMsgEn = "";
			periodFilter.IsNeeded = false;
			periodFilter.IsUnique = false;
			periodFilter.ExplaneText = "";
			periodFilter.LabelText = "القسم 1";
			periodFilter.Location = new Point(13, 149);
			periodFilter.MaxLength = 256;
			periodFilter.Name = "periodFilter";
			periodFilter.RelatedLabel = null;
			periodFilter.SaveInField = "";
			periodFilter.SearchAutoType = ICardType.Category;
			periodFilter.SearchCondition = "";
			periodFilter.SearchType = SearchType.Normal;
			periodFilter.Size = new Size(243, 21);
			periodFilter.TabIndex = 55;
			periodFilter.Text = "";
			periodFilter.TitleWidth = 135;
			periodFilter.Value = "";
			periodFilter.ValueEquation = "";
			periodFilter.Word = "القسم 1";
			// 
			// ClosingAccountReport
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(868, 780);
			DateField = "ClosingDate";
			LoadBills = false;
			LoadEnteries = false;
			Name = "Xtra.Forms.Reports.ClosingAccountReport";
			PostedField = "Posted";
			Text = "Xtra.Forms.Reports.ClosingAccountReport";
			ViewConstsTab = true;
			ViewFieldsTab = true;
			ViewMainConstsTab = true;
			ViewOptionsTab = true;
			ViewRefreshButton = true;
			Word = "قيد سند عهده";
			FormReady += new EventHandler(OnLoadRequested);
			ReportWillBeLoad += new CancelEventHandler(OnValidatingInputs);
			this.Controls.SetChildIndex(GrExlExport, 0);
			this.Controls.SetChildIndex(Preview, 0);
			this.Controls.SetChildIndex(GrpCustomize, 0);
			this.Controls.SetChildIndex(OptionsGroup, 0);
			TbConsts.ResumeLayout(false);
			TbConsts.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(TbReport)).EndInit();
			TbMoreOptions.ResumeLayout(false);
			TbMoreOptions.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(quantityBox)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
