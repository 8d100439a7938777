/*
 * Edits one accounting entry of the type named by OP_ID, made of header fields and a grid of
 * account lines with debit and credit amounts, currency and rate, saved to the parfirst table.
 * Each header control binds to the column named in its SaveInField. When the form loads,
 * getTBReader reads that entry type's settings row into get. PrepareGrid then builds the grid
 * columns from those settings and creates the EntryGridLocker that writes the debit, credit and
 * difference totals into txtKyd, txtDinarT and txtMdyn. FormLoaded then applies the currency,
 * group and numbering rules. Save and delete are cancelled when the date or account checks fail,
 * and a successful insert or update runs the bond check and may offer a quick print.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses {
	/// <summary>
	/// Most behaviour comes from base-form events wired at the end of InitializeComponent; OP_ID
	/// must be set before the form loads, because getTBReader and PrepareGrid both query by it.
	/// </summary>
	public class FrmBond : FormDataEntryDalratra {
		private System.ComponentModel.IContainer components = null;
		// The entry (bond) type this form is opened on: DatabaseVoids sets it beside KeysToSave["OP_ID"] (as EntryBond's).
		public string OP_ID = "";
		// A SQL text literal: quoted, single quotes doubled (the statements append it right after "=").
		private static string SqlChar(object value) { return "'" + Convert.ToString(value).Replace("'", "''") + "'"; }
		private SecurityComboBox cmbFormTypes;
		private XtrDataDate xtrDataDate1;
		private XtrDataNumber txtBondNo;
		private XtrSearchData txtCurrency;
		private XtrDataNumber txtCurrencyRate;
		public XtrDataDate InDate;
		private XtrDataText txtExplain;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton toggleFinish;
		private Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton XBtnCopyFirstBond;
		private Dalratra.Controls.Ribbon.ObdavoButton btnBrowCard;
		private EnterImageData xtrEnterImageData6;
		public XtrEnterDataGrid EntryGrid;
		private ObdavoLabel labKyd;
		private XtrDataNumber txtKyd;
		private ObdavoLabel labMdyn;
		private XtrDataNumber txtMdyn;
		private ObdavoLabel labImgNm;
		private XtrDataNumber txtDinarT;
		private XtrDataText txtRecNam;
		private XtrDataText txtEntNam;
		private XtrDataText txtDsportNam;
		private XtrDataText txtPayNam;
		private XtrDataButton xBtnBill;
		public XtrSearchData SrhAccount;
		public XtrSearchData SrhCostCenter;
		private XtrDataText txtForinNam;
		private XtrDataText txtEmpNam;
		private XtrDataText txtForoutNam;
		public XtrDataDate eDOperation;
		public XtrSearchData xtrSearchData1;
		public XtrSearchData xtrSearchData3;
		public bool TempOption;
		/// <summary>
		/// Settings row for the current entry type, assigned only by getTBReader; PrepareGrid and
		/// FormLoaded read it, so neither can run before getTBReader.
		/// </summary>
		private TBReader get;
		private XtrColInformations nokforms;
		private string BriefBillFormat = "";
		private bool QuickPrintBriefBill = false;
		private bool QuickPrintCompleteBill = false;
		/// <summary>
		/// Starts null and is created in PrepareGrid; SetTotals calls it directly, so totals can
		/// only be recomputed after PrepareGrid has run.
		/// </summary>
		private EntryGridLocker AccountLoc = null;
		/// <summary>
		/// Set in getTBReader; after a delete it decides whether CheckDeletedBond is called.
		/// </summary>
		private bool IsInstallmentBond = false;

		#region Control Designe

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid saves its rows to "parfirst" keyed by "CrGuide". CardCurrency, CardDateControl,
		/// CardRate and DataDateControl give the base form its currency, rate and date controls.
		/// </summary>
		private void InitializeComponent() {
			this.cmbFormTypes = new SecurityComboBox();
			this.xtrDataDate1 = new XtrDataDate();
			this.txtBondNo = new XtrDataNumber();
			this.txtCurrency = new XtrSearchData();
			this.txtCurrencyRate = new XtrDataNumber();
			this.InDate = new XtrDataDate();
			this.txtExplain = new XtrDataText();
			this.toggleFinish = new XtrToggleButton();
			this.btnBrowCard = new ObdavoButton();
			this.xtrEnterImageData6 = new EnterImageData();
			this.EntryGrid = new XtrEnterDataGrid();
			this.labKyd = new ObdavoLabel();
			this.txtKyd = new XtrDataNumber();
			this.labMdyn = new ObdavoLabel();
			this.txtMdyn = new XtrDataNumber();
			this.labImgNm = new ObdavoLabel();
			this.txtDinarT = new XtrDataNumber();
			this.txtRecNam = new XtrDataText();
			this.txtEntNam = new XtrDataText();
			this.txtDsportNam = new XtrDataText();
			this.txtPayNam = new XtrDataText();
			this.SrhCostCenter = new XtrSearchData();
			this.xBtnBill = new XtrDataButton();
			this.xtrSearchData3 = new XtrSearchData();
			this.xtrSearchData1 = new XtrSearchData();
			this.SrhAccount = new XtrSearchData();
			this.txtForinNam = new XtrDataText();
			this.txtEmpNam = new XtrDataText();
			this.txtForoutNam = new XtrDataText();
			this.eDOperation = new XtrDataDate();
			this.XBtnCopyFirstBond = new XtrButton();
			((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.xtrEnterImageData6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.EntryGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// BtnClose
			// 
			this.BtnClose.Location = new System.Drawing.Point(664, 481);
			this.BtnClose.TabIndex = 22;
			// 
			// BtnDelete
			// 
			this.BtnDelete.Location = new System.Drawing.Point(570, 481);
			this.BtnDelete.TabIndex = 21;
			// 
			// BtnUpdate
			// 
			this.BtnUpdate.Location = new System.Drawing.Point(476, 481);
			this.BtnUpdate.TabIndex = 20;
			// 
			// BtnNew
			// 
			this.BtnNew.Location = new System.Drawing.Point(382, 481);
			this.BtnNew.TabIndex = 19;
			// 
			// BtnInsert
			// 
			this.BtnInsert.Location = new System.Drawing.Point(288, 481);
			this.BtnInsert.TabIndex = 18;
			// 
			// BtnPrint
			// 
			this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.BtnPrint.Location = new System.Drawing.Point(665, 442);
			this.BtnPrint.Size = new System.Drawing.Size(89, 32);
			this.BtnPrint.TabIndex = 17;
			this.BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// cmbFormTypes
			// 
			this.cmbFormTypes.DrawMode = System.Windows.Forms.DrawMode.Normal;
			this.cmbFormTypes.IncreaseWidthByTheBiggestItem = false;
			this.cmbFormTypes.IncreaseWidthByTheBiggestItemd = false;
			this.cmbFormTypes.KeyUpSender = null;
			this.cmbFormTypes.Line = "";
			this.cmbFormTypes.Location = new System.Drawing.Point(209, 5);
			this.cmbFormTypes.Name = "cmbFormTypes";
			this.cmbFormTypes.Size = new System.Drawing.Size(169, 21);
			this.cmbFormTypes.TabIndex = 1;
			this.cmbFormTypes.TabStop = false;
			// 
			// xtrDataDate1
			// 
			this.xtrDataDate1.AllowNullValues = false;
			this.xtrDataDate1.DateFormat = DateFormats.MinusShort;
			this.xtrDataDate1.DateType = IDateType.Miladi;
			this.xtrDataDate1.DateValue = 44635D;
			this.xtrDataDate1.DefaultValue = new System.DateTime(((long)(0)));
			this.xtrDataDate1.Location = new System.Drawing.Point(380, 5);
			this.xtrDataDate1.MinimumSize = new System.Drawing.Size(50, 21);
			this.xtrDataDate1.Name = "xtrDataDate1";
			this.xtrDataDate1.OnlyDate = false;
			this.xtrDataDate1.SaveInField = "bnodt";
			this.xtrDataDate1.Size = new System.Drawing.Size(165, 21);
			this.xtrDataDate1.TabIndex = 2;
			this.xtrDataDate1.TabStop = false;
			this.xtrDataDate1.Value = new System.DateTime(2022, 3, 17, 0, 0, 0, 0);
			this.xtrDataDate1.ValueEquation = "";
			this.xtrDataDate1.Word = "bnodt";
			// 
			// txtBondNo
			// 
			this.txtBondNo.ActivateAltAction = false;
			this.txtBondNo.AllowNegative = true;
			this.txtBondNo.AllowPart = false;
			this.txtBondNo.AutoNumber = true;
			this.txtBondNo.CharsList = "";
			this.txtBondNo.ClearOnNew = true;
			this.txtBondNo.DefaultValue = 0D;
			this.txtBondNo.FormatCostom = "bnonum";
			this.txtBondNo.FormatType = IFormatetype.Custom;
			this.txtBondNo.IsNeeded = true;
			this.txtBondNo.IsUnique = true;
			this.txtBondNo.Location = new System.Drawing.Point(10, 5);
			this.txtBondNo.MaxLength = 256;
			this.txtBondNo.Name = "txtBondNo";
			this.txtBondNo.RelatedLabel = null;
			this.txtBondNo.ReserveWord = "";
			this.txtBondNo.SaveInField = "bnonum";
			this.txtBondNo.Size = new System.Drawing.Size(185, 21);
			this.txtBondNo.TabIndex = 0;
			this.txtBondNo.TabStop = false;
			this.txtBondNo.UseGroupStartNumber = true;
			this.txtBondNo.Value = 1D;
			this.txtBondNo.ValueEquation = "";
			this.txtBondNo.Word = "bnonum";
			// 
			// txtCurrency
			// 
			this.txtCurrency.ClearOnNew = true;
			this.txtCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.txtCurrency.DefaultValue = "";
			this.txtCurrency.IsNeeded = true;
			this.txtCurrency.IsUnique = false;
			this.txtCurrency.Location = new System.Drawing.Point(209, 32);
			this.txtCurrency.MaxLength = 256;
			this.txtCurrency.Name = "txtCurrency";
			this.txtCurrency.RelatedLabel = null;
			this.txtCurrency.SaveInField = "curr";
			this.txtCurrency.SearchAutoType = ICardType.Currency;
			this.txtCurrency.SearchCondition = "";
			this.txtCurrency.SearchType = Dalratra.Controls.SearchType.Normal;
			this.txtCurrency.Size = new System.Drawing.Size(295, 21);
			this.txtCurrency.TabIndex = 4;
			this.txtCurrency.Value = "";
			this.txtCurrency.ValueEquation = "";
			this.txtCurrency.Word = "crrname";
			// 
			// txtCurrencyRate
			// 
			this.txtCurrencyRate.ActivateAltAction = false;
			this.txtCurrencyRate.AllowNegative = true;
			this.txtCurrencyRate.AllowPart = true;
			this.txtCurrencyRate.AutoNumber = false;
			this.txtCurrencyRate.CharsList = "";
			this.txtCurrencyRate.ClearOnNew = false;
			this.txtCurrencyRate.DefaultValue = 0D;
			this.txtCurrencyRate.FormatCostom = "rate";
			this.txtCurrencyRate.FormatType = IFormatetype.Rate;
			this.txtCurrencyRate.IsNeeded = true;
			this.txtCurrencyRate.IsUnique = false;
			this.txtCurrencyRate.Location = new System.Drawing.Point(560, 32);
			this.txtCurrencyRate.MaxLength = 256;
			this.txtCurrencyRate.Name = "txtCurrencyRate";
			this.txtCurrencyRate.RelatedLabel = null;
			this.txtCurrencyRate.ReserveWord = "";
			this.txtCurrencyRate.SaveInField = "currate";
			this.txtCurrencyRate.SaveInRow = "xg_ExceptSign";
			this.txtCurrencyRate.Size = new System.Drawing.Size(193, 21);
			this.txtCurrencyRate.TabIndex = 5;
			this.txtCurrencyRate.UseGroupStartNumber = false;
			this.txtCurrencyRate.Value = 0D;
			this.txtCurrencyRate.ValueEquation = "";
			this.txtCurrencyRate.Word = "currate";
			// 
			// InDate
			// 
			this.InDate.AllowNullValues = false;
			this.InDate.DateFormat = DateFormats.MinusShort;
			this.InDate.DateType = IDateType.Miladi;
			this.InDate.DateValue = 44635D;
			this.InDate.DefaultValue = new System.DateTime(((long)(0)));
			this.InDate.Location = new System.Drawing.Point(10, 32);
			this.InDate.MinimumSize = new System.Drawing.Size(50, 21);
			this.InDate.Name = "InDate";
			this.InDate.OnlyDate = false;
			this.InDate.SaveInField = "tdate";
			this.InDate.Size = new System.Drawing.Size(185, 21);
			this.InDate.TabIndex = 3;
			this.InDate.Value = new System.DateTime(2022, 3, 17, 0, 0, 0, 0);
			this.InDate.ValueEquation = "";
			this.InDate.Word = "tdate";
			// 
			// txtExplain
			// 
			this.txtExplain.ActivateAltAction = false;
			this.txtExplain.CharsList = "";
			this.txtExplain.ClearOnNew = true;
			this.txtExplain.IsNeeded = false;
			this.txtExplain.IsUnique = false;
			this.txtExplain.Location = new System.Drawing.Point(10, 114);
			this.txtExplain.MaxLength = 256;
			this.txtExplain.Name = "txtExplain";
			this.txtExplain.RelatedLabel = null;
			this.txtExplain.ReserveWord = "";
			this.txtExplain.SaveInField = "wbmn";
			this.txtExplain.Size = new System.Drawing.Size(494, 21);
			this.txtExplain.TabIndex = 8;
			this.txtExplain.ValueEquation = "";
			this.txtExplain.Word = "wbmn";
			// 
			// toggleFinish
			// 
			this.toggleFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.toggleFinish.Location = new System.Drawing.Point(285, 442);
			this.toggleFinish.Name = "toggleFinish";
			this.toggleFinish.Size = new System.Drawing.Size(173, 33);
			this.toggleFinish.TabIndex = 14;
			this.toggleFinish.Text = "Finish";
			this.toggleFinish.Word = "Finish";
			// 
			// XBtnCopyFirstBond
			// 
			this.XBtnCopyFirstBond.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.XBtnCopyFirstBond.Location = new System.Drawing.Point(506, 414);
			this.XBtnCopyFirstBond.MyCommand = FormCommand.None;
			this.XBtnCopyFirstBond.Name = "XBtnCopyFirstBond";
			this.XBtnCopyFirstBond.Size = new System.Drawing.Size(248, 23);
			this.XBtnCopyFirstBond.TabIndex = 16;
			this.XBtnCopyFirstBond.TabStop = false;
			this.XBtnCopyFirstBond.Text = "CopyFirstBond";
			this.XBtnCopyFirstBond.Word = "CopyFirstBond";
			// 
			// btnBrowCard
			// 
			this.btnBrowCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnBrowCard.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			this.btnBrowCard.Location = new System.Drawing.Point(506, 442);
			this.btnBrowCard.MyCommand = "";
			this.btnBrowCard.Name = "btnBrowCard";
			this.btnBrowCard.Size = new System.Drawing.Size(152, 33);
			this.btnBrowCard.StartLocation = new System.Drawing.Point(0, 0);
			this.btnBrowCard.TabIndex = 15;
			this.btnBrowCard.Text = "UploadDocs";
			this.btnBrowCard.Word = "UploadDocs";
			// 
			// xtrEnterImageData6
			// 
			this.xtrEnterImageData6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.xtrEnterImageData6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.xtrEnterImageData6.BrowseButton = this.btnBrowCard;
			this.xtrEnterImageData6.FileType = 0;
			this.xtrEnterImageData6.ImageLocation = @"Xtra.Files\FileCons.jpeg";
			this.xtrEnterImageData6.Location = new System.Drawing.Point(461, 442);
			this.xtrEnterImageData6.MyFunction = "";
			this.xtrEnterImageData6.Name = "xtrEnterImageData6";
			this.xtrEnterImageData6.SaveInField = "CardFilePath";
			this.xtrEnterImageData6.Size = new System.Drawing.Size(37, 33);
			this.xtrEnterImageData6.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.xtrEnterImageData6.TabIndex = 49;
			this.xtrEnterImageData6.TabStop = false;
			this.xtrEnterImageData6.Word = "UploadDocs";
			// 
			// EntryGrid
			// 
			this.EntryGrid.AfectRowSaveEvent = false;
			this.EntryGrid.AllowAddRows = true;
			this.EntryGrid.AllowDeleteRows = true;
			this.EntryGrid.AllowUserToSortData = true;
			this.EntryGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.EntryGrid.AutoLoadData = true;
			this.EntryGrid.AutoSaveData = true;
			this.EntryGrid.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
			this.EntryGrid.ClearOnNew = true;
			this.EntryGrid.CurrencyField = "curr";
			this.EntryGrid.CustomShowSource = "";
			this.EntryGrid.DefaultRow.Height = 20;
			this.EntryGrid.IsNeeded = true;
			this.EntryGrid.Location = new System.Drawing.Point(10, 138);
			this.EntryGrid.MainField = "ID";
			this.EntryGrid.MinRowsCount = 100;
			this.EntryGrid.Name = "EGrd";
			this.EntryGrid.NeedToSetChange = true;
			this.EntryGrid.OpenTransactionRow = false;
			this.EntryGrid.PaintingTypeActivated = false;
			this.EntryGrid.RecordGuideField = "CrGuide";
			this.EntryGrid.SaveinTable = "parfirst";
			this.EntryGrid.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			this.EntryGrid.ShowFilteredLocationStatment = false;
			this.EntryGrid.ShowNumbers = true;
			this.EntryGrid.Size = new System.Drawing.Size(743, 273);
			this.EntryGrid.TabIndex = 13;
			this.EntryGrid.UseProgramStyle = true;
			this.EntryGrid.WindowKey = "";
			this.EntryGrid.Word = "xGrid1";
			this.EntryGrid.BeforeCellValueChange += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.EntryGrid_BeforeCellValueChange);
			this.EntryGrid.AfterCellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.EntryGrid_AfterCellValueChanged);
			// 
			// labKyd
			// 
			this.labKyd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labKyd.Location = new System.Drawing.Point(12, 417);
			this.labKyd.Name = "labKyd";
			this.labKyd.Size = new System.Drawing.Size(125, 16);
			this.labKyd.TabIndex = 56;
			this.labKyd.Text = "kyd";
			this.labKyd.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labKyd.Word = "kyd";
			// 
			// txtKyd
			// 
			this.txtKyd.ActivateAltAction = false;
			this.txtKyd.AllowNegative = true;
			this.txtKyd.AllowPart = true;
			this.txtKyd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtKyd.AutoNumber = false;
			this.txtKyd.CharsList = "";
			this.txtKyd.ClearOnNew = true;
			this.txtKyd.DefaultValue = 0D;
			this.txtKyd.FormatCostom = "rate";
			this.txtKyd.FormatType = IFormatetype.Ammount;
			this.txtKyd.IsNeeded = false;
			this.txtKyd.IsUnique = false;
			this.txtKyd.Location = new System.Drawing.Point(10, 437);
			this.txtKyd.MaxLength = 256;
			this.txtKyd.Name = "txtKyd";
			this.txtKyd.ReadOnly = true;
			this.txtKyd.RelatedLabel = this.labKyd;
			this.txtKyd.ReserveWord = "kyd";
			this.txtKyd.SaveInField = "";
			this.txtKyd.Size = new System.Drawing.Size(129, 21);
			this.txtKyd.TabIndex = 55;
			this.txtKyd.TabStop = false;
			this.txtKyd.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtKyd.UseGroupStartNumber = false;
			this.txtKyd.Value = 0D;
			this.txtKyd.ValueEquation = "";
			this.txtKyd.Word = "";
			// 
			// labMdyn
			// 
			this.labMdyn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labMdyn.Location = new System.Drawing.Point(10, 461);
			this.labMdyn.Name = "labMdyn";
			this.labMdyn.Size = new System.Drawing.Size(266, 16);
			this.labMdyn.TabIndex = 54;
			this.labMdyn.Text = "mdyn";
			this.labMdyn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labMdyn.Word = "mdyn";
			// 
			// txtMdyn
			// 
			this.txtMdyn.ActivateAltAction = false;
			this.txtMdyn.AllowNegative = false;
			this.txtMdyn.AllowPart = true;
			this.txtMdyn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtMdyn.AutoNumber = false;
			this.txtMdyn.CharsList = "";
			this.txtMdyn.ClearOnNew = true;
			this.txtMdyn.DefaultValue = 0D;
			this.txtMdyn.FormatCostom = "rate";
			this.txtMdyn.FormatType = IFormatetype.Ammount;
			this.txtMdyn.IsNeeded = false;
			this.txtMdyn.IsUnique = false;
			this.txtMdyn.Location = new System.Drawing.Point(10, 481);
			this.txtMdyn.MaxLength = 256;
			this.txtMdyn.Name = "txtMdyn";
			this.txtMdyn.ReadOnly = true;
			this.txtMdyn.RelatedLabel = this.labMdyn;
			this.txtMdyn.ReserveWord = "mdyn";
			this.txtMdyn.SaveInField = "";
			this.txtMdyn.Size = new System.Drawing.Size(266, 21);
			this.txtMdyn.TabIndex = 53;
			this.txtMdyn.TabStop = false;
			this.txtMdyn.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtMdyn.UseGroupStartNumber = false;
			this.txtMdyn.Value = 0D;
			this.txtMdyn.ValueEquation = "";
			this.txtMdyn.Word = "";
			// 
			// labImgNm
			// 
			this.labImgNm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labImgNm.Location = new System.Drawing.Point(149, 417);
			this.labImgNm.Name = "labImgNm";
			this.labImgNm.Size = new System.Drawing.Size(125, 16);
			this.labImgNm.TabIndex = 58;
			this.labImgNm.Text = "imgnm";
			this.labImgNm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labImgNm.Word = "imgnm";
			// 
			// txtDinarT
			// 
			this.txtDinarT.ActivateAltAction = false;
			this.txtDinarT.AllowNegative = true;
			this.txtDinarT.AllowPart = true;
			this.txtDinarT.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.txtDinarT.AutoNumber = false;
			this.txtDinarT.CharsList = "";
			this.txtDinarT.ClearOnNew = true;
			this.txtDinarT.DefaultValue = 0D;
			this.txtDinarT.FormatCostom = "rate";
			this.txtDinarT.FormatType = IFormatetype.Ammount;
			this.txtDinarT.IsNeeded = false;
			this.txtDinarT.IsUnique = false;
			this.txtDinarT.Location = new System.Drawing.Point(147, 437);
			this.txtDinarT.MaxLength = 256;
			this.txtDinarT.Name = "txtDinarT";
			this.txtDinarT.ReadOnly = true;
			this.txtDinarT.RelatedLabel = this.labImgNm;
			this.txtDinarT.ReserveWord = "imgnm";
			this.txtDinarT.SaveInField = "";
			this.txtDinarT.Size = new System.Drawing.Size(129, 21);
			this.txtDinarT.TabIndex = 57;
			this.txtDinarT.TabStop = false;
			this.txtDinarT.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtDinarT.UseGroupStartNumber = false;
			this.txtDinarT.Value = 0D;
			this.txtDinarT.ValueEquation = "";
			this.txtDinarT.Word = "";
			// 
			// txtRecNam
			// 
			this.txtRecNam.ActivateAltAction = false;
			this.txtRecNam.CharsList = "";
			this.txtRecNam.ClearOnNew = true;
			this.txtRecNam.IsNeeded = false;
			this.txtRecNam.IsUnique = false;
			this.txtRecNam.Location = new System.Drawing.Point(508, 114);
			this.txtRecNam.MaxLength = 256;
			this.txtRecNam.Name = "txtRecNam";
			this.txtRecNam.RelatedLabel = null;
			this.txtRecNam.ReserveWord = "";
			this.txtRecNam.SaveInField = "BondBy";
			this.txtRecNam.Size = new System.Drawing.Size(245, 21);
			this.txtRecNam.TabIndex = 9;
			this.txtRecNam.ValueEquation = "";
			this.txtRecNam.Word = "BondBy";
			// 
			// txtEntNam
			// 
			this.txtEntNam.ActivateAltAction = false;
			this.txtEntNam.CharsList = "";
			this.txtEntNam.ClearOnNew = true;
			this.txtEntNam.IsNeeded = false;
			this.txtEntNam.IsUnique = false;
			this.txtEntNam.Location = new System.Drawing.Point(10, 141);
			this.txtEntNam.MaxLength = 256;
			this.txtEntNam.Name = "txtEntNam";
			this.txtEntNam.RelatedLabel = null;
			this.txtEntNam.ReserveWord = "";
			this.txtEntNam.SaveInField = "ReBy";
			this.txtEntNam.Size = new System.Drawing.Size(245, 21);
			this.txtEntNam.TabIndex = 10;
			this.txtEntNam.ValueEquation = "";
			this.txtEntNam.Visible = false;
			this.txtEntNam.Word = "ReBy";
			// 
			// txtDsportNam
			// 
			this.txtDsportNam.ActivateAltAction = false;
			this.txtDsportNam.CharsList = "";
			this.txtDsportNam.ClearOnNew = true;
			this.txtDsportNam.IsNeeded = false;
			this.txtDsportNam.IsUnique = false;
			this.txtDsportNam.Location = new System.Drawing.Point(259, 141);
			this.txtDsportNam.MaxLength = 256;
			this.txtDsportNam.Name = "txtDsportNam";
			this.txtDsportNam.RelatedLabel = null;
			this.txtDsportNam.ReserveWord = "";
			this.txtDsportNam.SaveInField = "Aporder";
			this.txtDsportNam.Size = new System.Drawing.Size(245, 21);
			this.txtDsportNam.TabIndex = 11;
			this.txtDsportNam.ValueEquation = "";
			this.txtDsportNam.Visible = false;
			this.txtDsportNam.Word = "Aporder";
			// 
			// txtPayNam
			// 
			this.txtPayNam.ActivateAltAction = false;
			this.txtPayNam.CharsList = "";
			this.txtPayNam.ClearOnNew = true;
			this.txtPayNam.IsNeeded = false;
			this.txtPayNam.IsUnique = false;
			this.txtPayNam.Location = new System.Drawing.Point(508, 141);
			this.txtPayNam.MaxLength = 256;
			this.txtPayNam.Name = "txtPayNam";
			this.txtPayNam.RelatedLabel = null;
			this.txtPayNam.ReserveWord = "";
			this.txtPayNam.SaveInField = "Taporder";
			this.txtPayNam.Size = new System.Drawing.Size(245, 21);
			this.txtPayNam.TabIndex = 12;
			this.txtPayNam.ValueEquation = "";
			this.txtPayNam.Visible = false;
			this.txtPayNam.Word = "Taporder";
			// 
			// SrhCostCenter
			// 
			this.SrhCostCenter.ClearOnNew = true;
			this.SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.SrhCostCenter.DefaultValue = "";
			this.SrhCostCenter.IsNeeded = false;
			this.SrhCostCenter.IsUnique = false;
			this.SrhCostCenter.Location = new System.Drawing.Point(444, 60);
			this.SrhCostCenter.MaxLength = 256;
			this.SrhCostCenter.Name = "SrhCostCenter";
			this.SrhCostCenter.RelatedLabel = null;
			this.SrhCostCenter.SaveInField = "prjd";
			this.SrhCostCenter.SearchAutoType = ICardType.CostCenters;
			this.SrhCostCenter.SearchCondition = "";
			this.SrhCostCenter.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SrhCostCenter.Size = new System.Drawing.Size(273, 21);
			this.SrhCostCenter.TabIndex = 7;
			this.SrhCostCenter.Value = "";
			this.SrhCostCenter.ValueEquation = "";
			this.SrhCostCenter.Word = "cprjd";
			// 
			// xBtnBill
			// 
			this.xBtnBill.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.xBtnBill.Location = new System.Drawing.Point(285, 414);
			this.xBtnBill.Name = "xBtnBill";
			this.xBtnBill.SaveInField = "wbmnlist";
			this.xBtnBill.SearshAutoType = ICardType.None;
			this.xBtnBill.Size = new System.Drawing.Size(213, 23);
			this.xBtnBill.TabIndex = 59;
			this.xBtnBill.Value = "";
			// 
			// xtrSearchData3
			// 
			this.xtrSearchData3.ClearOnNew = true;
			this.xtrSearchData3.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.xtrSearchData3.DefaultValue = "";
			this.xtrSearchData3.IsNeeded = false;
			this.xtrSearchData3.IsUnique = false;
			this.xtrSearchData3.Location = new System.Drawing.Point(443, 87);
			this.xtrSearchData3.MaxLength = 256;
			this.xtrSearchData3.Name = "xtrSearchData3";
			this.xtrSearchData3.RelatedLabel = null;
			this.xtrSearchData3.SaveInField = "branch";
			this.xtrSearchData3.SearchAutoType = ICardType.Branches;
			this.xtrSearchData3.SearchCondition = "";
			this.xtrSearchData3.SearchType = Dalratra.Controls.SearchType.Normal;
			this.xtrSearchData3.Size = new System.Drawing.Size(274, 21);
			this.xtrSearchData3.TabIndex = 14;
			this.xtrSearchData3.Value = "";
			this.xtrSearchData3.ValueEquation = "";
			this.xtrSearchData3.Word = "branch";
			// 
			// xtrSearchData1
			// 
			this.xtrSearchData1.ClearOnNew = true;
			this.xtrSearchData1.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.xtrSearchData1.DefaultValue = "";
			this.xtrSearchData1.IsNeeded = false;
			this.xtrSearchData1.IsUnique = false;
			this.xtrSearchData1.Location = new System.Drawing.Point(10, 87);
			this.xtrSearchData1.MaxLength = 256;
			this.xtrSearchData1.Name = "xtrSearchData1";
			this.xtrSearchData1.RelatedLabel = null;
			this.xtrSearchData1.SaveInField = "projec";
			this.xtrSearchData1.SearchAutoType = ICardType.Projects;
			this.xtrSearchData1.SearchCondition = "";
			this.xtrSearchData1.SearchType = Dalratra.Controls.SearchType.Normal;
			this.xtrSearchData1.Size = new System.Drawing.Size(266, 21);
			this.xtrSearchData1.TabIndex = 13;
			this.xtrSearchData1.Value = "";
			this.xtrSearchData1.ValueEquation = "";
			this.xtrSearchData1.Word = "projec";
			// 
			// SrhAccount
			// 
			this.SrhAccount.ClearOnNew = true;
			this.SrhAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
			this.SrhAccount.DefaultValue = "";
			this.SrhAccount.IsNeeded = true;
			this.SrhAccount.IsUnique = false;
			this.SrhAccount.Location = new System.Drawing.Point(10, 60);
			this.SrhAccount.MaxLength = 256;
			this.SrhAccount.Name = "SrhAccount";
			this.SrhAccount.RelatedLabel = null;
			this.SrhAccount.SaveInField = "paracnt";
			this.SrhAccount.SearchAutoType = ICardType.NormalAccounts;
			this.SrhAccount.SearchCondition = "";
			this.SrhAccount.SearchType = Dalratra.Controls.SearchType.Normal;
			this.SrhAccount.Size = new System.Drawing.Size(363, 21);
			this.SrhAccount.TabIndex = 6;
			this.SrhAccount.Value = "";
			this.SrhAccount.ValueEquation = "";
			this.SrhAccount.Word = "accnt";
			// 
			// txtForinNam
			// 
			this.txtForinNam.ActivateAltAction = false;
			this.txtForinNam.CharsList = "";
			this.txtForinNam.ClearOnNew = true;
			this.txtForinNam.IsNeeded = false;
			this.txtForinNam.IsUnique = false;
			this.txtForinNam.Location = new System.Drawing.Point(507, 169);
			this.txtForinNam.MaxLength = 256;
			this.txtForinNam.Name = "txtForinNam";
			this.txtForinNam.RelatedLabel = null;
			this.txtForinNam.ReserveWord = "";
			this.txtForinNam.SaveInField = "StBy";
			this.txtForinNam.Size = new System.Drawing.Size(245, 21);
			this.txtForinNam.TabIndex = 62;
			this.txtForinNam.ValueEquation = "";
			this.txtForinNam.Visible = false;
			this.txtForinNam.Word = "StBy";
			// 
			// txtEmpNam
			// 
			this.txtEmpNam.ActivateAltAction = false;
			this.txtEmpNam.CharsList = "";
			this.txtEmpNam.ClearOnNew = true;
			this.txtEmpNam.IsNeeded = false;
			this.txtEmpNam.IsUnique = false;
			this.txtEmpNam.Location = new System.Drawing.Point(258, 169);
			this.txtEmpNam.MaxLength = 256;
			this.txtEmpNam.Name = "txtEmpNam";
			this.txtEmpNam.RelatedLabel = null;
			this.txtEmpNam.ReserveWord = "";
			this.txtEmpNam.SaveInField = "BurdorfBy";
			this.txtEmpNam.Size = new System.Drawing.Size(245, 21);
			this.txtEmpNam.TabIndex = 61;
			this.txtEmpNam.ValueEquation = "";
			this.txtEmpNam.Visible = false;
			this.txtEmpNam.Word = "BurdorfBy";
			// 
			// txtForoutNam
			// 
			this.txtForoutNam.ActivateAltAction = false;
			this.txtForoutNam.CharsList = "";
			this.txtForoutNam.ClearOnNew = true;
			this.txtForoutNam.IsNeeded = false;
			this.txtForoutNam.IsUnique = false;
			this.txtForoutNam.Location = new System.Drawing.Point(9, 169);
			this.txtForoutNam.MaxLength = 256;
			this.txtForoutNam.Name = "txtForoutNam";
			this.txtForoutNam.RelatedLabel = null;
			this.txtForoutNam.ReserveWord = "";
			this.txtForoutNam.SaveInField = "OutBy";
			this.txtForoutNam.Size = new System.Drawing.Size(245, 21);
			this.txtForoutNam.TabIndex = 60;
			this.txtForoutNam.ValueEquation = "";
			this.txtForoutNam.Visible = false;
			this.txtForoutNam.Word = "OutBy";
			// 
			// eDOperation
			// 
			this.eDOperation.AllowNullValues = true;
			this.eDOperation.DateFormat = DateFormats.MinusShort;
			this.eDOperation.DateType = IDateType.Miladi;
			this.eDOperation.DateValue = 44635D;
			this.eDOperation.DefaultValue = new System.DateTime(((long)(0)));
			this.eDOperation.Location = new System.Drawing.Point(508, 197);
			this.eDOperation.MinimumSize = new System.Drawing.Size(50, 21);
			this.eDOperation.Name = "eDOperation";
			this.eDOperation.OnlyDate = false;
			this.eDOperation.SaveInField = "GurantyDt";
			this.eDOperation.Size = new System.Drawing.Size(190, 21);
			this.eDOperation.TabIndex = 3;
			this.eDOperation.Value = new System.DateTime(2022, 3, 17, 0, 0, 0, 0);
			this.eDOperation.ValueEquation = "";
			this.eDOperation.Visible = false;
			this.eDOperation.Word = "GurantyDt";
			// 
			// FrmBond
			// 
			this.AllowPrinting = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CardCurrency = this.txtCurrency;
			this.CardDateControl = this.xtrDataDate1;
			this.CardRate = this.txtCurrencyRate;
			this.ClientSize = new System.Drawing.Size(760, 511);
			this.Controls.Add(this.eDOperation);
			this.Controls.Add(this.txtForinNam);
			this.Controls.Add(this.txtEmpNam);
			this.Controls.Add(this.txtForoutNam);
			this.Controls.Add(this.xtrSearchData3);
			this.Controls.Add(this.xtrSearchData1);
			this.Controls.Add(this.xBtnBill);
			this.Controls.Add(this.SrhCostCenter);
			this.Controls.Add(this.txtPayNam);
			this.Controls.Add(this.txtDsportNam);
			this.Controls.Add(this.txtEntNam);
			this.Controls.Add(this.txtRecNam);
			this.Controls.Add(this.labImgNm);
			this.Controls.Add(this.txtDinarT);
			this.Controls.Add(this.labKyd);
			this.Controls.Add(this.txtKyd);
			this.Controls.Add(this.labMdyn);
			this.Controls.Add(this.txtMdyn);
			this.Controls.Add(this.EntryGrid);
			this.Controls.Add(this.toggleFinish);
			this.Controls.Add(this.XBtnCopyFirstBond);
			this.Controls.Add(this.btnBrowCard);
			this.Controls.Add(this.xtrEnterImageData6);
			this.Controls.Add(this.txtExplain);
			this.Controls.Add(this.InDate);
			this.Controls.Add(this.txtCurrency);
			this.Controls.Add(this.txtCurrencyRate);
			this.Controls.Add(this.txtBondNo);
			this.Controls.Add(this.cmbFormTypes);
			this.Controls.Add(this.xtrDataDate1);
			this.Controls.Add(this.SrhAccount);
			this.DataDateControl = this.InDate;
			this.Name = "FrmBond";
			this.Text = "Bond";
			this.FormWillBeLoad += new System.EventHandler(this.FrmBond_FormWillBeLoad);
			this.BeforeDataDelete += new System.ComponentModel.CancelEventHandler(this.FrmBond_BeforeDataDelete);
			this.DataDeletedSuccessfully += new System.EventHandler(this.FrmBond_DataDeletedSuccessfully);
			this.DataRecordNew += new System.EventHandler(this.FrmBond_DataRecordNew);
			this.BeforeDataInsert += new System.ComponentModel.CancelEventHandler(this.FrmBond_BeforeDataInsert);
			this.BeforeDataSave += new System.ComponentModel.CancelEventHandler(this.FrmBond_BeforeDataSave);
			this.DataUpdateSuccessfully += new System.EventHandler(this.FrmBond_DataUpdateSuccessfully);
			this.DataRecordLoaded += new System.EventHandler(this.FrmBond_DataRecordLoaded);
			this.DataInsertedSuccessfully += new System.EventHandler(this.FrmBond_DataInsertedSuccessfully);
			this.FormLoaded += new System.EventHandler(this.FrmBond_FormLoaded);
			this.Controls.SetChildIndex(this.SrhAccount, 0);
			this.Controls.SetChildIndex(this.BtnClose, 0);
			this.Controls.SetChildIndex(this.BtnPrint, 0);
			this.Controls.SetChildIndex(this.BtnDelete, 0);
			this.Controls.SetChildIndex(this.BtnUpdate, 0);
			this.Controls.SetChildIndex(this.BtnNew, 0);
			this.Controls.SetChildIndex(this.BtnInsert, 0);
			this.Controls.SetChildIndex(this.xtrDataDate1, 0);
			this.Controls.SetChildIndex(this.cmbFormTypes, 0);
			this.Controls.SetChildIndex(this.txtBondNo, 0);
			this.Controls.SetChildIndex(this.txtCurrencyRate, 0);
			this.Controls.SetChildIndex(this.txtCurrency, 0);
			this.Controls.SetChildIndex(this.InDate, 0);
			this.Controls.SetChildIndex(this.txtExplain, 0);
			this.Controls.SetChildIndex(this.xtrEnterImageData6, 0);
			this.Controls.SetChildIndex(this.btnBrowCard, 0);
			this.Controls.SetChildIndex(this.XBtnCopyFirstBond, 0);
			this.Controls.SetChildIndex(this.toggleFinish, 0);
			this.Controls.SetChildIndex(this.EntryGrid, 0);
			this.Controls.SetChildIndex(this.txtMdyn, 0);
			this.Controls.SetChildIndex(this.labMdyn, 0);
			this.Controls.SetChildIndex(this.txtKyd, 0);
			this.Controls.SetChildIndex(this.labKyd, 0);
			this.Controls.SetChildIndex(this.txtDinarT, 0);
			this.Controls.SetChildIndex(this.labImgNm, 0);
			this.Controls.SetChildIndex(this.txtRecNam, 0);
			this.Controls.SetChildIndex(this.txtEntNam, 0);
			this.Controls.SetChildIndex(this.txtDsportNam, 0);
			this.Controls.SetChildIndex(this.txtPayNam, 0);
			this.Controls.SetChildIndex(this.SrhCostCenter, 0);
			this.Controls.SetChildIndex(this.xBtnBill, 0);
			this.Controls.SetChildIndex(this.xtrSearchData1, 0);
			this.Controls.SetChildIndex(this.xtrSearchData3, 0);
			this.Controls.SetChildIndex(this.txtForoutNam, 0);
			this.Controls.SetChildIndex(this.txtEmpNam, 0);
			this.Controls.SetChildIndex(this.txtForinNam, 0);
			this.Controls.SetChildIndex(this.eDOperation, 0);
			((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.xtrEnterImageData6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.EntryGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public FrmBond() {
			// This call is required by the Windows Form Designer.
			InitializeComponent();
			// Chooses which security rules the base form applies to this card.
			CardSecurityType = CardSecurityType.Bond;
            BtnPrint.Image = Classes.ProgramResource.BTPrint1;
			Dalratra.Controls.ControlsLibraries.PrepareButtonForShowEntry(XBtnCopyFirstBond, this, false);
			
			// Sort order for grid rows: account first, then cost-center row, then date.
			EntryGrid.ColumnsSort = new string[] { "paracnt" , "CostCenterRow", "Prices"};

			// Pasting into either the form or the grid changes amounts, so both paste events
			// recompute the totals.
			AfterDataPast += FrmProductionOrder_AfterDataPast;
			EntryGrid.AfterDataPast += FrmProductionOrder_AfterDataPast;
			EntryGrid.RowDeleted += EntryGrid_RowDeleted;

			AddExtraFunctionField("FobCrLo", "kyd");
			AddExtraFunctionField("FobCrSt", "imgnm");
        }

		/// <summary>
		/// Short-circuit order matters: the Yes/No prompt is shown only when printing is allowed, a
		/// brief-bill format exists and the B18 flag (QuickPrintBriefBill) is on. QuickPrint2 below
		/// does the same with the B17 flag.
		/// </summary>
		private bool QuickPrint { get { if (!AllowPrinting) return false; if (Functions.NoText(BriefBillFormat)) return false; return QuickPrintBriefBill && Functions.BooleanMessegeYesNo("PrintAfterSave"); } set { QuickPrintBriefBill = value; } }
		private bool QuickPrint2 { get { if (!AllowPrinting) return false; if (Functions.NoText(BriefBillFormat)) return false; return QuickPrintCompleteBill && Functions.BooleanMessegeYesNo("PrintAfterSave"); } set { QuickPrintCompleteBill = value; } }

		/// <summary>
		/// Removing a line changes the sums, so totals are recomputed through AccountLoc.
		/// </summary>
		private void EntryGrid_RowDeleted(object c, System.EventArgs e) { SetTotals(); }
		void FrmProductionOrder_AfterDataPast(object c, System.EventArgs e) { SetTotals(); }

		private void FrmBond_FormLoaded(object c, System.EventArgs e) {
			// The caption comes from the entry type's name, not the designer text "Bond".
			Text = Dalratra.Classes.DatabaseValues.EntryName(OP_ID);
			// With B6 on, the header currency is read-only and the grid's currency cells are
			// disabled. Otherwise a locator links the grid's account, currency and rate columns to
			// txtCurrency and the data date.
			if (get.GetBoolean("B6")) {
				txtCurrency.ReadOnly = true;
				EntryGrid.Cols["curr"].CellStyle.Enabled = iGBool.False;
			}
			else Dalratra.Controls.ControlsLibraries.AddAccountCurrencyGridLoc(this, EntryGrid, "paracnt", "curr", "currate", txtCurrency, DataDateControl);
			// Group rules touch the cost center, project, branch and account controls only when
			// the user's group is marked separate.
			if (Dalratra.Classes.Database.UserProperties.Group.SeparateGroup) DataEntryMethods.PrepareFormWithGroupRules(this, SrhCostCenter, xtrSearchData1, xtrSearchData3, null, SrhAccount);
			DataEntryMethods.DataRecordDateAdjustment(this, EntryGrid, "prices");
			DataEntryMethods.CheckAndPrepareDataNumber(txtBondNo, this, SrhCostCenter, xtrSearchData1, xtrSearchData3);
			// The number can be saved as typed only when the user's access level allows changing
			// card numbers and the B10 setting is on.
			txtBondNo.AllowSaveData = this.AccessLevel.ChangeCardNumber && get.GetBoolean("B10");
		}

		private void FrmBond_FormWillBeLoad(object c, System.EventArgs e) {
			// getTBReader must run first: PrepareGrid reads category filters and column lists from
			// get.
			getTBReader();
			PrepareGrid();
			Dalratra.Controls.ControlsLibraries.AddCreditAccountLoc(null, txtCurrency, SrhAccount, this, txtMdyn, txtCurrencyRate, false, EntryGrid, "paracnt", "bindebit", "bincredit", "curr", "currate");
		}

		/// <summary>
		/// Builds the grid columns from the settings in get, then creates AccountLoc, which keeps
		/// the totals.
		/// </summary>
		public void PrepareGrid() {
			// The debit and credit columns are added as a pair, each given the other's key as its
			// last argument; the pure columns "kyd" and "imgnm" below are paired the same way.
			EntryGrid.AddNumber("bindebit", "kyd", true, 125, "DebitAmount", "kyd", null, DatabaseProperties.ValuesFormat, 0, "bincredit");
			EntryGrid.AddNumber("bincredit", "imgnm", true, 125, "CreditAmount", "imgnm", null, DatabaseProperties.ValuesFormat, 0, "bindebit");
			// If the view returned by GetViewName(187) has rows for this entry type, the account
			// column's search is limited to that view with the same ClCrLo condition. Otherwise it
			// searches all normal accounts.
			if (Functions.GetNumber("SELECT Count(*) from " + DatabaseValues.GroupOperations.GetViewName(187) + "como where ClCrLo=" + SqlChar(OP_ID), DataAccessingType.ExecuteReader) > 0)
				EntryGrid.AddSearchColumn("paracnt", "accnt", true, ICardType.NormalAccounts, 200, "", null, "", DatabaseValues.GroupOperations.GetViewName(187), "ClCrLo=" + SqlChar(OP_ID));
			else EntryGrid.AddSearchColumn("paracnt", "accnt", true, ICardType.NormalAccounts);
			EntryGrid.AddTextColumn("wbmn");
			EntryGrid.AddTextColumn("kmeis", "kmeisR", 150, false);
			EntryGrid.AddTextColumn("gdntyNo", "gdntyNoR", 150, false);
			EntryGrid.AddTextColumn("explain", "explainR", 150, false);
			EntryGrid.AddTextColumn("accommNo", "accommNoR", 150, false);
			EntryGrid.AddTextColumn("NoteTrancs", "NoteTrancsR", 150, false);
			EntryGrid.AddTextColumn("ChcktrancNo", "ChcktrancNoR", 150, false);
			EntryGrid.AddTextColumn("latester", "latesterR", 150, false);
			EntryGrid.AddSearchColumn("curr", "crrname", true, ICardType.Currency, 150, "", txtCurrency);
			EntryGrid.AddNumberView("currate", "currate", 125, "ControlledRate", "rate", DatabaseProperties.RateFormat, "", txtCurrencyRate, true, false, "xtr_date>0 And isnull(branch,0)=" + EntryGrid.SaveinTable + "" + EntryGrid.SaveinTable + "" + EntryGrid.SaveinTable + "" + EntryGrid.SaveinTable + "");
			// B2A decides which key the pure debit and credit columns are tied to: xg_ActiveTool1
			// and xg_ActiveTool2 when it is on, the "currate" column when it is off.
			if (DatabaseProperties.GeneralProperties.GetBoolean("B2A"))
			{
				EntryGrid.AddNumber("kyd", "tbtotal", false, 125, "PureDebit", "xg_ActiveTool1", null, DatabaseProperties.ValuesFormat, 0, "imgnm");
				EntryGrid.AddNumber("imgnm", "tbswtotal", false, 125, "PureCredit", "xg_ActiveTool2", null, DatabaseProperties.ValuesFormat, 0, "kyd");
			}
			else
			{
				EntryGrid.AddNumber("kyd", "tbtotal", false, 125, "PureDebit", "currate", null, DatabaseProperties.ValuesFormat, 0, "imgnm");
				EntryGrid.AddNumber("imgnm", "tbswtotal", false, 125, "PureCredit", "currate", null, DatabaseProperties.ValuesFormat, 0, "kyd");
			}
			EntryGrid.AddSearchColumn("prjd", "cprjd", false, ICardType.CostCenters);
			EntryGrid.AddSearchColumn("pproject", "pproject", false, ICardType.NormalAccounts);
			EntryGrid.AddSearchColumn("projec", "projec", false, ICardType.Projects);
			EntryGrid.AddSearchColumn("branch", "branch", false, ICardType.Branches);
			EntryGrid.AddDateColumn("prices", "Date", 100, false, DatabaseProperties.ShortDateFormat);
			EntryGrid.AddNumber("ncredit", "nparent", false, 125, "DebitAmount", "ndebit", null, DatabaseProperties.ValuesFormat, 0, "");
			EntryGrid.AddNumber("ndebit", "ndparent", false, 125, "CreditAmount", "ncredit", null, DatabaseProperties.ValuesFormat, 0, "");
			EntryGrid.AddSearchColumn("coster", "costerName", false, ICardType.NormalAccounts);
			EntryGrid.AddTextColumn("wbcetno", "wbcetnoR", 150, false);
			EntryGrid.AddSearchColumn("wbcarno", "wbcarnoR", false, ICardType.EntryBills, 120, "");
			EntryGrid.AddSearchColumn("cardAge", "cardAgeR", false, ICardType.AgentsCards);
			// A category column's search gets a condition only when its matching parfirst setting
			// has text. When the setting is empty, the condition is "".
			EntryGrid.AddSearchColumn("parfirst1", "cny1", false, ICardType.Category, 125, "", null, "", "", Functions.NoText(get["parfirst1"]) ? "" : "Categ1" + SqlChar(get.GetString("parfirst1")));
			EntryGrid.AddSearchColumn("parfirst2", "cny2", false, ICardType.Category, 125, "", null, "", "", Functions.NoText(get["parfirst2"]) ? "" : "Categ1" + SqlChar(get.GetString("parfirst2")));
			EntryGrid.AddSearchColumn("parfirst3", "cny3", false, ICardType.Category, 125, "", null, "", "", Functions.NoText(get["parfirst3"]) ? "" : "Categ1" + SqlChar(get.GetString("parfirst3")));
			EntryGrid.AddSearchColumn("parfirst4", "cny4", false, ICardType.Category, 125, "", null, "", "", Functions.NoText(get["parfirst4"]) ? "" : "Categ1" + SqlChar(get.GetString("parfirst4")));
			EntryGrid.AddSearchColumn("parfirst5", "cny5", false, ICardType.Category, 125, "", null, "", "", Functions.NoText(get["parfirst5"]) ? "" : "Categ1" + SqlChar(get.GetString("parfirst5")));
			EntryGrid.AddSearchColumn("cardCredit", "cardCreditR", false, ICardType.CreditCards);
            XtrGridTools.AddExtraCol((xGrid)EntryGrid, "pccustom3", "xg_CustomVal3", "xg_CustomVal3", "paracnt");
            XtrGridTools.AddExtraCol((xGrid)EntryGrid, "pccustom4", "xg_CustomVal4", "xg_CustomVal4", "paracnt");
            EntryGrid.AddBoolean("RRTypeTrans", "RRTypeTransR");
            // BondColsToShow is a comma-separated list of keys. It adds the BriefbioNo field, and
            // columns whose keys start with "cat" are shown only when their key is in the list.
            string[] s = get["BondColsToShow"].ToString().Split(',');
            if (Functions.InRange("BriefbioNo", s)) XtrGridTools.AddFormDataViewField(EntryGrid, "BriefbioNo", "BriefbioNo", 100);
			foreach (iGCol c in EntryGrid.Cols)
				if (c.Key.StartsWith("cat"))
					c.Visible = Functions.InRange(c.Key, s);
			// With RBondCreditCB on, each non-empty RBondCredit1 or RBondCredit2 text renames both
			// the grid column and its total label, so caption and total stay matching.
			if (Functions.CBoolean(get["RBondCreditCB"]))
			{
				string m;
				if (!Functions.NoText(get["RBondCredit1"]))
				{
					iGCol col = EntryGrid.Cols["bindebit"];
					labKyd.Word = m = Functions.CString(get["RBondCredit1"]);
					col.Text = m;
				}
				if (!Functions.NoText(get["RBondCredit2"]))
				{
					iGCol col = EntryGrid.Cols["bincredit"];
					labImgNm.Word = m = Functions.CString(get["RBondCredit2"]);
					col.Text = m;
				}
			}
			// If either amount column is hidden, the separate debit and credit totals would be
			// misleading. Their boxes and labels are hidden, and the difference box is relabelled
			// "Total".
			if (!EntryGrid.Cols["bindebit"].Visible || !EntryGrid.Cols["bincredit"].Visible)
			{
				labKyd.Visible = labImgNm.Visible = txtKyd.Visible = txtDinarT.Visible = false;
				labMdyn.Word = "Total";
			}
			nokforms = (XtrColInformations)EntryGrid.Cols["currate"].Tag;
			// 
			// Extra Options
			// 
			Dalratra.Controls.ControlsLibraries.LoadExtraFields(EntryGrid, EntryGrid.SaveinTable, OP_ID);
			Dalratra.Controls.ControlsLibraries.AddGridCustomValueBuilder(OP_ID, this.EntryGrid);
			// 
			// Automatically Locator
			// 
			AccountLoc = new EntryGridLocker(this, EntryGrid, "kyd", "bindebit", "imgnm", "bincredit", "ndebit", "ncredit", txtCurrency, txtCurrencyRate);
			AccountLoc.CardProperties = get;
			AccountLoc.NeedRecalcTotals += AccountLoc_NeedRecalcTotals;
			AccountLoc.NmbCredit = txtDinarT;
			AccountLoc.NmbDebit = txtKyd;
			AccountLoc.NmbDifference = txtMdyn;
		}

		private void AccountLoc_NeedRecalcTotals(object c, EventArgs e) {
			SetTotals();
		}

		private void FrmBond_DataRecordLoaded(object c, EventArgs e) {
			SetTotals();
		}

		/// <summary>
		/// Throws if called before PrepareGrid, since AccountLoc is still null.
		/// </summary>
		public void SetTotals() {
			AccountLoc.SetTotals();
		}

		private void getTBReader() {
			// Only a GUID OP_ID is looked up by CrGuide. Any other value opens the reader on
			// ID=-1.
			if (Functions.IsGuid(OP_ID)) get = Functions.GetTBReader("Select * From {TablesPrefix}rw_FobExplains Where CrGuide=" + SqlChar(OP_ID), DataAccessingType.ExecuteReader);
			else get = Functions.GetTBReader("Select * From {TablesPrefix}rw_FobExplains Where ID=-1", DataAccessingType.ExecuteReader);
			// Only the first row is read; every later lookup on get uses it.
			get.Read();
			QuickPrintCompleteBill = get.GetBoolean("B17");
			QuickPrintBriefBill = get.GetBoolean("B18");
			BriefBillFormat = get.GetString("rBriefBill");
			txtCurrency.DefaultValue = Functions.CString(get["crr"]);
			SrhAccount.DefaultValue = get["accnt"].ToString();
			txtCurrency.DefaultValue = get["crr"].ToString();
			SrhCostCenter.DefaultValue = Functions.CString(get["csprjnm"]);
			xtrSearchData1.DefaultValue = get["projec"].ToString();
			xtrSearchData3.DefaultValue = get["branch"].ToString();
			IsInstallmentBond = DatabaseProperties.IsInstallmentBond(OP_ID);
			Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(toggleFinish, !Convert.ToBoolean(get["MyVal"]), this, cmbFormTypes);
			new RelatedBillButtonLocker(this, xBtnBill, txtCurrency, txtCurrencyRate, EntryGrid);
			// With pdest on, the guarantee date takes the place of the BondBy box. The two swap
			// Top values, so with designer positions 114 and 197 the date moves to 114 and the
			// hidden text box to 197.
			if (get.GetBoolean("pdest")) {
				txtRecNam.Visible = false;
				eDOperation.Visible = true;
				int val = txtRecNam.Top;
				txtRecNam.Top = eDOperation.Top;
				eDOperation.Top = val;
			}
			xtrEnterImageData6.FileType = get.GetInt("rBondImg");
		}

		private void FrmBond_DataInsertedSuccessfully(object c, EventArgs e) {
			// Runs after every successful insert (and update below). The print prompt uses the B17
			// flag after an insert and the B18 flag after an update, both printing
			// BriefBillFormat.
			DatabaseValues.CheckBondEntry(CurrentGuide);
			if (QuickPrint2) DataEntryMethods.BQuickPrint(this, BriefBillFormat);
		}

		private void FrmBond_DataUpdateSuccessfully(object c, EventArgs e) {
			DatabaseValues.CheckBondEntry(CurrentGuide);
			if (QuickPrint) DataEntryMethods.BQuickPrint(this, BriefBillFormat);
		}

		private void EntryGrid_AfterCellValueChanged(XtrEditableGrid c, CellEventArgs e) { }

		private void FrmBond_DataRecordNew(object c, EventArgs e) {
			// A new record starts with an empty grid and today's entry date.
			EntryGrid.Clear();
			InDate.Value = Functions.Now();
		}

		/// <summary>
		/// Typing a value containing "#Z" turns it into a percentage of the row's amounts before it
		/// is stored. For ncredit the base is bindebit plus bincredit; for ndebit it is kyd plus
		/// imgnm. With bindebit 200, bincredit 0 and EnCoding.Val giving 15, ncredit becomes 200 ×
		/// 15 / 100 = 30.
		/// </summary>
		private void EntryGrid_BeforeCellValueChange(XtrEnterDataGrid c, CellEventArgs e) {
			string name = EntryGrid.Cols[e.ColIndex].Key;
			if (name != null) {
				switch (name) {
					case "ncredit":
						if (Functions.CString(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value).IndexOf("#Z") > -1)
							EntryGrid.Cells[e.RowIndex, e.ColIndex].Value = (Functions.CNumber(EntryGrid["bindebit", e.RowIndex]) + Functions.CNumber(EntryGrid["bincredit", e.RowIndex])) * EnCoding.Val(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value) / 100;
						break;
					case "ndebit":
						if (Functions.CString(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value).IndexOf("#Z") > -1)
							EntryGrid.Cells[e.RowIndex, e.ColIndex].Value = (Functions.CNumber(EntryGrid["kyd", e.RowIndex]) + Functions.CNumber(EntryGrid["imgnm", e.RowIndex])) * EnCoding.Val(EntryGrid.Cells[e.RowIndex, e.ColIndex].Value) / 100;
						break;
				}
			}
		}

		private void FrmBond_BeforeDataSave(object c, System.ComponentModel.CancelEventArgs e) {
			// The lock-date check uses the earlier of the two dates. If xtrDataDate1's DateValue
			// is 10 and InDate's is 8, InDate is checked. The next checks run only if no earlier
			// check cancelled.
			e.Cancel = PublicMessages.LockDateNotValid(xtrDataDate1.DateValue > InDate.DateValue ? InDate.Value : xtrDataDate1.Value);
			// Checks the header account against its net amount, debit total minus credit total,
			// then checks every grid account line, using the "prices" column as each row's date.
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, txtKyd.Value - txtDinarT.Value, InDate.Value);
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccountsGrid(EntryGrid, "paracnt", "bindebit", "bincredit", InDate.Value, "prices");
		}

		private void FrmBond_DataDeletedSuccessfully(object c, EventArgs e) {
			// Only installment bonds need follow-up after deletion.
			if (IsInstallmentBond) DatabaseValues.CheckDeletedBond(CurrentGuide);
		}

		private void FrmBond_BeforeDataDelete(object c, System.ComponentModel.CancelEventArgs e) {
			// Starting with !e.Cancel keeps a cancellation already set by an earlier handler. The
			// same account checks as on save apply.
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccount(SrhAccount.Value, txtKyd.Value - txtDinarT.Value, InDate.Value);
			if (!e.Cancel) e.Cancel = !PublicMessages.ChangesAllowedForAccountsGrid(EntryGrid, "paracnt", "bindebit", "bincredit", InDate.Value, "prices");
		}

		private void FrmBond_BeforeDataInsert(object c, System.ComponentModel.CancelEventArgs e) {
		}
	}
}
