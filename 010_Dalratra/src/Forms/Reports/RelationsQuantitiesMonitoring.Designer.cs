using Strings = StringTable.StringTable;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports
{
    partial class RelationsQuantitiesMonitoring
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        #region Control
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid Grd;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbBillType;
        private Dalratra.Controls.EnterData.EnterComboData Cmb;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData BranchID;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbBranchID;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AgentsGroupID;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbAgentsGroupID;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData ProjectID;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbProjectID;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CostCenterID;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbCostCenterID;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData GatheringID;
        private Dalratra.Controls.Ribbon.ObdavoLabel LbGatheringID;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox GBxNewFields;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric XtrDataNumeric1;
        private Dalratra.Controls.EnterDataXtra.XtrDataNumeric XtrDataNumeric2;
        private void InitializeComponent()
        {
            Grd = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            LbBillType = new Dalratra.Controls.Ribbon.ObdavoLabel();
            BranchID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            LbBranchID = new Dalratra.Controls.Ribbon.ObdavoLabel();
            LbGatheringID = new Dalratra.Controls.Ribbon.ObdavoLabel();
            GatheringID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            LbCostCenterID = new Dalratra.Controls.Ribbon.ObdavoLabel();
            CostCenterID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            LbProjectID = new Dalratra.Controls.Ribbon.ObdavoLabel();
            ProjectID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            LbAgentsGroupID = new Dalratra.Controls.Ribbon.ObdavoLabel();
            AgentsGroupID = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            GBxNewFields = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            XtrDataNumeric1 = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            XtrDataNumeric2 = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            Cmb = new Dalratra.Controls.EnterData.EnterComboData();
            TbConsts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(TbReport)).BeginInit();
            TbMoreOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Grd)).BeginInit();
            GBxNewFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(XtrDataNumeric1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(XtrDataNumeric2)).BeginInit();
            SuspendLayout();
            // 
            // TbConsts
            // 
            TbConsts.Controls.Add(Cmb);
            TbConsts.Controls.Add(LbBillType);
            TbConsts.Controls.Add(Grd);
            TbConsts.CustomColors.BackColor = System.Drawing.Color.White;
            TbConsts.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)((byte)184), (int)((byte)184), (int)((byte)184));
            TbConsts.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConsts.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            TbConsts.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            TbConsts.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            TbConsts.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)219), (int)((byte)228), (int)((byte)238));
            TbConsts.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            TbConsts.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbConsts.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbConsts.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbConsts.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbConsts.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbConsts.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbConsts.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            TbConsts.CustomColors.CaptionText = System.Drawing.Color.Black;
            TbConsts.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            TbConsts.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            TbConsts.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb((int)((byte)33), (int)((byte)107), (int)((byte)9));
            TbConsts.Expand = true;
            TbConsts.IsExpand = true;
            TbConsts.Size = new System.Drawing.Size(286, 438);
            TbConsts.Controls.SetChildIndex(Grd, 0);
            TbConsts.Controls.SetChildIndex(LbBillType, 0);
            TbConsts.Controls.SetChildIndex(Cmb, 0);
            // 
            // TbMoreOptions
            // 
            TbMoreOptions.Controls.Add(GBxNewFields);
            TbMoreOptions.Controls.Add(LbAgentsGroupID);
            TbMoreOptions.Controls.Add(AgentsGroupID);
            TbMoreOptions.Controls.Add(LbCostCenterID);
            TbMoreOptions.Controls.Add(CostCenterID);
            TbMoreOptions.Controls.Add(LbProjectID);
            TbMoreOptions.Controls.Add(ProjectID);
            TbMoreOptions.Controls.Add(LbGatheringID);
            TbMoreOptions.Controls.Add(GatheringID);
            TbMoreOptions.Controls.Add(LbBranchID);
            TbMoreOptions.Controls.Add(BranchID);
            TbMoreOptions.CustomColors.BackColor = System.Drawing.Color.White;
            TbMoreOptions.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)((byte)184), (int)((byte)184), (int)((byte)184));
            TbMoreOptions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbMoreOptions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            TbMoreOptions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            TbMoreOptions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            TbMoreOptions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)219), (int)((byte)228), (int)((byte)238));
            TbMoreOptions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            TbMoreOptions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbMoreOptions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbMoreOptions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbMoreOptions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbMoreOptions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbMoreOptions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbMoreOptions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            TbMoreOptions.CustomColors.CaptionText = System.Drawing.Color.Black;
            TbMoreOptions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            TbMoreOptions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            TbMoreOptions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb((int)((byte)33), (int)((byte)107), (int)((byte)9));
            TbMoreOptions.Expand = true;
            // 
            // OptionsGroup
            // 
            OptionsGroup.Location = new System.Drawing.Point(0, 151);
            OptionsGroup.Size = new System.Drawing.Size(804, 629);
            // 
            // TbConditions
            // 
            TbConditions.CustomColors.BackColor = System.Drawing.Color.White;
            TbConditions.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)((byte)184), (int)((byte)184), (int)((byte)184));
            TbConditions.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            TbConditions.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            TbConditions.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            TbConditions.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            TbConditions.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)219), (int)((byte)228), (int)((byte)238));
            TbConditions.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            TbConditions.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbConditions.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbConditions.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            TbConditions.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbConditions.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbConditions.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            TbConditions.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            TbConditions.CustomColors.CaptionText = System.Drawing.Color.Black;
            TbConditions.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            TbConditions.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            TbConditions.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb((int)((byte)33), (int)((byte)107), (int)((byte)9));
            TbConditions.Size = new System.Drawing.Size(286, 385);
            // 
            // ChkPrintOptions
            // 
            ChkPrintOptions.Size = new System.Drawing.Size(271, 0);
            // 
            // GrOthers
            // 
            GrOthers.CustomColors.BackColor = System.Drawing.Color.White;
            GrOthers.CustomColors.BorderColor = System.Drawing.Color.FromArgb((int)((byte)184), (int)((byte)184), (int)((byte)184));
            GrOthers.CustomColors.CaptionCheckedGradientBegin = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientEnd = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCheckedGradientMiddle = System.Drawing.Color.Empty;
            GrOthers.CustomColors.CaptionCloseIcon = System.Drawing.Color.Black;
            GrOthers.CustomColors.CaptionExpandIcon = System.Drawing.Color.Black;
            GrOthers.CustomColors.CaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            GrOthers.CustomColors.CaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)219), (int)((byte)228), (int)((byte)238));
            GrOthers.CustomColors.CaptionGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            GrOthers.CustomColors.CaptionPressedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            GrOthers.CustomColors.CaptionPressedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            GrOthers.CustomColors.CaptionPressedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)153), (int)((byte)204), (int)((byte)255));
            GrOthers.CustomColors.CaptionSelectedGradientBegin = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            GrOthers.CustomColors.CaptionSelectedGradientEnd = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            GrOthers.CustomColors.CaptionSelectedGradientMiddle = System.Drawing.Color.FromArgb((int)((byte)194), (int)((byte)224), (int)((byte)255));
            GrOthers.CustomColors.CaptionSelectedText = System.Drawing.Color.Black;
            GrOthers.CustomColors.CaptionText = System.Drawing.Color.Black;
            GrOthers.CustomColors.FlatCaptionGradientBegin = System.Drawing.Color.FromArgb((int)((byte)248), (int)((byte)248), (int)((byte)248));
            GrOthers.CustomColors.FlatCaptionGradientEnd = System.Drawing.Color.FromArgb((int)((byte)252), (int)((byte)252), (int)((byte)252));
            GrOthers.CustomColors.InnerBorderColor = System.Drawing.Color.FromArgb((int)((byte)33), (int)((byte)107), (int)((byte)9));
            GrOthers.Expand = false;
            GrOthers.IsExpand = false;
            // 
            // GrpCustomize
            // 
            GrpCustomize.Size = new System.Drawing.Size(804, 607);
            // 
            // Preview
            // 
            Preview.Location = new System.Drawing.Point(4, 159);
            Preview.Size = new System.Drawing.Size(796, 619);
            // 
            // GrExlExport
            // 
            GrExlExport.Size = new System.Drawing.Size(848, 688);
            // 
            // ChkFields
            // 
            ChkFields.Size = new System.Drawing.Size(284, 0);
            // 
            // Grd
            // 
            Grd.AfectRowSaveEvent = false;
            Grd.AllowAddRows = true;
            Grd.AllowDeleteRows = true;
            Grd.AllowUserToSortData = true;
            Grd.AutoLoadData = true;
            Grd.AutoSaveData = true;
            Grd.BackColor = System.Drawing.Color.White;
            Grd.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Standard;
            Grd.ClearOnNew = true;
            Grd.CurrencyField = "";
            Grd.CustomShowSource = "";
            Grd.FillColor = System.Drawing.Color.White;
            Grd.IsNeeded = true;
            Grd.Location = new System.Drawing.Point(5, 52);
            Grd.MainField = "";
            Grd.MinRowsCount = 10;
            Grd.Name = "Grd";
            Grd.NeedToSetChange = true;
            Grd.NewTestButtonVisible = false;
            Grd.PrintButtonVisible = false;
            Grd.RecordGuideField = "";
            Grd.RowHeight = 19;
            Grd.SaveinTable = "";
            Grd.SelectMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            Grd.ShowButtonsHint = false;
            Grd.ShowNumbers = true;
            Grd.Size = new System.Drawing.Size(278, 135);
            Grd.TabIndex = 33;
            Grd.UseColumnBKColor = null;
            Grd.UseProgramStyle = true;
            Grd.WindowKey = "";
            Grd.Word = "";
            // 
            // LbBillType
            // 
            LbBillType.Location = new System.Drawing.Point(5, 30);
            LbBillType.Name = "LbBillType";
            LbBillType.Size = new System.Drawing.Size(278, 19);
            LbBillType.TabIndex = 34;
            LbBillType.Text = "LbBillType";
            LbBillType.WordAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LbBillType.Word = "LbBillType";
            // 
            // BranchID
            // 
            BranchID.ClearOnNew = true;
            BranchID.CostomFilter = CustomSecurityFilter.NeedToSet;
            BranchID.DefaultValue = "";
            BranchID.IsNeeded = false;
            BranchID.IsUnique = false;
            BranchID.Location = new System.Drawing.Point(6, 50);
            BranchID.MaxLength = 256;
            BranchID.Name = "BranchID";
            BranchID.RelatedLabel = null;
            BranchID.SaveInField = "";
            BranchID.SearchAutoType = ICardType.AgentsCards;
            BranchID.SearchCondition = "";
            BranchID.SearchType = Dalratra.Controls.SearchType.Normal;
            BranchID.Size = new System.Drawing.Size(232, 21);
            BranchID.TabIndex = 0;
            BranchID.Text = Strings.GetString2(8186);
            BranchID.Value = "";
            BranchID.ValueEquation = "";
            BranchID.Word = "";
            // 
            // LbBranchID
            // 
            LbBranchID.AutoSizeIn98 = false;
            LbBranchID.Location = new System.Drawing.Point(8, 30);
            LbBranchID.Name = "LbBranchID";
            LbBranchID.Size = new System.Drawing.Size(228, 18);
            LbBranchID.TabIndex = 1;
            LbBranchID.Text = Strings.GetString2(33522);
            LbBranchID.WordAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbBranchID.Word = Strings.GetString2(33522);
            // 
            // LbGatheringID
            // 
            LbGatheringID.AutoSizeIn98 = false;
            LbGatheringID.Location = new System.Drawing.Point(8, 75);
            LbGatheringID.Name = "LbGatheringID";
            LbGatheringID.Size = new System.Drawing.Size(228, 18);
            LbGatheringID.TabIndex = 3;
            LbGatheringID.Text = Strings.GetString2(74226);
            LbGatheringID.WordAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbGatheringID.Word = Strings.GetString2(74226);
            // 
            // GatheringID
            // 
            GatheringID.ClearOnNew = true;
            GatheringID.CostomFilter = CustomSecurityFilter.NeedToSet;
            GatheringID.DefaultValue = "";
            GatheringID.IsNeeded = false;
            GatheringID.IsUnique = false;
            GatheringID.Location = new System.Drawing.Point(6, 95);
            GatheringID.MaxLength = 256;
            GatheringID.Name = "GatheringID";
            GatheringID.RelatedLabel = null;
            GatheringID.SaveInField = "";
            GatheringID.SearchAutoType = ICardType.AgentsGroups;
            GatheringID.SearchCondition = "";
            GatheringID.SearchType = Dalratra.Controls.SearchType.Normal;
            GatheringID.Size = new System.Drawing.Size(232, 21);
            GatheringID.TabIndex = 2;
            GatheringID.Text = Strings.GetString2(8186);
            GatheringID.Value = "";
            GatheringID.ValueEquation = "";
            GatheringID.Word = "";
            // 
            // LbCostCenterID
            // 
            LbCostCenterID.AutoSizeIn98 = false;
            LbCostCenterID.Location = new System.Drawing.Point(10, 165);
            LbCostCenterID.Name = "LbCostCenterID";
            LbCostCenterID.Size = new System.Drawing.Size(228, 18);
            LbCostCenterID.TabIndex = 7;
            LbCostCenterID.Text = Strings.GetString2(36596);
            LbCostCenterID.WordAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbCostCenterID.Word = Strings.GetString2(36596);
            // 
            // CostCenterID
            // 
            CostCenterID.ClearOnNew = true;
            CostCenterID.CostomFilter = CustomSecurityFilter.NeedToSet;
            CostCenterID.DefaultValue = "";
            CostCenterID.IsNeeded = false;
            CostCenterID.IsUnique = false;
            CostCenterID.Location = new System.Drawing.Point(8, 185);
            CostCenterID.MaxLength = 256;
            CostCenterID.Name = "CostCenterID";
            CostCenterID.RelatedLabel = null;
            CostCenterID.SaveInField = "";
            CostCenterID.SearchAutoType = ICardType.Projects;
            CostCenterID.SearchCondition = "";
            CostCenterID.SearchType = Dalratra.Controls.SearchType.Normal;
            CostCenterID.Size = new System.Drawing.Size(232, 21);
            CostCenterID.TabIndex = 6;
            CostCenterID.Text = Strings.GetString2(8186);
            CostCenterID.Value = "";
            CostCenterID.ValueEquation = "";
            CostCenterID.Word = "";
            // 
            // LbProjectID
            // 
            LbProjectID.AutoSizeIn98 = false;
            LbProjectID.Location = new System.Drawing.Point(10, 120);
            LbProjectID.Name = "LbProjectID";
            LbProjectID.Size = new System.Drawing.Size(228, 18);
            LbProjectID.TabIndex = 5;
            LbProjectID.Text = Strings.GetString2(32698);
            LbProjectID.WordAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbProjectID.Word = Strings.GetString2(32698);
            // 
            // ProjectID
            // 
            ProjectID.ClearOnNew = true;
            ProjectID.CostomFilter = CustomSecurityFilter.NeedToSet;
            ProjectID.DefaultValue = "";
            ProjectID.IsNeeded = false;
            ProjectID.IsUnique = false;
            ProjectID.Location = new System.Drawing.Point(8, 140);
            ProjectID.MaxLength = 256;
            ProjectID.Name = "ProjectID";
            ProjectID.RelatedLabel = null;
            ProjectID.SaveInField = "";
            ProjectID.SearchAutoType = ICardType.CostCenters;
            ProjectID.SearchCondition = "";
            ProjectID.SearchType = Dalratra.Controls.SearchType.Normal;
            ProjectID.Size = new System.Drawing.Size(232, 21);
            ProjectID.TabIndex = 4;
            ProjectID.Text = Strings.GetString2(8186);
            ProjectID.Value = "";
            ProjectID.ValueEquation = "";
            ProjectID.Word = "";
            // 
            // LbAgentsGroupID
            // 
            LbAgentsGroupID.AutoSizeIn98 = false;
            LbAgentsGroupID.Location = new System.Drawing.Point(10, 210);
            LbAgentsGroupID.Name = "LbAgentsGroupID";
            LbAgentsGroupID.Size = new System.Drawing.Size(228, 18);
            LbAgentsGroupID.TabIndex = 9;
            LbAgentsGroupID.Text = Strings.GetString2(36484);
            LbAgentsGroupID.WordAlign = System.Drawing.ContentAlignment.MiddleLeft;
            LbAgentsGroupID.Word = Strings.GetString2(36484);
            // 
            // AgentsGroupID
            // 
            AgentsGroupID.ClearOnNew = true;
            AgentsGroupID.CostomFilter = CustomSecurityFilter.NeedToSet;
            AgentsGroupID.DefaultValue = "";
            AgentsGroupID.IsNeeded = false;
            AgentsGroupID.IsUnique = false;
            AgentsGroupID.Location = new System.Drawing.Point(8, 230);
            AgentsGroupID.MaxLength = 256;
            AgentsGroupID.Name = "AgentsGroupID";
            AgentsGroupID.RelatedLabel = null;
            AgentsGroupID.SaveInField = "";
            AgentsGroupID.SearchAutoType = ICardType.Branches;
            AgentsGroupID.SearchCondition = "";
            AgentsGroupID.SearchType = Dalratra.Controls.SearchType.Normal;
            AgentsGroupID.Size = new System.Drawing.Size(232, 21);
            AgentsGroupID.TabIndex = 8;
            AgentsGroupID.Text = Strings.GetString2(8186);
            AgentsGroupID.Value = "";
            AgentsGroupID.ValueEquation = "";
            AgentsGroupID.Word = "";
            // 
            // GBxNewFields
            // 
            GBxNewFields.Controls.Add(XtrDataNumeric1);
            GBxNewFields.Controls.Add(XtrDataNumeric2);
            GBxNewFields.Location = new System.Drawing.Point(8, 263);
            GBxNewFields.Name = "GBxNewFields";
            GBxNewFields.RelatedControl = null;
            GBxNewFields.ReplasmentLabel = "";
            GBxNewFields.Size = new System.Drawing.Size(268, 75);
            GBxNewFields.TabIndex = 113;
            GBxNewFields.TabStop = false;
            GBxNewFields.Text = Strings.GetString2(235610);
            GBxNewFields.Word = Strings.GetString2(235610);
            // 
            // XtrDataNumeric1
            // 
            XtrDataNumeric1.DefaultValue = 1;
            XtrDataNumeric1.Location = new System.Drawing.Point(15, 44);
            XtrDataNumeric1.Name = "XtrDataNumeric1";
            XtrDataNumeric1.SaveInField = "";
            XtrDataNumeric1.Size = new System.Drawing.Size(236, 21);
            XtrDataNumeric1.TabIndex = 0;
            XtrDataNumeric1.Word = "NormalBillCriticalQuantitiesCount";
            // 
            // XtrDataNumeric2
            // 
            XtrDataNumeric2.DefaultValue = 1;
            XtrDataNumeric2.Location = new System.Drawing.Point(15, 16);
            XtrDataNumeric2.Name = "XtrDataNumeric2";
            XtrDataNumeric2.SaveInField = "";
            XtrDataNumeric2.Size = new System.Drawing.Size(236, 21);
            XtrDataNumeric2.TabIndex = 0;
            XtrDataNumeric2.Word = "NeedToMaxPriceQuantitiesCount";
            // 
            // Cmb
            // 
            Cmb.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            Cmb.CharsList = "";
            Cmb.DrawMode = System.Windows.Forms.DrawMode.Normal;
            Cmb.IsNeeded = false;
            Cmb.LoadFromTable = "";
            Cmb.Location = new System.Drawing.Point(10, 311);
            Cmb.Name = "Cmb";
            Cmb.SaveInField = "";
            Cmb.Size = new System.Drawing.Size(222, 21);
            Cmb.TabIndex = 35;
            Cmb.TermValueMember = "";
            Cmb.ValueText = "";
            Cmb.ValueType = Dalratra.Controls.EnterData.ComboValueType.Text;
            Cmb.Word = Strings.GetString2(26258);
            // 
            // RelationsQuantitiesMonitoring
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(804, 780);
            LoadEnteries = false;
            Name = "RelationsQuantitiesMonitoring";
            Text = "Monitoring the quantities of bills and correspondences";
            ViewConstsTab = true;
            ViewFieldsTab = true;
            ViewMainConstsTab = true;
            ViewOptionsTab = true;
            ViewRefreshButton = true;
            Word = Strings.GetString2(570326);
            FormReady += new System.EventHandler(this.RelationsQuantitiesMonitoring_Load);
            ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.RelationsQuantitiesMonitoring_ReportWillBeLoad);
            BeforePrepare += new System.EventHandler(this.RelationsQuantitiesMonitoring_BeforePrepare);
            Controls.SetChildIndex(Preview, 0);
            Controls.SetChildIndex(GrExlExport, 0);
            Controls.SetChildIndex(OptionsGroup, 0);
            Controls.SetChildIndex(GrpCustomize, 0);
            TbConsts.ResumeLayout(false);
            TbConsts.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(TbReport)).EndInit();
            TbMoreOptions.ResumeLayout(false);
            TbMoreOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Grd)).EndInit();
            GBxNewFields.ResumeLayout(false);
            GBxNewFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(XtrDataNumeric1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(XtrDataNumeric2)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
