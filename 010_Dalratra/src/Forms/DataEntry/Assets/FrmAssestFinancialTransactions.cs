/*
 * Runs the data-entry form that saves a header record to the "Assets" table and its grid rows to
 * "DetailAssets". Opening first fetches a guide from AssetsTools and stores it in KeysToSave, and
 * the form cancels itself when none is returned. When the form is about to load, it sets default
 * currency and card values from the general properties and then builds the grid columns and an
 * EntryGridLocker. That locker ties the paired number columns to the currency and rate controls.
 * After every successful insert or update, the form executes a command built around CurrentGuide.
 */
#region

using System;
using System.ComponentModel;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataXtra;

#endregion

namespace Dalratra.Forms.DataEntry.Assets
{
    public class FrmAssestFinancialTransactions : FormDataEntryDalratra
    {
        #region Actions

        /// <summary>
        /// Releases the designer container only on an explicit dispose, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        #endregion

        #region Components

        private IContainer components;
        private XtrDataNumber xtrDocNumber;
        private SecurityComboBox xtrType;
        private XtrSearchData XtrCurrency;
        private XtrDataDate xtrDate;
        private XtrDataNumber xtrRate;
        private XtrSearchData xtrCardFrom;
        private XtrSearchData xtrCostCenter;
        private XtrSearchData xtrProject;
        private XtrSearchData xtrBranch;
        private XtrDataText xtrDetails;
        private XtrEnterDataGrid GridEntry;
        private iGCellStyle iGridCellStyle1;
        private iGColHdrStyle iGridColHdrStyle1;
        private iGCellStyle iGridCellStyle2;
        private EntryGridLocker entryGridLocker;

