namespace Dalratra.Forms.Reports
{
    using StringTable = global::StringTable.StringTable;
    public partial class RpBillsReport : Dalratra.Forms.Inherits.FinalReport
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ObdavoLabel49 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.XtrSearchData22 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoLabel47 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.groupFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoLabel53 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.storeFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoLabel51 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.agentsGroupFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.branchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.branchFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.projectLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.projectFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.costCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.costCenterFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.nameLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.nameFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.codeFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ObdavoLabel63 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TbConsts.SuspendLayout();
            this.TbReport.SuspendLayout();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.ObdavoLabel51);
            this.TbConsts.Controls.Add(this.agentsGroupFilter);
            this.TbConsts.Controls.Add(this.ObdavoLabel53);
            this.TbConsts.Controls.Add(this.storeFilter);
            this.TbConsts.Controls.Add(this.ObdavoLabel47);
            this.TbConsts.Controls.Add(this.groupFilter);
            this.TbConsts.Controls.Add(this.ObdavoLabel49);
            this.TbConsts.Controls.Add(this.XtrSearchData22);
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TbConsts.Expand = true;
            this.TbConsts.IsExpand = true;
            this.TbConsts.Size = new System.Drawing.Size(286, 438);
            this.TbConsts.Controls.SetChildIndex(this.XtrSearchData22, 0);
            this.TbConsts.Controls.SetChildIndex(this.ObdavoLabel49, 0);
            this.TbConsts.Controls.SetChildIndex(this.groupFilter, 0);
            this.TbConsts.Controls.SetChildIndex(this.ObdavoLabel47, 0);
            this.TbConsts.Controls.SetChildIndex(this.storeFilter, 0);
            this.TbConsts.Controls.SetChildIndex(this.ObdavoLabel53, 0);
            this.TbConsts.Controls.SetChildIndex(this.agentsGroupFilter, 0);
            this.TbConsts.Controls.SetChildIndex(this.ObdavoLabel51, 0);
            // 
            // TbReport
            // 
            this.TbReport.Size = new System.Drawing.Size(852, 101);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.ObdavoLabel63);
            this.TbMoreOptions.Controls.Add(this.codeFilter);
            this.TbMoreOptions.Controls.Add(this.nameLabel);
            this.TbMoreOptions.Controls.Add(this.nameFilter);
            this.TbMoreOptions.Controls.Add(this.branchLabel);
            this.TbMoreOptions.Controls.Add(this.branchFilter);
            this.TbMoreOptions.Controls.Add(this.projectLabel);
            this.TbMoreOptions.Controls.Add(this.projectFilter);
            this.TbMoreOptions.Controls.Add(this.costCenterLabel);
            this.TbMoreOptions.Controls.Add(this.costCenterFilter);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TbMoreOptions.Visible = true;
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(852, 629);
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.TbConditions.Size = new System.Drawing.Size(286, 280);
            this.TbConditions.Visible = true;
            // 
            // ChkPrintOptions
            // 
            this.ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
            // 
            // GrOthers
            // 
            this.GrOthers.CustomColors.BackColor = System.Drawing.Color.White;
            this.GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.White;
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(848, 607);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(844, 619);
            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new System.Drawing.Size(848, 513);
            // 
            // ChkFields
            // 
            this.ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // ObdavoLabel49
            // 
            this.ObdavoLabel49.Location = new System.Drawing.Point(10, 31);
            this.ObdavoLabel49.Name = "ObdavoLabel49";
            this.ObdavoLabel49.Size = new System.Drawing.Size(222, 16);
            this.ObdavoLabel49.TabIndex = 35;
            this.ObdavoLabel49.Text = "الفروع";
            this.ObdavoLabel49.Word = "الفروع";
            // 
            // XtrSearchData22
            // 
            this.XtrSearchData22.ClearOnNew = true;
            this.XtrSearchData22.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.XtrSearchData22.DefaultValue = "";
            this.XtrSearchData22.DropDwonName = "قيم البحث";
            this.XtrSearchData22.IsNeeded = false;
            this.XtrSearchData22.IsUnique = false;
            this.XtrSearchData22.Location = new System.Drawing.Point(15, 48);
            this.XtrSearchData22.MaxLength = 256;
            this.XtrSearchData22.Name = "XtrSearchData22";
            this.XtrSearchData22.RelatedLabel = this.ObdavoLabel49;
            this.XtrSearchData22.SaveInField = "";
            this.XtrSearchData22.SearchAutoType = ICardType.NormalAccounts;
            this.XtrSearchData22.SearchCondition = "";
            this.XtrSearchData22.SearchType = Dalratra.Controls.SearchType.Normal;
            this.XtrSearchData22.Size = new System.Drawing.Size(222, 21);
            this.XtrSearchData22.TabIndex = 34;
            this.XtrSearchData22.Text = StringTable.GetString2(8186);
            this.XtrSearchData22.Value = "";
            this.XtrSearchData22.ValueEquation = "";
            this.XtrSearchData22.Word = "";
            // 
            // ObdavoLabel47
            // 
            this.ObdavoLabel47.Location = new System.Drawing.Point(8, 70);
            this.ObdavoLabel47.Name = "ObdavoLabel47";
            this.ObdavoLabel47.Size = new System.Drawing.Size(222, 16);
            this.ObdavoLabel47.TabIndex = 37;
            this.ObdavoLabel47.Text = "الحسابات";
            this.ObdavoLabel47.Word = "الحسابات";
            // 
            // groupFilter
            // 
            this.groupFilter.ClearOnNew = true;
            this.groupFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.groupFilter.DefaultValue = "";
            this.groupFilter.DropDwonName = "قيم البحث";
            this.groupFilter.IsNeeded = false;
            this.groupFilter.IsUnique = false;
            this.groupFilter.Location = new System.Drawing.Point(13, 87);
            this.groupFilter.MaxLength = 256;
            this.groupFilter.Name = "XtrSearchData19";
            this.groupFilter.RelatedLabel = this.ObdavoLabel47;
            this.groupFilter.SaveInField = "";
            this.groupFilter.SearchAutoType = ICardType.ItemsGroups;
            this.groupFilter.SearchCondition = "";
            this.groupFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.groupFilter.Size = new System.Drawing.Size(222, 21);
            this.groupFilter.TabIndex = 36;
            this.groupFilter.Text = StringTable.GetString2(8186);
            this.groupFilter.Value = "";
            this.groupFilter.ValueEquation = "";
            this.groupFilter.Word = "";
            // 
            // ObdavoLabel53
            // 
            this.ObdavoLabel53.Location = new System.Drawing.Point(8, 109);
            this.ObdavoLabel53.Name = "ObdavoLabel53";
            this.ObdavoLabel53.Size = new System.Drawing.Size(222, 16);
            this.ObdavoLabel53.TabIndex = 39;
            this.ObdavoLabel53.Text = "المخازن";
            this.ObdavoLabel53.Word = "المخازن";
            // 
            // storeFilter
            // 
            this.storeFilter.ClearOnNew = true;
            this.storeFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.storeFilter.DefaultValue = "";
            this.storeFilter.DropDwonName = "قيم البحث";
            this.storeFilter.IsNeeded = false;
            this.storeFilter.IsUnique = false;
            this.storeFilter.Location = new System.Drawing.Point(13, 126);
            this.storeFilter.MaxLength = 256;
            this.storeFilter.Name = "XtrSearchData25";
            this.storeFilter.RelatedLabel = this.ObdavoLabel53;
            this.storeFilter.SaveInField = "";
            this.storeFilter.SearchAutoType = ICardType.StoresAllWithMain;
            this.storeFilter.SearchCondition = "";
            this.storeFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.storeFilter.Size = new System.Drawing.Size(222, 21);
            this.storeFilter.TabIndex = 38;
            this.storeFilter.Text = StringTable.GetString2(8186);
            this.storeFilter.Value = "";
            this.storeFilter.ValueEquation = "";
            this.storeFilter.Word = "";
            // 
            // ObdavoLabel51
            // 
            this.ObdavoLabel51.Location = new System.Drawing.Point(8, 148);
            this.ObdavoLabel51.Name = "ObdavoLabel51";
            this.ObdavoLabel51.Size = new System.Drawing.Size(222, 16);
            this.ObdavoLabel51.TabIndex = 41;
            this.ObdavoLabel51.Text = "مجموعات الموردين";
            this.ObdavoLabel51.Word = "مجموعات الموردين";
            // 
            // agentsGroupFilter
            // 
            this.agentsGroupFilter.ClearOnNew = true;
            this.agentsGroupFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.agentsGroupFilter.DefaultValue = "";
            this.agentsGroupFilter.DropDwonName = "قيم البحث";
            this.agentsGroupFilter.IsNeeded = false;
            this.agentsGroupFilter.IsUnique = false;
            this.agentsGroupFilter.Location = new System.Drawing.Point(13, 165);
            this.agentsGroupFilter.MaxLength = 256;
            this.agentsGroupFilter.Name = "XtrSearchData23";
            this.agentsGroupFilter.RelatedLabel = this.ObdavoLabel51;
            this.agentsGroupFilter.SaveInField = "";
            this.agentsGroupFilter.SearchAutoType = ICardType.AgentsGroups;
            this.agentsGroupFilter.SearchCondition = "";
            this.agentsGroupFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.agentsGroupFilter.Size = new System.Drawing.Size(222, 21);
            this.agentsGroupFilter.TabIndex = 40;
            this.agentsGroupFilter.Text = StringTable.GetString2(8186);
            this.agentsGroupFilter.Value = "";
            this.agentsGroupFilter.ValueEquation = "";
            this.agentsGroupFilter.Word = "";
            // 
            // branchLabel
            // 
            this.branchLabel.Location = new System.Drawing.Point(7, 110);
            this.branchLabel.Name = StringTable.GetString2(1022786);
            this.branchLabel.Size = new System.Drawing.Size(222, 16);
            this.branchLabel.TabIndex = 47;
            this.branchLabel.Text = StringTable.GetString2(36484);
            this.branchLabel.Word = StringTable.GetString2(36484);
            // 
            // branchFilter
            // 
            this.branchFilter.ClearOnNew = true;
            this.branchFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.branchFilter.DefaultValue = "";
            this.branchFilter.IsNeeded = false;
            this.branchFilter.IsUnique = false;
            this.branchFilter.Location = new System.Drawing.Point(12, 127);
            this.branchFilter.MaxLength = 256;
            this.branchFilter.Name = StringTable.GetString2(48210);
            this.branchFilter.RelatedLabel = this.branchLabel;
            this.branchFilter.SaveInField = "";
            this.branchFilter.SearchAutoType = ICardType.BranchesAllWithMain;
            this.branchFilter.SearchCondition = "";
            this.branchFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.branchFilter.Size = new System.Drawing.Size(222, 21);
            this.branchFilter.TabIndex = 46;
            this.branchFilter.Text = StringTable.GetString2(8186);
            this.branchFilter.Value = "";
            this.branchFilter.ValueEquation = "";
            this.branchFilter.Word = "";
            // 
            // projectLabel
            // 
            this.projectLabel.Location = new System.Drawing.Point(7, 71);
            this.projectLabel.Name = StringTable.GetString2(773894);
            this.projectLabel.Size = new System.Drawing.Size(222, 16);
            this.projectLabel.TabIndex = 45;
            this.projectLabel.Text = StringTable.GetString2(36596);
            this.projectLabel.Word = StringTable.GetString2(36596);
            // 
            // projectFilter
            // 
            this.projectFilter.ClearOnNew = true;
            this.projectFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.projectFilter.DefaultValue = "";
            this.projectFilter.IsNeeded = false;
            this.projectFilter.IsUnique = false;
            this.projectFilter.Location = new System.Drawing.Point(12, 88);
            this.projectFilter.MaxLength = 256;
            this.projectFilter.Name = StringTable.GetString2(48308);
            this.projectFilter.RelatedLabel = this.projectLabel;
            this.projectFilter.SaveInField = "";
            this.projectFilter.SearchAutoType = ICardType.ProjectsAllWithMain;
            this.projectFilter.SearchCondition = "";
            this.projectFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.projectFilter.Size = new System.Drawing.Size(222, 21);
            this.projectFilter.TabIndex = 44;
            this.projectFilter.Text = StringTable.GetString2(8186);
            this.projectFilter.Value = "";
            this.projectFilter.ValueEquation = "";
            this.projectFilter.Word = "";
            // 
            // costCenterLabel
            // 
            this.costCenterLabel.Location = new System.Drawing.Point(7, 32);
            this.costCenterLabel.Name = StringTable.GetString2(1023110);
            this.costCenterLabel.Size = new System.Drawing.Size(222, 16);
            this.costCenterLabel.TabIndex = 43;
            this.costCenterLabel.Text = StringTable.GetString2(32698);
            this.costCenterLabel.Word = StringTable.GetString2(32698);
            // 
            // costCenterFilter
            // 
            this.costCenterFilter.ClearOnNew = true;
            this.costCenterFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.costCenterFilter.DefaultValue = "";
            this.costCenterFilter.IsNeeded = false;
            this.costCenterFilter.IsUnique = false;
            this.costCenterFilter.Location = new System.Drawing.Point(12, 49);
            this.costCenterFilter.MaxLength = 256;
            this.costCenterFilter.Name = StringTable.GetString2(32724);
            this.costCenterFilter.RelatedLabel = this.costCenterLabel;
            this.costCenterFilter.SaveInField = "";
            this.costCenterFilter.SearchAutoType = ICardType.CostCentersAllWithMain;
            this.costCenterFilter.SearchCondition = "";
            this.costCenterFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.costCenterFilter.Size = new System.Drawing.Size(222, 21);
            this.costCenterFilter.TabIndex = 42;
            this.costCenterFilter.Text = StringTable.GetString2(8186);
            this.costCenterFilter.Value = "";
            this.costCenterFilter.ValueEquation = "";
            this.costCenterFilter.Word = "";
            // 
            // nameLabel
            // 
            this.nameLabel.Location = new System.Drawing.Point(7, 159);
            this.nameLabel.Name = StringTable.GetString2(44392);
            this.nameLabel.Size = new System.Drawing.Size(222, 16);
            this.nameLabel.TabIndex = 49;
            this.nameLabel.Text = StringTable.GetString2(33522);
            this.nameLabel.Word = StringTable.GetString2(33522);
            // 
            // nameFilter
            // 
            this.nameFilter.ClearOnNew = true;
            this.nameFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.nameFilter.DefaultValue = "";
            this.nameFilter.IsNeeded = false;
            this.nameFilter.IsUnique = false;
            this.nameFilter.Location = new System.Drawing.Point(12, 176);
            this.nameFilter.MaxLength = 256;
            this.nameFilter.Name = StringTable.GetString2(33536);
            this.nameFilter.RelatedLabel = this.nameLabel;
            this.nameFilter.SaveInField = "";
            this.nameFilter.SearchAutoType = ICardType.AgentsCards;
            this.nameFilter.SearchCondition = "";
            this.nameFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.nameFilter.Size = new System.Drawing.Size(222, 21);
            this.nameFilter.TabIndex = 48;
            this.nameFilter.Text = StringTable.GetString2(8186);
            this.nameFilter.Value = "";
            this.nameFilter.ValueEquation = "";
            this.nameFilter.Word = "";
            // 
            // codeFilter
            // 
            this.codeFilter.ClearOnNew = true;
            this.codeFilter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.codeFilter.DefaultValue = "";
            this.codeFilter.DropDwonName = "قيم البحث";
            this.codeFilter.IsNeeded = false;
            this.codeFilter.IsUnique = false;
            this.codeFilter.Location = new System.Drawing.Point(14, 226);
            this.codeFilter.MaxLength = 256;
            this.codeFilter.Name = "XtrSearchData27";
            this.codeFilter.RelatedLabel = this.ObdavoLabel63;
            this.codeFilter.SaveInField = "";
            this.codeFilter.SearchAutoType = ICardType.Items;
            this.codeFilter.SearchCondition = "";
            this.codeFilter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.codeFilter.Size = new System.Drawing.Size(222, 21);
            this.codeFilter.TabIndex = 48;
            this.codeFilter.Text = StringTable.GetString2(8186);
            this.codeFilter.Value = "";
            this.codeFilter.ValueEquation = "";
            this.codeFilter.Word = "";
            // 
            // ObdavoLabel63
            // 
            this.ObdavoLabel63.Location = new System.Drawing.Point(9, 209);
            this.ObdavoLabel63.Name = "ObdavoLabel63";
            this.ObdavoLabel63.Size = new System.Drawing.Size(222, 16);
            this.ObdavoLabel63.TabIndex = 49;
            this.ObdavoLabel63.Text = "المواد";
            this.ObdavoLabel63.Word = "المواد";
            // 
            // RpBillsReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(852, 780);
            this.LoadEnteries = false;
            this.Name = "RpBillsReport";
            this.Text = "تقرير الفواتير التفصيلى";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = "ردود الفعل";
            this.FormReady += new System.EventHandler(this.OnPrintClicked);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.LoadRows);
            this.BeforePrepare += new System.EventHandler(this.RpBillsReport_Load);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            this.TbReport.ResumeLayout(false);
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
