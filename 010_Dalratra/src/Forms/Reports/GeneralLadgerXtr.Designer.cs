using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    using StringTable = global::StringTable.StringTable;
    public partial class GeneralLadgerXtr : Dalratra.Forms.Inherits.FinalReport
    {
        private void BuildFormControls()
        {
            this.AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.accountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.mainCostLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.SrhMainCost = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.searchAccountLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.descriptionLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchDescription = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.voucherLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchVoucher = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.currencyLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.costCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.costLevelLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.CostLevelSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.customerLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.searchCustomer = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.SrhProject);
            this.TbConsts.Controls.Add(this.SrhBranch);
            this.TbConsts.Controls.Add(this.SrhMainCost);
            this.TbConsts.Controls.Add(this.mainCostLabel);
            this.TbConsts.Controls.Add(this.accountLabel);
            this.TbConsts.Controls.Add(this.AccountSearch);
            this.TbConsts.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.Background);
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConsts.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConsts.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConsts.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConsts.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            this.TbConsts.Controls.SetChildIndex(this.AccountSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.accountLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.mainCostLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.SrhMainCost, 0);
            this.TbConsts.Controls.SetChildIndex(this.SrhBranch, 0);
            this.TbConsts.Controls.SetChildIndex(this.SrhProject, 0);
            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(852, 101);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.customerLabel);
            this.TbMoreOptions.Controls.Add(this.searchCustomer);
            this.TbMoreOptions.Controls.Add(this.costLevelLabel);
            this.TbMoreOptions.Controls.Add(this.CostLevelSearch);
            this.TbMoreOptions.Controls.Add(this.costCenterLabel);
            this.TbMoreOptions.Controls.Add(this.searchCostCenter);
            this.TbMoreOptions.Controls.Add(this.currencyLabel);
            this.TbMoreOptions.Controls.Add(this.searchCurrency);
            this.TbMoreOptions.Controls.Add(this.voucherLabel);
            this.TbMoreOptions.Controls.Add(this.searchVoucher);
            this.TbMoreOptions.Controls.Add(this.descriptionLabel);
            this.TbMoreOptions.Controls.Add(this.searchDescription);
            this.TbMoreOptions.Controls.Add(this.searchAccountLabel);
            this.TbMoreOptions.Controls.Add(this.searchAccount);
            this.TbMoreOptions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.Background);
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbMoreOptions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbMoreOptions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbMoreOptions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            SlotHolderV.Apply(this.TbMoreOptions, true, SlotHolderV.Visible);
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(852, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.Background);
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConditions.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.TbConditions.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConditions.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ControlText);
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.TbConditions.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            this.TbConditions.Size = new System.Drawing.Size(286, 311);
            SlotHolderV.Apply(this.TbConditions, true, SlotHolderV.Visible);
            // 
            // ChkPrintOptions
            // 
            this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = ColorResolver.Apply(ColorResolver.Background);
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(184, 184, 184);
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.GrOthers.CustomColors.CaptionExpandIcon = ColorResolver.Apply(ColorResolver.ControlText);
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.CaptionGradientEnd = ColorResolver.Apply(ColorResolver.GradientEnd);
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(153, 204, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(194, 224, 255);
            this.GrOthers.CustomColors.CaptionSelectedText = ColorResolver.Apply(ColorResolver.ControlText);
            this.GrOthers.CustomColors.CaptionText = ColorResolver.Apply(ColorResolver.ControlText);
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(248, 248, 248);
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(252, 252, 252);
            this.GrOthers.CustomColors.InnerBorderColor = ColorResolver.Apply(ColorResolver.InnerBorder);
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 479);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(844, 619);
            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new System.Drawing.Size(848, 520);
            // 
            // AccountSearch
            // 
            this.AccountSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.AccountSearch.ClearOnNew = true;
            this.AccountSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.AccountSearch.DefaultValue = "";
            this.AccountSearch.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CommandHolder.Apply(this.AccountSearch, StringTable.GetString2(781016), CommandHolder.Id);
            this.AccountSearch.IsNeeded = true;
            this.AccountSearch.IsUnique = false;
            CommandHolder.Apply(this.AccountSearch, "", CommandHolder.KeyTip);
            this.AccountSearch.Location = new System.Drawing.Point(13, 48);
            this.AccountSearch.MaxLength = 256;
            this.AccountSearch.Name = "AccountSearch";
            this.AccountSearch.RelatedLabel = this.accountLabel;
            this.AccountSearch.SaveInField = StringTable.GetString2(32436);
            this.AccountSearch.SearchAutoType = ICardType.AllAccounts;
            this.AccountSearch.SearchCondition = "";
            this.AccountSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.AccountSearch.Size = new System.Drawing.Size(222, 21);
            this.AccountSearch.TabIndex = 0;
            this.AccountSearch.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.AccountSearch, 216, GammaFourStateHolder.TextEditorWidth);
            this.AccountSearch.Value = "";
            this.AccountSearch.ValueEquation = "";
            this.AccountSearch.Word = "";
            this.AccountSearch.ValueChanged += new System.EventHandler(this.CheckCurrency);
            // 
            // accountLabel
            // 
            CommandHolder.Apply(this.accountLabel, StringTable.GetString2(781092), CommandHolder.Id);
            this.accountLabel.Location = new System.Drawing.Point(10, 29);
            this.accountLabel.Name = "accountLabel";
            this.accountLabel.Size = new System.Drawing.Size(261, 17);
            this.accountLabel.TabIndex = 32;
            this.accountLabel.Text = StringTable.GetString2(12554);
            this.accountLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.accountLabel.Word = StringTable.GetString2(12554);
            // 
            // mainCostLabel
            // 
            CommandHolder.Apply(this.mainCostLabel, StringTable.GetString2(781168), CommandHolder.Id);
            this.mainCostLabel.Location = new System.Drawing.Point(10, 71);
            this.mainCostLabel.Name = "mainCostLabel";
            this.mainCostLabel.Size = new System.Drawing.Size(261, 17);
            this.mainCostLabel.TabIndex = 32;
            this.mainCostLabel.Text = StringTable.GetString2(32698);
            this.mainCostLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.mainCostLabel.Word = StringTable.GetString2(32698);
            // 
            // SrhMainCost
            // 
            this.SrhMainCost.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhMainCost.ClearOnNew = false;
            this.SrhMainCost.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhMainCost.DefaultValue = "";
            this.SrhMainCost.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CommandHolder.Apply(this.SrhMainCost, StringTable.GetString2(781244), CommandHolder.Id);
            this.SrhMainCost.IsNeeded = false;
            this.SrhMainCost.IsUnique = false;
            CommandHolder.Apply(this.SrhMainCost, "", CommandHolder.KeyTip);
            this.SrhMainCost.Location = new System.Drawing.Point(13, 90);
            this.SrhMainCost.MaximumSize = new System.Drawing.Size(232, 21);
            this.SrhMainCost.MaxLength = 256;
            this.SrhMainCost.Name = "SrhMainCost";
            this.SrhMainCost.RelatedLabel = this.mainCostLabel;
            this.SrhMainCost.SaveInField = StringTable.GetString2(30210);
            this.SrhMainCost.SearchAutoType = ICardType.CostCentersAllWithMain;
            this.SrhMainCost.SearchCondition = "";
            this.SrhMainCost.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhMainCost.Size = new System.Drawing.Size(222, 21);
            this.SrhMainCost.TabIndex = 1;
            this.SrhMainCost.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.SrhMainCost, 216, GammaFourStateHolder.TextEditorWidth);
            this.SrhMainCost.Value = "";
            this.SrhMainCost.ValueEquation = "";
            this.SrhMainCost.Word = "";
            this.SrhMainCost.ValueChanged += new System.EventHandler(this.OnSearchChanged);
            // 
            // SrhBranch
            // 
            this.SrhBranch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhBranch.ClearOnNew = false;
            this.SrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhBranch.DefaultValue = "";
            this.SrhBranch.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CommandHolder.Apply(this.SrhBranch, StringTable.GetString2(781320), CommandHolder.Id);
            this.SrhBranch.IsNeeded = false;
            this.SrhBranch.IsUnique = false;
            CommandHolder.Apply(this.SrhBranch, StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhBranch, StringTable.GetString2(36484), CommandHolder.LabelText);
            this.SrhBranch.Location = new System.Drawing.Point(10, 158);
            this.SrhBranch.MaximumSize = new System.Drawing.Size(232, 21);
            this.SrhBranch.MaxLength = 256;
            this.SrhBranch.Name = "SrhBranch";
            this.SrhBranch.RelatedLabel = null;
            this.SrhBranch.SaveInField = StringTable.GetString2(30210);
            this.SrhBranch.SearchAutoType = ICardType.BranchesAllWithMain;
            this.SrhBranch.SearchCondition = "";
            this.SrhBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhBranch.Size = new System.Drawing.Size(224, 21);
            this.SrhBranch.TabIndex = 2;
            this.SrhBranch.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.SrhBranch, 155, GammaFourStateHolder.TextEditorWidth);
            this.SrhBranch.Value = "";
            this.SrhBranch.ValueEquation = "";
            this.SrhBranch.Word = StringTable.GetString2(36484);
            this.SrhBranch.ValueChanged += new System.EventHandler(this.OnFieldsRefreshed);
            // 
            // SrhProject
            // 
            this.SrhProject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhProject.ClearOnNew = false;
            this.SrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhProject.DefaultValue = "";
            this.SrhProject.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CommandHolder.Apply(this.SrhProject, StringTable.GetString2(781396), CommandHolder.Id);
            this.SrhProject.IsNeeded = false;
            this.SrhProject.IsUnique = false;
            CommandHolder.Apply(this.SrhProject, StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.SrhProject, StringTable.GetString2(36596), CommandHolder.LabelText);
            this.SrhProject.Location = new System.Drawing.Point(10, 124);
            this.SrhProject.MaximumSize = new System.Drawing.Size(232, 21);
            this.SrhProject.MaxLength = 256;
            this.SrhProject.Name = "SrhProject";
            this.SrhProject.RelatedLabel = null;
            this.SrhProject.SaveInField = "";
            this.SrhProject.SearchAutoType = ICardType.ProjectsAllWithMain;
            this.SrhProject.SearchCondition = "";
            this.SrhProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhProject.Size = new System.Drawing.Size(224, 21);
            this.SrhProject.TabIndex = 3;
            this.SrhProject.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.SrhProject, 155, GammaFourStateHolder.TextEditorWidth);
            this.SrhProject.Value = "";
            this.SrhProject.ValueEquation = "";
            this.SrhProject.Word = StringTable.GetString2(36596);
            this.SrhProject.ValueChanged += new System.EventHandler(this.OnProjectChanged);
            // 
            // searchAccount
            // 
            this.searchAccount.ClearOnNew = true;
            this.searchAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchAccount.DefaultValue = "";
            CommandHolder.Apply(this.searchAccount, StringTable.GetString2(781472), CommandHolder.Id);
            this.searchAccount.IsNeeded = false;
            this.searchAccount.IsUnique = false;
            CommandHolder.Apply(this.searchAccount, "", CommandHolder.KeyTip);
            this.searchAccount.Location = new System.Drawing.Point(35, 138);
            this.searchAccount.MaxLength = 256;
            this.searchAccount.Name = "searchAccount";
            this.searchAccount.RelatedLabel = this.searchAccountLabel;
            this.searchAccount.SaveInField = "";
            this.searchAccount.SearchAutoType = ICardType.Category;
            this.searchAccount.SearchCondition = "";
            this.searchAccount.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchAccount.Size = new System.Drawing.Size(205, 21);
            this.searchAccount.TabIndex = 1;
            this.searchAccount.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchAccount, 199, GammaFourStateHolder.TextEditorWidth);
            this.searchAccount.Value = "";
            this.searchAccount.ValueEquation = "";
            this.searchAccount.Word = "";
            this.searchAccount.ValueChanged += new System.EventHandler(this.OnSearchChanged);
            // 
            // searchAccountLabel
            // 
            CommandHolder.Apply(this.searchAccountLabel, StringTable.GetString2(781568), CommandHolder.Id);
            this.searchAccountLabel.Location = new System.Drawing.Point(8, 118);
            this.searchAccountLabel.Name = "searchAccountLabel";
            this.searchAccountLabel.Size = new System.Drawing.Size(207, 17);
            this.searchAccountLabel.TabIndex = 1;
            this.searchAccountLabel.Text = StringTable.GetString2(302998);
            this.searchAccountLabel.Word = StringTable.GetString2(302998);
            // 
            // descriptionLabel
            // 
            CommandHolder.Apply(this.descriptionLabel, StringTable.GetString2(781644), CommandHolder.Id);
            this.descriptionLabel.Location = new System.Drawing.Point(8, 162);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(207, 17);
            this.descriptionLabel.TabIndex = 3;
            this.descriptionLabel.Text = StringTable.GetString2(303046);
            this.descriptionLabel.Word = StringTable.GetString2(303046);
            // 
            // searchDescription
            // 
            this.searchDescription.ClearOnNew = true;
            this.searchDescription.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchDescription.DefaultValue = "";
            CommandHolder.Apply(this.searchDescription, StringTable.GetString2(781720), CommandHolder.Id);
            this.searchDescription.IsNeeded = false;
            this.searchDescription.IsUnique = false;
            CommandHolder.Apply(this.searchDescription, "", CommandHolder.KeyTip);
            this.searchDescription.Location = new System.Drawing.Point(35, 182);
            this.searchDescription.MaxLength = 256;
            this.searchDescription.Name = "searchDescription";
            this.searchDescription.RelatedLabel = this.descriptionLabel;
            this.searchDescription.SaveInField = "";
            this.searchDescription.SearchAutoType = ICardType.Category;
            this.searchDescription.SearchCondition = "";
            this.searchDescription.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchDescription.Size = new System.Drawing.Size(205, 21);
            this.searchDescription.TabIndex = 2;
            this.searchDescription.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchDescription, 199, GammaFourStateHolder.TextEditorWidth);
            this.searchDescription.Value = "";
            this.searchDescription.ValueEquation = "";
            this.searchDescription.Word = "";
            this.searchDescription.ValueChanged += new System.EventHandler(this.OnSearchChanged);
            // 
            // voucherLabel
            // 
            CommandHolder.Apply(this.voucherLabel, StringTable.GetString2(781816), CommandHolder.Id);
            this.voucherLabel.Location = new System.Drawing.Point(8, 206);
            this.voucherLabel.Name = "voucherLabel";
            this.voucherLabel.Size = new System.Drawing.Size(207, 17);
            this.voucherLabel.TabIndex = 5;
            this.voucherLabel.Text = StringTable.GetString2(303126);
            this.voucherLabel.Word = StringTable.GetString2(303126);
            // 
            // searchVoucher
            // 
            this.searchVoucher.ClearOnNew = true;
            this.searchVoucher.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchVoucher.DefaultValue = "";
            CommandHolder.Apply(this.searchVoucher, StringTable.GetString2(781892), CommandHolder.Id);
            this.searchVoucher.IsNeeded = false;
            this.searchVoucher.IsUnique = false;
            CommandHolder.Apply(this.searchVoucher, "", CommandHolder.KeyTip);
            this.searchVoucher.Location = new System.Drawing.Point(35, 226);
            this.searchVoucher.MaxLength = 256;
            this.searchVoucher.Name = "searchVoucher";
            this.searchVoucher.RelatedLabel = this.voucherLabel;
            this.searchVoucher.SaveInField = "";
            this.searchVoucher.SearchAutoType = ICardType.Category;
            this.searchVoucher.SearchCondition = "";
            this.searchVoucher.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchVoucher.Size = new System.Drawing.Size(205, 21);
            this.searchVoucher.TabIndex = 3;
            this.searchVoucher.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchVoucher, 199, GammaFourStateHolder.TextEditorWidth);
            this.searchVoucher.Value = "";
            this.searchVoucher.ValueEquation = "";
            this.searchVoucher.Word = "";
            this.searchVoucher.ValueChanged += new System.EventHandler(this.OnSearchChanged);
            // 
            // currencyLabel
            // 
            CommandHolder.Apply(this.currencyLabel, StringTable.GetString2(781988), CommandHolder.Id);
            this.currencyLabel.Location = new System.Drawing.Point(8, 250);
            this.currencyLabel.Name = "currencyLabel";
            this.currencyLabel.Size = new System.Drawing.Size(207, 17);
            this.currencyLabel.TabIndex = 7;
            this.currencyLabel.Text = StringTable.GetString2(303206);
            this.currencyLabel.Word = StringTable.GetString2(303206);
            // 
            // searchCurrency
            // 
            this.searchCurrency.ClearOnNew = true;
            this.searchCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCurrency.DefaultValue = "";
            CommandHolder.Apply(this.searchCurrency, StringTable.GetString2(782064), CommandHolder.Id);
            this.searchCurrency.IsNeeded = false;
            this.searchCurrency.IsUnique = false;
            CommandHolder.Apply(this.searchCurrency, "", CommandHolder.KeyTip);
            this.searchCurrency.Location = new System.Drawing.Point(35, 270);
            this.searchCurrency.MaxLength = 256;
            this.searchCurrency.Name = "searchCurrency";
            this.searchCurrency.RelatedLabel = this.currencyLabel;
            this.searchCurrency.SaveInField = "";
            this.searchCurrency.SearchAutoType = ICardType.Category;
            this.searchCurrency.SearchCondition = "";
            this.searchCurrency.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchCurrency.Size = new System.Drawing.Size(205, 21);
            this.searchCurrency.TabIndex = 4;
            this.searchCurrency.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchCurrency, 199, GammaFourStateHolder.TextEditorWidth);
            this.searchCurrency.Value = "";
            this.searchCurrency.ValueEquation = "";
            this.searchCurrency.Word = "";
            this.searchCurrency.ValueChanged += new System.EventHandler(this.OnSearchChanged);
            // 
            // costCenterLabel
            // 
            CommandHolder.Apply(this.costCenterLabel, StringTable.GetString2(782160), CommandHolder.Id);
            this.costCenterLabel.Location = new System.Drawing.Point(8, 294);
            this.costCenterLabel.Name = "costCenterLabel";
            this.costCenterLabel.Size = new System.Drawing.Size(207, 17);
            this.costCenterLabel.TabIndex = 9;
            this.costCenterLabel.Text = StringTable.GetString2(303286);
            this.costCenterLabel.Word = StringTable.GetString2(303286);
            // 
            // searchCostCenter
            // 
            this.searchCostCenter.ClearOnNew = true;
            this.searchCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCostCenter.DefaultValue = "";
            CommandHolder.Apply(this.searchCostCenter, StringTable.GetString2(782236), CommandHolder.Id);
            this.searchCostCenter.IsNeeded = false;
            this.searchCostCenter.IsUnique = false;
            CommandHolder.Apply(this.searchCostCenter, "", CommandHolder.KeyTip);
            this.searchCostCenter.Location = new System.Drawing.Point(35, 314);
            this.searchCostCenter.MaxLength = 256;
            this.searchCostCenter.Name = "searchCostCenter";
            this.searchCostCenter.RelatedLabel = this.costCenterLabel;
            this.searchCostCenter.SaveInField = "";
            this.searchCostCenter.SearchAutoType = ICardType.Category;
            this.searchCostCenter.SearchCondition = "";
            this.searchCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchCostCenter.Size = new System.Drawing.Size(205, 21);
            this.searchCostCenter.TabIndex = 5;
            this.searchCostCenter.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchCostCenter, 199, GammaFourStateHolder.TextEditorWidth);
            this.searchCostCenter.Value = "";
            this.searchCostCenter.ValueEquation = "";
            this.searchCostCenter.Word = "";
            this.searchCostCenter.ValueChanged += new System.EventHandler(this.OnSearchChanged);
            // 
            // costLevelLabel
            // 
            CommandHolder.Apply(this.costLevelLabel, StringTable.GetString2(782332), CommandHolder.Id);
            this.costLevelLabel.Location = new System.Drawing.Point(8, 74);
            this.costLevelLabel.Name = "costLevelLabel";
            this.costLevelLabel.Size = new System.Drawing.Size(207, 17);
            this.costLevelLabel.TabIndex = 11;
            this.costLevelLabel.Text = StringTable.GetString2(300768);
            this.costLevelLabel.Word = StringTable.GetString2(300768);
            // 
            // CostLevelSearch
            // 
            this.CostLevelSearch.ClearOnNew = true;
            this.CostLevelSearch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.CostLevelSearch.DefaultValue = "";
            CommandHolder.Apply(this.CostLevelSearch, StringTable.GetString2(782408), CommandHolder.Id);
            this.CostLevelSearch.IsNeeded = false;
            this.CostLevelSearch.IsUnique = false;
            CommandHolder.Apply(this.CostLevelSearch, "", CommandHolder.KeyTip);
            this.CostLevelSearch.Location = new System.Drawing.Point(35, 94);
            this.CostLevelSearch.MaxLength = 256;
            this.CostLevelSearch.Name = "CostLevelSearch";
            this.CostLevelSearch.RelatedLabel = this.costLevelLabel;
            this.CostLevelSearch.SaveInField = "";
            this.CostLevelSearch.SearchAutoType = ICardType.DynamicAccounts;
            this.CostLevelSearch.SearchCondition = "";
            this.CostLevelSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.CostLevelSearch.Size = new System.Drawing.Size(205, 21);
            this.CostLevelSearch.TabIndex = 0;
            this.CostLevelSearch.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.CostLevelSearch, 199, GammaFourStateHolder.TextEditorWidth);
            this.CostLevelSearch.Value = "";
            this.CostLevelSearch.ValueEquation = "";
            this.CostLevelSearch.Word = "";
            this.CostLevelSearch.ValueChanged += new System.EventHandler(this.OnCurrencyChanged);
            // 
            // customerLabel
            // 
            CommandHolder.Apply(this.customerLabel, StringTable.GetString2(782500), CommandHolder.Id);
            this.customerLabel.Location = new System.Drawing.Point(8, 30);
            this.customerLabel.Name = "customerLabel";
            this.customerLabel.Size = new System.Drawing.Size(207, 17);
            this.customerLabel.TabIndex = 13;
            this.customerLabel.Text = StringTable.GetString2(33522);
            this.customerLabel.Word = StringTable.GetString2(33522);
            // 
            // searchCustomer
            // 
            this.searchCustomer.ClearOnNew = true;
            this.searchCustomer.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.searchCustomer.DefaultValue = "";
            CommandHolder.Apply(this.searchCustomer, StringTable.GetString2(782576), CommandHolder.Id);
            this.searchCustomer.IsNeeded = false;
            this.searchCustomer.IsUnique = false;
            CommandHolder.Apply(this.searchCustomer, "", CommandHolder.KeyTip);
            this.searchCustomer.Location = new System.Drawing.Point(35, 50);
            this.searchCustomer.MaxLength = 256;
            this.searchCustomer.Name = "searchCustomer";
            this.searchCustomer.RelatedLabel = this.customerLabel;
            this.searchCustomer.SaveInField = "";
            this.searchCustomer.SearchAutoType = ICardType.AgentsCards;
            this.searchCustomer.SearchCondition = "";
            this.searchCustomer.SearchType = Dalratra.Controls.SearchType.Normal;
            this.searchCustomer.Size = new System.Drawing.Size(205, 21);
            this.searchCustomer.TabIndex = 12;
            this.searchCustomer.Text = StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.searchCustomer, 199, GammaFourStateHolder.TextEditorWidth);
            this.searchCustomer.Value = "";
            this.searchCustomer.ValueEquation = "";
            this.searchCustomer.Word = "";
            // 
            // GeneralLadgerXtr
            // 
            this.AllowAddField = true;
            this.AutoDateControl = this.AccountSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CheckFilterd = true;
            this.ClientSize = new System.Drawing.Size(852, 780);
            this.DataSourceField = "SourceType";
            this.DateField = "DateFld";
            this.Name = "GeneralLadgerXtr";
            this.ShowStartFromCombo = true;
            this.Text = "GeneralLadgerXtr";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = StringTable.GetString2(343724);
            this.FormReady += new System.EventHandler(this.OnFormLoad);
            SlotHolderAM.Apply(this, new System.EventHandler(this.OnAccountChanged), SlotHolderAM.Shown);
            this.ReportWillBeView += new System.EventHandler(this.HandleEmptyClick);
            this.BeforeReportLoad += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.RefreshFooter);
            this.BeforePrepare += new System.EventHandler(this.RegisterReportFields);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            this.TbReport.ResumeLayout();
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
