/*
 * Runs a two-grid inventory adjustment bill form. The upper and lower grids each get a BillsTools
 * helper. Picking an item in the upper grid copies it into the first free row of the lower grid,
 * together with its store balance as of the bill date. Setup runs in a fixed order: FormWillBeLoad
 * reads the operation row and its account readers and builds both helpers, then FormLoaded applies
 * defaults, permissions and column visibility. Totals are the upper total minus the lower total.
 * After an insert or update, CheckInventoryBill receives the read-once force flags set by the two
 * post buttons, and after an update LoadPostState refreshes those buttons.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using TALNEVAN.EmployeeController;
using RowEventHandler = Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public class InventoryAdjustmentBill : FormDataEntryDalratra
    {
        /// <summary>
        /// Designer container; it is disposed with the form only when it was actually created.
        /// </summary>
        private IContainer components;

        private XtrDataText XtrDataText1;

        public XtrSearchData SrhAgAccount;

        private XtrSearchData PLD;

        private XtrDataNumber txtRate;

        private SecurityComboBox cmbCurrency;

        private XtrDataDate dtpRateDate;

        private XtrDataNumber txtBillSerial;

        public XtrDataDate InDate1;

        private XtrSearchData SrhCurrency;

        private ObdavoSplitContainer ObdavoSplitContainer1;

        private ObdavoLabel ObdavoLabel1;

        private ObdavoLabel ObdavoLabel2;

        private XtrButton btbPost2;

        private XtrButton btbPost1;

        private XtrToggleButton btbRepCurrency;

        private XtrSearchData SrhProject;

        private ObdavoLabel ObdavoLabel7;

        private ObdavoLabel ObdavoLabel8;

        private XtrSearchData SrhBranch;

        private XtrSearchData SrhCostCenter;

        public XtrEnterDataGrid EGBill1Items;

        public XtrEnterDataGrid EGBill2Items;

        public XtrSearchData SrhStore1;

        private SpDropDown spDropDown1;

        private XtrDataNumber txtTotalTop;

        private XtrDataNumber txtTotalBottom;

        private XtrDataNumber txtSubTotal;

        private XtrButton btbEditor;

        /// <summary>
        /// Links PLD to SrhAgAccount, the currency and the project search; it is created in
        /// ApplyOperationSettings.
        /// </summary>
        private AddAgentAccountLoc agentAccountLoc;

        /// <summary>
        /// Cached reader over the operation row selected by the key stored in KeysToSave.
        /// FormLoaded and PrepareBillsTools read its columns, so LoadOperationSettings must run
        /// before them.
        /// </summary>
        private TBReader operationReader;

        /// <summary>
        /// Account row read through a field of the operation row. Both BillsTools helpers are built
        /// with this reader.
        /// </summary>
        private TBReader firstAccountReader;

        private TBReader secondAccountReader;

        /// <summary>
        /// Set from the permission checks in ApplyOperationSettings; true means the check returned
        /// false.
        /// </summary>
        private bool firstPermissionDenied;

        private bool secondPermissionDenied;

        /// <summary>
        /// Hands the item guide of a row being deleted from BeforeRowDeleted to RowDeleted, because
        /// the row is already gone when RowDeleted fires.
        /// </summary>
        private string deletedItemGuide;

        /// <summary>
        /// Both helpers stay null until FormWillBeLoad, and RecalculateTotals does nothing while
        /// either is null.
        /// </summary>
        private BillsTools billsTools4EGBill1Items;

        private BillsTools billsTools4EGBill2Items;

        /// <summary>
        /// Updated on every resize in which the window state changed.
        /// </summary>
        private FormWindowState lastWindowState;

        /// <summary>
        /// Set by a post button just before it requests a record update; the ForceBill properties
        /// read it once and then reset it.
        /// </summary>
        private bool forceBill1;

        private bool forceBill2;

        /// <summary>
        /// Disposes the designer components only when called from Dispose() (disposing true), then
        /// lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the header fields, the split container holding the two grids, the post buttons
        /// and the read-only total boxes. It binds the currency, rate and date controls to the base
        /// form and subscribes the form lifecycle handlers.
        /// </summary>
        private void InitializeComponent()
        {
            XtrDataText1 = new XtrDataText();
            SrhStore1 = new XtrSearchData();
            SrhAgAccount = new XtrSearchData();
            PLD = new XtrSearchData();
            txtRate = new XtrDataNumber();
            cmbCurrency = new SecurityComboBox();
            dtpRateDate = new XtrDataDate();
            txtBillSerial = new XtrDataNumber();
            InDate1 = new XtrDataDate();
            SrhCurrency = new XtrSearchData();
            ObdavoSplitContainer1 = new ObdavoSplitContainer();
            EGBill1Items = new XtrEnterDataGrid();
            ObdavoLabel1 = new ObdavoLabel();
            EGBill2Items = new XtrEnterDataGrid();
            ObdavoLabel2 = new ObdavoLabel();
            btbPost2 = new XtrButton();
            btbPost1 = new XtrButton();
            btbRepCurrency = new XtrToggleButton();
            SrhProject = new XtrSearchData();
            ObdavoLabel7 = new ObdavoLabel();
            ObdavoLabel8 = new ObdavoLabel();
            SrhBranch = new XtrSearchData();
            SrhCostCenter = new XtrSearchData();
            spDropDown1 = new SpDropDown();
            txtTotalTop = new XtrDataNumber();
            txtTotalBottom = new XtrDataNumber();
            txtSubTotal = new XtrDataNumber();
            btbEditor = new XtrButton();
            ((ISupportInitialize)Errp).BeginInit();
            ObdavoSplitContainer1.Panel1.SuspendLayout();
            ObdavoSplitContainer1.Panel2.SuspendLayout();
            ObdavoSplitContainer1.SuspendLayout();
            ((ISupportInitialize)EGBill1Items).BeginInit();
            ((ISupportInitialize)EGBill2Items).BeginInit();
            SuspendLayout();
            BtnClose.Location = new Point(770, 511);
            BtnDelete.Location = new Point(676, 511);
            BtnUpdate.Location = new Point(582, 511);
            BtnNew.Location = new Point(488, 511);
            BtnInsert.Location = new Point(394, 511);
            BtnPrint.ImageAlign = ContentAlignment.MiddleLeft;
            BtnPrint.Location = new Point(489, 483);
            BtnPrint.Size = new Size(114, 23);
            XtrDataText1.ActivateAltAction = false;
            XtrDataText1.CharsList = "";
            XtrDataText1.ClearOnNew = true;
            XtrDataText1.Id = Localization.StringTable.GetString2(470076);
            XtrDataText1.IsNeeded = false;
            XtrDataText1.IsUnique = false;
            XtrDataText1.KeyTip = Localization.StringTable.GetString2(32290);
            XtrDataText1.LabelText = Localization.StringTable.GetString2(13206);
            XtrDataText1.Location = new Point(10, 117);
            XtrDataText1.MaxLength = 256;
            XtrDataText1.Name = Localization.StringTable.GetString2(46938);
            XtrDataText1.RelatedLabel = null;
            XtrDataText1.ReserveWord = "";
            XtrDataText1.SaveInField = Localization.StringTable.GetString2(217152);
            XtrDataText1.Size = new Size(552, 21);
            XtrDataText1.TabIndex = 26;
            XtrDataText1.TextEditorWidth = 483;
            XtrDataText1.ValueEquation = "";
            XtrDataText1.Word = Localization.StringTable.GetString2(13206);
            SrhStore1.ClearOnNew = true;
            SrhStore1.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhStore1.DefaultValue = "";
            SrhStore1.Id = Localization.StringTable.GetString2(470152);
            SrhStore1.IsNeeded = true;
            SrhStore1.IsUnique = false;
            SrhStore1.KeyTip = Localization.StringTable.GetString2(32290);
            SrhStore1.LabelText = Localization.StringTable.GetString2(31742);
            SrhStore1.Location = new Point(10, 36);
            SrhStore1.MaxLength = 256;
            SrhStore1.Name = Localization.StringTable.GetString2(470228);
            SrhStore1.RelatedLabel = null;
            SrhStore1.SaveInField = Localization.StringTable.GetString2(454094);
            SrhStore1.SearchAutoType = ICardType.Stores;
            SrhStore1.SearchCondition = "";
            SrhStore1.SearchType = SearchType.Normal;
            SrhStore1.Size = new Size(248, 21);
            SrhStore1.TabIndex = 25;
            SrhStore1.Text = Localization.StringTable.GetString2(8186);
            SrhStore1.TextEditorWidth = 179;
            SrhStore1.Value = "";
            SrhStore1.ValueEquation = "";
            SrhStore1.Word = Localization.StringTable.GetString2(31742);
            SrhAgAccount.ClearOnNew = true;
            SrhAgAccount.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhAgAccount.DefaultValue = "";
            SrhAgAccount.Id = Localization.StringTable.GetString2(470250);
            SrhAgAccount.IsNeeded = true;
            SrhAgAccount.IsUnique = false;
            SrhAgAccount.KeyTip = Localization.StringTable.GetString2(32290);
            SrhAgAccount.LabelText = Localization.StringTable.GetString2(12554);
            SrhAgAccount.Location = new Point(314, 63);
            SrhAgAccount.MaxLength = 256;
            SrhAgAccount.Name = Localization.StringTable.GetString2(32408);
            SrhAgAccount.RelatedLabel = null;
            SrhAgAccount.SaveInField = Localization.StringTable.GetString2(454752);
            SrhAgAccount.SearchAutoType = ICardType.NormalAccounts;
            SrhAgAccount.SearchCondition = "";
            SrhAgAccount.SearchType = SearchType.Normal;
            SrhAgAccount.Size = new Size(248, 21);
            SrhAgAccount.TabIndex = 24;
            SrhAgAccount.Text = Localization.StringTable.GetString2(8186);
            SrhAgAccount.TextEditorWidth = 179;
            SrhAgAccount.Value = "";
            SrhAgAccount.ValueEquation = "";
            SrhAgAccount.Word = Localization.StringTable.GetString2(12554);
            PLD.ClearOnNew = true;
            PLD.CostomFilter = CustomSecurityFilter.NeedToSet;
            PLD.DefaultValue = "";
            PLD.Id = Localization.StringTable.GetString2(470326);
            PLD.IsNeeded = true;
            PLD.IsUnique = false;
            PLD.KeyTip = Localization.StringTable.GetString2(32290);
            PLD.LabelText = Localization.StringTable.GetString2(33522);
            PLD.Location = new Point(314, 36);
            PLD.MaxLength = 256;
            PLD.Name = Localization.StringTable.GetString2(470402);
            PLD.RelatedLabel = null;
            PLD.SaveInField = Localization.StringTable.GetString2(452284);
            PLD.SearchAutoType = ICardType.AgentsCards;
            PLD.SearchCondition = "";
            PLD.SearchType = SearchType.Normal;
            PLD.Size = new Size(248, 21);
            PLD.TabIndex = 21;
            PLD.Text = Localization.StringTable.GetString2(8186);
            PLD.TextEditorWidth = 179;
            PLD.Value = "";
            PLD.ValueEquation = "";
            PLD.Word = Localization.StringTable.GetString2(33522);
            txtRate.ActivateAltAction = false;
            txtRate.AllowNegative = true;
            txtRate.AllowPart = true;
            txtRate.AutoNumber = false;
            txtRate.CharsList = "";
            txtRate.ClearOnNew = false;
            txtRate.DefaultValue = 0.0;
            txtRate.FormatCostom = Localization.StringTable.GetString2(30906);
            txtRate.FormatType = IFormatetype.Rate;
            txtRate.Id = Localization.StringTable.GetString2(470424);
            txtRate.IsNeeded = true;
            txtRate.IsUnique = false;
            txtRate.KeyTip = Localization.StringTable.GetString2(32290);
            txtRate.LabelText = Localization.StringTable.GetString2(31012);
            txtRate.Location = new Point(611, 63);
            txtRate.MaxLength = 256;
            txtRate.Name = Localization.StringTable.GetString2(31024);
            txtRate.RelatedLabel = null;
            txtRate.ReserveWord = "";
            txtRate.SaveInField = Localization.StringTable.GetString2(470500);
            txtRate.Settings.Format = Localization.StringTable.GetString2(31042);
            txtRate.Size = new Size(189, 21);
            txtRate.TabIndex = 22;
            txtRate.TextEditorWidth = 120;
            txtRate.UseGroupStartNumber = false;
            txtRate.Value = 0.0;
            txtRate.ValueEquation = "";
            txtRate.Word = Localization.StringTable.GetString2(31012);
            cmbCurrency.DrawMode = DrawMode.Normal;
            cmbCurrency.EditHandler = false;
            cmbCurrency.EnableSecurity = false;
            cmbCurrency.ObdavoRelationTable = null;
            cmbCurrency.FilterCondition = "";
            cmbCurrency.FormattingEnabled = false;
            cmbCurrency.Id = Localization.StringTable.GetString2(470514);
            cmbCurrency.ItemHeight = 23;
            cmbCurrency.KeyTip = Localization.StringTable.GetString2(32290);
            cmbCurrency.LabelText = Localization.StringTable.GetString2(19754);
            cmbCurrency.Location = new Point(218, 7);
            cmbCurrency.Name = Localization.StringTable.GetString2(31138);
            cmbCurrency.Size = new Size(169, 21);
            cmbCurrency.Sorted = false;
            cmbCurrency.TabIndex = 19;
            cmbCurrency.TabStop = false;
            cmbCurrency.TextEditorWidth = 87;
            dtpRateDate.AllowNullValues = false;
            dtpRateDate.DateFormat = DateFormats.MinusShort;
            dtpRateDate.DateType = IDateType.Miladi;
            dtpRateDate.DateValue = 44695.0;
            dtpRateDate.DefaultValue = DateTime.MinValue;
            dtpRateDate.Enabled = false;
            dtpRateDate.Id = Localization.StringTable.GetString2(470590);
            dtpRateDate.KeyTip = Localization.StringTable.GetString2(32290);
            dtpRateDate.LabelText = Localization.StringTable.GetString2(31268);
            dtpRateDate.Location = new Point(402, 7);
            dtpRateDate.MinimumSize = new Size(50, 21);
            dtpRateDate.Name = Localization.StringTable.GetString2(31286);
            dtpRateDate.OnlyDate = false;
            dtpRateDate.RelatedTimeControl = null;
            dtpRateDate.SaveInField = Localization.StringTable.GetString2(13190);
            dtpRateDate.Size = new Size(172, 21);
            dtpRateDate.TabIndex = 20;
            dtpRateDate.TabStop = false;
            dtpRateDate.Text = Localization.StringTable.GetString2(35916);
            dtpRateDate.TextEditorWidth = 115;
            dtpRateDate.Value = new DateTime(2022, 5, 16, 0, 0, 0, 0);
            dtpRateDate.ValueEquation = "";
            dtpRateDate.Word = Localization.StringTable.GetString2(31268);
            txtBillSerial.ActivateAltAction = false;
            txtBillSerial.AllowNegative = true;
            txtBillSerial.AllowPart = false;
            txtBillSerial.AutoNumber = true;
            txtBillSerial.CharsList = "";
            txtBillSerial.ClearOnNew = true;
            txtBillSerial.DefaultValue = 0.0;
            txtBillSerial.FormatCostom = Localization.StringTable.GetString2(10162);
            txtBillSerial.FormatType = IFormatetype.Custom;
            txtBillSerial.Id = Localization.StringTable.GetString2(470666);
            txtBillSerial.IsNeeded = true;
            txtBillSerial.IsUnique = true;
            txtBillSerial.KeyTip = Localization.StringTable.GetString2(32290);
            txtBillSerial.LabelText = Localization.StringTable.GetString2(31426);
            txtBillSerial.Location = new Point(10, 7);
            txtBillSerial.MaxLength = 256;
            txtBillSerial.Name = Localization.StringTable.GetString2(31452);
            txtBillSerial.RelatedLabel = null;
            txtBillSerial.ReserveWord = "";
            txtBillSerial.SaveInField = Localization.StringTable.GetString2(19160);
            txtBillSerial.Size = new Size(181, 21);
            txtBillSerial.TabIndex = 18;
            txtBillSerial.TabStop = false;
            txtBillSerial.Text = Localization.StringTable.GetString2(31510);
            txtBillSerial.TextEditorWidth = 112;
            txtBillSerial.UseGroupStartNumber = false;
            txtBillSerial.Value = 1.0;
            txtBillSerial.ValueEquation = "";
            txtBillSerial.Word = Localization.StringTable.GetString2(31426);
            InDate1.AllowNullValues = false;
            InDate1.DateFormat = DateFormats.MinusShort;
            InDate1.DateType = IDateType.Miladi;
            InDate1.DateValue = 44695.0;
            InDate1.DefaultValue = DateTime.MinValue;
            InDate1.Id = Localization.StringTable.GetString2(470742);
            InDate1.KeyTip = Localization.StringTable.GetString2(32290);
            InDate1.LabelText = Localization.StringTable.GetString2(31606);
            InDate1.Location = new Point(10, 63);
            InDate1.MinimumSize = new Size(50, 21);
            InDate1.Name = Localization.StringTable.GetString2(470818);
            InDate1.OnlyDate = false;
            InDate1.RelatedTimeControl = null;
            InDate1.SaveInField = Localization.StringTable.GetString2(31618);
            InDate1.Size = new Size(181, 21);
            InDate1.TabIndex = 23;
            InDate1.Text = Localization.StringTable.GetString2(35916);
            InDate1.TextEditorWidth = 112;
            InDate1.Value = new DateTime(2022, 5, 16, 0, 0, 0, 0);
            InDate1.ValueEquation = "";
            InDate1.Word = Localization.StringTable.GetString2(31606);
            SrhCurrency.ClearOnNew = true;
            SrhCurrency.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhCurrency.DefaultValue = "";
            SrhCurrency.Id = Localization.StringTable.GetString2(470836);
            SrhCurrency.IsNeeded = true;
            SrhCurrency.IsUnique = false;
            SrhCurrency.KeyTip = Localization.StringTable.GetString2(32290);
            SrhCurrency.LabelText = Localization.StringTable.GetString2(30860);
            SrhCurrency.Location = new Point(611, 36);
            SrhCurrency.MaxLength = 256;
            SrhCurrency.Name = Localization.StringTable.GetString2(30880);
            SrhCurrency.RelatedLabel = null;
            SrhCurrency.SaveInField = Localization.StringTable.GetString2(470912);
            SrhCurrency.SearchAutoType = ICardType.Currency;
            SrhCurrency.SearchCondition = "";
            SrhCurrency.SearchType = SearchType.Normal;
            SrhCurrency.Size = new Size(219, 21);
            SrhCurrency.TabIndex = 27;
            SrhCurrency.Text = Localization.StringTable.GetString2(8186);
            SrhCurrency.TextEditorWidth = 150;
            SrhCurrency.Value = "";
            SrhCurrency.ValueEquation = "";
            SrhCurrency.Word = Localization.StringTable.GetString2(30860);
            ObdavoSplitContainer1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            ObdavoSplitContainer1.BackColor = Color.White;
            ObdavoSplitContainer1.Location = new Point(10, 144);
            ObdavoSplitContainer1.Name = Localization.StringTable.GetString2(5028);
            ObdavoSplitContainer1.Panel1.Controls.Add(EGBill1Items);
            ObdavoSplitContainer1.Panel1.Controls.Add(ObdavoLabel1);
            ObdavoSplitContainer1.Panel1Word = "";
            ObdavoSplitContainer1.Panel2.Controls.Add(EGBill2Items);
            ObdavoSplitContainer1.Panel2.Controls.Add(ObdavoLabel2);
            ObdavoSplitContainer1.Panel2Word = "";
            ObdavoSplitContainer1.Size = new Size(844, 284);
            ObdavoSplitContainer1.SplitterDistance = 427;
            ObdavoSplitContainer1.TabIndex = 28;
            EGBill1Items.AfectRowSaveEvent = false;
            EGBill1Items.AllowAddRows = true;
            EGBill1Items.AllowDeleteRows = true;
            EGBill1Items.AllowUserToSortData = true;
            EGBill1Items.AutoLoadData = true;
            EGBill1Items.AutoSaveData = true;
            EGBill1Items.BackColor = SystemColors.Window;
            EGBill1Items.BorderStyle = iGBorderStyle.Sunken;
            EGBill1Items.ClearOnNew = true;
            EGBill1Items.CurrencyField = "";
            EGBill1Items.CustomShowSource = "";
            EGBill1Items.Dock = DockStyle.Fill;
            EGBill1Items.ForeColor = SystemColors.WindowText;
            EGBill1Items.Header.Height = 20;
            EGBill1Items.IsNeeded = false;
            EGBill1Items.Location = new Point(0, 20);
            EGBill1Items.MainField = Localization.StringTable.GetString2(13880);
            EGBill1Items.MinRowsCount = 100;
            EGBill1Items.Name = Localization.StringTable.GetString2(470944);
            EGBill1Items.NeedToSetChange = true;
            EGBill1Items.OnlyView = false;
            EGBill1Items.ReadOnly = false;
            EGBill1Items.RecordGuideField = "";
            EGBill1Items.SaveinTable = Localization.StringTable.GetString2(470972);
            EGBill1Items.SelectionMode = iGSelectionMode.MultiExtended;
            EGBill1Items.ShowCellToolTips = false;
            EGBill1Items.ShowNumbers = true;
            EGBill1Items.Size = new Size(427, 264);
            EGBill1Items.TabIndex = 1;
            EGBill1Items.TheroundingChangesControl = null;
            EGBill1Items.TreeLines.Color = SystemColors.WindowText;
            EGBill1Items.UseProgramStyle = true;
            EGBill1Items.WindowKey = "";
            EGBill1Items.Word = Localization.StringTable.GetString2(30750);
            ObdavoLabel1.AutoSize = false;
            ObdavoLabel1.Dock = DockStyle.Top;
            ObdavoLabel1.Id = Localization.StringTable.GetString2(470988);
            ObdavoLabel1.Location = new Point(0, 0);
            ObdavoLabel1.Name = Localization.StringTable.GetString2(3590);
            ObdavoLabel1.Size = new Size(427, 20);
            ObdavoLabel1.TabIndex = 2;
            ObdavoLabel1.Text = Localization.StringTable.GetString2(471064);
            ObdavoLabel1.TextAlign = ContentAlignment.MiddleCenter;
            ObdavoLabel1.Word = Localization.StringTable.GetString2(471064);
            EGBill2Items.AfectRowSaveEvent = false;
            EGBill2Items.AllowAddRows = true;
            EGBill2Items.AllowDeleteRows = true;
            EGBill2Items.AllowUserToSortData = true;
            EGBill2Items.AutoLoadData = true;
            EGBill2Items.AutoSaveData = true;
            EGBill2Items.BackColor = SystemColors.Window;
            EGBill2Items.BorderStyle = iGBorderStyle.Sunken;
            EGBill2Items.ClearOnNew = true;
            EGBill2Items.CurrencyField = "";
            EGBill2Items.CustomShowSource = "";
            EGBill2Items.Dock = DockStyle.Fill;
            EGBill2Items.ForeColor = SystemColors.WindowText;
            EGBill2Items.Header.Height = 20;
            EGBill2Items.IsNeeded = true;
            EGBill2Items.Location = new Point(0, 20);
            EGBill2Items.MainField = Localization.StringTable.GetString2(13880);
            EGBill2Items.MinRowsCount = 100;
            EGBill2Items.Name = Localization.StringTable.GetString2(471102);
            EGBill2Items.NeedToSetChange = true;
            EGBill2Items.OnlyView = false;
            EGBill2Items.ReadOnly = false;
            EGBill2Items.RecordGuideField = "";
            EGBill2Items.SaveinTable = Localization.StringTable.GetString2(471130);
            EGBill2Items.SelectionMode = iGSelectionMode.MultiExtended;
            EGBill2Items.ShowCellToolTips = false;
            EGBill2Items.ShowNumbers = true;
            EGBill2Items.Size = new Size(413, 264);
            EGBill2Items.TabIndex = 1;
            EGBill2Items.TheroundingChangesControl = null;
            EGBill2Items.TreeLines.Color = SystemColors.WindowText;
            EGBill2Items.UseProgramStyle = true;
            EGBill2Items.WindowKey = "";
            EGBill2Items.Word = Localization.StringTable.GetString2(30750);
            ObdavoLabel2.AutoSize = false;
            ObdavoLabel2.Dock = DockStyle.Top;
            ObdavoLabel2.Id = Localization.StringTable.GetString2(471146);
            ObdavoLabel2.Location = new Point(0, 0);
            ObdavoLabel2.Name = Localization.StringTable.GetString2(44392);
            ObdavoLabel2.Size = new Size(413, 20);
            ObdavoLabel2.TabIndex = 3;
            ObdavoLabel2.Text = Localization.StringTable.GetString2(471222);
            ObdavoLabel2.TextAlign = ContentAlignment.MiddleCenter;
            ObdavoLabel2.Word = Localization.StringTable.GetString2(471222);
            btbPost2.Anchor = AnchorStyles.Bottom;
            btbPost2.Id = Localization.StringTable.GetString2(471266);
            btbPost2.Location = new Point(442, 455);
            btbPost2.MyCommand = FormCommand.None;
            btbPost2.Name = Localization.StringTable.GetString2(471342);
            btbPost2.Size = new Size(412, 23);
            btbPost2.TabIndex = 30;
            btbPost2.Word = "";
            btbPost2.Click += new EventHandler(btbPost2_Click);
            btbPost1.Anchor = AnchorStyles.Bottom;
            btbPost1.Id = Localization.StringTable.GetString2(471360);
            btbPost1.Location = new Point(10, 455);
            btbPost1.MyCommand = FormCommand.None;
            btbPost1.Name = Localization.StringTable.GetString2(471436);
            btbPost1.Size = new Size(425, 23);
            btbPost1.TabIndex = 29;
            btbPost1.Word = "";
            btbPost1.Click += new EventHandler(btbPost1_Click);
            btbRepCurrency.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btbRepCurrency.Id = Localization.StringTable.GetString2(471454);
            btbRepCurrency.Location = new Point(609, 483);
            btbRepCurrency.Name = Localization.StringTable.GetString2(471530);
            btbRepCurrency.Size = new Size(114, 23);
            btbRepCurrency.TabIndex = 31;
            btbRepCurrency.Word = "";
            SrhProject.ClearOnNew = true;
            SrhProject.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhProject.DefaultValue = "";
            SrhProject.Id = Localization.StringTable.GetString2(471550);
            SrhProject.IsNeeded = false;
            SrhProject.IsUnique = false;
            SrhProject.KeyTip = Localization.StringTable.GetString2(32290);
            SrhProject.LabelText = Localization.StringTable.GetString2(32698);
            SrhProject.Location = new Point(10, 90);
            SrhProject.MaxLength = 256;
            SrhProject.Name = Localization.StringTable.GetString2(32724);
            SrhProject.RelatedLabel = null;
            SrhProject.SaveInField = Localization.StringTable.GetString2(471626);
            SrhProject.SearchAutoType = ICardType.CostCenters;
            SrhProject.SearchCondition = "";
            SrhProject.SearchType = SearchType.Normal;
            SrhProject.Size = new Size(248, 21);
            SrhProject.TabIndex = 32;
            SrhProject.Text = Localization.StringTable.GetString2(8186);
            SrhProject.TextEditorWidth = 179;
            SrhProject.Value = "";
            SrhProject.ValueEquation = "";
            SrhProject.Word = Localization.StringTable.GetString2(32698);
            ObdavoLabel7.Anchor = AnchorStyles.Bottom;
            ObdavoLabel7.Id = Localization.StringTable.GetString2(471652);
            ObdavoLabel7.Location = new Point(8, 432);
            ObdavoLabel7.Name = Localization.StringTable.GetString2(95434);
            ObdavoLabel7.Size = new Size(427, 18);
            ObdavoLabel7.TabIndex = 33;
            ObdavoLabel7.Text = Localization.StringTable.GetString2(471728);
            ObdavoLabel7.TextAlign = ContentAlignment.MiddleCenter;
            ObdavoLabel7.Visible = false;
            ObdavoLabel7.Word = Localization.StringTable.GetString2(471728);
            ObdavoLabel8.Anchor = AnchorStyles.Bottom;
            ObdavoLabel8.Id = Localization.StringTable.GetString2(471752);
            ObdavoLabel8.Location = new Point(441, 432);
            ObdavoLabel8.Name = Localization.StringTable.GetString2(95890);
            ObdavoLabel8.Size = new Size(413, 18);
            ObdavoLabel8.TabIndex = 34;
            ObdavoLabel8.Text = Localization.StringTable.GetString2(471828);
            ObdavoLabel8.TextAlign = ContentAlignment.MiddleCenter;
            ObdavoLabel8.Visible = false;
            ObdavoLabel8.Word = Localization.StringTable.GetString2(471828);
            SrhBranch.ClearOnNew = true;
            SrhBranch.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhBranch.DefaultValue = "";
            SrhBranch.Id = Localization.StringTable.GetString2(471854);
            SrhBranch.IsNeeded = false;
            SrhBranch.IsUnique = false;
            SrhBranch.KeyTip = Localization.StringTable.GetString2(32290);
            SrhBranch.LabelText = Localization.StringTable.GetString2(36484);
            SrhBranch.Location = new Point(611, 90);
            SrhBranch.MaxLength = 256;
            SrhBranch.Name = Localization.StringTable.GetString2(48210);
            SrhBranch.RelatedLabel = null;
            SrhBranch.SaveInField = Localization.StringTable.GetString2(471930);
            SrhBranch.SearchAutoType = ICardType.Branches;
            SrhBranch.SearchCondition = "";
            SrhBranch.SearchType = SearchType.Normal;
            SrhBranch.Size = new Size(219, 21);
            SrhBranch.TabIndex = 35;
            SrhBranch.Text = Localization.StringTable.GetString2(8186);
            SrhBranch.TextEditorWidth = 150;
            SrhBranch.Value = "";
            SrhBranch.ValueEquation = "";
            SrhBranch.Word = Localization.StringTable.GetString2(36484);
            SrhCostCenter.ClearOnNew = true;
            SrhCostCenter.CostomFilter = CustomSecurityFilter.NeedToSet;
            SrhCostCenter.DefaultValue = "";
            SrhCostCenter.Id = Localization.StringTable.GetString2(471948);
            SrhCostCenter.IsNeeded = false;
            SrhCostCenter.IsUnique = false;
            SrhCostCenter.KeyTip = Localization.StringTable.GetString2(32290);
            SrhCostCenter.LabelText = Localization.StringTable.GetString2(36596);
            SrhCostCenter.Location = new Point(314, 90);
            SrhCostCenter.MaxLength = 256;
            SrhCostCenter.Name = Localization.StringTable.GetString2(48308);
            SrhCostCenter.RelatedLabel = null;
            SrhCostCenter.SaveInField = Localization.StringTable.GetString2(472024);
            SrhCostCenter.SearchAutoType = ICardType.Projects;
            SrhCostCenter.SearchCondition = "";
            SrhCostCenter.SearchType = SearchType.Normal;
            SrhCostCenter.Size = new Size(248, 21);
            SrhCostCenter.TabIndex = 36;
            SrhCostCenter.Text = Localization.StringTable.GetString2(8186);
            SrhCostCenter.TextEditorWidth = 179;
            SrhCostCenter.Value = "";
            SrhCostCenter.ValueEquation = "";
            SrhCostCenter.Word = Localization.StringTable.GetString2(36596);
            spDropDown1.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            spDropDown1.Enabled = false;
            spDropDown1.Id = Localization.StringTable.GetString2(472044);
            spDropDown1.Location = new Point(729, 483);
            spDropDown1.Name = Localization.StringTable.GetString2(36266);
            spDropDown1.PrepareChildItems = false;
            spDropDown1.Size = new Size(129, 23);
            spDropDown1.TabIndex = 62;
            spDropDown1.Text = Localization.StringTable.GetString2(36284);
            spDropDown1.Word = Localization.StringTable.GetString2(36284);
            txtTotalTop.ActivateAltAction = false;
            txtTotalTop.AllowNegative = true;
            txtTotalTop.AllowPart = true;
            txtTotalTop.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtTotalTop.AutoNumber = false;
            txtTotalTop.CharsList = "";
            txtTotalTop.ClearOnNew = true;
            txtTotalTop.DefaultValue = 0.0;
            txtTotalTop.FormatCostom = Localization.StringTable.GetString2(30906);
            txtTotalTop.FormatType = IFormatetype.Custom;
            txtTotalTop.Id = Localization.StringTable.GetString2(472120);
            txtTotalTop.IsNeeded = false;
            txtTotalTop.IsUnique = false;
            txtTotalTop.KeyTip = Localization.StringTable.GetString2(32290);
            txtTotalTop.LabelText = Localization.StringTable.GetString2(471064);
            txtTotalTop.Location = new Point(10, 485);
            txtTotalTop.MaxLength = 256;
            txtTotalTop.Name = Localization.StringTable.GetString2(472196);
            txtTotalTop.ReadOnly = true;
            txtTotalTop.RelatedLabel = null;
            txtTotalTop.ReserveWord = "";
            txtTotalTop.SaveInField = "";
            txtTotalTop.Size = new Size(220, 21);
            txtTotalTop.TabIndex = 63;
            txtTotalTop.TextEditorWidth = 151;
            txtTotalTop.UseGroupStartNumber = false;
            txtTotalTop.Value = 0.0;
            txtTotalTop.ValueEquation = "";
            txtTotalTop.Word = Localization.StringTable.GetString2(471064);
            txtTotalBottom.ActivateAltAction = false;
            txtTotalBottom.AllowNegative = true;
            txtTotalBottom.AllowPart = true;
            txtTotalBottom.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtTotalBottom.AutoNumber = false;
            txtTotalBottom.CharsList = "";
            txtTotalBottom.ClearOnNew = true;
            txtTotalBottom.DefaultValue = 0.0;
            txtTotalBottom.FormatCostom = Localization.StringTable.GetString2(30906);
            txtTotalBottom.FormatType = IFormatetype.Custom;
            txtTotalBottom.Id = Localization.StringTable.GetString2(472210);
            txtTotalBottom.IsNeeded = false;
            txtTotalBottom.IsUnique = false;
            txtTotalBottom.KeyTip = Localization.StringTable.GetString2(32290);
            txtTotalBottom.LabelText = Localization.StringTable.GetString2(471222);
            txtTotalBottom.Location = new Point(245, 485);
            txtTotalBottom.MaxLength = 256;
            txtTotalBottom.Name = Localization.StringTable.GetString2(472286);
            txtTotalBottom.ReadOnly = true;
            txtTotalBottom.RelatedLabel = null;
            txtTotalBottom.ReserveWord = "";
            txtTotalBottom.SaveInField = "";
            txtTotalBottom.Size = new Size(220, 21);
            txtTotalBottom.TabIndex = 63;
            txtTotalBottom.TextEditorWidth = 151;
            txtTotalBottom.UseGroupStartNumber = false;
            txtTotalBottom.Value = 0.0;
            txtTotalBottom.ValueEquation = "";
            txtTotalBottom.Word = Localization.StringTable.GetString2(471222);
            txtSubTotal.ActivateAltAction = false;
            txtSubTotal.AllowNegative = true;
            txtSubTotal.AllowPart = true;
            txtSubTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            txtSubTotal.AutoNumber = false;
            txtSubTotal.CharsList = "";
            txtSubTotal.ClearOnNew = true;
            txtSubTotal.DefaultValue = 0.0;
            txtSubTotal.FormatCostom = Localization.StringTable.GetString2(30906);
            txtSubTotal.FormatType = IFormatetype.Custom;
            txtSubTotal.Id = Localization.StringTable.GetString2(472300);
            txtSubTotal.IsNeeded = false;
            txtSubTotal.IsUnique = false;
            txtSubTotal.KeyTip = Localization.StringTable.GetString2(32290);
            txtSubTotal.LabelText = Localization.StringTable.GetString2(90186);
            txtSubTotal.Location = new Point(10, 511);
            txtSubTotal.MaxLength = 256;
            txtSubTotal.Name = Localization.StringTable.GetString2(472376);
            txtSubTotal.ReadOnly = true;
            txtSubTotal.RelatedLabel = null;
            txtSubTotal.ReserveWord = "";
            txtSubTotal.SaveInField = "";
            txtSubTotal.Size = new Size(220, 21);
            txtSubTotal.TabIndex = 63;
            txtSubTotal.TextEditorWidth = 151;
            txtSubTotal.UseGroupStartNumber = false;
            txtSubTotal.Value = 0.0;
            txtSubTotal.ValueEquation = "";
            txtSubTotal.Word = Localization.StringTable.GetString2(90186);
            btbEditor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            btbEditor.Id = Localization.StringTable.GetString2(472394);
            btbEditor.Location = new Point(565, 116);
            btbEditor.MyCommand = FormCommand.None;
            btbEditor.Name = Localization.StringTable.GetString2(472470);
            btbEditor.Size = new Size(291, 23);
            btbEditor.TabIndex = 64;
            btbEditor.Text = Localization.StringTable.GetString2(472486);
            btbEditor.Word = Localization.StringTable.GetString2(472486);
            btbEditor.Click += new EventHandler(btbEditor_Click);
            AutoScaleDimensions = new SizeF(6f, 13f);
            AutoScaleMode = AutoScaleMode.Font;
            CardCurrency = SrhCurrency;
            CardDateControl = dtpRateDate;
            CardRate = txtRate;
            ClientSize = new Size(866, 541);
            Controls.Add(btbEditor);
            Controls.Add(txtSubTotal);
            Controls.Add(txtTotalBottom);
            Controls.Add(txtTotalTop);
            Controls.Add(spDropDown1);
            Controls.Add(SrhCostCenter);
            Controls.Add(SrhBranch);
            Controls.Add(ObdavoLabel8);
            Controls.Add(ObdavoLabel7);
            Controls.Add(SrhProject);
            Controls.Add(btbRepCurrency);
            Controls.Add(btbPost2);
            Controls.Add(btbPost1);
            Controls.Add(ObdavoSplitContainer1);
            Controls.Add(SrhCurrency);
            Controls.Add(SrhStore1);
            Controls.Add(SrhAgAccount);
            Controls.Add(PLD);
            Controls.Add(txtRate);
            Controls.Add(cmbCurrency);
            Controls.Add(dtpRateDate);
            Controls.Add(txtBillSerial);
            Controls.Add(XtrDataText1);
            Controls.Add(InDate1);
            DataDateControl = InDate1;
            Name = Localization.StringTable.GetString2(420202);
            SaveInTable = Localization.StringTable.GetString2(472590);
            Text = Localization.StringTable.GetString2(420202);
            FormWillBeLoad += new EventHandler(InventoryAdjustmentBill_FormWillBeLoad);
            DataRecordNew += new EventHandler(InventoryAdjustmentBill_DataRecordNew);
            DataUpdateSuccessfully += new EventHandler(InventoryAdjustmentBill_DataUpdateSuccessfully);
            DataRecordLoaded += new EventHandler(InventoryAdjustmentBill_DataRecordLoaded);
            DataInsertedSuccessfully += new EventHandler(InventoryAdjustmentBill_DataInsertedSuccessfully);
            FormLoaded += new EventHandler(InventoryAdjustmentBill_FormLoaded);
            Controls.SetChildIndex(InDate1, 0);
            Controls.SetChildIndex(XtrDataText1, 0);
            Controls.SetChildIndex(txtBillSerial, 0);
            Controls.SetChildIndex(dtpRateDate, 0);
            Controls.SetChildIndex(cmbCurrency, 0);
            Controls.SetChildIndex(txtRate, 0);
            Controls.SetChildIndex(PLD, 0);
            Controls.SetChildIndex(SrhAgAccount, 0);
            Controls.SetChildIndex(SrhStore1, 0);
            Controls.SetChildIndex(SrhCurrency, 0);
            Controls.SetChildIndex(ObdavoSplitContainer1, 0);
            Controls.SetChildIndex(btbPost1, 0);
            Controls.SetChildIndex(btbPost2, 0);
            Controls.SetChildIndex(btbRepCurrency, 0);
            Controls.SetChildIndex(SrhProject, 0);
            Controls.SetChildIndex(ObdavoLabel7, 0);
            Controls.SetChildIndex(ObdavoLabel8, 0);
            Controls.SetChildIndex(BtnClose, 0);
            Controls.SetChildIndex(BtnPrint, 0);
            Controls.SetChildIndex(BtnDelete, 0);
            Controls.SetChildIndex(BtnUpdate, 0);
            Controls.SetChildIndex(BtnNew, 0);
            Controls.SetChildIndex(BtnInsert, 0);
            Controls.SetChildIndex(SrhBranch, 0);
            Controls.SetChildIndex(SrhCostCenter, 0);
            Controls.SetChildIndex(spDropDown1, 0);
            Controls.SetChildIndex(txtTotalTop, 0);
            Controls.SetChildIndex(txtTotalBottom, 0);
            Controls.SetChildIndex(txtSubTotal, 0);
            Controls.SetChildIndex(btbEditor, 0);
            ((ISupportInitialize)Errp).EndInit();
            ObdavoSplitContainer1.Panel1.ResumeLayout(false);
            ObdavoSplitContainer1.Panel2.ResumeLayout(false);
            ObdavoSplitContainer1.ResumeLayout(false);
            ((ISupportInitialize)EGBill1Items).EndInit();
            ((ISupportInitialize)EGBill2Items).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        public InventoryAdjustmentBill()
        {
            // Strings must be initialised first, because InitializeComponent fetches every caption
            // and field name through GetString2.
            Localization.StringTable.InitializeStrings();
            components = null;
            firstPermissionDenied = false;
            secondPermissionDenied = false;
            deletedItemGuide = "";
            billsTools4EGBill1Items = null;
            billsTools4EGBill2Items = null;
            lastWindowState = FormWindowState.Normal;
            forceBill1 = false;
            forceBill2 = false;
            InitializeComponent();
            CardSecurityType = global::CardSecurityType.OperationBill;
            // The key stored here selects the operation row in LoadOperationSettings and the bill
            // name in ApplyOperationSettings, so it must be set before the form loads.
            KeysToSave[Localization.StringTable.GetString2(13880)] = Localization.StringTable.GetString2(472606);
            Name = KeysToSave[Localization.StringTable.GetString2(13880)];
            BtnPrint.Image = ProgramResource.BTPrint1;
        }

        /// <summary>
        /// Converts a value to text and doubles each single quote, so it can sit inside a quoted
        /// SQL literal; for example a'b becomes a''b. A null conversion result gives an empty
        /// string.
        /// </summary>
        private static string SqlValue(object value)
        {
            string text = Functions.CString(value);
            return text == null ? "" : text.Replace("'", "''");
        }

        private void LoadOperationSettings()
        {
            // The query text is built as prefix + escaped key + suffix. The cached reader may be
            // served from earlier reads.
            operationReader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(472682), SqlValue(KeysToSave[Localization.StringTable.GetString2(13880)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Cached);
            // The two account readers are only assigned when an operation row is found.
            if (operationReader.Read())
            {
                firstAccountReader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(23416), SqlValue(operationReader[Localization.StringTable.GetString2(472762)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Cached);
                firstAccountReader.Read();
                secondAccountReader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(23416), SqlValue(operationReader[Localization.StringTable.GetString2(472804)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Cached);
                secondAccountReader.Read();
            }
            EGBill1Items.BeforeRowDeleted += new CancelRowEventHandler(EGBill1Items_BeforeRowDeleted);
            EGBill1Items.RowDeleted += new RowEventHandler(EGBill1Items_RowDeleted);
            // The drop-down object is not kept; its constructor receives spDropDown1, the form and
            // the upper grid.
            BillRelationsDropDown relationsDropDown = new BillRelationsDropDown(spDropDown1, (DataForm)this, EGBill1Items, "", false);
        }

        /// <summary>
        /// Subtotal is the upper total minus the lower total; for example, 120 and 45 give 75. The
        /// helpers supply the per-grid totals.
        /// </summary>
        private void RecalculateTotals()
        {
            if (billsTools4EGBill1Items == null || billsTools4EGBill2Items == null)
            {
                return;
            }
            txtTotalTop.Value = billsTools4EGBill1Items.GetTableTotal();
            txtTotalBottom.Value = billsTools4EGBill2Items.GetTableTotal();
            txtSubTotal.Value = txtTotalTop.Value - txtTotalBottom.Value;
        }

        /// <summary>
        /// Runs after an upper row is removed. The saved guide is taken and cleared, and a guide of
        /// five characters or fewer after trimming is ignored. Otherwise, once the user confirms,
        /// every lower row with the same item guide is removed.
        /// </summary>
        private void EGBill1Items_RowDeleted(object sender, EventArgs e)
        {
            string itemGuide = TakeDeletedItemGuide().Trim();
            if (itemGuide.Length > 5)
            {
                if (Functions.BooleanMessegeYesNo(Localization.StringTable.GetString2(472846)))
                {
                    // The loop walks backwards, so RemoveAt does not shift rows that are still to
                    // be checked.
                    for (int i = EGBill2Items.Rows.Count - 1; i > -1; i--)
                    {
                        if (Functions.CString(EGBill2Items[Localization.StringTable.GetString2(21854), i]).Trim() == itemGuide)
                        {
                            EGBill2Items.Rows.RemoveAt(i);
                        }
                    }
                    EGBill2Items.RefreshGrid();
                }
            }
        }

        /// <summary>
        /// Read-once accessor: returns the stored guide and resets it to empty, so a later deletion
        /// cannot see a stale value.
        /// </summary>
        private string TakeDeletedItemGuide()
        {
            string result = deletedItemGuide;
            deletedItemGuide = "";
            return result;
        }

        /// <summary>
        /// Captures the item cell before the row disappears; RowDeleted only receives plain
        /// EventArgs.
        /// </summary>
        private void EGBill1Items_BeforeRowDeleted(object sender, CancelRowEventArgs e)
        {
            deletedItemGuide = Functions.CString(EGBill1Items[Localization.StringTable.GetString2(21854), e.RowIndex]);
        }

        private void HidePostButtons()
        {
            btbPost2.Visible = false;
            btbPost1.Visible = false;
        }

        /// <summary>
        /// Runs after FormWillBeLoad, so operationReader and both helpers already exist here.
        /// </summary>
        private void InventoryAdjustmentBill_FormLoaded(object sender, EventArgs e)
        {
            ApplyOperationSettings();
            ControlsLibraries.PrepareXtrPostedToggleButton(btbRepCurrency, true, (DataForm)this, cmbCurrency);
            EGBill1Items.CellValueChanged += new CellEventHandler(EGBill1Items_CellValueChanged);
            // The title set by ApplyOperationSettings is replaced only when an operation row was
            // read. In the second language the alternate name is used, with a fallback to the main
            // name when it is empty.
            if (operationReader.CurrentRowIndex > -1)
            {
                Text = ProgramLanguage.IsSecondLang
                    ? (Functions.NoText(operationReader[Localization.StringTable.GetString2(58986)]) ? operationReader.GetString(Localization.StringTable.GetString2(58828)) : operationReader.GetString(Localization.StringTable.GetString2(58986)))
                    : operationReader.GetString(Localization.StringTable.GetString2(58828));
            }
            // Columns hidden in both grids. Only keys that exist in the upper grid are processed,
            // and the lower grid is then indexed by the same key without its own check, so both
            // grids must share these keys.
            string[] columnKeys = new string[13]
            {
                Localization.StringTable.GetString2(79398), Localization.StringTable.GetString2(22416), Localization.StringTable.GetString2(22024), Localization.StringTable.GetString2(22000), Localization.StringTable.GetString2(21970),
                Localization.StringTable.GetString2(22398), Localization.StringTable.GetString2(22098), Localization.StringTable.GetString2(79924), Localization.StringTable.GetString2(22074), Localization.StringTable.GetString2(22044),
                Localization.StringTable.GetString2(22354), Localization.StringTable.GetString2(27558), Localization.StringTable.GetString2(27520)
            };
            string text;
            for (int i = 0; i < columnKeys.Length; ++i)
            {
                text = columnKeys[i];
                if (EGBill1Items.Cols.KeyExists(text))
                {
                    iGCol upperColumn = EGBill1Items.Cols[text];
                    EGBill2Items.Cols[text].Visible = false;
                    upperColumn.Visible = false;
                    iGCellStyle upperStyle = EGBill1Items.Cols[text].CellStyle;
                    EGBill2Items.Cols[text].CellStyle.ReadOnly = iGBool.NotSet;
                    upperStyle.ReadOnly = iGBool.NotSet;
                }
            }
        }

        /// <summary>
        /// Compares trimmed item guides in the lower grid's item column; it returns on the first
        /// match.
        /// </summary>
        private bool LowerGridContainsItem(string itemGuide)
        {
            itemGuide = itemGuide.Trim();
            for (int i = 0; i < EGBill2Items.Rows.Count; ++i)
            {
                if (Functions.CString(EGBill2Items.Cells[i, Localization.StringTable.GetString2(21854)].Value).Trim() == itemGuide)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Acts only when a store is chosen, the changed column is the item column and the new
        /// value is not empty. An item already present in the lower grid is not added twice.
        /// </summary>
        private void EGBill1Items_CellValueChanged(XtrEnterDataGrid grid, CellEventArgs e)
        {
            if (Functions.NoText(SrhStore1.Value))
            {
                return;
            }
            string itemGuide;
            double balance;
            int rowIndex;
            string columnKey = grid.Cols[e.ColIndex].Key;
            if (columnKey != null)
            {
                if (columnKey != Localization.StringTable.GetString2(21854))
                {
                    return;
                }
                if (!Functions.NoText(grid.Cells[e.RowIndex, e.ColIndex].Value))
                {
                    itemGuide = Functions.CString(grid.Cells[e.RowIndex, e.ColIndex].Value);
                    if (!LowerGridContainsItem(itemGuide))
                    {
                        // The balance is taken for SrhStore1 as of the bill date, whose DateValue
                        // is truncated to a whole number.
                        balance = DatabaseValues.ItemBalance(itemGuide, SrhStore1.Value, "", (int)InDate1.DateValue);
                        // Finds the first lower row whose item cell is empty. When the scan moves
                        // past the last row, a row is appended so the next read stays in range;
                        // the grid keeps a minimum of 100 rows.
                        rowIndex = 0;
                        while (!Functions.NoText(EGBill2Items.Cells[rowIndex, Localization.StringTable.GetString2(21854)].Value))
                        {
                            rowIndex++;
                            if (rowIndex > EGBill2Items.Rows.Count - 1)
                            {
                                EGBill2Items.Rows.Add();
                            }
                        }
                        EGBill2Items.RefreshGrid();
                        EGBill2Items[Localization.StringTable.GetString2(21854), rowIndex] = itemGuide;
                        // When the unit column holds a value above 1, the balance is converted
                        // with Ratio and that unit's factor before being written to the balance
                        // column.
                        if (Functions.CInt(EGBill2Items[Localization.StringTable.GetString2(26258), rowIndex]) > 1)
                        {
                            balance = Functions.Ratio(balance, DatabaseValues.ItemUnitVactor(itemGuide, Convert.ToByte(EGBill2Items[Localization.StringTable.GetString2(26258), rowIndex])));
                        }
                        EGBill2Items[Localization.StringTable.GetString2(22378), rowIndex] = balance;
                    }
                }
            }
        }

        /// <summary>
        /// Builds a BillsTools helper for one grid. Both helpers share the store, PLD, rate,
        /// currency and firstAccountReader, and their NeedToRecalc event drives the totals. The
        /// helper is returned through the ref parameter into the matching field.
        /// </summary>
        private void PrepareBillsTools(XtrEnterDataGrid grid, bool lowerGrid, ref BillsTools tools)
        {
            tools = new BillsTools((DataForm)this, grid, SrhStore1, PLD, (XtrSearchData)null, (XtrSearchData)null, (XtrSearchData)null, firstAccountReader, txtRate, (XtrDataCombo)null, SrhCurrency, Localization.StringTable.GetString2(46540), true, SpBoolean.True);
            tools.MySide = 1;
            tools.SerialsSource = Localization.StringTable.GetString2(472956);
            tools.NeedToRecalc += new EventHandler(BillsTools_NeedToRecalc);
            tools.AddItemsGeneralMenues();
            tools.PrepareValueBuilder(Functions.CString(firstAccountReader[Localization.StringTable.GetString2(6330)]));
            tools.LoadItemsStyle();
            // The price type comes from the operation row's PriceType column.
            tools.myPriceType = DatabaseValues.GetPriceType(operationReader["PriceType"]);
            grid.SetExtraProperties(Localization.StringTable.GetString2(472972), true);
            tools.DisableTaxCheckTools = true;
            // Only for the lower grid, the IsNeeded flag on the balance column's info is cleared,
            // and the Tag is written back after the change.
            if (lowerGrid)
            {
                XtrColInformations columnInfo = (XtrColInformations)grid.Cols[Localization.StringTable.GetString2(22378)].Tag;
                columnInfo.IsNeeded = false;
                grid.Cols[Localization.StringTable.GetString2(22378)].Tag = columnInfo;
            }
        }

        private void BillsTools_NeedToRecalc(object sender, EventArgs e)
        {
            RecalculateTotals();
        }

        /// <summary>
        /// Sets the bill title and the permission flags. It fills the defaults for currency (the
        /// operation's own value, otherwise the program default), party and store. One operation
        /// flag clears the required mark on both store and party together.
        /// </summary>
        private void ApplyOperationSettings()
        {
            Text = DatabaseValues.OperationBillName(KeysToSave[Localization.StringTable.GetString2(13880)]);
            firstPermissionDenied = !DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25080), false);
            secondPermissionDenied = !DatabaseValues.OperationIsAllowedAllow(Localization.StringTable.GetString2(25128), false);
            SrhCurrency.DefaultValue = Functions.NoText(operationReader[Localization.StringTable.GetString2(59128)])
                ? DatabaseProperties.DefaultCurrency
                : operationReader[Localization.StringTable.GetString2(59128)].ToString();
            agentAccountLoc = new AddAgentAccountLoc(PLD, SrhAgAccount, this, SrhCurrency, SrhProject, null);
            PLD.DefaultValue = Functions.CString(operationReader[Localization.StringTable.GetString2(54644)]);
            SrhStore1.DefaultValue = Functions.CString(operationReader[Localization.StringTable.GetString2(55630)]);
            SrhStore1.IsNeeded = PLD.IsNeeded = !Functions.CBoolean(operationReader[Localization.StringTable.GetString2(62296)]);
            // The resize handler is attached here, so automatic layout of the post controls begins
            // only after FormLoaded.
            Resize += new EventHandler(InventoryAdjustmentBill_Resize);
        }

        private void InventoryAdjustmentBill_Resize(object sender, EventArgs e)
        {
            if (lastWindowState != WindowState)
            {
                lastWindowState = WindowState;
            }
            ArrangePostControls();
        }

        /// <summary>
        /// Aligns each label and button pair under its panel of the split container. With Left 10,
        /// SplitterDistance 427, Width 844, Top 144, Height 284 and label height 18: the right pair
        /// is at Left 442 with width 413, the labels at Top 433 and the buttons at Top 456.
        /// </summary>
        private void ArrangePostControls()
        {
            ObdavoLabel7.Left = btbPost1.Left = 10;
            ObdavoLabel8.Left = btbPost2.Left = ObdavoSplitContainer1.Left + ObdavoSplitContainer1.SplitterDistance + 5;
            ObdavoLabel7.Width = btbPost1.Width = ObdavoSplitContainer1.SplitterDistance;
            ObdavoLabel8.Width = btbPost2.Width = ObdavoSplitContainer1.Width - ObdavoSplitContainer1.SplitterDistance - 4;
            ObdavoLabel7.Top = ObdavoLabel8.Top = ObdavoSplitContainer1.Top + ObdavoSplitContainer1.Height + 5;
            btbPost1.Top = btbPost2.Top = ObdavoLabel7.Top + ObdavoLabel7.Height + 5;
        }

        /// <summary>
        /// Order matters: LoadOperationSettings fills the readers that PrepareBillsTools uses. The
        /// extra saved number tags each grid's rows, with 1 for the lower grid and 0 for the upper
        /// grid.
        /// </summary>
        private void InventoryAdjustmentBill_FormWillBeLoad(object sender, EventArgs e)
        {
            LoadOperationSettings();
            PrepareBillsTools(EGBill2Items, true, ref billsTools4EGBill2Items);
            EGBill2Items.ExtraValuesToSave.Add(new ObjectValue(global::ValueType.Number, Localization.StringTable.GetString2(237910), 1));
            PrepareBillsTools(EGBill1Items, false, ref billsTools4EGBill1Items);
            EGBill1Items.ExtraValuesToSave.Add(new ObjectValue(global::ValueType.Number, Localization.StringTable.GetString2(237910), 0));
        }

        private void InventoryAdjustmentBill_DataRecordNew(object sender, EventArgs e)
        {
            double value;
            txtSubTotal.Value = value = 0.0;
            txtTotalBottom.Value = value;
            txtTotalTop.Value = value;
            // Only the buttons are hidden; ObdavoLabel7 and ObdavoLabel8 keep their visibility.
            HidePostButtons();
        }

        /// <summary>
        /// Reads the posting row for CurrentGuide through the base MyReader, which the post buttons
        /// read again when clicked. When a row exists, each empty link field shows the translated
        /// caption with one command state, and each filled link shows the linked bill name, a
        /// separator and its serial.
        /// </summary>
        private void LoadPostState()
        {
            MyReader = Functions.GetTBReader(string.Concat(Localization.StringTable.GetString2(473008), SqlValue(CurrentGuide), Localization.StringTable.GetString2(1378)), DataAccessingType.Direct);
            if (MyReader.Read())
            {
                btbPost2.Visible = true;
                btbPost1.Visible = true;
                ObdavoLabel8.Visible = true;
                ObdavoLabel7.Visible = true;
                int serial;
                if (Functions.NoText(MyReader[Localization.StringTable.GetString2(473088)]))
                {
                    btbPost2.CommandState = CommandState.Case2;
                    btbPost2.Text = Translator.Term(Localization.StringTable.GetString2(473116));
                }
                else
                {
                    btbPost2.CommandState = CommandState.Case1;
                    string billName = DatabaseValues.BillName(Functions.GetString(string.Concat(Localization.StringTable.GetString2(167504), SqlValue(MyReader[Localization.StringTable.GetString2(473088)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Direct));
                    string separator = Localization.StringTable.GetString2(8186);
                    serial = Functions.CInt(Functions.GetNumber(string.Concat(Localization.StringTable.GetString2(473140), SqlValue(MyReader[Localization.StringTable.GetString2(473088)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Direct));
                    btbPost2.Text = string.Concat(billName, separator, serial.ToString());
                }
                if (Functions.NoText(MyReader[Localization.StringTable.GetString2(473238)]))
                {
                    btbPost1.CommandState = CommandState.Case2;
                    btbPost1.Text = Translator.Term(Localization.StringTable.GetString2(473116));
                }
                else
                {
                    btbPost1.CommandState = CommandState.Case1;
                    string billName2 = DatabaseValues.BillName(Functions.GetString(string.Concat(Localization.StringTable.GetString2(167504), SqlValue(MyReader[Localization.StringTable.GetString2(473238)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Direct));
                    string separator2 = Localization.StringTable.GetString2(8186);
                    serial = Functions.CInt(Functions.GetNumber(string.Concat(Localization.StringTable.GetString2(473140), SqlValue(MyReader[Localization.StringTable.GetString2(473238)]), Localization.StringTable.GetString2(1378)), DataAccessingType.Direct));
                    btbPost1.Text = string.Concat(billName2, separator2, serial.ToString());
                }
            }
        }

        private void InventoryAdjustmentBill_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            // ForceBill1 is evaluated before ForceBill2, and each resets its flag, so a later
            // plain save passes false for both.
            DatabaseValues.CheckInventoryBill(CurrentGuide, ForceBill1, ForceBill2);
            LoadPostState();
        }

        /// <summary>
        /// Refreshes the post buttons and totals for a record that was loaded rather than saved.
        /// </summary>
        private void InventoryAdjustmentBill_DataRecordLoaded(object sender, EventArgs e)
        {
            LoadPostState();
            RecalculateTotals();
        }

        /// <summary>
        /// Read-once flag: returns the value set by btbPost1 and clears it.
        /// </summary>
        private bool ForceBill1
        {
            get
            {
                bool result = forceBill1;
                forceBill1 = false;
                return result;
            }
        }

        private bool ForceBill2
        {
            get
            {
                bool result = forceBill2;
                forceBill2 = false;
                return result;
            }
        }

        /// <summary>
        /// With a linked bill it runs a command for the linked guide held in MyReader. Otherwise it
        /// sets the force flag and requests an update, whose success handler passes the flag to
        /// CheckInventoryBill.
        /// </summary>
        private void btbPost1_Click(object sender, EventArgs e)
        {
            if (btbPost1.CommandState == CommandState.Case1)
            {
                DatabaseVoids.RunCommand(Localization.StringTable.GetString2(234884), 0, "", Functions.CString(MyReader[Localization.StringTable.GetString2(473238)]));
            }
            else
            {
                forceBill1 = true;
                DataEntryMethods.RunFormCommand((DataForm)this, FormCommand.RecordUpdate);
            }
        }

        /// <summary>
        /// Mirrors btbPost1_Click for the other link field and forceBill2.
        /// </summary>
        private void btbPost2_Click(object sender, EventArgs e)
        {
            if (btbPost2.CommandState == CommandState.Case1)
            {
                DatabaseVoids.RunCommand(Localization.StringTable.GetString2(234884), 0, "", Functions.CString(MyReader[Localization.StringTable.GetString2(473088)]));
            }
            else
            {
                forceBill2 = true;
                DataEntryMethods.RunFormCommand((DataForm)this, FormCommand.RecordUpdate);
            }
        }

        /// <summary>
        /// After an insert only CheckInventoryBill runs; post buttons are reloaded on update or
        /// when the record is loaded.
        /// </summary>
        private void InventoryAdjustmentBill_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckInventoryBill(CurrentGuide, ForceBill1, ForceBill2);
        }

        /// <summary>
        /// Clears the upper grid, sizes it to the lower grid's row count and copies each cell's Tag
        /// and Value by position. The column loop is bounded by the lower grid's column count.
        /// </summary>
        private void btbEditor_Click(object sender, EventArgs e)
        {
            EGBill1Items.NewRecord();
            int rowsCount = EGBill2Items.Rows.Count;
            int colsCount = EGBill2Items.Cols.Count;
            EGBill1Items.Rows.Count = rowsCount;
            for (int i = 0; i < EGBill2Items.Rows.Count; ++i)
            {
                for (int j = 0; j < colsCount; ++j)
                {
                    EGBill1Items.Cells[i, j].Tag = EGBill2Items.Cells[i, j].Tag;
                    EGBill1Items.Cells[i, j].Value = EGBill2Items.Cells[i, j].Value;
                }
            }
        }
    }
}
