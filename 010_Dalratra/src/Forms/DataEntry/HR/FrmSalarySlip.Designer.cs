#region using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Elegant.Ui;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Properties;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

#endregion

namespace Dalratra.Forms.DataEntry.HR
{
	public class FrmSalarySlip : FormDataEntryDalratra
	{
        private TBReader ActiveDataReader;
        private EntryGridLocker cGridLocker;
        
        private System.ComponentModel.IContainer components = null;
		private XtrDataNumber xtrDataNumber1;
		private XtrSearchData xtrSearchData1;
		private XtrDataDate xtrDataDate1;
		private XtrDataText xtrDataText1;
		private XtrEnterDataGrid xtrEnterDataGrid1;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle_Default;
		private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle_Default;
		private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle_ReadOnly;
        public ObdavoButton BtBrowse;
        public EnterImageData enterImageData1;
        private XtrSearchData ContractorCard;
        private XtrDataNumber ContractorRateCard;
        private XtrDataNumber TotalDepositsForSlipCard;
        private ObdavoLabel obdavoLabel1;
        private XtrDataDate FromDateControl;
        private XtrDataCombo XtrDataCombo_DateType;

        public FrmSalarySlip()
		{
            StringTable.StringTable.InitializeStrings();
            RuntimeBootstrap.ModuleBootstrap.Touch();
			this.ActiveDataReader = null;
			this.cGridLocker = null;
            components = null;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void ShowMe(String TypeID, string OnID)
		{
            this.KeysToSave[StringTable.StringTable.GetString2(13880)] = TypeID;
			this.ActiveDataReader = Functions.GetTBReader(StringTable.StringTable.GetString2(859986) + (TypeID ?? "").Replace("'", "''") + StringTable.StringTable.GetString2(1378), (DataAccessingType)5);
			if (this.ActiveDataReader.Read()) ShowMe(OnID); else 
			{
				this.CancelOpenForm = true;
			}
		}

        private void PrepareDataGrid()
        {
            this.xtrEnterDataGrid1.AddTextColumn(StringTable.StringTable.GetString2(12624), StringTable.StringTable.GetString2(12624), 125, true);
            this.xtrEnterDataGrid1.AddNumber(StringTable.StringTable.GetString2(12530), StringTable.StringTable.GetString2(860066), true, 125, StringTable.StringTable.GetString2(176104), StringTable.StringTable.GetString2(12514), null, DatabaseProperties.ValuesFormat, 0, StringTable.StringTable.GetString2(12492));
            this.xtrEnterDataGrid1.AddNumber(StringTable.StringTable.GetString2(12492), StringTable.StringTable.GetString2(331080), true, 125, StringTable.StringTable.GetString2(176080), StringTable.StringTable.GetString2(12478), null, DatabaseProperties.ValuesFormat, 0, StringTable.StringTable.GetString2(12530));
            this.xtrEnterDataGrid1.AddTextColumn(StringTable.StringTable.GetString2(13206));
            TenTec.Windows.iGridLib.iGCol col7 = this.xtrEnterDataGrid1.AddSearchColumn(StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(30860), false, ICardType.Currency);
            InstanceHolder67.Apply(col7, false, InstanceHolder67.Visible);
            TenTec.Windows.iGridLib.iGCol col4 = this.xtrEnterDataGrid1.AddNumberView(StringTable.StringTable.GetString2(31012), StringTable.StringTable.GetString2(31012), 125, StringTable.StringTable.GetString2(860086), StringTable.StringTable.GetString2(12514), DatabaseProperties.RateFormat, "", ContractorRateCard, false);
            InstanceHolder67.Apply(col4, false, InstanceHolder67.Visible);
            TenTec.Windows.iGridLib.iGCol col6 = this.xtrEnterDataGrid1.AddNumber(StringTable.StringTable.GetString2(12514), StringTable.StringTable.GetString2(860124), false, 125, StringTable.StringTable.GetString2(176310), StringTable.StringTable.GetString2(31012), null, DatabaseProperties.ValuesFormat, 0, StringTable.StringTable.GetString2(12478));
            InstanceHolder67.Apply(col6, false, InstanceHolder67.Visible);
            TenTec.Windows.iGridLib.iGCol col5 = this.xtrEnterDataGrid1.AddNumber(StringTable.StringTable.GetString2(12478), StringTable.StringTable.GetString2(860154), false, 125, StringTable.StringTable.GetString2(176252), StringTable.StringTable.GetString2(31012), null, DatabaseProperties.ValuesFormat, 0, StringTable.StringTable.GetString2(12514));
            InstanceHolder67.Apply(col5, false, InstanceHolder67.Visible);
            TenTec.Windows.iGridLib.iGCol col3 = this.xtrEnterDataGrid1.AddSearchColumn(StringTable.StringTable.GetString2(83526), StringTable.StringTable.GetString2(65976), false, ICardType.NormalAccounts);
            InstanceHolder67.Apply(col3, false, InstanceHolder67.Visible);
            this.ContractorCard.DefaultValue = ActiveDataReader.GetString(StringTable.StringTable.GetString2(24432));
            HRStaticsTools.PreparePeriodCombo(this.XtrDataCombo_DateType, this, this.xtrDataDate1, this.FromDateControl);
		}

        private void PrepareForm()
        {
            this.Text = this.ActiveDataReader.GetCardName(StringTable.StringTable.GetString2(7012), StringTable.StringTable.GetString2(52376));
            ControlsLibraries.AddAccountCurrencyGridLoc(this, xtrEnterDataGrid1,
            StringTable.StringTable.GetString2(83526), 
                StringTable.StringTable.GetString2(11784), 
                    StringTable.StringTable.GetString2(31012), 
                        this.ContractorCard, 
                        this.DataDateControl);
            cGridLocker = new EntryGridLocker(this, xtrEnterDataGrid1, 
                StringTable.StringTable.GetString2(12514), 
                    StringTable.StringTable.GetString2(12530), "",
                        "", "", "", 
                            this.ContractorCard, 
                            this.ContractorRateCard);
        }

		private void FrmSalarySlip_FormWillBeLoad(object c, System.EventArgs e)
		{
            this.PrepareDataGrid();
		}

		private void FrmSalarySlip_FormLoaded(object c, System.EventArgs e)
		{
            this.PrepareForm();
        }

		private void FrmSalarySlip_DataUpdateSuccessfully(object c, System.EventArgs e)
		{
			DatabaseValues.CheckDinamicBondTools(CurrentGuide);
		}

		private void FrmSalarySlip_DataInsertedSuccessfully(object c, System.EventArgs e)
		{
			DatabaseValues.CheckDinamicBondTools(CurrentGuide);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

        private void InitializeComponent()
        {
            this.xtrDataNumber1 = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.xtrSearchData1 = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrDataDate1 = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.xtrDataText1 = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.xtrEnterDataGrid1 = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGCellStyle_Default = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle_Default = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle_ReadOnly = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.BtBrowse = new Dalratra.Controls.Ribbon.ObdavoButton();
            this.enterImageData1 = new Dalratra.Controls.EnterData.EnterImageData();
            this.ContractorCard = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ContractorRateCard = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.TotalDepositsForSlipCard = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.obdavoLabel1 = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.FromDateControl = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.XtrDataCombo_DateType = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).BeginInit();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(618, 431);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(524, 431);
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location = new System.Drawing.Point(430, 431);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(336, 431);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(242, 431);
            // 
            // BtnPrint
            // 
            this.BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtnPrint.LargeImages.Images.AddRange(new ControlImage[] {
            new ControlImage(StringTable.StringTable.GetString2(6034), global::Dalratra.Properties.Resources.BTPrint)});
            this.BtnPrint.Location = new System.Drawing.Point(430, 400);
            this.BtnPrint.Size = new System.Drawing.Size(182, 23);
            this.BtnPrint.SmallImages.Images.AddRange(new ControlImage[] {
            new ControlImage(StringTable.StringTable.GetString2(6034), global::Dalratra.Properties.Resources.BTPrint)});
            // 
            // xtrDataNumber1
            // 
            this.xtrDataNumber1.AllowNegative = true;
            this.xtrDataNumber1.AllowPart = true;
            this.xtrDataNumber1.AutoNumber = true;
            this.xtrDataNumber1.CharsList = "";
            this.xtrDataNumber1.ClearOnNew = true;
            this.xtrDataNumber1.DefaultValue = 0D;
            this.xtrDataNumber1.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.xtrDataNumber1.FormatType = IFormatetype.Custom;
            this.xtrDataNumber1.GuideField = StringTable.StringTable.GetString2(860188);
            this.xtrDataNumber1.IsNeeded = true;
            this.xtrDataNumber1.IsUnique = true;
            CommandHolder.Apply(this.xtrDataNumber1, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.xtrDataNumber1, StringTable.StringTable.GetString2(150778), CommandHolder.LabelText);
            this.xtrDataNumber1.Location = new System.Drawing.Point(10, 10);
            this.xtrDataNumber1.MaxLength = 256;
            this.xtrDataNumber1.Name = StringTable.StringTable.GetString2(175188);
            this.xtrDataNumber1.RelatedLabel = null;
            this.xtrDataNumber1.ReserveWord = "";
            this.xtrDataNumber1.SaveInField = StringTable.StringTable.GetString2(19160);
            this.xtrDataNumber1.Size = new System.Drawing.Size(273, 21);
            this.xtrDataNumber1.TabIndex = 4;
            GammaFourStateHolder.Apply(this.xtrDataNumber1, 168, GammaFourStateHolder.TextEditorWidth);
            this.xtrDataNumber1.Value = 0D;
            this.xtrDataNumber1.ValueEquation = "";
            this.xtrDataNumber1.Word = StringTable.StringTable.GetString2(150778);
            // 
            // xtrSearchData1
            // 
            this.xtrSearchData1.ClearOnNew = true;
            this.xtrSearchData1.DefaultValue = "";
            this.xtrSearchData1.GuideField = StringTable.StringTable.GetString2(860264);
            this.xtrSearchData1.IsNeeded = true;
            this.xtrSearchData1.IsUnique = false;
            CommandHolder.Apply(this.xtrSearchData1, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.xtrSearchData1, StringTable.StringTable.GetString2(144612), CommandHolder.LabelText);
            this.xtrSearchData1.Location = new System.Drawing.Point(10, 38);
            this.xtrSearchData1.MaxLength = 256;
            this.xtrSearchData1.Name = StringTable.StringTable.GetString2(144708);
            this.xtrSearchData1.RelatedLabel = null;
            this.xtrSearchData1.SaveInField = StringTable.StringTable.GetString2(29764);
            this.xtrSearchData1.SearchAutoType = ICardType.AllAgents;
            this.xtrSearchData1.SearchCondition = "";
            this.xtrSearchData1.Size = new System.Drawing.Size(383, 21);
            this.xtrSearchData1.TabIndex = 5;
            this.xtrSearchData1.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.xtrSearchData1, 266, GammaFourStateHolder.TextEditorWidth);
            this.xtrSearchData1.Value = "";
            this.xtrSearchData1.ValueEquation = "";
            this.xtrSearchData1.Word = StringTable.StringTable.GetString2(144612);
            // 
            // xtrDataDate1
            // 
            this.xtrDataDate1.AllowNullValues = false;
            this.xtrDataDate1.DateFormat = DateFormats.MinusShort;
            this.xtrDataDate1.DateType = IDateType.Miladi;
            this.xtrDataDate1.DateValue = 43647;
            this.xtrDataDate1.DefaultValue = new System.DateTime(((long)(0)));
            this.xtrDataDate1.GuideField = StringTable.StringTable.GetString2(860340);
            CommandHolder.Apply(this.xtrDataDate1, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.xtrDataDate1, StringTable.StringTable.GetString2(117932), CommandHolder.LabelText);
            this.xtrDataDate1.Location = new System.Drawing.Point(500, 38);
            this.xtrDataDate1.MinimumSize = new System.Drawing.Size(50, 21);
            this.xtrDataDate1.Name = StringTable.StringTable.GetString2(860416);
            this.xtrDataDate1.OnlyDate = true;
            this.xtrDataDate1.SaveInField = StringTable.StringTable.GetString2(86222);
            this.xtrDataDate1.Size = new System.Drawing.Size(204, 21);
            this.xtrDataDate1.TabIndex = 6;
            this.xtrDataDate1.Text = StringTable.StringTable.GetString2(860438);
            GammaFourStateHolder.Apply(this.xtrDataDate1, 129, GammaFourStateHolder.TextEditorWidth);
            this.xtrDataDate1.Value = new System.DateTime(2019, 7, 3, 0, 0, 0, 0);
            this.xtrDataDate1.ValueEquation = "";
            this.xtrDataDate1.Word = StringTable.StringTable.GetString2(117932);
            // 
            // xtrDataText1
            // 
            this.xtrDataText1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrDataText1.CharsList = "";
            this.xtrDataText1.ClearOnNew = true;
            this.xtrDataText1.GuideField = StringTable.StringTable.GetString2(860460);
            this.xtrDataText1.IsNeeded = false;
            this.xtrDataText1.IsUnique = false;
            CommandHolder.Apply(this.xtrDataText1, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.xtrDataText1, StringTable.StringTable.GetString2(13206), CommandHolder.LabelText);
            this.xtrDataText1.Location = new System.Drawing.Point(10, 122);
            this.xtrDataText1.MaxLength = 256;
            this.xtrDataText1.Name = StringTable.StringTable.GetString2(32314);
            this.xtrDataText1.RelatedLabel = null;
            this.xtrDataText1.ReserveWord = "";
            this.xtrDataText1.SaveInField = "";
            this.xtrDataText1.Size = new System.Drawing.Size(694, 21);
            this.xtrDataText1.TabIndex = 7;
            GammaFourStateHolder.Apply(this.xtrDataText1, 619, GammaFourStateHolder.TextEditorWidth);
            this.xtrDataText1.ValueEquation = "";
            this.xtrDataText1.Word = StringTable.StringTable.GetString2(13206);
            // 
            // xtrEnterDataGrid1
            // 
            this.xtrEnterDataGrid1.AfectRowSaveEvent = false;
            this.xtrEnterDataGrid1.AllowAddRows = true;
            this.xtrEnterDataGrid1.AllowDeleteRows = true;
            this.xtrEnterDataGrid1.AllowUserToSortData = true;
            this.xtrEnterDataGrid1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrEnterDataGrid1.AutoLoadData = true;
            this.xtrEnterDataGrid1.AutoSaveData = true;
            this.xtrEnterDataGrid1.BackColor = ColorResolver.LookupSetting(ColorResolver.Window);
            this.xtrEnterDataGrid1.BorderStyle = (TenTec.Windows.iGridLib.iGBorderStyle)2;
            this.xtrEnterDataGrid1.ClearOnNew = true;
            this.xtrEnterDataGrid1.CurrencyField = "";
            this.xtrEnterDataGrid1.DefaultCol.CellStyle = this.iGCellStyle_Default;
            this.xtrEnterDataGrid1.DefaultCol.ColHdrStyle = this.iGColHdrStyle_Default;
            this.xtrEnterDataGrid1.ForeColor = ColorResolver.LookupSetting(ColorResolver.ControlText);
            this.xtrEnterDataGrid1.Header.Height = 20;
            this.xtrEnterDataGrid1.IsNeeded = true;
            this.xtrEnterDataGrid1.Location = new System.Drawing.Point(10, 156);
            this.xtrEnterDataGrid1.MainField = StringTable.StringTable.GetString2(13880);
            this.xtrEnterDataGrid1.MinRowsCount = 100;
            this.xtrEnterDataGrid1.Name = StringTable.StringTable.GetString2(3506);
            this.xtrEnterDataGrid1.NeedToSetChange = true;
            ProductFields.Apply(this.xtrEnterDataGrid1, false, ProductFields.Image);
            ProductFields.Apply(this.xtrEnterDataGrid1, false, ProductFields.ReadOnly);
            this.xtrEnterDataGrid1.RecordGuideField = "";
            this.xtrEnterDataGrid1.RowTextCol.CellStyle = this.iGCellStyle_ReadOnly;
            this.xtrEnterDataGrid1.SaveinTable = StringTable.StringTable.GetString2(175984);
            ProductFields.Apply(this.xtrEnterDataGrid1, false, ProductFields.ShowControlsInAllCells);
            this.xtrEnterDataGrid1.ShowNumbers = true;
            this.xtrEnterDataGrid1.Size = new System.Drawing.Size(692, 235);
            this.xtrEnterDataGrid1.TabIndex = 8;
            this.xtrEnterDataGrid1.TreeCol = null;
            this.xtrEnterDataGrid1.TreeLines.Color = ColorResolver.LookupSetting(ColorResolver.ControlText);
            this.xtrEnterDataGrid1.UseProgramStyle = true;
            this.xtrEnterDataGrid1.WindowKey = "";
            this.xtrEnterDataGrid1.Word = "";
            // 
            // BtBrowse
            // 
            this.BtBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BtBrowse.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            this.BtBrowse.GuideField = StringTable.StringTable.GetString2(860536);
            this.BtBrowse.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.BtBrowse.Location = new System.Drawing.Point(242, 400);
            this.BtBrowse.MyCommand = "";
            this.BtBrowse.Name = StringTable.StringTable.GetString2(47468);
            this.BtBrowse.Size = new System.Drawing.Size(182, 23);
            this.BtBrowse.StartLocation = new System.Drawing.Point(0, 0);
            this.BtBrowse.TabIndex = 44;
            this.BtBrowse.Text = StringTable.StringTable.GetString2(47488);
            this.BtBrowse.Word = StringTable.StringTable.GetString2(47488);
            // 
            // enterImageData1
            // 
            this.enterImageData1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.enterImageData1.BackColor = ColorResolver.LookupSetting(ColorResolver.AnchorValue);
            this.enterImageData1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.enterImageData1.BrowseButton = this.BtBrowse;
            this.enterImageData1.FileType = 0;
            this.enterImageData1.ImageLocation = StringTable.StringTable.GetString2(17542);
            this.enterImageData1.Location = new System.Drawing.Point(171, 400);
            this.enterImageData1.Name = StringTable.StringTable.GetString2(47520);
            this.enterImageData1.SaveInField = StringTable.StringTable.GetString2(7304);
            this.enterImageData1.Size = new System.Drawing.Size(64, 54);
            this.enterImageData1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.enterImageData1.TabIndex = 45;
            ProductFields.Apply(this.enterImageData1, false, ProductFields.Model);
            this.enterImageData1.Word = StringTable.StringTable.GetString2(47488);
            // 
            // ContractorCard
            // 
            this.ContractorCard.ClearOnNew = true;
            this.ContractorCard.DefaultValue = "";
            this.ContractorCard.GuideField = StringTable.StringTable.GetString2(860612);
            this.ContractorCard.IsNeeded = true;
            this.ContractorCard.IsUnique = false;
            CommandHolder.Apply(this.ContractorCard, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.ContractorCard, StringTable.StringTable.GetString2(30860), CommandHolder.LabelText);
            this.ContractorCard.Location = new System.Drawing.Point(10, 94);
            this.ContractorCard.MaxLength = 256;
            this.ContractorCard.Name = StringTable.StringTable.GetString2(30880);
            this.ContractorCard.RelatedLabel = null;
            this.ContractorCard.SaveInField = StringTable.StringTable.GetString2(11784);
            this.ContractorCard.SearchAutoType = ICardType.Currency;
            this.ContractorCard.SearchCondition = "";
            this.ContractorCard.Size = new System.Drawing.Size(273, 21);
            this.ContractorCard.TabIndex = 5;
            this.ContractorCard.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.ContractorCard, 198, GammaFourStateHolder.TextEditorWidth);
            this.ContractorCard.Value = "";
            this.ContractorCard.ValueEquation = "";
            this.ContractorCard.Word = StringTable.StringTable.GetString2(30860);
            // 
            // ContractorRateCard
            // 
            this.ContractorRateCard.AllowNegative = true;
            this.ContractorRateCard.AllowPart = true;
            this.ContractorRateCard.AutoNumber = false;
            this.ContractorRateCard.CharsList = "";
            this.ContractorRateCard.ClearOnNew = false;
            this.ContractorRateCard.DefaultValue = 0D;
            this.ContractorRateCard.FormatCostom = StringTable.StringTable.GetString2(30906);
            this.ContractorRateCard.FormatType = IFormatetype.Rate;
            this.ContractorRateCard.GuideField = StringTable.StringTable.GetString2(860688);
            this.ContractorRateCard.IsNeeded = true;
            this.ContractorRateCard.IsUnique = false;
            CommandHolder.Apply(this.ContractorRateCard, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.ContractorRateCard, StringTable.StringTable.GetString2(31012), CommandHolder.LabelText);
            this.ContractorRateCard.Location = new System.Drawing.Point(332, 94);
            this.ContractorRateCard.MaxLength = 256;
            this.ContractorRateCard.Name = StringTable.StringTable.GetString2(31024);
            this.ContractorRateCard.RelatedLabel = null;
            this.ContractorRateCard.ReserveWord = "";
            this.ContractorRateCard.SaveInField = StringTable.StringTable.GetString2(31012);
            this.ContractorRateCard.Size = new System.Drawing.Size(158, 21);
            this.ContractorRateCard.TabIndex = 46;
            GammaFourStateHolder.Apply(this.ContractorRateCard, 83, GammaFourStateHolder.TextEditorWidth);
            this.ContractorRateCard.Value = 0D;
            this.ContractorRateCard.ValueEquation = "";
            this.ContractorRateCard.Word = StringTable.StringTable.GetString2(31012);
            // 
            // TotalDepositsForSlipCard
            // 
            this.TotalDepositsForSlipCard.AllowNegative = true;
            this.TotalDepositsForSlipCard.AllowPart = true;
            this.TotalDepositsForSlipCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.TotalDepositsForSlipCard.AutoNumber = false;
            this.TotalDepositsForSlipCard.CharsList = "";
            this.TotalDepositsForSlipCard.ClearOnNew = true;
            this.TotalDepositsForSlipCard.DefaultValue = 0D;
            this.TotalDepositsForSlipCard.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.TotalDepositsForSlipCard.FormatType = IFormatetype.Ammount;
            this.TotalDepositsForSlipCard.GuideField = StringTable.StringTable.GetString2(860764);
            this.TotalDepositsForSlipCard.IsNeeded = true;
            this.TotalDepositsForSlipCard.IsUnique = false;
            CommandHolder.Apply(this.TotalDepositsForSlipCard, "", CommandHolder.KeyTip);
            this.TotalDepositsForSlipCard.Location = new System.Drawing.Point(10, 433);
            this.TotalDepositsForSlipCard.MaxLength = 256;
            this.TotalDepositsForSlipCard.Name = StringTable.StringTable.GetString2(860840);
            this.TotalDepositsForSlipCard.RelatedLabel = null;
            this.TotalDepositsForSlipCard.ReserveWord = "";
            this.TotalDepositsForSlipCard.SaveInField = StringTable.StringTable.GetString2(150334);
            this.TotalDepositsForSlipCard.Size = new System.Drawing.Size(157, 21);
            this.TotalDepositsForSlipCard.TabIndex = 47;
            this.TotalDepositsForSlipCard.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            GammaFourStateHolder.Apply(this.TotalDepositsForSlipCard, 151, GammaFourStateHolder.TextEditorWidth);
            this.TotalDepositsForSlipCard.Value = 0D;
            this.TotalDepositsForSlipCard.ValueEquation = "";
            this.TotalDepositsForSlipCard.Word = "";
            // 
            // obdavoLabel1
            // 
            this.obdavoLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.obdavoLabel1.GuideField = StringTable.StringTable.GetString2(860862);
            this.obdavoLabel1.Location = new System.Drawing.Point(10, 409);
            this.obdavoLabel1.Name = StringTable.StringTable.GetString2(3590);
            this.obdavoLabel1.Size = new System.Drawing.Size(157, 21);
            this.obdavoLabel1.TabIndex = 48;
            this.obdavoLabel1.Text = StringTable.StringTable.GetString2(142466);
            this.obdavoLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.obdavoLabel1.Word = StringTable.StringTable.GetString2(142466);
            // 
            // FromDateControl
            // 
            this.FromDateControl.AllowNullValues = false;
            this.FromDateControl.DateFormat = DateFormats.MinusShort;
            this.FromDateControl.DateType = IDateType.Miladi;
            this.FromDateControl.DateValue = 43647;
            this.FromDateControl.DefaultValue = new System.DateTime(((long)(0)));
            this.FromDateControl.GuideField = StringTable.StringTable.GetString2(860938);
            CommandHolder.Apply(this.FromDateControl, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.FromDateControl, StringTable.StringTable.GetString2(118146), CommandHolder.LabelText);
            this.FromDateControl.Location = new System.Drawing.Point(500, 66);
            this.FromDateControl.MinimumSize = new System.Drawing.Size(50, 21);
            this.FromDateControl.Name = StringTable.StringTable.GetString2(861014);
            this.FromDateControl.OnlyDate = true;
            this.FromDateControl.SaveInField = StringTable.StringTable.GetString2(325182);
            this.FromDateControl.Size = new System.Drawing.Size(204, 21);
            this.FromDateControl.TabIndex = 6;
            this.FromDateControl.Text = StringTable.StringTable.GetString2(860438);
            GammaFourStateHolder.Apply(this.FromDateControl, 129, GammaFourStateHolder.TextEditorWidth);
            this.FromDateControl.Value = new System.DateTime(2019, 7, 3, 0, 0, 0, 0);
            this.FromDateControl.ValueEquation = "";
            this.FromDateControl.Word = StringTable.StringTable.GetString2(118146);
            // 
            // XtrDataCombo_DateType
            // 
            this.XtrDataCombo_DateType.ClearOnNew = true;
            this.XtrDataCombo_DateType.DataValue = StringTable.StringTable.GetString2(8186);
            this.XtrDataCombo_DateType.DefaultValue = "";
            this.XtrDataCombo_DateType.DisplayMemberIsTerm = false;
            this.XtrDataCombo_DateType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            ProductFields.Apply(this.XtrDataCombo_DateType, false, ProductFields.DroppedDown);
            this.XtrDataCombo_DateType.DynamicParent = null;
            CommandHolder.Apply(this.XtrDataCombo_DateType, "", CommandHolder.FormatString);
            ProductFields.Apply(this.XtrDataCombo_DateType, false, ProductFields.FormattingEnabled);
            this.XtrDataCombo_DateType.GuideField = StringTable.StringTable.GetString2(861032);
            this.XtrDataCombo_DateType.IsNeeded = false;
            CommandHolder.Apply(this.XtrDataCombo_DateType, StringTable.StringTable.GetString2(49756), CommandHolder.KeyTip);
            CommandHolder.Apply(this.XtrDataCombo_DateType, StringTable.StringTable.GetString2(144908), CommandHolder.LabelText);
            this.XtrDataCombo_DateType.Location = new System.Drawing.Point(10, 66);
            this.XtrDataCombo_DateType.Name = StringTable.StringTable.GetString2(144810);
            this.XtrDataCombo_DateType.OrderField = StringTable.StringTable.GetString2(5704);
            this.XtrDataCombo_DateType.ReserveWord = "";
            this.XtrDataCombo_DateType.SaveInField = StringTable.StringTable.GetString2(861108);
            this.XtrDataCombo_DateType.SearchCondition = "";
            this.XtrDataCombo_DateType.Size = new System.Drawing.Size(273, 21);
            ProductFields.Apply(this.XtrDataCombo_DateType, false, ProductFields.Sorted);
            this.XtrDataCombo_DateType.SourceStatement = "";
            this.XtrDataCombo_DateType.TabIndex = 5;
            this.XtrDataCombo_DateType.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.XtrDataCombo_DateType, 198, GammaFourStateHolder.TextEditorWidth);
            this.XtrDataCombo_DateType.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
            this.XtrDataCombo_DateType.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.Text;
            this.XtrDataCombo_DateType.Word = StringTable.StringTable.GetString2(144908);
            // 
            // FrmSalarySlip
            // 
            this.AllowPrinting = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.ContractorCard;
            this.CardRate = this.ContractorRateCard;
            this.ClientSize = new System.Drawing.Size(714, 461);
            this.Controls.Add(this.obdavoLabel1);
            this.Controls.Add(this.TotalDepositsForSlipCard);
            this.Controls.Add(this.ContractorRateCard);
            this.Controls.Add(this.BtBrowse);
            this.Controls.Add(this.enterImageData1);
            this.Controls.Add(this.xtrEnterDataGrid1);
            this.Controls.Add(this.xtrDataNumber1);
            this.Controls.Add(this.XtrDataCombo_DateType);
            this.Controls.Add(this.ContractorCard);
            this.Controls.Add(this.xtrSearchData1);
            this.Controls.Add(this.FromDateControl);
            this.Controls.Add(this.xtrDataDate1);
            this.Controls.Add(this.xtrDataText1);
            this.DataDateControl = this.xtrDataDate1;
            this.Name = StringTable.StringTable.GetString2(861130);
            this.SaveInTable = StringTable.StringTable.GetString2(176064);
            this.Text = StringTable.StringTable.GetString2(861130);
            this.FormWillBeLoad += new System.EventHandler(this.FrmSalarySlip_FormWillBeLoad);
            this.FormLoaded += new System.EventHandler(this.FrmSalarySlip_FormLoaded);
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmSalarySlip_DataUpdateSuccessfully);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmSalarySlip_DataInsertedSuccessfully);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.xtrDataText1, 0);
            this.Controls.SetChildIndex(this.xtrDataDate1, 0);
            this.Controls.SetChildIndex(this.FromDateControl, 0);
            this.Controls.SetChildIndex(this.xtrSearchData1, 0);
            this.Controls.SetChildIndex(this.ContractorCard, 0);
            this.Controls.SetChildIndex(this.XtrDataCombo_DateType, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.xtrEnterDataGrid1, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.enterImageData1, 0);
            this.Controls.SetChildIndex(this.BtBrowse, 0);
            this.Controls.SetChildIndex(this.ContractorRateCard, 0);
            this.Controls.SetChildIndex(this.TotalDepositsForSlipCard, 0);
            this.Controls.SetChildIndex(this.obdavoLabel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xtrEnterDataGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enterImageData1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
