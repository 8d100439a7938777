using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
namespace Dalratra.Forms.DataEntry
{
    using Classes;
    using Controls;
    using Controls.EnterData;
    using Controls.EnterDataXtra;
    using Controls.Ribbon;
    using Controls.XtraControls.XtrRibbon;
    using InheritsXtra;
    using InheritsXtra.RelatedClasses;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class SingleBond : FormDataEntryDalratra
    {
        // Form overrides dispose to clean up the component list.
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private IContainer components;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.NmbBondNo = new XtrDataNumber();
            this.NmbValue = new XtrDataNumber();
            this.DtBondDate = new XtrDataDate();
            this.SrhCurrency = new XtrSearchData();
            this.NmbCurrencyRate = new XtrDataNumber();
            this.RtlAc = new XtrRelatedWindow();
            this.SrhAgent = new XtrSearchData();
            this.xtrSearchData3 = new XtrSearchData();
            this.NmbTrnctRate = new XtrDataNumber();
            this.NmbRateValue = new XtrDataNumber();
            this.xtrSearchData1 = new XtrSearchData();
            this.NmbTrnct = new XtrDataNumber();
            this.SrhCostCenter = new XtrSearchData();
            this.SrhAccount = new XtrSearchData();
            this.TxtTransfer = new XtrDataText();
            this.SrhContraCostCenter = new XtrSearchData();
            this.SrhContraAccount = new XtrSearchData();
            this.DtRateDate = new XtrDataDate();
            this.CmbPostState = new SecurityComboBox();
            this.BtnCalculator = new XtrButton() { MyCommand = FormCommand.None };
            this.BtnPicture = new ObdavoButton() { CommandType = CommandType.None };
            this.ImgPicture = new EnterImageData();
            this.TxtPoNo = new XtrDataText();
            this.TxtNotes = new XtrDataText();
            this.TxtComment = new XtrDataText();
            this.TxtSearch = new XtrDataText();
            this.TglPosted = new XtrToggleButton();
            this.BtnRelatedBill = new XtrDataButton();
            this.SrhContraBranch = new XtrSearchData();
            this.SrhContraProject = new XtrSearchData();
            ((ISupportInitialize)Errp).BeginInit();
            RtlAc.SuspendLayout();
            ((ISupportInitialize)ImgPicture).BeginInit();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new Point(539, 511);
            BtnClose.TabIndex = 20;
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new Point(445, 511);
            BtnDelete.TabIndex = 19;
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new Point(351, 511);
            BtnUpdate.TabIndex = 18;
            // 
            // BtnNew
            // 
            BtnNew.Location = new Point(257, 511);
            BtnNew.TabIndex = 17;
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new Point(163, 511);
            BtnInsert.TabIndex = 16;
            // 
            // BtnPrint
            // 
            BtnPrint.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
            BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            BtnPrint.Location = new Point(13, 510);
            BtnPrint.Size = new Size(101, 23);
            BtnPrint.TabIndex = 15;
            BtnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // NmbBondNo
            // 
            NmbBondNo.AllowNegative = true;
            NmbBondNo.AllowPart = true;
            NmbBondNo.AutoNumber = true;
            NmbBondNo.CharsList = "";
            NmbBondNo.ClearOnNew = true;
            NmbBondNo.DefaultValue = 0D;
            NmbBondNo.FormatCostom = "#,0";
            NmbBondNo.FormatType = IFormatetype.Custom;
            NmbBondNo.IsNeeded = true;
            NmbBondNo.IsUnique = true;
            NmbBondNo.Location = new Point(10, 9);
            NmbBondNo.MaxLength = 256;
            NmbBondNo.Name = "NmbBondNo";
            NmbBondNo.RelatedLabel = null;
            NmbBondNo.ReserveWord = "";
            NmbBondNo.Size = new Size(234, 21);
            NmbBondNo.TabIndex = 0;
            NmbBondNo.TabStop = false;
            NmbBondNo.UseGroupStartNumber = true;
            NmbBondNo.Value = 1D;
            NmbBondNo.ValueEquation = "";
            NmbBondNo.Word = "ISNO";
            // 
            // NmbValue
            // 
            NmbValue.AllowNegative = true;
            NmbValue.AllowPart = true;
            NmbValue.AutoNumber = false;
            NmbValue.CharsList = "";
            NmbValue.ClearOnNew = true;
            NmbValue.DefaultValue = 0D;
            NmbValue.FormatCostom = "#,0";
            NmbValue.FormatType = IFormatetype.Ammount;
            NmbValue.IsNeeded = true;
            NmbValue.IsUnique = false;
            NmbValue.Location = new Point(14, 16);
            NmbValue.MaxLength = 256;
            NmbValue.Name = "NmbValue";
            NmbValue.RelatedLabel = null;
            NmbValue.ReserveWord = "";
            NmbValue.SaveInField = "";
            NmbValue.Size = new Size(300, 21);
            NmbValue.TabIndex = 0;
            NmbValue.UseGroupStartNumber = false;
            NmbValue.Value = 0D;
            NmbValue.ValueEquation = "";
            NmbValue.Word = "BA";
            // 
            // DtBondDate
            // 
            DtBondDate.AllowNullValues = false;
            DtBondDate.DateFormat = DateFormats.MinusShort;
            DtBondDate.DateType = IDateType.Miladi;
            DtBondDate.DateValue = 44497D;
            DtBondDate.DefaultValue = new DateTime(0L);
            DtBondDate.Location = new Point(10, 71);
            DtBondDate.MinimumSize = new Size(50, 21);
            DtBondDate.Name = "DtBondDate";
            DtBondDate.OnlyDate = false;
            DtBondDate.Size = new Size(234, 21);
            DtBondDate.TabIndex = 4;
            DtBondDate.Value = new DateTime(2021, 10, 30);
            DtBondDate.ValueEquation = "";
            DtBondDate.Word = "CP";
            // 
            // SrhCurrency
            // 
            SrhCurrency.ClearOnNew = true;
            SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhCurrency.DefaultValue = "";
            SrhCurrency.IsNeeded = false;
            SrhCurrency.IsUnique = false;
            SrhCurrency.Location = new Point(10, 40);
            SrhCurrency.MaxLength = 256;
            SrhCurrency.Name = "SrhCurrency";
            SrhCurrency.RelatedLabel = null;
            SrhCurrency.SaveInField = "FF";
            SrhCurrency.SearchAutoType = ICardType.Currency;
            SrhCurrency.SearchCondition = "";
            SrhCurrency.Size = new Size(234, 21);
            SrhCurrency.TabIndex = 2;
            SrhCurrency.Value = "";
            SrhCurrency.ValueEquation = "";
            SrhCurrency.Word = "MAKID";
            // 
            // NmbCurrencyRate
            // 
            NmbCurrencyRate.AllowNegative = true;
            NmbCurrencyRate.AllowPart = true;
            NmbCurrencyRate.AutoNumber = false;
            NmbCurrencyRate.CharsList = "";
            NmbCurrencyRate.ClearOnNew = false;
            NmbCurrencyRate.DefaultValue = 0D;
            NmbCurrencyRate.FormatCostom = "#,0.00000";
            NmbCurrencyRate.FormatType = IFormatetype.Rate;
            NmbCurrencyRate.IsNeeded = false;
            NmbCurrencyRate.IsUnique = false;
            NmbCurrencyRate.Location = new Point(300, 41);
            NmbCurrencyRate.MaxLength = 256;
            NmbCurrencyRate.Name = "NmbCurrencyRate";
            NmbCurrencyRate.RelatedLabel = null;
            NmbCurrencyRate.ReserveWord = "";
            NmbCurrencyRate.SaveInField = "LID";
            NmbCurrencyRate.Size = new Size(162, 21);
            NmbCurrencyRate.TabIndex = 3;
            NmbCurrencyRate.UseGroupStartNumber = false;
            NmbCurrencyRate.Value = 1D;
            NmbCurrencyRate.ValueEquation = "";
            NmbCurrencyRate.Word = "LID";
            // 
            // RtlAc
            // 
            RtlAc.Controls.Add(SrhAgent);
            RtlAc.Controls.Add(xtrSearchData3);
            RtlAc.Controls.Add(NmbTrnctRate);
            RtlAc.Controls.Add(NmbRateValue);
            RtlAc.Controls.Add(xtrSearchData1);
            RtlAc.Controls.Add(NmbTrnct);
            RtlAc.Controls.Add(NmbValue);
            RtlAc.Controls.Add(SrhCostCenter);
            RtlAc.Controls.Add(SrhAccount);
            RtlAc.DataChanged = false;
            RtlAc.DataGuideField = "ISNO";
            RtlAc.DataMainGuideField = "KOD";
            RtlAc.InShowData = false;
            RtlAc.Location = new Point(9, 126);
            RtlAc.Name = "RtlAc";
            RtlAc.RelatedControl = null;
            RtlAc.ReplasmentLabel = "RtlAc";
            RtlAc.SaveInTable = "DEVAR";
            RtlAc.Size = new Size(611, 195);
            RtlAc.TabIndex = 6;
            RtlAc.TabStop = false;
            RtlAc.Word = "";
            // 
            // SrhAgent
            // 
            SrhAgent.ClearOnNew = true;
            SrhAgent.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhAgent.DefaultValue = "";
            SrhAgent.IsNeeded = false;
            SrhAgent.IsUnique = false;
            SrhAgent.Location = new Point(14, 74);
            SrhAgent.MaxLength = 256;
            SrhAgent.Name = "SrhAgent";
            SrhAgent.RelatedLabel = null;
            SrhAgent.SaveInField = "KMYD";
            SrhAgent.SearchAutoType = ICardType.AgentsCards;
            SrhAgent.SearchCondition = "";
            SrhAgent.Size = new Size(362, 21);
            SrhAgent.TabIndex = 63;
            SrhAgent.Value = "";
            SrhAgent.ValueEquation = "";
            SrhAgent.Word = "TOPPER";
            SrhAgent.ValueChanged += SrhAgent_ValueChanged;
            // 
            // xtrSearchData3
            // 
            xtrSearchData3.ClearOnNew = true;
            xtrSearchData3.CostomFilter = CustomSecurityFilter.NeedToSet;
            xtrSearchData3.DefaultValue = "";
            xtrSearchData3.IsNeeded = false;
            xtrSearchData3.IsUnique = false;
            xtrSearchData3.Location = new Point(323, 132);
            xtrSearchData3.MaxLength = 256;
            xtrSearchData3.Name = "xtrSearchData3";
            xtrSearchData3.RelatedLabel = null;
            xtrSearchData3.SaveInField = "LID";
            xtrSearchData3.SearchAutoType = ICardType.Branches;
            xtrSearchData3.SearchCondition = "";
            xtrSearchData3.Size = new Size(242, 21);
            xtrSearchData3.TabIndex = 62;
            xtrSearchData3.Value = "";
            xtrSearchData3.ValueEquation = "";
            xtrSearchData3.Word = "LID";
            // 
            // NmbTrnctRate
            // 
            NmbTrnctRate.AllowNegative = true;
            NmbTrnctRate.AllowPart = true;
            NmbTrnctRate.AutoNumber = false;
            NmbTrnctRate.CharsList = "";
            NmbTrnctRate.ClearOnNew = true;
            NmbTrnctRate.DefaultValue = 0D;
            NmbTrnctRate.FormatCostom = "#,0";
            NmbTrnctRate.FormatType = IFormatetype.Ammount;
            NmbTrnctRate.IsNeeded = false;
            NmbTrnctRate.IsUnique = false;
            NmbTrnctRate.Location = new Point(323, 161);
            NmbTrnctRate.MaxLength = 256;
            NmbTrnctRate.Name = "NmbTrnctRate";
            NmbTrnctRate.RelatedLabel = null;
            NmbTrnctRate.ReserveWord = "";
            NmbTrnctRate.Size = new Size(275, 21);
            NmbTrnctRate.TabIndex = 1;
            NmbTrnctRate.UseGroupStartNumber = false;
            NmbTrnctRate.Value = 0D;
            NmbTrnctRate.ValueEquation = "";
            NmbTrnctRate.Word = "TRNCTA";
            // 
            // NmbRateValue
            // 
            NmbRateValue.AllowNegative = true;
            NmbRateValue.AllowPart = true;
            NmbRateValue.AutoNumber = false;
            NmbRateValue.CharsList = "";
            NmbRateValue.ClearOnNew = true;
            NmbRateValue.DefaultValue = 0D;
            NmbRateValue.FormatCostom = "#,0";
            NmbRateValue.FormatType = IFormatetype.Ammount;
            NmbRateValue.IsNeeded = true;
            NmbRateValue.IsUnique = false;
            NmbRateValue.Location = new Point(323, 16);
            NmbRateValue.MaxLength = 256;
            NmbRateValue.Name = "NmbRateValue";
            NmbRateValue.RelatedLabel = null;
            NmbRateValue.ReserveWord = "";
            NmbRateValue.SaveInField = "";
            NmbRateValue.Size = new Size(275, 21);
            NmbRateValue.TabIndex = 1;
            NmbRateValue.UseGroupStartNumber = false;
            NmbRateValue.Value = 0D;
            NmbRateValue.ValueEquation = "";
            NmbRateValue.Word = "SDRI";
            // 
            // xtrSearchData1
            // 
            xtrSearchData1.ClearOnNew = true;
            xtrSearchData1.CostomFilter = CustomSecurityFilter.NeedToSet;
            xtrSearchData1.DefaultValue = "";
            xtrSearchData1.IsNeeded = false;
            xtrSearchData1.IsUnique = false;
            xtrSearchData1.Location = new Point(14, 132);
            xtrSearchData1.MaxLength = 256;
            xtrSearchData1.Name = "xtrSearchData1";
            xtrSearchData1.RelatedLabel = null;
            xtrSearchData1.SaveInField = "PRID";
            xtrSearchData1.SearchAutoType = ICardType.Projects;
            xtrSearchData1.SearchCondition = "";
            xtrSearchData1.Size = new Size(242, 21);
            xtrSearchData1.TabIndex = 61;
            xtrSearchData1.Value = "";
            xtrSearchData1.ValueEquation = "";
            xtrSearchData1.Word = "PRID";
            // 
            // NmbTrnct
            // 
            NmbTrnct.AllowNegative = true;
            NmbTrnct.AllowPart = true;
            NmbTrnct.AutoNumber = false;
            NmbTrnct.CharsList = "";
            NmbTrnct.ClearOnNew = true;
            NmbTrnct.DefaultValue = 0D;
            NmbTrnct.FormatCostom = "#,0";
            NmbTrnct.FormatType = IFormatetype.Ammount;
            NmbTrnct.IsNeeded = false;
            NmbTrnct.IsUnique = false;
            NmbTrnct.Location = new Point(14, 161);
            NmbTrnct.MaxLength = 256;
            NmbTrnct.Name = "NmbTrnct";
            NmbTrnct.RelatedLabel = null;
            NmbTrnct.ReserveWord = "";
            NmbTrnct.Size = new Size(300, 21);
            NmbTrnct.TabIndex = 0;
            NmbTrnct.UseGroupStartNumber = false;
            NmbTrnct.Value = 0D;
            NmbTrnct.ValueEquation = "";
            NmbTrnct.Word = "TRNCT";
            // 
            // SrhCostCenter
            // 
            SrhCostCenter.ClearOnNew = true;
            SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhCostCenter.DefaultValue = "";
            SrhCostCenter.IsNeeded = false;
            SrhCostCenter.IsUnique = false;
            SrhCostCenter.Location = new Point(14, 103);
            SrhCostCenter.MaxLength = 256;
            SrhCostCenter.Name = "SrhCostCenter";
            SrhCostCenter.RelatedLabel = null;
            SrhCostCenter.SaveInField = "MRKID";
            SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            SrhCostCenter.SearchCondition = "";
            SrhCostCenter.Size = new Size(362, 21);
            SrhCostCenter.TabIndex = 3;
            SrhCostCenter.Value = "";
            SrhCostCenter.ValueEquation = "";
            SrhCostCenter.Word = "MRKID";
            // 
            // SrhAccount
            // 
            SrhAccount.ClearOnNew = true;
            SrhAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhAccount.DefaultValue = "";
            SrhAccount.IsNeeded = true;
            SrhAccount.IsUnique = false;
            SrhAccount.Location = new Point(14, 45);
            SrhAccount.MaxLength = 256;
            SrhAccount.Name = "SrhAccount";
            SrhAccount.RelatedLabel = null;
            SrhAccount.SaveInField = "HID";
            SrhAccount.SearchAutoType = ICardType.NormalAccounts;
            SrhAccount.SearchCondition = "";
            SrhAccount.Size = new Size(362, 21);
            SrhAccount.TabIndex = 2;
            SrhAccount.Value = "";
            SrhAccount.ValueEquation = "";
            SrhAccount.Word = "HID";
            // 
            // TxtTransfer
            // 
            TxtTransfer.CharsList = "";
            TxtTransfer.ClearOnNew = true;
            TxtTransfer.IsNeeded = false;
            TxtTransfer.IsUnique = false;
            TxtTransfer.Location = new Point(10, 102);
            TxtTransfer.MaxLength = 256;
            TxtTransfer.Name = "TxtTransfer";
            TxtTransfer.RelatedLabel = null;
            TxtTransfer.ReserveWord = "";
            TxtTransfer.SaveInField = "HAWALA";
            TxtTransfer.Size = new Size(613, 21);
            TxtTransfer.TabIndex = 5;
            TxtTransfer.ValueEquation = "";
            TxtTransfer.Word = "HAWALA";
            // 
            // SrhContraCostCenter
            // 
            SrhContraCostCenter.ClearOnNew = true;
            SrhContraCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhContraCostCenter.DefaultValue = "";
            SrhContraCostCenter.IsNeeded = false;
            SrhContraCostCenter.IsUnique = false;
            SrhContraCostCenter.Location = new Point(10, 420);
            SrhContraCostCenter.MaxLength = 256;
            SrhContraCostCenter.Name = "SrhContraCostCenter";
            SrhContraCostCenter.RelatedLabel = null;
            SrhContraCostCenter.SaveInField = "MRKID";
            SrhContraCostCenter.SearchAutoType = ICardType.CostCenters;
            SrhContraCostCenter.SearchCondition = "";
            SrhContraCostCenter.Size = new Size(378, 21);
            SrhContraCostCenter.TabIndex = 12;
            SrhContraCostCenter.Value = "";
            SrhContraCostCenter.ValueEquation = "";
            SrhContraCostCenter.Word = "MRKID";
            // 
            // SrhContraAccount
            // 
            SrhContraAccount.ClearOnNew = true;
            SrhContraAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhContraAccount.DefaultValue = "";
            SrhContraAccount.IsNeeded = true;
            SrhContraAccount.IsUnique = false;
            SrhContraAccount.Location = new Point(10, 389);
            SrhContraAccount.MaxLength = 256;
            SrhContraAccount.Name = "SrhContraAccount";
            SrhContraAccount.RelatedLabel = null;
            SrhContraAccount.SaveInField = "HID";
            SrhContraAccount.SearchAutoType = ICardType.NormalAccounts;
            SrhContraAccount.SearchCondition = "";
            SrhContraAccount.Size = new Size(378, 21);
            SrhContraAccount.TabIndex = 11;
            SrhContraAccount.Value = "";
            SrhContraAccount.ValueEquation = "";
            SrhContraAccount.Word = "CID";
            // 
            // DtRateDate
            // 
            DtRateDate.AllowNullValues = false;
            DtRateDate.DateFormat = DateFormats.MinusShort;
            DtRateDate.DateType = IDateType.Miladi;
            DtRateDate.DateValue = 44497D;
            DtRateDate.DefaultValue = new DateTime(0L);
            DtRateDate.Enabled = false;
            DtRateDate.Location = new Point(484, 41);
            DtRateDate.MinimumSize = new Size(50, 21);
            DtRateDate.Name = "DtRateDate";
            DtRateDate.OnlyDate = false;
            DtRateDate.Size = new Size(141, 21);
            DtRateDate.TabIndex = 6;
            DtRateDate.TabStop = false;
            DtRateDate.Value = new DateTime(2021, 10, 30);
            DtRateDate.ValueEquation = "";
            DtRateDate.Word = "Lamsa";
            // 
            // CmbPostState
            // 
            CmbPostState.DrawMode = DrawMode.Normal;
            CmbPostState.Location = new Point(255, 9);
            CmbPostState.Name = "CmbPostState";
            CmbPostState.Size = new Size(157, 21);
            CmbPostState.TabIndex = 1;
            CmbPostState.TabStop = false;
            // 
            // BtnCalculator
            // 
            BtnCalculator.Location = new Point(9, 481);
            BtnCalculator.Name = "BtnCalculator";
            BtnCalculator.Size = new Size(186, 23);
            BtnCalculator.TabIndex = 14;
            BtnCalculator.Text = "CALCULATOR";
            BtnCalculator.Word = "CALCULATOR";
            // 
            // BtnPicture
            // 
            BtnPicture.Location = new Point(421, 480);
            BtnPicture.MyCommand = "";
            BtnPicture.Name = "BtnPicture";
            BtnPicture.Size = new Size(202, 23);
            BtnPicture.StartLocation = new Point(0, 0);
            BtnPicture.TabIndex = 13;
            BtnPicture.Text = "Picture";
            BtnPicture.Word = "Picture";
            // 
            // ImgPicture
            // 
            ImgPicture.BorderStyle = BorderStyle.FixedSingle;
            ImgPicture.BrowseButton = BtnPicture;
            ImgPicture.FileType = 0;
            ImgPicture.ImageLocation = "PersonPicture";
            ImgPicture.Location = new Point(421, 389);
            ImgPicture.MyFunction = "";
            ImgPicture.Name = "ImgPicture";
            ImgPicture.SaveInField = "@#$";
            ImgPicture.Size = new Size(202, 83);
            ImgPicture.SizeMode = PictureBoxSizeMode.Zoom;
            ImgPicture.TabIndex = 49;
            ImgPicture.TabStop = false;
            ImgPicture.Word = "Picture";
            // 
            // TxtPoNo
            // 
            TxtPoNo.CharsList = "";
            TxtPoNo.ClearOnNew = true;
            TxtPoNo.IsNeeded = false;
            TxtPoNo.IsUnique = false;
            TxtPoNo.Location = new Point(320, 71);
            TxtPoNo.MaxLength = 256;
            TxtPoNo.Name = "TxtPoNo";
            TxtPoNo.RelatedLabel = null;
            TxtPoNo.ReserveWord = "";
            TxtPoNo.SaveInField = "PONO";
            TxtPoNo.Size = new Size(302, 21);
            TxtPoNo.TabIndex = 7;
            TxtPoNo.ValueEquation = "";
            TxtPoNo.Word = "PONO";
            // 
            // TxtNotes
            // 
            TxtNotes.CharsList = "";
            TxtNotes.ClearOnNew = true;
            TxtNotes.IsNeeded = false;
            TxtNotes.IsUnique = false;
            TxtNotes.Location = new Point(320, 328);
            TxtNotes.MaxLength = 256;
            TxtNotes.Name = "TxtNotes";
            TxtNotes.RelatedLabel = null;
            TxtNotes.ReserveWord = "";
            TxtNotes.SaveInField = "BNOTES";
            TxtNotes.Size = new Size(302, 21);
            TxtNotes.TabIndex = 9;
            TxtNotes.ValueEquation = "";
            TxtNotes.Word = "BNOTES";
            // 
            // TxtComment
            // 
            TxtComment.CharsList = "";
            TxtComment.ClearOnNew = true;
            TxtComment.IsNeeded = false;
            TxtComment.IsUnique = false;
            TxtComment.Location = new Point(202, 450);
            TxtComment.MaxLength = 256;
            TxtComment.Name = "TxtComment";
            TxtComment.RelatedLabel = null;
            TxtComment.ReserveWord = "";
            TxtComment.SaveInField = "MPCOMM";
            TxtComment.Size = new Size(210, 21);
            TxtComment.TabIndex = 10;
            TxtComment.ValueEquation = "";
            TxtComment.Visible = false;
            TxtComment.Word = "MPCOMM";
            // 
            // TxtSearch
            // 
            TxtSearch.CharsList = "";
            TxtSearch.ClearOnNew = true;
            TxtSearch.IsNeeded = false;
            TxtSearch.IsUnique = false;
            TxtSearch.Location = new Point(9, 328);
            TxtSearch.MaxLength = 256;
            TxtSearch.Name = "TxtSearch";
            TxtSearch.RelatedLabel = null;
            TxtSearch.ReserveWord = "";
            TxtSearch.SaveInField = "SEARCH";
            TxtSearch.Size = new Size(302, 21);
            TxtSearch.TabIndex = 8;
            TxtSearch.ValueEquation = "";
            TxtSearch.Word = "SEARCH";
            // 
            // TglPosted
            // 
            TglPosted.Location = new Point(202, 481);
            TglPosted.Name = "TglPosted";
            TglPosted.Size = new Size(186, 23);
            TglPosted.TabIndex = 53;
            TglPosted.Word = "";
            // 
            // BtnRelatedBill
            // 
            BtnRelatedBill.Location = new Point(9, 450);
            BtnRelatedBill.Name = "BtnRelatedBill";
            BtnRelatedBill.SaveInField = "MRKZ_MAKID";
            BtnRelatedBill.SearshAutoType = ICardType.None;
            BtnRelatedBill.Size = new Size(186, 23);
            BtnRelatedBill.TabIndex = 60;
            BtnRelatedBill.Value = "";
            // 
            // SrhContraBranch
            // 
            SrhContraBranch.ClearOnNew = true;
            SrhContraBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhContraBranch.DefaultValue = "";
            SrhContraBranch.IsNeeded = false;
            SrhContraBranch.IsUnique = false;
            SrhContraBranch.Location = new Point(320, 358);
            SrhContraBranch.MaxLength = 256;
            SrhContraBranch.Name = "SrhContraBranch";
            SrhContraBranch.RelatedLabel = null;
            SrhContraBranch.SaveInField = "LID";
            SrhContraBranch.SearchAutoType = ICardType.Branches;
            SrhContraBranch.SearchCondition = "";
            SrhContraBranch.Size = new Size(274, 21);
            SrhContraBranch.TabIndex = 62;
            SrhContraBranch.Value = "";
            SrhContraBranch.ValueEquation = "";
            SrhContraBranch.Word = "LID";
            // 
            // SrhContraProject
            // 
            SrhContraProject.ClearOnNew = true;
            SrhContraProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhContraProject.DefaultValue = "";
            SrhContraProject.IsNeeded = false;
            SrhContraProject.IsUnique = false;
            SrhContraProject.Location = new Point(8, 358);
            SrhContraProject.MaxLength = 256;
            SrhContraProject.Name = "SrhContraProject";
            SrhContraProject.RelatedLabel = null;
            SrhContraProject.SaveInField = "PRID";
            SrhContraProject.SearchAutoType = ICardType.Projects;
            SrhContraProject.SearchCondition = "";
            SrhContraProject.Size = new Size(266, 21);
            SrhContraProject.TabIndex = 61;
            SrhContraProject.Value = "";
            SrhContraProject.ValueEquation = "";
            SrhContraProject.Word = "PRID";
            // 
            // SingleBond
            // 
            AllowPrinting = true;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CardCurrency = SrhCurrency;
            CardDateControl = DtRateDate;
            CardRate = NmbCurrencyRate;
            ClientSize = new Size(635, 541);
            Controls.Add(SrhContraBranch);
            Controls.Add(SrhContraProject);
            Controls.Add(BtnRelatedBill);
            Controls.Add(TglPosted);
            Controls.Add(TxtComment);
            Controls.Add(TxtSearch);
            Controls.Add(TxtNotes);
            Controls.Add(TxtPoNo);
            Controls.Add(BtnPicture);
            Controls.Add(BtnCalculator);
            Controls.Add(ImgPicture);
            Controls.Add(CmbPostState);
            Controls.Add(TxtTransfer);
            Controls.Add(SrhContraCostCenter);
            Controls.Add(SrhContraAccount);
            Controls.Add(NmbCurrencyRate);
            Controls.Add(SrhCurrency);
            Controls.Add(DtRateDate);
            Controls.Add(DtBondDate);
            Controls.Add(NmbBondNo);
            Controls.Add(RtlAc);
            DataDateControl = DtBondDate;
            Name = "SingleBond";
            PostedField = "POSTED";
            SaveInTable = "DEVAR";
            Text = "SingleBond";
            FormWillBeLoad += OnFormWillBeLoad;
            BeforeDataDelete += OnBeforeDataDelete;
            BeforeDataInsert += OnBeforeDataInsert;
            BeforeDataSave += OnBeforeDataSave;
            DataUpdateSuccessfully += OnDataUpdated;
            DataInsertedSuccessfully += OnDataInserted;
            FormLoaded += OnFormLoaded;
            Controls.SetChildIndex(RtlAc, 0);
            Controls.SetChildIndex(NmbBondNo, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(DtBondDate, 0);
            Controls.SetChildIndex(DtRateDate, 0);
            Controls.SetChildIndex(SrhCurrency, 0);
            Controls.SetChildIndex(NmbCurrencyRate, 0);
            Controls.SetChildIndex(SrhContraAccount, 0);
            Controls.SetChildIndex(SrhContraCostCenter, 0);
            Controls.SetChildIndex(TxtTransfer, 0);
            Controls.SetChildIndex(CmbPostState, 0);
            Controls.SetChildIndex(ImgPicture, 0);
            Controls.SetChildIndex(BtnCalculator, 0);
            Controls.SetChildIndex(BtnPicture, 0);
            Controls.SetChildIndex(TxtPoNo, 0);
            Controls.SetChildIndex(TxtNotes, 0);
            Controls.SetChildIndex(TxtSearch, 0);
            Controls.SetChildIndex(TxtComment, 0);
            Controls.SetChildIndex(TglPosted, 0);
            Controls.SetChildIndex(BtnRelatedBill, 0);
            Controls.SetChildIndex(SrhContraProject, 0);
            Controls.SetChildIndex(SrhContraBranch, 0);
            ((ISupportInitialize)Errp).EndInit();
            RtlAc.ResumeLayout(false);
            RtlAc.PerformLayout();
            ((ISupportInitialize)ImgPicture).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        private XtrDataNumber NmbBondNo;
        private XtrDataDate DtBondDate;
        private XtrSearchData SrhCurrency;
        private XtrDataNumber NmbCurrencyRate;
        private XtrDataText TxtTransfer;
        private XtrSearchData SrhContraAccount;
        private XtrDataDate DtRateDate;
        private SecurityComboBox CmbPostState;
        private XtrButton BtnCalculator;
        public XtrDataNumber NmbValue;
        public XtrSearchData SrhAccount;
        private ObdavoButton BtnPicture;
        private EnterImageData ImgPicture;
        private XtrDataText TxtPoNo;
        private XtrDataText TxtNotes;
        private XtrDataText TxtComment;
        private XtrDataText TxtSearch;
        private XtrToggleButton TglPosted;
        private XtrDataButton BtnRelatedBill;
        public XtrSearchData SrhCostCenter;
        public XtrSearchData SrhContraCostCenter;
        public XtrSearchData SrhAgent;
        public XtrDataNumber NmbRateValue;
        public XtrRelatedWindow RtlAc;
        public XtrDataNumber NmbTrnctRate;
        public XtrDataNumber NmbTrnct;
        public XtrSearchData xtrSearchData3;
        public XtrSearchData xtrSearchData1;
        public XtrSearchData SrhContraBranch;
        public XtrSearchData SrhContraProject;
    }
}