        /// <summary>
        /// Each control's SaveInField names the column it is stored in; an empty value, as on
        /// xtrRate and xtrDetails, gives no field name. The SetChildIndex(…, 0) calls push each
        /// control to the front in turn, so GridEntry, set last, ends up frontmost.
        /// </summary>
        private void InitializeComponent()
        {
            this.xtrDocNumber = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.xtrType = new Dalratra.Controls.EnterDataXtra.SecurityComboBox();
            this.XtrCurrency = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrDate = new Dalratra.Controls.EnterDataXtra.XtrDataDate();
            this.xtrRate = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.xtrCardFrom = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrCostCenter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrProject = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrBranch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.xtrDetails = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.GridEntry = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGridCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGridColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGridCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridEntry)).BeginInit();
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
            this.BtnPrint.Location = new System.Drawing.Point(143, 431);
            // 
            // xtrDocNumber
            // 
            this.xtrDocNumber.AllowNegative = true;
            this.xtrDocNumber.AllowPart = true;
            this.xtrDocNumber.AutoNumber = true;
            this.xtrDocNumber.CharsList = "";
            this.xtrDocNumber.ClearOnNew = true;
            this.xtrDocNumber.DefaultValue = 0;
            this.xtrDocNumber.FormatCostom = "#,##0.00##";
            this.xtrDocNumber.FormatType = IFormatetype.Custom;            
            this.xtrDocNumber.IsNeeded = true;
            this.xtrDocNumber.IsUnique = true;
            this.xtrDocNumber.LabelWordValue = "DocNumber";
            this.xtrDocNumber.Location = new System.Drawing.Point(10, 9);
            this.xtrDocNumber.MaxLength = 256;
            this.xtrDocNumber.Name = "xtrDocNumber";
            this.xtrDocNumber.RelatedLabel = null;
            this.xtrDocNumber.ReserveWord = "";
            this.xtrDocNumber.SaveInField = "DocNumber";
            this.xtrDocNumber.Size = new System.Drawing.Size(225, 21);
            this.xtrDocNumber.TabIndex = 4;
            this.xtrDocNumber.Value = 0;
            this.xtrDocNumber.ValueEquation = "";
            this.xtrDocNumber.Word = "DocNumber";
            // 
            // xtrType
            // 
            this.xtrType.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.xtrType.IntegralHeight = false;
            this.xtrType.IsSearchMenu = false;
            this.xtrType.ItemHeight = 23;
            this.xtrType.LabelWord = LastWords.Key(19754);
            this.xtrType.Location = new System.Drawing.Point(252, 9);
            this.xtrType.Name = "xtrType";
            this.xtrType.Size = new System.Drawing.Size(225, 21);
            this.xtrType.TabIndex = 5;
            // 
            // XtrCurrency
            // 
            this.XtrCurrency.ClearOnNew = true;
            this.XtrCurrency.DefaultValue = "";
            this.XtrCurrency.IsNeeded = true;
            this.XtrCurrency.IsUnique = false;
            this.XtrCurrency.LabelWordValue = "Currency";
            this.XtrCurrency.Location = new System.Drawing.Point(252, 39);
            this.XtrCurrency.MaxLength = 256;
            this.XtrCurrency.Name = "XtrCurrency";
            this.XtrCurrency.RelatedLabel = null;
            this.XtrCurrency.SaveInField = "Currency";
            this.XtrCurrency.SearchAutoType = ICardType.Currency;
            this.XtrCurrency.SearchCondition = "";
            this.XtrCurrency.Size = new System.Drawing.Size(225, 21);
            this.XtrCurrency.TabIndex = 6;
            this.XtrCurrency.Text = LastWords.Key(8186);
            this.XtrCurrency.Value = "";
            this.XtrCurrency.ValueEquation = "";
            this.XtrCurrency.Word = "Currency";
            // 
            // xtrDate
            // 
            this.xtrDate.AllowNullValues = false;
            this.xtrDate.DateFormat = Dalratra.Classes.DateFormats.MinusShort;            
            this.xtrDate.DateType = IDateType.Miladi;
            this.xtrDate.DateValue = 43832;
            this.xtrDate.DefaultValue = new System.DateTime(0, DateTimeKind.Unspecified);
            this.xtrDate.LabelWordValue = "Date";
            this.xtrDate.Location = new System.Drawing.Point(10, 39);
            this.xtrDate.MinimumSize = new System.Drawing.Size(50, 21);
            this.xtrDate.Name = "xtrDate";
            this.xtrDate.OnlyDate = false;
            this.xtrDate.SaveInField = "DDate";
            this.xtrDate.Size = new System.Drawing.Size(225, 21);
            this.xtrDate.TabIndex = 7;
            this.xtrDate.Text = LastWords.Key(175470);
            this.xtrDate.Value = new System.DateTime(2020, 1, 4, 0, 0, 0, 0);
            this.xtrDate.ValueEquation = "";
            this.xtrDate.Word = "Date";
            // 
            // xtrRate
            // 
            this.xtrRate.AllowNegative = true;
            this.xtrRate.AllowPart = true;
            this.xtrRate.AutoNumber = false;
            this.xtrRate.CharsList = "";
            this.xtrRate.ClearOnNew = true;
            this.xtrRate.DefaultValue = 0;
            this.xtrRate.FormatCostom = "#,##0.00##";
            this.xtrRate.FormatType = IFormatetype.Rate;            
            this.xtrRate.IsNeeded = true;
            this.xtrRate.IsUnique = false;
            this.xtrRate.LabelWordValue = "CurrencyRate";
            this.xtrRate.Location = new System.Drawing.Point(539, 39);
            this.xtrRate.MaxLength = 256;
            this.xtrRate.Name = "xtrRate";
            this.xtrRate.RelatedLabel = null;
            this.xtrRate.ReserveWord = "";
            this.xtrRate.SaveInField = "";
            this.xtrRate.Size = new System.Drawing.Size(165, 21);
            this.xtrRate.TabIndex = 8;
            this.xtrRate.Value = 0;
            this.xtrRate.ValueEquation = "";
            this.xtrRate.Word = "CurrencyRate";
            // 
            // xtrCardFrom
            // 
            this.xtrCardFrom.ClearOnNew = true;
            this.xtrCardFrom.DefaultValue = "";
            this.xtrCardFrom.IsNeeded = true;
            this.xtrCardFrom.IsUnique = false;
            this.xtrCardFrom.LabelWordValue = "CardFrom";
            this.xtrCardFrom.Location = new System.Drawing.Point(10, 69);
            this.xtrCardFrom.MaxLength = 256;
            this.xtrCardFrom.Name = "xtrCardFrom";
            this.xtrCardFrom.RelatedLabel = null;
            this.xtrCardFrom.SaveInField = "Account";
            this.xtrCardFrom.SearchAutoType = ICardType.NormalAccounts;
            this.xtrCardFrom.SearchCondition = "";
            this.xtrCardFrom.Size = new System.Drawing.Size(300, 21);
            this.xtrCardFrom.TabIndex = 6;
            this.xtrCardFrom.Text = LastWords.Key(8186);
            this.xtrCardFrom.Value = "";
            this.xtrCardFrom.ValueEquation = "";
            this.xtrCardFrom.Word = "CardFrom";
            // 
            // xtrCostCenter
            // 
            this.xtrCostCenter.ClearOnNew = true;
            this.xtrCostCenter.DefaultValue = "";
            this.xtrCostCenter.IsNeeded = false;
            this.xtrCostCenter.IsUnique = false;
            this.xtrCostCenter.LabelWordValue = "CostCenter";
            this.xtrCostCenter.Location = new System.Drawing.Point(361, 69);
            this.xtrCostCenter.MaxLength = 256;
            this.xtrCostCenter.Name = "xtrCostCenter";
            this.xtrCostCenter.RelatedLabel = null;
            this.xtrCostCenter.SaveInField = LastWords.Key(30210);
            this.xtrCostCenter.SearchAutoType = ICardType.CostCenters;
            this.xtrCostCenter.SearchCondition = "";
            this.xtrCostCenter.Size = new System.Drawing.Size(300, 21);
            this.xtrCostCenter.TabIndex = 6;
            this.xtrCostCenter.Text = LastWords.Key(8186);
            this.xtrCostCenter.Value = "";
            this.xtrCostCenter.ValueEquation = "";
            this.xtrCostCenter.Word = "CostCenter";
            // 
            // xtrProject
            // 
            this.xtrProject.ClearOnNew = true;
            this.xtrProject.DefaultValue = "";
            this.xtrProject.IsNeeded = false;
            this.xtrProject.IsUnique = false;
            this.xtrProject.LabelWordValue = "Project";
            this.xtrProject.Location = new System.Drawing.Point(10, 99);
            this.xtrProject.MaxLength = 256;
            this.xtrProject.Name = "xtrProject";
            this.xtrProject.RelatedLabel = null;
            this.xtrProject.SaveInField = "Project";
            this.xtrProject.SearchAutoType = ICardType.Projects;
            this.xtrProject.SearchCondition = "";
            this.xtrProject.Size = new System.Drawing.Size(300, 21);
            this.xtrProject.TabIndex = 10;
            this.xtrProject.Text = LastWords.Key(8186);
            this.xtrProject.Value = "";
            this.xtrProject.ValueEquation = "";
            this.xtrProject.Word = "Project";
            // 
            // xtrBranch
            // 
            this.xtrBranch.ClearOnNew = true;
            this.xtrBranch.DefaultValue = "";
            this.xtrBranch.IsNeeded = false;
            this.xtrBranch.IsUnique = false;
            this.xtrBranch.LabelWordValue = "Branch";
            this.xtrBranch.Location = new System.Drawing.Point(361, 99);
            this.xtrBranch.MaxLength = 256;
            this.xtrBranch.Name = "xtrBranch";
            this.xtrBranch.RelatedLabel = null;
            this.xtrBranch.SaveInField = "Branch";
            this.xtrBranch.SearchAutoType = ICardType.Branches;
            this.xtrBranch.SearchCondition = "";
            this.xtrBranch.Size = new System.Drawing.Size(300, 21);
            this.xtrBranch.TabIndex = 9;
            this.xtrBranch.Text = LastWords.Key(8186);
            this.xtrBranch.Value = "";
            this.xtrBranch.ValueEquation = "";
            this.xtrBranch.Word = "Branch";
            // 
            // xtrDetails
            // 
            this.xtrDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.xtrDetails.CharsList = "";
            this.xtrDetails.ClearOnNew = true;
            this.xtrDetails.IsNeeded = false;
            this.xtrDetails.IsUnique = false;
            this.xtrDetails.LabelWordValue = "Details";
            this.xtrDetails.Location = new System.Drawing.Point(10, 129);
            this.xtrDetails.MaxLength = 256;
            this.xtrDetails.Name = "xtrDetails";
            this.xtrDetails.RelatedLabel = null;
            this.xtrDetails.ReserveWord = "";
            this.xtrDetails.SaveInField = "";
            this.xtrDetails.Size = new System.Drawing.Size(694, 21);
            this.xtrDetails.TabIndex = 11;
            this.xtrDetails.ValueEquation = "";
            this.xtrDetails.Word = "Details";
            // 
            // GridEntry
            // 
            this.GridEntry.AfectRowSaveEvent = false;
            this.GridEntry.AllowAddRows = true;
            this.GridEntry.AllowDeleteRows = true;
            this.GridEntry.AllowUserToSortData = true;
            this.GridEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GridEntry.AutoLoadData = true;
            this.GridEntry.AutoSaveData = true;
            this.GridEntry.BackColor = System.Drawing.SystemColors.Window;
            this.GridEntry.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Single;
            this.GridEntry.ClearOnNew = true;
            this.GridEntry.CurrencyField = "";
            this.GridEntry.DefaultCol.CellStyle = this.iGridCellStyle1;
            this.GridEntry.DefaultCol.ColHdrStyle = this.iGridColHdrStyle1;
            this.GridEntry.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GridEntry.Header.Height = 20;
            this.GridEntry.IsNeeded = true;
            this.GridEntry.Location = new System.Drawing.Point(10, 160);
            this.GridEntry.MainField = "Guide";
            this.GridEntry.MinRowsCount = 100;
            this.GridEntry.Name = "GridEntry";
            this.GridEntry.NeedToSetChange = true;
            this.GridEntry.RecordGuideField = "";
            this.GridEntry.RowTextCol.CellStyle = this.iGridCellStyle2;
            this.GridEntry.SaveinTable = "DetailAssets";
            this.GridEntry.ShowInsertingRow = false;
            this.GridEntry.ShowNumbers = true;
            this.GridEntry.Size = new System.Drawing.Size(694, 263);
            this.GridEntry.TabIndex = 12;
            this.GridEntry.TextRTL = null;
            this.GridEntry.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GridEntry.UseProgramStyle = true;
            this.GridEntry.WindowKey = "";
            this.GridEntry.Word = "";
            // 
            // FrmAssestFinancialTransactions
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = this.XtrCurrency;
            this.CardRate = this.xtrRate;
            this.ClientSize = new System.Drawing.Size(714, 461);
            this.Controls.Add(this.GridEntry);
            this.Controls.Add(this.xtrDetails);
            this.Controls.Add(this.xtrProject);
            this.Controls.Add(this.xtrBranch);
            this.Controls.Add(this.xtrRate);
            this.Controls.Add(this.xtrDocNumber);
            this.Controls.Add(this.xtrType);
            this.Controls.Add(this.xtrDate);
            this.Controls.Add(this.XtrCurrency);
            this.Controls.Add(this.xtrCardFrom);
            this.Controls.Add(this.xtrCostCenter);
            this.Name = "FrmAssestFinancialTransactions";
            this.SaveInTable = "Assets";
            this.Text = "Word";
            this.Word = "Word";
            this.FormWillBeLoad += new System.EventHandler(this.XFormWillBeLoad);
            this.DataUpdateSuccessfully += new System.EventHandler(this.DataUpdatedSuccessfully_Event);
            this.DataInsertedSuccessfully += new System.EventHandler(this.DataInsertedSuccessfully_Event);
            this.Controls.SetChildIndex(this.xtrCostCenter, 0);
            this.Controls.SetChildIndex(this.xtrCardFrom, 0);
            this.Controls.SetChildIndex(this.XtrCurrency, 0);
            this.Controls.SetChildIndex(this.xtrDate, 0);
            this.Controls.SetChildIndex(this.xtrType, 0);
            this.Controls.SetChildIndex(this.xtrDocNumber, 0);
            this.Controls.SetChildIndex(this.xtrRate, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.xtrBranch, 0);
            this.Controls.SetChildIndex(this.xtrProject, 0);
            this.Controls.SetChildIndex(this.xtrDetails, 0);
            this.Controls.SetChildIndex(this.GridEntry, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GridEntry)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Constro

