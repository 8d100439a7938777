/*
 * Runs a bond entry form with two grids, one for debit rows and one for credit rows, entered in
 * currency amounts against a currency and rate set on the card. Before the form loads,
 * CreateUserControl reads one settings row for OP_ID into Rd, and PrepareGrid then builds both
 * grids' columns from that row, so CreateUserControl must run first. Every grid cell change, and
 * every record load, reruns CalcSums, which fills the read-only debit, credit and difference
 * totals. When a row is saved, a missing currency, rate or base amount is filled in from the card
 * and the row's currency amount. After each insert or update, the bond entry is checked by the
 * record's guide.
 */
#region
using System;
using Dalratra.Controls.Ribbon;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.VSControls;
using System.ComponentModel;
using Dalratra.Controls.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;
using RowEventArgs = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs;
#endregion

namespace Dalratra.Forms.DataEntry.Accounting
{
    public class FrmTwoCurrenciesBond : FormDataEntryDalratra
    {
        // The entry type this form is opened on: DatabaseVoids sets it beside KeysToSave["OP_ID"].
        public string OP_ID = "";
        private IContainer components;
        private SecurityComboBox ACM;
        private XtrDataDate CardDate;
        private XtrDataNumber EntryNumber;
        private XtrSearchData CurrencyControl;
        private XtrDataNumber RateControl;
        public XtrDataDate InDate;
        private XtrDataText TafseelText;
        private XtrToggleButton TempB;
        private XtrButton BtnShowEntry;
        private ObdavoButton BtnBrowseImage;
        private EnterImageData ImageData;
        public XtrEnterDataGrid DebitGrid;
        private ObdavoLabel LblTafseel1;
        private XtrDataNumber ControlInvisDebt2;
        private ObdavoLabel LblAcceptDiff;
        private XtrDataNumber ControlAcceptDiff;
        private ObdavoLabel LblTafseel2;
        private XtrDataNumber ControlInvisCrdt2;
        private XtrDataText InfoText1;
        private XtrDataText InfoText2;
        private XtrDataText InfoText3;
        private XtrDataText InfoText4;
        private XtrSearchData AccountControl;
        private XtrSearchData CostCenterControl;
        private ObdavoSplitContainer EssDatas;
        public XtrEnterDataGrid CreditGrid;
        public bool TempOption;

