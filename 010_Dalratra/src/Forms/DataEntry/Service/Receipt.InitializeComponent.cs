/*
 * Builds the receipt form's controls: three same-sized group boxes at one spot, each tied to a
 * navigation toggle button, with only the receipt box starting visible.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Drawing.Design;
using TenTec.Windows.iGridLib;
using System.Drawing;

using Elegant.Ui;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.VSControls;
using Excel =  Microsoft.Office.Interop.Excel;

namespace Dalratra.Forms.DataEntry.Service
{
    public partial class Receipt : Dalratra.Forms.Inherits.FormDataEntry
    {
        
        /// <summary>
        /// Layout is suspended and grids enter BeginInit before any property is set, then resumed
        /// and closed with EndInit once every child is attached.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Receipt));
            this.navigationBar = new Dalratra.Controls.Ribbon.ObdavoNavigationBar();
            this.separator1 = new Elegant.Ui.Separator();
            this.receiptToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.receiptGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.chkIsTaxpayer = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.srhReceiver = new Dalratra.Controls.EnterData.EnterBySearch();
            this.numRated = new Dalratra.Controls.EnterData.EnterNumberData();
            this.dtpDate = new Dalratra.Controls.EnterData.ObdavoDateTimePicker();
            this.lblItems = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblDetails = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.txtReceivedBy = new Dalratra.Controls.EnterData.EnterTextData();
            this.grdItems = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.grdItemsCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.grdItemsColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.grdItemsRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.grdDetails = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.gridCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.gridColHdrStyle = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.gridRowTextColCellStyle = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.numExchangeRate = new Dalratra.Controls.EnterData.EnterNumberData();
            this.txtNote = new Dalratra.Controls.EnterData.EnterTextData();
            this.dateReceived = new Dalratra.Controls.EnterData.EnterDateData();
            this.separator2 = new Elegant.Ui.Separator();
            this.designToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.designGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.splitContainer = new Dalratra.Controls.VSControls.ObdavoSplitContainer();
            this.grdJournalDetails = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.pnlJournalTotal = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.nvJournalTotal = new Dalratra.Controls.EnterData.NumberView();
            this.lblJournalTotal = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblJournalDetails = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.grdJournalItems = new Dalratra.Controls.EnterData.EnterDataGrid();
            this.pnlItemsTotal = new Dalratra.Controls.Ribbon.ObdavoPanel();
            this.srhStore = new Dalratra.Controls.EnterData.EnterBySearch();
            this.nvItemsCount = new Dalratra.Controls.EnterData.NumberView();
            this.lblItemsCount = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.lblJournalItems = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.separator3 = new Elegant.Ui.Separator();
            this.optionalToggleButton = new Dalratra.Controls.Ribbon.ObdavoToggleButton();
            this.optionalGroupBox = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.dateTransaction = new Dalratra.Controls.EnterData.EnterDateData();
            this.SrhAccount = new Dalratra.Controls.EnterData.EnterBySearch();
            this.chkAttachRecords = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.chkShowSecondCurrency = new Dalratra.Controls.EnterData.EnterCheckBoxData();
            this.numTaxValue = new Dalratra.Controls.EnterData.EnterNumberData();
            this.txtNote2 = new Dalratra.Controls.EnterData.EnterTextData();
            this.separator4 = new Elegant.Ui.Separator();
            this.srhForms = new Dalratra.Controls.EnterData.EnterBySearch();
            this.txtReceiptType = new Dalratra.Controls.EnterData.EnterTextData();
            this.txtAccountantReceived = new Dalratra.Controls.EnterData.EnterTextData();
            this.numReceiptNumber = new Dalratra.Controls.EnterData.EnterNumberData();
            this.obdavoPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.navigationBar.SuspendLayout();
            this.receiptGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).BeginInit();
            this.designGroupBox.SuspendLayout();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJournalDetails)).BeginInit();
            this.pnlJournalTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJournalItems)).BeginInit();
            this.pnlItemsTotal.SuspendLayout();
            this.optionalGroupBox.SuspendLayout();
            this.SuspendLayout();
            this.MySec.Location = new System.Drawing.Point(303, 6);
            // 
            // obdavoPanel1
            // 
            this.obdavoPanel1.Controls.Add(this.numReceiptNumber);
            this.obdavoPanel1.Controls.Add(this.srhForms);
            this.obdavoPanel1.Controls.Add(this.txtAccountantReceived);
            this.obdavoPanel1.Controls.Add(this.txtReceiptType);
            this.obdavoPanel1.Controls.Add(this.navigationBar);
            this.obdavoPanel1.Controls.Add(this.designGroupBox);
            this.obdavoPanel1.Controls.Add(this.receiptGroupBox);
            this.obdavoPanel1.Controls.Add(this.optionalGroupBox);
            this.obdavoPanel1.Size = new System.Drawing.Size(812, 593);
            this.obdavoPanel1.Controls.SetChildIndex(this.optionalGroupBox, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.receiptGroupBox, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.designGroupBox, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.MySec, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.navigationBar, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtReceiptType, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.txtAccountantReceived, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.srhForms, 0);
            this.obdavoPanel1.Controls.SetChildIndex(this.numReceiptNumber, 0);
            // 
            // navigationBar
            // 
            this.navigationBar.BackColor = System.Drawing.Color.Transparent;
            this.navigationBar.Controls.Add(this.separator1);
            this.navigationBar.Controls.Add(this.receiptToggleButton);
            this.navigationBar.Controls.Add(this.separator2);
            this.navigationBar.Controls.Add(this.designToggleButton);
            this.navigationBar.Controls.Add(this.separator3);
            this.navigationBar.Controls.Add(this.optionalToggleButton);
            this.navigationBar.Controls.Add(this.separator4);
            this.navigationBar.Location = new System.Drawing.Point(13, 80);
            this.navigationBar.Name = "navigationBar";
            this.navigationBar.Size = new System.Drawing.Size(115, 305);
            this.navigationBar.TabIndex = 10;
            this.navigationBar.Text = "navigationBar";
            this.navigationBar.UseProgramStyle = false;
            this.navigationBar.UseUltraColors = false;
            this.navigationBar.UseWaterMark = false;
            // 
            // separator1
            // 
            this.separator1.Location = new System.Drawing.Point(2, 2);
            this.separator1.Name = "separator1";
            this.separator1.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator1.Size = new System.Drawing.Size(111, 5);
            this.separator1.TabIndex = 0;
            // 
            // receiptToggleButton
            // 
            this.receiptToggleButton.Location = new System.Drawing.Point(2, 9);
            this.receiptToggleButton.MyGroupBox = this.receiptGroupBox;
            this.receiptToggleButton.Name = "receiptToggleButton";
            this.receiptToggleButton.Pressed = true;
            this.receiptToggleButton.RadioGroupName = "NavigationButtons";
            this.receiptToggleButton.Size = new System.Drawing.Size(111, 28);
            this.receiptToggleButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Icons.btn_massage.png", ((System.Drawing.Image)(resources.GetObject("khFlcZwWMIi.SmallImages"))))});
            this.receiptToggleButton.TabIndex = 1;
            this.receiptToggleButton.Text = "receiptToggleButton";
            this.receiptToggleButton.Word = "TIT_";
            this.receiptToggleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.receiptToggleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // receiptGroupBox
            // 
            this.receiptGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.receiptGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.receiptGroupBox.Controls.Add(this.chkIsTaxpayer);
            this.receiptGroupBox.Controls.Add(this.srhReceiver);
            this.receiptGroupBox.Controls.Add(this.numRated);
            this.receiptGroupBox.Controls.Add(this.dtpDate);
            this.receiptGroupBox.Controls.Add(this.lblItems);
            this.receiptGroupBox.Controls.Add(this.lblDetails);
            this.receiptGroupBox.Controls.Add(this.txtReceivedBy);
            this.receiptGroupBox.Controls.Add(this.grdItems);
            this.receiptGroupBox.Controls.Add(this.grdDetails);
            this.receiptGroupBox.Controls.Add(this.numExchangeRate);
            this.receiptGroupBox.Controls.Add(this.txtNote);
            this.receiptGroupBox.Controls.Add(this.dateReceived);
            this.receiptGroupBox.Location = new System.Drawing.Point(132, 64);
            this.receiptGroupBox.Name = "receiptGroupBox";
            this.receiptGroupBox.ReplasmentLabel = "";
            this.receiptGroupBox.Size = new System.Drawing.Size(668, 484);
            this.receiptGroupBox.TabIndex = 11;
            this.receiptGroupBox.TabStop = false;
            this.receiptGroupBox.Text = "GBT_";
            this.receiptGroupBox.Word = "GBT_";
            // 
            // chkIsTaxpayer
            // 
            this.chkIsTaxpayer.AutoSize = true;
            this.chkIsTaxpayer.Checked = true;
            this.chkIsTaxpayer.CommandKey = "";
            this.chkIsTaxpayer.DefaultValue = false;
            this.chkIsTaxpayer.Location = new System.Drawing.Point(409, 104);
            this.chkIsTaxpayer.Name = "chkIsTaxpayer";
            this.chkIsTaxpayer.Size = new System.Drawing.Size(239, 23);
            this.chkIsTaxpayer.SaveInField = "IsTaxpayer";
            this.chkIsTaxpayer.TabIndex = 26;
            this.chkIsTaxpayer.Text = "IsTaxpayer";
            this.chkIsTaxpayer.Value = 1;
            this.chkIsTaxpayer.Word = "IsTaxpayer";
            this.chkIsTaxpayer.CheckedChanged += new System.EventHandler(this.UpdateOptionalGridNeeded);
            // 
            // srhReceiver
            // 
            this.srhReceiver.AlwaysSearch = false;
            this.srhReceiver.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.srhReceiver.AutoSave = true;
            this.srhReceiver.AutoSetButtonLeft = true;
            this.srhReceiver.ClearOnNew = true;
            this.srhReceiver.DefaultKey = "";
            this.srhReceiver.IsNeeded = true;
            this.srhReceiver.Location = new System.Drawing.Point(17, 108);
            this.srhReceiver.Name = "srhReceiver";
            this.srhReceiver.OrderByColumn = "";
            this.srhReceiver.RelatedLabel = null;
            this.srhReceiver.ReturnFields = "Name";
            this.srhReceiver.SaveInField = "Account";
            this.srhReceiver.SearchFor = SearchControlType.Receivers;
            this.srhReceiver.SearchIDField = "ID";
            this.srhReceiver.SearchinFields = "Name";
            this.srhReceiver.SearchSource = "Receivers";
            this.srhReceiver.Size = new System.Drawing.Size(361, 21);
            this.srhReceiver.TabIndex = 2;
            this.srhReceiver.MyLeft = 214;
            this.srhReceiver.Value = "";
            this.srhReceiver.Word = "Receiver";
            // 
            // numRated
            // 
            this.numRated.AllowPart = true;
            this.numRated.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numRated.AutoNumber = false;
            this.numRated.CaptionLenght = 18;
            this.numRated.CaptionWidth = 125;
            this.numRated.ClearOnNew = false;
            this.numRated.Formatetype = IFormatetype.Custom;
            this.numRated.IsNeeded = false;
            this.numRated.IsUnique = false;
            this.numRated.Location = new System.Drawing.Point(342, 72);
            this.numRated.MyLeft = 300;
            this.numRated.MaximumSize = new System.Drawing.Size(306, 21);
            this.numRated.MinimumSize = new System.Drawing.Size(100, 21);
            this.numRated.Name = "numRated";
            this.numRated.Number = 0;
            this.numRated.NumberCustomFormat = "";
            this.numRated.PassChar = '\0';
            this.numRated.RelatedLabel = null;
            this.numRated.ReserveWord = "";
            this.numRated.SaveInField = "Rated";
            this.numRated.Size = new System.Drawing.Size(306, 21);
            this.numRated.TabIndex = 5;
            this.numRated.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numRated.Value = "";
            this.numRated.Word = "Rated_Bond";
            // 
            // dtpDate
            // 
            this.dtpDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dtpDate.Format = Elegant.Ui.DateTimePickerFormat.ShortDateTime;
            this.dtpDate.Location = new System.Drawing.Point(500, 47);
            this.dtpDate.Name = "dtpDate";
            this.dtpDate.Size = new System.Drawing.Size(149, 21);
            this.dtpDate.TabIndex = 25;
            this.dtpDate.MyLeft = 130;
            // 
            // lblItems
            // 
            this.lblItems.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblItems.Location = new System.Drawing.Point(17, 309);
            this.lblItems.Name = "lblItems";
            this.lblItems.Size = new System.Drawing.Size(631, 19);
            this.lblItems.TabIndex = 24;
            this.lblItems.Text = "TXT_Items";
            this.lblItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblItems.Word = "TXT_Items";
            // 
            // lblDetails
            // 
            this.lblDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDetails.Location = new System.Drawing.Point(16, 138);
            this.lblDetails.Name = "lblDetails";
            this.lblDetails.Size = new System.Drawing.Size(633, 20);
            this.lblDetails.TabIndex = 23;
            this.lblDetails.Text = "TIT_details";
            this.lblDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblDetails.Word = "TIT_details";
            // 
            // txtReceivedBy
            // 
            this.txtReceivedBy.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceivedBy.CaptionLenght = 18;
            this.txtReceivedBy.CaptionWidth = 125;
            this.txtReceivedBy.IsNeeded = false;
            this.txtReceivedBy.IsUnique = false;
            this.txtReceivedBy.Location = new System.Drawing.Point(17, 22);
            this.txtReceivedBy.MyLeft = 190;
            this.txtReceivedBy.MaximumSize = new System.Drawing.Size(314, 21);
            this.txtReceivedBy.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtReceivedBy.Name = "txtReceivedBy";
            this.txtReceivedBy.PassChar = '\0';
            this.txtReceivedBy.RelatedLabel = null;
            this.txtReceivedBy.SaveInField = "ReceivedBy";
            this.txtReceivedBy.Size = new System.Drawing.Size(314, 21);
            this.txtReceivedBy.TabIndex = 0;
            this.txtReceivedBy.Value = "";
            this.txtReceivedBy.Word = "ReceivedBy";
            // 
            // grdItems
            // 
            this.grdItems.AllowAddRows = true;
            this.grdItems.AllowDeleteRow = true;
            this.grdItems.AllowPasteData = true;
            this.grdItems.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdItems.AutoFillColumnSize = false;
            this.grdItems.AutoLoadFormData = true;
            this.grdItems.AutoRecalc = true;
            this.grdItems.AutoSaveWithForm = true;
            this.grdItems.CurrentID = "";
            this.grdItems.DefaultCol.CellStyle = this.grdItemsCellStyle;
            this.grdItems.DefaultCol.ColHdrStyle = this.grdItemsColHdrStyle;
            this.grdItems.EntersColumns = new string[0];
            this.grdItems.FieldsToFill = "";
            this.grdItems.FieldToReturn = "";
            this.grdItems.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.grdItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdItems.Header.Height = 20;
            this.grdItems.IDField = "ID";
            this.grdItems.IsNeeded = true;
            this.grdItems.KeyField = "";
            this.grdItems.LoadFromSource = "";
            this.grdItems.Location = new System.Drawing.Point(16, 333);
            this.grdItems.MainField = "Number";
            this.grdItems.Name = "grdItems";
            this.grdItems.OrderByColumn = "";
            this.grdItems.PercentCol = false;
            this.grdItems.RecalcCol1 = false;
            this.grdItems.ReCalcMyForm = false;
            this.grdItems.RowHieght = 16;
            this.grdItems.RowsCount = 0;
            this.grdItems.RowTextCol.CellStyle = this.grdItemsRowTextColCellStyle;
            this.grdItems.SaveInTable = "ReceiptItems";
            this.grdItems.SortByClick = false;
            this.grdItems.Size = new System.Drawing.Size(633, 300);
            this.grdItems.SumCol = true;
            this.grdItems.TabIndex = 7;
            this.grdItems.UseDefaultColumnstyle = null;
            this.grdItems.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdItems.UseProgramStyle = true;
            this.grdItems.UseUltraColors = true;
            this.grdItems.Word = "TXT_Items";
            // 
            // grdDetails
            // 
            this.grdDetails.AllowAddRows = true;
            this.grdDetails.AllowDeleteRow = true;
            this.grdDetails.AllowPasteData = true;
            this.grdDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grdDetails.AutoFillColumnSize = false;
            this.grdDetails.AutoLoadFormData = true;
            this.grdDetails.AutoRecalc = true;
            this.grdDetails.AutoSaveWithForm = true;
            this.grdDetails.CurrentID = "";
            this.grdDetails.DefaultCol.CellStyle = this.gridCellStyle;
            this.grdDetails.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.grdDetails.EntersColumns = new string[0];
            this.grdDetails.FieldsToFill = "";
            this.grdDetails.FieldToReturn = "";
            this.grdDetails.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.grdDetails.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdDetails.Header.Height = 20;
            this.grdDetails.IDField = "ID";
            this.grdDetails.IsNeeded = true;
            this.grdDetails.KeyField = "";
            this.grdDetails.LoadFromSource = "";
            this.grdDetails.Location = new System.Drawing.Point(15, 164);
            this.grdDetails.MainField = "Number";
            this.grdDetails.Name = "grdDetails";
            this.grdDetails.OrderByColumn = "";
            this.grdDetails.PercentCol = false;
            this.grdDetails.RecalcCol1 = false;
            this.grdDetails.ReCalcMyForm = false;
            this.grdDetails.RowHieght = 16;
            this.grdDetails.RowsCount = 0;
            this.grdDetails.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.grdDetails.SaveInTable = "ReceiptItems";
            this.grdDetails.SortByClick = false;
            this.grdDetails.Size = new System.Drawing.Size(633, 137);
            this.grdDetails.SumCol = true;
            this.grdDetails.TabIndex = 6;
            this.grdDetails.UseDefaultColumnstyle = null;
            this.grdDetails.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdDetails.UseProgramStyle = true;
            this.grdDetails.UseUltraColors = true;
            this.grdDetails.Word = "TXT_details";
            // 
            // numExchangeRate
            // 
            this.numExchangeRate.AllowPart = false;
            this.numExchangeRate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numExchangeRate.AutoNumber = false;
            this.numExchangeRate.CaptionLenght = 18;
            this.numExchangeRate.CaptionWidth = 125;
            this.numExchangeRate.ClearOnNew = false;
            this.numExchangeRate.Formatetype = IFormatetype.Custom;
            this.numExchangeRate.IsNeeded = true;
            this.numExchangeRate.IsUnique = false;
            this.numExchangeRate.Location = new System.Drawing.Point(342, 47);
            this.numExchangeRate.MyLeft = 36;
            this.numExchangeRate.MaximumSize = new System.Drawing.Size(153, 21);
            this.numExchangeRate.MinimumSize = new System.Drawing.Size(100, 21);
            this.numExchangeRate.Name = "numExchangeRate";
            this.numExchangeRate.Number = 0;
            this.numExchangeRate.NumberCustomFormat = "Currency";
            this.numExchangeRate.PassChar = '\0';
            this.numExchangeRate.RelatedLabel = null;
            this.numExchangeRate.ReserveWord = "";
            this.numExchangeRate.SaveInField = "ExchangeRate";
            this.numExchangeRate.Size = new System.Drawing.Size(153, 21);
            this.numExchangeRate.TabIndex = 4;
            this.numExchangeRate.Text = "Currency";
            this.numExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numExchangeRate.Value = "Currency";
            this.numExchangeRate.Word = "exchange_rate";
            this.numExchangeRate.ValueChanged += new System.EventHandler(this.OnNoAction);
            // 
            // txtNote
            // 
            this.txtNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote.CaptionLenght = 18;
            this.txtNote.CaptionWidth = 125;
            this.txtNote.IsNeeded = false;
            this.txtNote.IsUnique = false;
            this.txtNote.Location = new System.Drawing.Point(17, 55);
            this.txtNote.MyLeft = 197;
            this.txtNote.MaximumSize = new System.Drawing.Size(314, 42);
            this.txtNote.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtNote.Multiline = true;
            this.txtNote.Name = "txtNote";
            this.txtNote.PassChar = '\0';
            this.txtNote.RelatedLabel = null;
            this.txtNote.SaveInField = "Note";
            this.txtNote.Size = new System.Drawing.Size(314, 42);
            this.txtNote.TabIndex = 1;
            this.txtNote.Value = "";
            this.txtNote.Word = "Note";
            // 
            // dateReceived
            // 
            this.dateReceived.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.dateReceived.ClearOnNew = false;
            this.dateReceived.DateValue = 40635D;
            this.dateReceived.DefaultDate = new System.DateTime(2011, 12, 28, 17, 14, 8, 551);
            this.dateReceived.Format = Elegant.Ui.DateTimePickerFormat.ShortDateTime;
            this.dateReceived.Location = new System.Drawing.Point(342, 22);
            this.dateReceived.MyLeft = 177;
            this.dateReceived.Name = "dateReceived";
            this.dateReceived.ReadOnly = false;
            this.dateReceived.SaveInField = "Date";
            this.dateReceived.SaveLoadTime = false;
            this.dateReceived.Size = new System.Drawing.Size(307, 21);
            this.dateReceived.TabIndex = 3;
            this.dateReceived.UseDefaultDate = false;
            this.dateReceived.Value = new System.DateTime(2011, 4, 4, 19, 3, 10, 853);
            this.dateReceived.Word = "date_received";
            // 
            // separator2
            // 
            this.separator2.Location = new System.Drawing.Point(2, 39);
            this.separator2.Name = "separator2";
            this.separator2.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator2.Size = new System.Drawing.Size(111, 5);
            this.separator2.TabIndex = 2;
            // 
            // designToggleButton
            // 
            this.designToggleButton.Location = new System.Drawing.Point(2, 46);
            this.designToggleButton.MyGroupBox = this.designGroupBox;
            this.designToggleButton.Name = "designToggleButton";
            this.designToggleButton.RadioGroupName = "NavigationButtons";
            this.designToggleButton.Size = new System.Drawing.Size(111, 28);
            this.designToggleButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Icons.app_send_mails.png", ((System.Drawing.Image)(resources.GetObject("levlchx30se.SmallImages"))))});
            this.designToggleButton.TabIndex = 3;
            this.designToggleButton.Text = "designToggleButton";
            this.designToggleButton.Word = "TIT_design";
            this.designToggleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.designToggleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // designGroupBox
            // 
            this.designGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.designGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.designGroupBox.Controls.Add(this.splitContainer);
            this.designGroupBox.Location = new System.Drawing.Point(132, 64);
            this.designGroupBox.Name = "designGroupBox";
            this.designGroupBox.ReplasmentLabel = "";
            this.designGroupBox.Size = new System.Drawing.Size(668, 484);
            this.designGroupBox.TabIndex = 12;
            this.designGroupBox.TabStop = false;
            this.designGroupBox.Text = "TIT_design";
            this.designGroupBox.Visible = false;
            this.designGroupBox.Word = "TIT_design";
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 16);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.grdJournalDetails);
            this.splitContainer.Panel1.Controls.Add(this.pnlJournalTotal);
            this.splitContainer.Panel1.Controls.Add(this.lblJournalDetails);
            this.splitContainer.Panel1Word = "";
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.grdJournalItems);
            this.splitContainer.Panel2.Controls.Add(this.pnlItemsTotal);
            this.splitContainer.Panel2.Controls.Add(this.lblJournalItems);
            this.splitContainer.Panel2Word = "";
            this.splitContainer.Size = new System.Drawing.Size(662, 465);
            this.splitContainer.SplitterPosition = 232;
            this.splitContainer.TabIndex = 29;
            // 
            // grdJournalDetails
            // 
            this.grdJournalDetails.AllowAddRows = true;
            this.grdJournalDetails.AllowDeleteRow = true;
            this.grdJournalDetails.AllowPasteData = true;
            this.grdJournalDetails.AutoFillColumnSize = false;
            this.grdJournalDetails.AutoLoadFormData = true;
            this.grdJournalDetails.AutoRecalc = true;
            this.grdJournalDetails.AutoSaveWithForm = true;
            this.grdJournalDetails.CurrentID = "";
            this.grdJournalDetails.DefaultCol.CellStyle = this.gridCellStyle;
            this.grdJournalDetails.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.grdJournalDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdJournalDetails.EntersColumns = new string[0];
            this.grdJournalDetails.FieldsToFill = "";
            this.grdJournalDetails.FieldToReturn = "";
            this.grdJournalDetails.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.grdJournalDetails.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdJournalDetails.Header.Height = 20;
            this.grdJournalDetails.IDField = "ID";
            this.grdJournalDetails.IsNeeded = false;
            this.grdJournalDetails.KeyField = "";
            this.grdJournalDetails.LoadFromSource = "";
            this.grdJournalDetails.Location = new System.Drawing.Point(0, 13);
            this.grdJournalDetails.MainField = "Number";
            this.grdJournalDetails.Name = "grdJournalDetails";
            this.grdJournalDetails.OrderByColumn = "";
            this.grdJournalDetails.PercentCol = false;
            this.grdJournalDetails.RecalcCol1 = false;
            this.grdJournalDetails.ReCalcMyForm = false;
            this.grdJournalDetails.RowHieght = 16;
            this.grdJournalDetails.RowsCount = 0;
            this.grdJournalDetails.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.grdJournalDetails.SaveInTable = "SJournal";
            this.grdJournalDetails.SortByClick = false;
            this.grdJournalDetails.Size = new System.Drawing.Size(662, 196);
            this.grdJournalDetails.SumCol = true;
            this.grdJournalDetails.TabIndex = 0;
            this.grdJournalDetails.UseDefaultColumnstyle = null;
            this.grdJournalDetails.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdJournalDetails.UseProgramStyle = true;
            this.grdJournalDetails.UseUltraColors = true;
            this.grdJournalDetails.Word = "TXT_details";
            // 
            // pnlJournalTotal
            // 
            this.pnlJournalTotal.Controls.Add(this.nvJournalTotal);
            this.pnlJournalTotal.Controls.Add(this.lblJournalTotal);
            this.pnlJournalTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlJournalTotal.Location = new System.Drawing.Point(0, 209);
            this.pnlJournalTotal.Name = "pnlJournalTotal";
            this.pnlJournalTotal.Size = new System.Drawing.Size(662, 23);
            this.pnlJournalTotal.TabIndex = 0;
            this.pnlJournalTotal.Text = "Panel1";
            // 
            // nvJournalTotal
            // 
            this.nvJournalTotal.AllowPart = true;
            this.nvJournalTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nvJournalTotal.Formatetype = IFormatetype.Custom;
            this.nvJournalTotal.Location = new System.Drawing.Point(106, 3);
            this.nvJournalTotal.MyControl1 = this.grdJournalDetails;
            this.nvJournalTotal.MyControl2 = null;
            this.nvJournalTotal.MyField = "Value";
            this.nvJournalTotal.Name = "nvJournalTotal";
            this.nvJournalTotal.Number = 0;
            this.nvJournalTotal.NumberCustomFormat = "";
            this.nvJournalTotal.RatedControl = null;
            this.nvJournalTotal.ReadOnly = true;
            this.nvJournalTotal.RelatedLabel = null;
            this.nvJournalTotal.ReserveWord = "";
            this.nvJournalTotal.Size = new System.Drawing.Size(127, 21);
            this.nvJournalTotal.TabIndex = 26;
            this.nvJournalTotal.Text = "TXT_Total";
            this.nvJournalTotal.MyLeft = 121;
            // 
            // lblJournalTotal
            // 
            this.lblJournalTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblJournalTotal.Location = new System.Drawing.Point(7, 3);
            this.lblJournalTotal.Name = "lblJournalTotal";
            this.lblJournalTotal.Size = new System.Drawing.Size(98, 21);
            this.lblJournalTotal.TabIndex = 27;
            this.lblJournalTotal.Text = "TXT_Total";
            this.lblJournalTotal.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblJournalTotal.Word = "TXT_Total";
            // 
            // lblJournalDetails
            // 
            this.lblJournalDetails.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblJournalDetails.Location = new System.Drawing.Point(0, 0);
            this.lblJournalDetails.Name = "lblJournalDetails";
            this.lblJournalDetails.Size = new System.Drawing.Size(662, 13);
            this.lblJournalDetails.TabIndex = 25;
            this.lblJournalDetails.Text = "TXT_details";
            this.lblJournalDetails.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJournalDetails.Word = "TXT_details";
            // 
            // grdJournalItems
            // 
            this.grdJournalItems.AllowAddRows = true;
            this.grdJournalItems.AllowDeleteRow = true;
            this.grdJournalItems.AllowPasteData = true;
            this.grdJournalItems.AutoFillColumnSize = false;
            this.grdJournalItems.AutoLoadFormData = true;
            this.grdJournalItems.AutoRecalc = true;
            this.grdJournalItems.AutoSaveWithForm = true;
            this.grdJournalItems.CurrentID = "";
            this.grdJournalItems.DefaultCol.CellStyle = this.gridCellStyle;
            this.grdJournalItems.DefaultCol.ColHdrStyle = this.gridColHdrStyle;
            this.grdJournalItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdJournalItems.EntersColumns = new string[0];
            this.grdJournalItems.FieldsToFill = "";
            this.grdJournalItems.FieldToReturn = "";
            this.grdJournalItems.Font = new System.Drawing.Font("Segoe UI", 8.5F);
            this.grdJournalItems.ForeColor = System.Drawing.SystemColors.WindowText;
            this.grdJournalItems.Header.Height = 20;
            this.grdJournalItems.IDField = "ID";
            this.grdJournalItems.IsNeeded = false;
            this.grdJournalItems.KeyField = "";
            this.grdJournalItems.LoadFromSource = "";
            this.grdJournalItems.Location = new System.Drawing.Point(0, 13);
            this.grdJournalItems.MainField = "Number";
            this.grdJournalItems.Name = "grdJournalItems";
            this.grdJournalItems.OrderByColumn = "";
            this.grdJournalItems.PercentCol = false;
            this.grdJournalItems.RecalcCol1 = false;
            this.grdJournalItems.ReCalcMyForm = false;
            this.grdJournalItems.RowHieght = 16;
            this.grdJournalItems.RowsCount = 0;
            this.grdJournalItems.RowTextCol.CellStyle = this.gridRowTextColCellStyle;
            this.grdJournalItems.SaveInTable = "SJournal";
            this.grdJournalItems.SortByClick = false;
            this.grdJournalItems.Size = new System.Drawing.Size(662, 187);
            this.grdJournalItems.SumCol = true;
            this.grdJournalItems.TabIndex = 0;
            this.grdJournalItems.UseDefaultColumnstyle = null;
            this.grdJournalItems.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.grdJournalItems.UseProgramStyle = true;
            this.grdJournalItems.UseUltraColors = true;
            this.grdJournalItems.Word = "TXT_details";
            // 
            // pnlItemsTotal
            // 
            this.pnlItemsTotal.Controls.Add(this.srhStore);
            this.pnlItemsTotal.Controls.Add(this.nvItemsCount);
            this.pnlItemsTotal.Controls.Add(this.lblItemsCount);
            this.pnlItemsTotal.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlItemsTotal.Location = new System.Drawing.Point(0, 200);
            this.pnlItemsTotal.Name = "pnlItemsTotal";
            this.pnlItemsTotal.Size = new System.Drawing.Size(662, 29);
            this.pnlItemsTotal.TabIndex = 27;
            this.pnlItemsTotal.Text = "Panel1";
            // 
            // srhStore
            // 
            this.srhStore.AlwaysSearch = false;
            this.srhStore.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.srhStore.AutoSave = true;
            this.srhStore.AutoSetButtonLeft = true;
            this.srhStore.ClearOnNew = false;
            this.srhStore.DefaultKey = "";
            this.srhStore.IsNeeded = true;
            this.srhStore.Location = new System.Drawing.Point(365, 5);
            this.srhStore.Name = "srhStore";
            this.srhStore.OrderByColumn = "";
            this.srhStore.RelatedLabel = null;
            this.srhStore.ReturnFields = "Name";
            this.srhStore.SaveInField = "Account";
            this.srhStore.SearchFor = SearchControlType.Stors;
            this.srhStore.SearchIDField = "ID";
            this.srhStore.SearchinFields = "Name";
            this.srhStore.SearchSource = "Stors";
            this.srhStore.Size = new System.Drawing.Size(230, 21);
            this.srhStore.TabIndex = 28;
            this.srhStore.MyLeft = 155;
            this.srhStore.Value = "";
            this.srhStore.Word = "Stor";
            // 
            // nvItemsCount
            // 
            this.nvItemsCount.AllowPart = true;
            this.nvItemsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.nvItemsCount.Formatetype = IFormatetype.Custom;
            this.nvItemsCount.Location = new System.Drawing.Point(106, 5);
            this.nvItemsCount.MyControl1 = this.grdJournalItems;
            this.nvItemsCount.MyControl2 = null;
            this.nvItemsCount.MyField = "ItemsCount";
            this.nvItemsCount.Name = "nvItemsCount";
            this.nvItemsCount.Number = 0;
            this.nvItemsCount.NumberCustomFormat = "";
            this.nvItemsCount.RatedControl = null;
            this.nvItemsCount.ReadOnly = true;
            this.nvItemsCount.RelatedLabel = null;
            this.nvItemsCount.ReserveWord = "";
            this.nvItemsCount.Size = new System.Drawing.Size(127, 21);
            this.nvItemsCount.TabIndex = 26;
            this.nvItemsCount.Text = "TXT_Total";
            this.nvItemsCount.MyLeft = 121;
            // 
            // lblItemsCount
            // 
            this.lblItemsCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblItemsCount.Location = new System.Drawing.Point(7, 5);
            this.lblItemsCount.Name = "lblItemsCount";
            this.lblItemsCount.Size = new System.Drawing.Size(98, 21);
            this.lblItemsCount.TabIndex = 27;
            this.lblItemsCount.Text = "TXT_Total";
            this.lblItemsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItemsCount.Word = "TXT_Total";
            // 
            // lblJournalItems
            // 
            this.lblJournalItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblJournalItems.Location = new System.Drawing.Point(0, 0);
            this.lblJournalItems.Name = "lblJournalItems";
            this.lblJournalItems.Size = new System.Drawing.Size(662, 13);
            this.lblJournalItems.TabIndex = 26;
            this.lblJournalItems.Text = "TIT_Items";
            this.lblJournalItems.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblJournalItems.Word = "TIT_Items";
            // 
            // separator3
            // 
            this.separator3.Location = new System.Drawing.Point(2, 76);
            this.separator3.Name = "separator3";
            this.separator3.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator3.Size = new System.Drawing.Size(111, 5);
            this.separator3.TabIndex = 4;
            // 
            // optionalToggleButton
            // 
            this.optionalToggleButton.Location = new System.Drawing.Point(2, 83);
            this.optionalToggleButton.MyGroupBox = this.optionalGroupBox;
            this.optionalToggleButton.Name = "optionalToggleButton";
            this.optionalToggleButton.RadioGroupName = "NavigationButtons";
            this.optionalToggleButton.Size = new System.Drawing.Size(111, 28);
            this.optionalToggleButton.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Icons.app_add_files.png", ((System.Drawing.Image)(resources.GetObject("UcblcSHgRR1.SmallImages"))))});
            this.optionalToggleButton.TabIndex = 5;
            this.optionalToggleButton.Text = "optionalToggleButton";
            this.optionalToggleButton.Word = "TXT_optional";
            this.optionalToggleButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.optionalToggleButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // optionalGroupBox
            // 
            this.optionalGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.optionalGroupBox.BackColor = System.Drawing.Color.Transparent;
            this.optionalGroupBox.Controls.Add(this.dateTransaction);
            this.optionalGroupBox.Controls.Add(this.SrhAccount);
            this.optionalGroupBox.Controls.Add(this.chkAttachRecords);
            this.optionalGroupBox.Controls.Add(this.chkShowSecondCurrency);
            this.optionalGroupBox.Controls.Add(this.numTaxValue);
            this.optionalGroupBox.Controls.Add(this.txtNote2);
            this.optionalGroupBox.Location = new System.Drawing.Point(132, 64);
            this.optionalGroupBox.Name = "optionalGroupBox";
            this.optionalGroupBox.ReplasmentLabel = "";
            this.optionalGroupBox.Size = new System.Drawing.Size(668, 484);
            this.optionalGroupBox.TabIndex = 13;
            this.optionalGroupBox.TabStop = false;
            this.optionalGroupBox.Text = "GBT_optional";
            this.optionalGroupBox.Visible = false;
            this.optionalGroupBox.Word = "GBT_optional";
            // 
            // dateTransaction
            // 
            this.dateTransaction.AllowNull = true;
            this.dateTransaction.ClearOnNew = false;
            this.dateTransaction.DateValue = 41192D;
            this.dateTransaction.DefaultDate = new System.DateTime(2012, 10, 14, 11, 26, 55, 734);
            this.dateTransaction.Format = Elegant.Ui.DateTimePickerFormat.ShortDateTime;
            this.dateTransaction.Location = new System.Drawing.Point(17, 22);
            this.dateTransaction.MyLeft = 117;
            this.dateTransaction.Name = "dateTransaction";
            this.dateTransaction.ReadOnly = false;
            this.dateTransaction.SaveInField = "Transacdate";
            this.dateTransaction.SaveLoadTime = false;
            this.dateTransaction.Size = new System.Drawing.Size(247, 21);
            this.dateTransaction.TabIndex = 5;
            this.dateTransaction.Word = "transac_date";
            this.dateTransaction.UseDefaultDate = false;
            this.dateTransaction.Value = new System.DateTime(2012, 10, 12, 0, 0, 0, 0);
            // 
            // SrhAccount
            // 
            this.SrhAccount.AlwaysSearch = false;
            this.SrhAccount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.SrhAccount.AutoSave = true;
            this.SrhAccount.AutoSetButtonLeft = true;
            this.SrhAccount.ClearOnNew = false;
            this.SrhAccount.DefaultKey = "";
            this.SrhAccount.IsNeeded = true;
            this.SrhAccount.Location = new System.Drawing.Point(17, 55);
            this.SrhAccount.Name = "SrhAccount";
            this.SrhAccount.OrderByColumn = "";
            this.SrhAccount.RelatedLabel = null;
            this.SrhAccount.ReturnFields = "AccName";
            this.SrhAccount.SaveInField = "Account";
            this.SrhAccount.SearchFor = SearchControlType.Accounts;
            this.SrhAccount.SearchIDField = "ID";
            this.SrhAccount.SearchinFields = "AccName";
            this.SrhAccount.SearchSource = "Accounts";
            this.SrhAccount.Size = new System.Drawing.Size(397, 21);
            this.SrhAccount.TabIndex = 4;
            this.SrhAccount.MyLeft = 280;
            this.SrhAccount.Value = "";
            this.SrhAccount.Word = "TXT_Account";
            // 
            // chkAttachRecords
            // 
            this.chkAttachRecords.CommandKey = "";
            this.chkAttachRecords.DefaultValue = false;
            this.chkAttachRecords.Location = new System.Drawing.Point(17, 129);
            this.chkAttachRecords.Name = "chkAttachRecords";
            this.chkAttachRecords.SaveInField = "AttachRecords";
            this.chkAttachRecords.Size = new System.Drawing.Size(361, 23);
            this.chkAttachRecords.TabIndex = 2;
            this.chkAttachRecords.Text = "AttachRecords";
            this.chkAttachRecords.Value = 0;
            this.chkAttachRecords.Word = "AttachRecords";
            // 
            // chkShowSecondCurrency
            // 
            this.chkShowSecondCurrency.CommandKey = "";
            this.chkShowSecondCurrency.DefaultValue = false;
            this.chkShowSecondCurrency.Location = new System.Drawing.Point(17, 91);
            this.chkShowSecondCurrency.Name = "chkShowSecondCurrency";
            this.chkShowSecondCurrency.SaveInField = "ShowSecondCurrency";
            this.chkShowSecondCurrency.Size = new System.Drawing.Size(361, 23);
            this.chkShowSecondCurrency.TabIndex = 1;
            this.chkShowSecondCurrency.Text = "ShowSecondCurrency";
            this.chkShowSecondCurrency.Value = 0;
            this.chkShowSecondCurrency.Word = "ShowSecondCurrency";
            // 
            // numTaxValue
            // 
            this.numTaxValue.AllowPart = true;
            this.numTaxValue.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.numTaxValue.AutoNumber = false;
            this.numTaxValue.CaptionLenght = 18;
            this.numTaxValue.CaptionWidth = 125;
            this.numTaxValue.ClearOnNew = false;
            this.numTaxValue.Formatetype = IFormatetype.Custom;
            this.numTaxValue.IsNeeded = false;
            this.numTaxValue.IsUnique = false;
            this.numTaxValue.Location = new System.Drawing.Point(17, 203);
            this.numTaxValue.MinimumSize = new System.Drawing.Size(100, 21);
            this.numTaxValue.Name = "numTaxValue";
            this.numTaxValue.Number = 0;
            this.numTaxValue.NumberCustomFormat = "Currency";
            this.numTaxValue.PassChar = '\0';
            this.numTaxValue.RelatedLabel = null;
            this.numTaxValue.ReserveWord = "";
            this.numTaxValue.SaveInField = "TaxValue";
            this.numTaxValue.Size = new System.Drawing.Size(461, 21);
            this.numTaxValue.TabIndex = 0;
            this.numTaxValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numTaxValue.Value = "";
            this.numTaxValue.Word = "TaxValue";
            // 
            // txtNote2
            // 
            this.txtNote2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtNote2.CaptionLenght = 18;
            this.txtNote2.CaptionWidth = 125;
            this.txtNote2.IsNeeded = false;
            this.txtNote2.IsUnique = false;
            this.txtNote2.Location = new System.Drawing.Point(17, 167);
            this.txtNote2.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtNote2.Name = "txtNote2";
            this.txtNote2.PassChar = '\0';
            this.txtNote2.RelatedLabel = null;
            this.txtNote2.SaveInField = "Note2";
            this.txtNote2.Size = new System.Drawing.Size(461, 21);
            this.txtNote2.TabIndex = 3;
            this.txtNote2.MyLeft = 241;
            this.txtNote2.Value = "";
            this.txtNote2.Word = "Note2";
            // 
            // separator4
            // 
            this.separator4.Location = new System.Drawing.Point(2, 113);
            this.separator4.Name = "separator4";
            this.separator4.Orientation = Elegant.Ui.SeparatorOrientation.Horizontal;
            this.separator4.Size = new System.Drawing.Size(111, 5);
            this.separator4.TabIndex = 6;
            // 
            // srhForms
            // 
            this.srhForms.AlwaysSearch = false;
            this.srhForms.AutoSave = true;
            this.srhForms.AutoSetButtonLeft = true;
            this.srhForms.ClearOnNew = false;
            this.srhForms.DefaultKey = "";
            this.srhForms.IsNeeded = false;
            this.srhForms.Location = new System.Drawing.Point(541, 9);
            this.srhForms.Name = "srhForms";
            this.srhForms.OrderByColumn = "";
            this.srhForms.RelatedLabel = null;
            this.srhForms.ReturnFields = "RecID,DBName";
            this.srhForms.SaveInField = "Number";
            this.srhForms.SearchFor = SearchControlType.Others;
            this.srhForms.SearchIDField = "ID";
            this.srhForms.SearchinFields = "RecID,DBName";
            this.srhForms.SearchSource = "Forms";
            this.srhForms.Size = new System.Drawing.Size(226, 21);
            this.srhForms.TabIndex = 29;
            this.srhForms.MyLeft = 109;
            this.srhForms.Value = "";
            this.srhForms.Visible = false;
            this.srhForms.Word = "";
            // 
            // txtReceiptType
            // 
            this.txtReceiptType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtReceiptType.CaptionLenght = 18;
            this.txtReceiptType.CaptionWidth = 125;
            this.txtReceiptType.IsNeeded = true;
            this.txtReceiptType.IsUnique = false;
            this.txtReceiptType.Location = new System.Drawing.Point(15, 40);
            this.txtReceiptType.MyLeft = 264;
            this.txtReceiptType.MaximumSize = new System.Drawing.Size(381, 21);
            this.txtReceiptType.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtReceiptType.Name = "txtReceiptType";
            this.txtReceiptType.PassChar = '\0';
            this.txtReceiptType.RelatedLabel = null;
            this.txtReceiptType.SaveInField = "ReceiptType";
            this.txtReceiptType.Size = new System.Drawing.Size(381, 21);
            this.txtReceiptType.TabIndex = 0;
            this.txtReceiptType.Value = "";
            this.txtReceiptType.Word = "ReceiptType";
            // 
            // txtAccountantReceived
            // 
            this.txtAccountantReceived.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAccountantReceived.CaptionLenght = 18;
            this.txtAccountantReceived.CaptionWidth = 125;
            this.txtAccountantReceived.IsNeeded = true;
            this.txtAccountantReceived.IsUnique = false;
            this.txtAccountantReceived.Location = new System.Drawing.Point(418, 40);
            this.txtAccountantReceived.MyLeft = 264;
            this.txtAccountantReceived.MaximumSize = new System.Drawing.Size(381, 21);
            this.txtAccountantReceived.MinimumSize = new System.Drawing.Size(100, 21);
            this.txtAccountantReceived.Name = "txtAccountantReceived";
            this.txtAccountantReceived.PassChar = '\0';
            this.txtAccountantReceived.RelatedLabel = null;
            this.txtAccountantReceived.SaveInField = "AccountantRec";
            this.txtAccountantReceived.Size = new System.Drawing.Size(381, 21);
            this.txtAccountantReceived.TabIndex = 1;
            this.txtAccountantReceived.Value = "";
            this.txtAccountantReceived.Word = "AccountantReceived";
            // 
            // numReceiptNumber
            // 
            this.numReceiptNumber.AllowPart = true;
            this.numReceiptNumber.AutoNumber = true;
            this.numReceiptNumber.CaptionLenght = 18;
            this.numReceiptNumber.CaptionWidth = 125;
            this.numReceiptNumber.ClearOnNew = false;
            this.numReceiptNumber.Formatetype = IFormatetype.Custom;
            this.numReceiptNumber.IsNeeded = false;
            this.numReceiptNumber.IsUnique = false;
            this.numReceiptNumber.Location = new System.Drawing.Point(15, 9);
            this.numReceiptNumber.MyLeft = 147;
            this.numReceiptNumber.MaximumSize = new System.Drawing.Size(264, 21);
            this.numReceiptNumber.MinimumSize = new System.Drawing.Size(100, 21);
            this.numReceiptNumber.Name = "numReceiptNumber";
            this.numReceiptNumber.Number = 0;
            this.numReceiptNumber.NumberCustomFormat = "";
            this.numReceiptNumber.PassChar = '\0';
            this.numReceiptNumber.RelatedLabel = null;
            this.numReceiptNumber.ReserveWord = "";
            this.numReceiptNumber.SaveInField = "Number";
            this.numReceiptNumber.Size = new System.Drawing.Size(264, 21);
            this.numReceiptNumber.TabIndex = 30;
            this.numReceiptNumber.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numReceiptNumber.Value = "";
            this.numReceiptNumber.Word = "Receipt_Number";
            // 
            // Receipt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Card_SecurityType = CardSecurityType.Card;
            this.ClientSize = new System.Drawing.Size(812, 593);
            this.MyDataSource = "SInvoice";
            this.MySecurityType = SecurityType.ByLevel;
            this.Name = "Receipt";
            this.Text = "Attendance";
            this.Word = "Attendance";
            this.DataInsert += new System.EventHandler(this.OnNoAction);
            this.RecordShown += new System.EventHandler(this.OnNoAction);
            this.DataInsertSuccessfuly += new System.EventHandler(this.OpenGuideWithNumber);
            this.DataDelete += new System.EventHandler(this.OnNoAction);
            this.DataDeleted += new System.EventHandler(this.ShowGuide);
            this.DataUpdatedSuccessfuly += new System.EventHandler(this.OpenGuideWithNumberAgain);
            this.DataRecordNew += new System.ComponentModel.CancelEventHandler(this.SetDefaultReceiver);
            this.FormLoaded += new System.EventHandler(this.ConfigurePrintButton);
            this.DataUpdate += new System.EventHandler(this.OnNoAction);
            this.Controls.SetChildIndex(this.obdavoPanel1, 0);
            this.obdavoPanel1.ResumeLayout(false);
            this.obdavoPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.navigationBar.ResumeLayout(false);
            this.navigationBar.PerformLayout();
            this.receiptGroupBox.ResumeLayout(false);
            this.receiptGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdDetails)).EndInit();
            this.designGroupBox.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdJournalDetails)).EndInit();
            this.pnlJournalTotal.ResumeLayout(false);
            this.pnlJournalTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdJournalItems)).EndInit();
            this.pnlItemsTotal.ResumeLayout(false);
            this.pnlItemsTotal.PerformLayout();
            this.optionalGroupBox.ResumeLayout(false);
            this.optionalGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