        /// <summary>
        /// entryGridLocker stays null until PrepareGrids runs during the load event, so nothing may
        /// use it before then.
        /// </summary>
        public FrmAssestFinancialTransactions()
        {
            components = null;
            entryGridLocker = null;
            InitializeComponent();
        }

        /// <summary>
        /// An empty guide sets CancelOpenForm and closes before base.ShowMe is reached, so the form
        /// never opens. Otherwise the guide goes into KeysToSave, which the base form holds, before
        /// the base ShowMe runs.
        /// </summary>
        public void ShowMe(string OnKey)
        {
            var Guide = AssetsTools.FinancialTransactionsGuide();
            if (Functions.NoText(Guide))
            {
                CancelOpenForm = true;
                Close();
                return;
            }

            KeysToSave[LastWords.Key(13880)] = Guide;
            base.ShowMe(OnKey);
        }

        #endregion

        #region preaper

        /// <summary>
        /// Each AddNumber call names a partner column in its last argument: 12492 pairs with 12530
        /// and 12478 pairs with 12514. The currency search column and the rate view column receive
        /// XtrCurrency and xtrRate.
        /// </summary>
        public void PrepareGrids()
        {
            GridEntry.AddDateColumn(LastWords.Key(86222), LastWords.Key(31606), 100, true,DatabaseProperties.ShortDateFormat);
            GridEntry.AddSearchColumn(LastWords.Key(21854), LastWords.Key(25644), true, ICardType.Items);
            GridEntry.AddNumber(LastWords.Key(12492), LastWords.Key(12478), true, 125,
                LastWords.Key(176080), LastWords.Key(12478), null,
                DatabaseProperties.ValuesFormat, 0, LastWords.Key(12530));
            GridEntry.AddNumber(LastWords.Key(12530), LastWords.Key(12514), true, 125,
                LastWords.Key(176104), LastWords.Key(12514), null,
                DatabaseProperties.ValuesFormat, 0, LastWords.Key(12492));
            GridEntry.AddSearchColumn(LastWords.Key(83526), LastWords.Key(12554), true, ICardType.NormalAccounts);
            GridEntry.AddTextColumn(LastWords.Key(13206));

            GridEntry.AddSearchColumn(LastWords.Key(11784), LastWords.Key(30860), true, ICardType.Currency, 150, "",
                XtrCurrency);
            GridEntry.AddNumberView(LastWords.Key(31012), LastWords.Key(31012), 125,
                LastWords.Key(176130), LastWords.Key(176200), DatabaseProperties.RateFormat, "", xtrRate, true);
            GridEntry.AddNumber(LastWords.Key(12478), LastWords.Key(176228), false, 125,
                LastWords.Key(176252), LastWords.Key(31012), null, DatabaseProperties.ValuesFormat, 0,
                LastWords.Key(12514));
            GridEntry.AddNumber(LastWords.Key(12514), LastWords.Key(176284), false, 125,
                LastWords.Key(176310), LastWords.Key(31012), null, DatabaseProperties.ValuesFormat, 0,
                LastWords.Key(12478));
            GridEntry.AddSearchColumn(LastWords.Key(30210), LastWords.Key(32698), false, ICardType.CostCenters);
            GridEntry.AddSearchColumn(LastWords.Key(169074), LastWords.Key(65976), false, ICardType.NormalAccounts);
            GridEntry.AddBoolean(LastWords.Key(176344), LastWords.Key(176378)).IsVirtual=false;

            // The locker is built only after all columns exist because it is handed the keys of
            // the four paired number columns.
            entryGridLocker = new EntryGridLocker(this, GridEntry, LastWords.Key(12478), LastWords.Key(12492),
                LastWords.Key(12514), LastWords.Key(12530), "", "", XtrCurrency, xtrRate);
        }

