using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class NotePaperAdministration : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private void InitializeControls()
        {
            this.TypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.reasonTemplateText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.periodNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.notePaperText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.sidePanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrTabPanel();
            this.sidePanelList = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControlList();
            this.searchPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.currencyLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.currencyIdSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.branchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.branchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.balanceAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.balanceAccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.treasuryAccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.treasuryAccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.currencySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.beneficiaryCurrencyLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchTo = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.bankAccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.accountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.accountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.modePanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.ModeChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.filterPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.templateLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.templateSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.responsibleLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.responsibleSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.departmentLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.taskTypeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.departmentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.taskTypeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.notePaperLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.sourceDocumentLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.notePaperSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.companySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.expandPanel = new Dalratra.Controls.CYDETOR.CompatibleWithProgram.XtrAnderControl();
            this.FeatureChoices = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            this.ItemCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.branchCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.detailCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.DetailsGroup = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.branchInfoText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.currencyInfoText = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.CategoryCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.sidePanel.SuspendLayout();
            this.sidePanelList.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.modePanel.SuspendLayout();
            this.filterPanel.SuspendLayout();
            this.expandPanel.SuspendLayout();
            this.DetailsGroup.SuspendLayout();
            this.SuspendLayout();
            this.BtnClose.Location = new System.Drawing.Point(676, 413);
            this.BtnDelete.Location = new System.Drawing.Point(582, 413);
            this.BtnUpdate.Location = new System.Drawing.Point(488, 413);
            this.BtnNew.Location = new System.Drawing.Point(394, 413);
            this.BtnInsert.Location = new System.Drawing.Point(300, 413);
            this.BtnPrint.Location = new System.Drawing.Point(678, 383);
            // 
            // TypeCombo
            // 
            this.TypeCombo.ClearOnNew = false;
            this.TypeCombo.DataValue = null;
            this.TypeCombo.DefaultValue = null;
            this.TypeCombo.DisplayMemberIsTerm = false;
            this.TypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.TypeCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.TypeCombo, false, ProductFields.Editable);
            this.TypeCombo.FormatInfo = null;
            this.TypeCombo.FormatString = "";
            this.TypeCombo.FormattingEnabled = false;
            this.TypeCombo.Hint = StringLookup.StringPool.GetString2(1588066);
            this.TypeCombo.IsNeeded = false;
            CommandHolder.Apply(this.TypeCombo, StringLookup.StringPool.GetString2(150870), CommandHolder.KeyTip);
            CommandHolder.Apply(this.TypeCombo, "Type", CommandHolder.LabelText);
            this.TypeCombo.Location = new System.Drawing.Point(300, 99);
            this.TypeCombo.Name = "TypeCombo";
            this.TypeCombo.OrderField = "WhereOrder";
            this.TypeCombo.ReserveWord = "";
            this.TypeCombo.SaveInField = "TypeValue";
            this.TypeCombo.SearchCondition = "";
            this.TypeCombo.Size = new System.Drawing.Size(296, 21);
            this.TypeCombo.Sorted = false;
            this.TypeCombo.SourceStatement = "";
            this.TypeCombo.TabIndex = 45;
            GammaFourStateHolder.Apply(this.TypeCombo, 184, GammaFourStateHolder.TextEditorWidth);
            this.TypeCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.TypeCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.TypeCombo.Word = "Type";
            // 
            // reasonTemplateText
            // 
            this.reasonTemplateText.CharsList = "";
            this.reasonTemplateText.ClearOnNew = true;
            this.reasonTemplateText.Hint = "";
            this.reasonTemplateText.IsNeeded = false;
            this.reasonTemplateText.IsUnique = true;
            CommandHolder.Apply(this.reasonTemplateText, StringLookup.StringPool.GetString2(150870), CommandHolder.KeyTip);
            CommandHolder.Apply(this.reasonTemplateText, "ReasonTemplate", CommandHolder.LabelText);
            this.reasonTemplateText.Location = new System.Drawing.Point(300, 69);
            this.reasonTemplateText.MaxLength = 256;
            this.reasonTemplateText.Name = "reasonTemplateText";
            this.reasonTemplateText.RelatedLabel = null;
            this.reasonTemplateText.ReserveWord = "";
            this.reasonTemplateText.SaveInField = "ReasonTemplate";
            this.reasonTemplateText.Size = new System.Drawing.Size(320, 21);
            this.reasonTemplateText.TabIndex = 44;
            GammaFourStateHolder.Apply(this.reasonTemplateText, 215, GammaFourStateHolder.TextEditorWidth);
            this.reasonTemplateText.ValueEquation = "";
            this.reasonTemplateText.Word = "ReasonTemplate";
            // 
            // periodNumber
            // 
            this.periodNumber.AllowNegative = true;
            this.periodNumber.AllowPart = true;
            this.periodNumber.AutoNumber = true;
            this.periodNumber.CharsList = "";
            this.periodNumber.ClearOnNew = true;
            this.periodNumber.DefaultValue = 0D;
            this.periodNumber.FormatCostom = "ar-BH#,##0.000";
            this.periodNumber.FormatType = IFormatetype.Custom;
            this.periodNumber.Hint = "";
            this.periodNumber.IsNeeded = true;
            this.periodNumber.IsUnique = true;
            CommandHolder.Apply(this.periodNumber, StringLookup.StringPool.GetString2(150870), CommandHolder.KeyTip);
            CommandHolder.Apply(this.periodNumber, "Period", CommandHolder.LabelText);
            this.periodNumber.Location = new System.Drawing.Point(300, 9);
            this.periodNumber.MaxLength = 256;
            this.periodNumber.Name = "periodNumber";
            this.periodNumber.RelatedLabel = null;
            this.periodNumber.ReserveWord = "";
            this.periodNumber.SaveInField = "Period";
            MenuItems.Apply(this.periodNumber, false, MenuItems.SettingsItem);
            this.periodNumber.Size = new System.Drawing.Size(242, 21);
            this.periodNumber.TabIndex = 43;
            GammaFourStateHolder.Apply(this.periodNumber, 137, GammaFourStateHolder.TextEditorWidth);
            this.periodNumber.Value = 0D;
            this.periodNumber.ValueEquation = "";
            this.periodNumber.Word = "Period";
            // 
            // notePaperText
            // 
            this.notePaperText.CharsList = "";
            this.notePaperText.ClearOnNew = true;
            this.notePaperText.Hint = "";
            this.notePaperText.IsNeeded = true;
            this.notePaperText.IsUnique = true;
            CommandHolder.Apply(this.notePaperText, StringLookup.StringPool.GetString2(150870), CommandHolder.KeyTip);
            CommandHolder.Apply(this.notePaperText, "NotePaper", CommandHolder.LabelText);
            this.notePaperText.Location = new System.Drawing.Point(300, 39);
            this.notePaperText.MaxLength = 256;
            this.notePaperText.Name = "notePaperText";
            this.notePaperText.RelatedLabel = null;
            this.notePaperText.ReserveWord = "";
            this.notePaperText.SaveInField = "NotePaper";
            this.notePaperText.Size = new System.Drawing.Size(320, 21);
            this.notePaperText.TabIndex = 42;
            GammaFourStateHolder.Apply(this.notePaperText, 215, GammaFourStateHolder.TextEditorWidth);
            this.notePaperText.ValueEquation = "";
            this.notePaperText.Word = "NotePaper";
            // 
            // sidePanel
            // 
            this.sidePanel.AllowMinimize = false;
            this.sidePanel.AssociatedSplitter = null;
            this.sidePanel.AutoSetDock = false;
            this.sidePanel.BackColor = System.Drawing.Color.Silver;
            this.sidePanel.CaptionFont = new System.Drawing.Font("Segoe UI", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sidePanel.CaptionHeight = 27;
            this.sidePanel.ChangeOnIconClick = false;
            this.sidePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.sidePanel.Controls.Add(this.sidePanelList);
            this.sidePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.sidePanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.sidePanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.sidePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.sidePanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.sidePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.sidePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.sidePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.sidePanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.sidePanel.CustomColors.CollapsedCaptionText = System.Drawing.Color.Black;
            this.sidePanel.CustomColors.ContentGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.sidePanel.CustomColors.ContentGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.sidePanel.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.sidePanel.Dock = System.Windows.Forms.DockStyle.Left;
            this.sidePanel.ForeColor = System.Drawing.Color.Black;
            this.sidePanel.Image = null;
            this.sidePanel.IsExpand = true;
            this.sidePanel.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.sidePanel.Location = new System.Drawing.Point(0, 0);
            this.sidePanel.MinimumSize = new System.Drawing.Size(27, 27);
            this.sidePanel.Name = "sidePanel";
            this.sidePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.sidePanel.ShowExpandIcon = true;
            this.sidePanel.ShowXPanderPanelProfessionalStyle = true;
            this.sidePanel.Size = new System.Drawing.Size(286, 443);
            this.sidePanel.TabIndex = 41;
            this.sidePanel.Text = "Xtr";
            this.sidePanel.ToolTipTextCloseIcon = null;
            this.sidePanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.sidePanel.ToolTipTextExpandIconPanelExpanded = null;
            this.sidePanel.Word = "Xtr";
            // 
            // sidePanelList
            // 
            this.sidePanelList.CaptionStyle = BSE.Windows.Forms.CaptionStyle.Normal;
            this.sidePanelList.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.sidePanelList.Controls.Add(this.searchPanel);
            this.sidePanelList.Controls.Add(this.modePanel);
            this.sidePanelList.Controls.Add(this.filterPanel);
            this.sidePanelList.Controls.Add(this.expandPanel);
            this.sidePanelList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sidePanelList.GradientBackground = System.Drawing.Color.Empty;
            this.sidePanelList.Location = new System.Drawing.Point(0, 28);
            this.sidePanelList.Name = "sidePanelList";
            this.sidePanelList.PanelColors = null;
            this.sidePanelList.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.sidePanelList.ShowExpandIcon = true;
            this.sidePanelList.Size = new System.Drawing.Size(286, 414);
            this.sidePanelList.TabIndex = 0;
            this.sidePanelList.Text = "NotePaperAdministration";
            // 
            // searchPanel
            // 
            this.searchPanel.AllowMinimize = true;
            this.searchPanel.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchPanel.CaptionHeight = 26;
            this.searchPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.searchPanel.Controls.Add(this.currencyLabel);
            this.searchPanel.Controls.Add(this.currencyIdSearch);
            this.searchPanel.Controls.Add(this.branchSearch);
            this.searchPanel.Controls.Add(this.branchLabel);
            this.searchPanel.Controls.Add(this.balanceAccountSearch);
            this.searchPanel.Controls.Add(this.balanceAccountLabel);
            this.searchPanel.Controls.Add(this.treasuryAccountSearch);
            this.searchPanel.Controls.Add(this.treasuryAccountLabel);
            this.searchPanel.Controls.Add(this.currencySearch);
            this.searchPanel.Controls.Add(this.beneficiaryCurrencyLabel);
            this.searchPanel.Controls.Add(this.searchTo);
            this.searchPanel.Controls.Add(this.bankAccountLabel);
            this.searchPanel.Controls.Add(this.accountSearch);
            this.searchPanel.Controls.Add(this.accountLabel);
            this.searchPanel.CustomColors.BackColor = System.Drawing.Color.Gainsboro;
            this.searchPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.searchPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.searchPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.searchPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.searchPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.searchPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.searchPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.searchPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.searchPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.searchPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.searchPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.searchPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.searchPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.searchPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.searchPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.searchPanel.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.searchPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.searchPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.searchPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.searchPanel.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.searchPanel.Expand = true;
            this.searchPanel.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.searchPanel.ForeColor = System.Drawing.Color.Black;
            this.searchPanel.Image = null;
            this.searchPanel.IsExpand = true;
            this.searchPanel.Name = "searchPanel";
            this.searchPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.searchPanel.Size = new System.Drawing.Size(286, 336);
            this.searchPanel.TabIndex = 0;
            this.searchPanel.Text = "SearchDalratra";
            this.searchPanel.ToolTipTextCloseIcon = null;
            this.searchPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.searchPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.searchPanel.Word = "SearchDalratra";
            // 
            // currencyLabel
            // 
            this.currencyLabel.Hint = StringLookup.StringPool.GetString2(1588370);
            this.currencyLabel.Location = new System.Drawing.Point(9, 285);
            this.currencyLabel.Name = "currencyLabel";
            this.currencyLabel.Size = new System.Drawing.Size(232, 15);
            this.currencyLabel.TabIndex = 44;
            this.currencyLabel.Text = "obdavoLabel7";
            this.currencyLabel.Word = "obdavoLabel7";
            // 
            // currencyIdSearch
            // 
            this.currencyIdSearch.ClearOnNew = true;
            this.currencyIdSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.currencyIdSearch.DefaultValue = "";
            this.currencyIdSearch.Hint = "";
            this.currencyIdSearch.IsNeeded = false;
            this.currencyIdSearch.IsUnique = false;
            CommandHolder.Apply(this.currencyIdSearch, "", CommandHolder.KeyTip);
            this.currencyIdSearch.Location = new System.Drawing.Point(31, 304);
            this.currencyIdSearch.MaxLength = 256;
            this.currencyIdSearch.Name = "currencyIdSearch";
            this.currencyIdSearch.RelatedLabel = null;
            this.currencyIdSearch.SaveInField = "CurrencyID";
            this.currencyIdSearch.SearchAutoType = ICardType.AllBonds;
            this.currencyIdSearch.SearchCondition = "Currency <> 0";
            this.currencyIdSearch.Size = new System.Drawing.Size(213, 21);
            this.currencyIdSearch.TabIndex = 45;
            this.currencyIdSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.currencyIdSearch, 207, GammaFourStateHolder.TextEditorWidth);
            this.currencyIdSearch.Value = "";
            this.currencyIdSearch.ValueEquation = "";
            this.currencyIdSearch.Word = "";
            // 
            // branchSearch
            // 
            this.branchSearch.ClearOnNew = true;
            this.branchSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.branchSearch.DefaultValue = "";
            this.branchSearch.Hint = "";
            this.branchSearch.IsNeeded = false;
            this.branchSearch.IsUnique = false;
            CommandHolder.Apply(this.branchSearch, "", CommandHolder.KeyTip);
            this.branchSearch.Location = new System.Drawing.Point(31, 218);
            this.branchSearch.MaxLength = 256;
            this.branchSearch.Name = "branchSearch";
            this.branchSearch.RelatedLabel = null;
            this.branchSearch.SaveInField = "Copy";
            this.branchSearch.SearchAutoType = ICardType.Branches;
            this.branchSearch.SearchCondition = "";
            this.branchSearch.Size = new System.Drawing.Size(213, 21);
            this.branchSearch.TabIndex = 7;
            this.branchSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.branchSearch, 207, GammaFourStateHolder.TextEditorWidth);
            this.branchSearch.Value = "";
            this.branchSearch.ValueEquation = "";
            this.branchSearch.Word = "";
            // 
            // branchLabel
            // 
            this.branchLabel.Hint = StringLookup.StringPool.GetString2(1588598);
            this.branchLabel.Location = new System.Drawing.Point(9, 201);
            this.branchLabel.Name = "branchLabel";
            this.branchLabel.Size = new System.Drawing.Size(232, 13);
            this.branchLabel.TabIndex = 6;
            this.branchLabel.Text = "Branch";
            this.branchLabel.Word = "Branch";
            // 
            // balanceAccountSearch
            // 
            this.balanceAccountSearch.ClearOnNew = true;
            this.balanceAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.balanceAccountSearch.DefaultValue = "";
            this.balanceAccountSearch.Hint = "";
            this.balanceAccountSearch.IsNeeded = false;
            this.balanceAccountSearch.IsUnique = false;
            CommandHolder.Apply(this.balanceAccountSearch, "", CommandHolder.KeyTip);
            this.balanceAccountSearch.Location = new System.Drawing.Point(31, 176);
            this.balanceAccountSearch.MaxLength = 256;
            this.balanceAccountSearch.Name = "balanceAccountSearch";
            this.balanceAccountSearch.RelatedLabel = null;
            this.balanceAccountSearch.SaveInField = "AccountBalanceID";
            this.balanceAccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.balanceAccountSearch.SearchCondition = "";
            this.balanceAccountSearch.Size = new System.Drawing.Size(213, 21);
            this.balanceAccountSearch.TabIndex = 7;
            this.balanceAccountSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.balanceAccountSearch, 207, GammaFourStateHolder.TextEditorWidth);
            this.balanceAccountSearch.Value = "";
            this.balanceAccountSearch.ValueEquation = "";
            this.balanceAccountSearch.Word = "";
            // 
            // balanceAccountLabel
            // 
            this.balanceAccountLabel.Hint = StringLookup.StringPool.GetString2(1588780);
            this.balanceAccountLabel.Location = new System.Drawing.Point(9, 159);
            this.balanceAccountLabel.Name = "balanceAccountLabel";
            this.balanceAccountLabel.Size = new System.Drawing.Size(232, 13);
            this.balanceAccountLabel.TabIndex = 6;
            this.balanceAccountLabel.Text = "BalanceRecivableAccount";
            this.balanceAccountLabel.Word = "BalanceRecivableAccount";
            // 
            // treasuryAccountSearch
            // 
            this.treasuryAccountSearch.ClearOnNew = true;
            this.treasuryAccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.treasuryAccountSearch.DefaultValue = "";
            this.treasuryAccountSearch.Hint = "";
            this.treasuryAccountSearch.IsNeeded = false;
            this.treasuryAccountSearch.IsUnique = false;
            CommandHolder.Apply(this.treasuryAccountSearch, "", CommandHolder.KeyTip);
            this.treasuryAccountSearch.Location = new System.Drawing.Point(31, 134);
            this.treasuryAccountSearch.MaxLength = 256;
            this.treasuryAccountSearch.Name = "treasuryAccountSearch";
            this.treasuryAccountSearch.RelatedLabel = null;
            this.treasuryAccountSearch.SaveInField = "FIIndicatorID";
            this.treasuryAccountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.treasuryAccountSearch.SearchCondition = "";
            this.treasuryAccountSearch.Size = new System.Drawing.Size(213, 21);
            this.treasuryAccountSearch.TabIndex = 7;
            this.treasuryAccountSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.treasuryAccountSearch, 207, GammaFourStateHolder.TextEditorWidth);
            this.treasuryAccountSearch.Value = "";
            this.treasuryAccountSearch.ValueEquation = "";
            this.treasuryAccountSearch.Word = "";
            // 
            // treasuryAccountLabel
            // 
            this.treasuryAccountLabel.Hint = StringLookup.StringPool.GetString2(1588974);
            this.treasuryAccountLabel.Location = new System.Drawing.Point(9, 117);
            this.treasuryAccountLabel.Name = "treasuryAccountLabel";
            this.treasuryAccountLabel.Size = new System.Drawing.Size(232, 13);
            this.treasuryAccountLabel.TabIndex = 6;
            this.treasuryAccountLabel.Text = "TreasuryAccount";
            this.treasuryAccountLabel.Word = "TreasuryAccount";
            // 
            // currencySearch
            // 
            this.currencySearch.ClearOnNew = true;
            this.currencySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.currencySearch.DefaultValue = "";
            this.currencySearch.Hint = "";
            this.currencySearch.IsNeeded = false;
            this.currencySearch.IsUnique = false;
            CommandHolder.Apply(this.currencySearch, "", CommandHolder.KeyTip);
            this.currencySearch.Location = new System.Drawing.Point(31, 260);
            this.currencySearch.MaxLength = 256;
            this.currencySearch.Name = "currencySearch";
            this.currencySearch.RelatedLabel = null;
            this.currencySearch.SaveInField = "BeneficiaryID";
            this.currencySearch.SearchAutoType = ICardType.Currency;
            this.currencySearch.SearchCondition = "";
            this.currencySearch.Size = new System.Drawing.Size(213, 21);
            this.currencySearch.TabIndex = 5;
            this.currencySearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.currencySearch, 207, GammaFourStateHolder.TextEditorWidth);
            this.currencySearch.Value = "";
            this.currencySearch.ValueEquation = "";
            this.currencySearch.Word = "";
            // 
            // beneficiaryCurrencyLabel
            // 
            this.beneficiaryCurrencyLabel.Hint = StringLookup.StringPool.GetString2(1589126);
            this.beneficiaryCurrencyLabel.Location = new System.Drawing.Point(9, 243);
            this.beneficiaryCurrencyLabel.Name = "beneficiaryCurrencyLabel";
            this.beneficiaryCurrencyLabel.Size = new System.Drawing.Size(232, 13);
            this.beneficiaryCurrencyLabel.TabIndex = 4;
            this.beneficiaryCurrencyLabel.Text = "BeneficiaryCurrency";
            this.beneficiaryCurrencyLabel.Word = "BeneficiaryCurrency";
            // 
            // searchTo
            // 
            this.searchTo.ClearOnNew = true;
            this.searchTo.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchTo.DefaultValue = "";
            this.searchTo.Hint = "";
            this.searchTo.IsNeeded = false;
            this.searchTo.IsUnique = false;
            CommandHolder.Apply(this.searchTo, "", CommandHolder.KeyTip);
            this.searchTo.Location = new System.Drawing.Point(31, 92);
            this.searchTo.MaxLength = 256;
            this.searchTo.Name = "searchTo";
            this.searchTo.RelatedLabel = null;
            this.searchTo.SaveInField = "BankingAccount";
            this.searchTo.SearchAutoType = ICardType.NormalAccounts;
            this.searchTo.SearchCondition = "";
            this.searchTo.Size = new System.Drawing.Size(213, 21);
            this.searchTo.TabIndex = 3;
            this.searchTo.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchTo, 207, GammaFourStateHolder.TextEditorWidth);
            this.searchTo.Value = "";
            this.searchTo.ValueEquation = "";
            this.searchTo.Word = "";
            // 
            // bankAccountLabel
            // 
            this.bankAccountLabel.Hint = StringLookup.StringPool.GetString2(1589278);
            this.bankAccountLabel.Location = new System.Drawing.Point(9, 75);
            this.bankAccountLabel.Name = "bankAccountLabel";
            this.bankAccountLabel.Size = new System.Drawing.Size(232, 13);
            this.bankAccountLabel.TabIndex = 2;
            this.bankAccountLabel.Text = "BankAccount";
            this.bankAccountLabel.Word = "BankAccount";
            // 
            // accountSearch
            // 
            this.accountSearch.ClearOnNew = true;
            this.accountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.accountSearch.DefaultValue = "";
            this.accountSearch.Hint = "";
            this.accountSearch.IsNeeded = false;
            this.accountSearch.IsUnique = false;
            CommandHolder.Apply(this.accountSearch, "", CommandHolder.KeyTip);
            this.accountSearch.Location = new System.Drawing.Point(31, 50);
            this.accountSearch.MaxLength = 256;
            this.accountSearch.Name = "accountSearch";
            this.accountSearch.RelatedLabel = null;
            this.accountSearch.SaveInField = "AccountID";
            this.accountSearch.SearchAutoType = ICardType.NormalAccounts;
            this.accountSearch.SearchCondition = "";
            this.accountSearch.Size = new System.Drawing.Size(213, 21);
            this.accountSearch.TabIndex = 1;
            this.accountSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.accountSearch, 207, GammaFourStateHolder.TextEditorWidth);
            this.accountSearch.Value = "";
            this.accountSearch.ValueEquation = "";
            this.accountSearch.Word = "";
            // 
            // accountLabel
            // 
            this.accountLabel.Hint = StringLookup.StringPool.GetString2(1589430);
            this.accountLabel.Location = new System.Drawing.Point(9, 33);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(232, 13);
            this.accountLabel.TabIndex = 0;
            this.accountLabel.Text = "Account";
            this.accountLabel.Word = "Account";
            // 
            // modePanel
            // 
            this.modePanel.AllowMinimize = true;
            this.modePanel.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modePanel.CaptionHeight = 26;
            this.modePanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.modePanel.Controls.Add(this.ModeChoices);
            this.modePanel.CustomColors.BackColor = System.Drawing.Color.Gainsboro;
            this.modePanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.modePanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.modePanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.modePanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.modePanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.modePanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.modePanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.modePanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.modePanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.modePanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.modePanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.modePanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.modePanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.modePanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.modePanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.modePanel.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.modePanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.modePanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.modePanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.modePanel.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.modePanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modePanel.ForeColor = System.Drawing.Color.Black;
            this.modePanel.Image = null;
            this.modePanel.IsExpand = false;
            this.modePanel.Name = "modePanel";
            this.modePanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.modePanel.Size = new System.Drawing.Size(286, 26);
            this.modePanel.TabIndex = 1;
            this.modePanel.Text = "StyledCheckBoxesDalratra";
            this.modePanel.ToolTipTextCloseIcon = null;
            this.modePanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.modePanel.ToolTipTextExpandIconPanelExpanded = null;
            this.modePanel.Word = "StyledCheckBoxesDalratra";
            // 
            // ModeChoices
            // 
            this.ModeChoices.AllowChecking = true;
            this.ModeChoices.DefaultValue = new string[0];
            this.ModeChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModeChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ModeChoices.LineAfter = -1;
            this.ModeChoices.LineBefore = -1;
            this.ModeChoices.Location = new System.Drawing.Point(1, 26);
            this.ModeChoices.Name = "ModeChoices";
            this.ModeChoices.ReadOnly = true;
            this.ModeChoices.SaveInField = "StyledCheckBoxesDalratra";
            this.ModeChoices.Size = new System.Drawing.Size(284, 310);
            this.ModeChoices.TabIndex = 0;
            this.ModeChoices.UseCompatibleStateImageBehavior = false;
            this.ModeChoices.Value = "";
            this.ModeChoices.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.ModeChoices.View = System.Windows.Forms.View.Details;
            // 
            // filterPanel
            // 
            this.filterPanel.AllowMinimize = true;
            this.filterPanel.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterPanel.CaptionHeight = 26;
            this.filterPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.filterPanel.Controls.Add(this.templateLabel);
            this.filterPanel.Controls.Add(this.templateSearch);
            this.filterPanel.Controls.Add(this.responsibleLabel);
            this.filterPanel.Controls.Add(this.responsibleSearch);
            this.filterPanel.Controls.Add(this.departmentLabel);
            this.filterPanel.Controls.Add(this.taskTypeLabel);
            this.filterPanel.Controls.Add(this.departmentSearch);
            this.filterPanel.Controls.Add(this.taskTypeSearch);
            this.filterPanel.Controls.Add(this.notePaperLabel);
            this.filterPanel.Controls.Add(this.sourceDocumentLabel);
            this.filterPanel.Controls.Add(this.notePaperSearch);
            this.filterPanel.Controls.Add(this.companySearch);
            this.filterPanel.CustomColors.BackColor = System.Drawing.Color.Gainsboro;
            this.filterPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.filterPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.filterPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.filterPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.filterPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.filterPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.filterPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.filterPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.filterPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.filterPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.filterPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.filterPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.filterPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.filterPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.filterPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.filterPanel.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.filterPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.filterPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.filterPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.filterPanel.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.filterPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterPanel.ForeColor = System.Drawing.Color.Black;
            this.filterPanel.Image = null;
            this.filterPanel.IsExpand = false;
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.filterPanel.Size = new System.Drawing.Size(286, 26);
            this.filterPanel.TabIndex = 4;
            this.filterPanel.Text = "FiltringList";
            this.filterPanel.ToolTipTextCloseIcon = null;
            this.filterPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.filterPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.filterPanel.Word = "FiltringList";
            // 
            // templateLabel
            // 
            this.templateLabel.Hint = StringLookup.StringPool.GetString2(1589506);
            this.templateLabel.Location = new System.Drawing.Point(9, 262);
            this.templateLabel.Name = "templateLabel";
            this.templateLabel.Size = new System.Drawing.Size(232, 15);
            this.templateLabel.TabIndex = 20;
            this.templateLabel.Text = "Template";
            this.templateLabel.Word = "Template";
            // 
            // templateSearch
            // 
            this.templateSearch.ClearOnNew = true;
            this.templateSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.templateSearch.DefaultValue = "";
            ProductFields.Apply(this.templateSearch, false, ProductFields.Enabled);
            this.templateSearch.Hint = "";
            this.templateSearch.IsNeeded = false;
            this.templateSearch.IsUnique = false;
            CommandHolder.Apply(this.templateSearch, "", CommandHolder.KeyTip);
            this.templateSearch.Location = new System.Drawing.Point(18, 279);
            this.templateSearch.MaxLength = 256;
            this.templateSearch.Name = "templateSearch";
            this.templateSearch.RelatedLabel = null;
            this.templateSearch.SaveInField = "CorrespondenceTemplateID";
            this.templateSearch.SearchAutoType = ICardType.Templates;
            this.templateSearch.SearchCondition = "";
            this.templateSearch.Size = new System.Drawing.Size(223, 22);
            this.templateSearch.TabIndex = 21;
            this.templateSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.templateSearch, 217, GammaFourStateHolder.TextEditorWidth);
            this.templateSearch.Value = "";
            this.templateSearch.ValueEquation = "";
            this.templateSearch.Word = "";
            // 
            // responsibleLabel
            // 
            this.responsibleLabel.Hint = StringLookup.StringPool.GetString2(1589658);
            this.responsibleLabel.Location = new System.Drawing.Point(8, 199);
            this.responsibleLabel.Name = "responsibleLabel";
            this.responsibleLabel.Size = new System.Drawing.Size(232, 15);
            this.responsibleLabel.TabIndex = 18;
            this.responsibleLabel.Text = "Responsible";
            this.responsibleLabel.Word = "Responsible";
            // 
            // responsibleSearch
            // 
            this.responsibleSearch.ClearOnNew = true;
            this.responsibleSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.responsibleSearch.DefaultValue = "";
            this.responsibleSearch.Hint = "";
            this.responsibleSearch.IsNeeded = false;
            this.responsibleSearch.IsUnique = false;
            CommandHolder.Apply(this.responsibleSearch, "", CommandHolder.KeyTip);
            this.responsibleSearch.Location = new System.Drawing.Point(17, 216);
            this.responsibleSearch.MaxLength = 256;
            this.responsibleSearch.Name = "responsibleSearch";
            this.responsibleSearch.RelatedLabel = null;
            this.responsibleSearch.SaveInField = "ResponsibleEmployeeIDExecute";
            this.responsibleSearch.SearchAutoType = ICardType.CategoriesTypes;
            this.responsibleSearch.SearchCondition = "";
            this.responsibleSearch.Size = new System.Drawing.Size(223, 22);
            this.responsibleSearch.TabIndex = 19;
            this.responsibleSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.responsibleSearch, 217, GammaFourStateHolder.TextEditorWidth);
            this.responsibleSearch.Value = "";
            this.responsibleSearch.ValueEquation = "";
            this.responsibleSearch.Word = "";
            // 
            // departmentLabel
            // 
            this.departmentLabel.Hint = StringLookup.StringPool.GetString2(1589810);
            this.departmentLabel.Location = new System.Drawing.Point(9, 117);
            this.departmentLabel.Name = "departmentLabel";
            this.departmentLabel.Size = new System.Drawing.Size(232, 15);
            this.departmentLabel.TabIndex = 14;
            this.departmentLabel.Text = "Department";
            this.departmentLabel.Word = "Department";
            // 
            // taskTypeLabel
            // 
            this.taskTypeLabel.Hint = StringLookup.StringPool.GetString2(1589886);
            this.taskTypeLabel.Location = new System.Drawing.Point(9, 158);
            this.taskTypeLabel.Name = "taskTypeLabel";
            this.taskTypeLabel.Size = new System.Drawing.Size(232, 15);
            this.taskTypeLabel.TabIndex = 16;
            this.taskTypeLabel.Text = "TaskType";
            this.taskTypeLabel.Word = "TaskType";
            // 
            // departmentSearch
            // 
            this.departmentSearch.ClearOnNew = true;
            this.departmentSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.departmentSearch.DefaultValue = "";
            this.departmentSearch.Hint = "";
            this.departmentSearch.IsNeeded = false;
            this.departmentSearch.IsUnique = false;
            CommandHolder.Apply(this.departmentSearch, "", CommandHolder.KeyTip);
            this.departmentSearch.Location = new System.Drawing.Point(18, 134);
            this.departmentSearch.MaxLength = 256;
            this.departmentSearch.Name = "departmentSearch";
            this.departmentSearch.RelatedLabel = null;
            this.departmentSearch.SaveInField = "DepartmentID";
            this.departmentSearch.SearchAutoType = ICardType.CategoriesTypes;
            this.departmentSearch.SearchCondition = "";
            this.departmentSearch.Size = new System.Drawing.Size(223, 22);
            this.departmentSearch.TabIndex = 15;
            this.departmentSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.departmentSearch, 217, GammaFourStateHolder.TextEditorWidth);
            this.departmentSearch.Value = "";
            this.departmentSearch.ValueEquation = "";
            this.departmentSearch.Word = "";
            // 
            // taskTypeSearch
            // 
            this.taskTypeSearch.ClearOnNew = true;
            this.taskTypeSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.taskTypeSearch.DefaultValue = "";
            this.taskTypeSearch.Hint = "";
            this.taskTypeSearch.IsNeeded = false;
            this.taskTypeSearch.IsUnique = false;
            CommandHolder.Apply(this.taskTypeSearch, "", CommandHolder.KeyTip);
            this.taskTypeSearch.Location = new System.Drawing.Point(18, 175);
            this.taskTypeSearch.MaxLength = 256;
            this.taskTypeSearch.Name = "taskTypeSearch";
            this.taskTypeSearch.RelatedLabel = null;
            this.taskTypeSearch.SaveInField = "TaskTypeID";
            this.taskTypeSearch.SearchAutoType = ICardType.CategoriesTypes;
            this.taskTypeSearch.SearchCondition = "";
            this.taskTypeSearch.Size = new System.Drawing.Size(223, 22);
            this.taskTypeSearch.TabIndex = 17;
            this.taskTypeSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.taskTypeSearch, 217, GammaFourStateHolder.TextEditorWidth);
            this.taskTypeSearch.Value = "";
            this.taskTypeSearch.ValueEquation = "";
            this.taskTypeSearch.Word = "";
            // 
            // notePaperLabel
            // 
            this.notePaperLabel.Hint = StringLookup.StringPool.GetString2(1590114);
            this.notePaperLabel.Location = new System.Drawing.Point(9, 35);
            this.notePaperLabel.Name = "notePaperLabel";
            this.notePaperLabel.Size = new System.Drawing.Size(232, 15);
            this.notePaperLabel.TabIndex = 10;
            this.notePaperLabel.Text = "NotePaper";
            this.notePaperLabel.Word = "NotePaper";
            // 
            // sourceDocumentLabel
            // 
            this.sourceDocumentLabel.Hint = StringLookup.StringPool.GetString2(1590190);
            this.sourceDocumentLabel.Location = new System.Drawing.Point(9, 76);
            this.sourceDocumentLabel.Name = "sourceDocumentLabel";
            this.sourceDocumentLabel.Size = new System.Drawing.Size(232, 15);
            this.sourceDocumentLabel.TabIndex = 12;
            this.sourceDocumentLabel.Text = "SourceDocument";
            this.sourceDocumentLabel.Word = "SourceDocument";
            // 
            // notePaperSearch
            // 
            this.notePaperSearch.ClearOnNew = true;
            this.notePaperSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.notePaperSearch.DefaultValue = "";
            this.notePaperSearch.Hint = "";
            this.notePaperSearch.IsNeeded = false;
            this.notePaperSearch.IsUnique = false;
            CommandHolder.Apply(this.notePaperSearch, "", CommandHolder.KeyTip);
            this.notePaperSearch.Location = new System.Drawing.Point(18, 52);
            this.notePaperSearch.MaxLength = 256;
            this.notePaperSearch.Name = "notePaperSearch";
            this.notePaperSearch.RelatedLabel = null;
            this.notePaperSearch.SaveInField = "NotePaperID";
            this.notePaperSearch.SearchAutoType = ICardType.CategoriesTypes;
            this.notePaperSearch.SearchCondition = "";
            this.notePaperSearch.Size = new System.Drawing.Size(223, 22);
            this.notePaperSearch.TabIndex = 11;
            this.notePaperSearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.notePaperSearch, 217, GammaFourStateHolder.TextEditorWidth);
            this.notePaperSearch.Value = "";
            this.notePaperSearch.ValueEquation = "";
            this.notePaperSearch.Word = "";
            // 
            // companySearch
            // 
            this.companySearch.ClearOnNew = true;
            this.companySearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.companySearch.DefaultValue = "";
            this.companySearch.Hint = "";
            this.companySearch.IsNeeded = false;
            this.companySearch.IsUnique = false;
            CommandHolder.Apply(this.companySearch, "", CommandHolder.KeyTip);
            this.companySearch.Location = new System.Drawing.Point(18, 93);
            this.companySearch.MaxLength = 256;
            this.companySearch.Name = "companySearch";
            this.companySearch.RelatedLabel = null;
            this.companySearch.SaveInField = "CompanyID";
            this.companySearch.SearchAutoType = ICardType.CategoriesTypes;
            this.companySearch.SearchCondition = "";
            this.companySearch.Size = new System.Drawing.Size(223, 22);
            this.companySearch.TabIndex = 13;
            this.companySearch.Text = StringLookup.StringPool.GetString2(8186);
            GammaFourStateHolder.Apply(this.companySearch, 217, GammaFourStateHolder.TextEditorWidth);
            this.companySearch.Value = "";
            this.companySearch.ValueEquation = "";
            this.companySearch.Word = "";
            // 
            // expandPanel
            // 
            this.expandPanel.AllowMinimize = true;
            this.expandPanel.CaptionFont = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandPanel.CaptionHeight = 26;
            this.expandPanel.ColorScheme = BSE.Windows.Forms.ColorScheme.Custom;
            this.expandPanel.Controls.Add(this.FeatureChoices);
            this.expandPanel.CustomColors.BackColor = System.Drawing.Color.Gainsboro;
            this.expandPanel.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.expandPanel.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.expandPanel.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.expandPanel.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.expandPanel.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.expandPanel.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.expandPanel.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.expandPanel.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(247)))));
            this.expandPanel.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.expandPanel.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.expandPanel.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.expandPanel.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.expandPanel.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.expandPanel.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.expandPanel.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.expandPanel.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.expandPanel.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.expandPanel.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.expandPanel.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.expandPanel.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.expandPanel.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.expandPanel.ForeColor = System.Drawing.Color.Black;
            this.expandPanel.Image = null;
            this.expandPanel.IsExpand = false;
            this.expandPanel.Name = "expandPanel";
            this.expandPanel.PanelStyle = BSE.Windows.Forms.PanelStyle.Office2007;
            this.expandPanel.Size = new System.Drawing.Size(286, 26);
            this.expandPanel.TabIndex = 2;
            this.expandPanel.Text = "SortingList";
            this.expandPanel.ToolTipTextCloseIcon = null;
            this.expandPanel.ToolTipTextExpandIconPanelCollapsed = null;
            this.expandPanel.ToolTipTextExpandIconPanelExpanded = null;
            this.expandPanel.Word = "SortingList";
            // 
            // FeatureChoices
            // 
            this.FeatureChoices.AllowChecking = true;
            this.FeatureChoices.DefaultValue = new string[0];
            this.FeatureChoices.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FeatureChoices.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.FeatureChoices.LineAfter = -1;
            this.FeatureChoices.LineBefore = -1;
            this.FeatureChoices.Location = new System.Drawing.Point(1, 26);
            this.FeatureChoices.Name = "FeatureChoices";
            this.FeatureChoices.ReadOnly = true;
            this.FeatureChoices.SaveInField = "";
            this.FeatureChoices.Size = new System.Drawing.Size(284, 310);
            this.FeatureChoices.TabIndex = 36;
            this.FeatureChoices.UseCompatibleStateImageBehavior = false;
            this.FeatureChoices.Value = "";
            this.FeatureChoices.ValueType = Dalratra.Controls.Explorer.IValueType.ItemsValues;
            this.FeatureChoices.View = System.Windows.Forms.View.Details;
            // 
            // ItemCombo
            // 
            this.ItemCombo.ClearOnNew = false;
            this.ItemCombo.DataValue = null;
            this.ItemCombo.DefaultValue = null;
            this.ItemCombo.DisplayMemberIsTerm = false;
            this.ItemCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.ItemCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.ItemCombo, false, ProductFields.Editable);
            this.ItemCombo.FormatInfo = null;
            this.ItemCombo.FormatString = "";
            this.ItemCombo.FormattingEnabled = false;
            this.ItemCombo.Hint = StringLookup.StringPool.GetString2(1590418);
            this.ItemCombo.IsNeeded = false;
            CommandHolder.Apply(this.ItemCombo, StringLookup.StringPool.GetString2(150870), CommandHolder.KeyTip);
            CommandHolder.Apply(this.ItemCombo, "ReasonDetailType", CommandHolder.LabelText);
            this.ItemCombo.Location = new System.Drawing.Point(300, 160);
            this.ItemCombo.Name = "ItemCombo";
            this.ItemCombo.OrderField = "WhereOrder";
            this.ItemCombo.ReserveWord = "";
            this.ItemCombo.SaveInField = "ReasonDetailType";
            this.ItemCombo.SearchCondition = "";
            this.ItemCombo.Size = new System.Drawing.Size(296, 21);
            this.ItemCombo.Sorted = false;
            this.ItemCombo.SourceStatement = "";
            this.ItemCombo.TabIndex = 45;
            GammaFourStateHolder.Apply(this.ItemCombo, 184, GammaFourStateHolder.TextEditorWidth);
            this.ItemCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.ItemCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.ItemCombo.Word = "ReasonDetailType";
            // 
            // branchCombo
            // 
            this.branchCombo.ClearOnNew = false;
            this.branchCombo.DataValue = null;
            this.branchCombo.DefaultValue = null;
            this.branchCombo.DisplayMemberIsTerm = false;
            this.branchCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.branchCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.branchCombo, false, ProductFields.Editable);
            this.branchCombo.FormatInfo = null;
            this.branchCombo.FormatString = "";
            this.branchCombo.FormattingEnabled = false;
            this.branchCombo.Hint = StringLookup.StringPool.GetString2(1590494);
            this.branchCombo.IsNeeded = false;
            CommandHolder.Apply(this.branchCombo, StringLookup.StringPool.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.branchCombo, "CalculateBranch", CommandHolder.LabelText);
            this.branchCombo.Location = new System.Drawing.Point(10, 77);
            this.branchCombo.Name = "branchCombo";
            this.branchCombo.OrderField = "WhereOrder";
            this.branchCombo.ReserveWord = "";
            this.branchCombo.SaveInField = "CalculateBranch";
            this.branchCombo.SearchCondition = "";
            this.branchCombo.Size = new System.Drawing.Size(217, 21);
            this.branchCombo.Sorted = false;
            this.branchCombo.SourceStatement = "";
            this.branchCombo.TabIndex = 45;
            GammaFourStateHolder.Apply(this.branchCombo, 147, GammaFourStateHolder.TextEditorWidth);
            this.branchCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.branchCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.branchCombo.Word = "CalculateBranch";
            // 
            // detailCombo
            // 
            this.detailCombo.ClearOnNew = false;
            this.detailCombo.DataValue = null;
            this.detailCombo.DefaultValue = null;
            this.detailCombo.DisplayMemberIsTerm = false;
            this.detailCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.detailCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.detailCombo, false, ProductFields.Editable);
            this.detailCombo.FormatInfo = null;
            this.detailCombo.FormatString = "";
            this.detailCombo.FormattingEnabled = false;
            this.detailCombo.Hint = StringLookup.StringPool.GetString2(1590570);
            this.detailCombo.IsNeeded = false;
            CommandHolder.Apply(this.detailCombo, StringLookup.StringPool.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.detailCombo, "CalculateCurrency", CommandHolder.LabelText);
            this.detailCombo.Location = new System.Drawing.Point(10, 17);
            this.detailCombo.Name = "detailCombo";
            this.detailCombo.OrderField = "WhereOrder";
            this.detailCombo.ReserveWord = "";
            this.detailCombo.SaveInField = "CalculateCurrency";
            this.detailCombo.SearchCondition = "";
            this.detailCombo.Size = new System.Drawing.Size(217, 21);
            this.detailCombo.Sorted = false;
            this.detailCombo.SourceStatement = "";
            this.detailCombo.TabIndex = 45;
            GammaFourStateHolder.Apply(this.detailCombo, 147, GammaFourStateHolder.TextEditorWidth);
            this.detailCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.detailCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.detailCombo.Word = "CalculateCurrency";
            // 
            // DetailsGroup
            // 
            this.DetailsGroup.BackColor = System.Drawing.Color.Silver;
            this.DetailsGroup.Controls.Add(this.branchInfoText);
            this.DetailsGroup.Controls.Add(this.currencyInfoText);
            this.DetailsGroup.Controls.Add(this.detailCombo);
            this.DetailsGroup.Controls.Add(this.branchCombo);
            this.DetailsGroup.Location = new System.Drawing.Point(332, 184);
            this.DetailsGroup.Name = "DetailsGroup";
            this.DetailsGroup.RelatedControl = null;
            this.DetailsGroup.ReplasmentLabel = "";
            this.DetailsGroup.Size = new System.Drawing.Size(428, 141);
            this.DetailsGroup.TabIndex = 46;
            this.DetailsGroup.TabStop = false;
            this.DetailsGroup.Timer1 = false;
            this.DetailsGroup.Word = "";
            // 
            // branchInfoText
            // 
            this.branchInfoText.CharsList = "";
            this.branchInfoText.ClearOnNew = true;
            this.branchInfoText.Hint = StringLookup.StringPool.GetString2(1590646);
            this.branchInfoText.IsNeeded = false;
            this.branchInfoText.IsUnique = false;
            CommandHolder.Apply(this.branchInfoText, StringLookup.StringPool.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.branchInfoText, StringLookup.StringPool.GetString2(12624), CommandHolder.LabelText);
            this.branchInfoText.Location = new System.Drawing.Point(40, 107);
            this.branchInfoText.MaxLength = 256;
            this.branchInfoText.Name = "branchInfoText";
            this.branchInfoText.RelatedLabel = null;
            this.branchInfoText.ReserveWord = "";
            this.branchInfoText.SaveInField = "CalculateBranchInfo";
            this.branchInfoText.Size = new System.Drawing.Size(320, 21);
            this.branchInfoText.TabIndex = 46;
            GammaFourStateHolder.Apply(this.branchInfoText, 215, GammaFourStateHolder.TextEditorWidth);
            this.branchInfoText.ValueEquation = "";
            this.branchInfoText.Word = StringLookup.StringPool.GetString2(12624);
            // 
            // currencyInfoText
            // 
            this.currencyInfoText.CharsList = "";
            this.currencyInfoText.ClearOnNew = true;
            this.currencyInfoText.Hint = StringLookup.StringPool.GetString2(1590738);
            this.currencyInfoText.IsNeeded = false;
            this.currencyInfoText.IsUnique = false;
            CommandHolder.Apply(this.currencyInfoText, StringLookup.StringPool.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.currencyInfoText, StringLookup.StringPool.GetString2(12624), CommandHolder.LabelText);
            this.currencyInfoText.Location = new System.Drawing.Point(40, 47);
            this.currencyInfoText.MaxLength = 256;
            this.currencyInfoText.Name = "currencyInfoText";
            this.currencyInfoText.RelatedLabel = null;
            this.currencyInfoText.ReserveWord = "";
            this.currencyInfoText.SaveInField = "CalculateCurrencyInfo";
            this.currencyInfoText.Size = new System.Drawing.Size(320, 21);
            this.currencyInfoText.TabIndex = 46;
            GammaFourStateHolder.Apply(this.currencyInfoText, 215, GammaFourStateHolder.TextEditorWidth);
            this.currencyInfoText.ValueEquation = "";
            this.currencyInfoText.Word = StringLookup.StringPool.GetString2(12624);
            // 
            // CategoryCombo
            // 
            this.CategoryCombo.ClearOnNew = false;
            this.CategoryCombo.DataValue = null;
            this.CategoryCombo.DefaultValue = null;
            this.CategoryCombo.DisplayMemberIsTerm = false;
            this.CategoryCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.CategoryCombo, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.CategoryCombo, false, ProductFields.Editable);
            this.CategoryCombo.FormatInfo = null;
            this.CategoryCombo.FormatString = "";
            this.CategoryCombo.FormattingEnabled = false;
            this.CategoryCombo.Hint = StringLookup.StringPool.GetString2(1590814);
            this.CategoryCombo.IsNeeded = false;
            CommandHolder.Apply(this.CategoryCombo, StringLookup.StringPool.GetString2(150870), CommandHolder.KeyTip);
            CommandHolder.Apply(this.CategoryCombo, "SourceInformationType", CommandHolder.LabelText);
            this.CategoryCombo.Location = new System.Drawing.Point(299, 129);
            this.CategoryCombo.Name = "CategoryCombo";
            this.CategoryCombo.OrderField = "WhereOrder";
            this.CategoryCombo.ReserveWord = "";
            this.CategoryCombo.SaveInField = "SourceInformationType";
            this.CategoryCombo.SearchCondition = "";
            this.CategoryCombo.Size = new System.Drawing.Size(296, 21);
            this.CategoryCombo.Sorted = false;
            this.CategoryCombo.SourceStatement = "";
            this.CategoryCombo.TabIndex = 45;
            GammaFourStateHolder.Apply(this.CategoryCombo, 184, GammaFourStateHolder.TextEditorWidth);
            this.CategoryCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.CategoryCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.CategoryCombo.Word = "SourceInformationType";
            this.CategoryCombo.SelectedIndexChanged += new System.EventHandler(this.UpdateTypeComboEnabled);
            // 
            // NotePaperAdministration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(772, 443);
            this.Controls.Add(this.DetailsGroup);
            this.Controls.Add(this.ItemCombo);
            this.Controls.Add(this.CategoryCombo);
            this.Controls.Add(this.TypeCombo);
            this.Controls.Add(this.reasonTemplateText);
            this.Controls.Add(this.periodNumber);
            this.Controls.Add(this.notePaperText);
            this.Controls.Add(this.sidePanel);
            CommandHolder.Apply(this, StringLookup.StringPool.GetString2(869482), CommandHolder.Name);
            this.SaveInTable = StringLookup.StringPool.GetString2(654206);
            this.Text = StringLookup.StringPool.GetString2(593466);
            base.Word = StringLookup.StringPool.GetString2(593466);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.sidePanel, 0);
            this.Controls.SetChildIndex(this.notePaperText, 0);
            this.Controls.SetChildIndex(this.periodNumber, 0);
            this.Controls.SetChildIndex(this.reasonTemplateText, 0);
            this.Controls.SetChildIndex(this.TypeCombo, 0);
            this.Controls.SetChildIndex(this.CategoryCombo, 0);
            this.Controls.SetChildIndex(this.ItemCombo, 0);
            this.Controls.SetChildIndex(this.DetailsGroup, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.sidePanel.ResumeLayout(false);
            this.sidePanelList.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.modePanel.ResumeLayout(false);
            this.filterPanel.ResumeLayout(false);
            this.filterPanel.PerformLayout();
            this.expandPanel.ResumeLayout(false);
            this.DetailsGroup.ResumeLayout(false);
            this.DetailsGroup.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