        /// <summary>
        /// Settings row read by CreateUserControl and read again by PrepareGrid and
        /// AddTwoGridCommonColumns; it is null until CreateUserControl has run.
        /// </summary>
        private TBReader Rd;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and hands the card currency, rate, card date and data date controls
        /// to the base form. It also attaches the form event handlers, which is how FormWillBeLoad
        /// reaches CreateUserControl and PrepareGrid.
        /// </summary>
        private void InitializeComponent()
        {
            ACM = new SecurityComboBox();
            CardDate = new XtrDataDate();
            EntryNumber = new XtrDataNumber();
            CurrencyControl = new XtrSearchData();
            RateControl = new XtrDataNumber();
            InDate = new XtrDataDate();
            TafseelText = new XtrDataText();
            TempB = new XtrToggleButton();
            BtnShowEntry = new XtrButton();
            BtnBrowseImage = new ObdavoButton();
            ImageData = new EnterImageData();
            DebitGrid = new XtrEnterDataGrid();
            LblTafseel1 = new ObdavoLabel();
            ControlInvisDebt2 = new XtrDataNumber();
            LblAcceptDiff = new ObdavoLabel();
            ControlAcceptDiff = new XtrDataNumber();
            LblTafseel2 = new ObdavoLabel();
            ControlInvisCrdt2 = new XtrDataNumber();
            InfoText1 = new XtrDataText();
            InfoText2 = new XtrDataText();
            InfoText3 = new XtrDataText();
            InfoText4 = new XtrDataText();
            AccountControl = new XtrSearchData();
            CostCenterControl = new XtrSearchData();
            EssDatas = new ObdavoSplitContainer();
            CreditGrid = new XtrEnterDataGrid();
            ((ISupportInitialize)(Errp)).BeginInit();
            ((ISupportInitialize)(ImageData)).BeginInit();
            ((ISupportInitialize)(DebitGrid)).BeginInit();
            EssDatas.Panel1.SuspendLayout();
            EssDatas.Panel2.SuspendLayout();
            EssDatas.SuspendLayout();
            ((ISupportInitialize)(CreditGrid)).BeginInit();
            SuspendLayout();
            // 
            // BtnClose
            // 
            BtnClose.Location = new System.Drawing.Point(664, 480);
            BtnClose.TabIndex = 20;
            // 
            // BtnDelete
            // 
            BtnDelete.Location = new System.Drawing.Point(570, 480);
            BtnDelete.TabIndex = 19;
            // 
            // BtnUpdate
            // 
            BtnUpdate.Location = new System.Drawing.Point(476, 480);
            BtnUpdate.TabIndex = 18;
            // 
            // BtnNew
            // 
            BtnNew.Location = new System.Drawing.Point(382, 480);
            BtnNew.TabIndex = 17;
            // 
            // BtnInsert
            // 
            BtnInsert.Location = new System.Drawing.Point(288, 480);
            BtnInsert.TabIndex = 16;
            // 
            // BtnPrint
            // 
            BtnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnPrint.Location = new System.Drawing.Point(665, 442);
            BtnPrint.Size = new System.Drawing.Size(89, 32);
            BtnPrint.TabIndex = 21;
            BtnPrint.TextImageRelation = TextImageRelation.ImageBeforeText;
            // 
            // ACM
            // 
            ACM.DrawMode = DrawMode.Normal;
            ACM.FormattingEnabled = false;
            ACM.IntegralHeight = false;
            ACM.DataSource = null;
            ACM.DisplayMember = "";
            ACM.CausesValidation = false;
            ACM.Id = StringTable.StringTable.GetString2(1332736);
            ACM.ItemHeight = 23;
            ACM.HelpKey = StringTable.StringTable.GetString2(32290);
            ACM.LabelText = StringTable.StringTable.GetString2(19754);
            ACM.Location = new System.Drawing.Point(209, 5);
            ACM.Name = StringTable.StringTable.GetString2(31138);
            ACM.Size = new System.Drawing.Size(169, 21);
            ACM.Sorted = false;
            ACM.TabIndex = 1;
            ACM.TabStop = false;
            ACM.TextEditorWidth = 87;
            // 
            // CardDate
            // 
            CardDate.AllowNullValues = false;
            CardDate.DateFormat = DateFormats.MinusShort;
            CardDate.DateType = IDateType.Miladi;
            CardDate.DateValue = 41284D;
            CardDate.DefaultValue = new DateTime(0L);
            CardDate.ShowCheckBox = false;
            CardDate.Id = StringTable.StringTable.GetString2(1332812);
            CardDate.HelpKey = StringTable.StringTable.GetString2(30840);
            CardDate.LabelText = StringTable.StringTable.GetString2(31268);
            CardDate.Location = new System.Drawing.Point(380, 5);
            CardDate.MinimumSize = new System.Drawing.Size(50, 21);
            CardDate.Name = StringTable.StringTable.GetString2(31286);
            CardDate.SaveInField = StringTable.StringTable.GetString2(13190);
            CardDate.Size = new System.Drawing.Size(165, 21);
            CardDate.TabIndex = 2;
            CardDate.TabStop = false;
            CardDate.Text = StringTable.StringTable.GetString2(657906);
            CardDate.TextEditorWidth = 108;
            CardDate.Value = new DateTime(2013, 1, 12, 0, 0, 0, 0);
            CardDate.Word = StringTable.StringTable.GetString2(31268);
            // 
            // EntryNumber
            // 
            EntryNumber.AllowNegative = true;
            EntryNumber.AllowPart = false;
            EntryNumber.AutoNumber = true;
            EntryNumber.ClearOnNew = true;
            EntryNumber.DefaultValue = 0D;
            EntryNumber.FormatCostom = StringTable.StringTable.GetString2(10162);
            EntryNumber.FormatType = IFormatetype.Custom;
            EntryNumber.Id = StringTable.StringTable.GetString2(1332888);
            EntryNumber.IsNeeded = true;
            EntryNumber.IsUnique = true;
            EntryNumber.HelpKey = StringTable.StringTable.GetString2(32290);
            EntryNumber.LabelText = StringTable.StringTable.GetString2(150778);
            EntryNumber.Location = new System.Drawing.Point(10, 5);
            EntryNumber.MaxLength = 256;
            EntryNumber.Name = StringTable.StringTable.GetString2(320316);
            EntryNumber.RelatedLabel = null;
            EntryNumber.ReserveWord = "";
            EntryNumber.SaveInField = StringTable.StringTable.GetString2(242868);
            EntryNumber.Size = new System.Drawing.Size(185, 21);
            EntryNumber.TabIndex = 0;
            EntryNumber.TabStop = false;
            EntryNumber.Text = StringTable.StringTable.GetString2(31510);
            EntryNumber.TextEditorWidth = 116;
            EntryNumber.Value = 1D;
            EntryNumber.Word = StringTable.StringTable.GetString2(150778);
            // 
            // CurrencyControl
            // 
            CurrencyControl.ClearOnNew = true;
            CurrencyControl.DefaultValue = "";
            CurrencyControl.Id = StringTable.StringTable.GetString2(1332964);
            CurrencyControl.IsNeeded = true;
            CurrencyControl.HelpKey = StringTable.StringTable.GetString2(32290);
            CurrencyControl.LabelText = "CurrRN";
            CurrencyControl.Location = new System.Drawing.Point(209, 32);
            CurrencyControl.Name = StringTable.StringTable.GetString2(30880);
            CurrencyControl.RelatedLabel = null;
            CurrencyControl.SaveInField = "CurrN";
            CurrencyControl.SearchAutoType = ICardType.Currency;
            CurrencyControl.SearchCondition = "";
            CurrencyControl.Size = new System.Drawing.Size(295, 21);
            CurrencyControl.TabIndex = 4;
            CurrencyControl.Text = StringTable.StringTable.GetString2(8186);
            CurrencyControl.TextEditorWidth = 226;
            CurrencyControl.Value = "";
            CurrencyControl.Word = "CurrRN";
            // 
            // RateControl
            // 
            RateControl.AllowNegative = true;
            RateControl.AllowPart = true;
            RateControl.AutoNumber = false;
            RateControl.ClearOnNew = false;
            RateControl.DefaultValue = 0D;
            RateControl.FormatCostom = StringTable.StringTable.GetString2(30906);
            RateControl.FormatType = IFormatetype.Rate;
            RateControl.Id = StringTable.StringTable.GetString2(1333040);
            RateControl.IsNeeded = true;
            RateControl.IsUnique = false;
            RateControl.HelpKey = StringTable.StringTable.GetString2(32290);
            RateControl.LabelText = "CurrRate";
            RateControl.Location = new System.Drawing.Point(560, 32);
            RateControl.MaxLength = 256;
            RateControl.Name = StringTable.StringTable.GetString2(31024);
            RateControl.RelatedLabel = null;
            RateControl.ReserveWord = "";
            RateControl.SaveInField = "CurrRate";
            RateControl.Size = new System.Drawing.Size(193, 21);
            RateControl.TabIndex = 5;
            RateControl.TextEditorWidth = 124;
            RateControl.Value = 0D;
            RateControl.Word = "CurrRate";
            // 
            // InDate
            // 
            InDate.AllowNullValues = false;
            InDate.DateFormat = DateFormats.MinusShort;
            InDate.DateType = IDateType.Miladi;
            InDate.DateValue = 41284D;
            InDate.DefaultValue = new DateTime(0L);
            InDate.Id = StringTable.StringTable.GetString2(1333116);
            InDate.HelpKey = StringTable.StringTable.GetString2(32290);
            InDate.LabelText = StringTable.StringTable.GetString2(31606);
            InDate.Location = new System.Drawing.Point(10, 32);
            InDate.MinimumSize = new System.Drawing.Size(50, 21);
            InDate.Name = StringTable.StringTable.GetString2(31618);
            InDate.SaveInField = StringTable.StringTable.GetString2(242566);
            InDate.Size = new System.Drawing.Size(185, 21);
            InDate.TabIndex = 3;
            InDate.Text = StringTable.StringTable.GetString2(657906);
            InDate.TextEditorWidth = 116;
            InDate.Value = new DateTime(2013, 1, 12, 0, 0, 0, 0);
            InDate.Word = StringTable.StringTable.GetString2(31606);
            // 
            // TafseelText
            // 
            TafseelText.ClearOnNew = true;
            TafseelText.Id = StringTable.StringTable.GetString2(1333192);
            TafseelText.IsNeeded = false;
            TafseelText.IsUnique = false;
            TafseelText.HelpKey = StringTable.StringTable.GetString2(32290);
            TafseelText.LabelText = "Tafseel";
            TafseelText.Location = new System.Drawing.Point(10, 87);
            TafseelText.MaxLength = 256;
            TafseelText.Name = StringTable.StringTable.GetString2(46938);
            TafseelText.RelatedLabel = null;
            TafseelText.ReserveWord = "";
            TafseelText.SaveInField = "Tafseel";
            TafseelText.Size = new System.Drawing.Size(494, 21);
            TafseelText.TabIndex = 8;
            TafseelText.TextEditorWidth = 425;
            TafseelText.Word = "Tafseel";
            // 
            // TempB
            // 
            TempB.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            TempB.Id = StringTable.StringTable.GetString2(1333268);
            TempB.Location = new System.Drawing.Point(285, 442);
            TempB.Name = StringTable.StringTable.GetString2(33410);
            TempB.Size = new System.Drawing.Size(173, 33);
            TempB.TabIndex = 15;
            TempB.Word = "";
            // 
            // BtnShowEntry
            // 
            BtnShowEntry.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnShowEntry.Id = StringTable.StringTable.GetString2(1333344);
            BtnShowEntry.Location = new System.Drawing.Point(506, 414);
            BtnShowEntry.MyCommand = FormCommand.None;
            BtnShowEntry.Name = StringTable.StringTable.GetString2(165374);
            BtnShowEntry.Size = new System.Drawing.Size(248, 23);
            BtnShowEntry.TabIndex = 22;
            BtnShowEntry.TabStop = false;
            BtnShowEntry.Word = "";
            // 
            // BtnBrowseImage
            // 
            BtnBrowseImage.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtnBrowseImage.CommandType = Dalratra.Controls.Ribbon.CommandType.None;
            BtnBrowseImage.Id = StringTable.StringTable.GetString2(1333420);
            BtnBrowseImage.Location = new System.Drawing.Point(506, 442);
            BtnBrowseImage.MyCommand = "";
            BtnBrowseImage.Name = StringTable.StringTable.GetString2(47468);
            BtnBrowseImage.Size = new System.Drawing.Size(152, 33);
            BtnBrowseImage.StartLocation = new System.Drawing.Point(0, 0);
            BtnBrowseImage.TabIndex = 14;
            BtnBrowseImage.Text = StringTable.StringTable.GetString2(47488);
            BtnBrowseImage.Word = StringTable.StringTable.GetString2(47488);
            // 
            // ImageData
            // 
            ImageData.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ImageData.BackColor = System.Drawing.Color.Transparent;
            ImageData.BorderStyle = BorderStyle.FixedSingle;
            ImageData.BrowseButton = BtnBrowseImage;
            ImageData.Location = new System.Drawing.Point(461, 442);
            ImageData.Name = StringTable.StringTable.GetString2(47520);
            ImageData.SaveInField = StringTable.StringTable.GetString2(7304);
            ImageData.Size = new System.Drawing.Size(37, 33);
            ImageData.SizeMode = PictureBoxSizeMode.Zoom;
            ImageData.TabIndex = 49;
            ImageData.TabStop = false;
            ImageData.Word = StringTable.StringTable.GetString2(47488);
            // 
            // DebitGrid
            // 
            DebitGrid.AfectRowSaveEvent = false;
            DebitGrid.AllowAddRows = true;
            DebitGrid.AllowDeleteRows = true;
            DebitGrid.AutoLoadData = true;
            DebitGrid.AutoSaveData = true;
            DebitGrid.BackColor = System.Drawing.SystemColors.Window;
            DebitGrid.BorderStyle = iGBorderStyle.Sunken;
            DebitGrid.ClearOnNew = true;
            DebitGrid.CurrencyField = "CurrN";
            DebitGrid.Dock = DockStyle.Fill;
            DebitGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            DebitGrid.Header.Height = 19;
            DebitGrid.IsNeeded = true;
            DebitGrid.Location = new System.Drawing.Point(0, 0);
            DebitGrid.MainField = StringTable.StringTable.GetString2(13880);
            DebitGrid.MinRowsCount = 100;
            DebitGrid.Name = StringTable.StringTable.GetString2(1333496);
            DebitGrid.ReadOnly = false;
            DebitGrid.RowMode = false;
            DebitGrid.RecordGuideField = StringTable.StringTable.GetString2(25688);
            DebitGrid.SaveinTable = StringTable.StringTable.GetString2(1329544);
            DebitGrid.SelectionMode = iGSelectionMode.MultiExtended;
            DebitGrid.ShowControlsInAllCells = false;
            DebitGrid.ShowNumbers = true;
            DebitGrid.Size = new System.Drawing.Size(744, 137);
            DebitGrid.TabIndex = 0;
            DebitGrid.TreeCol = null;
            DebitGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            DebitGrid.UseProgramStyle = true;
            DebitGrid.WindowKey = "";
            DebitGrid.Word = StringTable.StringTable.GetString2(68612);
            // 
            // LblTafseel1
            // 
            LblTafseel1.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LblTafseel1.Id = StringTable.StringTable.GetString2(1333514);
            LblTafseel1.Location = new System.Drawing.Point(12, 417);
            LblTafseel1.Name = StringTable.StringTable.GetString2(661072);
            LblTafseel1.Size = new System.Drawing.Size(125, 16);
            LblTafseel1.TabIndex = 56;
            LblTafseel1.Text = "Debt";
            LblTafseel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblTafseel1.Word = "Debt";
            // 
            // ControlInvisDebt2
            // 
            ControlInvisDebt2.AllowNegative = true;
            ControlInvisDebt2.AllowPart = true;
            ControlInvisDebt2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ControlInvisDebt2.AutoNumber = false;
            ControlInvisDebt2.ClearOnNew = true;
            ControlInvisDebt2.DefaultValue = 0D;
            ControlInvisDebt2.FormatCostom = StringTable.StringTable.GetString2(30906);
            ControlInvisDebt2.FormatType = IFormatetype.Ammount;
            ControlInvisDebt2.Id = StringTable.StringTable.GetString2(1333590);
            ControlInvisDebt2.IsNeeded = false;
            ControlInvisDebt2.IsUnique = false;
            ControlInvisDebt2.HelpKey = "";
            ControlInvisDebt2.Location = new System.Drawing.Point(10, 437);
            ControlInvisDebt2.MaxLength = 256;
            ControlInvisDebt2.Name = StringTable.StringTable.GetString2(651958);
            ControlInvisDebt2.ReadOnly = true;
            ControlInvisDebt2.RelatedLabel = LblTafseel1;
            ControlInvisDebt2.ReserveWord = "Debt";
            ControlInvisDebt2.SaveInField = "";
            ControlInvisDebt2.Size = new System.Drawing.Size(129, 21);
            ControlInvisDebt2.TabIndex = 23;
            ControlInvisDebt2.TabStop = false;
            ControlInvisDebt2.TextAlign = HorizontalAlignment.Center;
            ControlInvisDebt2.TextEditorWidth = 123;
            ControlInvisDebt2.Value = 0D;
            ControlInvisDebt2.Word = "";
            // 
            // LblAcceptDiff
            // 
            LblAcceptDiff.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LblAcceptDiff.Id = StringTable.StringTable.GetString2(1333666);
            LblAcceptDiff.Location = new System.Drawing.Point(10, 461);
            LblAcceptDiff.Name = StringTable.StringTable.GetString2(164220);
            LblAcceptDiff.Size = new System.Drawing.Size(266, 16);
            LblAcceptDiff.TabIndex = 54;
            LblAcceptDiff.Text = StringTable.StringTable.GetString2(90186);
            LblAcceptDiff.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblAcceptDiff.Word = StringTable.StringTable.GetString2(90186);
            // 
            // ControlAcceptDiff
            // 
            ControlAcceptDiff.AllowNegative = false;
            ControlAcceptDiff.AllowPart = true;
            ControlAcceptDiff.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ControlAcceptDiff.AutoNumber = false;
            ControlAcceptDiff.ClearOnNew = true;
            ControlAcceptDiff.DefaultValue = 0D;
            ControlAcceptDiff.FormatCostom = StringTable.StringTable.GetString2(30906);
            ControlAcceptDiff.FormatType = IFormatetype.Ammount;
            ControlAcceptDiff.Id = StringTable.StringTable.GetString2(1333742);
            ControlAcceptDiff.IsNeeded = false;
            ControlAcceptDiff.IsUnique = false;
            ControlAcceptDiff.HelpKey = "";
            ControlAcceptDiff.Location = new System.Drawing.Point(10, 481);
            ControlAcceptDiff.MaxLength = 256;
            ControlAcceptDiff.Name = StringTable.StringTable.GetString2(652054);
            ControlAcceptDiff.ReadOnly = true;
            ControlAcceptDiff.RelatedLabel = LblAcceptDiff;
            ControlAcceptDiff.ReserveWord = StringTable.StringTable.GetString2(90186);
            ControlAcceptDiff.SaveInField = "";
            ControlAcceptDiff.Size = new System.Drawing.Size(266, 21);
            ControlAcceptDiff.TabIndex = 25;
            ControlAcceptDiff.TabStop = false;
            ControlAcceptDiff.TextAlign = HorizontalAlignment.Center;
            ControlAcceptDiff.TextEditorWidth = 260;
            ControlAcceptDiff.Value = 0D;
            ControlAcceptDiff.Word = "";
            // 
            // LblTafseel2
            // 
            LblTafseel2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            LblTafseel2.Id = StringTable.StringTable.GetString2(1333818);
            LblTafseel2.Location = new System.Drawing.Point(149, 417);
            LblTafseel2.Name = StringTable.StringTable.GetString2(661388);
            LblTafseel2.Size = new System.Drawing.Size(125, 16);
            LblTafseel2.TabIndex = 58;
            LblTafseel2.Text = "Crdt";
            LblTafseel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            LblTafseel2.Word = "Crdt";
            // 
            // ControlInvisCrdt2
            // 
            ControlInvisCrdt2.AllowNegative = true;
            ControlInvisCrdt2.AllowPart = true;
            ControlInvisCrdt2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            ControlInvisCrdt2.AutoNumber = false;
            ControlInvisCrdt2.ClearOnNew = true;
            ControlInvisCrdt2.DefaultValue = 0D;
            ControlInvisCrdt2.FormatCostom = StringTable.StringTable.GetString2(30906);
            ControlInvisCrdt2.FormatType = IFormatetype.Ammount;
            ControlInvisCrdt2.Id = StringTable.StringTable.GetString2(1333894);
            ControlInvisCrdt2.IsNeeded = false;
            ControlInvisCrdt2.IsUnique = false;
            ControlInvisCrdt2.HelpKey = "";
            ControlInvisCrdt2.Location = new System.Drawing.Point(147, 437);
            ControlInvisCrdt2.MaxLength = 256;
            ControlInvisCrdt2.Name = StringTable.StringTable.GetString2(652160);
            ControlInvisCrdt2.ReadOnly = true;
            ControlInvisCrdt2.RelatedLabel = LblTafseel2;
            ControlInvisCrdt2.ReserveWord = "Crdt";
            ControlInvisCrdt2.SaveInField = "";
            ControlInvisCrdt2.Size = new System.Drawing.Size(129, 21);
            ControlInvisCrdt2.TabIndex = 24;
            ControlInvisCrdt2.TabStop = false;
            ControlInvisCrdt2.TextAlign = HorizontalAlignment.Center;
            ControlInvisCrdt2.TextEditorWidth = 123;
            ControlInvisCrdt2.Value = 0D;
            ControlInvisCrdt2.Word = "";
            // 
            // InfoText1
            // 
            InfoText1.ClearOnNew = true;
            InfoText1.Id = StringTable.StringTable.GetString2(1333970);
            InfoText1.IsNeeded = false;
            InfoText1.IsUnique = false;
            InfoText1.HelpKey = StringTable.StringTable.GetString2(32290);
            InfoText1.LabelText = StringTable.StringTable.GetString2(647950);
            InfoText1.Location = new System.Drawing.Point(508, 87);
            InfoText1.MaxLength = 256;
            InfoText1.Name = StringTable.StringTable.GetString2(58958);
            InfoText1.RelatedLabel = null;
            InfoText1.ReserveWord = "";
            InfoText1.SaveInField = StringTable.StringTable.GetString2(254824);
            InfoText1.Size = new System.Drawing.Size(245, 21);
            InfoText1.TabIndex = 9;
            InfoText1.TextEditorWidth = 172;
            InfoText1.Word = StringTable.StringTable.GetString2(647950);
            // 
            // InfoText2
            // 
            InfoText2.ClearOnNew = true;
            InfoText2.Id = StringTable.StringTable.GetString2(1334046);
            InfoText2.IsNeeded = false;
            InfoText2.IsUnique = false;
            InfoText2.HelpKey = StringTable.StringTable.GetString2(32290);
            InfoText2.LabelText = StringTable.StringTable.GetString2(648002);
            InfoText2.Location = new System.Drawing.Point(10, 114);
            InfoText2.MaxLength = 256;
            InfoText2.Name = StringTable.StringTable.GetString2(50854);
            InfoText2.RelatedLabel = null;
            InfoText2.ReserveWord = "";
            InfoText2.SaveInField = StringTable.StringTable.GetString2(647978);
            InfoText2.Size = new System.Drawing.Size(245, 21);
            InfoText2.TabIndex = 10;
            InfoText2.TextEditorWidth = 172;
            InfoText2.Word = StringTable.StringTable.GetString2(648002);
            // 
            // InfoText3
            // 
            InfoText3.ClearOnNew = true;
            InfoText3.Id = StringTable.StringTable.GetString2(1334122);
            InfoText3.IsNeeded = false;
            InfoText3.IsUnique = false;
            InfoText3.HelpKey = StringTable.StringTable.GetString2(32290);
            InfoText3.LabelText = StringTable.StringTable.GetString2(648054);
            InfoText3.Location = new System.Drawing.Point(259, 114);
            InfoText3.MaxLength = 256;
            InfoText3.Name = StringTable.StringTable.GetString2(50730);
            InfoText3.RelatedLabel = null;
            InfoText3.ReserveWord = "";
            InfoText3.SaveInField = StringTable.StringTable.GetString2(648030);
            InfoText3.Size = new System.Drawing.Size(245, 21);
            InfoText3.TabIndex = 11;
            InfoText3.TextEditorWidth = 172;
            InfoText3.Word = StringTable.StringTable.GetString2(648054);
            // 
            // InfoText4
            // 
            InfoText4.ClearOnNew = true;
            InfoText4.Id = StringTable.StringTable.GetString2(1334198);
            InfoText4.IsNeeded = false;
            InfoText4.IsUnique = false;
            InfoText4.HelpKey = StringTable.StringTable.GetString2(32290);
            InfoText4.LabelText = StringTable.StringTable.GetString2(648106);
            InfoText4.Location = new System.Drawing.Point(508, 114);
            InfoText4.MaxLength = 256;
            InfoText4.Name = StringTable.StringTable.GetString2(152026);
            InfoText4.RelatedLabel = null;
            InfoText4.ReserveWord = "";
            InfoText4.SaveInField = StringTable.StringTable.GetString2(648082);
            InfoText4.Size = new System.Drawing.Size(245, 21);
            InfoText4.TabIndex = 12;
            InfoText4.TextEditorWidth = 172;
            InfoText4.Word = StringTable.StringTable.GetString2(648106);
            // 
            // AccountControl
            // 
            AccountControl.ClearOnNew = true;
            AccountControl.DefaultValue = "";
            AccountControl.Id = StringTable.StringTable.GetString2(1334274);
            AccountControl.IsNeeded = true;
            AccountControl.HelpKey = StringTable.StringTable.GetString2(32290);
            AccountControl.LabelText = "AccountRN";
            AccountControl.Location = new System.Drawing.Point(10, 60);
            AccountControl.Name = StringTable.StringTable.GetString2(89806);
            AccountControl.RelatedLabel = null;
            AccountControl.SaveInField = "AccountN";
            AccountControl.SearchAutoType = ICardType.NormalAccounts;
            AccountControl.SearchCondition = "";
            AccountControl.Size = new System.Drawing.Size(363, 21);
            AccountControl.TabIndex = 6;
            AccountControl.Text = StringTable.StringTable.GetString2(8186);
            AccountControl.TextEditorWidth = 294;
            AccountControl.Value = "";
            AccountControl.Word = "AccountRN";
            // 
            // CostCenterControl
            // 
            CostCenterControl.ClearOnNew = true;
            CostCenterControl.DefaultValue = "";
            CostCenterControl.Id = StringTable.StringTable.GetString2(1334350);
            CostCenterControl.IsNeeded = false;
            CostCenterControl.HelpKey = StringTable.StringTable.GetString2(32290);
            CostCenterControl.LabelText = "CCRN";
            CostCenterControl.Location = new System.Drawing.Point(444, 60);
            CostCenterControl.Name = StringTable.StringTable.GetString2(32724);
            CostCenterControl.RelatedLabel = null;
            CostCenterControl.SaveInField = "CCenter";
            CostCenterControl.SearchAutoType = ICardType.CostCenters;
            CostCenterControl.SearchCondition = "";
            CostCenterControl.Size = new System.Drawing.Size(273, 21);
            CostCenterControl.TabIndex = 7;
            CostCenterControl.Text = StringTable.StringTable.GetString2(8186);
            CostCenterControl.TextEditorWidth = 204;
            CostCenterControl.Value = "";
            CostCenterControl.Word = "CCRN";
            // 
            // EssDatas
            // 
            EssDatas.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            EssDatas.BackColor = System.Drawing.Color.Transparent;
            EssDatas.Location = new System.Drawing.Point(10, 138);
            EssDatas.Name = StringTable.StringTable.GetString2(5028);
            EssDatas.Orientation = Orientation.Horizontal;
            // 
            // EssDatas.Panel1
            // 
            EssDatas.Panel1.Controls.Add(DebitGrid);
            EssDatas.Panel1Word = "";
            // 
            // EssDatas.Panel2
            // 
            EssDatas.Panel2.Controls.Add(CreditGrid);
            EssDatas.Panel2Word = "";
            EssDatas.Size = new System.Drawing.Size(744, 274);
            EssDatas.SplitterDistance = 137;
            EssDatas.TabIndex = 13;
            // 
            // CreditGrid
            // 
            CreditGrid.AfectRowSaveEvent = false;
            CreditGrid.AllowAddRows = true;
            CreditGrid.AllowDeleteRows = true;
            CreditGrid.AutoLoadData = true;
            CreditGrid.AutoSaveData = true;
            CreditGrid.BackColor = System.Drawing.SystemColors.Window;
            CreditGrid.BorderStyle = iGBorderStyle.Sunken;
            CreditGrid.ClearOnNew = true;
            CreditGrid.CurrencyField = "CurrN";
            CreditGrid.Dock = DockStyle.Fill;
            CreditGrid.ForeColor = System.Drawing.SystemColors.WindowText;
            CreditGrid.Header.Height = 19;
            CreditGrid.IsNeeded = true;
            CreditGrid.Location = new System.Drawing.Point(0, 0);
            CreditGrid.MainField = StringTable.StringTable.GetString2(13880);
            CreditGrid.MinRowsCount = 100;
            CreditGrid.Name = StringTable.StringTable.GetString2(1334426);
            CreditGrid.ReadOnly = false;
            CreditGrid.RowMode = false;
            CreditGrid.RecordGuideField = StringTable.StringTable.GetString2(25688);
            CreditGrid.SaveinTable = StringTable.StringTable.GetString2(1331532);
            CreditGrid.SelectionMode = iGSelectionMode.MultiExtended;
            CreditGrid.ShowControlsInAllCells = false;
            CreditGrid.ShowNumbers = true;
            CreditGrid.Size = new System.Drawing.Size(744, 133);
            CreditGrid.TabIndex = 0;
            CreditGrid.TreeCol = null;
            CreditGrid.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            CreditGrid.UseProgramStyle = true;
            CreditGrid.WindowKey = "";
            CreditGrid.Word = StringTable.StringTable.GetString2(68612);
            // 
            // FrmTwoCurrenciesBond
            // 
            AllowPrinting = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CardCurrency = CurrencyControl;
            CardDateControl = CardDate;
            CardRate = RateControl;
            ClientSize = new System.Drawing.Size(760, 511);
            Controls.Add(EssDatas);
            Controls.Add(AccountControl);
            Controls.Add(CostCenterControl);
            Controls.Add(InfoText4);
            Controls.Add(InfoText3);
            Controls.Add(InfoText2);
            Controls.Add(InfoText1);
            Controls.Add(LblTafseel2);
            Controls.Add(ControlInvisCrdt2);
            Controls.Add(LblTafseel1);
            Controls.Add(ControlInvisDebt2);
            Controls.Add(LblAcceptDiff);
            Controls.Add(ControlAcceptDiff);
            Controls.Add(TempB);
            Controls.Add(BtnShowEntry);
            Controls.Add(BtnBrowseImage);
            Controls.Add(ImageData);
            Controls.Add(TafseelText);
            Controls.Add(InDate);
            Controls.Add(CurrencyControl);
            Controls.Add(RateControl);
            Controls.Add(ACM);
            Controls.Add(CardDate);
            Controls.Add(EntryNumber);
            DataDateControl = InDate;
            Name = StringTable.StringTable.GetString2(1334444);
            PostedField = StringTable.StringTable.GetString2(36914);
            SaveInTable = StringTable.StringTable.GetString2(243922);
            Text = StringTable.StringTable.GetString2(662398);
            BeforeDataSave += new CancelEventHandler(frm_BeforeDataSave);
            FormWillBeLoad += new EventHandler(frm_FormWillBeLoad);
            DataUpdateSuccessfully += new EventHandler(frm_DataUpdateSuccessfully);
            DataInsertedSuccessfully += new EventHandler(frm_DataInsertedSuccessfully);
            DataRecordNew += new EventHandler(frm_DataRecordNew);
            DataRecordLoaded += new EventHandler(frm_DataRecordLoaded);
            FormLoaded += new EventHandler(frm_Load);
            Controls.SetChildIndex(EntryNumber, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(CardDate, 0);
            Controls.SetChildIndex(ACM, 0);
            Controls.SetChildIndex(RateControl, 0);
            Controls.SetChildIndex(CurrencyControl, 0);
            Controls.SetChildIndex(InDate, 0);
            Controls.SetChildIndex(TafseelText, 0);
            Controls.SetChildIndex(ImageData, 0);
            Controls.SetChildIndex(BtnBrowseImage, 0);
            Controls.SetChildIndex(BtnShowEntry, 0);
            Controls.SetChildIndex(TempB, 0);
            Controls.SetChildIndex(ControlAcceptDiff, 0);
            Controls.SetChildIndex(LblAcceptDiff, 0);
            Controls.SetChildIndex(ControlInvisDebt2, 0);
            Controls.SetChildIndex(LblTafseel1, 0);
            Controls.SetChildIndex(ControlInvisCrdt2, 0);
            Controls.SetChildIndex(LblTafseel2, 0);
            Controls.SetChildIndex(InfoText1, 0);
            Controls.SetChildIndex(InfoText2, 0);
            Controls.SetChildIndex(InfoText3, 0);
            Controls.SetChildIndex(InfoText4, 0);
            Controls.SetChildIndex(CostCenterControl, 0);
            Controls.SetChildIndex(AccountControl, 0);
            Controls.SetChildIndex(EssDatas, 0);
            ((ISupportInitialize)(Errp)).EndInit();
            ((ISupportInitialize)(ImageData)).EndInit();
            ((ISupportInitialize)(DebitGrid)).EndInit();
            EssDatas.Panel1.ResumeLayout(false);
            EssDatas.Panel2.ResumeLayout(false);
            EssDatas.ResumeLayout(false);
            ((ISupportInitialize)(CreditGrid)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public FrmTwoCurrenciesBond()
        {
            // The string table must be ready before InitializeComponent, because nearly every
            // designer property there is read through GetString2.
            StringTable.StringTable.InitializeStrings();
            InitializeComponent();
            CardSecurityType = global::CardSecurityType.Bond;

            BtnPrint.BTImage = Dalratra.Classes.ProgramResource.BTPrint1;

            ControlsLibraries.PrepareButtonForShowEntry(BtnShowEntry, this, false);

            // Sets the column order of each grid's amount-side columns; the debit grid leads with
            // CurrDebt and the credit grid with CurrCrdt.
            DebitGrid.ColumnsSort = new[] {"CurrDebt", "CurrN", "CurrRate", "AccountN", "Tafseel"};
            CreditGrid.ColumnsSort = new[] {"CurrCrdt", "CurrN", "CurrRate", "AccountN", "Tafseel"};
        }


        private void frm_Load(object c, EventArgs e)
        {
            // The title comes from the entry type in OP_ID, so OP_ID must be set before the form
            // loads.
            Text = DatabaseValues.EntryName(OP_ID);
            // Both grids are tied to the same card currency control and data date control, so rows
            // without their own currency follow the card.
            ControlsLibraries.AddAccountCurrencyGridLoc(this, DebitGrid, "AccountN", "CurrN", "CurrRate", CurrencyControl,
                DataDateControl);
            ControlsLibraries.AddAccountCurrencyGridLoc(this, CreditGrid, "AccountN", "CurrN", "CurrRate",
                CurrencyControl, DataDateControl);
        }

        private void frm_FormWillBeLoad(object c, EventArgs e)
        {
            // Rd is filled here and read by PrepareGrid, so these two calls cannot swap places.
            CreateUserControl();
            PrepareGrid();
        }

        public void PrepareGrid()
        {

            #region Grd
            // Each grid gets only its own currency amount column. This is why Grd_RowWillBeSaved
            // tests KeyExists before touching CurrDebt or CurrCrdt.
            DebitGrid.AddNumber("CurrDebt", "Debt", true, 125, "مانده میزان ارز", "Debt", null,
                DatabaseProperties.ValuesFormat, 0, "");
            CreditGrid.AddNumber("CurrCrdt", "Crdt", true, 125, "مانده میزان ارز", "Crdt", null,
                DatabaseProperties.ValuesFormat, 0, "");
            DebitGrid.AddSearchColumn("CurrN", "CurrRN", true, ICardType.Currency, 150, "", CurrencyControl);
            CreditGrid.AddSearchColumn("CurrN", "CurrRN", true, ICardType.Currency, 150, "", CurrencyControl);
            DebitGrid.AddNumberView("CurrRate", "CurrRate", 125, "نرخ ارز به پایه", "Debt", DatabaseProperties.RateFormat, "",
                RateControl, true);
            CreditGrid.AddNumberView("CurrRate", "CurrRate", 125, "نرخ ارز به پایه", "Crdt", DatabaseProperties.RateFormat
                , "", RateControl, true);

            #endregion

            #region InvisibleGrd

            // The common columns are added to each grid separately, and each grid gets its own
            // CellValueChanged and RowWillBeSaved handlers.
            AddTwoGridCommonColumns(DebitGrid);
            AddTwoGridCommonColumns(CreditGrid);


            // Debt and Crdt hold the base amounts that Grd_RowWillBeSaved derives and CalcSums
            // reads for rows in a currency other than the card's.
            DebitGrid.AddNumber("Debt", "در دفتر خارجی", false, 125, "", "CurrRate", null,
                DatabaseProperties.ValuesFormat, 0, "");
            CreditGrid.AddNumber("Crdt", "در دفتر خارجی", false, 125, "", "CurrRate", null,
                DatabaseProperties.ValuesFormat, 0, "");


            DebitGrid.BeforeCellValueChange += Grd_BeforeCellValueChange;
            CreditGrid.BeforeCellValueChange += Grd_BeforeCellValueChange;

            // The setting holds a comma-separated list of column keys. Every debit column except
            // the two excluded keys is shown only when its key is in that list.
            var visibleColumns = Rd[StringTable.StringTable.GetString2(58064)].ToString().Split(new[] {','});
            foreach (iGCol Cols in DebitGrid.Cols)
            {
                if (Cols.Key != StringTable.StringTable.GetString2(5704) &&
                    Cols.Key != StringTable.StringTable.GetString2(448816))
                    Cols.Visible = Functions.InRange(Cols.Key, visibleColumns);
            }

            // When the print-arguments flag is set, a non-empty biliarg1 or biliarg2 renames the
            // matching amount column header and its total label. An empty value leaves the default
            // text.
            if (Functions.CBoolean(Rd["printbooleanarguments"]))
            {
                string header;
                if (!Functions.NoText(Rd["biliarg1"]))
                {
                    var Col = DebitGrid.Cols["CurrDebt"];
                    LblTafseel1.Word = header = Functions.CString(Rd["biliarg1"]);
                    Col.Text = header;
                }
                if (!Functions.NoText(Rd["biliarg2"]))
                {
                    var Col = CreditGrid.Cols["CurrCrdt"];
                    LblTafseel2.Word = header = Functions.CString(Rd["biliarg2"]);
                    Col.Text = header;
                }
            }

            #endregion

        }

        /// <summary>
        /// Adds the account, description, cost center, extra-amount and normal-account columns that
        /// both grids share, then applies the same visible-column list from Rd.
        /// </summary>
        private void AddTwoGridCommonColumns(XtrEnterDataGrid c)
        {

            c.AddSearchColumn("AccountN", "AccountRN", true, ICardType.NormalAccounts);
            c.AddTextColumn("Tafseel");
            c.AddTextColumn("CCNameCol", "CCName", 150, false);
            c.AddTextColumn(StringTable.StringTable.GetString2(648178), "TafMName", 150, false); 
            c.AddSearchColumn("CCenter", "CCRN", false, ICardType.CostCenters);
            c.AddSearchColumn(StringTable.StringTable.GetString2(169074), "TafseelName", false, ICardType.NormalAccounts);
            // CurrSign and CurrMainN are the extra-amount pair: Grd_BeforeCellValueChange lets
            // each take a percentage, and Grd_RowWillBeSaved derives CurrMainN from CurrSign.
            c.AddNumber("CurrSign", "CurrDebtC", false, 125, "", "CurrMainN", null, DatabaseProperties.ValuesFormat, 0, "");
            c.AddNumber("CurrMainN", "CurrCrdtC", false, 125, "", "CurrSign", null, DatabaseProperties.ValuesFormat, 0, "");
            c.AddSearchColumn("NrmlAcN", "NrmlAcRN", false, ICardType.NormalAccounts);
            c.AddTextColumn(StringTable.StringTable.GetString2(648986), "NrmlAcTafseel", 150, false);

            XtrGridTools.AddExtraCol(c, "CC1c", "coltaf1c", "", "AccountN");
            XtrGridTools.AddExtraCol(c, "CC2c", "coltaf2c", "", "AccountN");

            var visibleColumns = Rd[StringTable.StringTable.GetString2(58064)].ToString().Split(new[] {','});
            foreach (iGCol Cols in c.Cols)
                if (Cols.Key != StringTable.StringTable.GetString2(5704) &&
                    Cols.Key != StringTable.StringTable.GetString2(448816))
                    Cols.Visible = Functions.InRange(Cols.Key, visibleColumns);

            c.CellValueChanged += c_CellValueChanged;
            c.RowWillBeSaved += Grd_RowWillBeSaved;
        }

        void Grd_RowWillBeSaved(XtrEnterDataGrid c, RowEventArgs e)
        {
            // A row with no currency takes the card's currency, and a row with no rate takes the
            // card's rate. This happens before the divisions below, so they use the filled-in
            // rate.
            if (Functions.NoText(c.Cells[e.RowIndex, "CurrN"].Value))
                c.Cells[e.RowIndex, "CurrN"].Value = CurrencyControl.Value;
            if (Functions.NoNumber(c.Cells[e.RowIndex, "CurrRate"].Value))
                c.Cells[e.RowIndex, "CurrRate"].Value = RateControl.Value;

            // The base amount is derived only when the currency amount is positive and Debt is
            // empty, so a typed base amount is kept. For example, CurrDebt 500 with CurrRate 2.5
            // gives Debt 200.
            if (c.Cols.KeyExists("CurrDebt"))
                if (Functions.CNumber(c.Cells[e.RowIndex, "CurrDebt"].Value) > 0 &&
                    Functions.NoNumber(c.Cells[e.RowIndex, "Debt"].Value))
                    c.Cells[e.RowIndex, "Debt"].Value = Functions.CNumber(
                        c.Cells[e.RowIndex, "CurrDebt"].Value)/
                                                        Functions.CNumber(c.Cells[e.RowIndex, "CurrRate"].Value);
            if (c.Cols.KeyExists("CurrCrdt"))
                if (Functions.CNumber(c.Cells[e.RowIndex, "CurrCrdt"].Value) > 0 &&
                    Functions.NoNumber(c.Cells[e.RowIndex, "Crdt"].Value))
                    c.Cells[e.RowIndex, "Crdt"].Value = Functions.CNumber(
                        c.Cells[e.RowIndex, "CurrCrdt"].Value)/
                                                        Functions.CNumber(c.Cells[e.RowIndex, "CurrRate"].Value);
            // Same derivation for the extra-amount pair: CurrSign 50 with CurrRate 2.5 gives
            // CurrMainN 20, but only while CurrMainN is empty.
            if (Functions.CNumber(c.Cells[e.RowIndex, "CurrSign"].Value) > 0 &&
                Functions.NoNumber(c.Cells[e.RowIndex, "CurrMainN"].Value))
                c.Cells[e.RowIndex, "CurrMainN"].Value = Functions.CNumber(c.Cells[e.RowIndex, "CurrSign"].Value)/
                                                         Functions.CNumber(c.Cells[e.RowIndex, "CurrRate"].Value);
        }



        private void CreateUserControl()
        {
            // The query is built around OP_ID, so each entry type reads its own settings row. A
            // single Read positions the reader on that row for all later lookups.
            Rd = Functions.GetTBReader(
                StringTable.StringTable.GetString2(438468) + OP_ID + StringTable.StringTable.GetString2(1378),
                DataAccessingType.Settings);
            Rd.Read();
            {
                CurrencyControl.DefaultValue = Functions.CString(Rd["DefCurr"]);
            }
            // The defaults come from setting fields whose names do not match the controls they
            // fill: DefCurr2 fills the account and DefCurrRate2 fills the cost center.
            AccountControl.DefaultValue = Rd["DefCurr2"].ToString();
            CostCenterControl.DefaultValue = Functions.CString(Rd["DefCurrRate2"]);
            // PostArguments is negated before it is passed when the posted toggle is prepared.
            ControlsLibraries.PrepareXtrPostedToggleButton(TempB, !Convert.ToBoolean(Rd["PostArguments"]), this, ACM);

            ImageData.FileType = Rd.GetInt("FileTypeArgument");
        }

        private void frm_DataInsertedSuccessfully(object c, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void frm_DataUpdateSuccessfully(object c, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(CurrentGuide);
        }

        private void frm_DataRecordLoaded(object c, EventArgs e)
        {
            CalcSums();
        }

        /// <summary>
        /// A row is counted only when its currency amount is positive and it has an account. A row
        /// in the card's currency, or with no currency, adds its currency amount. Any other row
        /// adds its base amount divided by the card rate. If the card rate is not positive, all
        /// three totals are zero.
        /// </summary>
        private void CalcSums()
        {
            var RateForGrd1 = RateControl.Value;
            double D;
            double C;

            D = 0;
            C = 0;
            var CurrentCuurTafseel = CurrencyControl.Value;

            if (RateForGrd1 > 0)
            {
                for (var i = 0; i < DebitGrid.Rows.Count; i++)
                {
                    if (Functions.CNumber(DebitGrid.Cells[i, "CurrDebt"].Value) > 0 &&
                        !Functions.NoText(DebitGrid.Cells[i, "AccountN"].Value))
                    {
                        if (!Functions.NoText(DebitGrid.Cells[i, "CurrN"].Value) &&
                            Functions.CString(DebitGrid.Cells[i, "CurrN"].Value) != CurrentCuurTafseel)
                        {
                            // Example: with a card rate of 0.5, a row in another currency with
                            // Debt 50 adds 100 to the debit total.
                            D = D + Functions.CNumber(DebitGrid.Cells[i, "Debt"].Value)/RateForGrd1;
                        }
                        else
                        {
                            D = D + Functions.CNumber(DebitGrid.Cells[i, "CurrDebt"].Value);
                        }
                    }
                }
                for (var i = 0; i < CreditGrid.Rows.Count; i++)
                {
                    if (Functions.CNumber(CreditGrid.Cells[i, "CurrCrdt"].Value) > 0 &&
                        !Functions.NoText(CreditGrid.Cells[i, "AccountN"].Value))
                    {
                        if (!Functions.NoText(CreditGrid.Cells[i, "CurrN"].Value) &&
                            Functions.CString(CreditGrid.Cells[i, "CurrN"].Value) != CurrentCuurTafseel)
                        {
                            C = C + Functions.CNumber(CreditGrid.Cells[i, "Crdt"].Value)/RateForGrd1;
                        }
                        else
                        {
                            C = C + Functions.CNumber(CreditGrid.Cells[i, "CurrCrdt"].Value);
                        }
                    }
                }
            }
            ControlInvisCrdt2.Value = C;
            ControlInvisDebt2.Value = D;
            // The difference is debit minus credit. A debit total of 100 against a credit total of
            // 100 shows 0.
            ControlAcceptDiff.Value = D - C;
        }

        private void c_CellValueChanged(XtrEnterDataGrid c, CellEventArgs e)
        {
            string ColN = c.Cols[e.ColIndex].Key;
            if (ColN != null)
            {
                // Picking an account fills the row's cost center with that account's default cost
                // center, but only when one exists, so an existing value is not cleared.
                if (ColN == "AccountN")
                {
                    string CT = Functions.CString(c.Cells[e.RowIndex, "AccountN"].Value);
                    if (CT.Length > 0)
                    {
                        CT = DatabaseValues.AccountDefaultCostCenter(CT);
                        if (CT.Length > 0)
                            c["CCenter", e.RowIndex] = CT;
                    }
                }
                else if (ColN == "CurrN")
                {
                    // Clearing the currency zeroes the rate. Choosing a currency looks up its rate
                    // and recalculates the row through the rate column's information in its Tag.
                    if (Functions.NoText(c.Cells[e.RowIndex, "CurrN"].Value))
                        c["CurrRate", e.RowIndex] = 0;
                    else
                    {
                        c["CurrRate", e.RowIndex] =
                            DatabaseValues.CurrencyRate(
                                Functions.CString(c.Cells[e.RowIndex, "CurrN"].Value));

                        XtrGridTools.RecalcRow(e.RowIndex,
                            (XtrColInformations) c.Cols["CurrRate"].Tag, c);
                    }
                }
            }

            // Runs after every cell change, whichever column changed, so the totals stay current
            // while editing.
            CalcSums();
        }

        private void frm_DataRecordNew(object c, EventArgs e)
        {
            // Only the debit grid is cleared here.
            DebitGrid.ClearAll();
            // A positive TempNumber is taken as an OLE Automation date for InDate. It is reset to
            // 0 so it applies to one new record only.
            if (DatabaseValues.TempNumber > 0)
            {
                InDate.Value = DateTime.FromOADate(DatabaseValues.TempNumber);
                DatabaseValues.TempNumber = 0;
            }
        }

        private void Grd_BeforeCellValueChange(XtrEnterDataGrid c, CellEventArgs e)
        {
            string ColN = c.Cols[e.ColIndex].Key;
            if (ColN != null)
            {
                if (ColN == "CurrSign")
                {
                    // Text containing "Function" is replaced by a percentage of the row's currency
                    // amounts. For example, CurrDebt 200 and a value of 5 from EnCoding.Val give
                    // 200 × 5 / 100 = 10.
                    if (Functions.CString(c.Cells[e.RowIndex, e.ColIndex].Value).IndexOf("Function") > -1)
                        c.Cells[e.RowIndex, e.ColIndex].Value = (Functions.CNumber(c["CurrDebt", e.RowIndex]) + Functions.CNumber(c["CurrCrdt", e.RowIndex])) * EnCoding.Val(c.Cells[e.RowIndex, e.ColIndex].Value) / 100;
                }
                else if (ColN == "CurrMainN")
                {
                    // Same rule on the base amounts: Debt plus Crdt, multiplied by the value from
                    // EnCoding.Val, divided by 100.
                    if (Functions.CString(c.Cells[e.RowIndex, e.ColIndex].Value).IndexOf("Function") > -1)
                        c.Cells[e.RowIndex, e.ColIndex].Value = (Functions.CNumber(c["Debt", e.RowIndex]) + Functions.CNumber(c["Crdt", e.RowIndex])) * EnCoding.Val(c.Cells[e.RowIndex, e.ColIndex].Value) / 100;
                }
            }
        }

        private void frm_BeforeDataSave(object c, CancelEventArgs e)
        {
            // The save is cancelled whenever the card date falls inside a locked period, as
            // LockDateNotValid reports.
            e.Cancel = PublicMessages.LockDateNotValid(CardDate.Value);
        }
    }
}