        #endregion

        #region Actions

        /// <summary>
        /// The defaults come from GeneralProperties, and these controls have ClearOnNew set.
        /// </summary>
        private void PrepareWhenLoad()
        {
            XtrCurrency.DefaultValue= DatabaseProperties.GeneralProperties.GetKey(LastWords.Key(161220));
            xtrCardFrom.DefaultValue= DatabaseProperties.GeneralProperties.GetKey(LastWords.Key(161488));
        }

        #endregion

        #region Events

        /// <summary>
        /// Defaults are set before the grid is built.
        /// </summary>
        private void XFormWillBeLoad(object Sender, EventArgs e)
        {
            PrepareWhenLoad();
            PrepareGrids();
        }

        private void DataUpdatedSuccessfully_Event(object sender, EventArgs e)
        {
            NotifySms();
        }

        private void DataInsertedSuccessfully_Event(object sender, EventArgs e)
        {
            NotifySms();
        }

        /// <summary>
        /// The command text is a fixed prefix, then CurrentGuide, then a fixed suffix, passed to
        /// Functions.ExcuteThis.
        /// </summary>
        private void NotifySms()
        {
            Dalratra.Classes.Functions.ExcuteThis(LastWords.Key(176400)
                + CurrentGuide + LastWords.Key(1378));
        }

        #endregion
    }
}
