namespace Dalratra.Forms.Reports
{
    partial class RpNegativeItemsMovements : Dalratra.Forms.Inherits.FinalReport
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.itemSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.itemLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.itemGroupLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.itemGroupSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.storeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.storeLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.userSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.userLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.categoryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.projectLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.categorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.branchLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.projectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.branchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.costCenterLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.costCenterSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.firstCategorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.firstCategoryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.secondCategorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.thirdCategorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.secondCategoryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.thirdCategoryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.fourthCategorySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.fourthCategoryLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).BeginInit();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // TbConsts
            // 
            this.TbConsts.Controls.Add(this.userLabel);
            this.TbConsts.Controls.Add(this.itemGroupLabel);
            this.TbConsts.Controls.Add(this.userSearch);
            this.TbConsts.Controls.Add(this.storeLabel);
            this.TbConsts.Controls.Add(this.itemGroupSearch);
            this.TbConsts.Controls.Add(this.storeSearch);
            this.TbConsts.Controls.Add(this.itemLabel);
            this.TbConsts.Controls.Add(this.itemSearch);
            this.TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184))))); 
            this.TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255))))); 
            this.TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConsts.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConsts.Controls.SetChildIndex(this.itemSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.itemLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.storeSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.itemGroupSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.storeLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.userSearch, 0);
            this.TbConsts.Controls.SetChildIndex(this.itemGroupLabel, 0);
            this.TbConsts.Controls.SetChildIndex(this.userLabel, 0);
            // 
            // OptionsGroup
            // 
            this.OptionsGroup.Location = new System.Drawing.Point(0, 151);
            this.OptionsGroup.Size = new System.Drawing.Size(804, 629);
            // 
            // TbMoreOptions
            // 
            this.TbMoreOptions.Controls.Add(this.fourthCategoryLabel);
            this.TbMoreOptions.Controls.Add(this.thirdCategoryLabel);
            this.TbMoreOptions.Controls.Add(this.firstCategoryLabel);
            this.TbMoreOptions.Controls.Add(this.secondCategoryLabel);
            this.TbMoreOptions.Controls.Add(this.categoryLabel);
            this.TbMoreOptions.Controls.Add(this.projectLabel);
            this.TbMoreOptions.Controls.Add(this.fourthCategorySearch);
            this.TbMoreOptions.Controls.Add(this.thirdCategorySearch);
            this.TbMoreOptions.Controls.Add(this.secondCategorySearch);
            this.TbMoreOptions.Controls.Add(this.firstCategorySearch);
            this.TbMoreOptions.Controls.Add(this.categorySearch);
            this.TbMoreOptions.Controls.Add(this.branchLabel);
            this.TbMoreOptions.Controls.Add(this.projectSearch);
            this.TbMoreOptions.Controls.Add(this.branchSearch);
            this.TbMoreOptions.Controls.Add(this.costCenterLabel);
            this.TbMoreOptions.Controls.Add(this.costCenterSearch);
            this.TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184)))));
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248))))); 
            this.TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255))))); 
            this.TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbMoreOptions.Expand = true;
            this.TbMoreOptions.IsExpand = true;
            this.TbMoreOptions.Size = new System.Drawing.Size(286, 438);
            this.TbMoreOptions.Checked = true;
            // 
            // TbConditions
            // 
            this.TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
            this.TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(184)))), ((int)(((byte)(184))))); 
            this.TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            this.TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255))))); 
            this.TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConditions.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));

            this.TbConditions.Size = new System.Drawing.Size(286, 385);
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
            this.GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70))))); 
            this.GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(204)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255))))); 
            this.GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(224)))), ((int)(((byte)(255)))));
            this.GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.GrOthers.CustomColors.CaptionText = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb(((int)(((byte)(252)))), ((int)(((byte)(252)))), ((int)(((byte)(252)))));
            this.GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(63)))), ((int)(((byte)(70)))));
            this.GrOthers.Expand = false;
            this.GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            this.GrpCustomize.Size = new System.Drawing.Size(804, 607);
            // 
            // Preview
            // 
            this.Preview.Location = new System.Drawing.Point(4, 159);
            this.Preview.Size = new System.Drawing.Size(796, 619);
            // 
            // GrExlExport
            // 
            this.GrExlExport.Size = new System.Drawing.Size(848, 688);
            // 
            // ChkFields
            // 
            this.ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // itemSearch
            // 
            this.itemSearch.ClearOnNew = true;
            this.itemSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.itemSearch.DefaultValue = "";
            this.itemSearch.Description = "Enter First Item Code";
            this.itemSearch.IsNeeded = false;
            this.itemSearch.IsUnique = false;
            this.itemSearch.LabelText = "";
            this.itemSearch.Location = new System.Drawing.Point(10, 47);
            this.itemSearch.MaxLength = 256;
            this.itemSearch.Name = "FromItem";
            this.itemSearch.RelatedLabel = null;
            this.itemSearch.SaveInField = "";
            this.itemSearch.SearchAutoType = ICardType.Items;
            this.itemSearch.SearchCondition = ""; 
            this.itemSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.itemSearch.Size = new System.Drawing.Size(229, 21);
            this.itemSearch.TabIndex = 32;
            this.itemSearch.Text = "";
            this.itemSearch.TextWidth = 112;
            this.itemSearch.Value = "";
            this.itemSearch.ValueEquation = "";
            this.itemSearch.Word = ""; 
            // 
            // itemLabel
            // 
            this.itemLabel.Word = "Item Series";
            this.itemLabel.Description = "";
            this.itemLabel.Location = new System.Drawing.Point(5, 30);
            this.itemLabel.Name = "label1";
            this.itemLabel.Size = new System.Drawing.Size(179, 17);
            this.itemLabel.TabIndex = 33;
            this.itemLabel.Text = "Item Series";
            this.itemLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemGroupLabel
            // 
            this.itemGroupLabel.Word = "Special Operation";
            this.itemGroupLabel.Description = "";
            this.itemGroupLabel.Location = new System.Drawing.Point(5, 68);
            this.itemGroupLabel.Name = "label2";
            this.itemGroupLabel.Size = new System.Drawing.Size(179, 17);
            this.itemGroupLabel.TabIndex = 35;
            this.itemGroupLabel.Text = "Special Operation";
            this.itemGroupLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // itemGroupSearch
            // 
            this.itemGroupSearch.ClearOnNew = true;
            this.itemGroupSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.itemGroupSearch.DefaultValue = "";
            this.itemGroupSearch.Description = "Enter First Item Group Code";
            this.itemGroupSearch.IsNeeded = false;
            this.itemGroupSearch.IsUnique = false;
            this.itemGroupSearch.LabelText = "";
            this.itemGroupSearch.Location = new System.Drawing.Point(10, 85);
            this.itemGroupSearch.MaxLength = 256;
            this.itemGroupSearch.Name = "itemGroup";
            this.itemGroupSearch.RelatedLabel = null;
            this.itemGroupSearch.SaveInField = "";
            this.itemGroupSearch.SearchAutoType = ICardType.ItemsGroups;
            this.itemGroupSearch.SearchCondition = ""; 
            this.itemGroupSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.itemGroupSearch.Size = new System.Drawing.Size(229, 21);
            this.itemGroupSearch.TabIndex = 34;
            this.itemGroupSearch.Text = "";
            this.itemGroupSearch.TextWidth = 112;
            this.itemGroupSearch.Value = "";
            this.itemGroupSearch.ValueEquation = "";
            this.itemGroupSearch.Word = ""; 
            // 
            // storeSearch
            // 
            this.storeSearch.ClearOnNew = true;
            this.storeSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.storeSearch.DefaultValue = "";
            this.storeSearch.Description = "Enter Store Code";
            this.storeSearch.IsNeeded = false;
            this.storeSearch.IsUnique = false;
            this.storeSearch.LabelText = "";
            this.storeSearch.Location = new System.Drawing.Point(10, 123);
            this.storeSearch.MaxLength = 256;
            this.storeSearch.Name = "itemGroup";
            this.storeSearch.RelatedLabel = null;
            this.storeSearch.SaveInField = "";
            this.storeSearch.SearchAutoType = ICardType.Stores;
            this.storeSearch.SearchCondition = ""; 
            this.storeSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.storeSearch.Size = new System.Drawing.Size(229, 21);
            this.storeSearch.TabIndex = 32;
            this.storeSearch.Text = "";
            this.storeSearch.TextWidth = 112;
            this.storeSearch.Value = "";
            this.storeSearch.ValueEquation = "";
            this.storeSearch.Word = ""; 
            // 
            // storeLabel
            // 
            this.storeLabel.Word = "Store";
            this.storeLabel.Description = "";
            this.storeLabel.Location = new System.Drawing.Point(5, 106);
            this.storeLabel.Name = "label3";
            this.storeLabel.Size = new System.Drawing.Size(179, 17);
            this.storeLabel.TabIndex = 33; 
            this.storeLabel.Text = "Store";
            this.storeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // userSearch
            // 
            this.userSearch.ClearOnNew = true;
            this.userSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.userSearch.DefaultValue = "";
            this.userSearch.Description = "Enter First User";
            this.userSearch.IsNeeded = false;
            this.userSearch.IsUnique = false;
            this.userSearch.LabelText = "";
            this.userSearch.Location = new System.Drawing.Point(10, 161);
            this.userSearch.MaxLength = 256;
            this.userSearch.Name = "itemGroup";
            this.userSearch.RelatedLabel = null;
            this.userSearch.SaveInField = "";
            this.userSearch.SearchAutoType = ICardType.UsersGroups;
            this.userSearch.SearchCondition = "";
            this.userSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.userSearch.Size = new System.Drawing.Size(229, 21);
            this.userSearch.TabIndex = 34;
            this.userSearch.Text = "";
            this.userSearch.TextWidth = 112;
            this.userSearch.Value = "";
            this.userSearch.ValueEquation = "";
            this.userSearch.Word = ""; 
            // 
            // userLabel
            // 
            this.userLabel.Word = "User";
            this.userLabel.Description = "";
            this.userLabel.Location = new System.Drawing.Point(5, 144);
            this.userLabel.Name = "label4";
            this.userLabel.Size = new System.Drawing.Size(179, 17);
            this.userLabel.TabIndex = 35;
            this.userLabel.Text = "User";
            this.userLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // categoryLabel
            // 
            this.categoryLabel.Word = "Transaction Code";
            this.categoryLabel.Description = "";
            this.categoryLabel.Location = new System.Drawing.Point(5, 143);
            this.categoryLabel.Name = "label1";
            this.categoryLabel.Size = new System.Drawing.Size(179, 17);
            this.categoryLabel.TabIndex = 42;
            this.categoryLabel.Text = "Transaction Code";
            this.categoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // projectLabel
            // 
            this.projectLabel.Word = "Item Group";
            this.projectLabel.Description = "";
            this.projectLabel.Location = new System.Drawing.Point(5, 67);
            this.projectLabel.Name = "label1";
            this.projectLabel.Size = new System.Drawing.Size(179, 17);
            this.projectLabel.TabIndex = 43;
            this.projectLabel.Text = "Item Group";
            this.projectLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // categorySearch
            // 
            this.categorySearch.ClearOnNew = true;
            this.categorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.categorySearch.DefaultValue = "";
            this.categorySearch.Description = "Enter First Item Category Code";
            this.categorySearch.IsNeeded = false;
            this.categorySearch.IsUnique = false;
            this.categorySearch.LabelText = "";
            this.categorySearch.Location = new System.Drawing.Point(10, 160);
            this.categorySearch.MaxLength = 256;
            this.categorySearch.Name = "itemCategory";
            this.categorySearch.RelatedLabel = null;
            this.categorySearch.SaveInField = "";
            this.categorySearch.SearchAutoType = ICardType.Category;
            this.categorySearch.SearchCondition = "";
            this.categorySearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.categorySearch.Size = new System.Drawing.Size(229, 21);
            this.categorySearch.TabIndex = 40;
            this.categorySearch.Text = "";
            this.categorySearch.TextWidth = 112;
            this.categorySearch.Value = "";
            this.categorySearch.ValueEquation = "";
            this.categorySearch.Word = ""; 
            // 
            // branchLabel
            // 
            this.branchLabel.Word = "Branch";
            this.branchLabel.Description = "";
            this.branchLabel.Location = new System.Drawing.Point(5, 105);
            this.branchLabel.Name = "label5";
            this.branchLabel.Size = new System.Drawing.Size(179, 17);
            this.branchLabel.TabIndex = 39;
            this.branchLabel.Text = "Branch";
            this.branchLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // projectSearch
            // 
            this.projectSearch.ClearOnNew = true;
            this.projectSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.projectSearch.DefaultValue = "";
            this.projectSearch.Description = " Enter Project Code ";
            this.projectSearch.IsNeeded = false;
            this.projectSearch.IsUnique = false;
            this.projectSearch.LabelText = "";
            this.projectSearch.Location = new System.Drawing.Point(10, 84);
            this.projectSearch.MaxLength = 256;
            this.projectSearch.Name = "firstProject";
            this.projectSearch.RelatedLabel = null;
            this.projectSearch.SaveInField = "";
            this.projectSearch.SearchAutoType = ICardType.Projects;
            this.projectSearch.SearchCondition = "";
            this.projectSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.projectSearch.Size = new System.Drawing.Size(229, 21);
            this.projectSearch.TabIndex = 41;
            this.projectSearch.Text = "";
            this.projectSearch.TextWidth = 112;
            this.projectSearch.Value = "";
            this.projectSearch.ValueEquation = "";
            this.projectSearch.Word = "";
            // 
            // branchSearch
            // 
            this.branchSearch.ClearOnNew = true;
            this.branchSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.branchSearch.DefaultValue = "";
            this.branchSearch.Description = "Enter First Branch";
            this.branchSearch.IsNeeded = false;
            this.branchSearch.IsUnique = false;
            this.branchSearch.LabelText = "";
            this.branchSearch.Location = new System.Drawing.Point(10, 122);
            this.branchSearch.MaxLength = 256;
            this.branchSearch.Name = "firstBranch";
            this.branchSearch.RelatedLabel = null;
            this.branchSearch.SaveInField = "";
            this.branchSearch.SearchAutoType = ICardType.Branches;
            this.branchSearch.SearchCondition = "";
            this.branchSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.branchSearch.Size = new System.Drawing.Size(229, 21);
            this.branchSearch.TabIndex = 36;
            this.branchSearch.Text = "";
            this.branchSearch.TextWidth = 112;
            this.branchSearch.Value = "";
            this.branchSearch.ValueEquation = "";
            this.branchSearch.Word = "";
            // 
            // costCenterLabel
            // 
            this.costCenterLabel.Word = "Project";
            this.costCenterLabel.Description = "";
            this.costCenterLabel.Location = new System.Drawing.Point(5, 29);
            this.costCenterLabel.Name = "label1";
            this.costCenterLabel.Size = new System.Drawing.Size(179, 17);
            this.costCenterLabel.TabIndex = 38;
            this.costCenterLabel.Text = "Project";
            this.costCenterLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // costCenterSearch
            // 
            this.costCenterSearch.ClearOnNew = true;
            this.costCenterSearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.costCenterSearch.DefaultValue = "";
            this.costCenterSearch.Description = "Enter First Cost Center Code";
            this.costCenterSearch.IsNeeded = false;
            this.costCenterSearch.IsUnique = false;
            this.costCenterSearch.LabelText = "";
            this.costCenterSearch.Location = new System.Drawing.Point(10, 46);
            this.costCenterSearch.MaxLength = 256;
            this.costCenterSearch.Name = "costCenter";
            this.costCenterSearch.RelatedLabel = null;
            this.costCenterSearch.SaveInField = "";
            this.costCenterSearch.SearchAutoType = ICardType.CostCenters;
            this.costCenterSearch.SearchCondition = "";
            this.costCenterSearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.costCenterSearch.Size = new System.Drawing.Size(229, 21);
            this.costCenterSearch.TabIndex = 37;
            this.costCenterSearch.Text = "";
            this.costCenterSearch.TextWidth = 112;
            this.costCenterSearch.Value = "";
            this.costCenterSearch.ValueEquation = "";
            this.costCenterSearch.Word = "";
            // 
            // firstCategorySearch
            // 
            this.firstCategorySearch.ClearOnNew = true;
            this.firstCategorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet; 
            this.firstCategorySearch.DefaultValue = "";
            this.firstCategorySearch.Description = "Enter First Item Category Code";
            this.firstCategorySearch.IsNeeded = false;
            this.firstCategorySearch.IsUnique = false;
            this.firstCategorySearch.LabelText = "";
            this.firstCategorySearch.Location = new System.Drawing.Point(10, 198);
            this.firstCategorySearch.MaxLength = 256;
            this.firstCategorySearch.Name = "fItemCategory";
            this.firstCategorySearch.RelatedLabel = null;
            this.firstCategorySearch.SaveInField = "";
            this.firstCategorySearch.SearchAutoType = ICardType.Category;
            this.firstCategorySearch.SearchCondition = "";
            this.firstCategorySearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.firstCategorySearch.Size = new System.Drawing.Size(229, 21);
            this.firstCategorySearch.TabIndex = 40;
            this.firstCategorySearch.Text = "";
            this.firstCategorySearch.TextWidth = 112;
            this.firstCategorySearch.Value = "";
            this.firstCategorySearch.ValueEquation = "";
            this.firstCategorySearch.Word = ""; 
            // 
            // firstCategoryLabel
            // 
            this.firstCategoryLabel.Word = "Item Category";
            this.firstCategoryLabel.Description = "";
            this.firstCategoryLabel.Location = new System.Drawing.Point(5, 181);
            this.firstCategoryLabel.Name = "label1";
            this.firstCategoryLabel.Size = new System.Drawing.Size(179, 17);
            this.firstCategoryLabel.TabIndex = 42;
            this.firstCategoryLabel.Text = "Item Category";
            this.firstCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // secondCategorySearch
            // 
            this.secondCategorySearch.ClearOnNew = true;
            this.secondCategorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.secondCategorySearch.DefaultValue = "";
            this.secondCategorySearch.Description = "Enter Second Item Category Code";
            this.secondCategorySearch.IsNeeded = false;
            this.secondCategorySearch.IsUnique = false;
            this.secondCategorySearch.LabelText = "";
            this.secondCategorySearch.Location = new System.Drawing.Point(10, 236);
            this.secondCategorySearch.MaxLength = 256;
            this.secondCategorySearch.Name = "sItemCategory";
            this.secondCategorySearch.RelatedLabel = null;
            this.secondCategorySearch.SaveInField = "";
            this.secondCategorySearch.SearchAutoType = ICardType.Category;
            this.secondCategorySearch.SearchCondition = "";
            this.secondCategorySearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.secondCategorySearch.Size = new System.Drawing.Size(229, 21);
            this.secondCategorySearch.TabIndex = 40;
            this.secondCategorySearch.Text = "";
            this.secondCategorySearch.TextWidth = 112;
            this.secondCategorySearch.Value = "";
            this.secondCategorySearch.ValueEquation = "";
            this.secondCategorySearch.Word = ""; 
            // 
            // thirdCategorySearch
            // 
            this.thirdCategorySearch.ClearOnNew = true;
            this.thirdCategorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.thirdCategorySearch.DefaultValue = "";
            this.thirdCategorySearch.Description = "Enter Third Item Category Code";
            this.thirdCategorySearch.IsNeeded = false;
            this.thirdCategorySearch.IsUnique = false;
            this.thirdCategorySearch.LabelText = "";
            this.thirdCategorySearch.Location = new System.Drawing.Point(10, 274);
            this.thirdCategorySearch.MaxLength = 256;
            this.thirdCategorySearch.Name = "tItemCategory";
            this.thirdCategorySearch.RelatedLabel = null;
            this.thirdCategorySearch.SaveInField = "";
            this.thirdCategorySearch.SearchAutoType = ICardType.Category;
            this.thirdCategorySearch.SearchCondition = "";
            this.thirdCategorySearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.thirdCategorySearch.Size = new System.Drawing.Size(229, 21);
            this.thirdCategorySearch.TabIndex = 40;
            this.thirdCategorySearch.Text = "";
            this.thirdCategorySearch.TextWidth = 112;
            this.thirdCategorySearch.Value = "";
            this.thirdCategorySearch.ValueEquation = "";
            this.thirdCategorySearch.Word = ""; 
            // 
            // secondCategoryLabel
            // 
            this.secondCategoryLabel.Word = "Item MC. Second";
            this.secondCategoryLabel.Description = "";
            this.secondCategoryLabel.Location = new System.Drawing.Point(5, 219);
            this.secondCategoryLabel.Name = "label1";
            this.secondCategoryLabel.Size = new System.Drawing.Size(179, 17);
            this.secondCategoryLabel.TabIndex = 42; 
            this.secondCategoryLabel.Text = "Item MC. Second";
            this.secondCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // thirdCategoryLabel
            // 
            this.thirdCategoryLabel.Word = "Item MC. Third";
            this.thirdCategoryLabel.Description = "";
            this.thirdCategoryLabel.Location = new System.Drawing.Point(5, 257);
            this.thirdCategoryLabel.Name = "label2";
            this.thirdCategoryLabel.Size = new System.Drawing.Size(179, 17);
            this.thirdCategoryLabel.TabIndex = 42; 
            this.thirdCategoryLabel.Text = "Item MC. Third";
            this.thirdCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // fourthCategorySearch
            // 
            this.fourthCategorySearch.ClearOnNew = true;
            this.fourthCategorySearch.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.fourthCategorySearch.DefaultValue = "";
            this.fourthCategorySearch.Description = "Enter Firth Item Category Code";
            this.fourthCategorySearch.IsNeeded = false;
            this.fourthCategorySearch.IsUnique = false;
            this.fourthCategorySearch.LabelText = "";
            this.fourthCategorySearch.Location = new System.Drawing.Point(10, 312);
            this.fourthCategorySearch.MaxLength = 256;
            this.fourthCategorySearch.Name = "fhItemCategory";
            this.fourthCategorySearch.RelatedLabel = null;
            this.fourthCategorySearch.SaveInField = "";
            this.fourthCategorySearch.SearchAutoType = ICardType.Category;
            this.fourthCategorySearch.SearchCondition = "";
            this.fourthCategorySearch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.fourthCategorySearch.Size = new System.Drawing.Size(229, 21);
            this.fourthCategorySearch.TabIndex = 40;
            this.fourthCategorySearch.Text = "";
            this.fourthCategorySearch.TextWidth = 112;
            this.fourthCategorySearch.Value = "";
            this.fourthCategorySearch.ValueEquation = "";
            this.fourthCategorySearch.Word = "";
            // 
            // fourthCategoryLabel
            // 
            this.fourthCategoryLabel.Word = "Item MC. Fourth";
            this.fourthCategoryLabel.Description = "";
            this.fourthCategoryLabel.Location = new System.Drawing.Point(5, 295);
            this.fourthCategoryLabel.Name = "label3";
            this.fourthCategoryLabel.Size = new System.Drawing.Size(179, 17);
            this.fourthCategoryLabel.TabIndex = 42; 
            this.fourthCategoryLabel.Text = "Item MC. Fourth";
            this.fourthCategoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // RpNegativeItemsMovements
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 780);
            this.LoadEnteries = false;
            this.Name = "RpNegativeItemsMovements";
            this.Text = "RpNegativeItemsMovements";
            this.ViewConstsTab = true;
            this.ViewFieldsTab = true;
            this.ViewMainConstsTab = true;
            this.ViewOptionsTab = true;
            this.ViewRefreshButton = true;
            this.Word = "Negative Items Movements";
            this.FormReady += new System.EventHandler(this.RpNegativeItemsMovements_FormReady);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.RpNegativeItemsMovements_ReportWillBeLoad);
            this.Controls.SetChildIndex(this.Preview, 0);
            this.Controls.SetChildIndex(this.GrExlExport, 0);
            this.Controls.SetChildIndex(this.OptionsGroup, 0);
            this.Controls.SetChildIndex(this.GrpCustomize, 0);
            this.TbConsts.ResumeLayout(false);
            this.TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TbReport)).EndInit();
            this.TbMoreOptions.ResumeLayout(false);
            this.TbMoreOptions.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Dalratra.Controls.EnterDataXtra.XtrSearchData itemSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel itemLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel userLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel itemGroupLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData userSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel storeLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData itemGroupSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData storeSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel categoryLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel projectLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData categorySearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel branchLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData projectSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData branchSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel costCenterLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData costCenterSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel fourthCategoryLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel thirdCategoryLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel firstCategoryLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel secondCategoryLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData fourthCategorySearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData thirdCategorySearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData secondCategorySearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData firstCategorySearch;
    }
}
