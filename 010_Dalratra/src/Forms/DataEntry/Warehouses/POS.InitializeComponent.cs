/*
 * Builds the point-of-sale form: creates its entry controls, binds them to saved fields and lays
 * them out. It subscribes handlers for grid keys, the quantity buttons and the form's save, delete
 * and load events, and links the currency, rate and date controls to the base form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using FastReport;
using FastReport.Utils;
using Elegant.Ui;
using TenTec.Windows.iGridLib;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Properties;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.GenaralControls;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Font = System.Drawing.Font;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// Represents a POS form.
    /// </summary>
    public partial class POS : FormDataEntryDalratra
    {
        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, so the last one called, BtnNew,
        /// ends up frontmost in the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(POS));
            this.EGDetails =  new XtrEnterDataGrid();
            this.ReceiverSearch =  new XtrSearchData();
            this.ExtraNumber =  new XtrDataNumber();
            this.CmbForVat =  new SecurityComboBox();
            this.DtPrintDate =  new XtrDataDate();
            this.xtrDataNumber1 =  new XtrDataNumber();
            this.InDate =  new XtrDataDate();
            this.SrhStore =  new XtrSearchData();
            this.BtnPayments =  new XtrButton();
            this.TxNote3 =  new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxNote2 =  new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.TxNotes =  new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.SrhAgAccount =  new XtrSearchData();
            this.SrhCreditCard =  new XtrSearchData();
            this.SrhCostCenter =  new XtrSearchData();
            this.CmbPayMethod =  new XtrDataCombo();
            this.NmbOrderNumber =  new XtrDataNumber();
            this.CmbTables =  new XtrDataCombo();
            this.TxBlnce =  new XtrDataNumber();
            this.xtrToggleButton1 =  new XtrToggleButton();
            this.SrhAgent =  new XtrSearchData();
            this.BtAddQty =  new XtrButton();
            this.BtDeleteQty =  new XtrButton();
            this.LpNetTotal =  new ObdavoLabel();
            this.NmbNetTotal =  new XtrDataNumber();
            this.LpDiscRatio =  new ObdavoLabel();
            this.NbDiscRatio =  new XtrDataNumber();
            this.LpDisc =  new ObdavoLabel();
            this.NmbDisc =  new XtrDataNumber();
            this.NmbDs =  new XtrDataNumber();
            this.NmbTotal =  new XtrDataNumber();
            this.NmbLcTax =  new XtrDataNumber();
            this.NmbEx =  new XtrDataNumber();
            this.NmbRent =  new XtrDataNumber();
            this.BtOpenCash =  new XtrButton();
            this.NmbDownPayment =  new XtrDataNumber();
            this.POSButtonsPanel =  new ObdavoSplitContainer();
            this.GrItems =  new XtrButtonsGroup();
            this.GrGroups =  new XtrButtonsGroup();
            this.GrPrints =  new XtrButtonsGroup();
            this.TgPrint =  new XtrDataToggleButton();
            this.CardTypeToggle =  new XtrDataToggleButton();
            this.xtrDataDate1 =  new XtrDataDate();
            this.NmbRound =  new XtrDataNumber();
            this.SrhList =  new XtrSearchData();
            this.BtnContactUs =  new SpDropDown();
            this.BtReturn =  new XtrButton();
            this.ExtraSearchOne =  new XtrSearchData();
            this.ExtraSearchTwo =  new XtrSearchData();
            this.BtnExtraCommands =  new SpDropDown();
            this.BtPayments =  new PaymentsDetailsButton();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).BeginInit();
            this.POSButtonsPanel.Panel1.SuspendLayout();
            this.POSButtonsPanel.Panel2.SuspendLayout();
            this.POSButtonsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnClose
            // 
            this.BtnClose.Location =  new System.Drawing.Point(898, 670);
            this.BtnClose.Size =  new System.Drawing.Size(102, 23);
            this.BtnClose.TabIndex = 14;
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location =  new System.Drawing.Point(912, 642);
            this.BtnDelete.TabIndex = 12;
            // 
            // BtnUpdate
            // 
            this.BtnUpdate.Location =  new System.Drawing.Point(784, 642);
            this.BtnUpdate.TabIndex = 10;
            // 
            // BtnNew
            // 
            this.BtnNew.Location =  new System.Drawing.Point(784, 670);
            this.BtnNew.Size =  new System.Drawing.Size(107, 23);
            this.BtnNew.TabIndex = 13;
            // 
            // BtnInsert
            // 
            this.BtnInsert.Font =  new System.Drawing.Font("Microsoft Sans Serif", 24F);
            this.BtnInsert.Location =  new System.Drawing.Point(784, 554);
            this.BtnInsert.Size =  new System.Drawing.Size(216, 82);
            this.BtnInsert.TabIndex = 9;
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location =  new System.Drawing.Point(845, 642);
            this.BtnPrint.TabIndex = 11;
            // 
            // EGDetails
            // 
            this.EGDetails.AfectRowSaveEvent = true;
            this.EGDetails.AllowAddRows = true;
            this.EGDetails.AllowDeleteRows = true;
            this.EGDetails.AllowUserToSortData = true;
            this.EGDetails.Anchor =  AnchorStyles.Top  |  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.EGDetails.AutoLoadData = true;
            this.EGDetails.AutoSaveData = true;
            this.EGDetails.BackColor =  System.Drawing.SystemColors.Window;
            this.EGDetails.BorderStyle =  TenTec.Windows.iGridLib.iGBorderStyle.Light3D;
            this.EGDetails.ClearOnNew = true;
            this.EGDetails.CurrencyField = "";
            this.EGDetails.CustomShowSource = "";
            this.EGDetails.ForeColor =  System.Drawing.SystemColors.WindowText;
            this.EGDetails.Header.Height = 20;
            this.EGDetails.IsNeeded = true;
            this.EGDetails.Location =  new System.Drawing.Point(574, 33);
            this.EGDetails.MainField = "ITEMSKEY";
            this.EGDetails.MinRowsCount = 1000;
            this.EGDetails.Name = "EGDetails";
            this.EGDetails.NeedToSetChange = true;
            this.EGDetails.OnlyGridModifications = false;
            this.EGDetails.OnlyOwenerModifications = false;
            this.EGDetails.RecordGuideField = "";
            this.EGDetails.SaveinTable = "rt_POSDET";
            this.EGDetails.SelectionMode =  TenTec.Windows.iGridLib.iGSelectionMode.MultiExtended;
            this.EGDetails.ShowHeaderCols = false;
            this.EGDetails.ShowNumbers = true;
            this.EGDetails.Size =  new System.Drawing.Size(428, 166);
            this.EGDetails.TabIndex = 0;
            this.EGDetails.UnNeedColor =  null;
            this.EGDetails.TreeLines.Color =  System.Drawing.SystemColors.WindowText;
            this.EGDetails.UseProgramStyle = true;
            this.EGDetails.WindowKey = "";
            this.EGDetails.Word = "Details";
            this.EGDetails.EllipsisButtonClick +=  this.OnEllipsisButtonClick;
            this.EGDetails.KeyDown +=  this.OnGridKeyDown;

            // 
            // ReceiverSearch
            // 
            this.ReceiverSearch.ClearOnNew = true;
            this.ReceiverSearch.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.ReceiverSearch.DefaultValue = "";
            this.ReceiverSearch.FieldName = "Currency";
            this.ReceiverSearch.IsNeeded = true;
            this.ReceiverSearch.IsUnique = false;
            this.ReceiverSearch.LabelText = "العملة";
            this.ReceiverSearch.LabelWord = "Currency";
            this.ReceiverSearch.Location =  new System.Drawing.Point(10, 33);
            this.ReceiverSearch.MaxLength = 256;
            this.ReceiverSearch.Name = "CardCurrency";
            this.ReceiverSearch.RelatedLabel = null;
            this.ReceiverSearch.SaveInField = "CURRENCY";
            this.ReceiverSearch.SearchAutoType =  ICardType.Currency;
            this.ReceiverSearch.SearchCondition = "";
            this.ReceiverSearch.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.ReceiverSearch.Size =  new System.Drawing.Size(165, 21);
            this.ReceiverSearch.TabIndex = 8;
            this.ReceiverSearch.TabStop = false;
            this.ReceiverSearch.Text = "";
            this.ReceiverSearch.TextEditorWidth = 108;
            this.ReceiverSearch.Value = "";
            this.ReceiverSearch.ValueEquation = "";
            this.ReceiverSearch.Word = "Currency";

            // 
            // ExtraNumber
            // 
            this.ExtraNumber.ActivateAltAction = false;
            this.ExtraNumber.AllowNegative = true;
            this.ExtraNumber.AllowPart = true;
            this.ExtraNumber.AutoNumber = false;
            this.ExtraNumber.CharsList = "";
            this.ExtraNumber.ClearOnNew = false;
            this.ExtraNumber.DefaultValue = 0d;
            this.ExtraNumber.FieldName = "Rate";
            this.ExtraNumber.FormatCostom = "0.00#";
            this.ExtraNumber.FormatType = IFormatetype.Rate;
            this.ExtraNumber.IsNeeded = true;
            this.ExtraNumber.IsUnique = false;
            this.ExtraNumber.LabelText = "سعر الصرف";
            this.ExtraNumber.LabelWord = "Rate";
            this.ExtraNumber.Location =  new System.Drawing.Point(220, 33);
            this.ExtraNumber.MaxLength = 256;
            this.ExtraNumber.Name = "CardRate";
            this.ExtraNumber.RelatedLabel = null;
            this.ExtraNumber.ReserveWord = "";
            this.ExtraNumber.SaveInField = "Rate";
            this.ExtraNumber.SearchOp.Hint = "";
            this.ExtraNumber.Size =  new System.Drawing.Size(123, 21);
            this.ExtraNumber.TabIndex = 9;
            this.ExtraNumber.TabStop = false;
            this.ExtraNumber.TextEditorWidth = 72;
            this.ExtraNumber.UseGroupStartNumber = false;
            this.ExtraNumber.Value = 0d;
            this.ExtraNumber.ValueEquation = "";
            this.ExtraNumber.Word = "Rate";
            // 
            // CmbForVat
            // 
            this.CmbForVat.DrawMode =  System.Windows.Forms.DrawMode.Normal;
            this.CmbForVat.EditControl =  false;
            this.CmbForVat.EnterActionPermission =  false;
            this.CmbForVat.ErrorLabel =  null;
            this.CmbForVat.ErrorText = "";
            this.CmbForVat.EscActionPermission =  false;
            this.CmbForVat.FieldName = "VAT";
            this.CmbForVat.ItemHeight = 23;
            this.CmbForVat.LabelText = "For VAT";
            this.CmbForVat.LabelWord = "For VAT";
            this.CmbForVat.Location =  new System.Drawing.Point(620, 6);
            this.CmbForVat.Name = "CmbForVat";
            this.CmbForVat.Size =  new System.Drawing.Size(134, 21);
            this.CmbForVat.Sorted = false;
            this.CmbForVat.TabIndex = 6;
            this.CmbForVat.TabStop = false;
            this.CmbForVat.TextEditorWidth = 70;
            // 
            // DtPrintDate
            // 
            this.DtPrintDate.AllowNullValues = false;
            this.DtPrintDate.DateFormat =  DateFormats.MinusShort;
            this.DtPrintDate.DateType =  IDateType.Miladi;
            this.DtPrintDate.DateValue = 44758d;
            this.DtPrintDate.DefaultValue =  new System.DateTime(0L);
            this.DtPrintDate.Enabled = false;
            this.DtPrintDate.FieldName = "Date";
            this.DtPrintDate.LabelText = "تاريخ الطبع";
            this.DtPrintDate.LabelWord = "Date";
            this.DtPrintDate.Location =  new System.Drawing.Point(485, 6);
            this.DtPrintDate.MinimumSize =  new System.Drawing.Size(50, 21);
            this.DtPrintDate.Name = "CardDateControl";
            this.DtPrintDate.OnlyDate = false;
            this.DtPrintDate.RelatedTimeControl = null;
            this.DtPrintDate.SaveInField = "Idate";
            this.DtPrintDate.Size =  new System.Drawing.Size(133, 21);
            this.DtPrintDate.TabIndex = 7;
            this.DtPrintDate.TabStop = false;
            this.DtPrintDate.Text = "";
            this.DtPrintDate.TextEditorWidth = 86;
            this.DtPrintDate.Value =  new System.DateTime(2022, 7, 18, 0, 0, 0, 0);
            this.DtPrintDate.ValueEquation = "";
            this.DtPrintDate.Word = "Date";
            // 
            // xtrDataNumber1
            // 
            this.xtrDataNumber1.ActivateAltAction = false;
            this.xtrDataNumber1.AllowNegative = true;
            this.xtrDataNumber1.AllowPart = false;
            this.xtrDataNumber1.AutoNumber = true;
            this.xtrDataNumber1.CharsList = "";
            this.xtrDataNumber1.ClearOnNew = true;
            this.xtrDataNumber1.DefaultValue = 0d;
            this.xtrDataNumber1.FieldName = "Entry";
            this.xtrDataNumber1.FormatCostom = "DD";
            this.xtrDataNumber1.FormatType = IFormatetype.Custom;
            this.xtrDataNumber1.IsNeeded = true;
            this.xtrDataNumber1.IsUnique = true;
            this.xtrDataNumber1.LabelText = "رقم العملية";
            this.xtrDataNumber1.LabelWord = "Entry";
            this.xtrDataNumber1.Location =  new System.Drawing.Point(10, 6);
            this.xtrDataNumber1.MaxLength = 256;
            this.xtrDataNumber1.Name = "xtrDataNumber1";
            this.xtrDataNumber1.RelatedLabel = null;
            this.xtrDataNumber1.ReserveWord = "";
            this.xtrDataNumber1.SaveInField = "EntryKey";
            this.xtrDataNumber1.Size =  new System.Drawing.Size(147, 21);
            this.xtrDataNumber1.TabIndex = 10;
            this.xtrDataNumber1.TabStop = false;
            this.xtrDataNumber1.Text = "";
            this.xtrDataNumber1.TextEditorWidth = 84;
            this.xtrDataNumber1.UseGroupStartNumber = true;
            this.xtrDataNumber1.Value = 1d;
            this.xtrDataNumber1.ValueEquation = "";
            this.xtrDataNumber1.Word = "Entry";
            //
            // InDate
            //
            this.InDate.AllowNullValues = false;
            this.InDate.DateFormat =  DateFormats.MinusShort;
            this.InDate.DateType =  IDateType.Miladi;
            this.InDate.DateValue = 44758d;
            this.InDate.DefaultValue =  new System.DateTime(0L);
            this.InDate.FieldName = "InDate";
            this.InDate.LabelText = "تاريخ القيد";
            this.InDate.LabelWord = "InDate";
            this.InDate.Location =  new System.Drawing.Point(160, 6);
            this.InDate.MinimumSize =  new System.Drawing.Size(50, 21);
            this.InDate.Name = "InDate";
            this.InDate.OnlyDate = false;
            this.InDate.RelatedTimeControl = null;
            this.InDate.SaveInField = "InDateTime";
            this.InDate.Size =  new System.Drawing.Size(118, 21);
            this.InDate.TabIndex = 11;
            this.InDate.TabStop = false;
            this.InDate.Text = "";
            this.InDate.TextEditorWidth = 79;
            this.InDate.Value =  new System.DateTime(2022, 7, 18, 0, 0, 0, 0);
            this.InDate.ValueEquation = "";
            this.InDate.Word = "InDate";
            //
            // SrhStore
            //
            this.SrhStore.ClearOnNew = true;
            this.SrhStore.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.SrhStore.DefaultValue = "";
            this.SrhStore.FieldName = "Store";
            this.SrhStore.IsNeeded = true;
            this.SrhStore.IsUnique = false;
            this.SrhStore.LabelText = "المخزن";
            this.SrhStore.LabelWord = "INSTORE";
            this.SrhStore.Location =  new System.Drawing.Point(282, 6);
            this.SrhStore.MaxLength = 256;
            this.SrhStore.Name = "SrhStore";
            this.SrhStore.RelatedLabel = null;
            this.SrhStore.SaveInField = "STORE";
            this.SrhStore.SearchAutoType =  ICardType.Stores;
            this.SrhStore.SearchCondition = "";
            this.SrhStore.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.SrhStore.Size =  new System.Drawing.Size(160, 21);
            this.SrhStore.TabIndex = 13;
            this.SrhStore.TabStop = false;
            this.SrhStore.Text = "";
            this.SrhStore.TextEditorWidth = 125;
            this.SrhStore.Value = "";
            this.SrhStore.ValueEquation = "";
            this.SrhStore.Word = "INSTORE";
            // 
            // BtnPayments
            // 
            this.BtnPayments.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.BtnPayments.FieldName = "View_Payments";
            this.BtnPayments.Location =  new System.Drawing.Point(882, 264);
            this.BtnPayments.MyCommand =  FormCommand.None;
            this.BtnPayments.Name = "BtnPayments";
            this.BtnPayments.Size =  new System.Drawing.Size(86, 21);
            this.BtnPayments.TabIndex = 6;
            this.BtnPayments.TabStop = false;
            this.BtnPayments.Text = "View_Payments";
            this.BtnPayments.Visible = false;
            this.BtnPayments.Word = "View_Payments";
            // 
            // TxNote3
            // 
            this.TxNote3.ActivateAltAction = false;
            this.TxNote3.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.TxNote3.CharsList = "";
            this.TxNote3.ClearOnNew = true;
            this.TxNote3.FieldName = "Note3";
            this.TxNote3.IsNeeded = false;
            this.TxNote3.IsUnique = false;
            this.TxNote3.LabelText = "Note3";
            this.TxNote3.LabelWord = "Note3";
            this.TxNote3.Location =  new System.Drawing.Point(572, 552);
            this.TxNote3.MaxLength = 256;
            this.TxNote3.Name = "TxNote3";
            this.TxNote3.RelatedLabel = null;
            this.TxNote3.ReserveWord = "";
            this.TxNote3.SaveInField = "TRADNAME3";
            this.TxNote3.Size =  new System.Drawing.Size(204, 21);
            this.TxNote3.TabIndex = 25;
            this.TxNote3.TabStop = false;
            this.TxNote3.TextEditorWidth = 143;
            this.TxNote3.ValueEquation = "";
            this.TxNote3.Visible = false;
            this.TxNote3.Word = "Note3";
            
            // 
            // TxNote2
            // 
            this.TxNote2.ActivateAltAction = false;
            this.TxNote2.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.TxNote2.CharsList = "";
            this.TxNote2.ClearOnNew = true;
            this.TxNote2.FieldName = "Note2";
            this.TxNote2.IsNeeded = false;
            this.TxNote2.IsUnique = false;
            this.TxNote2.LabelText = "Note2";
            this.TxNote2.LabelWord = "Note2";
            this.TxNote2.Location =  new System.Drawing.Point(779, 500);
            this.TxNote2.MaxLength = 256;
            this.TxNote2.Name = "TxNote2";
            this.TxNote2.RelatedLabel = null;
            this.TxNote2.ReserveWord = "";
            this.TxNote2.SaveInField = "TRADNAME2";
            this.TxNote2.Size =  new System.Drawing.Size(220, 21);
            this.TxNote2.TabIndex = 23;
            this.TxNote2.TextEditorWidth = 159;
            this.TxNote2.ValueEquation = "";
            this.TxNote2.Visible = false;
            this.TxNote2.Word = "Note2";
            
            // 
            // TxNotes
            // 
            this.TxNotes.ActivateAltAction = false;
            this.TxNotes.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.TxNotes.CharsList = "";
            this.TxNotes.ClearOnNew = true;
            this.TxNotes.FieldName = "Notes";
            this.TxNotes.IsNeeded = false;
            this.TxNotes.IsUnique = false;
            this.TxNotes.LabelText = "ملاحظات";
            this.TxNotes.LabelWord = "Notes";
            this.TxNotes.Location =  new System.Drawing.Point(574, 347);
            this.TxNotes.MaxLength = 256;
            this.TxNotes.Name = "TxNotes";
            this.TxNotes.RelatedLabel = null;
            this.TxNotes.ReserveWord = "";
            this.TxNotes.SaveInField = "Notes";
            this.TxNotes.Size =  new System.Drawing.Size(425, 21);
            this.TxNotes.TabIndex = 7;
            this.TxNotes.TabStop = false;
            this.TxNotes.TextEditorWidth = 359;
            this.TxNotes.ValueEquation = "";
            this.TxNotes.Word = "Notes";
            // 
            // SrhAgAccount
            // 
            this.SrhAgAccount.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.SrhAgAccount.ClearOnNew = true;
            this.SrhAgAccount.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.SrhAgAccount.DefaultValue = "";
            this.SrhAgAccount.FieldName = "AgAccount";
            this.SrhAgAccount.IsNeeded = true;
            this.SrhAgAccount.IsUnique = false;
            this.SrhAgAccount.LabelText = "الحساب الدائن";
            this.SrhAgAccount.LabelWord = "AgAccount";
            this.SrhAgAccount.Location =  new System.Drawing.Point(574, 319);
            this.SrhAgAccount.MaxLength = 256;
            this.SrhAgAccount.Name = "SrhAgAccount";
            this.SrhAgAccount.RelatedLabel = null;
            this.SrhAgAccount.SaveInField = "AGACCOUNT";
            this.SrhAgAccount.SearchAutoType =  ICardType.NormalAccounts;
            this.SrhAgAccount.SearchCondition = "";
            this.SrhAgAccount.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.SrhAgAccount.Size =  new System.Drawing.Size(267, 21);
            this.SrhAgAccount.TabIndex = 6;
            this.SrhAgAccount.TabStop = false;
            this.SrhAgAccount.Text = "";
            this.SrhAgAccount.TextEditorWidth = 198;
            this.SrhAgAccount.Value = "";
            this.SrhAgAccount.ValueEquation = "";
            this.SrhAgAccount.Word = "AgAccount";
            // 
            // SrhCreditCard
            // 
            this.SrhCreditCard.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.SrhCreditCard.ClearOnNew = true;
            this.SrhCreditCard.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.SrhCreditCard.DefaultValue = "";
            this.SrhCreditCard.FieldName = "CRCARD";
            this.SrhCreditCard.IsNeeded = true;
            this.SrhCreditCard.IsUnique = false;
            this.SrhCreditCard.LabelText = "Card2";
            this.SrhCreditCard.LabelWord = "Card2";
            this.SrhCreditCard.Location =  new System.Drawing.Point(759, 291);
            this.SrhCreditCard.MaxLength = 256;
            this.SrhCreditCard.Name = "SrhCreditCard";
            this.SrhCreditCard.RelatedLabel = null;
            this.SrhCreditCard.SaveInField = "CRCARD";
            this.SrhCreditCard.SearchAutoType =  ICardType.CreditCards;
            this.SrhCreditCard.SearchCondition = "";
            this.SrhCreditCard.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.SrhCreditCard.Size =  new System.Drawing.Size(184, 21);
            this.SrhCreditCard.TabIndex = 5;
            this.SrhCreditCard.Text = "";
            this.SrhCreditCard.TextEditorWidth = 115;
            this.SrhCreditCard.Value = "";
            this.SrhCreditCard.ValueEquation = "";
            this.SrhCreditCard.Word = "Card2";
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.SrhCostCenter.ClearOnNew = true;
            this.SrhCostCenter.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.SrhCostCenter.DefaultValue = "";
            this.SrhCostCenter.FieldName = "CostCenter";
            this.SrhCostCenter.IsNeeded = false;
            this.SrhCostCenter.IsUnique = false;
            this.SrhCostCenter.LabelText = "مركز التكلفة";
            this.SrhCostCenter.LabelWord = "CostCenter";
            this.SrhCostCenter.Location =  new System.Drawing.Point(723, 202);
            this.SrhCostCenter.MaxLength = 256;
            this.SrhCostCenter.Name = "SrhCostCenter";
            this.SrhCostCenter.RelatedLabel = null;
            this.SrhCostCenter.SaveInField = "CostCenterKey";
            this.SrhCostCenter.SearchAutoType =  ICardType.CostCenters;
            this.SrhCostCenter.SearchCondition = "";
            this.SrhCostCenter.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.SrhCostCenter.Size =  new System.Drawing.Size(245, 21);
            this.SrhCostCenter.TabIndex = 2;
            this.SrhCostCenter.TabStop = false;
            this.SrhCostCenter.Text = "";
            this.SrhCostCenter.TextEditorWidth = 176;
            this.SrhCostCenter.Value = "";
            this.SrhCostCenter.ValueEquation = "";
            this.SrhCostCenter.Word = "CostCenter";
            
            // 
            // CmbPayMethod
            // 
            this.CmbPayMethod.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.CmbPayMethod.ClearOnNew = false;
            this.CmbPayMethod.DataValue = null;
            this.CmbPayMethod.DefaultValue = null;
            this.CmbPayMethod.DisplayMemberIsTerm = false;
            this.CmbPayMethod.DrawMode =  System.Windows.Forms.DrawMode.Normal;
            this.CmbPayMethod.EditControl =  false;
            this.CmbPayMethod.EnterActionPermission =  false;
            this.CmbPayMethod.ErrorLabel =  null;
            this.CmbPayMethod.ErrorText = "";
            this.CmbPayMethod.EscActionPermission =  false;
            this.CmbPayMethod.FieldName = "PayCondition";
            this.CmbPayMethod.IsNeeded = false;
            this.CmbPayMethod.LabelText = "طريقة الدفع";
            this.CmbPayMethod.LabelWord = "PayCondition";
            this.CmbPayMethod.Location =  new System.Drawing.Point(574, 291);
            this.CmbPayMethod.Name = "CmbPayMethod";
            this.CmbPayMethod.OrderField = "MPST";
            this.CmbPayMethod.ReserveWord = "";
            this.CmbPayMethod.SaveInField = "PAYCONDITION";
            this.CmbPayMethod.SearchCondition = "";
            this.CmbPayMethod.Size =  new System.Drawing.Size(180, 21);
            this.CmbPayMethod.Sorted = false;
            this.CmbPayMethod.SourceStatement = "";
            this.CmbPayMethod.TabIndex = 4;
            this.CmbPayMethod.TabStop = false;
            this.CmbPayMethod.TextEditorWidth = 98;
            this.CmbPayMethod.ValueMemberType =  XtrValueMemberType.Number;
            this.CmbPayMethod.ValueType =  XtrComboValueType.ValueMember;
            this.CmbPayMethod.Word = "PayCondition";
            this.CmbPayMethod.SelectedIndexChanged +=  this.OnPayMethodChanged;
            // 
            // NmbOrderNumber
            // 
            this.NmbOrderNumber.ActivateAltAction = false;
            this.NmbOrderNumber.AllowNegative = true;
            this.NmbOrderNumber.AllowPart = false;
            this.NmbOrderNumber.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbOrderNumber.AutoNumber = true;
            this.NmbOrderNumber.CharsList = "";
            this.NmbOrderNumber.ClearOnNew = true;
            this.NmbOrderNumber.DefaultValue = 0d;
            this.NmbOrderNumber.FieldName = "ORIGINAL";
            this.NmbOrderNumber.FormatCostom = "DD";
            this.NmbOrderNumber.FormatType = IFormatetype.Custom;
            this.NmbOrderNumber.IsNeeded = true;
            this.NmbOrderNumber.IsUnique = false;
            this.NmbOrderNumber.LabelText = "رقم المرجع";
            this.NmbOrderNumber.LabelWord = "ORIGINAL";
            this.NmbOrderNumber.Location =  new System.Drawing.Point(574, 202);
            this.NmbOrderNumber.MaxLength = 256;
            this.NmbOrderNumber.Name = "NmbOrderNumber";
            this.NmbOrderNumber.RelatedLabel = null;
            this.NmbOrderNumber.ReserveWord = "";
            this.NmbOrderNumber.SaveInField = "ORIGINAL";
            this.NmbOrderNumber.Size =  new System.Drawing.Size(142, 21);
            this.NmbOrderNumber.TabIndex = 1;
            this.NmbOrderNumber.TabStop = false;
            this.NmbOrderNumber.Text = "";
            this.NmbOrderNumber.TextEditorWidth = 79;
            this.NmbOrderNumber.UseGroupStartNumber = false;
            this.NmbOrderNumber.Value = 1d;
            this.NmbOrderNumber.ValueEquation = "";
            this.NmbOrderNumber.Word = "ORIGINAL";
            // 
            // CmbTables
            // 
            this.CmbTables.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.CmbTables.ClearOnNew = false;
            this.CmbTables.DataValue = "";
            this.CmbTables.DefaultValue = null;
            this.CmbTables.DisplayMemberIsTerm = false;
            this.CmbTables.DrawMode =  System.Windows.Forms.DrawMode.Normal;
            this.CmbTables.EditControl =  false;
            this.CmbTables.Font =  new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.CmbTables.ErrorLabel =  null;
            this.CmbTables.ErrorText = "";
            this.CmbTables.EscActionPermission =  false;
            this.CmbTables.FieldName = "TableNum";
            this.CmbTables.IsNeeded = false;
            this.CmbTables.LabelText = "الطاولة";
            this.CmbTables.LabelWord = "TableNum";
            this.CmbTables.Location =  new System.Drawing.Point(574, 231);
            this.CmbTables.Name = "CmbTables";
            this.CmbTables.OrderField = "MPST";
            this.CmbTables.ReserveWord = "";
            this.CmbTables.SaveInField = "TABLENUM";
            this.CmbTables.SearchCondition = "";
            this.CmbTables.Size =  new System.Drawing.Size(267, 27);
            this.CmbTables.Sorted = false;
            this.CmbTables.SourceStatement = "";
            this.CmbTables.TabIndex = 2;
            this.CmbTables.TabStop = false;
            this.CmbTables.TextEditorWidth = 126;
            this.CmbTables.ValueMemberType =  XtrValueMemberType.String;
            this.CmbTables.ValueType =  XtrComboValueType.Text;
            this.CmbTables.Visible = false;
            this.CmbTables.Word = "TableNum";
            // 
            // TxBlnce
            // 
            this.TxBlnce.ActivateAltAction = false;
            this.TxBlnce.AllowNegative = true;
            this.TxBlnce.AllowPart = true;
            this.TxBlnce.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Left;
            this.TxBlnce.AutoNumber = false;
            this.TxBlnce.CharsList = "";
            this.TxBlnce.ClearOnNew = true;
            this.TxBlnce.DefaultValue = 0d;
            this.TxBlnce.FieldName = "Balance";
            this.TxBlnce.FormatCostom = "0.00#";
            this.TxBlnce.FormatType = IFormatetype.Ammount;
            this.TxBlnce.IsNeeded = false;
            this.TxBlnce.IsUnique = false;
            this.TxBlnce.LabelText = "الباقي";
            this.TxBlnce.LabelWord = "Balnce";
            this.TxBlnce.Location =  new System.Drawing.Point(10, 672);
            this.TxBlnce.MaxLength = 256;
            this.TxBlnce.Name = "TxBlnce";
            this.TxBlnce.NumbersOnly = true;
            this.TxBlnce.RelatedLabel = null;
            this.TxBlnce.ReserveWord = "Balnce";
            this.TxBlnce.SaveInField = "";
            this.TxBlnce.Size =  new System.Drawing.Size(185, 21);
            this.TxBlnce.TabIndex = 31;
            this.TxBlnce.TabStop = false;
            this.TxBlnce.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.TxBlnce.TextEditorWidth = 116;
            this.TxBlnce.UseGroupStartNumber = false;
            this.TxBlnce.Value = 0d;
            this.TxBlnce.ValueEquation = "";
            this.TxBlnce.Word = "Balnce";
            
            // 
            // xtrToggleButton1
            // 
            this.xtrToggleButton1.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.xtrToggleButton1.FieldName = "DisCTAX";
            this.xtrToggleButton1.Location =  new System.Drawing.Point(845, 231);
            this.xtrToggleButton1.Name = "xtrToggleButton1";
            this.xtrToggleButton1.Size =  new System.Drawing.Size(123, 27);
            this.xtrToggleButton1.TabIndex = 4;
            this.xtrToggleButton1.TabStop = false;
            this.xtrToggleButton1.Word = "";
            // 
            // SrhAgent
            // 
            this.SrhAgent.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.SrhAgent.ClearOnNew = true;
            this.SrhAgent.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.SrhAgent.DefaultValue = "";
            this.SrhAgent.FieldName = "AGENT";
            this.SrhAgent.IsNeeded = true;
            this.SrhAgent.IsUnique = false;
            this.SrhAgent.LabelText = "المندوب";
            this.SrhAgent.LabelWord = "AGENT";
            this.SrhAgent.Location =  new System.Drawing.Point(574, 264);
            this.SrhAgent.MaxLength = 256;
            this.SrhAgent.Name = "SrhAgent";
            this.SrhAgent.RelatedLabel = null;
            this.SrhAgent.SaveInField = "AGENT";
            this.SrhAgent.SearchAutoType =  ICardType.AgentsCards;
            this.SrhAgent.SearchCondition = "";
            this.SrhAgent.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.SrhAgent.Size =  new System.Drawing.Size(267, 21);
            this.SrhAgent.TabIndex = 3;
            this.SrhAgent.Text = "";
            this.SrhAgent.TextEditorWidth = 198;
            this.SrhAgent.Value = "";
            this.SrhAgent.ValueEquation = "";
            this.SrhAgent.Word = "AGENT";
            // 
            // BtAddQty
            // 
            this.BtAddQty.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.BtAddQty.BackgroundImageLayout =  ImageLayout.Stretch;
            this.BtAddQty.FieldName = "Admin";
            this.BtAddQty.Location =  new System.Drawing.Point(971, 236);
            this.BtAddQty.MyCommand =  FormCommand.None;
            this.BtAddQty.Name = "BtAddQty";
            this.BtAddQty.Size =  new System.Drawing.Size(33, 31);
            this.BtAddQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal1", ((System.Drawing.Image)(resources.GetObject("BtAddQty.NormalImages"))))});
            this.BtAddQty.TabIndex = 7;
            this.BtAddQty.TabStop = false;
            this.BtAddQty.TextImageRelation =  System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtAddQty.Word = "";
            this.BtAddQty.Click +=  this.IncreaseQuantity;
            //
            // BtDeleteQty
            //
            this.BtDeleteQty.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.BtDeleteQty.FieldName = "Dellvkad2";
            this.BtDeleteQty.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal1", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.LargeImages"))))});
            this.BtDeleteQty.Location =  new System.Drawing.Point(971, 270);
            this.BtDeleteQty.MyCommand =  FormCommand.None;
            this.BtDeleteQty.Name = "BtDeleteQty";
            this.BtDeleteQty.Size =  new System.Drawing.Size(33, 31);
            this.BtDeleteQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Normal1", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.NormalImages"))))});
            this.BtDeleteQty.TabIndex = 8;
            this.BtDeleteQty.TabStop = false;
            this.BtDeleteQty.Word = "";
            this.BtDeleteQty.Click +=  this.DecreaseQuantity;
            //
            // LpNetTotal
            //
            this.LpNetTotal.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.LpNetTotal.Font =  new System.Drawing.Font("Microsoft Sans Serif", 20F);
            this.LpNetTotal.FieldName = "LpNetTotal";
            this.LpNetTotal.Location =  new System.Drawing.Point(778, 407);
            this.LpNetTotal.Name = "LpNetTotal";
            this.LpNetTotal.Size =  new System.Drawing.Size(221, 33);
            this.LpNetTotal.TabIndex = 36;
            this.LpNetTotal.Text = "الصافي";
            this.LpNetTotal.TextAlign =  System.Drawing.ContentAlignment.MiddleCenter;
            this.LpNetTotal.Word = "الصافي";
            // 
            // NmbNetTotal
            // 
            this.NmbNetTotal.ActivateAltAction = false;
            this.NmbNetTotal.AllowNegative = true;
            this.NmbNetTotal.AllowPart = true;
            this.NmbNetTotal.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbNetTotal.AutoNumber = false;
            this.NmbNetTotal.CharsList = "";
            this.NmbNetTotal.ClearOnNew = true;
            this.NmbNetTotal.DefaultValue = 0d;
            this.NmbNetTotal.Font =  new System.Drawing.Font("Microsoft Sans Serif", 26F);
            this.NmbNetTotal.FieldName = "NetTotal";
            this.NmbNetTotal.FormatCostom = "0.00#";
            this.NmbNetTotal.FormatType = IFormatetype.Ammount;
            this.NmbNetTotal.IsNeeded = false;
            this.NmbNetTotal.IsUnique = false;
            this.NmbNetTotal.LabelText = "";
            this.NmbNetTotal.Location =  new System.Drawing.Point(778, 444);
            this.NmbNetTotal.MaxLength = 256;
            this.NmbNetTotal.Name = "NmbNetTotal";
            this.NmbNetTotal.NumbersOnly = true;
            this.NmbNetTotal.RelatedLabel =  this.LpNetTotal;
            this.NmbNetTotal.ReserveWord = "الصافي";
            this.NmbNetTotal.SaveInField = "";
            this.NmbNetTotal.Size =  new System.Drawing.Size(221, 50);
            this.NmbNetTotal.TabIndex = 21;
            this.NmbNetTotal.TabStop = false;
            this.NmbNetTotal.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbNetTotal.TextEditorWidth = 215;
            this.NmbNetTotal.UseGroupStartNumber = false;
            this.NmbNetTotal.Value = 0d;
            this.NmbNetTotal.ValueEquation = "";
            this.NmbNetTotal.Word = "";
            // 
            // LpDiscRatio
            //
            this.LpDiscRatio.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.LpDiscRatio.FieldName = "PaIt2pdfpvd";
            this.LpDiscRatio.Location =  new System.Drawing.Point(687, 454);
            this.LpDiscRatio.Name = "LpDiscRatio";
            this.LpDiscRatio.Size =  new System.Drawing.Size(89, 16);
            this.LpDiscRatio.TabIndex = 46;
            this.LpDiscRatio.Text = "نسبة الخصم";
            this.LpDiscRatio.TextAlign =  System.Drawing.ContentAlignment.MiddleCenter;
            this.LpDiscRatio.Visible = false;
            this.LpDiscRatio.Word = "نسبة الخصم";
            // 
            // NbDiscRatio
            // 
            this.NbDiscRatio.ActivateAltAction = false;
            this.NbDiscRatio.AllowNegative = true;
            this.NbDiscRatio.AllowPart = true;
            this.NbDiscRatio.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NbDiscRatio.AutoNumber = false;
            this.NbDiscRatio.CharsList = "";
            this.NbDiscRatio.ClearOnNew = true;
            this.NbDiscRatio.DefaultValue = 0d;
            this.NbDiscRatio.FieldName = "NbDiscRatio";
            this.NbDiscRatio.FormatCostom = "0.00#";
            this.NbDiscRatio.FormatType = IFormatetype.Custom;
            this.NbDiscRatio.IsNeeded = false;
            this.NbDiscRatio.IsUnique = false;
            this.NbDiscRatio.LabelText = "";
            this.NbDiscRatio.Location =  new System.Drawing.Point(687, 472);
            this.NbDiscRatio.MaxLength = 256;
            this.NbDiscRatio.Name = "NbDiscRatio";
            this.NbDiscRatio.RelatedLabel =  this.LpDiscRatio;
            this.NbDiscRatio.ReserveWord = "نسبة الخصم";
            this.NbDiscRatio.SaveInField = "";
            this.NbDiscRatio.Size =  new System.Drawing.Size(89, 21);
            this.NbDiscRatio.TabIndex = 20;
            this.NbDiscRatio.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NbDiscRatio.TextEditorWidth = 83;
            this.NbDiscRatio.UseGroupStartNumber = false;
            this.NbDiscRatio.Value = 0d;
            this.NbDiscRatio.ValueEquation = "";
            this.NbDiscRatio.Visible = false;
            this.NbDiscRatio.Word = "";
            // 
            // LpDisc
            //
            this.LpDisc.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.LpDisc.FieldName = "PaIt2pd";
            this.LpDisc.Location =  new System.Drawing.Point(574, 454);
            this.LpDisc.Name = "LpDisc";
            this.LpDisc.Size =  new System.Drawing.Size(109, 16);
            this.LpDisc.TabIndex = 18;
            this.LpDisc.Text = "الخصم";
            this.LpDisc.TextAlign =  System.Drawing.ContentAlignment.MiddleCenter;
            this.LpDisc.Visible = false;
            this.LpDisc.Word = "الخصم";
            // 
            // NmbDisc
            // 
            this.NmbDisc.ActivateAltAction = false;
            this.NmbDisc.AllowNegative = true;
            this.NmbDisc.AllowPart = true;
            this.NmbDisc.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbDisc.AutoNumber = false;
            this.NmbDisc.CharsList = "";
            this.NmbDisc.ClearOnNew = true;
            this.NmbDisc.DefaultValue = 0d;
            this.NmbDisc.FieldName = "Discount";
            this.NmbDisc.FormatCostom = "0.00#";
            this.NmbDisc.FormatType = IFormatetype.Ammount;
            this.NmbDisc.IsNeeded = false;
            this.NmbDisc.IsUnique = false;
            this.NmbDisc.LabelText = "";
            this.NmbDisc.Location =  new System.Drawing.Point(574, 472);
            this.NmbDisc.MaxLength = 256;
            this.NmbDisc.Name = "NmbDisc";
            this.NmbDisc.RelatedLabel =  this.LpDisc;
            this.NmbDisc.ReserveWord = "الخصم";
            this.NmbDisc.SaveInField = "Discount";
            this.NmbDisc.Size =  new System.Drawing.Size(109, 21);
            this.NmbDisc.TabIndex = 19;
            this.NmbDisc.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDisc.TextEditorWidth = 103;
            this.NmbDisc.UseGroupStartNumber = false;
            this.NmbDisc.Value = 0d;
            this.NmbDisc.ValueEquation = "";
            this.NmbDisc.Visible = false;
            this.NmbDisc.Word = "";
            this.NmbDisc.ValueChanged +=  this.RefreshOnIdle;
            
            // 
            // NmbDs
            // 
            this.NmbDs.ActivateAltAction = false;
            this.NmbDs.AllowNegative = true;
            this.NmbDs.AllowPart = true;
            this.NmbDs.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbDs.AutoNumber = false;
            this.NmbDs.CharsList = "";
            this.NmbDs.ClearOnNew = true;
            this.NmbDs.DefaultValue = 0d;
            this.NmbDs.FieldName = "Val2";
            this.NmbDs.FormatCostom = "0.00#";
            this.NmbDs.FormatType = IFormatetype.Ammount;
            this.NmbDs.IsNeeded = false;
            this.NmbDs.IsUnique = false;
            this.NmbDs.LabelText = "";
            this.NmbDs.LabelWord = "";
            this.NmbDs.Location =  new System.Drawing.Point(574, 432);
            this.NmbDs.MaxLength = 256;
            this.NmbDs.Name = "NmbDs";
            this.NmbDs.NumbersOnly = true;
            this.NmbDs.RelatedLabel = null;
            this.NmbDs.ReserveWord = "قبل الخص";
            this.NmbDs.SaveInField = "";
            this.NmbDs.Size =  new System.Drawing.Size(202, 21);
            this.NmbDs.TabIndex = 17;
            this.NmbDs.TabStop = false;
            this.NmbDs.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDs.TextEditorWidth = 147;
            this.NmbDs.UseGroupStartNumber = false;
            this.NmbDs.Value = 0d;
            this.NmbDs.ValueEquation = "";
            this.NmbDs.Word = "";
            // 
            // NmbTotal
            // 
            this.NmbTotal.ActivateAltAction = false;
            this.NmbTotal.AllowNegative = true;
            this.NmbTotal.AllowPart = true;
            this.NmbTotal.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbTotal.AutoNumber = false;
            this.NmbTotal.CharsList = "";
            this.NmbTotal.ClearOnNew = true;
            this.NmbTotal.DefaultValue = 0d;
            this.NmbTotal.FieldName = "Val1";
            this.NmbTotal.FormatCostom = "0.00#";
            this.NmbTotal.FormatType = IFormatetype.Ammount;
            this.NmbTotal.IsNeeded = false;
            this.NmbTotal.IsUnique = false;
            this.NmbTotal.LabelText = "";
            this.NmbTotal.LabelWord = "الاجمالي";
            this.NmbTotal.Location =  new System.Drawing.Point(574, 376);
            this.NmbTotal.MaxLength = 256;
            this.NmbTotal.Name = "NmbTotal";
            this.NmbTotal.NumbersOnly = true;
            this.NmbTotal.RelatedLabel = null;
            this.NmbTotal.ReserveWord = "الاجمالي";
            this.NmbTotal.SaveInField = "";
            this.NmbTotal.Size =  new System.Drawing.Size(202, 21);
            this.NmbTotal.TabIndex = 8;
            this.NmbTotal.TabStop = false;
            this.NmbTotal.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbTotal.TextEditorWidth = 151;
            this.NmbTotal.UseGroupStartNumber = false;
            this.NmbTotal.Value = 0d;
            this.NmbTotal.ValueEquation = "";
            this.NmbTotal.Word = "الاجمالي";
            // 
            // NmbLcTax
            //
            this.NmbLcTax.ActivateAltAction = false;
            this.NmbLcTax.AllowNegative = true;
            this.NmbLcTax.AllowPart = true;
            this.NmbLcTax.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbLcTax.AutoNumber = false;
            this.NmbLcTax.CharsList = "";
            this.NmbLcTax.ClearOnNew = true;
            this.NmbLcTax.DefaultValue = 0d;
            this.NmbLcTax.FieldName = "Valtax";
            this.NmbLcTax.FormatCostom = "0.00#";
            this.NmbLcTax.FormatType = IFormatetype.Ammount;
            this.NmbLcTax.IsNeeded = false;
            this.NmbLcTax.IsUnique = false;
            this.NmbLcTax.LabelText = "";
            this.NmbLcTax.LabelWord = "الاجمالي";
            this.NmbLcTax.Location =  new System.Drawing.Point(784, 376);
            this.NmbLcTax.MaxLength = 256;
            this.NmbLcTax.Name = "NmbLcTax";
            this.NmbLcTax.NumbersOnly = true;
            this.NmbLcTax.RelatedLabel = null;
            this.NmbLcTax.ReserveWord = "";
            this.NmbLcTax.SaveInField = "";
            this.NmbLcTax.Size =  new System.Drawing.Size(215, 21);
            this.NmbLcTax.TabIndex = 16;
            this.NmbLcTax.TabStop = false;
            this.NmbLcTax.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbLcTax.TextEditorWidth = 93;
            this.NmbLcTax.UseGroupStartNumber = false;
            this.NmbLcTax.Value = 0d;
            this.NmbLcTax.ValueEquation = "";
            this.NmbLcTax.Word = "الاجمالي";
            // 
            // NmbEx
            // 
            this.NmbEx.ActivateAltAction = false;
            this.NmbEx.AllowNegative = true;
            this.NmbEx.AllowPart = true;
            this.NmbEx.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbEx.AutoNumber = false;
            this.NmbEx.CharsList = "";
            this.NmbEx.ClearOnNew = true;
            this.NmbEx.DefaultValue = 0d;
            this.NmbEx.FieldName = "Only";
            this.NmbEx.FormatCostom = "0.00#";
            this.NmbEx.FormatType = IFormatetype.Ammount;
            this.NmbEx.IsNeeded = false;
            this.NmbEx.IsUnique = false;
            this.NmbEx.LabelText = "";
            this.NmbEx.LabelWord = "";
            this.NmbEx.Location =  new System.Drawing.Point(574, 404);
            this.NmbEx.MaxLength = 256;
            this.NmbEx.Name = "NmbEx";
            this.NmbEx.NumbersOnly = true;
            this.NmbEx.RelatedLabel = null;
            this.NmbEx.ReserveWord = "";
            this.NmbEx.SaveInField = "";
            this.NmbEx.Size =  new System.Drawing.Size(202, 21);
            this.NmbEx.TabIndex = 15;
            this.NmbEx.TabStop = false;
            this.NmbEx.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbEx.TextEditorWidth = 151;
            this.NmbEx.UseGroupStartNumber = false;
            this.NmbEx.Value = 0d;
            this.NmbEx.ValueEquation = "";
            this.NmbEx.Word = "";
            // 
            // NmbRent
            // 
            this.NmbRent.ActivateAltAction = false;
            this.NmbRent.AllowNegative = true;
            this.NmbRent.AllowPart = true;
            this.NmbRent.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbRent.AutoNumber = false;
            this.NmbRent.CharsList = "";
            this.NmbRent.ClearOnNew = true;
            this.NmbRent.DefaultValue = 0d;
            this.NmbRent.FieldName = "Rent";
            this.NmbRent.FormatCostom = "0.00#";
            this.NmbRent.FormatType = IFormatetype.Ammount;
            this.NmbRent.IsNeeded = false;
            this.NmbRent.IsUnique = false;
            this.NmbRent.LabelText = "";
            this.NmbRent.LabelWord = "Rent";
            this.NmbRent.Location =  new System.Drawing.Point(779, 526);
            this.NmbRent.MaxLength = 256;
            this.NmbRent.Name = "NmbRent";
            this.NmbRent.NumbersOnly = true;
            this.NmbRent.RelatedLabel = null;
            this.NmbRent.ReserveWord = "الاجمالي";
            this.NmbRent.SaveInField = "";
            this.NmbRent.Size =  new System.Drawing.Size(220, 21);
            this.NmbRent.TabIndex = 24;
            this.NmbRent.TabStop = false;
            this.NmbRent.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbRent.TextEditorWidth = 172;
            this.NmbRent.UseGroupStartNumber = false;
            this.NmbRent.Value = 0d;
            this.NmbRent.ValueEquation = "";
            this.NmbRent.Word = "Rent";
            //
            // BtOpenCash
            //
            this.BtOpenCash.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.BtOpenCash.FieldName = "BtnOpenCash";
            this.BtOpenCash.Location =  new System.Drawing.Point(882, 319);
            this.BtOpenCash.MyCommand =  FormCommand.None;
            this.BtOpenCash.Name = "BtOpenCash";
            this.BtOpenCash.Size =  new System.Drawing.Size(117, 21);
            this.BtOpenCash.TabIndex = 12;
            this.BtOpenCash.Text = "BtnOpenCash";
            this.BtOpenCash.Word = "BtnOpenCash";
            this.BtOpenCash.Click +=  this.OpenCashBoxClick;
            // 
            // NmbDownPayment
            // 
            this.NmbDownPayment.ActivateAltAction = false;
            this.NmbDownPayment.AllowNegative = true;
            this.NmbDownPayment.AllowPart = true;
            this.NmbDownPayment.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbDownPayment.AutoNumber = false;
            this.NmbDownPayment.CharsList = "";
            this.NmbDownPayment.ClearOnNew = true;
            this.NmbDownPayment.DefaultValue = 0d;
            this.NmbDownPayment.FieldName = "Mkdm";
            this.NmbDownPayment.FormatCostom = "0.00#";
            this.NmbDownPayment.FormatType = IFormatetype.Ammount;
            this.NmbDownPayment.IsNeeded = false;
            this.NmbDownPayment.IsUnique = false;
            this.NmbDownPayment.LabelText = "";
            this.NmbDownPayment.LabelWord = "Mkdm";
            this.NmbDownPayment.Location =  new System.Drawing.Point(574, 526);
            this.NmbDownPayment.MaxLength = 256;
            this.NmbDownPayment.Name = "NmbDownPayment";
            this.NmbDownPayment.RelatedLabel = null;
            this.NmbDownPayment.ReserveWord = "";
            this.NmbDownPayment.SaveInField = "PAID";
            this.NmbDownPayment.Size =  new System.Drawing.Size(202, 21);
            this.NmbDownPayment.TabIndex = 1;
            this.NmbDownPayment.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDownPayment.TextEditorWidth = 173;
            this.NmbDownPayment.UseGroupStartNumber = false;
            this.NmbDownPayment.Value = 0d;
            this.NmbDownPayment.ValueEquation = "";
            this.NmbDownPayment.Word = "Mkdm";
            this.NmbDownPayment.ValueChanged +=  this.OnCancelClick;
            this.NmbDownPayment.AddButtonClick +=  this.ShowDownPaymentTip;
            // 
            // POSButtonsPanel
            // 
            this.POSButtonsPanel.Anchor =  AnchorStyles.Top  |  AnchorStyles.Bottom  |  AnchorStyles.Left  |  AnchorStyles.Right;
            this.POSButtonsPanel.BackColor =  System.Drawing.Color.Transparent;
            this.POSButtonsPanel.Location =  new System.Drawing.Point(10, 62);
            this.POSButtonsPanel.Name = "POSButtonsPanel";
            this.POSButtonsPanel.Orientation =  System.Windows.Forms.Orientation.Horizontal;
            this.POSButtonsPanel.Panel1.Controls.Add( this.GrItems);
            this.POSButtonsPanel.Panel1Word = "";
            this.POSButtonsPanel.Panel2.Controls.Add( this.GrGroups);
            this.POSButtonsPanel.Panel2Word = "";
            this.POSButtonsPanel.Size =  new System.Drawing.Size(558, 603);
            this.POSButtonsPanel.SplitterDistance = 479;
            this.POSButtonsPanel.TabIndex = 47;
            this.POSButtonsPanel.TabStop = false;
            // 
            // GrItems
            // 
            this.GrItems.AutoScroll = true;
            this.GrItems.BackColor =  System.Drawing.Color.Transparent;
            this.GrItems.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrItems.Dock =  System.Windows.Forms.DockStyle.Fill;
            this.GrItems.Location =  new System.Drawing.Point(0, 0);
            this.GrItems.Name = "GrItems";
            this.GrItems.SaveValue = "Item_Group_Key";
            this.GrItems.Size =  new System.Drawing.Size(558, 479);
            this.GrItems.TabIndex = 6;
            // 
            // GrGroups
            // 
            this.GrGroups.AutoScroll = true;
            this.GrGroups.BackColor =  System.Drawing.Color.Transparent;
            this.GrGroups.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrGroups.Dock =  System.Windows.Forms.DockStyle.Fill;
            this.GrGroups.Location =  new System.Drawing.Point(0, 0);
            this.GrGroups.Name = "GrGroups";
            this.GrGroups.SaveValue = "ParentKey";
            this.GrGroups.Size =  new System.Drawing.Size(558, 120);
            this.GrGroups.TabIndex = 7;
            // 
            // GrPrints
            //
            this.GrPrints.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.GrPrints.AutoScroll = true;
            this.GrPrints.BackColor =  System.Drawing.Color.Transparent;
            this.GrPrints.BorderStyle =  System.Windows.Forms.BorderStyle.FixedSingle;
            this.GrPrints.Location =  new System.Drawing.Point(574, 554);
            this.GrPrints.Name = "GrPrints";
            this.GrPrints.Padding =  new System.Windows.Forms.Padding(5);
            this.GrPrints.SaveValue = "";
            this.GrPrints.Size =  new System.Drawing.Size(205, 139);
            this.GrPrints.TabIndex = 48;
            // 
            // TgPrint
            // 
            this.TgPrint.DefaultValue = true;
            this.TgPrint.FieldName = "TOPRINT";
            this.TgPrint.Location =  new System.Drawing.Point(346, 33);
            this.TgPrint.Name = "TgPrint";
            this.TgPrint.SaveInField = "_";
            this.TgPrint.Size =  new System.Drawing.Size(109, 21);
            this.TgPrint.TabIndex = 49;
            this.TgPrint.TabStop = false;
            this.TgPrint.Text = "طباعة فاتورة";
            // 
            // CardTypeToggle
            // 
            this.CardTypeToggle.DefaultValue = false;
            this.CardTypeToggle.FieldName = "EI168";
            this.CardTypeToggle.Location =  new System.Drawing.Point(459, 33);
            this.CardTypeToggle.Name = "CardTypeToggle";
            this.CardTypeToggle.SaveInField = "_";
            this.CardTypeToggle.Size =  new System.Drawing.Size(109, 21);
            this.CardTypeToggle.TabIndex = 49;
            this.CardTypeToggle.TabStop = false;
            this.CardTypeToggle.Text = "EI168";
            // 
            // xtrDataDate1
            // 
            this.xtrDataDate1.AllowNullValues = false;
            this.xtrDataDate1.DateFormat =  DateFormats.MinusShort;
            this.xtrDataDate1.DateType =  IDateType.Miladi;
            this.xtrDataDate1.DateValue = 44758d;
            this.xtrDataDate1.DefaultValue =  new System.DateTime(0L);
            this.xtrDataDate1.FieldName = "TableTm";
            this.xtrDataDate1.LabelText = "وقت اصدار الفاتورة";
            this.xtrDataDate1.LabelWord = "TableTm";
            this.xtrDataDate1.Location =  new System.Drawing.Point(602, 33);
            this.xtrDataDate1.MinimumSize =  new System.Drawing.Size(50, 21);
            this.xtrDataDate1.Name = "xtrDataDate1";
            this.xtrDataDate1.OnlyDate = false;
            this.xtrDataDate1.RelatedTimeControl = null;
            this.xtrDataDate1.SaveInField = "TAblETIme";
            this.xtrDataDate1.Size =  new System.Drawing.Size(244, 21);
            this.xtrDataDate1.TabIndex = 50;
            this.xtrDataDate1.Text = "";
            this.xtrDataDate1.TextEditorWidth = 159;
            this.xtrDataDate1.Value =  new System.DateTime(2022, 7, 18, 0, 0, 0, 0);
            this.xtrDataDate1.ValueEquation = "";
            this.xtrDataDate1.Visible = false;
            this.xtrDataDate1.Word = "TableTm";
            // 
            // NmbRound
            //
            this.NmbRound.ActivateAltAction = false;
            this.NmbRound.AllowNegative = true;
            this.NmbRound.AllowPart = true;
            this.NmbRound.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.NmbRound.AutoNumber = false;
            this.NmbRound.CharsList = "";
            this.NmbRound.ClearOnNew = true;
            this.NmbRound.DefaultValue = 0d;
            this.NmbRound.FieldName = "ROUND";
            this.NmbRound.FormatCostom = "0.00#";
            this.NmbRound.FormatType = IFormatetype.Ammount;
            this.NmbRound.IsNeeded = false;
            this.NmbRound.IsUnique = false;
            this.NmbRound.LabelText = "فارق التقريب";
            this.NmbRound.LabelWord = "ROUND";
            this.NmbRound.Location =  new System.Drawing.Point(574, 500);
            this.NmbRound.MaxLength = 256;
            this.NmbRound.Name = "NmbRound";
            this.NmbRound.RelatedLabel = null;
            this.NmbRound.ReserveWord = "";
            this.NmbRound.SaveInField = "Round";
            this.NmbRound.Size =  new System.Drawing.Size(202, 21);
            this.NmbRound.TabIndex = 51;
            this.NmbRound.TabStop = false;
            this.NmbRound.TextAlign =  System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbRound.TextEditorWidth = 173;
            this.NmbRound.UseGroupStartNumber = false;
            this.NmbRound.Value = 0d;
            this.NmbRound.ValueEquation = "";
            this.NmbRound.Visible = false;
            this.NmbRound.Word = "ROUND";
            // 
            // SrhList
            //
            this.SrhList.ClearOnNew = true;
            this.SrhList.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.SrhList.DefaultValue = "";
            this.SrhList.FieldName = "List";
            this.SrhList.IsNeeded = false;
            this.SrhList.IsUnique = false;
            this.SrhList.LabelText = "ربح القائمة";
            this.SrhList.LabelWord = "List";
            this.SrhList.Location =  new System.Drawing.Point(574, 606);
            this.SrhList.MaxLength = 256;
            this.SrhList.Name = "SrhList";
            this.SrhList.RelatedLabel = null;
            this.SrhList.SaveInField = "Issuser";
            this.SrhList.SearchAutoType =  ICardType.NormalAccounts;
            this.SrhList.SearchCondition = "";
            this.SrhList.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.SrhList.Size =  new System.Drawing.Size(179, 21);
            this.SrhList.TabIndex = 52;
            this.SrhList.TabStop = false;
            this.SrhList.Text = "";
            this.SrhList.TextEditorWidth = 104;
            this.SrhList.Value = "";
            this.SrhList.ValueEquation = "";
            this.SrhList.Visible = false;
            this.SrhList.Word = "List";
            // 
            // BtnContactUs
            //
            this.BtnContactUs.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.BtnContactUs.Enabled = false;
            this.BtnContactUs.FieldName = "ContactUS";
            this.BtnContactUs.Location =  new System.Drawing.Point(566, 670);
            this.BtnContactUs.Name = "BtnContactUs";
            this.BtnContactUs.PrepareChildItems =  false;
            this.BtnContactUs.Size =  new System.Drawing.Size(109, 23);
            this.BtnContactUs.TabIndex = 53;
            this.BtnContactUs.Text = "ContactUS";
            this.BtnContactUs.Visible = false;
            this.BtnContactUs.Word = "ContactUS";
            // 
            // BtReturn
            // 
            this.BtReturn.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Right;
            this.BtReturn.BackgroundImageLayout =  ImageLayout.Stretch;
            this.BtReturn.FieldName = "GetSame";
            this.BtReturn.ImageAlign =  System.Drawing.ContentAlignment.BottomRight;
            this.BtReturn.Location =  new System.Drawing.Point(971, 202);
            this.BtReturn.MyCommand =  FormCommand.None;
            this.BtReturn.Name = "BtReturn";
            this.BtReturn.Size =  new System.Drawing.Size(33, 31);
            this.BtReturn.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("normal", global::Dalratra.Properties.Resources.Pic053)});
            this.BtReturn.TabIndex = 54;
            this.BtReturn.TabStop = false;
            this.BtReturn.TextImageRelation =  System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.BtReturn.Visible = false;
            this.BtReturn.Word = "";
            this.BtReturn.Click +=  this.DistributeGridAmounts;
            //
            // ExtraSearchOne
            //
            this.ExtraSearchOne.ClearOnNew = true;
            this.ExtraSearchOne.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.ExtraSearchOne.DefaultValue = "";
            this.ExtraSearchOne.FieldName = "Branch";
            this.ExtraSearchOne.IsNeeded = false;
            this.ExtraSearchOne.IsUnique = false;
            this.ExtraSearchOne.LabelText = "الفرع";
            this.ExtraSearchOne.LabelWord = "Branch";
            this.ExtraSearchOne.Location =  new System.Drawing.Point(574, 662);
            this.ExtraSearchOne.MaxLength = 256;
            this.ExtraSearchOne.Name = "ExtraSearchOne";
            this.ExtraSearchOne.RelatedLabel = null;
            this.ExtraSearchOne.SaveInField = "Branch";
            this.ExtraSearchOne.SearchAutoType =  ICardType.Branches;
            this.ExtraSearchOne.SearchCondition = "";
            this.ExtraSearchOne.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.ExtraSearchOne.Size =  new System.Drawing.Size(179, 21);
            this.ExtraSearchOne.TabIndex = 56;
            this.ExtraSearchOne.Text = "";
            this.ExtraSearchOne.TextEditorWidth = 110;
            this.ExtraSearchOne.Value = "";
            this.ExtraSearchOne.ValueEquation = "";
            this.ExtraSearchOne.Visible = false;
            this.ExtraSearchOne.Word = "Branch";
            // 
            // ExtraSearchTwo
            //
            this.ExtraSearchTwo.ClearOnNew = true;
            this.ExtraSearchTwo.CostomFilter =  CustomSecurityFilter.NeedToSet;
            this.ExtraSearchTwo.DefaultValue = "";
            this.ExtraSearchTwo.FieldName = "Prjct";
            this.ExtraSearchTwo.IsNeeded = false;
            this.ExtraSearchTwo.IsUnique = false;
            this.ExtraSearchTwo.LabelText = "المشروع";
            this.ExtraSearchTwo.LabelWord = "Prjct";
            this.ExtraSearchTwo.Location =  new System.Drawing.Point(574, 634);
            this.ExtraSearchTwo.MaxLength = 256;
            this.ExtraSearchTwo.Name = "ExtraSearchTwo";
            this.ExtraSearchTwo.RelatedLabel = null;
            this.ExtraSearchTwo.SaveInField = "PRJCT";
            this.ExtraSearchTwo.SearchAutoType =  ICardType.Projects;
            this.ExtraSearchTwo.SearchCondition = "";
            this.ExtraSearchTwo.SearchType =  Dalratra.Controls.SearchType.Normal;
            this.ExtraSearchTwo.Size =  new System.Drawing.Size(179, 21);
            this.ExtraSearchTwo.TabIndex = 55;
            this.ExtraSearchTwo.Text = "";
            this.ExtraSearchTwo.TextEditorWidth = 110;
            this.ExtraSearchTwo.Value = "";
            this.ExtraSearchTwo.ValueEquation = "";
            this.ExtraSearchTwo.Visible = false;
            this.ExtraSearchTwo.Word = "Prjct";
            // 
            // BtnExtraCommands
            //
            this.BtnExtraCommands.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Left;
            this.BtnExtraCommands.Enabled = false;
            this.BtnExtraCommands.FieldName = "ExtraCommands";
            this.BtnExtraCommands.Location =  new System.Drawing.Point(452, 670);
            this.BtnExtraCommands.Name = "BtnExtraCommands";
            this.BtnExtraCommands.PrepareChildItems =  false;
            this.BtnExtraCommands.Size =  new System.Drawing.Size(109, 23);
            this.BtnExtraCommands.TabIndex = 58;
            this.BtnExtraCommands.Text = "الاوامر الاضافية";
            this.BtnExtraCommands.Word = "ExtraCommands";
            // 
            // BtPayments
            //
            this.BtPayments.Anchor =  AnchorStyles.Bottom  |  AnchorStyles.Left;
            this.BtPayments.FieldName = "PayTyps";
            this.BtPayments.Location =  new System.Drawing.Point(207, 672);
            this.BtPayments.MyCommand =  FormCommand.None;
            this.BtPayments.Name = "BtPayments";
            this.BtPayments.NmbNetTotal = null;
            this.BtPayments.Size =  new System.Drawing.Size(119, 21);
            this.BtPayments.TabIndex = 59;
            this.BtPayments.TabStop = false;
            this.BtPayments.Text = "PayTyps";
            this.BtPayments.Word = "PayTyps";
            //
            // POS
            //
            this.AutoScaleDimensions =  new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSetOperationsButtons = false;
            this.CardCurrency =  this.ReceiverSearch;
            this.CardDateControl =  this.DtPrintDate;
            this.CardRate =  this.ExtraNumber;
            this.ClientSize =  new System.Drawing.Size(1008, 701);
            this.Controls.Add( this.BtnExtraCommands);
            this.Controls.Add( this.ExtraSearchOne);
            this.Controls.Add( this.ExtraSearchTwo);
            this.Controls.Add( this.BtReturn);
            this.Controls.Add( this.BtnContactUs);
            this.Controls.Add( this.SrhList);
            this.Controls.Add( this.NmbRound);
            this.Controls.Add( this.TxNote3);
            this.Controls.Add( this.xtrDataDate1);
            this.Controls.Add( this.CardTypeToggle);
            this.Controls.Add( this.TgPrint);
            this.Controls.Add( this.GrPrints);
            this.Controls.Add( this.POSButtonsPanel);
            this.Controls.Add( this.NmbDownPayment);
            this.Controls.Add( this.LpDiscRatio);
            this.Controls.Add( this.NbDiscRatio);
            this.Controls.Add( this.LpDisc);
            this.Controls.Add( this.NmbDisc);
            this.Controls.Add( this.NmbDs);
            this.Controls.Add( this.BtPayments);
            this.Controls.Add( this.NmbRent);
            this.Controls.Add( this.NmbTotal);
            this.Controls.Add( this.NmbEx);
            this.Controls.Add( this.LpNetTotal);
            this.Controls.Add( this.NmbNetTotal);
            this.Controls.Add( this.BtDeleteQty);
            this.Controls.Add( this.BtAddQty);
            this.Controls.Add( this.SrhAgent);
            this.Controls.Add( this.xtrToggleButton1);
            this.Controls.Add( this.TxBlnce);
            this.Controls.Add( this.NmbOrderNumber);
            this.Controls.Add( this.BtOpenCash);
            this.Controls.Add( this.BtnPayments);
            this.Controls.Add( this.TxNote2);
            this.Controls.Add( this.TxNotes);
            this.Controls.Add( this.SrhAgAccount);
            this.Controls.Add( this.SrhCreditCard);
            this.Controls.Add( this.SrhCostCenter);
            this.Controls.Add( this.CmbTables);
            this.Controls.Add( this.CmbPayMethod);
            this.Controls.Add( this.SrhStore);
            this.Controls.Add( this.InDate);
            this.Controls.Add( this.xtrDataNumber1);
            this.Controls.Add( this.ReceiverSearch);
            this.Controls.Add( this.ExtraNumber);
            this.Controls.Add( this.CmbForVat);
            this.Controls.Add( this.DtPrintDate);
            this.Controls.Add( this.EGDetails);
            this.Controls.Add( this.NmbLcTax);
            this.DataDateControl =  this.InDate;
            this.Name = "POS";
            this.PostedField = "MPST";
            this.SaveInTable = "pt_POS";
            this.Text = "نقاط البيع";
            this.FormWillBeLoad +=  this.OnFormLoad2;
            this.BeforeDataDelete +=  this.ValidateAccountChanges;
            this.DataDeletedSuccessfully +=  this.CheckAfterDelete;
            this.DataWillBeDeleted +=  this.CheckDeletedBills;
            this.BeforeDataUpdate +=  this.ConfirmClosing;
            this.DataRecordNew +=  this.ClearForNewBill;
            this.BeforeDataInsert +=  this.ValidateTableSelection;
            this.BeforeDataSave +=  this.ValidateBeforeSave;
            this.DataRecordLoaded +=  this.RefreshOnShown;
            this.FormLoaded +=  this.InitializeForm;
            this.Controls.SetChildIndex( this.NmbLcTax, 0);
            this.Controls.SetChildIndex( this.EGDetails, 0);
            this.Controls.SetChildIndex( this.DtPrintDate, 0);
            this.Controls.SetChildIndex( this.CmbForVat, 0);
            this.Controls.SetChildIndex( this.ExtraNumber, 0);
            this.Controls.SetChildIndex( this.ReceiverSearch, 0);
            this.Controls.SetChildIndex( this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex( this.InDate, 0);
            this.Controls.SetChildIndex( this.SrhStore, 0);
            this.Controls.SetChildIndex( this.CmbPayMethod, 0);
            this.Controls.SetChildIndex( this.CmbTables, 0);
            this.Controls.SetChildIndex( this.SrhCostCenter, 0);
            this.Controls.SetChildIndex( this.SrhCreditCard, 0);
            this.Controls.SetChildIndex( this.SrhAgAccount, 0);
            this.Controls.SetChildIndex( this.TxNotes, 0);
            this.Controls.SetChildIndex( this.TxNote2, 0);
            this.Controls.SetChildIndex( this.BtnPayments, 0);
            this.Controls.SetChildIndex( this.BtOpenCash, 0);
            this.Controls.SetChildIndex( this.NmbOrderNumber, 0);
            this.Controls.SetChildIndex( this.TxBlnce, 0);
            this.Controls.SetChildIndex( this.xtrToggleButton1, 0);
            this.Controls.SetChildIndex( this.SrhAgent, 0);
            this.Controls.SetChildIndex( this.BtAddQty, 0);
            this.Controls.SetChildIndex( this.BtDeleteQty, 0);
            this.Controls.SetChildIndex( this.NmbNetTotal, 0);
            this.Controls.SetChildIndex( this.LpNetTotal, 0);
            this.Controls.SetChildIndex( this.NmbEx, 0);
            this.Controls.SetChildIndex( this.NmbTotal, 0);
            this.Controls.SetChildIndex( this.NmbRent, 0);
            this.Controls.SetChildIndex( this.BtPayments, 0);
            this.Controls.SetChildIndex( this.NmbDs, 0);
            this.Controls.SetChildIndex( this.NmbDisc, 0);
            this.Controls.SetChildIndex( this.LpDisc, 0);
            this.Controls.SetChildIndex( this.NbDiscRatio, 0);
            this.Controls.SetChildIndex( this.LpDiscRatio, 0);
            this.Controls.SetChildIndex( this.NmbDownPayment, 0);
            this.Controls.SetChildIndex( this.POSButtonsPanel, 0);
            this.Controls.SetChildIndex( this.GrPrints, 0);
            this.Controls.SetChildIndex( this.TgPrint, 0);
            this.Controls.SetChildIndex( this.CardTypeToggle, 0);
            this.Controls.SetChildIndex( this.xtrDataDate1, 0);
            this.Controls.SetChildIndex( this.TxNote3, 0);
            this.Controls.SetChildIndex( this.NmbRound, 0);
            this.Controls.SetChildIndex( this.SrhList, 0);
            this.Controls.SetChildIndex( this.BtnContactUs, 0);
            this.Controls.SetChildIndex( this.BtReturn, 0);
            this.Controls.SetChildIndex( this.ExtraSearchTwo, 0);
            this.Controls.SetChildIndex( this.ExtraSearchOne, 0);
            this.Controls.SetChildIndex( this.BtnExtraCommands, 0);
            this.Controls.SetChildIndex( this.BtnInsert, 0);
            this.Controls.SetChildIndex( this.BtnPrint, 0);
            this.Controls.SetChildIndex( this.BtnClose, 0);
            this.Controls.SetChildIndex( this.BtnDelete, 0);
            this.Controls.SetChildIndex( this.BtnUpdate, 0);
            this.Controls.SetChildIndex( this.BtnNew, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EGDetails)).EndInit();
            this.POSButtonsPanel.Panel1.ResumeLayout(false);
            this.POSButtonsPanel.Panel2.ResumeLayout(false);
            this.POSButtonsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
