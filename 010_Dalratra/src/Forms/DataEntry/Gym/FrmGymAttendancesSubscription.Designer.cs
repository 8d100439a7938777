using System.Data;
using System.Windows.Forms;
using System;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class FrmGymAttendancesSubscription : FormDataEntryDalratra
	{
		private System.ComponentModel.IContainer components;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton btnCashPay;
		private Dalratra.Controls.Ribbon.ObdavoButton btnImage;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton btnLock;
		private Dalratra.Controls.EnterData.EnterImageData picTure;
		private Dalratra.Controls.EnterDataXtra.SecurityComboBox cmbSecurity;
		private Dalratra.Controls.EnterDataDalratra.XtrDataText txtBondValueWord;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData srhPlayer;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numMainRate;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData srhCurrency;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate ctrlBondDate;
		private Dalratra.Controls.EnterDataXtra.XtrDataDate ctrlDataDate;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber ctrlPostN;
		private Dalratra.Controls.EnterDataXtra.XtrRelatedWindow xtrRelatedWindow1;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numAddedCredit;
		public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbValue;
		public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhAccount;
		private Dalratra.Controls.EnterDataXtra.XtrSearchData srhAgent;
		public XtrSearchData SrhCostCenter;
		private Dalratra.Controls.EnterDataDalratra.XtrDataCombo cmbGymDetail;
		private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid gridSessions;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle4;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle4;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle5;
		private Dalratra.Controls.Ribbon.ObdavoLabel lblMounth;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numCashCredit;
		public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCashAcc;
		private Dalratra.Controls.EnterDataXtra.XtrDataNumber numSessionCount;
		private XtrSearchData srhEndDate;
		private XtrDataDate ctrlDateEnd;
		private XtrSearchData srhBranch;
		private XtrSearchData srhProduct;

		//Component overrides dispose to clean up the designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null) {
                components.Dispose();
            }
			base.Dispose(disposing);
		}
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
            this.btnCashPay = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.btnImage = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.btnLock = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.picTure = new Dalratra.Controls.EnterData.EnterImageData();
            this.cmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.txtBondValueWord = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.srhPlayer = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.numMainRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.srhCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ctrlBondDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.ctrlDataDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.ctrlPostN = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.xtrRelatedWindow1 = new Dalratra.Controls.EnterDataXtra.XtrRelatedWindow();
            this.numCashCredit = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.numAddedCredit = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.SrhAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhCashAcc = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SrhCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srhAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.cmbGymDetail = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.gridSessions = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGCellStyle4 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle4 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle5 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.lblMounth = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.NmbValue = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.numSessionCount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.srhEndDate = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ctrlDateEnd = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.srhBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.srhProduct = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTure)).BeginInit();
            this.xtrRelatedWindow1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSessions)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(583, 471);
            this.BtnClose.TabIndex = 16;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(489, 471);
            this.BtnDelete.TabIndex = 15;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(395, 471);
            this.BtnUpdate.TabIndex = 14;
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(301, 471);
            this.BtnNew.TabIndex = 13;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(207, 471);
            this.BtnInsert.TabIndex = 12;
            // 
            // BtnPrint
            // 
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.Location = new System.Drawing.Point(51, 470);
            this.BtnPrint.Size = new System.Drawing.Size(143, 23);
            this.BtnPrint.TabIndex = 11;
            // 
            // btnCashPay
            // 
            this.btnCashPay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCashPay.Location = new System.Drawing.Point(201, 442);
            this.btnCashPay.Name = "btnCashPay";
            this.btnCashPay.Size = new System.Drawing.Size(186, 23);
            this.btnCashPay.TabIndex = 10;
            this.btnCashPay.Word = "";
            // 
            // btnImage
            // 
            this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.btnImage.Location = new System.Drawing.Point(556, 408);
            this.btnImage.MyCommand = "";
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(115, 56);
            this.btnImage.StartLocation = new System.Drawing.Point(0, 0);
            this.btnImage.TabIndex = 17;
            this.btnImage.Text = "";
            this.btnImage.Word = "";
            // 
            // btnLock
            // 
            this.btnLock.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLock.Location = new System.Drawing.Point(8, 441);
            this.btnLock.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btnLock.Name = "btnLock";
            this.btnLock.Size = new System.Drawing.Size(186, 23);
            this.btnLock.TabIndex = 9;
            this.btnLock.Word = "";
            // 
            // picTure
            // 
            this.picTure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.picTure.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picTure.BrowseButton = this.btnImage;
            this.picTure.FileType = 0;
            this.picTure.ImageLocation = "";
            this.picTure.Location = new System.Drawing.Point(400, 408);
            this.picTure.Name = "picTure";
            this.picTure.SaveInField = "Picture";
            this.picTure.Size = new System.Drawing.Size(153, 57);
            this.picTure.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picTure.TabIndex = 70;
            this.picTure.TabStop = false;
            this.picTure.Word = "";
            // 
            // cmbSecurity
            // 
            this.cmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbSecurity.Location = new System.Drawing.Point(255, 6);
            this.cmbSecurity.Name = "cmbSecurity";
            this.cmbSecurity.Size = new System.Drawing.Size(157, 21);
            this.cmbSecurity.TabIndex = 55;
            // 
            // txtBondValueWord
            // 
            this.txtBondValueWord.CharsList = "";
            this.txtBondValueWord.ClearOnNew = true;
            this.txtBondValueWord.IsNeeded = false;
            this.txtBondValueWord.IsUnique = false;
            this.txtBondValueWord.Location = new System.Drawing.Point(7, 385);
            this.txtBondValueWord.MaxLength = 256;
            this.txtBondValueWord.Name = "txtBondValueWord";
            this.txtBondValueWord.RelatedLabel = null;
            this.txtBondValueWord.ReserveWord = "";
            this.txtBondValueWord.SaveInField = "ValueWord";
            this.txtBondValueWord.Size = new System.Drawing.Size(405, 21);
            this.txtBondValueWord.TabIndex = 6;
            this.txtBondValueWord.ValueEquation = "";
            this.txtBondValueWord.Word = "ValueWord";
            // 
            // srhPlayer
            // 
            this.srhPlayer.ClearOnNew = true;
            this.srhPlayer.DefaultValue = "";
            this.srhPlayer.IsNeeded = true;
            this.srhPlayer.IsUnique = false;
            this.srhPlayer.Location = new System.Drawing.Point(7, 415);
            this.srhPlayer.MaxLength = 256;
            this.srhPlayer.Name = "srhPlayer";
            this.srhPlayer.RelatedLabel = null;
            this.srhPlayer.SaveInField = "Attendant";
            this.srhPlayer.SearchAutoType = ICardType.NormalAccounts;
            this.srhPlayer.SearchCondition = "";
            this.srhPlayer.Size = new System.Drawing.Size(345, 21);
            this.srhPlayer.TabIndex = 7;
            this.srhPlayer.Value = "";
            this.srhPlayer.ValueEquation = "";
            this.srhPlayer.Word = "Attendant";
            // 
            // numMainRate
            // 
            this.numMainRate.AllowNegative = true;
            this.numMainRate.AllowPart = true;
            this.numMainRate.AutoNumber = false;
            this.numMainRate.CharsList = "";
            this.numMainRate.ClearOnNew = false;
            this.numMainRate.DefaultValue = 0D;
            this.numMainRate.FormatCostom = "0.00 {EDpOffPer}";
            this.numMainRate.FormatType = IFormatetype.Rate;
            this.numMainRate.IsNeeded = false;
            this.numMainRate.IsUnique = false;
            this.numMainRate.Location = new System.Drawing.Point(255, 63);
            this.numMainRate.MaxLength = 256;
            this.numMainRate.Name = "numMainRate";
            this.numMainRate.RelatedLabel = null;
            this.numMainRate.ReserveWord = "";
            this.numMainRate.SaveInField = "MainRate";
            this.numMainRate.Size = new System.Drawing.Size(157, 21);
            this.numMainRate.TabIndex = 3;
            this.numMainRate.Value = 1D;
            this.numMainRate.ValueEquation = "";
            this.numMainRate.Word = "MainRate";
            // 
            // srhCurrency
            // 
            this.srhCurrency.ClearOnNew = true;
            this.srhCurrency.DefaultValue = "";
            this.srhCurrency.IsNeeded = false;
            this.srhCurrency.IsUnique = false;
            this.srhCurrency.Location = new System.Drawing.Point(7, 63);
            this.srhCurrency.MaxLength = 256;
            this.srhCurrency.Name = "srhCurrency";
            this.srhCurrency.RelatedLabel = null;
            this.srhCurrency.SaveInField = "Currency";
            this.srhCurrency.SearchAutoType = ICardType.Currency;
            this.srhCurrency.SearchCondition = "";
            this.srhCurrency.Size = new System.Drawing.Size(198, 21);
            this.srhCurrency.TabIndex = 2;
            this.srhCurrency.Value = "";
            this.srhCurrency.ValueEquation = "";
            this.srhCurrency.Word = "Currency";
            // 
            // ctrlBondDate
            // 
            this.ctrlBondDate.DateValue = 43318D;
            this.ctrlBondDate.DefaultValue = new System.DateTime(((long)(0)));
            this.ctrlBondDate.Location = new System.Drawing.Point(512, 35);
            this.ctrlBondDate.Name = "ctrlBondDate";
            this.ctrlBondDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.ctrlBondDate.Size = new System.Drawing.Size(157, 21);
            this.ctrlBondDate.TabIndex = 61;
            this.ctrlBondDate.Value = new System.DateTime(2018, 8, 8, 0, 0, 0, 0);
            this.ctrlBondDate.ValueEquation = "";
            this.ctrlBondDate.Word = "BondDate";
            this.ctrlBondDate.AllowNullValues = false;
            this.ctrlBondDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.ctrlBondDate.DateType = IDateType.Miladi;
            this.ctrlBondDate.OnlyDate = false;
            this.ctrlBondDate.SaveInField = "BondDate";
            // 
            // ctrlDataDate
            // 
            this.ctrlDataDate.DateValue = 43318D;
            this.ctrlDataDate.DefaultValue = new System.DateTime(((long)(0)));
            this.ctrlDataDate.Location = new System.Drawing.Point(7, 35);
            this.ctrlDataDate.Name = "ctrlDataDate";
            this.ctrlDataDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.ctrlDataDate.Size = new System.Drawing.Size(234, 21);
            this.ctrlDataDate.TabIndex = 1;
            this.ctrlDataDate.Value = new System.DateTime(2018, 8, 8, 0, 0, 0, 0);
            this.ctrlDataDate.ValueEquation = "";
            this.ctrlDataDate.Word = "DataDate";
            this.ctrlDataDate.AllowNullValues = false;
            this.ctrlDataDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.ctrlDataDate.DateType = IDateType.Miladi;
            this.ctrlDataDate.OnlyDate = false;
            this.ctrlDataDate.SaveInField = "DataDate";
            // 
            // ctrlPostN
            // 
            this.ctrlPostN.AllowNegative = true;
            this.ctrlPostN.AllowPart = true;
            this.ctrlPostN.AutoNumber = true;
            this.ctrlPostN.CharsList = "";
            this.ctrlPostN.ClearOnNew = true;
            this.ctrlPostN.DefaultValue = 0D;
            this.ctrlPostN.FormatCostom = "0000";
            this.ctrlPostN.FormatType = IFormatetype.Custom;
            this.ctrlPostN.IsNeeded = true;
            this.ctrlPostN.IsUnique = true;
            this.ctrlPostN.Location = new System.Drawing.Point(7, 6);
            this.ctrlPostN.MaxLength = 256;
            this.ctrlPostN.Name = "ctrlPostN";
            this.ctrlPostN.RelatedLabel = null;
            this.ctrlPostN.ReserveWord = "";
            this.ctrlPostN.SaveInField = "Id";
            this.ctrlPostN.Size = new System.Drawing.Size(234, 21);
            this.ctrlPostN.TabIndex = 0;
            this.ctrlPostN.Value = 1D;
            this.ctrlPostN.ValueEquation = "";
            this.ctrlPostN.Word = "Id";
            // 
            // xtrRelatedWindow1
            // 
            this.xtrRelatedWindow1.Controls.Add(this.numCashCredit);
            this.xtrRelatedWindow1.Controls.Add(this.numAddedCredit);
            this.xtrRelatedWindow1.Controls.Add(this.numSessionCount);
            this.xtrRelatedWindow1.Controls.Add(this.NmbValue);
            this.xtrRelatedWindow1.Controls.Add(this.SrhCashAcc);
            this.xtrRelatedWindow1.Controls.Add(this.SrhAccount);
            this.xtrRelatedWindow1.DataChanged = false;
            this.xtrRelatedWindow1.DataGuideField = "BondGuide";
            this.xtrRelatedWindow1.DataMainGuideField = "AccNmbGuide";
            this.xtrRelatedWindow1.InShowData = false;
            this.xtrRelatedWindow1.Location = new System.Drawing.Point(9, 253);
            this.xtrRelatedWindow1.Name = "xtrRelatedWindow1";
            this.xtrRelatedWindow1.RelatedControl = null;
            this.xtrRelatedWindow1.ReplasmentLabel = "Credit";
            this.xtrRelatedWindow1.SaveInTable = "CardBonds";
            this.xtrRelatedWindow1.Size = new System.Drawing.Size(403, 125);
            this.xtrRelatedWindow1.TabIndex = 5;
            this.xtrRelatedWindow1.Word = "";
            // 
            // numCashCredit
            // 
            this.numCashCredit.AllowNegative = true;
            this.numCashCredit.AllowPart = true;
            this.numCashCredit.AutoNumber = false;
            this.numCashCredit.CharsList = "";
            this.numCashCredit.ClearOnNew = true;
            this.numCashCredit.DefaultValue = 0D;
            this.numCashCredit.FormatCostom = "0.00 {EDpOffPer}";
            this.numCashCredit.FormatType = IFormatetype.Ammount;
            this.numCashCredit.IsNeeded = false;
            this.numCashCredit.IsUnique = false;
            this.numCashCredit.Location = new System.Drawing.Point(8, 43);
            this.numCashCredit.MaxLength = 256;
            this.numCashCredit.Name = "numCashCredit";
            this.numCashCredit.RelatedLabel = null;
            this.numCashCredit.ReserveWord = "";
            this.numCashCredit.SaveInField = "CashCredit";
            this.numCashCredit.Size = new System.Drawing.Size(300, 21);
            this.numCashCredit.TabIndex = 8;
            this.numCashCredit.Value = 0D;
            this.numCashCredit.ValueEquation = "";
            this.numCashCredit.Word = "CashCredit";
            // 
            // numAddedCredit
            // 
            this.numAddedCredit.AllowNegative = true;
            this.numAddedCredit.AllowPart = true;
            this.numAddedCredit.AutoNumber = false;
            this.numAddedCredit.CharsList = "";
            this.numAddedCredit.ClearOnNew = true;
            this.numAddedCredit.DefaultValue = 0D;
            this.numAddedCredit.FormatCostom = "0000";
            this.numAddedCredit.FormatType = IFormatetype.Ammount;
            this.numAddedCredit.IsNeeded = false;
            this.numAddedCredit.IsUnique = false;
            this.numAddedCredit.Location = new System.Drawing.Point(323, 43);
            this.numAddedCredit.MaxLength = 256;
            this.numAddedCredit.Name = "numAddedCredit";
            this.numAddedCredit.RelatedLabel = null;
            this.numAddedCredit.ReserveWord = "";
            this.numAddedCredit.SaveInField = "BanckCredit";
            this.numAddedCredit.Size = new System.Drawing.Size(107, 21);
            this.numAddedCredit.TabIndex = 3;
            this.numAddedCredit.Value = 0D;
            this.numAddedCredit.ValueEquation = "";
            this.numAddedCredit.Visible = false;
            // 
            // SrhAccount
            // 
            this.SrhAccount.ClearOnNew = true;
            this.SrhAccount.DefaultValue = "";
            this.SrhAccount.IsNeeded = true;
            this.SrhAccount.IsUnique = false;
            this.SrhAccount.Location = new System.Drawing.Point(8, 97);
            this.SrhAccount.MaxLength = 256;
            this.SrhAccount.Name = "srhAccount";
            this.SrhAccount.RelatedLabel = null;
            this.SrhAccount.SaveInField = "AccountNumber";
            this.SrhAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhAccount.SearchCondition = "";
            this.SrhAccount.Size = new System.Drawing.Size(335, 21);
            this.SrhAccount.TabIndex = 2;
            this.SrhAccount.Value = "";
            this.SrhAccount.ValueEquation = "";
            // 
            // SrhCashAcc
            // 
            this.SrhCashAcc.ClearOnNew = true;
            this.SrhCashAcc.DefaultValue = "";
            this.SrhCashAcc.IsNeeded = true;
            this.SrhCashAcc.IsUnique = false;
            this.SrhCashAcc.Location = new System.Drawing.Point(8, 71);
            this.SrhCashAcc.MaxLength = 256;
            this.SrhCashAcc.Name = "srhCashAccount";
            this.SrhCashAcc.RelatedLabel = null;
            this.SrhCashAcc.SaveInField = "CashAccount";
            this.SrhCashAcc.SearchAutoType = ICardType.NormalAccounts;
            this.SrhCashAcc.SearchCondition = "";
            this.SrhCashAcc.Size = new System.Drawing.Size(300, 21);
            this.SrhCashAcc.TabIndex = 2;
            this.SrhCashAcc.Value = "";
            this.SrhCashAcc.ValueEquation = "";
            this.SrhCashAcc.Word = "CashAccount";
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.Location = new System.Drawing.Point(7, 122);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = "srhCostCenter";
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = "CostCenter";
            this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "ccType =7 and ccCoustomer >0";
            this.SrhCostCenter.Size = new System.Drawing.Size(362, 21);
            this.SrhCostCenter.TabIndex = 0;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = "CostCenter";
            // 
            // srhAgent
            // 
            this.srhAgent.ClearOnNew = true;
            this.srhAgent.DefaultValue = "";
            this.srhAgent.IsNeeded = true;
            this.srhAgent.IsUnique = false;
            this.srhAgent.Location = new System.Drawing.Point(7, 91);
            this.srhAgent.MaxLength = 256;
            this.srhAgent.Name = "srhAgent";
            this.srhAgent.RelatedLabel = null;
            this.srhAgent.SaveInField = "Agent";
            this.srhAgent.SearchAutoType = ICardType.AgentsCards;
            this.srhAgent.SearchCondition = "";
            this.srhAgent.Size = new System.Drawing.Size(362, 21);
            this.srhAgent.TabIndex = 4;
            this.srhAgent.Value = "";
            this.srhAgent.ValueEquation = "";
            this.srhAgent.Word = "";
            // 
            // cmbGymDetail
            // 
            this.cmbGymDetail.ClearOnNew = false;
            this.cmbGymDetail.DataValue = null;
            this.cmbGymDetail.DefaultValue = null;
            this.cmbGymDetail.DisplayMemberIsTerm = false;
            this.cmbGymDetail.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.cmbGymDetail.IsNeeded = true;
            this.cmbGymDetail.Location = new System.Drawing.Point(7, 177);
            this.cmbGymDetail.Name = "cmbGymDetail";
            this.cmbGymDetail.OrderField = "CmpName";
            this.cmbGymDetail.ReserveWord = "";
            this.cmbGymDetail.SaveInField = "Product";
            this.cmbGymDetail.SearchCondition = "";
            this.cmbGymDetail.Size = new System.Drawing.Size(310, 21);
            this.cmbGymDetail.SourceStatement = "";
            this.cmbGymDetail.TabIndex = 71;
            this.cmbGymDetail.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.cmbGymDetail.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
            this.cmbGymDetail.Word = "Product";
            // 
            // gridSessions
            // 
            this.gridSessions.AfectRowSaveEvent = false;
            this.gridSessions.AllowAddRows = false;
            this.gridSessions.AllowDeleteRows = true;
            this.gridSessions.AllowUserToSortData = true;
            this.gridSessions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.gridSessions.AutoLoadData = true;
            this.gridSessions.AutoSaveData = true;
            this.gridSessions.ClearOnNew = true;
            this.gridSessions.DefaultCol.ColHdrStyle = this.iGColHdrStyle4;
            this.gridSessions.CurrencyField = "";
            this.gridSessions.DefaultCol.CellStyle = this.iGCellStyle4;
            this.gridSessions.DefaultRow.Height = 20;
            this.gridSessions.IsNeeded = false;
            this.gridSessions.Location = new System.Drawing.Point(418, 91);
            this.gridSessions.MainField = "ParentId";
            this.gridSessions.MinRowsCount = 0;
            this.gridSessions.Name = "gridSessions";
            this.gridSessions.NeedToSetChange = true;
            this.gridSessions.RecordGuideField = "";
            this.gridSessions.RowHeader.CellStyle = this.iGCellStyle5;
            this.gridSessions.SaveinTable = "Sessions";
            this.gridSessions.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.gridSessions.ShowNumbers = true;
            this.gridSessions.Size = new System.Drawing.Size(253, 311);
            this.gridSessions.TabIndex = 72;
            this.gridSessions.UseProgramStyle = true;
            this.gridSessions.WindowKey = "";
            this.gridSessions.Word = "";
            // 
            // lblMounth
            // 
            this.lblMounth.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMounth.Location = new System.Drawing.Point(418, 60);
            this.lblMounth.Name = "lblMounth";
            this.lblMounth.Size = new System.Drawing.Size(252, 24);
            this.lblMounth.TabIndex = 73;
            this.lblMounth.Text = "Mounth";
            this.lblMounth.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblMounth.Word = "Mounth";
            // 
            // NmbValue
            // 
            this.NmbValue.AllowNegative = true;
            this.NmbValue.AllowPart = true;
            this.NmbValue.AutoNumber = false;
            this.NmbValue.CharsList = "";
            this.NmbValue.ClearOnNew = true;
            this.NmbValue.DefaultValue = 0D;
            this.NmbValue.FormatCostom = "0000";
            this.NmbValue.FormatType = IFormatetype.Ammount;
            this.NmbValue.IsNeeded = true;
            this.NmbValue.IsUnique = false;
            this.NmbValue.Location = new System.Drawing.Point(8, 16);
            this.NmbValue.MaxLength = 256;
            this.NmbValue.Name = "numCostPrice";
            this.NmbValue.RelatedLabel = null;
            this.NmbValue.ReserveWord = "";
            this.NmbValue.SaveInField = "";
            this.NmbValue.Size = new System.Drawing.Size(300, 21);
            this.NmbValue.TabIndex = 1;
            this.NmbValue.Value = 0D;
            this.NmbValue.ValueEquation = "";
            this.NmbValue.Word = "Price";
            // 
            // numSessionCount
            // 
            this.numSessionCount.AllowNegative = true;
            this.numSessionCount.AllowPart = true;
            this.numSessionCount.AutoNumber = false;
            this.numSessionCount.CharsList = "";
            this.numSessionCount.ClearOnNew = true;
            this.numSessionCount.DefaultValue = 0D;
            this.numSessionCount.FormatCostom = "0000";
            this.numSessionCount.FormatType = IFormatetype.Ammount;
            this.numSessionCount.IsNeeded = true;
            this.numSessionCount.IsUnique = false;
            this.numSessionCount.Location = new System.Drawing.Point(323, 16);
            this.numSessionCount.MaxLength = 256;
            this.numSessionCount.Name = "numSessionCount";
            this.numSessionCount.RelatedLabel = null;
            this.numSessionCount.ReserveWord = "";
            this.numSessionCount.SaveInField = "";
            this.numSessionCount.Size = new System.Drawing.Size(107, 21);
            this.numSessionCount.TabIndex = 3;
            this.numSessionCount.Value = 0D;
            this.numSessionCount.ValueEquation = "";
            this.numSessionCount.Visible = false;
            // 
            // srhEndDate
            // 
            this.srhEndDate.ClearOnNew = true;
            this.srhEndDate.DefaultValue = "";
            this.srhEndDate.IsNeeded = true;
            this.srhEndDate.IsUnique = false;
            this.srhEndDate.Location = new System.Drawing.Point(7, 150);
            this.srhEndDate.MaxLength = 256;
            this.srhEndDate.Name = "srhEndDate";
            this.srhEndDate.RelatedLabel = null;
            this.srhEndDate.SaveInField = "Summary";
            this.srhEndDate.SearchAutoType = ICardType.AgentsCards;
            this.srhEndDate.SearchCondition = "";
            this.srhEndDate.Size = new System.Drawing.Size(362, 21);
            this.srhEndDate.TabIndex = 4;
            this.srhEndDate.Value = "";
            this.srhEndDate.ValueEquation = "";
            this.srhEndDate.Word = "";
            // 
            // ctrlDateEnd
            // 
            this.ctrlDateEnd.DateValue = 43318D;
            this.ctrlDateEnd.DefaultValue = new System.DateTime(((long)(0)));
            this.ctrlDateEnd.Location = new System.Drawing.Point(255, 35);
            this.ctrlDateEnd.Name = "ctrlDateEnd";
            this.ctrlDateEnd.MinimumSize = new System.Drawing.Size(50, 21);
            this.ctrlDateEnd.Size = new System.Drawing.Size(157, 21);
            this.ctrlDateEnd.TabIndex = 74;
            this.ctrlDateEnd.Value = new System.DateTime(2018, 8, 8, 0, 0, 0, 0);
            this.ctrlDateEnd.ValueEquation = "";
            this.ctrlDateEnd.Word = "DateEnd";
            this.ctrlDateEnd.AllowNullValues = false;
            this.ctrlDateEnd.DateFormat = Dalratra.Classes.DateFormats.MinusShort;
            this.ctrlDateEnd.DateType = IDateType.Miladi;
            this.ctrlDateEnd.OnlyDate = false;
            this.ctrlDateEnd.SaveInField = "DateEnd";
            // 
            // srhBranch
            // 
            this.srhBranch.ClearOnNew = true;
            this.srhBranch.DefaultValue = "";
            this.srhBranch.IsNeeded = false;
            this.srhBranch.IsUnique = false;
            this.srhBranch.Location = new System.Drawing.Point(7, 204);
            this.srhBranch.MaxLength = 256;
            this.srhBranch.Name = "srhBranch";
            this.srhBranch.RelatedLabel = null;
            this.srhBranch.SaveInField = StringTable.StringTable.GetString2(36596);
            this.srhBranch.SearchAutoType = ICardType.Projects;
            this.srhBranch.SearchCondition = "";
            this.srhBranch.Size = new System.Drawing.Size(310, 21);
            this.srhBranch.TabIndex = 75;
            this.srhBranch.Value = "";
            this.srhBranch.ValueEquation = "";
            this.srhBranch.Word = "";
            // 
            // srhProduct
            // 
            this.srhProduct.ClearOnNew = true;
            this.srhProduct.DefaultValue = "";
            this.srhProduct.IsNeeded = false;
            this.srhProduct.IsUnique = false;
            this.srhProduct.Location = new System.Drawing.Point(7, 232);
            this.srhProduct.MaxLength = 256;
            this.srhProduct.Name = "srhProduct";
            this.srhProduct.RelatedLabel = null;
            this.srhProduct.SaveInField = "Branch";
            this.srhProduct.SearchAutoType = ICardType.Branches;
            this.srhProduct.SearchCondition = "";
            this.srhProduct.Size = new System.Drawing.Size(310, 21);
            this.srhProduct.TabIndex = 75;
            this.srhProduct.Value = "";
            this.srhProduct.ValueEquation = "";
            this.srhProduct.Word = "";
            // 
            // FrmGymAttendancesSubscription
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.srhCurrency;
            this.CardDateControl = this.ctrlBondDate;
            this.CardRate = this.numMainRate;
            this.ClientSize = new System.Drawing.Size(679, 501);
            this.Controls.Add(this.srhProduct);
            this.Controls.Add(this.srhBranch);
            this.Controls.Add(this.ctrlDateEnd);
            this.Controls.Add(this.lblMounth);
            this.Controls.Add(this.gridSessions);
            this.Controls.Add(this.cmbGymDetail);
            this.Controls.Add(this.btnCashPay);
            this.Controls.Add(this.SrhCostCenter);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.btnLock);
            this.Controls.Add(this.picTure);
            this.Controls.Add(this.ctrlBondDate);
            this.Controls.Add(this.numMainRate);
            this.Controls.Add(this.cmbSecurity);
            this.Controls.Add(this.srhCurrency);
            this.Controls.Add(this.txtBondValueWord);
            this.Controls.Add(this.srhEndDate);
            this.Controls.Add(this.srhAgent);
            this.Controls.Add(this.srhPlayer);
            this.Controls.Add(this.ctrlDataDate);
            this.Controls.Add(this.ctrlPostN);
            this.Controls.Add(this.xtrRelatedWindow1);
            this.DataDateControl = this.ctrlDataDate;
            this.PostedField = "Posted";
            this.SaveInTable = "DataCard";
            this.Word = "";
            this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmBond_BeforeDataSave);
            this.FormWillBeLoad += new System.EventHandler(this.FrmBond_FormWillBeLoad);
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmBond_DataUpdateSuccessfully);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmBond_DataInsertedSuccessfully);
            this.FormLoaded += new System.EventHandler(this.FrmBond_Loaded);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.xtrRelatedWindow1, 0);
            this.Controls.SetChildIndex(this.ctrlPostN, 0);
            this.Controls.SetChildIndex(this.ctrlDataDate, 0);
            this.Controls.SetChildIndex(this.srhPlayer, 0);
            this.Controls.SetChildIndex(this.srhAgent, 0);
            this.Controls.SetChildIndex(this.srhEndDate, 0);
            this.Controls.SetChildIndex(this.txtBondValueWord, 0);
            this.Controls.SetChildIndex(this.srhCurrency, 0);
            this.Controls.SetChildIndex(this.cmbSecurity, 0);
            this.Controls.SetChildIndex(this.numMainRate, 0);
            this.Controls.SetChildIndex(this.ctrlBondDate, 0);
            this.Controls.SetChildIndex(this.picTure, 0);
            this.Controls.SetChildIndex(this.btnLock, 0);
            this.Controls.SetChildIndex(this.btnImage, 0);
            this.Controls.SetChildIndex(this.SrhCostCenter, 0);
            this.Controls.SetChildIndex(this.btnCashPay, 0);
            this.Controls.SetChildIndex(this.cmbGymDetail, 0);
            this.Controls.SetChildIndex(this.gridSessions, 0);
            this.Controls.SetChildIndex(this.lblMounth, 0);
            this.Controls.SetChildIndex(this.ctrlDateEnd, 0);
            this.Controls.SetChildIndex(this.srhBranch, 0);
            this.Controls.SetChildIndex(this.srhProduct, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picTure)).EndInit();
            this.xtrRelatedWindow1.ResumeLayout(false);
            this.xtrRelatedWindow1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridSessions)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

	}
}
