using System;
using System.Data;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.DalratraControls;
using Dalratra.Organize_Settings;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class SingleNotePaper : FormDataEntryDalratra
    {
        private void InitializeComponent()
        {
            this.EdCode = new Dalratra.Controls.EnterDataDalratra.XtrDataNumber();
            this.EdDocNum = new Dalratra.Controls.EnterDataDalratra.XtrDataNumber();
            this.NmbValue = new Dalratra.Controls.EnterDataDalratra.XtrDataNumber();
            this.EdDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.SrhCurrency = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.NmbCurPrice = new Dalratra.Controls.EnterDataDalratra.XtrDataNumber();
            this.RelNotesPaper = new Dalratra.Controls.EnterDataDalratra.XtrRelatedWindow();
            this.BtnNotesOption = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.EdIssueDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.ChkRecordStatus = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.ChkOption1 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.ChkOption2 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.ChkOption3 = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.RdoByBarCode = new Dalratra.Controls.EnterDataDalratra.XtrRadioButton.XtrDataRadio();
            this.RdoByBarCodeOnly = new Dalratra.Controls.EnterDataDalratra.XtrRadioButton.XtrDataRadio();
            this.RdoManual = new Dalratra.Controls.EnterDataDalratra.XtrRadioButton.XtrDataRadio();
            this.RdoByKeyboard = new Dalratra.Controls.EnterDataDalratra.XtrRadioButton.XtrDataRadio();
            this.LblNotes = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TxtNotes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtRefNumber = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NmbRate = new Dalratra.Controls.EnterDataDalratra.XtrDataNumber();
            this.SrhAgentCard = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhProjectCard = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhBranchCard = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhCostCentre = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhAgent = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhSetoffAcc = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhAccount = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.EdCreateByDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.GrpCreate = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.xtrSearchData5 = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.BtnCreateInfo = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.EdCreatePCDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.TxtCreatePC = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.GrpEdit = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.SrhEditBy = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.EdEditPCDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.GrpIssue = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.BtnIssueInfo = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.EdIssueByDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.LblSystemEdit = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.TxtSystemEdit = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxtPCEdit = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.SrhDocCostCentre = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.SrhCardAccount = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.EdRecordDate = new Dalratra.Controls.EnterDataDalratra.XtrDataDate();
            this.CmbSecurity = new Dalratra.Controls.EnterDataDalratra.SecurityComboBox();
            this.BtnSaveCopy = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TglOption = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.BtnBrowseAttachment = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImgAttachment = new Dalratra.Controls.EnterData.EnterImageData();
            this.SrhBranch = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.BtnDataProject = new Dalratra.Controls.EnterDataDalratra.XtrDataButton();
            this.SrhProject = new Dalratra.Controls.EnterDataDalratra.XtrSearchData();
            this.TxtIOP = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.RelNotesPaper.SuspendLayout();
            this.GrpCreate.SuspendLayout();
            this.GrpEdit.SuspendLayout();
            this.GrpIssue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgAttachment)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(654, 576);
            this.BtnClose.TabIndex = 15;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(560, 576);
            this.BtnDelete.TabIndex = 14;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(466, 576);
            this.BtnUpdate.TabIndex = 13;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(372, 576);
            this.BtnNew.TabIndex = 12;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(278, 576);
            this.BtnInsert.TabIndex = 11;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnPrint.ContentAlignment = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(654, 546);
            this.BtnPrint.TabIndex = 10;
            this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            // 
            // EdCode
            // 
            this.EdCode.AllowNegative = true;
            this.EdCode.AllowPart = true;
            this.EdCode.AutoNumber = true;
            this.EdCode.CharsList = "";
            this.EdCode.ClearOnNew = true;
            this.EdCode.DefaultValue = 0D;
            this.EdCode.FormatCostom = "#;#";
            this.EdCode.FormatType = Dalratra.Controls.EnterDataDalratra.IFormatetype.Custom;
            this.Errp.SetGlobalValidation(this.EdCode, "");
            this.EdCode.IsNeeded = true;
            this.EdCode.IsUnique = true;
            this.Errp.SetLocalValidation(this.EdCode, "");
            this.Errp.SetLocalValidationAll(this.EdCode, "");
            this.EdCode.Location = new System.Drawing.Point(10, 9);
            this.EdCode.MaxLength = 256;
            this.Errp.SetPre(this.EdCode, "");
            this.EdCode.RelatedLabel = null;
            this.EdCode.ReserveWord = "";
            this.EdCode.SaveInField = "Code";
            this.EdCode.Size = new System.Drawing.Size(234, 21);
            this.EdCode.TabIndex = 0;
            this.Errp.SetTableNameForSaving(this.EdCode, "");
            this.Errp.SetTag(this.EdCode, 129);
            this.EdCode.UseGroupStartNumber = true;
            this.EdCode.Value = 1D;
            this.EdCode.ValueEquation = "";
            this.EdCode.Word = "Code";
            // 
            // EdDocNum
            // 
            this.EdDocNum.AllowNegative = true;
            this.EdDocNum.AllowPart = true;
            this.EdDocNum.AutoNumber = false;
            this.EdDocNum.CharsList = "";
            this.EdDocNum.ClearOnNew = true;
            this.EdDocNum.DefaultValue = 0D;
            this.EdDocNum.FormatCostom = "#;#";
            this.EdDocNum.FormatType = Dalratra.Controls.EnterDataDalratra.IFormatetype.Custom;
            this.Errp.SetGlobalValidation(this.EdDocNum, "");
            this.EdDocNum.IsNeeded = false;
            this.EdDocNum.IsUnique = true;
            this.Errp.SetLocalValidation(this.EdDocNum, "");
            this.Errp.SetLocalValidationAll(this.EdDocNum, "");
            this.EdDocNum.Location = new System.Drawing.Point(10, 36);
            this.EdDocNum.MaxLength = 256;
            this.Errp.SetPre(this.EdDocNum, "");
            this.EdDocNum.RelatedLabel = null;
            this.EdDocNum.ReserveWord = "";
            this.EdDocNum.SaveInField = "DocNum";
            this.EdDocNum.Size = new System.Drawing.Size(234, 21);
            this.EdDocNum.TabIndex = 1;
            this.Errp.SetTableNameForSaving(this.EdDocNum, "");
            this.Errp.SetTag(this.EdDocNum, 129);
            this.EdDocNum.UseGroupStartNumber = false;
            this.EdDocNum.Value = 1D;
            this.EdDocNum.ValueEquation = "";
            this.EdDocNum.Word = "DocNum";
            // 
            // NmbValue
            // 
            this.NmbValue.AllowNegative = true;
            this.NmbValue.AllowPart = true;
            this.NmbValue.AutoNumber = false;
            this.NmbValue.CharsList = "";
            this.NmbValue.ClearOnNew = true;
            this.NmbValue.DefaultValue = 0D;
            this.NmbValue.FormatCostom = "#;#";
            this.NmbValue.FormatType = Dalratra.Controls.EnterDataDalratra.IFormatetype.Ammount;
            this.Errp.SetGlobalValidation(this.NmbValue, "");
            this.NmbValue.IsNeeded = true;
            this.NmbValue.IsUnique = false;
            this.Errp.SetLocalValidation(this.NmbValue, "");
            this.Errp.SetLocalValidationAll(this.NmbValue, "");
            this.NmbValue.Location = new System.Drawing.Point(14, 16);
            this.NmbValue.MaxLength = 256;
            this.Errp.SetPre(this.NmbValue, "");
            this.NmbValue.RelatedLabel = null;
            this.NmbValue.ReserveWord = "";
            this.NmbValue.SaveInField = "";
            this.NmbValue.Size = new System.Drawing.Size(300, 21);
            this.NmbValue.TabIndex = 0;
            this.Errp.SetTag(this.NmbValue, 231);
            this.NmbValue.UseGroupStartNumber = false;
            this.NmbValue.Value = 0D;
            this.NmbValue.ValueEquation = "";
            this.NmbValue.Word = "Value";
            // 
            // EdDate
            // 
            this.EdDate.AllowNullValues = false;
            this.EdDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdDate.DateValue = 44477D;
            this.EdDate.DefaultValue = new System.DateTime(((long)(0)));
            this.Errp.SetGlobalValidation(this.EdDate, "");
            this.Errp.SetLocalValidation(this.EdDate, "");
            this.Errp.SetLocalValidationAll(this.EdDate, "");
            this.EdDate.Location = new System.Drawing.Point(255, 36);
            this.EdDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdDate, "");
            this.EdDate.OnlyDate = false;
            this.EdDate.SaveInField = "DateString";
            this.EdDate.Size = new System.Drawing.Size(204, 21);
            this.EdDate.TabIndex = 2;
            this.Errp.SetTableNameForSaving(this.EdDate, "");
            this.Errp.SetTag(this.EdDate, 99);
            this.EdDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdDate.ValueEquation = "";
            this.EdDate.Word = "GetDate";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhCurrency.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhCurrency, "");
            this.SrhCurrency.IsNeeded = false;
            this.SrhCurrency.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhCurrency, "");
            this.Errp.SetLocalValidationAll(this.SrhCurrency, "");
            this.SrhCurrency.Location = new System.Drawing.Point(10, 63);
            this.SrhCurrency.MaxLength = 256;
            this.Errp.SetPre(this.SrhCurrency, "");
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.SaveInField = "Currency";
            this.SrhCurrency.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.Currency;
            this.SrhCurrency.SearchCondition = "";
            this.SrhCurrency.Size = new System.Drawing.Size(204, 21);
            this.SrhCurrency.TabIndex = 3;
            this.Errp.SetTableNameForSaving(this.SrhCurrency, "");
            this.Errp.SetTag(this.SrhCurrency, 135);
            this.SrhCurrency.Value = "";
            this.SrhCurrency.ValueEquation = "";
            this.SrhCurrency.Word = "Currency";
            // 
            // NmbCurPrice
            // 
            this.NmbCurPrice.AllowNegative = true;
            this.NmbCurPrice.AllowPart = true;
            this.NmbCurPrice.AutoNumber = true;
            this.NmbCurPrice.CharsList = "";
            this.NmbCurPrice.ClearOnNew = false;
            this.NmbCurPrice.DefaultValue = 0D;
            this.NmbCurPrice.FormatCostom = "#.##";
            this.NmbCurPrice.FormatType = Dalratra.Controls.EnterDataDalratra.IFormatetype.Rate;
            this.Errp.SetGlobalValidation(this.NmbCurPrice, "");
            this.NmbCurPrice.IsNeeded = false;
            this.NmbCurPrice.IsUnique = false;
            this.Errp.SetLocalValidation(this.NmbCurPrice, "");
            this.Errp.SetLocalValidationAll(this.NmbCurPrice, "");
            this.NmbCurPrice.Location = new System.Drawing.Point(255, 63);
            this.NmbCurPrice.MaxLength = 256;
            this.Errp.SetPre(this.NmbCurPrice, "");
            this.NmbCurPrice.RelatedLabel = null;
            this.NmbCurPrice.ReserveWord = "";
            this.NmbCurPrice.SaveInField = "CurPrice";
            this.NmbCurPrice.Size = new System.Drawing.Size(204, 21);
            this.NmbCurPrice.TabIndex = 4;
            this.Errp.SetTableNameForSaving(this.NmbCurPrice, "");
            this.Errp.SetTag(this.NmbCurPrice, 135);
            this.NmbCurPrice.UseGroupStartNumber = false;
            this.NmbCurPrice.Value = 1D;
            this.NmbCurPrice.ValueEquation = "";
            this.NmbCurPrice.Word = "CurPrice";
            // 
            // RelNotesPaper
            // 
            this.RelNotesPaper.BackColor = System.Drawing.Color.Transparent;
            this.RelNotesPaper.Controls.Add(this.BtnNotesOption);
            this.RelNotesPaper.Controls.Add(this.EdIssueDate);
            this.RelNotesPaper.Controls.Add(this.ChkRecordStatus);
            this.RelNotesPaper.Controls.Add(this.ChkOption1);
            this.RelNotesPaper.Controls.Add(this.ChkOption2);
            this.RelNotesPaper.Controls.Add(this.ChkOption3);
            this.RelNotesPaper.Controls.Add(this.RdoByBarCode);
            this.RelNotesPaper.Controls.Add(this.RdoByBarCodeOnly);
            this.RelNotesPaper.Controls.Add(this.RdoManual);
            this.RelNotesPaper.Controls.Add(this.RdoByKeyboard);
            this.RelNotesPaper.Controls.Add(this.LblNotes);
            this.RelNotesPaper.Controls.Add(this.TxtNotes);
            this.RelNotesPaper.Controls.Add(this.TxtRefNumber);
            this.RelNotesPaper.Controls.Add(this.NmbRate);
            this.RelNotesPaper.Controls.Add(this.NmbValue);
            this.RelNotesPaper.Controls.Add(this.SrhAgentCard);
            this.RelNotesPaper.Controls.Add(this.SrhProjectCard);
            this.RelNotesPaper.Controls.Add(this.SrhBranchCard);
            this.RelNotesPaper.Controls.Add(this.SrhCostCentre);
            this.RelNotesPaper.Controls.Add(this.SrhAgent);
            this.RelNotesPaper.Controls.Add(this.SrhSetoffAcc);
            this.RelNotesPaper.Controls.Add(this.SrhAccount);
            this.RelNotesPaper.Controls.Add(this.EdCreateByDate);
            this.RelNotesPaper.Controls.Add(this.GrpCreate);
            this.RelNotesPaper.Controls.Add(this.GrpEdit);
            this.RelNotesPaper.Controls.Add(this.GrpIssue);
            this.RelNotesPaper.DataChanged = false;
            this.RelNotesPaper.DataGuideField = "Code";
            this.RelNotesPaper.DataMainGuideField = "SNPaperCode";
            this.RelNotesPaper.InShowData = false;
            this.RelNotesPaper.Location = new System.Drawing.Point(12, 87);
            this.Errp.SetPre(this.RelNotesPaper, "");
            this.RelNotesPaper.RelatedControl = null;
            this.RelNotesPaper.ReplasmentLabel = "NotesPaper";
            this.RelNotesPaper.SaveInTable = "Pe_SerialSNPaper";
            this.RelNotesPaper.Size = new System.Drawing.Size(726, 341);
            this.RelNotesPaper.TabIndex = 5;
            this.RelNotesPaper.TabStop = false;
            this.RelNotesPaper.Word = "";
            this.RelNotesPaper.DataRecordShown += new System.EventHandler(this.RelNotesPaper_DataRecordShown);
            // 
            // BtnNotesOption
            // 
            this.Errp.SetGlobalValidation(this.BtnNotesOption, "");
            this.BtnNotesOption.Location = new System.Drawing.Point(587, 62);
            this.BtnNotesOption.MyCommand = Dalratra.Forms.DataEntry.FormCommand.None;
            this.Errp.SetPre(this.BtnNotesOption, "");
            this.BtnNotesOption.Size = new System.Drawing.Size(129, 23);
            this.BtnNotesOption.TabIndex = 19;
            this.BtnNotesOption.Visible = false;
            this.BtnNotesOption.Word = "";
            // 
            // EdIssueDate
            // 
            this.EdIssueDate.AllowNullValues = true;
            this.EdIssueDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdIssueDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdIssueDate.DateValue = 44477D;
            this.EdIssueDate.DefaultValue = new System.DateTime(((long)(0)));
            this.Errp.SetGlobalValidation(this.EdIssueDate, "");
            this.Errp.SetLocalValidation(this.EdIssueDate, "");
            this.Errp.SetLocalValidationAll(this.EdIssueDate, "");
            this.EdIssueDate.Location = new System.Drawing.Point(472, 63);
            this.EdIssueDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdIssueDate, "");
            this.EdIssueDate.OnlyDate = false;
            this.EdIssueDate.SaveInField = "IssueDate";
            this.EdIssueDate.Size = new System.Drawing.Size(114, 21);
            this.EdIssueDate.TabIndex = 0;
            this.Errp.SetTableNameForSaving(this.EdIssueDate, "");
            this.Errp.SetTag(this.EdIssueDate, 82);
            this.EdIssueDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdIssueDate.ValueEquation = "";
            this.EdIssueDate.Visible = false;
            this.EdIssueDate.Word = "-";
            // 
            // ChkRecordStatus
            // 
            this.ChkRecordStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkRecordStatus.CommandKey = "";
            this.ChkRecordStatus.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.ChkRecordStatus, "");
            this.ChkRecordStatus.Location = new System.Drawing.Point(525, 40);
            this.Errp.SetPre(this.ChkRecordStatus, "");
            this.ChkRecordStatus.SaveInField = "RecordStatus";
            this.ChkRecordStatus.Size = new System.Drawing.Size(191, 21);
            this.ChkRecordStatus.TabIndex = 33;
            this.Errp.SetTableNameForSaving(this.ChkRecordStatus, "");
            this.ChkRecordStatus.Value = 0;
            this.ChkRecordStatus.Word = "RecordStatus";
            // 
            // ChkOption1
            // 
            this.ChkOption1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkOption1.CommandKey = "";
            this.ChkOption1.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.ChkOption1, "");
            this.ChkOption1.Location = new System.Drawing.Point(368, 63);
            this.Errp.SetPre(this.ChkOption1, "");
            this.ChkOption1.SaveInField = "";
            this.ChkOption1.Size = new System.Drawing.Size(103, 21);
            this.ChkOption1.TabIndex = 33;
            this.Errp.SetTableNameForSaving(this.ChkOption1, "");
            this.ChkOption1.Value = 0;
            this.ChkOption1.Word = "";
            this.ChkOption1.CheckedChanged += new System.EventHandler(this.ChkOption1_CheckedChanged);
            // 
            // ChkOption2
            // 
            this.ChkOption2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkOption2.CommandKey = "";
            this.ChkOption2.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.ChkOption2, "");
            this.ChkOption2.Location = new System.Drawing.Point(368, 40);
            this.Errp.SetPre(this.ChkOption2, "");
            this.ChkOption2.SaveInField = "";
            this.ChkOption2.Size = new System.Drawing.Size(144, 21);
            this.ChkOption2.TabIndex = 33;
            this.Errp.SetTableNameForSaving(this.ChkOption2, "");
            this.ChkOption2.Value = 0;
            this.ChkOption2.Word = "";
            // 
            // ChkOption3
            // 
            this.ChkOption3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ChkOption3.CommandKey = "";
            this.ChkOption3.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.ChkOption3, "");
            this.ChkOption3.Location = new System.Drawing.Point(223, 47);
            this.Errp.SetPre(this.ChkOption3, "");
            this.ChkOption3.SaveInField = "";
            this.ChkOption3.Size = new System.Drawing.Size(139, 21);
            this.ChkOption3.TabIndex = 33;
            this.Errp.SetTableNameForSaving(this.ChkOption3, "");
            this.ChkOption3.Value = 0;
            this.ChkOption3.Word = "";
            // 
            // RdoByBarCode
            // 
            this.RdoByBarCode.AutoLoadFromRecord = false;
            this.RdoByBarCode.AutoSaveFromRecord = true;
            this.RdoByBarCode.CheckedValue = 0;
            this.RdoByBarCode.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.RdoByBarCode, "");
            this.RdoByBarCode.Location = new System.Drawing.Point(14, 308);
            this.RdoByBarCode.MyControl = null;
            this.Errp.SetPre(this.RdoByBarCode, "");
            this.RdoByBarCode.SaveInField = "EnterCard";
            this.RdoByBarCode.Size = new System.Drawing.Size(121, 23);
            this.RdoByBarCode.TabIndex = 12;
            this.Errp.SetTableNameForSaving(this.RdoByBarCode, "");
            this.RdoByBarCode.Word = "ByBarCode";
            this.RdoByBarCode.CheckedChanged += new System.EventHandler(this.RdoByBarCode_CheckedChanged);
            // 
            // RdoByBarCodeOnly
            // 
            this.RdoByBarCodeOnly.AutoLoadFromRecord = false;
            this.RdoByBarCodeOnly.AutoSaveFromRecord = true;
            this.RdoByBarCodeOnly.CheckedValue = 0;
            this.RdoByBarCodeOnly.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.RdoByBarCodeOnly, "");
            this.RdoByBarCodeOnly.Location = new System.Drawing.Point(13, 282);
            this.RdoByBarCodeOnly.MyControl = null;
            this.Errp.SetPre(this.RdoByBarCodeOnly, "");
            this.RdoByBarCodeOnly.SaveInField = "EnterCard";
            this.RdoByBarCodeOnly.Size = new System.Drawing.Size(145, 23);
            this.RdoByBarCodeOnly.TabIndex = 11;
            this.Errp.SetTableNameForSaving(this.RdoByBarCodeOnly, "");
            this.RdoByBarCodeOnly.Word = "ByBarCodeOnly";
            this.RdoByBarCodeOnly.CheckedChanged += new System.EventHandler(this.RdoByBarCodeOnly_CheckedChanged);
            // 
            // RdoManual
            // 
            this.RdoManual.AutoLoadFromRecord = true;
            this.RdoManual.AutoSaveFromRecord = true;
            this.RdoManual.CheckedValue = 1;
            this.RdoManual.DefaultValue = false;
            this.Errp.SetGlobalValidation(this.RdoManual, "");
            this.RdoManual.Location = new System.Drawing.Point(13, 256);
            this.RdoManual.MyControl = null;
            this.Errp.SetPre(this.RdoManual, "");
            this.RdoManual.SaveInField = "EnterCard";
            this.RdoManual.Size = new System.Drawing.Size(97, 23);
            this.RdoManual.TabIndex = 10;
            this.Errp.SetTableNameForSaving(this.RdoManual, "");
            this.RdoManual.Word = "EnterCard";
            this.RdoManual.CheckedChanged += new System.EventHandler(this.RdoManual_CheckedChanged);
            // 
            // RdoByKeyboard
            // 
            this.RdoByKeyboard.AutoLoadFromRecord = true;
            this.RdoByKeyboard.AutoSaveFromRecord = true;
            this.RdoByKeyboard.Checked = true;
            this.RdoByKeyboard.CheckedValue = 0;
            this.RdoByKeyboard.DefaultValue = true;
            this.Errp.SetGlobalValidation(this.RdoByKeyboard, "");
            this.RdoByKeyboard.Location = new System.Drawing.Point(13, 230);
            this.RdoByKeyboard.MyControl = null;
            this.Errp.SetPre(this.RdoByKeyboard, "");
            this.RdoByKeyboard.SaveInField = "EnterCard";
            this.RdoByKeyboard.Size = new System.Drawing.Size(118, 23);
            this.RdoByKeyboard.TabIndex = 9;
            this.Errp.SetTableNameForSaving(this.RdoByKeyboard, "");
            this.RdoByKeyboard.Word = "ByKeyboard";
            // 
            // LblNotes
            // 
            this.Errp.SetGlobalValidation(this.LblNotes, "");
            this.LblNotes.Location = new System.Drawing.Point(421, 112);
            this.Errp.SetPre(this.LblNotes, "");
            this.LblNotes.Size = new System.Drawing.Size(263, 16);
            this.LblNotes.TabIndex = 2;
            this.Errp.SetTableNameForSaving(this.LblNotes, "");
            this.LblNotes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblNotes.Word = "Description";
            // 
            // TxtNotes
            // 
            this.TxtNotes.CharsList = "";
            this.TxtNotes.ClearOnNew = true;
            this.Errp.SetGlobalValidation(this.TxtNotes, "");
            this.TxtNotes.IsNeeded = false;
            this.TxtNotes.IsUnique = false;
            this.Errp.SetLocalValidation(this.TxtNotes, "");
            this.TxtNotes.Location = new System.Drawing.Point(368, 129);
            this.TxtNotes.MaxLength = 256;
            this.TxtNotes.Multiline = true;
            this.Errp.SetPre(this.TxtNotes, "");
            this.TxtNotes.RelatedLabel = this.LblNotes;
            this.TxtNotes.ReserveWord = "";
            this.TxtNotes.SaveInField = "Notes";
            this.TxtNotes.Size = new System.Drawing.Size(348, 64);
            this.TxtNotes.TabIndex = 6;
            this.Errp.SetTag(this.TxtNotes, 342);
            this.TxtNotes.ValueEquation = "";
            this.TxtNotes.Word = "";
            // 
            // TxtRefNumber
            // 
            this.TxtRefNumber.CharsList = "";
            this.TxtRefNumber.ClearOnNew = true;
            this.Errp.SetGlobalValidation(this.TxtRefNumber, "");
            this.TxtRefNumber.IsNeeded = false;
            this.TxtRefNumber.IsUnique = false;
            this.Errp.SetLocalValidation(this.TxtRefNumber, "");
            this.Errp.SetLocalValidationAll(this.TxtRefNumber, "");
            this.TxtRefNumber.Location = new System.Drawing.Point(14, 140);
            this.TxtRefNumber.MaxLength = 256;
            this.Errp.SetPre(this.TxtRefNumber, "");
            this.TxtRefNumber.RelatedLabel = null;
            this.TxtRefNumber.ReserveWord = "";
            this.TxtRefNumber.SaveInField = "RefNumber";
            this.TxtRefNumber.Size = new System.Drawing.Size(348, 21);
            this.TxtRefNumber.TabIndex = 4;
            this.Errp.SetTag(this.TxtRefNumber, 243);
            this.TxtRefNumber.ValueEquation = "";
            this.TxtRefNumber.Word = "RefNumber";
            // 
            // NmbRate
            // 
            this.NmbRate.AllowNegative = true;
            this.NmbRate.AllowPart = true;
            this.NmbRate.AutoNumber = false;
            this.NmbRate.CharsList = "";
            this.NmbRate.ClearOnNew = true;
            this.NmbRate.DefaultValue = 0D;
            this.NmbRate.FormatCostom = "#;#";
            this.NmbRate.FormatType = Dalratra.Controls.EnterDataDalratra.IFormatetype.Ammount;
            this.Errp.SetGlobalValidation(this.NmbRate, "");
            this.NmbRate.IsNeeded = true;
            this.NmbRate.IsUnique = false;
            this.Errp.SetLocalValidation(this.NmbRate, "");
            this.Errp.SetLocalValidationAll(this.NmbRate, "");
            this.NmbRate.Location = new System.Drawing.Point(329, 16);
            this.NmbRate.MaxLength = 256;
            this.Errp.SetPre(this.NmbRate, "");
            this.NmbRate.RelatedLabel = null;
            this.NmbRate.ReserveWord = "";
            this.NmbRate.SaveInField = "";
            this.NmbRate.Size = new System.Drawing.Size(300, 21);
            this.NmbRate.TabIndex = 1;
            this.Errp.SetTag(this.NmbRate, 231);
            this.NmbRate.UseGroupStartNumber = false;
            this.NmbRate.Value = 0D;
            this.NmbRate.ValueEquation = "";
            this.NmbRate.Word = "Rate";
            // 
            // SrhAgentCard
            // 
            this.SrhAgentCard.ClearOnNew = true;
            this.SrhAgentCard.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhAgentCard.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhAgentCard, "");
            this.SrhAgentCard.IsNeeded = false;
            this.SrhAgentCard.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhAgentCard, "");
            this.Errp.SetLocalValidationAll(this.SrhAgentCard, "");
            this.SrhAgentCard.Location = new System.Drawing.Point(368, 232);
            this.SrhAgentCard.MaxLength = 256;
            this.Errp.SetPre(this.SrhAgentCard, "");
            this.SrhAgentCard.RelatedLabel = null;
            this.SrhAgentCard.SaveInField = "AgentCardGuid";
            this.SrhAgentCard.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.NormalAccounts;
            this.SrhAgentCard.SearchCondition = "";
            this.SrhAgentCard.Size = new System.Drawing.Size(301, 21);
            this.SrhAgentCard.TabIndex = 5;
            this.Errp.SetTableNameForSaving(this.SrhAgentCard, "");
            this.Errp.SetTag(this.SrhAgentCard, 196);
            this.SrhAgentCard.Value = "";
            this.SrhAgentCard.ValueEquation = "";
            this.SrhAgentCard.Visible = false;
            this.SrhAgentCard.Word = "AgTitle";
            // 
            // SrhProjectCard
            // 
            this.SrhProjectCard.ClearOnNew = true;
            this.SrhProjectCard.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhProjectCard.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhProjectCard, "");
            this.SrhProjectCard.IsNeeded = false;
            this.SrhProjectCard.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhProjectCard, "");
            this.Errp.SetLocalValidationAll(this.SrhProjectCard, "");
            this.SrhProjectCard.Location = new System.Drawing.Point(368, 202);
            this.SrhProjectCard.MaxLength = 256;
            this.Errp.SetPre(this.SrhProjectCard, "");
            this.SrhProjectCard.RelatedLabel = null;
            this.SrhProjectCard.SaveInField = "ProjectCardGuid";
            this.SrhProjectCard.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.Projects;
            this.SrhProjectCard.SearchCondition = "";
            this.SrhProjectCard.Size = new System.Drawing.Size(301, 21);
            this.SrhProjectCard.TabIndex = 5;
            this.Errp.SetTableNameForSaving(this.SrhProjectCard, "");
            this.Errp.SetTag(this.SrhProjectCard, 196);
            this.SrhProjectCard.Value = "";
            this.SrhProjectCard.ValueEquation = "";
            this.SrhProjectCard.Word = "ProjectCardGuid";
            // 
            // SrhBranchCard
            // 
            this.SrhBranchCard.ClearOnNew = true;
            this.SrhBranchCard.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhBranchCard.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhBranchCard, "");
            this.SrhBranchCard.IsNeeded = false;
            this.SrhBranchCard.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhBranchCard, "");
            this.Errp.SetLocalValidationAll(this.SrhBranchCard, "");
            this.SrhBranchCard.Location = new System.Drawing.Point(14, 202);
            this.SrhBranchCard.MaxLength = 256;
            this.Errp.SetPre(this.SrhBranchCard, "");
            this.SrhBranchCard.RelatedLabel = null;
            this.SrhBranchCard.SaveInField = "BranchCardGuid";
            this.SrhBranchCard.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.Branches;
            this.SrhBranchCard.SearchCondition = "";
            this.SrhBranchCard.Size = new System.Drawing.Size(301, 21);
            this.SrhBranchCard.TabIndex = 5;
            this.Errp.SetTableNameForSaving(this.SrhBranchCard, "");
            this.Errp.SetTag(this.SrhBranchCard, 196);
            this.SrhBranchCard.Value = "";
            this.SrhBranchCard.ValueEquation = "";
            this.SrhBranchCard.Word = "BranchCardGuid";
            // 
            // SrhCostCentre
            // 
            this.SrhCostCentre.ClearOnNew = true;
            this.SrhCostCentre.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhCostCentre.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhCostCentre, "");
            this.SrhCostCentre.IsNeeded = false;
            this.SrhCostCentre.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhCostCentre, "");
            this.Errp.SetLocalValidationAll(this.SrhCostCentre, "");
            this.SrhCostCentre.Location = new System.Drawing.Point(14, 171);
            this.SrhCostCentre.MaxLength = 256;
            this.Errp.SetPre(this.SrhCostCentre, "");
            this.SrhCostCentre.RelatedLabel = null;
            this.SrhCostCentre.SaveInField = "CostCentreGuid";
            this.SrhCostCentre.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.CostCenters;
            this.SrhCostCentre.SearchCondition = "";
            this.SrhCostCentre.Size = new System.Drawing.Size(301, 21);
            this.SrhCostCentre.TabIndex = 5;
            this.Errp.SetTableNameForSaving(this.SrhCostCentre, "");
            this.Errp.SetTag(this.SrhCostCentre, 196);
            this.SrhCostCentre.Value = "";
            this.SrhCostCentre.ValueEquation = "";
            this.SrhCostCentre.Word = "Warehouse_CostCentre_SearchCaption";
            // 
            // SrhAgent
            // 
            this.SrhAgent.ClearOnNew = true;
            this.SrhAgent.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhAgent.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhAgent, "");
            this.SrhAgent.IsNeeded = false;
            this.SrhAgent.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhAgent, "");
            this.Errp.SetLocalValidationAll(this.SrhAgent, "");
            this.SrhAgent.Location = new System.Drawing.Point(14, 109);
            this.SrhAgent.MaxLength = 256;
            this.Errp.SetPre(this.SrhAgent, "");
            this.SrhAgent.RelatedLabel = null;
            this.SrhAgent.SaveInField = "AgentCardGuid";
            this.SrhAgent.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.AgentsCards;
            this.SrhAgent.SearchCondition = "";
            this.SrhAgent.Size = new System.Drawing.Size(301, 21);
            this.SrhAgent.TabIndex = 3;
            this.Errp.SetTableNameForSaving(this.SrhAgent, "");
            this.Errp.SetTag(this.SrhAgent, 196);
            this.SrhAgent.Value = "";
            this.SrhAgent.ValueEquation = "";
            this.SrhAgent.Word = "BankAccount";
            this.SrhAgent.ValueChanged += new System.EventHandler(this.SrhAgent_ValueChanged);
            // 
            // SrhSetoffAcc
            // 
            this.SrhSetoffAcc.ClearOnNew = true;
            this.SrhSetoffAcc.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhSetoffAcc.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhSetoffAcc, "");
            this.SrhSetoffAcc.IsNeeded = false;
            this.SrhSetoffAcc.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhSetoffAcc, "");
            this.Errp.SetLocalValidationAll(this.SrhSetoffAcc, "");
            this.SrhSetoffAcc.Location = new System.Drawing.Point(376, 86);
            this.SrhSetoffAcc.MaxLength = 256;
            this.Errp.SetPre(this.SrhSetoffAcc, "");
            this.SrhSetoffAcc.RelatedLabel = null;
            this.SrhSetoffAcc.SaveInField = "StoreCardGuid";
            this.SrhSetoffAcc.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.NormalAccounts;
            this.SrhSetoffAcc.SearchCondition = "";
            this.SrhSetoffAcc.Size = new System.Drawing.Size(301, 21);
            this.SrhSetoffAcc.TabIndex = 3;
            this.Errp.SetTableNameForSaving(this.SrhSetoffAcc, "");
            this.Errp.SetTag(this.SrhSetoffAcc, 196);
            this.SrhSetoffAcc.Value = "";
            this.SrhSetoffAcc.ValueEquation = "";
            this.SrhSetoffAcc.Visible = false;
            this.SrhSetoffAcc.Word = "rhlvl4T";
            // 
            // SrhAccount
            // 
            this.SrhAccount.ClearOnNew = true;
            this.SrhAccount.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhAccount.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhAccount, "");
            this.SrhAccount.IsNeeded = true;
            this.SrhAccount.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhAccount, "");
            this.Errp.SetLocalValidationAll(this.SrhAccount, "");
            this.SrhAccount.Location = new System.Drawing.Point(14, 78);
            this.SrhAccount.MaxLength = 256;
            this.Errp.SetPre(this.SrhAccount, "");
            this.SrhAccount.RelatedLabel = null;
            this.SrhAccount.SaveInField = "BankCardGuid";
            this.SrhAccount.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.NormalAccounts;
            this.SrhAccount.SearchCondition = "";
            this.SrhAccount.Size = new System.Drawing.Size(301, 21);
            this.SrhAccount.TabIndex = 3;
            this.Errp.SetTableNameForSaving(this.SrhAccount, "");
            this.Errp.SetTag(this.SrhAccount, 196);
            this.SrhAccount.Value = "";
            this.SrhAccount.ValueEquation = "";
            this.SrhAccount.Word = "Attention";
            // 
            // EdCreateByDate
            // 
            this.EdCreateByDate.AllowNullValues = false;
            this.EdCreateByDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdCreateByDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdCreateByDate.DateValue = 44477D;
            this.EdCreateByDate.DefaultValue = new System.DateTime(((long)(0)));
            this.Errp.SetGlobalValidation(this.EdCreateByDate, "");
            this.Errp.SetLocalValidation(this.EdCreateByDate, "");
            this.Errp.SetLocalValidationAll(this.EdCreateByDate, "");
            this.EdCreateByDate.Location = new System.Drawing.Point(13, 47);
            this.EdCreateByDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdCreateByDate, "");
            this.EdCreateByDate.OnlyDate = false;
            this.EdCreateByDate.SaveInField = "CreateByDate";
            this.EdCreateByDate.Size = new System.Drawing.Size(200, 21);
            this.EdCreateByDate.TabIndex = 2;
            this.Errp.SetTableNameForSaving(this.EdCreateByDate, "");
            this.Errp.SetTag(this.EdCreateByDate, 131);
            this.EdCreateByDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdCreateByDate.ValueEquation = "";
            this.EdCreateByDate.Word = "GetDate";
            // 
            // GrpCreate
            // 
            this.GrpCreate.BackColor = System.Drawing.Color.Transparent;
            this.GrpCreate.Controls.Add(this.xtrSearchData5);
            this.GrpCreate.Controls.Add(this.BtnCreateInfo);
            this.GrpCreate.Controls.Add(this.EdCreatePCDate);
            this.GrpCreate.Controls.Add(this.TxtCreatePC);
            this.GrpCreate.Location = new System.Drawing.Point(161, 257);
            this.Errp.SetPre(this.GrpCreate, "");
            this.GrpCreate.RelatedControl = null;
            this.GrpCreate.ReplasmentLabel = "Add_Info_Title";
            this.GrpCreate.Size = new System.Drawing.Size(555, 74);
            this.GrpCreate.TabIndex = 8;
            this.GrpCreate.TabStop = false;
            this.GrpCreate.Visible = false;
            this.GrpCreate.Word = "";
            // 
            // xtrSearchData5
            // 
            this.xtrSearchData5.ClearOnNew = true;
            this.xtrSearchData5.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.xtrSearchData5.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.xtrSearchData5, "");
            this.xtrSearchData5.IsNeeded = false;
            this.xtrSearchData5.IsUnique = false;
            this.Errp.SetLocalValidation(this.xtrSearchData5, "");
            this.Errp.SetLocalValidationAll(this.xtrSearchData5, "");
            this.xtrSearchData5.Location = new System.Drawing.Point(215, 16);
            this.xtrSearchData5.MaxLength = 256;
            this.Errp.SetPre(this.xtrSearchData5, "");
            this.xtrSearchData5.RelatedLabel = null;
            this.xtrSearchData5.SaveInField = "AttachByGuid";
            this.xtrSearchData5.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.NormalAccounts;
            this.xtrSearchData5.SearchCondition = "";
            this.xtrSearchData5.Size = new System.Drawing.Size(293, 21);
            this.xtrSearchData5.TabIndex = 21;
            this.Errp.SetTableNameForSaving(this.xtrSearchData5, "");
            this.Errp.SetTag(this.xtrSearchData5, 224);
            this.xtrSearchData5.Value = "";
            this.xtrSearchData5.ValueEquation = "";
            this.xtrSearchData5.Word = "Attention";
            // 
            // BtnCreateInfo
            // 
            this.Errp.SetGlobalValidation(this.BtnCreateInfo, "");
            this.BtnCreateInfo.Location = new System.Drawing.Point(387, 44);
            this.BtnCreateInfo.MyCommand = Dalratra.Forms.DataEntry.FormCommand.None;
            this.Errp.SetPre(this.BtnCreateInfo, "");
            this.BtnCreateInfo.Size = new System.Drawing.Size(159, 21);
            this.BtnCreateInfo.TabIndex = 20;
            this.BtnCreateInfo.Visible = false;
            this.BtnCreateInfo.Word = "";
            // 
            // EdCreatePCDate
            // 
            this.EdCreatePCDate.AllowNullValues = true;
            this.EdCreatePCDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdCreatePCDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdCreatePCDate.DateValue = 44477D;
            this.EdCreatePCDate.DefaultValue = new System.DateTime(((long)(0)));
            this.Errp.SetGlobalValidation(this.EdCreatePCDate, "");
            this.Errp.SetLocalValidation(this.EdCreatePCDate, "");
            this.Errp.SetLocalValidationAll(this.EdCreatePCDate, "");
            this.EdCreatePCDate.Location = new System.Drawing.Point(10, 16);
            this.EdCreatePCDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdCreatePCDate, "");
            this.EdCreatePCDate.OnlyDate = false;
            this.EdCreatePCDate.SaveInField = "CreatePCDate";
            this.EdCreatePCDate.Size = new System.Drawing.Size(200, 21);
            this.EdCreatePCDate.TabIndex = 0;
            this.Errp.SetTableNameForSaving(this.EdCreatePCDate, "");
            this.Errp.SetTag(this.EdCreatePCDate, 137);
            this.EdCreatePCDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdCreatePCDate.ValueEquation = "";
            this.EdCreatePCDate.Word = "-";
            // 
            // TxtCreatePC
            // 
            this.TxtCreatePC.CharsList = "";
            this.TxtCreatePC.ClearOnNew = true;
            this.Errp.SetGlobalValidation(this.TxtCreatePC, "");
            this.TxtCreatePC.IsNeeded = false;
            this.TxtCreatePC.IsUnique = false;
            this.Errp.SetLocalValidation(this.TxtCreatePC, "");
            this.Errp.SetLocalValidationAll(this.TxtCreatePC, "");
            this.TxtCreatePC.Location = new System.Drawing.Point(10, 44);
            this.TxtCreatePC.MaxLength = 256;
            this.Errp.SetPre(this.TxtCreatePC, "");
            this.TxtCreatePC.RelatedLabel = null;
            this.TxtCreatePC.ReserveWord = "";
            this.TxtCreatePC.SaveInField = "CreatePCGuid";
            this.TxtCreatePC.Size = new System.Drawing.Size(364, 21);
            this.TxtCreatePC.TabIndex = 4;
            this.Errp.SetTag(this.TxtCreatePC, 301);
            this.TxtCreatePC.ValueEquation = "";
            this.TxtCreatePC.Word = "Notes";
            // 
            // GrpEdit
            // 
            this.GrpEdit.BackColor = System.Drawing.Color.Transparent;
            this.GrpEdit.Controls.Add(this.SrhEditBy);
            this.GrpEdit.Controls.Add(this.EdEditPCDate);
            this.GrpEdit.Location = new System.Drawing.Point(161, 257);
            this.Errp.SetPre(this.GrpEdit, "");
            this.GrpEdit.RelatedControl = null;
            this.GrpEdit.ReplasmentLabel = "Add_Info_Title";
            this.GrpEdit.Size = new System.Drawing.Size(555, 74);
            this.GrpEdit.TabIndex = 8;
            this.GrpEdit.TabStop = false;
            this.GrpEdit.Visible = false;
            this.GrpEdit.Word = "";
            // 
            // SrhEditBy
            // 
            this.SrhEditBy.ClearOnNew = true;
            this.SrhEditBy.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhEditBy.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhEditBy, "");
            this.SrhEditBy.IsNeeded = false;
            this.SrhEditBy.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhEditBy, "");
            this.Errp.SetLocalValidationAll(this.SrhEditBy, "");
            this.SrhEditBy.Location = new System.Drawing.Point(11, 44);
            this.SrhEditBy.MaxLength = 256;
            this.Errp.SetPre(this.SrhEditBy, "");
            this.SrhEditBy.RelatedLabel = null;
            this.SrhEditBy.SaveInField = "EditByGuid";
            this.SrhEditBy.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.NormalAccounts;
            this.SrhEditBy.SearchCondition = "";
            this.SrhEditBy.Size = new System.Drawing.Size(274, 21);
            this.SrhEditBy.TabIndex = 1;
            this.Errp.SetTableNameForSaving(this.SrhEditBy, "");
            this.Errp.SetTag(this.SrhEditBy, 169);
            this.SrhEditBy.Value = "";
            this.SrhEditBy.ValueEquation = "";
            this.SrhEditBy.Word = "Attention";
            // 
            // EdEditPCDate
            // 
            this.EdEditPCDate.AllowNullValues = true;
            this.EdEditPCDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdEditPCDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdEditPCDate.DateValue = 44477D;
            this.EdEditPCDate.DefaultValue = new System.DateTime(((long)(0)));
            this.Errp.SetGlobalValidation(this.EdEditPCDate, "");
            this.Errp.SetLocalValidation(this.EdEditPCDate, "");
            this.Errp.SetLocalValidationAll(this.EdEditPCDate, "");
            this.EdEditPCDate.Location = new System.Drawing.Point(11, 16);
            this.EdEditPCDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdEditPCDate, "");
            this.EdEditPCDate.OnlyDate = false;
            this.EdEditPCDate.SaveInField = "EditPCDate";
            this.EdEditPCDate.Size = new System.Drawing.Size(200, 21);
            this.EdEditPCDate.TabIndex = 0;
            this.Errp.SetTableNameForSaving(this.EdEditPCDate, "");
            this.Errp.SetTag(this.EdEditPCDate, 137);
            this.EdEditPCDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdEditPCDate.ValueEquation = "";
            this.EdEditPCDate.Word = "-";
            // 
            // GrpIssue
            // 
            this.GrpIssue.BackColor = System.Drawing.Color.Transparent;
            this.GrpIssue.Controls.Add(this.BtnIssueInfo);
            this.GrpIssue.Controls.Add(this.EdIssueByDate);
            this.GrpIssue.Location = new System.Drawing.Point(161, 257);
            this.Errp.SetPre(this.GrpIssue, "");
            this.GrpIssue.RelatedControl = null;
            this.GrpIssue.ReplasmentLabel = "Add_Info_Title";
            this.GrpIssue.Size = new System.Drawing.Size(555, 74);
            this.GrpIssue.TabIndex = 7;
            this.GrpIssue.TabStop = false;
            this.GrpIssue.Visible = false;
            this.GrpIssue.Word = "";
            // 
            // BtnIssueInfo
            // 
            this.Errp.SetGlobalValidation(this.BtnIssueInfo, "");
            this.BtnIssueInfo.Location = new System.Drawing.Point(10, 44);
            this.BtnIssueInfo.MyCommand = Dalratra.Forms.DataEntry.FormCommand.None;
            this.Errp.SetPre(this.BtnIssueInfo, "");
            this.BtnIssueInfo.Size = new System.Drawing.Size(307, 23);
            this.BtnIssueInfo.TabIndex = 18;
            this.BtnIssueInfo.Word = "";
            // 
            // EdIssueByDate
            // 
            this.EdIssueByDate.AllowNullValues = true;
            this.EdIssueByDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdIssueByDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdIssueByDate.DateValue = 44477D;
            this.EdIssueByDate.DefaultValue = new System.DateTime(((long)(0)));
            this.Errp.SetGlobalValidation(this.EdIssueByDate, "");
            this.Errp.SetLocalValidation(this.EdIssueByDate, "");
            this.Errp.SetLocalValidationAll(this.EdIssueByDate, "");
            this.EdIssueByDate.Location = new System.Drawing.Point(10, 16);
            this.EdIssueByDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdIssueByDate, "");
            this.EdIssueByDate.OnlyDate = false;
            this.EdIssueByDate.SaveInField = "IssueByDate";
            this.EdIssueByDate.Size = new System.Drawing.Size(200, 21);
            this.EdIssueByDate.TabIndex = 0;
            this.Errp.SetTableNameForSaving(this.EdIssueByDate, "");
            this.Errp.SetTag(this.EdIssueByDate, 137);
            this.EdIssueByDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdIssueByDate.ValueEquation = "";
            this.EdIssueByDate.Word = "-";
            // 
            // LblSystemEdit
            // 
            this.Errp.SetGlobalValidation(this.LblSystemEdit, "");
            this.LblSystemEdit.Location = new System.Drawing.Point(364, 430);
            this.Errp.SetPre(this.LblSystemEdit, "");
            this.LblSystemEdit.Size = new System.Drawing.Size(288, 16);
            this.LblSystemEdit.TabIndex = 14;
            this.Errp.SetTableNameForSaving(this.LblSystemEdit, "");
            this.LblSystemEdit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.LblSystemEdit.Word = "Description";
            // 
            // TxtSystemEdit
            // 
            this.TxtSystemEdit.CharsList = "";
            this.TxtSystemEdit.ClearOnNew = true;
            this.Errp.SetGlobalValidation(this.TxtSystemEdit, "");
            this.TxtSystemEdit.IsNeeded = false;
            this.TxtSystemEdit.IsUnique = false;
            this.Errp.SetLocalValidation(this.TxtSystemEdit, "");
            this.TxtSystemEdit.Location = new System.Drawing.Point(364, 449);
            this.TxtSystemEdit.MaxLength = 256;
            this.TxtSystemEdit.Multiline = true;
            this.Errp.SetPre(this.TxtSystemEdit, "");
            this.TxtSystemEdit.RelatedLabel = this.LblSystemEdit;
            this.TxtSystemEdit.ReserveWord = "";
            this.TxtSystemEdit.SaveInField = "Notes";
            this.TxtSystemEdit.Size = new System.Drawing.Size(364, 63);
            this.TxtSystemEdit.TabIndex = 9;
            this.Errp.SetTag(this.TxtSystemEdit, 358);
            this.TxtSystemEdit.ValueEquation = "";
            this.TxtSystemEdit.Word = "";
            // 
            // TxtPCEdit
            // 
            this.TxtPCEdit.CharsList = "";
            this.TxtPCEdit.ClearOnNew = true;
            this.Errp.SetGlobalValidation(this.TxtPCEdit, "");
            this.TxtPCEdit.IsNeeded = false;
            this.TxtPCEdit.IsUnique = false;
            this.Errp.SetLocalValidation(this.TxtPCEdit, "");
            this.Errp.SetLocalValidationAll(this.TxtPCEdit, "");
            this.TxtPCEdit.Location = new System.Drawing.Point(14, 463);
            this.TxtPCEdit.MaxLength = 256;
            this.Errp.SetPre(this.TxtPCEdit, "");
            this.TxtPCEdit.RelatedLabel = null;
            this.TxtPCEdit.ReserveWord = "";
            this.TxtPCEdit.SaveInField = "PCEditGuid";
            this.TxtPCEdit.Size = new System.Drawing.Size(344, 21);
            this.TxtPCEdit.TabIndex = 7;
            this.Errp.SetTag(this.TxtPCEdit, 239);
            this.TxtPCEdit.ValueEquation = "";
            this.TxtPCEdit.Word = "PCEditGuid";
            // 
            // SrhDocCostCentre
            // 
            this.SrhDocCostCentre.ClearOnNew = true;
            this.SrhDocCostCentre.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhDocCostCentre.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhDocCostCentre, "");
            this.SrhDocCostCentre.IsNeeded = false;
            this.SrhDocCostCentre.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhDocCostCentre, "");
            this.Errp.SetLocalValidationAll(this.SrhDocCostCentre, "");
            this.SrhDocCostCentre.Location = new System.Drawing.Point(14, 491);
            this.SrhDocCostCentre.MaxLength = 256;
            this.Errp.SetPre(this.SrhDocCostCentre, "");
            this.SrhDocCostCentre.RelatedLabel = null;
            this.SrhDocCostCentre.SaveInField = "CostCentreGuid";
            this.SrhDocCostCentre.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.CostCenters;
            this.SrhDocCostCentre.SearchCondition = "";
            this.SrhDocCostCentre.Size = new System.Drawing.Size(306, 21);
            this.SrhDocCostCentre.TabIndex = 8;
            this.Errp.SetTableNameForSaving(this.SrhDocCostCentre, "");
            this.Errp.SetTag(this.SrhDocCostCentre, 201);
            this.SrhDocCostCentre.Value = "";
            this.SrhDocCostCentre.ValueEquation = "";
            this.SrhDocCostCentre.Word = "Warehouse_CostCentre_SearchCaption";
            // 
            // SrhCardAccount
            // 
            this.SrhCardAccount.ClearOnNew = true;
            this.SrhCardAccount.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhCardAccount.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhCardAccount, "");
            this.SrhCardAccount.IsNeeded = true;
            this.SrhCardAccount.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhCardAccount, "");
            this.Errp.SetLocalValidationAll(this.SrhCardAccount, "");
            this.SrhCardAccount.Location = new System.Drawing.Point(14, 435);
            this.SrhCardAccount.MaxLength = 256;
            this.Errp.SetPre(this.SrhCardAccount, "");
            this.SrhCardAccount.RelatedLabel = null;
            this.SrhCardAccount.SaveInField = "BankCardGuid";
            this.SrhCardAccount.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.NormalAccounts;
            this.SrhCardAccount.SearchCondition = "";
            this.SrhCardAccount.Size = new System.Drawing.Size(306, 21);
            this.SrhCardAccount.TabIndex = 6;
            this.Errp.SetTableNameForSaving(this.SrhCardAccount, "");
            this.Errp.SetTag(this.SrhCardAccount, 201);
            this.SrhCardAccount.Value = "";
            this.SrhCardAccount.ValueEquation = "";
            this.SrhCardAccount.Word = "HRjOoVe";
            // 
            // EdRecordDate
            // 
            this.EdRecordDate.AllowNullValues = false;
            this.EdRecordDate.DateFormat = Dalratra.Controls.EnterDataDalratra.DateFormats.MinusShort;
            this.EdRecordDate.DateType = Dalratra.Controls.EnterDataDalratra.IDateType.Miladi;
            this.EdRecordDate.DateValue = 44477D;
            this.EdRecordDate.DefaultValue = new System.DateTime(((long)(0)));
            this.EdRecordDate.Enabled = false;
            this.Errp.SetGlobalValidation(this.EdRecordDate, "");
            this.Errp.SetLocalValidation(this.EdRecordDate, "");
            this.Errp.SetLocalValidationAll(this.EdRecordDate, "");
            this.EdRecordDate.Location = new System.Drawing.Point(484, 36);
            this.EdRecordDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.Errp.SetPre(this.EdRecordDate, "");
            this.EdRecordDate.OnlyDate = false;
            this.EdRecordDate.SaveInField = "RecordDate";
            this.EdRecordDate.Size = new System.Drawing.Size(141, 21);
            this.EdRecordDate.TabIndex = 6;
            this.EdRecordDate.TabStop = false;
            this.Errp.SetTableNameForSaving(this.EdRecordDate, "");
            this.Errp.SetTag(this.EdRecordDate, 84);
            this.EdRecordDate.Value = new System.DateTime(2021, 10, 10, 0, 0, 0, 0);
            this.EdRecordDate.ValueEquation = "";
            this.EdRecordDate.Word = StringTable.GetString2(31268);
            // 
            // CmbSecurity
            // 
            this.CmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbSecurity.FakeValueMember = false;
            this.CmbSecurity.FormattingEnabled = false;
            this.CmbSecurity.GroupName = null;
            this.CmbSecurity.SaveInField = "";
            this.CmbSecurity.IsCompany = false;
            this.Errp.SetGlobalValidation(this.CmbSecurity, "");
            this.CmbSecurity.GroupIndex = 23;
            this.Errp.SetLocalValidation(this.CmbSecurity, "");
            this.Errp.SetLocalValidationAll(this.CmbSecurity, "");
            this.CmbSecurity.Location = new System.Drawing.Point(255, 9);
            this.CmbSecurity.Name = "CmbSecurity";
            this.CmbSecurity.Size = new System.Drawing.Size(157, 21);
            this.CmbSecurity.SortIt = false;
            this.CmbSecurity.TabIndex = 16;
            this.CmbSecurity.TabStop = false;
            this.CmbSecurity.DropDownWidth = 96;
            // 
            // BtnSaveCopy
            // 
            this.BtnSaveCopy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Errp.SetGlobalValidation(this.BtnSaveCopy, "");
            this.BtnSaveCopy.Location = new System.Drawing.Point(372, 546);
            this.BtnSaveCopy.MyCommand = Dalratra.Forms.DataEntry.FormCommand.None;
            this.Errp.SetPre(this.BtnSaveCopy, "");
            this.BtnSaveCopy.Size = new System.Drawing.Size(133, 23);
            this.BtnSaveCopy.TabIndex = 17;
            this.Errp.SetTableNameForSaving(this.BtnSaveCopy, "");
            this.BtnSaveCopy.Word = "Save&CopyStockBill";
            // 
            // TglOption
            // 
            this.TglOption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.Errp.SetGlobalValidation(this.TglOption, "");
            this.TglOption.Location = new System.Drawing.Point(278, 546);
            this.Errp.SetPre(this.TglOption, "");
            this.TglOption.Size = new System.Drawing.Size(88, 23);
            this.TglOption.TabIndex = 54;
            this.TglOption.Word = "";
            // 
            // BtnBrowseAttachment
            // 
            this.BtnBrowseAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtnBrowseAttachment.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.Errp.SetGlobalValidation(this.BtnBrowseAttachment, "");
            this.BtnBrowseAttachment.Location = new System.Drawing.Point(188, 546);
            this.BtnBrowseAttachment.MyCommand = "";
            this.Errp.SetPre(this.BtnBrowseAttachment, "");
            this.BtnBrowseAttachment.Size = new System.Drawing.Size(85, 52);
            this.BtnBrowseAttachment.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnBrowseAttachment.TabIndex = 55;
            this.Errp.SetTableNameForSaving(this.BtnBrowseAttachment, "");
            this.BtnBrowseAttachment.Word = "مرفق";
            // 
            // ImgAttachment
            // 
            this.ImgAttachment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ImgAttachment.BackColor = System.Drawing.Color.Transparent;
            this.ImgAttachment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgAttachment.BrowseButton = this.BtnBrowseAttachment;
            this.ImgAttachment.FileType = Dalratra.Controls.EnterDataDalratra.IFileType.PicturesAndPDF;
            this.ImgAttachment.ImageLocation = "logo_Init.png";
            this.ImgAttachment.Location = new System.Drawing.Point(123, 546);
            this.ImgAttachment.MyFunction = "";
            this.Errp.SetPre(this.ImgAttachment, "");
            this.ImgAttachment.SaveInField = "ImageFile";
            this.ImgAttachment.Size = new System.Drawing.Size(62, 51);
            this.ImgAttachment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.Errp.SetTag(this.ImgAttachment, 56);
            this.ImgAttachment.UseStaticBackground = false;
            this.ImgAttachment.Word = "مرفق";
            // 
            // SrhBranch
            // 
            this.SrhBranch.ClearOnNew = true;
            this.SrhBranch.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhBranch.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhBranch, "");
            this.SrhBranch.IsNeeded = false;
            this.SrhBranch.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhBranch, "");
            this.Errp.SetLocalValidationAll(this.SrhBranch, "");
            this.SrhBranch.Location = new System.Drawing.Point(14, 519);
            this.SrhBranch.MaxLength = 256;
            this.Errp.SetPre(this.SrhBranch, "");
            this.SrhBranch.RelatedLabel = null;
            this.SrhBranch.SaveInField = "BranchCardGuid";
            this.SrhBranch.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.Branches;
            this.SrhBranch.SearchCondition = "";
            this.SrhBranch.Size = new System.Drawing.Size(306, 21);
            this.SrhBranch.TabIndex = 57;
            this.Errp.SetTableNameForSaving(this.SrhBranch, "");
            this.Errp.SetTag(this.SrhBranch, 201);
            this.SrhBranch.Value = "";
            this.SrhBranch.ValueEquation = "";
            this.SrhBranch.Word = "BranchCardGuid";
            // 
            // BtnDataProject
            // 
            this.Errp.SetGlobalValidation(this.BtnDataProject, "");
            this.BtnDataProject.Location = new System.Drawing.Point(511, 546);
            this.Errp.SetPre(this.BtnDataProject, "");
            this.BtnDataProject.SaveInField = "ProjectGuid";
            this.BtnDataProject.SearshAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.None;
            this.BtnDataProject.Size = new System.Drawing.Size(137, 23);
            this.BtnDataProject.TabIndex = 61;
            this.BtnDataProject.Value = "";
            // 
            // SrhProject
            // 
            this.SrhProject.ClearOnNew = true;
            this.SrhProject.CostomFilter = Dalratra.Controls.DalratraControls.CustomSecurityFilter.NeedToSet;
            this.SrhProject.DefaultValue = "";
            this.Errp.SetGlobalValidation(this.SrhProject, "");
            this.SrhProject.IsNeeded = false;
            this.SrhProject.IsUnique = false;
            this.Errp.SetLocalValidation(this.SrhProject, "");
            this.Errp.SetLocalValidationAll(this.SrhProject, "");
            this.SrhProject.Location = new System.Drawing.Point(364, 519);
            this.SrhProject.MaxLength = 256;
            this.Errp.SetPre(this.SrhProject, "");
            this.SrhProject.RelatedLabel = null;
            this.SrhProject.SaveInField = "ProjectCardGuid";
            this.SrhProject.SearchAutoType = Dalratra.Controls.EnterDataDalratra.ICardType.Projects;
            this.SrhProject.SearchCondition = "";
            this.SrhProject.Size = new System.Drawing.Size(301, 21);
            this.SrhProject.TabIndex = 62;
            this.Errp.SetTableNameForSaving(this.SrhProject, "");
            this.Errp.SetTag(this.SrhProject, 196);
            this.SrhProject.Value = "";
            this.SrhProject.ValueEquation = "";
            this.SrhProject.Word = "ProjectCardGuid";
            // 
            // TxtIOP
            // 
            this.TxtIOP.CharsList = "";
            this.TxtIOP.ClearOnNew = true;
            this.Errp.SetGlobalValidation(this.TxtIOP, "");
            this.TxtIOP.IsNeeded = false;
            this.TxtIOP.IsUnique = false;
            this.Errp.SetLocalValidation(this.TxtIOP, "");
            this.Errp.SetLocalValidationAll(this.TxtIOP, "");
            this.TxtIOP.Location = new System.Drawing.Point(484, 63);
            this.TxtIOP.MaxLength = 256;
            this.Errp.SetPre(this.TxtIOP, "");
            this.TxtIOP.RelatedLabel = null;
            this.TxtIOP.ReserveWord = "";
            this.TxtIOP.SaveInField = "IOP";
            this.TxtIOP.Size = new System.Drawing.Size(254, 21);
            this.TxtIOP.TabIndex = 63;
            this.Errp.SetTag(this.TxtIOP, 157);
            this.TxtIOP.ValueEquation = "";
            this.TxtIOP.Word = "ProjectGuid";
            // 
            // SingleNotePaper
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.SrhCurrency;
            this.CardDateControl = this.EdRecordDate;
            this.CardRate = this.NmbCurPrice;
            this.ClientSize = new System.Drawing.Size(750, 606);
            this.Controls.Add(this.TxtIOP);
            this.Controls.Add(this.SrhProject);
            this.Controls.Add(this.BtnDataProject);
            this.Controls.Add(this.SrhBranch);
            this.Controls.Add(this.BtnBrowseAttachment);
            this.Controls.Add(this.ImgAttachment);
            this.Controls.Add(this.TglOption);
            this.Controls.Add(this.BtnSaveCopy);
            this.Controls.Add(this.CmbSecurity);
            this.Controls.Add(this.LblSystemEdit);
            this.Controls.Add(this.TxtSystemEdit);
            this.Controls.Add(this.TxtPCEdit);
            this.Controls.Add(this.SrhDocCostCentre);
            this.Controls.Add(this.SrhCardAccount);
            this.Controls.Add(this.NmbCurPrice);
            this.Controls.Add(this.SrhCurrency);
            this.Controls.Add(this.EdRecordDate);
            this.Controls.Add(this.EdDate);
            this.Controls.Add(this.EdDocNum);
            this.Controls.Add(this.EdCode);
            this.Controls.Add(this.RelNotesPaper);
            this.DataDateControl = this.EdDate;
            this.Name = "SingleNotePaper";
            this.PostedField = StringTable.GetString2(36914);
            this.SaveInTable = StringTable.GetString2(243922);
            this.Errp.SetTableNameForSaving(this, "");
            this.FormWillBeLoad += new System.EventHandler(this.SingleNotePaper_FormWillBeLoad);
            this.DataRecordNew += new System.EventHandler(this.SingleNotePaper_DataRecordNew);
            this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.SingleNotePaper_BeforeDataInsert);
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.SingleNotePaper_BeforeDataSave);
            this.DataUpdateSuccessfully += new System.EventHandler(this.SingleNotePaper_DataUpdateSuccessfully);
            this.DataRecordLoaded += new System.EventHandler(this.SingleNotePaper_DataRecordLoaded);
            this.DataInsertedSuccessfully += new System.EventHandler(this.SingleNotePaper_DataInsertedSuccessfully);
            this.FormLoaded += new System.EventHandler(this.SingleNotePaper_FormLoaded);
            this.Controls.SetChildIndex(this.RelNotesPaper, 0);
            this.Controls.SetChildIndex(this.EdCode, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.EdDocNum, 0);
            this.Controls.SetChildIndex(this.EdDate, 0);
            this.Controls.SetChildIndex(this.EdRecordDate, 0);
            this.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.Controls.SetChildIndex(this.NmbCurPrice, 0);
            this.Controls.SetChildIndex(this.SrhCardAccount, 0);
            this.Controls.SetChildIndex(this.SrhDocCostCentre, 0);
            this.Controls.SetChildIndex(this.TxtPCEdit, 0);
            this.Controls.SetChildIndex(this.TxtSystemEdit, 0);
            this.Controls.SetChildIndex(this.LblSystemEdit, 0);
            this.Controls.SetChildIndex(this.CmbSecurity, 0);
            this.Controls.SetChildIndex(this.BtnSaveCopy, 0);
            this.Controls.SetChildIndex(this.TglOption, 0);
            this.Controls.SetChildIndex(this.ImgAttachment, 0);
            this.Controls.SetChildIndex(this.BtnBrowseAttachment, 0);
            this.Controls.SetChildIndex(this.SrhBranch, 0);
            this.Controls.SetChildIndex(this.BtnDataProject, 0);
            this.Controls.SetChildIndex(this.SrhProject, 0);
            this.Controls.SetChildIndex(this.TxtIOP, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.RelNotesPaper.ResumeLayout(false);
            this.RelNotesPaper.PerformLayout();
            this.GrpCreate.ResumeLayout(false);
            this.GrpCreate.PerformLayout();
            this.GrpEdit.ResumeLayout(false);
            this.GrpEdit.PerformLayout();
            this.GrpIssue.ResumeLayout(false);
            this.GrpIssue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ImgAttachment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
