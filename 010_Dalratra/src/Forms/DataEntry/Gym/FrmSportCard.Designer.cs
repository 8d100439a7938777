using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class FrmSportCard
    {
        private System.ComponentModel.IContainer components = null;
        Dalratra.Controls.EnterDataXtra.SecurityComboBox Card_NumberType;
        Dalratra.Controls.Ribbon.ObdavoButton BtnFile;
        Dalratra.Controls.EnterData.EnterImageData Fld_Image;
        Dalratra.Controls.EnterDataDalratra.XtrDataText Fld_Code;
        Dalratra.Controls.EnterDataDalratra.XtrDataText Fld_Name;
        Dalratra.Controls.EnterDataDalratra.XtrDataText Fld_ID;
        Dalratra.Controls.EnterDataXtra.XtrSearchData Fld_Contact;
        Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid GrdService;
        TenTec.Windows.iGridLib.iGCellStyle T201;
        TenTec.Windows.iGridLib.iGColHdrStyle T202;
        TenTec.Windows.iGridLib.iGCellStyle T203;
        Dalratra.Controls.EnterDataXtra.XtrDataNumber Fld_Price;
        Dalratra.Controls.VSControls.ObdavoSplitContainer RezarvationsSplitContainer;
        Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid GrdAttendances;
        Dalratra.Controls.Ribbon.ObdavoLabel L_L301;
        Dalratra.Controls.Ribbon.ObdavoLabel L_L301_Dalratra;
        Dalratra.Controls.EnterDataXtra.XtrSearchData Fld_Revenue_Account;
        Dalratra.Controls.EnterDataDalratra.XtrDataCombo SearchTypeCombo;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.Card_NumberType = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.BtnFile = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.Fld_Image = new Dalratra.Controls.EnterData.EnterImageData();
            this.Fld_Code = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Fld_Name = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Fld_ID = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.Fld_Contact = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.GrdService = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.T201 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.T202 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.T203 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.Fld_Price = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.RezarvationsSplitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.GrdAttendances = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.L_L301 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.L_L301_Dalratra = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.Fld_Revenue_Account = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SearchTypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fld_Image)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdService)).BeginInit();
            this.RezarvationsSplitContainer.Panel1.SuspendLayout();
            this.RezarvationsSplitContainer.Panel2.SuspendLayout();
            this.RezarvationsSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdAttendances)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(609, 482);
            this.BtnClose.TabIndex = 16;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(515, 482);
            this.BtnDelete.TabIndex = 15;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(421, 482);
            this.BtnUpdate.TabIndex = 14;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(327, 482);
            this.BtnNew.TabIndex = 13;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(233, 482);
            this.BtnInsert.TabIndex = 12;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(72, 481);
            this.BtnPrint.Size = new System.Drawing.Size(147, 23);
            this.BtnPrint.TabIndex = 11;
            // 
            // Card_NumberType
            // 
            this.Card_NumberType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.Card_NumberType.DroppedDown = false;
            this.Card_NumberType.Enabled = false;
            this.Card_NumberType.FormatInfo = null;
            this.Card_NumberType.FormatString = "";
            this.Card_NumberType.FormattingEnabled = false;
            this.Card_NumberType.Guide = "00000000-0000-0000-0000-000000000001";
            this.Card_NumberType.ItemHeight = 23;
            this.Card_NumberType.Language = "Default";
            this.Card_NumberType.LanguageWord = "8qn28dgf_0";
            this.Card_NumberType.Location = new System.Drawing.Point(8, 11);
            this.Card_NumberType.Name = "Card_NumberType";
            this.Card_NumberType.Size = new System.Drawing.Size(261, 21);
            this.Card_NumberType.Sorted = false;
            this.Card_NumberType.TabIndex = 0;
            this.Card_NumberType.TabStop = false;
            this.Card_NumberType.TextEditorWidth = 131;
            // 
            // BtnFile
            // 
            this.BtnFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnFile.CommandType = global::Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnFile.Guide = "00000000-0000-0000-0000-000000000002";
            this.BtnFile.Location = new System.Drawing.Point(497, 185);
            this.BtnFile.MyCommand = "";
            this.BtnFile.Name = "BtnFile";
            this.BtnFile.Size = new System.Drawing.Size(202, 21);
            this.BtnFile.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnFile.TabIndex = 17;
            this.BtnFile.Text = "8qn28dgf_Dalratra";
            this.BtnFile.Word = "8qn28dgf_Dalratra";
            // 
            // Fld_Image
            // 
            this.Fld_Image.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.Fld_Image.BackColor = System.Drawing.SystemColors.Control;
            this.Fld_Image.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Fld_Image.BrowseButton = this.BtnFile;
            this.Fld_Image.FileType = 0;
            this.Fld_Image.ImageLocation = @"";
            this.Fld_Image.Location = new System.Drawing.Point(497, 40);
            this.Fld_Image.MyFunction = "";
            this.Fld_Image.Name = "Fld_Image";
            this.Fld_Image.SaveInField = "Fld_Image";
            this.Fld_Image.Size = new System.Drawing.Size(202, 137);
            this.Fld_Image.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Fld_Image.TabIndex = 55;
            this.Fld_Image.TabStop = false;
            this.Fld_Image.Word = "8qn28dgf_Dalratra";
            // 
            // Fld_Code
            // 
            this.Fld_Code.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Fld_Code.CharsList = "";
            this.Fld_Code.ClearOnNew = true;
            this.Fld_Code.Guide = "00000000-0000-0000-0000-000000000003";
            this.Fld_Code.IsNeeded = false;
            this.Fld_Code.IsUnique = false;
            this.Fld_Code.Language = "Default";
            this.Fld_Code.LanguageWord = "Description";
            this.Fld_Code.Location = new System.Drawing.Point(8, 214);
            this.Fld_Code.MaxLength = 256;
            this.Fld_Code.MinimumSize = new System.Drawing.Size(100, 21);
            this.Fld_Code.Name = "Fld_Code";
            this.Fld_Code.RelatedLabel = null;
            this.Fld_Code.ReserveWord = "";
            this.Fld_Code.SaveInField = "Description";
            this.Fld_Code.Size = new System.Drawing.Size(689, 21);
            this.Fld_Code.TabIndex = 9;
            this.Fld_Code.TextEditorWidth = 496;
            this.Fld_Code.ValueEquation = "";
            this.Fld_Code.Word = "Description";
            // 
            // Fld_Name
            // 
            this.Fld_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.Fld_Name.CharsList = "";
            this.Fld_Name.ClearOnNew = true;
            this.Fld_Name.Guide = "00000000-0000-0000-0000-000000000004";
            this.Fld_Name.IsNeeded = true;
            this.Fld_Name.IsUnique = true;
            this.Fld_Name.Language = "Default";
            this.Fld_Name.LanguageWord = "Fld_Name";
            this.Fld_Name.Location = new System.Drawing.Point(8, 69);
            this.Fld_Name.MaxLength = 256;
            this.Fld_Name.MinimumSize = new System.Drawing.Size(100, 21);
            this.Fld_Name.Name = "Fld_Name";
            this.Fld_Name.RelatedLabel = null;
            this.Fld_Name.ReserveWord = "";
            this.Fld_Name.SaveInField = "SportCard";
            this.Fld_Name.Size = new System.Drawing.Size(462, 21);
            this.Fld_Name.TabIndex = 3;
            this.Fld_Name.TextEditorWidth = 280;
            this.Fld_Name.ValueEquation = "";
            this.Fld_Name.Word = "Fld_Name";
            // 
            // Fld_ID
            // 
            this.Fld_ID.CharsList = "";
            this.Fld_ID.ClearOnNew = true;
            this.Fld_ID.Guide = "00000000-0000-0000-0000-000000000005";
            this.Fld_ID.IsNeeded = true;
            this.Fld_ID.IsUnique = true;
            this.Fld_ID.Language = "Default";
            this.Fld_ID.LanguageWord = "Fld_ID";
            this.Fld_ID.Location = new System.Drawing.Point(8, 40);
            this.Fld_ID.MaxLength = 256;
            this.Fld_ID.MinimumSize = new System.Drawing.Size(100, 21);
            this.Fld_ID.Name = "Fld_ID";
            this.Fld_ID.RelatedLabel = null;
            this.Fld_ID.ReserveWord = "";
            this.Fld_ID.SaveInField = "ID";
            this.Fld_ID.Size = new System.Drawing.Size(291, 21);
            this.Fld_ID.TabIndex = 2;
            this.Fld_ID.TextEditorWidth = 174;
            this.Fld_ID.ValueEquation = "";
            this.Fld_ID.Word = "Fld_ID";
            // 
            // Fld_Contact
            // 
            this.Fld_Contact.ClearOnNew = true;
            this.Fld_Contact.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.Fld_Contact.DefaultValue = "";
            this.Fld_Contact.Guide = "00000000-0000-0000-0000-000000000006";
            this.Fld_Contact.IsNeeded = true;
            this.Fld_Contact.IsUnique = false;
            this.Fld_Contact.Language = "Default";
            this.Fld_Contact.LanguageWord = "Fld_Contact";
            this.Fld_Contact.Location = new System.Drawing.Point(8, 156);
            this.Fld_Contact.MaxLength = 256;
            this.Fld_Contact.Name = "Fld_Contact";
            this.Fld_Contact.RelatedLabel = null;
            this.Fld_Contact.SaveInField = "Fld_Contact";
            this.Fld_Contact.SearchAutoType = ICardType.NormalAccounts;
            this.Fld_Contact.SearchCondition = "";
            this.Fld_Contact.Size = new System.Drawing.Size(375, 21);
            this.Fld_Contact.TabIndex = 6;
            this.Fld_Contact.Text = "";
            this.Fld_Contact.TextEditorWidth = 282;
            this.Fld_Contact.Value = "";
            this.Fld_Contact.ValueEquation = "";
            this.Fld_Contact.Word = "Fld_Contact";
            // 
            // GrdService
            // 
            this.GrdService.AfectRowSaveEvent = false;
            this.GrdService.AllowAddRows = true;
            this.GrdService.AllowDeleteRows = true;
            this.GrdService.AllowUserToSortData = true;
            this.GrdService.AutoLoadData = true;
            this.GrdService.AutoSaveData = true;
            this.GrdService.BackColor = System.Drawing.SystemColors.Control;
            this.GrdService.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.GrdService.ClearOnNew = true;
            this.GrdService.CurrencyField = "";
            this.GrdService.DefaultCol.CellStyle = this.T201;
            this.GrdService.DefaultCol.ColHdrStyle = this.T202;
            this.GrdService.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrdService.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GrdService.Header.Height = 20;
            this.GrdService.IsNeeded = false;
            this.GrdService.Location = new System.Drawing.Point(0, 19);
            this.GrdService.MainField = "Price";
            this.GrdService.MinRowsCount = 0;
            this.GrdService.Name = "GrdService";
            this.GrdService.NeedToSetChange = true;
            this.GrdService.ReadOnly = false;
            this.GrdService.RecordCurrentVersion = false;
            this.GrdService.RecordGuideField = "";
            this.GrdService.RowTextCol.CellStyle = this.T203;
            this.GrdService.SaveinTable = "SubscriptionCategory";
            this.GrdService.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.GrdService.ShowFooter = false;
            this.GrdService.ShowNumbers = true;
            this.GrdService.Size = new System.Drawing.Size(334, 216);
            this.GrdService.TabIndex = 9;
            this.GrdService.TreeCol = null;
            this.GrdService.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GrdService.UseProgramStyle = true;
            this.GrdService.WindowKey = "";
            this.GrdService.Word = "";
            this.GrdService.RowDeleted += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.GrdService_RowDeleted);
            this.GrdService.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.GrdService_CellValueChanged);
            // 
            // Fld_Price
            // 
            this.Fld_Price.AllowNegative = true;
            this.Fld_Price.AllowPart = true;
            this.Fld_Price.AutoNumber = false;
            this.Fld_Price.CharsList = "";
            this.Fld_Price.ClearOnNew = true;
            this.Fld_Price.DefaultValue = 0D;
            this.Fld_Price.FormatCostom = "";
            this.Fld_Price.FormatType = IFormatetype.Ammount;
            this.Fld_Price.Guide = "00000000-0000-0000-0000-000000000007";
            this.Fld_Price.IsNeeded = false;
            this.Fld_Price.IsUnique = false;
            this.Fld_Price.Language = "Default";
            this.Fld_Price.LanguageWord = "Fld_Price";
            this.Fld_Price.Location = new System.Drawing.Point(8, 127);
            this.Fld_Price.MaxLength = 256;
            this.Fld_Price.Name = "Fld_Price";
            this.Fld_Price.RelatedLabel = null;
            this.Fld_Price.ReserveWord = "";
            this.Fld_Price.SaveInField = "Price";
            this.Fld_Price.Size = new System.Drawing.Size(261, 21);
            this.Fld_Price.TabIndex = 5;
            this.Fld_Price.TextEditorWidth = 168;
            this.Fld_Price.Value = 0D;
            this.Fld_Price.ValueEquation = "";
            this.Fld_Price.Word = "Fld_Price";
            // 
            // RezarvationsSplitContainer
            // 
            this.RezarvationsSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RezarvationsSplitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.RezarvationsSplitContainer.Location = new System.Drawing.Point(8, 238);
            this.RezarvationsSplitContainer.Name = "RezarvationsSplitContainer";
            // 
            // RezarvationsSplitContainer.Panel1
            // 
            this.RezarvationsSplitContainer.Panel1.Controls.Add(this.GrdAttendances);
            this.RezarvationsSplitContainer.Panel1.Controls.Add(this.L_L301);
            this.RezarvationsSplitContainer.Panel1Word = "";
            // 
            // RezarvationsSplitContainer.Panel2
            // 
            this.RezarvationsSplitContainer.Panel2.Controls.Add(this.GrdService);
            this.RezarvationsSplitContainer.Panel2.Controls.Add(this.L_L301_Dalratra);
            this.RezarvationsSplitContainer.Panel2Word = "";
            this.RezarvationsSplitContainer.Size = new System.Drawing.Size(689, 235);
            this.RezarvationsSplitContainer.SplitterDistance = 351;
            this.RezarvationsSplitContainer.TabIndex = 10;
            // 
            // GrdAttendances
            // 
            this.GrdAttendances.AfectRowSaveEvent = true;
            this.GrdAttendances.AllowAddRows = false;
            this.GrdAttendances.AllowDeleteRows = true;
            this.GrdAttendances.AllowUserToSortData = true;
            this.GrdAttendances.AutoLoadData = true;
            this.GrdAttendances.AutoSaveData = false;
            this.GrdAttendances.BackColor = System.Drawing.SystemColors.Control;
            this.GrdAttendances.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
            this.GrdAttendances.ClearOnNew = true;
            this.GrdAttendances.CurrencyField = "";
            this.GrdAttendances.DefaultCol.CellStyle = this.T201;
            this.GrdAttendances.DefaultCol.ColHdrStyle = this.T202;
            this.GrdAttendances.Dock = System.Windows.Forms.DockStyle.Fill;
            this.GrdAttendances.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GrdAttendances.Header.Height = 20;
            this.GrdAttendances.IsNeeded = false;
            this.GrdAttendances.Location = new System.Drawing.Point(0, 19);
            this.GrdAttendances.MainField = "Date";
            this.GrdAttendances.MinRowsCount = 0;
            this.GrdAttendances.Name = "GrdAttendances";
            this.GrdAttendances.NeedToSetChange = true;
            this.GrdAttendances.ReadOnly = false;
            this.GrdAttendances.RecordCurrentVersion = false;
            this.GrdAttendances.RecordDeletedRows = true;
            this.GrdAttendances.RecordGuideField = "Guide";
            this.GrdAttendances.RowTextCol.CellStyle = this.T203;
            this.GrdAttendances.SaveinTable = "MedicalControllingTests";
            this.GrdAttendances.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.GrdAttendances.ShowFooter = false;
            this.GrdAttendances.ShowNumbers = true;
            this.GrdAttendances.Size = new System.Drawing.Size(351, 216);
            this.GrdAttendances.TabIndex = 10;
            this.GrdAttendances.TreeCol = null;
            this.GrdAttendances.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GrdAttendances.UseProgramStyle = true;
            this.GrdAttendances.WindowKey = "";
            this.GrdAttendances.Word = "";
            // 
            // L_L301
            // 
            this.L_L301.AutoSize = false;
            this.L_L301.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_L301.Guide = "00000000-0000-0000-0000-000000000008";
            this.L_L301.Location = new System.Drawing.Point(0, 0);
            this.L_L301.Name = "L_L301";
            this.L_L301.Size = new System.Drawing.Size(351, 19);
            this.L_L301.TabIndex = 58;
            this.L_L301.Text = "L_L130_L";
            this.L_L301.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.L_L301.Word = "L_L130_L";
            // 
            // L_L301_Dalratra
            // 
            this.L_L301_Dalratra.AutoSize = false;
            this.L_L301_Dalratra.Dock = System.Windows.Forms.DockStyle.Top;
            this.L_L301_Dalratra.Guide = "00000000-0000-0000-0000-000000000009";
            this.L_L301_Dalratra.Location = new System.Drawing.Point(0, 0);
            this.L_L301_Dalratra.Name = "L_L301_Dalratra";
            this.L_L301_Dalratra.Size = new System.Drawing.Size(334, 19);
            this.L_L301_Dalratra.TabIndex = 57;
            this.L_L301_Dalratra.Text = "L_L130";
            this.L_L301_Dalratra.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.L_L301_Dalratra.Word = "L_L130";
            // 
            // Fld_Revenue_Account
            // 
            this.Fld_Revenue_Account.ClearOnNew = true;
            this.Fld_Revenue_Account.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.Fld_Revenue_Account.DefaultValue = "";
            this.Fld_Revenue_Account.Guide = "00000000-0000-0000-0000-000000000010";
            this.Fld_Revenue_Account.IsNeeded = true;
            this.Fld_Revenue_Account.IsUnique = false;
            this.Fld_Revenue_Account.Language = "Default";
            this.Fld_Revenue_Account.LanguageWord = "RevenueAccount";
            this.Fld_Revenue_Account.Location = new System.Drawing.Point(8, 185);
            this.Fld_Revenue_Account.MaxLength = 256;
            this.Fld_Revenue_Account.Name = "Fld_Revenue_Account";
            this.Fld_Revenue_Account.RelatedLabel = null;
            this.Fld_Revenue_Account.SaveInField = "RevenueAccount";
            this.Fld_Revenue_Account.SearchAutoType = ICardType.NormalAccounts;
            this.Fld_Revenue_Account.SearchCondition = "";
            this.Fld_Revenue_Account.Size = new System.Drawing.Size(375, 21);
            this.Fld_Revenue_Account.TabIndex = 7;
            this.Fld_Revenue_Account.Text = "";
            this.Fld_Revenue_Account.TextEditorWidth = 282;
            this.Fld_Revenue_Account.Value = "";
            this.Fld_Revenue_Account.ValueEquation = "";
            this.Fld_Revenue_Account.Word = "RevenueAccount";
            // 
            // SearchTypeCombo
            // 
            this.SearchTypeCombo.ClearOnNew = false;
            this.SearchTypeCombo.DataValue = null;
            this.SearchTypeCombo.DefaultValue = null;
            this.SearchTypeCombo.DisplayMemberIsTerm = false;
            this.SearchTypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.SearchTypeCombo.DroppedDown = false;
            this.SearchTypeCombo.Enabled = false;
            this.SearchTypeCombo.FormatInfo = null;
            this.SearchTypeCombo.FormatString = "";
            this.SearchTypeCombo.FormattingEnabled = false;
            this.SearchTypeCombo.Guide = "00000000-0000-0000-0000-000000000011";
            this.SearchTypeCombo.IsNeeded = false;
            this.SearchTypeCombo.Language = "Default";
            this.SearchTypeCombo.LanguageWord = "L_L293_L";
            this.SearchTypeCombo.Location = new System.Drawing.Point(8, 98);
            this.SearchTypeCombo.Name = "SearchTypeCombo";
            this.SearchTypeCombo.OrderField = "";
            this.SearchTypeCombo.ReserveWord = "";
            this.SearchTypeCombo.SaveInField = "IDType";
            this.SearchTypeCombo.SearchCondition = "";
            this.SearchTypeCombo.Size = new System.Drawing.Size(261, 21);
            this.SearchTypeCombo.Sorted = false;
            this.SearchTypeCombo.SourceStatement = "";
            this.SearchTypeCombo.TabIndex = 56;
            this.SearchTypeCombo.TextEditorWidth = 242;
            this.SearchTypeCombo.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.Number;
            this.SearchTypeCombo.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.SearchTypeCombo.Word = "L_L293_L";
            // 
            // FrmSportCard
            //
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(705, 512);
            this.Controls.Add(this.SearchTypeCombo);
            this.Controls.Add(this.Fld_Revenue_Account);
            this.Controls.Add(this.Fld_Price);
            this.Controls.Add(this.Fld_Contact);
            this.Controls.Add(this.Card_NumberType);
            this.Controls.Add(this.BtnFile);
            this.Controls.Add(this.Fld_Image);
            this.Controls.Add(this.Fld_Code);
            this.Controls.Add(this.Fld_Name);
            this.Controls.Add(this.Fld_ID);
            this.Controls.Add(this.RezarvationsSplitContainer);
            this.Name = "FrmSportCard";
            this.SaveInTable = "SportCards";
            this.Text = "8qn28dgf";
            this.Word = "8qn28dgf";
            this.FormWillBeLoad += new System.EventHandler(this.FrmSportCard_FormWillBeLoad);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmSportCard_BeforeDataSave);
            this.FormLoaded += new System.EventHandler(this.FrmSportCard_FormLoaded);
            this.DataRecordLoaded += new System.EventHandler(this.FrmSportCard_DataRecordLoaded);
            this.DataRecordNew += new System.EventHandler(this.FrmSportCard_DataRecordNew);
            this.SaveButtonClicked += new System.EventHandler(this.FrmSportCard_SaveButtonClicked);
            this.Controls.SetChildIndex(this.RezarvationsSplitContainer, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.Fld_ID, 0);
            this.Controls.SetChildIndex(this.Fld_Name, 0);
            this.Controls.SetChildIndex(this.Fld_Code, 0);
            this.Controls.SetChildIndex(this.Fld_Image, 0);
            this.Controls.SetChildIndex(this.BtnFile, 0);
            this.Controls.SetChildIndex(this.Card_NumberType, 0);
            this.Controls.SetChildIndex(this.Fld_Contact, 0);
            this.Controls.SetChildIndex(this.Fld_Price, 0);
            this.Controls.SetChildIndex(this.Fld_Revenue_Account, 0);
            this.Controls.SetChildIndex(this.SearchTypeCombo, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Fld_Image)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdService)).EndInit();
            this.RezarvationsSplitContainer.Panel1.ResumeLayout(false);
            this.RezarvationsSplitContainer.Panel2.ResumeLayout(false);
            this.RezarvationsSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdAttendances)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
