using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Strings = global::StringTable.StringTable;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Accounting
{
	public partial class ScheduleReceivables: FormDataEntryDalratra
	{
        private System.ComponentModel.IContainer components = null;
        private XtrDataNumber NumBondNumber;
        private SecurityComboBox CmbSecurity;
        private XtrDataText TxtNotes;
        private XtrDataNumber NumRate;
        private XtrSearchData SrhCurrency;
        private XtrDataDate MyJournalDate;
        private XtrSearchData SrhBranch;
        private XtrSearchData SrhProjectCard;
        public  XtrSearchData SrhCostCenter;
        private XtrEnterDataGrid GridSchedule;
        private XtrDataNumber YawmeeNumData;
        private XtrDataNumeric MyNumData;
        private XtrButton BtnCalculate;
        private XtrDataNumber idValueCount;
        private XtrDataNumber SingleNumData;
        private XtrDataCombo CmbSettlementType;
        public  XtrSearchData SrhAgent;
        public  XtrSearchData SrhAccount;
        private XtrToggleButton TglPosted;
        private XtrDataNumber SingleDataCntrol;
        private XtrDataDate DDate;
        private XtrButton BtnShowEntry;
        private ObdavoButton BtnBrowseImage;
        private EnterImageData ImgAttachment;
        private XtrSearchData SrhGuide;
        private XtrSearchData SrhProject;
        public XtrSearchData SrhContraAccount;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.NumBondNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.CmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.TxtNotes = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.NumRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SrhCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.MyJournalDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.SrhBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhProjectCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.GridSchedule = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.YawmeeNumData = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.MyNumData = new Dalratra.Controls.EnterDataXtra.XtrDataNumeric();
            this.BtnCalculate = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.idValueCount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SingleNumData = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.CmbSettlementType = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.SrhAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TglPosted = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.SingleDataCntrol = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.DDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.BtnShowEntry = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.ImgAttachment = new Dalratra.Controls.EnterData.EnterImageData();
            this.SrhGuide = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhContraAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyNumData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgAttachment)).BeginInit();
            this.SuspendLayout();
            this.BtnClose.Location = new System.Drawing.Point(613, 511);
            this.BtnDelete.Location = new System.Drawing.Point(519, 511);
            this.BtnUpdate.Location = new System.Drawing.Point(425, 511);
            this.BtnNew.Location = new System.Drawing.Point(331, 511);
            this.BtnInsert.Location = new System.Drawing.Point(237, 511);
            this.BtnPrint.Location = new System.Drawing.Point(242, 481);
            this.BtnPrint.Size = new System.Drawing.Size(182, 23);
            // 
            // NumBondNumber
            // 
            this.NumBondNumber.ActivateAltAction = false;
            this.NumBondNumber.AllowNegative = true;
            this.NumBondNumber.AllowPart = true;
            this.NumBondNumber.AutoNumber = true;
            this.NumBondNumber.CharsList = "";
            this.NumBondNumber.ClearOnNew = true;
            this.NumBondNumber.DefaultValue = 0D;
            this.NumBondNumber.FormatCostom = Strings.GetString2(10162);
            this.NumBondNumber.FormatType = IFormatetype.Custom;
            this.NumBondNumber.Id = Strings.GetString2(1140886);
            this.NumBondNumber.IsNeeded = true;
            this.NumBondNumber.IsUnique = true;
            this.NumBondNumber.KeyTip = Strings.GetString2(49756);
            this.NumBondNumber.LabelText = Strings.GetString2(150778);
            this.NumBondNumber.Location = new System.Drawing.Point(10, 9);
            this.NumBondNumber.MaxLength = 256;
            this.NumBondNumber.Name = Strings.GetString2(85994);
            this.NumBondNumber.RelatedLabel = null;
            this.NumBondNumber.ReserveWord = "";
            this.NumBondNumber.SaveInField = Strings.GetString2(242868);
            this.NumBondNumber.Size = new System.Drawing.Size(165, 21);
            this.NumBondNumber.TabIndex = 4;
            this.NumBondNumber.TabStop = false;
            this.NumBondNumber.Text = Strings.GetString2(31510);
            this.NumBondNumber.TextEditorWidth = 84;
            this.NumBondNumber.UseGroupStartNumber = false;
            this.NumBondNumber.Value = 1D;
            this.NumBondNumber.ValueEquation = "";
            this.NumBondNumber.Word = Strings.GetString2(150778);
            // 
            // CmbSecurity
            // 
            this.CmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbSecurity.DropDownHoldsFocus = false;
            this.CmbSecurity.Editable = false;
            this.CmbSecurity.FormatInfo = null;
            this.CmbSecurity.FormatString = "";
            this.CmbSecurity.FormattingEnabled = false;
            this.CmbSecurity.Id = Strings.GetString2(1140962);
            this.CmbSecurity.ItemHeight = 23;
            this.CmbSecurity.KeyTip = Strings.GetString2(30840);
            this.CmbSecurity.LabelText = Strings.GetString2(19754);
            this.CmbSecurity.Location = new System.Drawing.Point(190, 9);
            this.CmbSecurity.Name = Strings.GetString2(31138);
            this.CmbSecurity.Size = new System.Drawing.Size(165, 21);
            this.CmbSecurity.Sorted = false;
            this.CmbSecurity.TabIndex = 7;
            this.CmbSecurity.TabStop = false;
            this.CmbSecurity.TextEditorWidth = 95;
            // 
            // TxtNotes
            // 
            this.TxtNotes.ActivateAltAction = false;
            this.TxtNotes.CharsList = "";
            this.TxtNotes.ClearOnNew = true;
            this.TxtNotes.Id = Strings.GetString2(1141038);
            this.TxtNotes.IsNeeded = false;
            this.TxtNotes.IsUnique = false;
            this.TxtNotes.KeyTip = Strings.GetString2(49756);
            this.TxtNotes.LabelText = "Noted";
            this.TxtNotes.Location = new System.Drawing.Point(10, 213);
            this.TxtNotes.MaxLength = 256;
            this.TxtNotes.Name = Strings.GetString2(32314);
            this.TxtNotes.RelatedLabel = null;
            this.TxtNotes.ReserveWord = "";
            this.TxtNotes.SaveInField = "Noted";
            this.TxtNotes.Size = new System.Drawing.Size(689, 21);
            this.TxtNotes.TabIndex = 11;
            this.TxtNotes.TextEditorWidth = 620;
            this.TxtNotes.ValueEquation = "";
            this.TxtNotes.Word = "Noted";
            // 
            // NumRate
            // 
            this.NumRate.ActivateAltAction = false;
            this.NumRate.AllowNegative = true;
            this.NumRate.AllowPart = true;
            this.NumRate.AutoNumber = false;
            this.NumRate.CharsList = "";
            this.NumRate.ClearOnNew = false;
            this.NumRate.DefaultValue = 0D;
            this.NumRate.FormatCostom = Strings.GetString2(30906);
            this.NumRate.FormatType = IFormatetype.Rate;
            this.NumRate.Id = Strings.GetString2(1141114);
            this.NumRate.IsNeeded = false;
            this.NumRate.IsUnique = false;
            this.NumRate.KeyTip = Strings.GetString2(30840);
            this.NumRate.LabelText = "Rate";
            this.NumRate.Location = new System.Drawing.Point(482, 39);
            this.NumRate.MaxLength = 256;
            this.NumRate.Name = Strings.GetString2(31024);
            this.NumRate.RelatedLabel = null;
            this.NumRate.ReserveWord = "";
            this.NumRate.SaveInField = "Rate";
            this.NumRate.ScreenTip.Text = Strings.GetString2(31042);
            this.NumRate.Size = new System.Drawing.Size(141, 21);
            this.NumRate.TabIndex = 9;
            this.NumRate.Text = Strings.GetString2(252120);
            this.NumRate.TextEditorWidth = 84;
            this.NumRate.UseGroupStartNumber = false;
            this.NumRate.Value = 1D;
            this.NumRate.ValueEquation = "";
            this.NumRate.Word = "Rate";
            // 
            // SrhCurrency
            // 
            this.SrhCurrency.ClearOnNew = true;
            this.SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCurrency.DefaultValue = "";
            this.SrhCurrency.Id = Strings.GetString2(1141190);
            this.SrhCurrency.IsNeeded = false;
            this.SrhCurrency.IsUnique = false;
            this.SrhCurrency.KeyTip = Strings.GetString2(30840);
            this.SrhCurrency.LabelText = Strings.GetString2(30860);
            this.SrhCurrency.Location = new System.Drawing.Point(190, 39);
            this.SrhCurrency.MaxLength = 256;
            this.SrhCurrency.Name = Strings.GetString2(30880);
            this.SrhCurrency.RelatedLabel = null;
            this.SrhCurrency.SaveInField = "ExchangeRateID";
            this.SrhCurrency.SearchAutoType = ICardType.Currency;
            this.SrhCurrency.SearchCondition = "";
            this.SrhCurrency.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCurrency.Size = new System.Drawing.Size(234, 21);
            this.SrhCurrency.TabIndex = 8;
            this.SrhCurrency.Text = Strings.GetString2(8186);
            this.SrhCurrency.TextEditorWidth = 165;
            this.SrhCurrency.Value = "";
            this.SrhCurrency.ValueEquation = "";
            this.SrhCurrency.Word = Strings.GetString2(30860);
            // 
            // MyJournalDate
            // 
            this.MyJournalDate.AllowNullValues = false;
            this.MyJournalDate.DateFormat = DateFormats.MinusShort;
            this.MyJournalDate.DateType = IDateType.Miladi;
            this.MyJournalDate.DateValue = 44716D;
            this.MyJournalDate.DefaultValue = new System.DateTime(0L);
            this.MyJournalDate.Id = Strings.GetString2(1141266);
            this.MyJournalDate.KeyTip = Strings.GetString2(49756);
            this.MyJournalDate.LabelText = Strings.GetString2(31606);
            this.MyJournalDate.Location = new System.Drawing.Point(10, 38);
            this.MyJournalDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.MyJournalDate.Name = Strings.GetString2(438932);
            this.MyJournalDate.OnlyDate = false;
            this.MyJournalDate.RelatedTimeControl = null;
            this.MyJournalDate.SaveInField = Strings.GetString2(242566);
            this.MyJournalDate.Size = new System.Drawing.Size(165, 21);
            this.MyJournalDate.TabIndex = 10;
            this.MyJournalDate.Text = Strings.GetString2(364506);
            this.MyJournalDate.TextEditorWidth = 84;
            this.MyJournalDate.Value = new System.DateTime(2022, 6, 6, 0, 0, 0, 0);
            this.MyJournalDate.ValueEquation = "";
            this.MyJournalDate.Word = Strings.GetString2(31606);
            // 
            // SrhBranch
            // 
            this.SrhBranch.ClearOnNew = true;
            this.SrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhBranch.DefaultValue = "";
            this.SrhBranch.Id = Strings.GetString2(1141342);
            this.SrhBranch.IsNeeded = false;
            this.SrhBranch.IsUnique = false;
            this.SrhBranch.KeyTip = Strings.GetString2(49756);
            this.SrhBranch.LabelText = Strings.GetString2(36484);
            this.SrhBranch.Location = new System.Drawing.Point(10, 125);
            this.SrhBranch.MaxLength = 256;
            this.SrhBranch.Name = Strings.GetString2(48210);
            this.SrhBranch.RelatedLabel = null;
            this.SrhBranch.SaveInField = Strings.GetString2(36484);
            this.SrhBranch.SearchAutoType = ICardType.Branches;
            this.SrhBranch.SearchCondition = "";
            this.SrhBranch.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhBranch.Size = new System.Drawing.Size(285, 21);
            this.SrhBranch.TabIndex = 65;
            this.SrhBranch.Text = Strings.GetString2(8186);
            this.SrhBranch.TextEditorWidth = 210;
            this.SrhBranch.Value = "";
            this.SrhBranch.ValueEquation = "";
            this.SrhBranch.Word = Strings.GetString2(36484);
            // 
            // SrhProjectCard
            // 
            this.SrhProjectCard.ClearOnNew = true;
            this.SrhProjectCard.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhProjectCard.DefaultValue = "";
            this.SrhProjectCard.Id = Strings.GetString2(1141418);
            this.SrhProjectCard.IsNeeded = false;
            this.SrhProjectCard.IsUnique = false;
            this.SrhProjectCard.KeyTip = Strings.GetString2(49756);
            this.SrhProjectCard.LabelText = Strings.GetString2(36596);
            this.SrhProjectCard.Location = new System.Drawing.Point(373, 125);
            this.SrhProjectCard.MaxLength = 256;
            this.SrhProjectCard.Name = Strings.GetString2(48308);
            this.SrhProjectCard.RelatedLabel = null;
            this.SrhProjectCard.SaveInField = Strings.GetString2(36596);
            this.SrhProjectCard.SearchAutoType = ICardType.Projects;
            this.SrhProjectCard.SearchCondition = "";
            this.SrhProjectCard.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhProjectCard.Size = new System.Drawing.Size(285, 21);
            this.SrhProjectCard.TabIndex = 64;
            this.SrhProjectCard.Text = Strings.GetString2(8186);
            this.SrhProjectCard.TextEditorWidth = 210;
            this.SrhProjectCard.Value = "";
            this.SrhProjectCard.ValueEquation = "";
            this.SrhProjectCard.Word = Strings.GetString2(36596);
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.Id = Strings.GetString2(1141494);
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.KeyTip = Strings.GetString2(49756);
            this.SrhCostCenter.LabelText = Strings.GetString2(32698);
            this.SrhCostCenter.Location = new System.Drawing.Point(373, 96);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = Strings.GetString2(32724);
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = Strings.GetString2(30210);
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            this.SrhCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCostCenter.Size = new System.Drawing.Size(285, 21);
            this.SrhCostCenter.TabIndex = 63;
            this.SrhCostCenter.Text = Strings.GetString2(8186);
            this.SrhCostCenter.TextEditorWidth = 210;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = Strings.GetString2(32698);
            // 
            // GridSchedule
            // 
            this.GridSchedule.AfectRowSaveEvent = false;
            this.GridSchedule.AllowAddRows = false;
            this.GridSchedule.AllowDeleteRows = false;
            this.GridSchedule.AllowUserToSortData = true;
            this.GridSchedule.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.GridSchedule.AutoLoadData = true;
            this.GridSchedule.AutoSaveData = true;
            this.GridSchedule.BackColor = System.Drawing.SystemColors.Window;
            this.GridSchedule.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.GridSchedule.ClearOnNew = true;
            this.GridSchedule.CurrencyField = "";
            this.GridSchedule.CustomShowSource = "";
            this.GridSchedule.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridSchedule.Header.Height = 20;
            this.GridSchedule.IsNeeded = true;
            this.GridSchedule.Location = new System.Drawing.Point(10, 300);
            this.GridSchedule.MainField = Strings.GetString2(13880);
            this.GridSchedule.MinRowsCount = 100;
            this.GridSchedule.Name = Strings.GetString2(261168);
            this.GridSchedule.NeedToSetChange = true;
            this.GridSchedule.ReadOnly = false;
            this.GridSchedule.RecalcOnEdit = false;
            this.GridSchedule.RecordGuideField = "";
            this.GridSchedule.SaveinTable = Strings.GetString2(253812);
            this.GridSchedule.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.GridSchedule.ShowControlsInAllCells = false;
            this.GridSchedule.ShowNumbers = true;
            this.GridSchedule.Size = new System.Drawing.Size(691, 150);
            this.GridSchedule.TabIndex = 72;
            this.GridSchedule.TreeCol = null;
            this.GridSchedule.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GridSchedule.UseProgramStyle = true;
            this.GridSchedule.WindowKey = "";
            this.GridSchedule.Word = "";
            // 
            // YawmeeNumData
            // 
            this.YawmeeNumData.ActivateAltAction = false;
            this.YawmeeNumData.AllowNegative = true;
            this.YawmeeNumData.AllowPart = false;
            this.YawmeeNumData.AutoNumber = false;
            this.YawmeeNumData.CharsList = "";
            this.YawmeeNumData.ClearOnNew = true;
            this.YawmeeNumData.DefaultValue = 1D;
            this.YawmeeNumData.FormatCostom = Strings.GetString2(10162);
            this.YawmeeNumData.FormatType = IFormatetype.Ammount;
            this.YawmeeNumData.Id = Strings.GetString2(1141570);
            this.YawmeeNumData.IsNeeded = false;
            this.YawmeeNumData.IsUnique = false;
            this.YawmeeNumData.KeyTip = Strings.GetString2(49756);
            this.YawmeeNumData.LabelText = Strings.GetString2(36014);
            this.YawmeeNumData.Location = new System.Drawing.Point(10, 269);
            this.YawmeeNumData.MaxLength = 256;
            this.YawmeeNumData.Name = Strings.GetString2(489856);
            this.YawmeeNumData.RelatedLabel = null;
            this.YawmeeNumData.ReserveWord = "";
            this.YawmeeNumData.SaveInField = Strings.GetString2(222134);
            this.YawmeeNumData.Size = new System.Drawing.Size(165, 21);
            this.YawmeeNumData.TabIndex = 71;
            this.YawmeeNumData.Text = Strings.GetString2(31510);
            this.YawmeeNumData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.YawmeeNumData.TextEditorWidth = 90;
            this.YawmeeNumData.UseGroupStartNumber = false;
            this.YawmeeNumData.Value = 1D;
            this.YawmeeNumData.ValueEquation = "";
            this.YawmeeNumData.Word = Strings.GetString2(36014);
            // 
            // MyNumData
            // 
            this.MyNumData.DefaultFontStyle = System.Drawing.FontStyle.Regular;
            this.MyNumData.DefaultValue = 1;
            this.MyNumData.DropDownControl = null;
            this.MyNumData.Id = Strings.GetString2(1141646);
            this.MyNumData.KeyTip = Strings.GetString2(69908);
            this.MyNumData.LabelText = Strings.GetString2(489724);
            this.MyNumData.Location = new System.Drawing.Point(190, 269);
            this.MyNumData.Name = Strings.GetString2(489764);
            this.MyNumData.SaveInField = Strings.GetString2(242232);
            this.MyNumData.Size = new System.Drawing.Size(177, 21);
            this.MyNumData.TabIndex = 70;
            this.MyNumData.TextEditorWidth = 55;
            this.MyNumData.Word = Strings.GetString2(489724);
            this.MyNumData.ValueChanged += new System.EventHandler(this.MyBtnFunction1_Click);
            // 
            // BtnCalculate
            // 
            this.BtnCalculate.Id = Strings.GetString2(1141722);
            this.BtnCalculate.Location = new System.Drawing.Point(566, 269);
            this.BtnCalculate.MyCommand = FormCommand.None;
            this.BtnCalculate.Name = Strings.GetString2(489632);
            this.BtnCalculate.Size = new System.Drawing.Size(133, 21);
            this.BtnCalculate.TabIndex = 69;
            this.BtnCalculate.Text = Strings.GetString2(95084);
            this.BtnCalculate.Word = Strings.GetString2(95084);
            this.BtnCalculate.Click += new System.EventHandler(this.CostomBTNUpdate);
            // 
            // idValueCount
            // 
            this.idValueCount.ActivateAltAction = false;
            this.idValueCount.AllowNegative = true;
            this.idValueCount.AllowPart = true;
            this.idValueCount.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.idValueCount.AutoNumber = false;
            this.idValueCount.CharsList = "";
            this.idValueCount.ClearOnNew = true;
            this.idValueCount.DefaultValue = 0D;
            this.idValueCount.FormatCostom = Strings.GetString2(10162);
            this.idValueCount.FormatType = IFormatetype.Ammount;
            this.idValueCount.Id = Strings.GetString2(1141798);
            this.idValueCount.IsNeeded = false;
            this.idValueCount.IsUnique = false;
            this.idValueCount.KeyTip = Strings.GetString2(32290);
            this.idValueCount.LabelText = Strings.GetString2(12134);
            this.idValueCount.Location = new System.Drawing.Point(20, 455);
            this.idValueCount.MaxLength = 256;
            this.idValueCount.Name = Strings.GetString2(34768);
            this.idValueCount.ReadOnly = true;
            this.idValueCount.RelatedLabel = null;
            this.idValueCount.ReserveWord = "";
            this.idValueCount.SaveInField = "";
            this.idValueCount.Size = new System.Drawing.Size(291, 21);
            this.idValueCount.TabIndex = 67;
            this.idValueCount.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.idValueCount.TextEditorWidth = 222;
            this.idValueCount.UseGroupStartNumber = false;
            this.idValueCount.Value = 0D;
            this.idValueCount.ValueEquation = "";
            this.idValueCount.Word = Strings.GetString2(12134);
            // 
            // SingleNumData
            // 
            this.SingleNumData.ActivateAltAction = false;
            this.SingleNumData.AllowNegative = true;
            this.SingleNumData.AllowPart = true;
            this.SingleNumData.AutoNumber = false;
            this.SingleNumData.CharsList = "";
            this.SingleNumData.ClearOnNew = true;
            this.SingleNumData.DefaultValue = 0D;
            this.SingleNumData.FormatCostom = Strings.GetString2(10162);
            this.SingleNumData.FormatType = IFormatetype.Ammount;
            this.SingleNumData.Id = Strings.GetString2(1141874);
            this.SingleNumData.IsNeeded = false;
            this.SingleNumData.IsUnique = false;
            this.SingleNumData.KeyTip = Strings.GetString2(30840);
            this.SingleNumData.LabelText = Strings.GetString2(511774);
            this.SingleNumData.Location = new System.Drawing.Point(373, 269);
            this.SingleNumData.MaxLength = 256;
            this.SingleNumData.Name = Strings.GetString2(1141950);
            this.SingleNumData.RelatedLabel = null;
            this.SingleNumData.ReserveWord = "";
            this.SingleNumData.SaveInField = Strings.GetString2(179158);
            this.SingleNumData.Size = new System.Drawing.Size(182, 21);
            this.SingleNumData.TabIndex = 68;
            this.SingleNumData.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SingleNumData.TextEditorWidth = 125;
            this.SingleNumData.UseGroupStartNumber = false;
            this.SingleNumData.Value = 0D;
            this.SingleNumData.ValueEquation = "";
            this.SingleNumData.Word = Strings.GetString2(511774);
            // 
            // CmbSettlementType
            // 
            this.CmbSettlementType.ClearOnNew = false;
            this.CmbSettlementType.DataValue = null;
            this.CmbSettlementType.DefaultValue = null;
            this.CmbSettlementType.DisplayMemberIsTerm = false;
            this.CmbSettlementType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.CmbSettlementType.DropDownHoldsFocus = false;
            this.CmbSettlementType.Editable = false;
            this.CmbSettlementType.FormatInfo = null;
            this.CmbSettlementType.FormatString = "";
            this.CmbSettlementType.FormattingEnabled = false;
            this.CmbSettlementType.Id = Strings.GetString2(1141974);
            this.CmbSettlementType.IsNeeded = false;
            this.CmbSettlementType.KeyTip = Strings.GetString2(49756);
            this.CmbSettlementType.LabelText = Strings.GetString2(489430);
            this.CmbSettlementType.Location = new System.Drawing.Point(10, 183);
            this.CmbSettlementType.Name = Strings.GetString2(489458);
            this.CmbSettlementType.OrderField = Strings.GetString2(5704);
            this.CmbSettlementType.ReserveWord = "";
            this.CmbSettlementType.SaveInField = "";
            this.CmbSettlementType.SearchCondition = "";
            this.CmbSettlementType.Size = new System.Drawing.Size(285, 21);
            this.CmbSettlementType.Sorted = false;
            this.CmbSettlementType.SourceStatement = "";
            this.CmbSettlementType.TabIndex = 66;
            this.CmbSettlementType.TextEditorWidth = 197;
            this.CmbSettlementType.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.CmbSettlementType.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.CmbSettlementType.Word = Strings.GetString2(489430);
            // 
            // SrhAgent
            // 
            this.SrhAgent.ClearOnNew = true;
            this.SrhAgent.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhAgent.DefaultValue = "";
            this.SrhAgent.Id = Strings.GetString2(1142050);
            this.SrhAgent.IsNeeded = false;
            this.SrhAgent.IsUnique = false;
            this.SrhAgent.KeyTip = Strings.GetString2(49756);
            this.SrhAgent.LabelText = Strings.GetString2(33522);
            this.SrhAgent.Location = new System.Drawing.Point(10, 67);
            this.SrhAgent.MaxLength = 256;
            this.SrhAgent.Name = Strings.GetString2(33536);
            this.SrhAgent.RelatedLabel = null;
            this.SrhAgent.SaveInField = Strings.GetString2(29764);
            this.SrhAgent.SearchAutoType = ICardType.AgentsCards;
            this.SrhAgent.SearchCondition = "";
            this.SrhAgent.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhAgent.Size = new System.Drawing.Size(285, 21);
            this.SrhAgent.TabIndex = 63;
            this.SrhAgent.Text = Strings.GetString2(8186);
            this.SrhAgent.TextEditorWidth = 210;
            this.SrhAgent.Value = "";
            this.SrhAgent.ValueEquation = "";
            this.SrhAgent.Word = Strings.GetString2(33522);
            // 
            // SrhAccount
            // 
            this.SrhAccount.ClearOnNew = true;
            this.SrhAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhAccount.DefaultValue = "";
            this.SrhAccount.Id = Strings.GetString2(1142126);
            this.SrhAccount.IsNeeded = false;
            this.SrhAccount.IsUnique = false;
            this.SrhAccount.KeyTip = Strings.GetString2(49756);
            this.SrhAccount.LabelText = Strings.GetString2(12554);
            this.SrhAccount.Location = new System.Drawing.Point(10, 96);
            this.SrhAccount.MaxLength = 256;
            this.SrhAccount.Name = Strings.GetString2(89806);
            this.SrhAccount.RelatedLabel = null;
            this.SrhAccount.SaveInField = Strings.GetString2(83526);
            this.SrhAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhAccount.SearchCondition = "";
            this.SrhAccount.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhAccount.Size = new System.Drawing.Size(285, 21);
            this.SrhAccount.TabIndex = 63;
            this.SrhAccount.Text = Strings.GetString2(8186);
            this.SrhAccount.TextEditorWidth = 210;
            this.SrhAccount.Value = "";
            this.SrhAccount.ValueEquation = "";
            this.SrhAccount.Word = Strings.GetString2(12554);
            // 
            // TglPosted
            // 
            this.TglPosted.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.TglPosted.Id = Strings.GetString2(1142202);
            this.TglPosted.Location = new System.Drawing.Point(519, 481);
            this.TglPosted.Name = Strings.GetString2(33410);
            this.TglPosted.Size = new System.Drawing.Size(182, 23);
            this.TglPosted.TabIndex = 73;
            this.TglPosted.Word = "";
            // 
            // SingleDataCntrol
            // 
            this.SingleDataCntrol.ActivateAltAction = false;
            this.SingleDataCntrol.AllowNegative = true;
            this.SingleDataCntrol.AllowPart = false;
            this.SingleDataCntrol.AutoNumber = false;
            this.SingleDataCntrol.CharsList = "";
            this.SingleDataCntrol.ClearOnNew = true;
            this.SingleDataCntrol.DefaultValue = 1D;
            this.SingleDataCntrol.FormatCostom = Strings.GetString2(10162);
            this.SingleDataCntrol.FormatType = IFormatetype.Ammount;
            this.SingleDataCntrol.Id = Strings.GetString2(1142278);
            this.SingleDataCntrol.IsNeeded = true;
            this.SingleDataCntrol.IsUnique = false;
            this.SingleDataCntrol.KeyTip = Strings.GetString2(49756);
            this.SingleDataCntrol.LabelText = Strings.GetString2(61682);
            this.SingleDataCntrol.Location = new System.Drawing.Point(373, 67);
            this.SingleDataCntrol.MaxLength = 256;
            this.SingleDataCntrol.Name = Strings.GetString2(89506);
            this.SingleDataCntrol.RelatedLabel = null;
            this.SingleDataCntrol.ReserveWord = "";
            this.SingleDataCntrol.SaveInField = Strings.GetString2(11838);
            this.SingleDataCntrol.Size = new System.Drawing.Size(285, 21);
            this.SingleDataCntrol.TabIndex = 71;
            this.SingleDataCntrol.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.SingleDataCntrol.TextEditorWidth = 210;
            this.SingleDataCntrol.UseGroupStartNumber = false;
            this.SingleDataCntrol.Value = 0D;
            this.SingleDataCntrol.ValueEquation = "";
            this.SingleDataCntrol.Word = Strings.GetString2(61682);
            // 
            // DDate
            // 
            this.DDate.AllowNullValues = true;
            this.DDate.DateFormat = DateFormats.MinusShort;
            this.DDate.DateType = IDateType.Miladi;
            this.DDate.DateValue = 44716D;
            this.DDate.DefaultValue = new System.DateTime(0L);
            this.DDate.Id = Strings.GetString2(1142354);
            this.DDate.KeyTip = Strings.GetString2(49756);
            this.DDate.LabelText = Strings.GetString2(146546);
            this.DDate.Location = new System.Drawing.Point(373, 183);
            this.DDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.DDate.Name = Strings.GetString2(1142430);
            this.DDate.OnlyDate = false;
            this.DDate.RelatedTimeControl = null;
            this.DDate.SaveInField = Strings.GetString2(243684);
            this.DDate.Size = new System.Drawing.Size(234, 21);
            this.DDate.TabIndex = 10;
            this.DDate.Text = Strings.GetString2(364506);
            this.DDate.TextEditorWidth = 159;
            this.DDate.Value = new System.DateTime(2022, 6, 6, 0, 0, 0, 0);
            this.DDate.ValueEquation = "";
            this.DDate.Word = Strings.GetString2(146546);
            // 
            // BtnShowEntry
            // 
            this.BtnShowEntry.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnShowEntry.Id = Strings.GetString2(1142456);
            this.BtnShowEntry.Location = new System.Drawing.Point(519, 455);
            this.BtnShowEntry.MyCommand = FormCommand.None;
            this.BtnShowEntry.Name = Strings.GetString2(165374);
            this.BtnShowEntry.Size = new System.Drawing.Size(182, 23);
            this.BtnShowEntry.TabIndex = 75;
            this.BtnShowEntry.TabStop = false;
            this.BtnShowEntry.Word = "";
            // 
            // BtnBrowseImage
            // 
            this.BtnBrowseImage.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtnBrowseImage.Id = Strings.GetString2(1142532);
            this.BtnBrowseImage.Location = new System.Drawing.Point(76, 481);
            this.BtnBrowseImage.MyCommand = "";
            this.BtnBrowseImage.Name = Strings.GetString2(47468);
            this.BtnBrowseImage.Size = new System.Drawing.Size(152, 53);
            this.BtnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            this.BtnBrowseImage.TabIndex = 76;
            this.BtnBrowseImage.Text = Strings.GetString2(47488);
            this.BtnBrowseImage.Word = Strings.GetString2(47488);
            // 
            // ImgAttachment
            // 
            this.ImgAttachment.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ImgAttachment.BackColor = System.Drawing.Color.White;
            this.ImgAttachment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ImgAttachment.BrowseButton = this.BtnBrowseImage;
            this.ImgAttachment.FileType = 0;
            this.ImgAttachment.ImageLocation = Strings.GetString2(17542);
            this.ImgAttachment.Location = new System.Drawing.Point(10, 481);
            this.ImgAttachment.MyFunction = "";
            this.ImgAttachment.Name = Strings.GetString2(47520);
            this.ImgAttachment.SaveInField = Strings.GetString2(7304);
            this.ImgAttachment.Size = new System.Drawing.Size(63, 53);
            this.ImgAttachment.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.ImgAttachment.TabIndex = 77;
            this.ImgAttachment.TabStop = false;
            this.ImgAttachment.Word = Strings.GetString2(47488);
            // 
            // SrhGuide
            // 
            this.SrhGuide.ClearOnNew = true;
            this.SrhGuide.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhGuide.DefaultValue = "";
            this.SrhGuide.Id = Strings.GetString2(1142608);
            this.SrhGuide.IsNeeded = false;
            this.SrhGuide.IsUnique = false;
            this.SrhGuide.KeyTip = Strings.GetString2(49756);
            this.SrhGuide.LabelText = Strings.GetString2(1142684);
            this.SrhGuide.Location = new System.Drawing.Point(10, 154);
            this.SrhGuide.MaxLength = 256;
            this.SrhGuide.Name = Strings.GetString2(551358);
            this.SrhGuide.RelatedLabel = null;
            this.SrhGuide.SaveInField = "Guide";
            this.SrhGuide.SearchAutoType = ICardType.Category;
            this.SrhGuide.SearchCondition = "";
            this.SrhGuide.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhGuide.Size = new System.Drawing.Size(285, 21);
            this.SrhGuide.TabIndex = 65;
            this.SrhGuide.Text = Strings.GetString2(8186);
            this.SrhGuide.TextEditorWidth = 210;
            this.SrhGuide.Value = "";
            this.SrhGuide.ValueEquation = "";
            this.SrhGuide.Word = Strings.GetString2(1142684);
            // 
            // SrhProject
            // 
            this.SrhProject.ClearOnNew = true;
            this.SrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhProject.DefaultValue = "";
            this.SrhProject.Id = Strings.GetString2(1142718);
            this.SrhProject.IsNeeded = false;
            this.SrhProject.IsUnique = false;
            this.SrhProject.KeyTip = Strings.GetString2(49756);
            this.SrhProject.LabelText = Strings.GetString2(1142794);
            this.SrhProject.Location = new System.Drawing.Point(373, 154);
            this.SrhProject.MaxLength = 256;
            this.SrhProject.Name = Strings.GetString2(551464);
            this.SrhProject.RelatedLabel = null;
            this.SrhProject.SaveInField = "Project";
            this.SrhProject.SearchAutoType = ICardType.Category;
            this.SrhProject.SearchCondition = "";
            this.SrhProject.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhProject.Size = new System.Drawing.Size(285, 21);
            this.SrhProject.TabIndex = 65;
            this.SrhProject.Text = Strings.GetString2(8186);
            this.SrhProject.TextEditorWidth = 210;
            this.SrhProject.Value = "";
            this.SrhProject.ValueEquation = "";
            this.SrhProject.Word = Strings.GetString2(1142794);
            // 
            // SrhContraAccount
            // 
            this.SrhContraAccount.ClearOnNew = true;
            this.SrhContraAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.SrhContraAccount.DefaultValue = "";
            this.SrhContraAccount.Id = Strings.GetString2(1142828);
            this.SrhContraAccount.IsNeeded = false;
            this.SrhContraAccount.IsUnique = false;
            this.SrhContraAccount.KeyTip = Strings.GetString2(49756);
            this.SrhContraAccount.LabelText = Strings.GetString2(65976);
            this.SrhContraAccount.Location = new System.Drawing.Point(10, 240);
            this.SrhContraAccount.MaxLength = 256;
            this.SrhContraAccount.Name = Strings.GetString2(175644);
            this.SrhContraAccount.RelatedLabel = null;
            this.SrhContraAccount.SaveInField = Strings.GetString2(242686);
            this.SrhContraAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhContraAccount.SearchCondition = "";
            this.SrhContraAccount.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhContraAccount.Size = new System.Drawing.Size(285, 21);
            this.SrhContraAccount.TabIndex = 63;
            this.SrhContraAccount.Text = Strings.GetString2(8186);
            this.SrhContraAccount.TextEditorWidth = 210;
            this.SrhContraAccount.Value = "";
            this.SrhContraAccount.ValueEquation = "";
            this.SrhContraAccount.Word = Strings.GetString2(65976);
            this.SrhContraAccount.ValueChanged += new System.EventHandler(this.SrhContraAccount_ValueChanged);
            // 
            // ScheduleReceivables
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.SrhCurrency;
            this.CardRate = this.NumRate;
            this.ClientSize = new System.Drawing.Size(709, 541);
            this.Controls.Add(this.BtnBrowseImage);
            this.Controls.Add(this.ImgAttachment);
            this.Controls.Add(this.BtnShowEntry);
            this.Controls.Add(this.TglPosted);
            this.Controls.Add(this.GridSchedule);
            this.Controls.Add(this.idValueCount);
            this.Controls.Add(this.CmbSecurity);
            this.Controls.Add(this.SingleDataCntrol);
            this.Controls.Add(this.YawmeeNumData);
            this.Controls.Add(this.NumRate);
            this.Controls.Add(this.CmbSettlementType);
            this.Controls.Add(this.SrhCurrency);
            this.Controls.Add(this.DDate);
            this.Controls.Add(this.MyJournalDate);
            this.Controls.Add(this.NumBondNumber);
            this.Controls.Add(this.MyNumData);
            this.Controls.Add(this.SingleNumData);
            this.Controls.Add(this.SrhAgent);
            this.Controls.Add(this.BtnCalculate);
            this.Controls.Add(this.SrhContraAccount);
            this.Controls.Add(this.SrhAccount);
            this.Controls.Add(this.SrhCostCenter);
            this.Controls.Add(this.TxtNotes);
            this.Controls.Add(this.SrhProject);
            this.Controls.Add(this.SrhGuide);
            this.Controls.Add(this.SrhBranch);
            this.Controls.Add(this.SrhProjectCard);
            this.DataDateControl = this.MyJournalDate;
            this.Name = Strings.GetString2(1142904);
            this.PostedField = Strings.GetString2(36914);
            this.SaveInTable = Strings.GetString2(243922);
            this.Text = Strings.GetString2(1142904);
            this.FormWillBeLoad += new System.EventHandler(this.ScheduleReceivables_FormWillBeLoad);
            this.Load += new System.EventHandler(this.ScheduleReceivables_SetControlsEvents);
            this.DataUpdateSuccessfully += new System.EventHandler(this.ScheduleReceivables_DataUpdateSuccessfully);
            this.DataInsertedSuccessfully += new System.EventHandler(this.ScheduleReceivables_DataInsertedSuccessfully);
            this.FormLoaded += new System.EventHandler(this.ScheduleReceivables_FormLoaded);
            this.Controls.SetChildIndex(this.SrhProjectCard, 0);
            this.Controls.SetChildIndex(this.SrhBranch, 0);
            this.Controls.SetChildIndex(this.SrhGuide, 0);
            this.Controls.SetChildIndex(this.SrhProject, 0);
            this.Controls.SetChildIndex(this.TxtNotes, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
            this.Controls.SetChildIndex(this.SrhAccount, 0);
            this.Controls.SetChildIndex(this.SrhContraAccount, 0);
            this.Controls.SetChildIndex(this.BtnCalculate, 0);
            this.Controls.SetChildIndex(this.SrhAgent, 0);
            this.Controls.SetChildIndex(this.SingleNumData, 0);
            this.Controls.SetChildIndex(this.MyNumData, 0);
            this.Controls.SetChildIndex(this.NumBondNumber, 0);
            this.Controls.SetChildIndex(this.MyJournalDate, 0);
            this.Controls.SetChildIndex(this.DDate, 0);
            this.Controls.SetChildIndex(this.SrhCurrency, 0);
            this.Controls.SetChildIndex(this.CmbSettlementType, 0);
            this.Controls.SetChildIndex(this.NumRate, 0);
            this.Controls.SetChildIndex(this.YawmeeNumData, 0);
            this.Controls.SetChildIndex(this.SingleDataCntrol, 0);
            this.Controls.SetChildIndex(this.CmbSecurity, 0);
            this.Controls.SetChildIndex(this.idValueCount, 0);
            this.Controls.SetChildIndex(this.GridSchedule, 0);
            this.Controls.SetChildIndex(this.TglPosted, 0);
            this.Controls.SetChildIndex(this.BtnShowEntry, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.ImgAttachment, 0);
            this.Controls.SetChildIndex(this.BtnBrowseImage, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyNumData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ImgAttachment)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
