/*
 * Edits a contract record made of a header (number, dates, agent, account, currency, rate,
 * project, branch) and three stacked panels: an installments grid, a dates grid with a status
 * column, and an image. FormWillBeLoad must run first. It builds the grid columns, fills the
 * period combo and sets the defaults from the entry-type row named by Name. RecalcAll turns the
 * amount, rate, period type and period count into one installment row per period and sets the end
 * date. The insert and update hooks call RecalcAll when the grid has fewer than two rows, and each
 * successful save calls CheckBondEntry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry
{
	public class FrmContract : FormDataEntryDalratra
	{
		private IContainer components;
		// The entry (bond) type DatabaseVoids opens this form on (beside KeysToSave["OP_ID"]); the form itself reads Name.
		public string OP_ID = "";
		// What DatabaseVoids (trContractCard) sets by name, as OpenBond sets OP_ID and the title: the entry type and its name.
		public string DefaultGuide { get { return OP_ID; } set { OP_ID = value; } }
		/// <summary>
		/// Exposes the form's Text (its title) under this name.
		/// </summary>
		public string SecondKey { get { return Text; } set { Text = value; } }
		private XtrSearchData txtAgent;
		private XtrDataNumber txtNumber;
		private XtrDataDate dtpDate;
		private XtrSearchData txtCurrency;
		private XtrDataNumber txtRate;
		private XtrDataDate dtpEntryDate;
		private SecurityComboBox cmbSecurity;
		private ObdavoNavigationBar obdavoNavigationBar;
		private Elegant.Ui.Separator separator1;
		private Elegant.Ui.Separator separator2;
		private ObdavoToggleButton tglDates;
		private Elegant.Ui.Separator separator3;
		private Elegant.Ui.Separator separator4;
		private ObdavoToggleButton tglMain;
		private ObdavoToggleButton tglImage;
		private ObdavoGroupBox grpMain;
		private XtrDataCombo cmbPeriod;
		private XtrDataNumber txtPeriodCount;
		private XtrSearchData txtAccount;
		private XtrDataNumber txtAmount;
		private XtrSearchData txtContraAccount;
		private XtrEnterDataGrid gridInstallments;
		private iGCellStyle gridDefaultCellStyle;
		private iGColHdrStyle gridDefaultColHdrStyle;
		private iGCellStyle gridRowTextColCellStyle;
		private ObdavoLabel lblInstallments;
		private ObdavoGroupBox grpDates;
		private XtrEnterDataGrid gridDates;
		private XtrButton btnCalculate;
		private XtrDataDate dtpEndDate;
		private ObdavoGroupBox grpImage;
		private ObdavoButton btnBrowseImage;
		private EnterImageData imgData;
		private XtrSearchData txtCostCenter;
		private XtrToggleButton tglPosted;
		public XtrSearchData xtrSearchData2;
		public XtrSearchData xtrSearchData3;
		public XtrSearchData xtrSearchData4;
		public XtrSearchData xtrSearchData5;
		public XtrSearchData xtrSearchData6;
		private XtrSearchData txtProject;
		private XtrSearchData txtBranch;
		/// <summary>
		/// Set in FormWillBeLoad from SingleBondIsPayment(Name). It chooses which pair of amount
		/// columns gridInstallments gets.
		/// </summary>
		private bool isPayment;
		/// <summary>
		/// Key of the hidden amount column that RecalcAll fills. The constructor starts it on the
		/// non-payment hidden column, and FormWillBeLoad switches it to the payment hidden column
		/// when isPayment is true.
		/// </summary>
		private string amountColumnKey;
		/// <summary>
		/// Filled in FormWillBeLoad with trimmed codes paired with their translated terms.
		/// </summary>
		private iGDropDownList statusDropDownList;
		/// <summary>
		/// Positioned once in FormWillBeLoad on the row for this entry type. It supplies the posted
		/// flag and the cost-center default.
		/// </summary>
		private Dalratra.Classes.TBReader bondTypeReader;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The three group boxes share one location and size, and only grpMain starts visible. The
		/// toggles share a radio group name, and each one names its panel through MyGroupBox.
		/// dtpDate.ValueChanged and gridDates.AfterCommitEdit are not wired here but at the end of
		/// FormWillBeLoad.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmContract));
			txtAgent = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			txtNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			dtpDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			txtCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			txtRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			dtpEntryDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			cmbSecurity = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
			obdavoNavigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
			separator1 = new Elegant.Ui.Separator();
			tglMain = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			grpMain = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			txtAmount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			txtCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			btnCalculate = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
			lblInstallments = new Dalratra.Controls.Ribbon.ObdavoLabel();
			gridInstallments = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			gridDefaultCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			gridDefaultColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
			gridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
			txtContraAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			txtPeriodCount = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
			cmbPeriod = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
			separator2 = new Elegant.Ui.Separator();
			tglDates = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			grpDates = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			gridDates = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
			separator3 = new Elegant.Ui.Separator();
			tglImage = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
			grpImage = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
			btnBrowseImage = new Dalratra.Controls.Ribbon.ObdavoButton();
			imgData = new Dalratra.Controls.EnterData.EnterImageData();
			separator4 = new Elegant.Ui.Separator();
			txtAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			dtpEndDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
			tglPosted = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
			xtrSearchData2 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			xtrSearchData3 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			xtrSearchData4 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			xtrSearchData5 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			xtrSearchData6 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			txtProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			txtBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
			((System.ComponentModel.ISupportInitialize)(Errp)).BeginInit();
			obdavoNavigationBar.SuspendLayout();
			grpMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gridInstallments)).BeginInit();
			grpDates.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(gridDates)).BeginInit();
			grpImage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(imgData)).BeginInit();
			SuspendLayout();
			// 
			// BtnClose
			// 
			BtnClose.Location = new System.Drawing.Point(545, 490);
			BtnClose.TabIndex = 12;
			// 
			// BtnDelete
			// 
			BtnDelete.Location = new System.Drawing.Point(451, 490);
			BtnDelete.TabIndex = 11;
			// 
			// BtnUpdate
			// 
			BtnUpdate.Location = new System.Drawing.Point(357, 490);
			BtnUpdate.TabIndex = 10;
			// 
			// BtnNew
			// 
			BtnNew.Location = new System.Drawing.Point(263, 490);
			BtnNew.TabIndex = 9;
			// 
			// BtnInsert
			// 
			BtnInsert.Location = new System.Drawing.Point(169, 490);
			BtnInsert.TabIndex = 8;
			// 
			// BtnPrint
			// 
			BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			BtnPrint.Location = new System.Drawing.Point(494, 461);
			BtnPrint.Size = new System.Drawing.Size(139, 23);
			BtnPrint.TabIndex = 13;
			BtnPrint.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			// 
			// txtAgent
			// 
			txtAgent.ClearOnNew = true;
			txtAgent.DefaultValue = "";
			txtAgent.Id = StringTable.StringTable.GetString2(997882);
			txtAgent.IsNeeded = true;
			txtAgent.IsUnique = false;
			txtAgent.KeyTip = StringTable.StringTable.GetString2(32290);
			txtAgent.LabelText = StringTable.StringTable.GetString2(33522);
			txtAgent.Location = new System.Drawing.Point(14, 77);
			txtAgent.MaxLength = 256;
			txtAgent.Name = StringTable.StringTable.GetString2(33536);
			txtAgent.RelatedLabel = null;
			txtAgent.SaveInField = StringTable.StringTable.GetString2(29764);
			txtAgent.SearchAutoType = ICardType.AgentsCards;
			txtAgent.SearchCondition = "";
			txtAgent.Size = new System.Drawing.Size(215, 21);
			txtAgent.TabIndex = 2;
			txtAgent.Text = StringTable.StringTable.GetString2(8186);
			txtAgent.TextEditorWidth = 146;
			txtAgent.Value = "";
			txtAgent.Word = StringTable.StringTable.GetString2(33522);
			// 
			// txtNumber
			// 
			txtNumber.AllowNegative = true;
			txtNumber.AllowPart = false;
			txtNumber.AutoNumber = true;
			txtNumber.ClearOnNew = true;
			txtNumber.DefaultValue = 0D;
			txtNumber.FormatCostom = StringTable.StringTable.GetString2(10162);
			txtNumber.FormatType = IFormatetype.Custom;
			txtNumber.Id = StringTable.StringTable.GetString2(997958);
			txtNumber.IsNeeded = true;
			txtNumber.IsUnique = true;
			txtNumber.KeyTip = StringTable.StringTable.GetString2(32290);
			txtNumber.LabelText = StringTable.StringTable.GetString2(150778);
			txtNumber.Location = new System.Drawing.Point(14, 13);
			txtNumber.MaxLength = 256;
			txtNumber.Name = StringTable.StringTable.GetString2(31452);
			txtNumber.RelatedLabel = null;
			txtNumber.ReserveWord = "";
			txtNumber.SaveInField = StringTable.StringTable.GetString2(242868);
			txtNumber.Size = new System.Drawing.Size(215, 21);
			txtNumber.TabIndex = 0;
			txtNumber.Text = StringTable.StringTable.GetString2(31510);
			txtNumber.TextEditorWidth = 110;
			txtNumber.Value = 1D;
			txtNumber.ValueEquation = "";
			txtNumber.Word = StringTable.StringTable.GetString2(150778);
			// 
			// dtpDate
			// 
			dtpDate.AllowNullValues = false;
			dtpDate.DateFormat = DateFormats.MinusShort;
			dtpDate.DateType = IDateType.Miladi;
			dtpDate.DateValue = 42691D;
			dtpDate.DefaultValue = new System.DateTime(0L);
			dtpDate.Id = StringTable.StringTable.GetString2(998034);
			dtpDate.KeyTip = StringTable.StringTable.GetString2(32290);
			dtpDate.LabelText = StringTable.StringTable.GetString2(31606);
			dtpDate.Location = new System.Drawing.Point(14, 47);
			dtpDate.MinimumSize = new System.Drawing.Size(50, 21);
			dtpDate.Name = StringTable.StringTable.GetString2(242550);
			dtpDate.OnlyDate = false;
			dtpDate.SaveInField = StringTable.StringTable.GetString2(242566);
			dtpDate.Size = new System.Drawing.Size(215, 21);
			dtpDate.TabIndex = 1;
			dtpDate.Text = StringTable.StringTable.GetString2(242586);
			dtpDate.TextEditorWidth = 209;
			dtpDate.Value = new System.DateTime(2016, 11, 19, 0, 0, 0, 0);
			dtpDate.ValueEquation = "";
			dtpDate.Word = StringTable.StringTable.GetString2(31606);
			// 
			// txtCurrency
			// 
			txtCurrency.ClearOnNew = true;
			txtCurrency.DefaultValue = "";
			txtCurrency.Id = StringTable.StringTable.GetString2(998110);
			txtCurrency.IsNeeded = false;
			txtCurrency.IsUnique = false;
			txtCurrency.KeyTip = StringTable.StringTable.GetString2(50304);
			txtCurrency.LabelText = StringTable.StringTable.GetString2(30860);
			txtCurrency.Location = new System.Drawing.Point(10, 76);
			txtCurrency.MaxLength = 256;
			txtCurrency.Name = StringTable.StringTable.GetString2(30880);
			txtCurrency.RelatedLabel = null;
			txtCurrency.SaveInField = StringTable.StringTable.GetString2(11784);
			txtCurrency.SearchAutoType = ICardType.Currency;
			txtCurrency.SearchCondition = "";
			txtCurrency.Size = new System.Drawing.Size(248, 21);
			txtCurrency.TabIndex = 2;
			txtCurrency.Text = StringTable.StringTable.GetString2(8186);
			txtCurrency.TextEditorWidth = 179;
			txtCurrency.Value = "";
			txtCurrency.Word = StringTable.StringTable.GetString2(30860);
			// 
			// txtRate
			// 
			txtRate.AllowNegative = true;
			txtRate.AllowPart = true;
			txtRate.AutoNumber = false;
			txtRate.ClearOnNew = false;
			txtRate.DefaultValue = 0D;
			txtRate.FormatCostom = StringTable.StringTable.GetString2(30906);
			txtRate.FormatType = IFormatetype.Rate;
			txtRate.Id = StringTable.StringTable.GetString2(998186);
			txtRate.IsNeeded = false;
			txtRate.IsUnique = false;
			txtRate.KeyTip = StringTable.StringTable.GetString2(30994);
			txtRate.LabelText = StringTable.StringTable.GetString2(31012);
			txtRate.Location = new System.Drawing.Point(363, 76);
			txtRate.MaxLength = 256;
			txtRate.Name = StringTable.StringTable.GetString2(31024);
			txtRate.RelatedLabel = null;
			txtRate.ReserveWord = "";
			txtRate.SaveInField = StringTable.StringTable.GetString2(31012);
			txtRate.Size = new System.Drawing.Size(122, 21);
			txtRate.TabIndex = 6;
			txtRate.TextEditorWidth = 71;
			txtRate.Value = 0D;
			txtRate.ValueEquation = "";
			txtRate.Word = StringTable.StringTable.GetString2(31012);
			// 
			// dtpEntryDate
			// 
			dtpEntryDate.AllowNullValues = false;
			dtpEntryDate.DateFormat = DateFormats.MinusShort;
			dtpEntryDate.DateType = IDateType.Miladi;
			dtpEntryDate.DateValue = 42691D;
			dtpEntryDate.DefaultValue = new System.DateTime(0L);
			dtpEntryDate.Enabled = false;
			dtpEntryDate.Id = StringTable.StringTable.GetString2(998262);
			dtpEntryDate.KeyTip = StringTable.StringTable.GetString2(30840);
			dtpEntryDate.LabelText = StringTable.StringTable.GetString2(31268);
			dtpEntryDate.Location = new System.Drawing.Point(449, 47);
			dtpEntryDate.MinimumSize = new System.Drawing.Size(50, 21);
			dtpEntryDate.Name = StringTable.StringTable.GetString2(31286);
			dtpEntryDate.OnlyDate = false;
			dtpEntryDate.SaveInField = StringTable.StringTable.GetString2(13190);
			dtpEntryDate.Size = new System.Drawing.Size(172, 21);
			dtpEntryDate.TabIndex = 10;
			dtpEntryDate.TabStop = false;
			dtpEntryDate.Text = StringTable.StringTable.GetString2(242452);
			dtpEntryDate.TextEditorWidth = 115;
			dtpEntryDate.Value = new System.DateTime(2016, 11, 19, 0, 0, 0, 0);
			dtpEntryDate.ValueEquation = "";
			dtpEntryDate.Word = StringTable.StringTable.GetString2(31268);
			// 
			// cmbSecurity
			// 
			cmbSecurity.DrawMode = System.Windows.Forms.DrawMode.Normal;
			ProductFields.Apply(cmbSecurity, false, ProductFields.DroppedDown);
			ProductFields.Apply(cmbSecurity, false, ProductFields.Editable);
			cmbSecurity.FormatInfo = null;
			cmbSecurity.FormatString = "";
			cmbSecurity.FormattingEnabled = false;
			cmbSecurity.Id = StringTable.StringTable.GetString2(998338);
			cmbSecurity.ItemHeight = 23;
			cmbSecurity.KeyTip = StringTable.StringTable.GetString2(31252);
			cmbSecurity.LabelText = StringTable.StringTable.GetString2(19754);
			cmbSecurity.Location = new System.Drawing.Point(236, 13);
			cmbSecurity.Name = StringTable.StringTable.GetString2(31138);
			cmbSecurity.Size = new System.Drawing.Size(173, 21);
			cmbSecurity.Sorted = false;
			cmbSecurity.TabIndex = 3;
			cmbSecurity.TabStop = false;
			cmbSecurity.TextEditorWidth = 112;
			// 
			// obdavoNavigationBar
			// 
			obdavoNavigationBar.BackColor = System.Drawing.Color.Transparent;
			obdavoNavigationBar.Controls.Add(separator1);
			obdavoNavigationBar.Controls.Add(tglMain);
			obdavoNavigationBar.Controls.Add(separator2);
			obdavoNavigationBar.Controls.Add(tglDates);
			obdavoNavigationBar.Controls.Add(separator3);
			obdavoNavigationBar.Controls.Add(tglImage);
			obdavoNavigationBar.Controls.Add(separator4);
			obdavoNavigationBar.Id = StringTable.StringTable.GetString2(998414);
			obdavoNavigationBar.Location = new System.Drawing.Point(9, 135);
			obdavoNavigationBar.Name = StringTable.StringTable.GetString2(51230);
			obdavoNavigationBar.Size = new System.Drawing.Size(115, 277);
			obdavoNavigationBar.TabIndex = 7;
			obdavoNavigationBar.Text = StringTable.StringTable.GetString2(51230);
			MenuItems.SetFlag(obdavoNavigationBar, false, MenuItems.CutItem);
			MenuItems.SetFlag(obdavoNavigationBar, false, MenuItems.UseVisualThemeForBackground);
			MenuItems.SetFlag(obdavoNavigationBar, false, MenuItems.CopyItem);
			// 
			// separator1
			// 
			separator1.Id = StringTable.StringTable.GetString2(998490);
			separator1.Location = new System.Drawing.Point(2, 2);
			separator1.Name = StringTable.StringTable.GetString2(151082);
			separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator1.Size = new System.Drawing.Size(111, 5);
			separator1.TabIndex = 8;
			// 
			// tglMain
			// 
			tglMain.Id = StringTable.StringTable.GetString2(998566);
			tglMain.Location = new System.Drawing.Point(2, 9);
			tglMain.MyGroupBox = grpMain;
			tglMain.Name = StringTable.StringTable.GetString2(151182);
			tglMain.Pressed = true;
			tglMain.RadioGroupName = StringTable.StringTable.GetString2(51368);
			tglMain.Size = new System.Drawing.Size(111, 28);
			tglMain.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(229690)))))});
			tglMain.TabIndex = 0;
			tglMain.Text = StringTable.StringTable.GetString2(49890);
			tglMain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tglMain.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			tglMain.Word = StringTable.StringTable.GetString2(49890);
			// 
			// grpMain
			// 
			grpMain.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			grpMain.BackColor = System.Drawing.Color.Transparent;
			grpMain.Controls.Add(txtAmount);
			grpMain.Controls.Add(txtCostCenter);
			grpMain.Controls.Add(btnCalculate);
			grpMain.Controls.Add(lblInstallments);
			grpMain.Controls.Add(gridInstallments);
			grpMain.Controls.Add(txtContraAccount);
			grpMain.Controls.Add(txtPeriodCount);
			grpMain.Controls.Add(cmbPeriod);
			grpMain.Controls.Add(txtCurrency);
			grpMain.Controls.Add(txtRate);
			grpMain.Location = new System.Drawing.Point(136, 129);
			grpMain.Name = StringTable.StringTable.GetString2(171708);
			grpMain.RelatedControl = null;
			grpMain.ReplasmentLabel = "";
			grpMain.Size = new System.Drawing.Size(495, 329);
			grpMain.TabIndex = 6;
			grpMain.TabStop = false;
			grpMain.Word = "";
			// 
			// txtAmount
			// 
			txtAmount.AllowNegative = true;
			txtAmount.AllowPart = true;
			txtAmount.AutoNumber = false;
			txtAmount.ClearOnNew = true;
			txtAmount.DefaultValue = 0D;
			txtAmount.FormatCostom = StringTable.StringTable.GetString2(30906);
			txtAmount.FormatType = IFormatetype.Ammount;
			txtAmount.Id = StringTable.StringTable.GetString2(998642);
			txtAmount.IsNeeded = true;
			txtAmount.IsUnique = false;
			txtAmount.KeyTip = StringTable.StringTable.GetString2(31252);
			txtAmount.LabelText = StringTable.StringTable.GetString2(11838);
			txtAmount.Location = new System.Drawing.Point(8, 16);
			txtAmount.MaxLength = 256;
			txtAmount.Name = StringTable.StringTable.GetString2(89506);
			txtAmount.RelatedLabel = null;
			txtAmount.ReserveWord = "";
			txtAmount.SaveInField = StringTable.StringTable.GetString2(11838);
			txtAmount.Size = new System.Drawing.Size(265, 21);
			txtAmount.TabIndex = 0;
			txtAmount.TextEditorWidth = 220;
			txtAmount.Value = 0D;
			txtAmount.ValueEquation = "";
			txtAmount.Word = StringTable.StringTable.GetString2(11838);
			// 
			// txtCostCenter
			// 
			txtCostCenter.ClearOnNew = true;
			txtCostCenter.DefaultValue = "";
			txtCostCenter.Id = StringTable.StringTable.GetString2(998718);
			txtCostCenter.IsNeeded = false;
			txtCostCenter.IsUnique = false;
			txtCostCenter.KeyTip = StringTable.StringTable.GetString2(50304);
			txtCostCenter.LabelText = StringTable.StringTable.GetString2(32698);
			txtCostCenter.Location = new System.Drawing.Point(10, 141);
			txtCostCenter.MaxLength = 256;
			txtCostCenter.Name = StringTable.StringTable.GetString2(55598);
			txtCostCenter.RelatedLabel = null;
			txtCostCenter.SaveInField = StringTable.StringTable.GetString2(30210);
			txtCostCenter.SearchAutoType = ICardType.CostCenters;
			txtCostCenter.SearchCondition = "";
			txtCostCenter.Size = new System.Drawing.Size(301, 21);
			txtCostCenter.TabIndex = 4;
			txtCostCenter.Text = StringTable.StringTable.GetString2(8186);
			txtCostCenter.TextEditorWidth = 208;
			txtCostCenter.Value = "";
			txtCostCenter.Word = StringTable.StringTable.GetString2(32698);
			// 
			// btnCalculate
			// 
			btnCalculate.Id = StringTable.StringTable.GetString2(998794);
			btnCalculate.Location = new System.Drawing.Point(366, 107);
			btnCalculate.MyCommand = FormCommand.None;
			btnCalculate.Name = StringTable.StringTable.GetString2(230094);
			btnCalculate.Size = new System.Drawing.Size(119, 53);
			btnCalculate.TabIndex = 7;
			btnCalculate.Text = StringTable.StringTable.GetString2(95084);
			btnCalculate.Word = StringTable.StringTable.GetString2(95084);
			btnCalculate.Click += new System.EventHandler(BtnCalculate_Click);
			// 
			// lblInstallments
			// 
			lblInstallments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			lblInstallments.Id = StringTable.StringTable.GetString2(998870);
			lblInstallments.Location = new System.Drawing.Point(10, 162);
			lblInstallments.Name = StringTable.StringTable.GetString2(3590);
			lblInstallments.Size = new System.Drawing.Size(476, 21);
			lblInstallments.TabIndex = 11;
			lblInstallments.Text = StringTable.StringTable.GetString2(3112);
			lblInstallments.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			lblInstallments.Word = StringTable.StringTable.GetString2(3112);
			// 
			// gridInstallments
			// 
			gridInstallments.AfectRowSaveEvent = false;
			gridInstallments.AllowAddRows = true;
			gridInstallments.AllowDeleteRows = true;
			gridInstallments.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			gridInstallments.AutoLoadData = true;
			gridInstallments.AutoSaveData = true;
			gridInstallments.BackColor = System.Drawing.Color.Gainsboro;
			gridInstallments.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			gridInstallments.ClearOnNew = true;
			gridInstallments.CurrencyField = "";
			gridInstallments.DefaultCol.CellStyle = gridDefaultCellStyle;
			gridInstallments.DefaultCol.ColHdrStyle = gridDefaultColHdrStyle;
			gridInstallments.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
			gridInstallments.ForeColor = System.Drawing.SystemColors.WindowText;
			gridInstallments.Header.Height = 20;
			gridInstallments.IsNeeded = true;
			gridInstallments.Location = new System.Drawing.Point(10, 186);
			gridInstallments.MainField = StringTable.StringTable.GetString2(13880);
			gridInstallments.MinRowsCount = 0;
			gridInstallments.Name = StringTable.StringTable.GetString2(998946);
			gridInstallments.NeedToSetChange = true;
			ProductFields.Apply(gridInstallments, false, ProductFields.Image);
			ProductFields.Apply(gridInstallments, false, ProductFields.ReadOnly);
			gridInstallments.RecordGuideField = "";
			gridInstallments.RowTextCol.CellStyle = gridRowTextColCellStyle;
			gridInstallments.SaveinTable = StringTable.StringTable.GetString2(253812);
			gridInstallments.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			gridInstallments.ShowAddRowButton = false;
			gridInstallments.ShowNumbers = true;
			gridInstallments.Size = new System.Drawing.Size(476, 137);
			gridInstallments.SortHistoryColumns = true;
			gridInstallments.TabIndex = 8;
			gridInstallments.TreeCol = null;
			gridInstallments.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			gridInstallments.UseProgramStyle = true;
			gridInstallments.WindowKey = "";
			gridInstallments.Word = "";
			gridInstallments.RowWillBeSaved += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(GridInstallments_RowWillBeSaved);
			// 
			// txtContraAccount
			// 
			txtContraAccount.ClearOnNew = true;
			txtContraAccount.DefaultValue = "";
			txtContraAccount.Id = StringTable.StringTable.GetString2(998964);
			txtContraAccount.IsNeeded = true;
			txtContraAccount.IsUnique = false;
			txtContraAccount.KeyTip = StringTable.StringTable.GetString2(50304);
			txtContraAccount.LabelText = StringTable.StringTable.GetString2(243298);
			txtContraAccount.Location = new System.Drawing.Point(10, 108);
			txtContraAccount.MaxLength = 256;
			txtContraAccount.Name = StringTable.StringTable.GetString2(243334);
			txtContraAccount.RelatedLabel = null;
			txtContraAccount.SaveInField = StringTable.StringTable.GetString2(83526);
			txtContraAccount.SearchAutoType = ICardType.NormalAccounts;
			txtContraAccount.SearchCondition = "";
			txtContraAccount.Size = new System.Drawing.Size(301, 21);
			txtContraAccount.TabIndex = 3;
			txtContraAccount.Text = StringTable.StringTable.GetString2(8186);
			txtContraAccount.TextEditorWidth = 208;
			txtContraAccount.Value = "";
			txtContraAccount.Word = StringTable.StringTable.GetString2(243298);
			// 
			// txtPeriodCount
			// 
			txtPeriodCount.AllowNegative = true;
			txtPeriodCount.AllowPart = false;
			txtPeriodCount.AutoNumber = false;
			txtPeriodCount.ClearOnNew = true;
			txtPeriodCount.DefaultValue = 1D;
			txtPeriodCount.FormatCostom = StringTable.StringTable.GetString2(10162);
			txtPeriodCount.FormatType = IFormatetype.Custom;
			txtPeriodCount.Id = StringTable.StringTable.GetString2(999040);
			txtPeriodCount.IsNeeded = true;
			txtPeriodCount.IsUnique = false;
			txtPeriodCount.KeyTip = StringTable.StringTable.GetString2(31404);
			txtPeriodCount.LabelText = StringTable.StringTable.GetString2(12018);
			txtPeriodCount.Location = new System.Drawing.Point(306, 45);
			txtPeriodCount.MaxLength = 256;
			txtPeriodCount.Name = StringTable.StringTable.GetString2(94972);
			txtPeriodCount.RelatedLabel = null;
			txtPeriodCount.ReserveWord = "";
			txtPeriodCount.SaveInField = StringTable.StringTable.GetString2(242232);
			txtPeriodCount.Size = new System.Drawing.Size(179, 21);
			txtPeriodCount.TabIndex = 5;
			txtPeriodCount.Text = StringTable.StringTable.GetString2(31510);
			txtPeriodCount.TextEditorWidth = 116;
			txtPeriodCount.Value = 1D;
			txtPeriodCount.ValueEquation = "";
			txtPeriodCount.Word = StringTable.StringTable.GetString2(12018);
			// 
			// cmbPeriod
			// 
			cmbPeriod.ClearOnNew = false;
			cmbPeriod.DataValue = null;
			cmbPeriod.DefaultValue = null;
			cmbPeriod.DisplayMemberIsTerm = false;
			cmbPeriod.DrawMode = System.Windows.Forms.DrawMode.Normal;
			ProductFields.Apply(cmbPeriod, false, ProductFields.DroppedDown);
			ProductFields.Apply(cmbPeriod, false, ProductFields.Editable);
			cmbPeriod.FormatInfo = null;
			cmbPeriod.FormatString = "";
			cmbPeriod.FormattingEnabled = false;
			cmbPeriod.Id = StringTable.StringTable.GetString2(999116);
			cmbPeriod.IsNeeded = false;
			cmbPeriod.KeyTip = StringTable.StringTable.GetString2(32290);
			cmbPeriod.LabelText = StringTable.StringTable.GetString2(242332);
			cmbPeriod.Location = new System.Drawing.Point(10, 45);
			cmbPeriod.Name = StringTable.StringTable.GetString2(59286);
			cmbPeriod.OrderField = StringTable.StringTable.GetString2(5704);
			cmbPeriod.ReserveWord = "";
			cmbPeriod.SaveInField = StringTable.StringTable.GetString2(242358);
			cmbPeriod.SearchCondition = "";
			cmbPeriod.Size = new System.Drawing.Size(196, 21);
			cmbPeriod.Sorted = false;
			cmbPeriod.SourceStatement = "";
			cmbPeriod.TabIndex = 1;
			cmbPeriod.TextEditorWidth = 114;
			cmbPeriod.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
			cmbPeriod.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
			cmbPeriod.Word = StringTable.StringTable.GetString2(242332);
			cmbPeriod.SelectedValueChanged += new System.EventHandler(CmbPeriod_SelectedValueChanged);
			// 
			// separator2
			// 
			separator2.Id = StringTable.StringTable.GetString2(999192);
			separator2.Location = new System.Drawing.Point(2, 39);
			separator2.Name = StringTable.StringTable.GetString2(51970);
			separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator2.Size = new System.Drawing.Size(111, 5);
			separator2.TabIndex = 2;
			// 
			// tglDates
			// 
			tglDates.Id = StringTable.StringTable.GetString2(999268);
			tglDates.Location = new System.Drawing.Point(2, 46);
			tglDates.MyGroupBox = grpDates;
			tglDates.Name = StringTable.StringTable.GetString2(171610);
			tglDates.RadioGroupName = StringTable.StringTable.GetString2(51368);
			tglDates.Size = new System.Drawing.Size(111, 28);
			tglDates.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(171640)))))});
			tglDates.TabIndex = 1;
			tglDates.Text = StringTable.StringTable.GetString2(36746);
			tglDates.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tglDates.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			tglDates.Word = StringTable.StringTable.GetString2(36746);
			// 
			// grpDates
			// 
			grpDates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			grpDates.BackColor = System.Drawing.Color.Transparent;
			grpDates.Controls.Add(gridDates);
			grpDates.Location = new System.Drawing.Point(136, 129);
			grpDates.Name = StringTable.StringTable.GetString2(999344);
			grpDates.RelatedControl = null;
			grpDates.ReplasmentLabel = "";
			grpDates.Size = new System.Drawing.Size(495, 329);
			grpDates.TabIndex = 20;
			grpDates.TabStop = false;
			grpDates.Visible = false;
			grpDates.Word = "";
			// 
			// gridDates
			// 
			gridDates.AfectRowSaveEvent = false;
			gridDates.AllowAddRows = true;
			gridDates.AllowDeleteRows = true;
			gridDates.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			gridDates.AutoLoadData = true;
			gridDates.AutoSaveData = true;
			gridDates.BackColor = System.Drawing.Color.Gainsboro;
			gridDates.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Flat;
			gridDates.ClearOnNew = true;
			gridDates.CurrencyField = "";
			gridDates.DefaultCol.CellStyle = gridDefaultCellStyle;
			gridDates.DefaultCol.ColHdrStyle = gridDefaultColHdrStyle;
			gridDates.Font = new System.Drawing.Font(StringTable.StringTable.GetString2(1246), 8.5F);
			gridDates.ForeColor = System.Drawing.SystemColors.WindowText;
			gridDates.Header.Height = 20;
			gridDates.IsNeeded = false;
			gridDates.Location = new System.Drawing.Point(8, 13);
			gridDates.MainField = StringTable.StringTable.GetString2(13880);
			gridDates.MinRowsCount = 0;
			gridDates.Name = StringTable.StringTable.GetString2(999372);
			gridDates.NeedToSetChange = true;
			ProductFields.Apply(gridDates, false, ProductFields.Image);
			ProductFields.Apply(gridDates, false, ProductFields.ReadOnly);
			gridDates.RecordGuideField = "";
			gridDates.RowTextCol.CellStyle = gridRowTextColCellStyle;
			gridDates.SaveinTable = StringTable.StringTable.GetString2(999398);
			gridDates.SelectionMode = TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
			gridDates.ShowAddRowButton = false;
			gridDates.ShowNumbers = true;
			gridDates.Size = new System.Drawing.Size(481, 307);
			gridDates.SortHistoryColumns = true;
			gridDates.TabIndex = 10;
			gridDates.TreeCol = null;
			gridDates.TreeLines.Color = System.Drawing.SystemColors.WindowText;
			gridDates.UseProgramStyle = true;
			gridDates.WindowKey = "";
			gridDates.Word = "";
			// 
			// separator3
			// 
			separator3.Id = StringTable.StringTable.GetString2(999414);
			separator3.Location = new System.Drawing.Point(2, 76);
			separator3.Name = StringTable.StringTable.GetString2(230734);
			separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator3.Size = new System.Drawing.Size(111, 5);
			separator3.TabIndex = 9;
			// 
			// tglImage
			// 
			tglImage.Id = StringTable.StringTable.GetString2(999490);
			tglImage.Location = new System.Drawing.Point(2, 83);
			tglImage.MyGroupBox = grpImage;
			tglImage.Name = StringTable.StringTable.GetString2(151370);
			tglImage.RadioGroupName = StringTable.StringTable.GetString2(51368);
			tglImage.Size = new System.Drawing.Size(111, 28);
			tglImage.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
			new Elegant.Ui.ControlImage(StringTable.StringTable.GetString2(6034), ((System.Drawing.Image)(resources.GetObject(StringTable.StringTable.GetString2(174258)))))});
			tglImage.TabIndex = 2;
			tglImage.Text = StringTable.StringTable.GetString2(174332);
			tglImage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			tglImage.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			tglImage.Word = StringTable.StringTable.GetString2(174332);
			// 
			// grpImage
			// 
			grpImage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			grpImage.BackColor = System.Drawing.Color.Transparent;
			grpImage.Controls.Add(btnBrowseImage);
			grpImage.Controls.Add(imgData);
			grpImage.Location = new System.Drawing.Point(136, 129);
			grpImage.Name = StringTable.StringTable.GetString2(999566);
			grpImage.RelatedControl = null;
			grpImage.ReplasmentLabel = "";
			grpImage.Size = new System.Drawing.Size(495, 329);
			grpImage.TabIndex = 21;
			grpImage.TabStop = false;
			grpImage.Visible = false;
			grpImage.Word = "";
			// 
			// btnBrowseImage
			// 
			btnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
			btnBrowseImage.Id = StringTable.StringTable.GetString2(999580);
			btnBrowseImage.Location = new System.Drawing.Point(389, 16);
			btnBrowseImage.MyCommand = "";
			btnBrowseImage.Name = StringTable.StringTable.GetString2(999656);
			btnBrowseImage.Size = new System.Drawing.Size(99, 74);
			btnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
			btnBrowseImage.TabIndex = 1;
			btnBrowseImage.Text = StringTable.StringTable.GetString2(47488);
			btnBrowseImage.Word = StringTable.StringTable.GetString2(47488);
			// 
			// imgData
			// 
			imgData.BackColor = System.Drawing.Color.Transparent;
			imgData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			imgData.BrowseButton = btnBrowseImage;
			imgData.ImageLocation = StringTable.StringTable.GetString2(17542);
			imgData.Location = new System.Drawing.Point(10, 16);
			imgData.Name = StringTable.StringTable.GetString2(47520);
			imgData.SaveInField = StringTable.StringTable.GetString2(7304);
			imgData.Size = new System.Drawing.Size(372, 302);
			imgData.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			imgData.TabIndex = 0;
			imgData.TabStop = false;
			imgData.Word = StringTable.StringTable.GetString2(47488);
			// 
			// separator4
			// 
			separator4.Id = StringTable.StringTable.GetString2(999674);
			separator4.Location = new System.Drawing.Point(2, 113);
			separator4.Name = StringTable.StringTable.GetString2(51562);
			separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
			separator4.Size = new System.Drawing.Size(111, 5);
			separator4.TabIndex = 0;
			// 
			// txtAccount
			// 
			txtAccount.ClearOnNew = true;
			txtAccount.DefaultValue = "";
			txtAccount.Id = StringTable.StringTable.GetString2(999750);
			txtAccount.IsNeeded = true;
			txtAccount.IsUnique = false;
			txtAccount.KeyTip = StringTable.StringTable.GetString2(50304);
			txtAccount.LabelText = StringTable.StringTable.GetString2(216532);
			txtAccount.Location = new System.Drawing.Point(261, 77);
			txtAccount.MaxLength = 256;
			txtAccount.Name = StringTable.StringTable.GetString2(32408);
			txtAccount.RelatedLabel = null;
			txtAccount.SaveInField = StringTable.StringTable.GetString2(242686);
			txtAccount.SearchAutoType = ICardType.NormalAccounts;
			txtAccount.SearchCondition = "";
			txtAccount.Size = new System.Drawing.Size(287, 21);
			txtAccount.TabIndex = 5;
			txtAccount.Text = StringTable.StringTable.GetString2(8186);
			txtAccount.TextEditorWidth = 194;
			txtAccount.Value = "";
			txtAccount.Word = StringTable.StringTable.GetString2(216532);
			// 
			// dtpEndDate
			// 
			dtpEndDate.AllowNullValues = false;
			dtpEndDate.DateFormat = DateFormats.MinusShort;
			dtpEndDate.DateType = IDateType.Miladi;
			dtpEndDate.DateValue = 42691D;
			dtpEndDate.DefaultValue = new System.DateTime(0L);
			dtpEndDate.Id = StringTable.StringTable.GetString2(999826);
			dtpEndDate.KeyTip = StringTable.StringTable.GetString2(32290);
			dtpEndDate.LabelText = StringTable.StringTable.GetString2(150314);
			dtpEndDate.Location = new System.Drawing.Point(236, 47);
			dtpEndDate.MinimumSize = new System.Drawing.Size(50, 21);
			dtpEndDate.Name = StringTable.StringTable.GetString2(243662);
			dtpEndDate.OnlyDate = false;
			dtpEndDate.SaveInField = StringTable.StringTable.GetString2(243684);
			dtpEndDate.Size = new System.Drawing.Size(173, 21);
			dtpEndDate.TabIndex = 4;
			dtpEndDate.Text = StringTable.StringTable.GetString2(242586);
			dtpEndDate.TextEditorWidth = 104;
			dtpEndDate.Value = new System.DateTime(2016, 11, 19, 0, 0, 0, 0);
			dtpEndDate.ValueEquation = "";
			dtpEndDate.Word = StringTable.StringTable.GetString2(150314);
			// 
			// tglPosted
			// 
			tglPosted.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			tglPosted.Id = StringTable.StringTable.GetString2(999902);
			tglPosted.Location = new System.Drawing.Point(356, 461);
			tglPosted.Name = StringTable.StringTable.GetString2(33410);
			tglPosted.Size = new System.Drawing.Size(132, 23);
			tglPosted.TabIndex = 52;
			tglPosted.Word = "";
			// 
			// xtrSearchData2
			// 
			xtrSearchData2.ClearOnNew = true;
			xtrSearchData2.DefaultValue = "";
			xtrSearchData2.Id = StringTable.StringTable.GetString2(999978);
			xtrSearchData2.IsNeeded = false;
			xtrSearchData2.IsUnique = false;
			xtrSearchData2.KeyTip = StringTable.StringTable.GetString2(32290);
			xtrSearchData2.LabelText = StringTable.StringTable.GetString2(1000054);
			xtrSearchData2.Location = new System.Drawing.Point(9, 386);
			xtrSearchData2.MaxLength = 256;
			xtrSearchData2.Name = StringTable.StringTable.GetString2(55454);
			xtrSearchData2.RelatedLabel = null;
			xtrSearchData2.SaveInField = StringTable.StringTable.GetString2(11760);
			xtrSearchData2.SearchAutoType = ICardType.Category;
			xtrSearchData2.SearchCondition = "";
			xtrSearchData2.Size = new System.Drawing.Size(244, 21);
			xtrSearchData2.TabIndex = 53;
			xtrSearchData2.Text = StringTable.StringTable.GetString2(8186);
			xtrSearchData2.TextEditorWidth = 151;
			xtrSearchData2.Value = "";
			xtrSearchData2.Visible = false;
			xtrSearchData2.Word = StringTable.StringTable.GetString2(1000054);
			// 
			// xtrSearchData3
			// 
			xtrSearchData3.ClearOnNew = true;
			xtrSearchData3.DefaultValue = "";
			xtrSearchData3.Id = StringTable.StringTable.GetString2(1000096);
			xtrSearchData3.IsNeeded = false;
			xtrSearchData3.IsUnique = false;
			xtrSearchData3.KeyTip = StringTable.StringTable.GetString2(32290);
			xtrSearchData3.LabelText = StringTable.StringTable.GetString2(1000172);
			xtrSearchData3.Location = new System.Drawing.Point(9, 413);
			xtrSearchData3.MaxLength = 256;
			xtrSearchData3.Name = StringTable.StringTable.GetString2(54888);
			xtrSearchData3.RelatedLabel = null;
			xtrSearchData3.SaveInField = StringTable.StringTable.GetString2(30010);
			xtrSearchData3.SearchAutoType = ICardType.Category;
			xtrSearchData3.SearchCondition = "";
			xtrSearchData3.Size = new System.Drawing.Size(244, 21);
			xtrSearchData3.TabIndex = 54;
			xtrSearchData3.Text = StringTable.StringTable.GetString2(8186);
			xtrSearchData3.TextEditorWidth = 151;
			xtrSearchData3.Value = "";
			xtrSearchData3.Visible = false;
			xtrSearchData3.Word = StringTable.StringTable.GetString2(1000172);
			// 
			// xtrSearchData4
			// 
			xtrSearchData4.ClearOnNew = true;
			xtrSearchData4.DefaultValue = "";
			xtrSearchData4.Id = StringTable.StringTable.GetString2(1000214);
			xtrSearchData4.IsNeeded = false;
			xtrSearchData4.IsUnique = false;
			xtrSearchData4.KeyTip = StringTable.StringTable.GetString2(32290);
			xtrSearchData4.LabelText = StringTable.StringTable.GetString2(1000290);
			xtrSearchData4.Location = new System.Drawing.Point(9, 440);
			xtrSearchData4.MaxLength = 256;
			xtrSearchData4.Name = StringTable.StringTable.GetString2(55168);
			xtrSearchData4.RelatedLabel = null;
			xtrSearchData4.SaveInField = StringTable.StringTable.GetString2(30060);
			xtrSearchData4.SearchAutoType = ICardType.Category;
			xtrSearchData4.SearchCondition = "";
			xtrSearchData4.Size = new System.Drawing.Size(244, 21);
			xtrSearchData4.TabIndex = 55;
			xtrSearchData4.Text = StringTable.StringTable.GetString2(8186);
			xtrSearchData4.TextEditorWidth = 151;
			xtrSearchData4.Value = "";
			xtrSearchData4.Visible = false;
			xtrSearchData4.Word = StringTable.StringTable.GetString2(1000290);
			// 
			// xtrSearchData5
			// 
			xtrSearchData5.ClearOnNew = true;
			xtrSearchData5.DefaultValue = "";
			xtrSearchData5.Id = StringTable.StringTable.GetString2(1000332);
			xtrSearchData5.IsNeeded = false;
			xtrSearchData5.IsUnique = false;
			xtrSearchData5.KeyTip = StringTable.StringTable.GetString2(32290);
			xtrSearchData5.LabelText = StringTable.StringTable.GetString2(1000408);
			xtrSearchData5.Location = new System.Drawing.Point(9, 494);
			xtrSearchData5.MaxLength = 256;
			xtrSearchData5.Name = StringTable.StringTable.GetString2(54612);
			xtrSearchData5.RelatedLabel = null;
			xtrSearchData5.SaveInField = StringTable.StringTable.GetString2(30160);
			xtrSearchData5.SearchAutoType = ICardType.Category;
			xtrSearchData5.SearchCondition = "";
			xtrSearchData5.Size = new System.Drawing.Size(244, 21);
			xtrSearchData5.TabIndex = 57;
			xtrSearchData5.Text = StringTable.StringTable.GetString2(8186);
			xtrSearchData5.TextEditorWidth = 151;
			xtrSearchData5.Value = "";
			xtrSearchData5.Visible = false;
			xtrSearchData5.Word = StringTable.StringTable.GetString2(1000408);
			// 
			// xtrSearchData6
			// 
			xtrSearchData6.ClearOnNew = true;
			xtrSearchData6.DefaultValue = "";
			xtrSearchData6.Id = StringTable.StringTable.GetString2(1000450);
			xtrSearchData6.IsNeeded = false;
			xtrSearchData6.IsUnique = false;
			xtrSearchData6.KeyTip = StringTable.StringTable.GetString2(32290);
			xtrSearchData6.LabelText = StringTable.StringTable.GetString2(1000526);
			xtrSearchData6.Location = new System.Drawing.Point(9, 467);
			xtrSearchData6.MaxLength = 256;
			xtrSearchData6.Name = StringTable.StringTable.GetString2(57074);
			xtrSearchData6.RelatedLabel = null;
			xtrSearchData6.SaveInField = StringTable.StringTable.GetString2(30110);
			xtrSearchData6.SearchAutoType = ICardType.Category;
			xtrSearchData6.SearchCondition = "";
			xtrSearchData6.Size = new System.Drawing.Size(244, 21);
			xtrSearchData6.TabIndex = 56;
			xtrSearchData6.Text = StringTable.StringTable.GetString2(8186);
			xtrSearchData6.TextEditorWidth = 151;
			xtrSearchData6.Value = "";
			xtrSearchData6.Visible = false;
			xtrSearchData6.Word = StringTable.StringTable.GetString2(1000526);
			// 
			// txtProject
			// 
			txtProject.ClearOnNew = true;
			txtProject.DefaultValue = "";
			txtProject.Id = StringTable.StringTable.GetString2(1000568);
			txtProject.IsNeeded = false;
			txtProject.IsUnique = false;
			txtProject.KeyTip = StringTable.StringTable.GetString2(32290);
			txtProject.LabelText = StringTable.StringTable.GetString2(36596);
			txtProject.Location = new System.Drawing.Point(14, 105);
			txtProject.MaxLength = 256;
			txtProject.Name = StringTable.StringTable.GetString2(48308);
			txtProject.RelatedLabel = null;
			txtProject.SaveInField = StringTable.StringTable.GetString2(36596);
			txtProject.SearchAutoType = ICardType.Projects;
			txtProject.SearchCondition = "";
			txtProject.Size = new System.Drawing.Size(264, 21);
			txtProject.TabIndex = 58;
			txtProject.Text = StringTable.StringTable.GetString2(8186);
			txtProject.TextEditorWidth = 147;
			txtProject.Value = "";
			txtProject.Word = StringTable.StringTable.GetString2(36596);
			// 
			// txtBranch
			// 
			txtBranch.ClearOnNew = true;
			txtBranch.DefaultValue = "";
			txtBranch.Id = StringTable.StringTable.GetString2(1000644);
			txtBranch.IsNeeded = false;
			txtBranch.IsUnique = false;
			txtBranch.KeyTip = StringTable.StringTable.GetString2(32290);
			txtBranch.LabelText = StringTable.StringTable.GetString2(36484);
			txtBranch.Location = new System.Drawing.Point(332, 105);
			txtBranch.MaxLength = 256;
			txtBranch.Name = StringTable.StringTable.GetString2(48210);
			txtBranch.RelatedLabel = null;
			txtBranch.SaveInField = StringTable.StringTable.GetString2(36484);
			txtBranch.SearchAutoType = ICardType.Branches;
			txtBranch.SearchCondition = "";
			txtBranch.Size = new System.Drawing.Size(264, 21);
			txtBranch.TabIndex = 58;
			txtBranch.Text = StringTable.StringTable.GetString2(8186);
			txtBranch.TextEditorWidth = 147;
			txtBranch.Value = "";
			txtBranch.Word = StringTable.StringTable.GetString2(36484);
			// 
			// FrmContract
			// 
			AllowPrinting = true;
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			CardCurrency = txtCurrency;
			CardDateControl = dtpEntryDate;
			CardRate = txtRate;
			ClientSize = new System.Drawing.Size(641, 521);
			Controls.Add(txtBranch);
			Controls.Add(txtProject);
			Controls.Add(xtrSearchData5);
			Controls.Add(xtrSearchData6);
			Controls.Add(xtrSearchData4);
			Controls.Add(xtrSearchData3);
			Controls.Add(xtrSearchData2);
			Controls.Add(tglPosted);
			Controls.Add(obdavoNavigationBar);
			Controls.Add(cmbSecurity);
			Controls.Add(dtpEntryDate);
			Controls.Add(dtpEndDate);
			Controls.Add(dtpDate);
			Controls.Add(txtNumber);
			Controls.Add(txtAccount);
			Controls.Add(txtAgent);
			Controls.Add(grpMain);
			Controls.Add(grpImage);
			Controls.Add(grpDates);
			Name = StringTable.StringTable.GetString2(1000720);
			PostedField = StringTable.StringTable.GetString2(36914);
			SaveInTable = StringTable.StringTable.GetString2(243922);
			Text = StringTable.StringTable.GetString2(1000720);
			BeforeDataSave += new System.ComponentModel.CancelEventHandler(FrmContract_BeforeDataSave);
			FormWillBeLoad += new System.EventHandler(FrmContract_FormWillBeLoad);
			DataUpdateSuccessfully += new System.EventHandler(FrmContract_DataUpdateSuccessfully);
			DataInsertedSuccessfully += new System.EventHandler(FrmContract_DataInsertedSuccessfully);
			BeforeDataUpdate += new System.ComponentModel.CancelEventHandler(FrmContract_BeforeDataUpdate);
			BeforeDataInsert += new System.ComponentModel.CancelEventHandler(FrmContract_BeforeDataInsert);
			FormLoaded += new System.EventHandler(FrmContract_FormLoaded);
			Controls.SetChildIndex(grpDates, 0);
			Controls.SetChildIndex(grpImage, 0);
			Controls.SetChildIndex(grpMain, 0);
			Controls.SetChildIndex(BtnClose, 0);
			Controls.SetChildIndex(BtnPrint, 0);
			Controls.SetChildIndex(BtnDelete, 0);
			Controls.SetChildIndex(BtnUpdate, 0);
			Controls.SetChildIndex(BtnNew, 0);
			Controls.SetChildIndex(BtnInsert, 0);
			Controls.SetChildIndex(txtAgent, 0);
			Controls.SetChildIndex(txtAccount, 0);
			Controls.SetChildIndex(txtNumber, 0);
			Controls.SetChildIndex(dtpDate, 0);
			Controls.SetChildIndex(dtpEndDate, 0);
			Controls.SetChildIndex(dtpEntryDate, 0);
			Controls.SetChildIndex(cmbSecurity, 0);
			Controls.SetChildIndex(obdavoNavigationBar, 0);
			Controls.SetChildIndex(tglPosted, 0);
			Controls.SetChildIndex(xtrSearchData2, 0);
			Controls.SetChildIndex(xtrSearchData3, 0);
			Controls.SetChildIndex(xtrSearchData4, 0);
			Controls.SetChildIndex(xtrSearchData6, 0);
			Controls.SetChildIndex(xtrSearchData5, 0);
			Controls.SetChildIndex(txtProject, 0);
			Controls.SetChildIndex(txtBranch, 0);
			((System.ComponentModel.ISupportInitialize)(Errp)).EndInit();
			obdavoNavigationBar.ResumeLayout(false);
			obdavoNavigationBar.PerformLayout();
			grpMain.ResumeLayout(false);
			grpMain.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(gridInstallments)).EndInit();
			grpDates.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(gridDates)).EndInit();
			grpImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(imgData)).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		/// <summary>
		/// StringTable.InitializeStrings runs before any GetString2 call, including the many inside
		/// InitializeComponent.
		/// </summary>
		public FrmContract()
		{
			StringTable.StringTable.InitializeStrings();
			components = null;
			isPayment = false;
			amountColumnKey = StringTable.StringTable.GetString2(12478);
			statusDropDownList = new TenTec.Windows.iGridLib.iGDropDownList();
			InitializeComponent();
			this.SecurityType = global::SecurityType.ByAllow;
			this.CardSecurityType = global::CardSecurityType.Bond;
			BtnPrint.DefaultImage = Dalratra.Classes.ProgramResource.BTPrint1;
			SecurityCardName = StringTable.StringTable.GetString2(593878);
		}

		private void FrmContract_FormLoaded(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Walks gridDates from the last row up, skipping the current row, and stops at the first
		/// row whose status cell has text. If that status is the first code, it returns the second,
		/// and if it is the second, it returns the first, so consecutive dates alternate. Any other
		/// status yields the first code. In every branch, a third code wins when that row has a
		/// date and the current row's date is later than dtpEndDate. If no other row has a status,
		/// the first code is returned.
		/// </summary>
		private string GetDateStatus()
		{
			int currentIndex = gridDates.CurRow.Index;
			for (int rowIndex = gridDates.Rows.Count - 1; rowIndex > -1; rowIndex--)
			{
				if (rowIndex != gridDates.CurRow.Index && !Dalratra.Classes.Functions.NoText(gridDates[StringTable.StringTable.GetString2(279382), rowIndex]))
				{
					string status = Dalratra.Classes.Functions.CString(gridDates[StringTable.StringTable.GetString2(279382), rowIndex]);
					if (status == StringTable.StringTable.GetString2(246954))
					{
						if (!Dalratra.Classes.Functions.NoText(gridDates[StringTable.StringTable.GetString2(31618), rowIndex]) && Dalratra.Classes.Functions.CDate(gridDates[StringTable.StringTable.GetString2(31618), gridDates.CurRow.Index]) > dtpEndDate.Value)
							return StringTable.StringTable.GetString2(1000746);
						return StringTable.StringTable.GetString2(246856);
					}
					if (status == StringTable.StringTable.GetString2(246856))
					{
						if (!Dalratra.Classes.Functions.NoText(gridDates[StringTable.StringTable.GetString2(31618), rowIndex]) && Dalratra.Classes.Functions.CDate(gridDates[StringTable.StringTable.GetString2(31618), gridDates.CurRow.Index]) > dtpEndDate.Value)
							return StringTable.StringTable.GetString2(1000746);
						return StringTable.StringTable.GetString2(246954);
					}
					// Unlike the two branches above, this one checks the end date only when the
					// current row's cell already holds a DateTime.
					if (gridDates[StringTable.StringTable.GetString2(31618), gridDates.CurRow.Index] is DateTime && !Dalratra.Classes.Functions.NoText(gridDates[StringTable.StringTable.GetString2(31618), rowIndex]) && (DateTime)gridDates[StringTable.StringTable.GetString2(31618), gridDates.CurRow.Index] > dtpEndDate.Value)
						return StringTable.StringTable.GetString2(1000746);
					return StringTable.StringTable.GetString2(246954);
				}
			}
			return StringTable.StringTable.GetString2(246954);
		}

		private void GridDates_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
		{
			// GetDateStatus works from CurRow, and its result is written into the row that was
			// just committed.
			gridDates[StringTable.StringTable.GetString2(279382), e.RowIndex] = GetDateStatus();
		}

		private void BtnCalculate_Click(object sender, EventArgs e)
		{
			RecalcAll();
		}

		/// <summary>
		/// End date = start date plus (period count × period.Count) units of period.DateType, minus
		/// one day. For example, with period.Count 1 in month units and 12 periods, the end date is
		/// 12 months after the start, one day earlier.
		/// </summary>
		private void SetEndDate(DateLength period)
		{
			DateTime endDate = Dalratra.Classes.Functions.AddDate(dtpDate.Value, period.DateType, Dalratra.Classes.Functions.CInt(txtPeriodCount.Value) * period.Count);
			dtpEndDate.Value = endDate.AddDays(-1d);
		}

		/// <summary>
		/// Does nothing unless both the amount and the rate are above zero, so the existing rows
		/// stay as they are. Cells are written by loop index, so the code relies on NewRecord
		/// leaving the grid with no rows.
		/// </summary>
		private void RecalcAll()
		{
			if (txtAmount.Value > 0d && txtRate.Value > 0d)
			{
				DateLength period = Dalratra.Classes.DatabaseValues.GetDateLendg(cmbPeriod.Value);
				DateTime dueDate = dtpDate.Value;
				gridInstallments.NewRecord();
				// Each row repeats the full amount rather than a share of it. For example, amount
				// 1000, rate 2 and count 3 give three rows of 1000 and 2000, due at the start date
				// and one and two periods after it. A zero or negative count adds no rows.
				for (int rowIndex = 0; rowIndex < txtPeriodCount.Value; rowIndex++)
				{
					gridInstallments.Rows.Add();
					gridInstallments[StringTable.StringTable.GetString2(83526), rowIndex] = txtAccount.Value;
					gridInstallments[StringTable.StringTable.GetString2(168556), rowIndex] = dueDate;
					gridInstallments[StringTable.StringTable.GetString2(11784), rowIndex] = txtCurrency.Value;
					gridInstallments[StringTable.StringTable.GetString2(31012), rowIndex] = txtRate.Value;
					gridInstallments[amountColumnKey, rowIndex] = txtAmount.Value;
					gridInstallments[amountColumnKey + StringTable.StringTable.GetString2(31012), rowIndex] = txtAmount.Value * txtRate.Value;
					dueDate = Dalratra.Classes.Functions.AddDate(dueDate, period.DateType, period.Count);
				}
				SetEndDate(period);
				gridInstallments.RefreshGrid();
			}
		}

		private void DtpDate_ValueChanged(object sender, EventArgs e)
		{
			// Skipped while InShowData is set, so values assigned during record display do not
			// overwrite dtpEndDate.
			if (!InShowData)
			{
				DateLength period = Dalratra.Classes.DatabaseValues.GetDateLendg(cmbPeriod.Value);
				SetEndDate(period);
			}
		}

		/// <summary>
		/// Only the start date and the period type trigger this; editing txtPeriodCount does not
		/// move the end date until RecalcAll runs.
		/// </summary>
		private void CmbPeriod_SelectedValueChanged(object sender, EventArgs e)
		{
			if (!InShowData)
			{
				DateLength period = Dalratra.Classes.DatabaseValues.GetDateLendg(cmbPeriod.Value);
				SetEndDate(period);
			}
		}

		/// <summary>
		/// With zero or one rows, the installments are rebuilt from the header fields, replacing a
		/// single hand-edited row. Two or more rows are saved as they are, and the insert is never
		/// cancelled here.
		/// </summary>
		private void FrmContract_BeforeDataInsert(object sender, CancelEventArgs e)
		{
			if (gridInstallments.Rows.Count < 2) RecalcAll();
		}

		private void FrmContract_BeforeDataUpdate(object sender, CancelEventArgs e)
		{
			if (gridInstallments.Rows.Count < 2) RecalcAll();
		}

		/// <summary>
		/// CurrentGuide identifies the record that was just saved; update success makes the same
		/// call.
		/// </summary>
		private void FrmContract_DataInsertedSuccessfully(object sender, EventArgs e)
		{
			Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		private void FrmContract_DataUpdateSuccessfully(object sender, EventArgs e)
		{
			Dalratra.Classes.DatabaseValues.CheckBondEntry(CurrentGuide);
		}

		/// <summary>
		/// The order matters. The period list is filled and selected before the payment choice. The
		/// grids get their columns before NewRecord, and the defaults come before the date handler
		/// is attached.
		/// </summary>
		private void FrmContract_FormWillBeLoad(object sender, EventArgs e)
		{
			bondTypeReader = Dalratra.Classes.Functions.GetTBReader(StringTable.StringTable.GetString2(438468) + Name + StringTable.StringTable.GetString2(1378), DataAccessingType.Company);
			bondTypeReader.Read();
			// The posted toggle receives the negation of a flag read from the entry-type row.
			Dalratra.Controls.ControlsLibraries.PrepareXtrPostedToggleButton(tglPosted, !Convert.ToBoolean(bondTypeReader[StringTable.StringTable.GetString2(438548)]), (Dalratra.Forms.InheritsDalratra.DataForm)this, cmbSecurity);
			if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
			{
				// In the second language, each period uses its alternate-name column, falling back
				// to the primary name when that column is empty.
				foreach (System.Data.DataRow row in Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(345242), DataAccessingType.DataTable).Rows)
				{
					if (Dalratra.Classes.Functions.NoText(row[StringTable.StringTable.GetString2(233480)]))
						cmbPeriod.AddItem(row[StringTable.StringTable.GetString2(6330)].ToString(), row[StringTable.StringTable.GetString2(233384)].ToString());
					else
						cmbPeriod.AddItem(row[StringTable.StringTable.GetString2(6330)].ToString(), row[StringTable.StringTable.GetString2(233480)].ToString());
				}
			}
			else
			{
				foreach (System.Data.DataRow row in Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(345242), DataAccessingType.DataTable).Rows)
				{
					cmbPeriod.AddItem(row[StringTable.StringTable.GetString2(6330)].ToString(), row[StringTable.StringTable.GetString2(233384)].ToString());
				}
			}
			// Selecting the first item raises CmbPeriod_SelectedValueChanged, which already sets
			// dtpEndDate from the default start date and period count.
			if (cmbPeriod.Items.Count > 0) cmbPeriod.SelectedIndex = 0;
			isPayment = Dalratra.Classes.DatabaseValues.SingleBondIsPayment(Name);
			if (isPayment)
			{
				// Each branch adds a visible amount column and a hidden column keyed the way
				// RecalcAll's amountColumnKey expects.
				gridInstallments.AddNumber(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(11838), true, 125, StringTable.StringTable.GetString2(176104), StringTable.StringTable.GetString2(255286), (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0D, "");
				gridInstallments.AddNumber(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(254550), true, 125, StringTable.StringTable.GetString2(176310), StringTable.StringTable.GetString2(237716), (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0D, "").Visible = false;
				amountColumnKey = StringTable.StringTable.GetString2(12514);
			}
			else
			{
				gridInstallments.AddNumber(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(11838), true, 125, StringTable.StringTable.GetString2(176080), StringTable.StringTable.GetString2(255210), (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0D, "");
				gridInstallments.AddNumber(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(254550), true, 125, StringTable.StringTable.GetString2(176252), StringTable.StringTable.GetString2(237716), (System.Windows.Forms.Control)null, DatabaseProperties.ValuesFormat, 0D, "").Visible = false;
			}
			gridInstallments.AddDateColumn(StringTable.StringTable.GetString2(168556), StringTable.StringTable.GetString2(31606), 125, true, DatabaseProperties.ShortDateFormat);
			gridInstallments.AddTextColumn(StringTable.StringTable.GetString2(13206));
			gridInstallments.AddSearchColumn(StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(12554), true, ICardType.NormalAccounts).Visible = false;
			gridInstallments.AddSearchColumn(StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(30860), true, ICardType.Currency).Visible = false;
			gridInstallments.AddNumberView(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), 125, StringTable.StringTable.GetString2(176130), StringTable.StringTable.GetString2(176200), DatabaseProperties.RateFormat, "", txtRate, false).Visible = false;
			foreach (System.Data.DataRow row in Dalratra.Classes.Functions.GetTable(StringTable.StringTable.GetString2(1000822), DataAccessingType.DataTable).Rows)
			{
				statusDropDownList.Items.Add(Dalratra.Classes.Functions.CString(row[StringTable.StringTable.GetString2(6330)]).Trim(), Translator.Term(Dalratra.Classes.Functions.CString(row[StringTable.StringTable.GetString2(89256)])));
			}
			gridDates.AddDateColumn(StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(31606), 125, true, DatabaseProperties.ShortDateFormat);
			Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.AddComo((TenTec.Windows.iGridLib.iGrid)gridDates, StringTable.StringTable.GetString2(279382), StringTable.StringTable.GetString2(12624), 125, Dalratra.Classes.Functions.GetTBReader(StringTable.StringTable.GetString2(1000822), DataAccessingType.DataTable), StringTable.StringTable.GetString2(6330), StringTable.StringTable.GetString2(89256), true);
			gridDates.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(GridDates_AfterCommitEdit);
			// Must follow the column setup so the empty record matches the date and status
			// columns.
			gridDates.NewRecord();
			txtCostCenter.DefaultValue = bondTypeReader.GetString(StringTable.StringTable.GetString2(24494));
			Dalratra.Classes.DatabaseVoids.AddAgentAccountLoc(txtAccount, txtAgent, this, txtCurrency, txtCostCenter);
			txtAmount.DefaultValue = Dalratra.Classes.Functions.GetNumber(StringTable.StringTable.GetString2(243980) + Name + StringTable.StringTable.GetString2(1378), DataAccessingType.Company);
			txtContraAccount.DefaultValue = Dalratra.Classes.DatabaseValues.BondDefaultAccount(Name);
			txtCurrency.DefaultValue = Dalratra.Classes.DatabaseValues.BondDefaultCurrency(Name);
			// Attached last, so the defaults set above do not recompute the end date.
			dtpDate.ValueChanged += new EventHandler(DtpDate_ValueChanged);
		}

		private void FrmContract_BeforeDataSave(object sender, CancelEventArgs e)
		{
			// Any save whose entry date fails the lock-date check is cancelled.
			e.Cancel = Dalratra.Classes.PublicMessages.LockDateNotValid(dtpEntryDate.Value);
		}

		private void GridInstallments_RowWillBeSaved(XtrEnterDataGrid grid, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
		{
		}
	}
}
