/*
 * Runs an OK/Cancel dialog that shows a bill's totals and its discount and tax breakdown, and
 * collects how the bill is paid: a down payment against a cash account plus a grid of payment
 * lines. A caller passes a PaymentDetailsBox, the bill's detail grid and its figures to ShowMe,
 * which copies the detail rows into BillValues and opens the dialog. The load events then build
 * the grid columns, run CalcValues to spread discount and tax over the lines, load earlier payment
 * rows and compute the amount paid. On acceptance the rows and new totals are written back into
 * the same box. Two flags, JustCheckIfUserWasPaid and FormIsLoading, stop value-change handlers
 * from re-entering the calculations.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

using TenTec.Windows.iGridLib;

using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using System.Resources;
using Dalratra.Forms;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools {
    /// <summary>
    /// Callers use ShowMe, which returns the same PaymentDetailsBox it was given; that box's
    /// ChangeAccepted is set only by the Accepted handler.
    /// </summary>
    public class FrmPaymentDetails : Dalratra.Controls.Forms.FormOKCancel {

        #region " Controls & Runtime Controls "

        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataDalratra.XtrDataText txtMemo;
        private Dalratra.Controls.Ribbon.ObdavoGroupBox gbSand;
        private Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid GDPayment;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyle2;
        /// <summary>
        /// Read-only; CalcCommonPayment sets it from the sum of the grid's lblTotal column and
        /// AmricanRatePack.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbDue;
        /// <summary>
        /// Cash account for the down payment; Accepted stores it in the Search1_0 column of the
        /// ValueType -1 row.
        /// </summary>
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCashAccount;
        /// <summary>
        /// Down payment amount; it goes into that row's Total only when it is positive and a cash
        /// account is chosen.
        /// </summary>
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbDownPayment;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbCurrentNetTotal;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbDisValue;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbDisRatio;
        private XtrButton btnRand;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbNetTotal;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbNetAfterTax;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbTaxRatio;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbInvoiceTax;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbItemsTax;
        public Dalratra.Controls.EnterDataXtra.XtrDataNumber NmbViewDisc;
        private ObdavoGroupBox gbLeft;
        /// <summary>
        /// Null unless the caller assigns it; FormLoaded passes it with DtInDate to
        /// AddAccountCurrencyGridLoc.
        /// </summary>
        public Dalratra.Controls.EnterDataXtra.XtrSearchData SrhCuurency;
        public Dalratra.Controls.EnterDataXtra.XtrDataDate DtInDate;
        /// <summary>
        /// Memo text used when the memo box is still empty after earlier rows are loaded.
        /// </summary>
        public string DefaultNotes;
        #endregion

        #region " Controls Dispose "

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region " Windows From Designer "

        /// <summary>
        /// Besides layout, this wires the grid's RowDeleted and CellValueChanged events, the
        /// ValueChanged events of the discount and tax fields, and the form's FormWillBeLoad, Load,
        /// FormLoaded and Accepted events.
        /// </summary>
        private void InitializeComponent() {
            this.SrhCashAccount = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.NmbDownPayment = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.txtMemo = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.gbSand = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            this.GDPayment = new Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid();
            this.iGCellStyle1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyle2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.NmbDue = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbCurrentNetTotal = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbDisValue = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbDisRatio = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.btnRand = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.NmbNetTotal = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbNetAfterTax = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbTaxRatio = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbInvoiceTax = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbItemsTax = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.NmbViewDisc = new Dalratra.Controls.EnterDataXtra.XtrDataNumber();
            this.gbLeft = new Dalratra.Controls.Ribbon.ObdavoGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.gbSand.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GDPayment)).BeginInit();
            this.gbLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // SrhCashAccount
            // 
            this.SrhCashAccount.ClearOnNew = true;
            this.SrhCashAccount.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.SrhCashAccount.DefaultValue = "";
            this.SrhCashAccount.IsNeeded = false;
            this.SrhCashAccount.IsUnique = false;
            this.SrhCashAccount.Location = new System.Drawing.Point(271, 191);
            this.SrhCashAccount.MaxLength = 256;
            this.SrhCashAccount.Name = "SrhCashAccount";
            this.SrhCashAccount.RelatedLabel = null;
            this.SrhCashAccount.SaveInField = "";
            this.SrhCashAccount.SearchAutoType = ICardType.NormalAccounts;
            this.SrhCashAccount.SearchCondition = "";
            this.SrhCashAccount.SearchType = Dalratra.Controls.SearchType.Normal;
            this.SrhCashAccount.Size = new System.Drawing.Size(280, 21);
            this.SrhCashAccount.TabIndex = 1;
            this.SrhCashAccount.Value = "";
            this.SrhCashAccount.ValueEquation = "";
            this.SrhCashAccount.Word = "lblMoneyAccount";
            // 
            // NmbDownPayment
            // 
            this.NmbDownPayment.ActivateAltAction = false;
            this.NmbDownPayment.AllowNegative = true;
            this.NmbDownPayment.AllowPart = true;
            this.NmbDownPayment.AutoNumber = false;
            this.NmbDownPayment.CharsList = "";
            this.NmbDownPayment.ClearOnNew = true;
            this.NmbDownPayment.DefaultValue = 0D;
            this.NmbDownPayment.FormatCostom = "";
            this.NmbDownPayment.FormatType = IFormatetype.Ammount;
            this.NmbDownPayment.IsNeeded = false;
            this.NmbDownPayment.IsUnique = false;
            this.NmbDownPayment.Location = new System.Drawing.Point(9, 191);
            this.NmbDownPayment.MaxLength = 256;
            this.NmbDownPayment.Name = "NmbDownPayment";
            this.NmbDownPayment.RelatedLabel = null;
            this.NmbDownPayment.ReserveWord = "";
            this.NmbDownPayment.SaveInField = "DownPayment";
            this.NmbDownPayment.Size = new System.Drawing.Size(252, 21);
            this.NmbDownPayment.TabIndex = 0;
            this.NmbDownPayment.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDownPayment.UseGroupStartNumber = false;
            this.NmbDownPayment.Value = 0D;
            this.NmbDownPayment.ValueEquation = "";
            this.NmbDownPayment.Word = "DownPayment";
            // 
            // txtMemo
            // 
            this.txtMemo.ActivateAltAction = false;
            this.txtMemo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMemo.CharsList = "";
            this.txtMemo.ClearOnNew = true;
            this.txtMemo.IsNeeded = false;
            this.txtMemo.IsUnique = false;
            this.txtMemo.Location = new System.Drawing.Point(9, 347);
            this.txtMemo.MaxLength = 256;
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.RelatedLabel = null;
            this.txtMemo.ReserveWord = "";
            this.txtMemo.SaveInField = "Memo";
            this.txtMemo.Size = new System.Drawing.Size(585, 21);
            this.txtMemo.TabIndex = 2;
            this.txtMemo.ValueEquation = "";
            this.txtMemo.Word = "Memo";
            // 
            // gbSand
            // 
            this.gbSand.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSand.BackColor = System.Drawing.SystemColors.Control;
            this.gbSand.Controls.Add(this.GDPayment);
            this.gbSand.Location = new System.Drawing.Point(10, 215);
            this.gbSand.Name = "gbSand";
            this.gbSand.RelatedControl = null;
            this.gbSand.ReplasmentLabel = "";
            this.gbSand.Size = new System.Drawing.Size(585, 128);
            this.gbSand.TabIndex = 3;
            this.gbSand.TabStop = false;
            this.gbSand.Text = "lblPayment";
            this.gbSand.Word = "lblPayment";
            // 
            // GDPayment
            // 
            this.GDPayment.AfectRowSaveEvent = false;
            this.GDPayment.AllowAddRows = true;
            this.GDPayment.AllowDeleteRows = true;
            this.GDPayment.AllowUserToSortData = true;
            this.GDPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GDPayment.AutoLoadData = true;
            this.GDPayment.AutoSaveData = true;
            this.GDPayment.BackColor = System.Drawing.SystemColors.Window;
            this.GDPayment.ClearOnNew = true;
            this.GDPayment.CurrencyField = "";
            this.GDPayment.CustomShowSource = "";
            this.GDPayment.DefaultCol.CellStyle = this.iGCellStyle1;
            this.GDPayment.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.GDPayment.ForeColor = System.Drawing.SystemColors.WindowText;
            this.GDPayment.Header.Height = 19;
            this.GDPayment.IsNeeded = true;
            this.GDPayment.Location = new System.Drawing.Point(6, 18);
            this.GDPayment.MainField = "";
            this.GDPayment.MinRowsCount = 0;
            this.GDPayment.Name = "GDPayment";
            this.GDPayment.NeedToSetChange = true;
            this.GDPayment.PassF2Key = false;
            this.GDPayment.PassF4Key = false;
            this.GDPayment.RecordGuideField = "";
            this.GDPayment.RowTextCol.CellStyle = this.iGCellStyle2;
            this.GDPayment.SaveinTable = "";
            this.GDPayment.ShowCancelQuestion = false;
            this.GDPayment.ShowNumbers = true;
            this.GDPayment.Size = new System.Drawing.Size(573, 103);
            this.GDPayment.TabIndex = 0;
            this.GDPayment.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.GDPayment.UseProgramStyle = true;
            this.GDPayment.WindowKey = "";
            this.GDPayment.Word = "";
            this.GDPayment.RowDeleted += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventHandler(this.GDPayment_RowDeleted);
            this.GDPayment.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.BoardGrid1_CellValueChanged);
            // 
            // NmbDue
            // 
            this.NmbDue.ActivateAltAction = false;
            this.NmbDue.AllowNegative = true;
            this.NmbDue.AllowPart = true;
            this.NmbDue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NmbDue.AutoNumber = false;
            this.NmbDue.CharsList = "";
            this.NmbDue.ClearOnNew = true;
            this.NmbDue.DefaultValue = 0D;
            this.NmbDue.FormatCostom = "";
            this.NmbDue.FormatType = IFormatetype.Ammount;
            this.NmbDue.IsNeeded = false;
            this.NmbDue.IsUnique = false;
            this.NmbDue.Location = new System.Drawing.Point(10, 377);
            this.NmbDue.MaxLength = 256;
            this.NmbDue.Name = "NmbDue";
            this.NmbDue.ReadOnly = true;
            this.NmbDue.RelatedLabel = null;
            this.NmbDue.ReserveWord = "";
            this.NmbDue.SaveInField = "DownPayment";
            this.NmbDue.Size = new System.Drawing.Size(234, 21);
            this.NmbDue.TabIndex = 4;
            this.NmbDue.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDue.UseGroupStartNumber = false;
            this.NmbDue.Value = 0D;
            this.NmbDue.ValueEquation = "";
            this.NmbDue.Word = "DownPayment";
            // 
            // NmbCurrentNetTotal
            // 
            this.NmbCurrentNetTotal.ActivateAltAction = false;
            this.NmbCurrentNetTotal.AllowNegative = true;
            this.NmbCurrentNetTotal.AllowPart = true;
            this.NmbCurrentNetTotal.AutoNumber = false;
            this.NmbCurrentNetTotal.CharsList = "";
            this.NmbCurrentNetTotal.ClearOnNew = true;
            this.NmbCurrentNetTotal.DefaultValue = 0D;
            this.NmbCurrentNetTotal.FormatCostom = "";
            this.NmbCurrentNetTotal.FormatType = IFormatetype.Ammount;
            this.NmbCurrentNetTotal.IsNeeded = false;
            this.NmbCurrentNetTotal.IsUnique = false;
            this.NmbCurrentNetTotal.Location = new System.Drawing.Point(6, 10);
            this.NmbCurrentNetTotal.MaxLength = 256;
            this.NmbCurrentNetTotal.Name = "NmbCurrentNetTotal";
            this.NmbCurrentNetTotal.ReadOnly = true;
            this.NmbCurrentNetTotal.RelatedLabel = null;
            this.NmbCurrentNetTotal.ReserveWord = "";
            this.NmbCurrentNetTotal.SaveInField = "";
            this.NmbCurrentNetTotal.Size = new System.Drawing.Size(252, 21);
            this.NmbCurrentNetTotal.TabIndex = 0;
            this.NmbCurrentNetTotal.TabStop = false;
            this.NmbCurrentNetTotal.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbCurrentNetTotal.UseGroupStartNumber = false;
            this.NmbCurrentNetTotal.Value = 0D;
            this.NmbCurrentNetTotal.ValueEquation = "";
            this.NmbCurrentNetTotal.Word = "CurrentIncludedTotal";
            // 
            // NmbDisValue
            // 
            this.NmbDisValue.ActivateAltAction = false;
            this.NmbDisValue.AllowNegative = true;
            this.NmbDisValue.AllowPart = true;
            this.NmbDisValue.AutoNumber = false;
            this.NmbDisValue.CharsList = "";
            this.NmbDisValue.ClearOnNew = true;
            this.NmbDisValue.DefaultValue = 0D;
            this.NmbDisValue.FormatCostom = "";
            this.NmbDisValue.FormatType = IFormatetype.Ammount;
            this.NmbDisValue.IsNeeded = false;
            this.NmbDisValue.IsUnique = false;
            this.NmbDisValue.Location = new System.Drawing.Point(340, 66);
            this.NmbDisValue.MaxLength = 256;
            this.NmbDisValue.Name = "NmbDisValue";
            this.NmbDisValue.ReadOnly = true;
            this.NmbDisValue.RelatedLabel = null;
            this.NmbDisValue.ReserveWord = "";
            this.NmbDisValue.SaveInField = "";
            this.NmbDisValue.Size = new System.Drawing.Size(252, 21);
            this.NmbDisValue.TabIndex = 5;
            this.NmbDisValue.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDisValue.UseGroupStartNumber = false;
            this.NmbDisValue.Value = 0D;
            this.NmbDisValue.ValueEquation = "";
            this.NmbDisValue.Word = "Discount";
            this.NmbDisValue.ValueChanged += new System.EventHandler(this.NmbDisValue_ValueChanged);
            // 
            // NmbDisRatio
            // 
            this.NmbDisRatio.ActivateAltAction = false;
            this.NmbDisRatio.AllowNegative = true;
            this.NmbDisRatio.AllowPart = true;
            this.NmbDisRatio.AutoNumber = false;
            this.NmbDisRatio.CharsList = "";
            this.NmbDisRatio.ClearOnNew = true;
            this.NmbDisRatio.DefaultValue = 0D;
            this.NmbDisRatio.FormatCostom = "";
            this.NmbDisRatio.FormatType = IFormatetype.Ammount;
            this.NmbDisRatio.IsNeeded = false;
            this.NmbDisRatio.IsUnique = false;
            this.NmbDisRatio.Location = new System.Drawing.Point(340, 38);
            this.NmbDisRatio.MaxLength = 256;
            this.NmbDisRatio.Name = "NmbDisRatio";
            this.NmbDisRatio.RelatedLabel = null;
            this.NmbDisRatio.ReserveWord = "";
            this.NmbDisRatio.SaveInField = "";
            this.NmbDisRatio.Size = new System.Drawing.Size(252, 21);
            this.NmbDisRatio.TabIndex = 5;
            this.NmbDisRatio.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbDisRatio.UseGroupStartNumber = false;
            this.NmbDisRatio.Value = 0D;
            this.NmbDisRatio.ValueEquation = "";
            this.NmbDisRatio.Word = "DiscountRatio";
            this.NmbDisRatio.ValueChanged += new System.EventHandler(this.NmbDisRatio_ValueChanged);
            // 
            // btnRand
            // 
            this.btnRand.Location = new System.Drawing.Point(296, 8);
            this.btnRand.MyCommand = Dalratra.Classes.FormCommand.None;
            this.btnRand.Name = "btnRand";
            this.btnRand.Size = new System.Drawing.Size(252, 25);
            this.btnRand.TabIndex = 6;
            this.btnRand.Text = "btnRand";
            this.btnRand.Visible = false;
            this.btnRand.Word = "btnRand";
            this.btnRand.Click += new System.EventHandler(this.btnRand_Click);
            // 
            // NmbNetTotal
            // 
            this.NmbNetTotal.ActivateAltAction = false;
            this.NmbNetTotal.AllowNegative = true;
            this.NmbNetTotal.AllowPart = true;
            this.NmbNetTotal.AutoNumber = false;
            this.NmbNetTotal.CharsList = "";
            this.NmbNetTotal.ClearOnNew = true;
            this.NmbNetTotal.DefaultValue = 0D;
            this.NmbNetTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
            this.NmbNetTotal.FormatCostom = "";
            this.NmbNetTotal.FormatType = IFormatetype.Ammount;
            this.NmbNetTotal.IsNeeded = false;
            this.NmbNetTotal.IsUnique = false;
            this.NmbNetTotal.Location = new System.Drawing.Point(6, 66);
            this.NmbNetTotal.MaxLength = 256;
            this.NmbNetTotal.Name = "NmbNetTotal";
            this.NmbNetTotal.ReadOnly = true;
            this.NmbNetTotal.RelatedLabel = null;
            this.NmbNetTotal.ReserveWord = "";
            this.NmbNetTotal.SaveInField = "";
            this.NmbNetTotal.Size = new System.Drawing.Size(291, 21);
            this.NmbNetTotal.TabIndex = 7;
            this.NmbNetTotal.TabStop = false;
            this.NmbNetTotal.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbNetTotal.UseGroupStartNumber = false;
            this.NmbNetTotal.Value = 0D;
            this.NmbNetTotal.ValueEquation = "";
            this.NmbNetTotal.Word = "NetAfterDiscount";
            // 
            // NmbNetAfterTax
            // 
            this.NmbNetAfterTax.ActivateAltAction = false;
            this.NmbNetAfterTax.AllowNegative = true;
            this.NmbNetAfterTax.AllowPart = true;
            this.NmbNetAfterTax.AutoNumber = false;
            this.NmbNetAfterTax.CharsList = "";
            this.NmbNetAfterTax.ClearOnNew = true;
            this.NmbNetAfterTax.DefaultValue = 0D;
            this.NmbNetAfterTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NmbNetAfterTax.FormatCostom = "";
            this.NmbNetAfterTax.FormatType = IFormatetype.Ammount;
            this.NmbNetAfterTax.IsNeeded = false;
            this.NmbNetAfterTax.IsUnique = false;
            this.NmbNetAfterTax.Location = new System.Drawing.Point(6, 150);
            this.NmbNetAfterTax.MaxLength = 256;
            this.NmbNetAfterTax.Name = "NmbNetAfterTax";
            this.NmbNetAfterTax.ReadOnly = true;
            this.NmbNetAfterTax.RelatedLabel = null;
            this.NmbNetAfterTax.ReserveWord = "";
            this.NmbNetAfterTax.SaveInField = "";
            this.NmbNetAfterTax.Size = new System.Drawing.Size(542, 32);
            this.NmbNetAfterTax.TabIndex = 10;
            this.NmbNetAfterTax.TabStop = false;
            this.NmbNetAfterTax.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbNetAfterTax.UseGroupStartNumber = false;
            this.NmbNetAfterTax.Value = 0D;
            this.NmbNetAfterTax.ValueEquation = "";
            this.NmbNetAfterTax.Word = "NetAfterTax";
            // 
            // NmbTaxRatio
            // 
            this.NmbTaxRatio.ActivateAltAction = false;
            this.NmbTaxRatio.AllowNegative = true;
            this.NmbTaxRatio.AllowPart = true;
            this.NmbTaxRatio.AutoNumber = false;
            this.NmbTaxRatio.CharsList = "";
            this.NmbTaxRatio.ClearOnNew = true;
            this.NmbTaxRatio.DefaultValue = 0D;
            this.NmbTaxRatio.FormatCostom = "";
            this.NmbTaxRatio.FormatType = IFormatetype.Ammount;
            this.NmbTaxRatio.IsNeeded = false;
            this.NmbTaxRatio.IsUnique = false;
            this.NmbTaxRatio.Location = new System.Drawing.Point(296, 122);
            this.NmbTaxRatio.MaxLength = 256;
            this.NmbTaxRatio.Name = "NmbTaxRatio";
            this.NmbTaxRatio.ReadOnly = true;
            this.NmbTaxRatio.RelatedLabel = null;
            this.NmbTaxRatio.ReserveWord = "";
            this.NmbTaxRatio.SaveInField = "";
            this.NmbTaxRatio.Size = new System.Drawing.Size(252, 21);
            this.NmbTaxRatio.TabIndex = 9;
            this.NmbTaxRatio.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbTaxRatio.UseGroupStartNumber = false;
            this.NmbTaxRatio.Value = 0D;
            this.NmbTaxRatio.ValueEquation = "";
            this.NmbTaxRatio.Word = "TaxRatio";
            this.NmbTaxRatio.ValueChanged += new System.EventHandler(this.NmbTaxRatio_ValueChanged);
            // 
            // NmbInvoiceTax
            // 
            this.NmbInvoiceTax.ActivateAltAction = false;
            this.NmbInvoiceTax.AllowNegative = true;
            this.NmbInvoiceTax.AllowPart = true;
            this.NmbInvoiceTax.AutoNumber = false;
            this.NmbInvoiceTax.CharsList = "";
            this.NmbInvoiceTax.ClearOnNew = true;
            this.NmbInvoiceTax.DefaultValue = 0D;
            this.NmbInvoiceTax.FormatCostom = "";
            this.NmbInvoiceTax.FormatType = IFormatetype.Ammount;
            this.NmbInvoiceTax.IsNeeded = false;
            this.NmbInvoiceTax.IsUnique = false;
            this.NmbInvoiceTax.Location = new System.Drawing.Point(6, 122);
            this.NmbInvoiceTax.MaxLength = 256;
            this.NmbInvoiceTax.Name = "NmbInvoiceTax";
            this.NmbInvoiceTax.ReadOnly = true;
            this.NmbInvoiceTax.RelatedLabel = null;
            this.NmbInvoiceTax.ReserveWord = "";
            this.NmbInvoiceTax.SaveInField = "";
            this.NmbInvoiceTax.Size = new System.Drawing.Size(252, 21);
            this.NmbInvoiceTax.TabIndex = 8;
            this.NmbInvoiceTax.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbInvoiceTax.UseGroupStartNumber = false;
            this.NmbInvoiceTax.Value = 0D;
            this.NmbInvoiceTax.ValueEquation = "";
            this.NmbInvoiceTax.Word = "Tax";
            this.NmbInvoiceTax.ValueChanged += new System.EventHandler(this.NmbInvoiceTax_ValueChanged);
            // 
            // NmbItemsTax
            // 
            this.NmbItemsTax.ActivateAltAction = false;
            this.NmbItemsTax.AllowNegative = true;
            this.NmbItemsTax.AllowPart = true;
            this.NmbItemsTax.AutoNumber = false;
            this.NmbItemsTax.CharsList = "";
            this.NmbItemsTax.ClearOnNew = true;
            this.NmbItemsTax.DefaultValue = 0D;
            this.NmbItemsTax.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F, System.Drawing.FontStyle.Bold);
            this.NmbItemsTax.FormatCostom = "";
            this.NmbItemsTax.FormatType = IFormatetype.Ammount;
            this.NmbItemsTax.IsNeeded = false;
            this.NmbItemsTax.IsUnique = false;
            this.NmbItemsTax.Location = new System.Drawing.Point(6, 94);
            this.NmbItemsTax.MaxLength = 256;
            this.NmbItemsTax.Name = "NmbItemsTax";
            this.NmbItemsTax.ReadOnly = true;
            this.NmbItemsTax.RelatedLabel = null;
            this.NmbItemsTax.ReserveWord = "";
            this.NmbItemsTax.SaveInField = "";
            this.NmbItemsTax.Size = new System.Drawing.Size(291, 21);
            this.NmbItemsTax.TabIndex = 11;
            this.NmbItemsTax.TabStop = false;
            this.NmbItemsTax.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbItemsTax.UseGroupStartNumber = false;
            this.NmbItemsTax.Value = 0D;
            this.NmbItemsTax.ValueEquation = "";
            this.NmbItemsTax.Word = "ItemsTax";
            // 
            // NmbViewDisc
            // 
            this.NmbViewDisc.ActivateAltAction = false;
            this.NmbViewDisc.AllowNegative = true;
            this.NmbViewDisc.AllowPart = true;
            this.NmbViewDisc.AutoNumber = false;
            this.NmbViewDisc.CharsList = "";
            this.NmbViewDisc.ClearOnNew = true;
            this.NmbViewDisc.DefaultValue = 0D;
            this.NmbViewDisc.FormatCostom = "";
            this.NmbViewDisc.FormatType = IFormatetype.Ammount;
            this.NmbViewDisc.IsNeeded = false;
            this.NmbViewDisc.IsUnique = false;
            this.NmbViewDisc.Location = new System.Drawing.Point(6, 38);
            this.NmbViewDisc.MaxLength = 256;
            this.NmbViewDisc.Name = "NmbViewDisc";
            this.NmbViewDisc.RelatedLabel = null;
            this.NmbViewDisc.ReserveWord = "";
            this.NmbViewDisc.SaveInField = "";
            this.NmbViewDisc.Size = new System.Drawing.Size(252, 21);
            this.NmbViewDisc.TabIndex = 5;
            this.NmbViewDisc.TextAlignment = System.Windows.Forms.HorizontalAlignment.Center;
            this.NmbViewDisc.UseGroupStartNumber = false;
            this.NmbViewDisc.Value = 0D;
            this.NmbViewDisc.ValueEquation = "";
            this.NmbViewDisc.Word = "ViewDiscount";
            this.NmbViewDisc.ValueChanged += new System.EventHandler(this.NmbViewDisc_ValueChanged);
            // 
            // gbLeft
            // 
            this.gbLeft.BackColor = System.Drawing.SystemColors.Control;
            this.gbLeft.Controls.Add(this.NmbItemsTax);
            this.gbLeft.Controls.Add(this.NmbCurrentNetTotal);
            this.gbLeft.Controls.Add(this.NmbNetAfterTax);
            this.gbLeft.Controls.Add(this.NmbDisValue);
            this.gbLeft.Controls.Add(this.NmbTaxRatio);
            this.gbLeft.Controls.Add(this.NmbViewDisc);
            this.gbLeft.Controls.Add(this.NmbInvoiceTax);
            this.gbLeft.Controls.Add(this.NmbDisRatio);
            this.gbLeft.Controls.Add(this.NmbNetTotal);
            this.gbLeft.Controls.Add(this.btnRand);
            this.gbLeft.Location = new System.Drawing.Point(2, -1);
            this.gbLeft.Name = "gbLeft";
            this.gbLeft.RelatedControl = null;
            this.gbLeft.ReplasmentLabel = "";
            this.gbLeft.Size = new System.Drawing.Size(599, 187);
            this.gbLeft.TabIndex = 12;
            this.gbLeft.TabStop = false;
            this.gbLeft.Word = "";
            // 
            // FrmPaymentDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 411);
            this.Controls.Add(this.gbSand);
            this.Controls.Add(this.txtMemo);
            this.Controls.Add(this.SrhCashAccount);
            this.Controls.Add(this.NmbDue);
            this.Controls.Add(this.NmbDownPayment);
            this.Controls.Add(this.gbLeft);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.5F);
            this.Name = "FrmPaymentDetails";
            this.Text = "lblPayment";
            this.Word = "lblPayment";
            this.FormWillBeLoad += new System.EventHandler(this.FrmPaymentDetailsNotesS_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.FrmPaymentDetailsNotesS_Accepted);
            this.Load += new System.EventHandler(this.FrmPaymentDetailsNotesS_Load);
            this.FormLoaded += new System.EventHandler(this.FrmPaymentDetailsNotesS_FormLoaded);
            this.Controls.SetChildIndex(this.gbLeft, 0);
            this.Controls.SetChildIndex(this.NmbDownPayment, 0);
            this.Controls.SetChildIndex(this.NmbDue, 0);
            this.Controls.SetChildIndex(this.SrhCashAccount, 0);
            this.Controls.SetChildIndex(this.txtMemo, 0);
            this.Controls.SetChildIndex(this.gbSand, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.gbSand.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GDPayment)).EndInit();
            this.gbLeft.ResumeLayout(false);
            this.gbLeft.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #region " Common Fields "
        /// <summary>
        /// Extra controls registered through AddDistriputeControl; GetCustomFieldsValues reads them
        /// on each bill aggregation.
        /// </summary>
        private List<IntAndControl> CustomDistriputedControls;
        private bool HasCustomDistriputed;
        /// <summary>
        /// Box handed to ShowMe; its rows are loaded into the grid in FormLoaded, replaced on
        /// Accepted and returned to the caller.
        /// </summary>
        private PaymentDetailsBox CurReturnDt;
        /// <summary>
        /// Invoice key that selects earlier BoardNotes rows; when it is empty, that query is
        /// skipped.
        /// </summary>
        private string OnKay;
        private string CurrencyPack;
        /// <summary>
        /// Positive values make the query match on the Invoice1 column; zero or negative values
        /// match on Invoice2.
        /// </summary>
        private int InSide;
        /// <summary>
        /// Rate that the sum of converted payments is passed with to Functions.Ratio to give
        /// NmbDue.
        /// </summary>
        private double AmricanRatePack;
        /// <summary>
        /// Rounding step used by btnRand; zero makes the button show a message instead.
        /// </summary>
        private double Curdouble;
        public double CurDiscounts;
        private bool ValuesCalculated;
        private double OldValuesDisctions;
        public double CurBillTaxRatio;
        public double CurBillTaxRound;
        /// <summary>
        /// One entry per non-empty detail row; it is filled only when ShowMe receives a detail
        /// grid. CalcValues rewrites the discount and tax fields of each entry.
        /// </summary>
        private List<BillDetailValue> BillValues;
        public bool CurTotalIncludeTax;
        public int PayMethod;
        /// <summary>
        /// Totals forces ShowDiscountsMethods off; Normal hides the discount fields.
        /// </summary>
        private iBillFeatures BillTypeFeature;
        private bool ShowDiscountsMethods;
        private double TInValue;
        /// <summary>
        /// Guard for CalcCommonPayment. It is also held true during setup in ShowMe and FormLoaded,
        /// so value changes made there do not trigger that recalculation.
        /// </summary>
        private bool JustCheckIfUserWasPaid;
        private double OldDiscountValue;
        private double BalanceTaxRatio;
        /// <summary>
        /// Index of the last grid row filled by DecodRow. It starts at -1 and is never reset, so
        /// loaded rows fill grid rows 0, 1, 2… in arrival order.
        /// </summary>
        private int currentValuesIndex;
        /// <summary>
        /// Guard shared by the discount handlers, so a value they set does not re-run the same
        /// calculation.
        /// </summary>
        private bool FormIsLoading;

        #endregion

        #region " Common Methods "

        /// <summary>
        /// Records the control with its type code. The first call creates the list and turns on
        /// HasCustomDistriputed. Later, only number boxes and grids add to the aggregates; other
        /// types are kept but ignored.
        /// </summary>
        public void AddDistriputeControl(Control Cr) {
            if (CustomDistriputedControls == null) {
                CustomDistriputedControls = new List<IntAndControl>();
                HasCustomDistriputed = true;
            }
            ControlType Code = Dalratra.Controls.ControlsLibraries.TypeOfControl(Cr);
            CustomDistriputedControls.Add(new IntAndControl((int)Code, Cr));
        }

        /// <summary>
        /// Reading this property recalculates every line and summary field through CalcValues
        /// without redistribution, and then yields 0. ShowMe and CalcCommonPayment read it, so each
        /// read also refreshes the summary fields.
        /// </summary>
        public double CurItemsTax {
            get {
                CalcValues(0, false, false);
                return 0;
            }
        }

        /// <summary>
        /// Each entry is read, changed and stored back at the same index, so the change reaches the
        /// list whatever the element's copy semantics.
        /// </summary>
        private void RemoveDiscountsAndWise() {
            for (int i = 0; i < BillValues.Count; i++) {
                BillDetailValue CurVal = BillValues[i];
                CurVal.BillTax = 0;
                CurVal.Discount1 = 0;
                BillValues[i] = CurVal;
            }
        }

        /// <summary>
        /// Spreads a bill-level total over the lines and refreshes the summary fields. With OldWay
        /// false, the target comes from the lines' own figures plus tax. With OldWay true, NewTotal
        /// is the target after the view discount, and each line gets a share by Functions.Ratio of
        /// its NetValue to the base total. Each line's Discount1 then absorbs the gap to its gross
        /// value.
        /// </summary>
        private void CalcValues(double NewTotal, bool OldWay, bool DoingFix) {
            ValuesCalculated = true;
            BillDetailValue BillValue = GetBillValues(false);
            if (OldWay) {
                // Earlier bill taxes and Discount1 values are cleared before a new target is
                // spread, so they do not stack.
                RemoveDiscountsAndWise();
            }
            double InGrid = OldWay ? NewTotal : BillValue.TotalValue - BillValue.DiscountValue;
            double BallTotal = BillValue.TotalValue - BillValue.DiscountValue;
            // A zero or negative target falls back to the base net of total minus discount, so
            // nothing is spread below it.
            if (OldWay && InGrid <= 0) {
                double NValue = BillValue.TotalValue - BillValue.DiscountValue;
                BallTotal = NValue;
                NewTotal = NValue;
                InGrid = NValue;
            }
            double sumValue = 0;
            double ratio = 0;
            double TaxOfInNet = 0;
            if (CurTotalIncludeTax) {
                // Tax contained in an inclusive amount: 115 at a 15 ratio gives 115 - 115/1.15 =
                // 15.
                TaxOfInNet = InGrid - InGrid / (1 + CurBillTaxRatio / 100.0);
                if (!OldWay) NewTotal = OldWay ? NewTotal : (InGrid - BillValue.Discounts);
            } else {
                // In exclusive mode the estimated item tax is added first, so the extracted bill
                // tax covers it.
                if (!OldWay) InGrid = InGrid + BillValue.TaxValue;
                TaxOfInNet = InGrid - InGrid / (1 + CurBillTaxRatio / 100.0);
                if (!OldWay) NewTotal = OldWay ? NewTotal : (InGrid + TaxOfInNet - BillValue.Discounts);
            }
            // Shows the view discount as a percentage of the bill's total value.
            NmbDisRatio.Value = Classes.Functions.Ratio(NmbViewDisc.Value, BillValue.TotalValue) * 100;
            for (int i = 0; i < BillValues.Count; i++) {
                BillDetailValue ds = BillValues[i];
                ds.Discount1 = 0;
                ds.BillTax = 0;
                double NetPrice = ds.NetValue;
                ratio = Classes.Functions.Ratio(NetPrice, BallTotal);
                sumValue = ratio * NewTotal;
                if (CurTotalIncludeTax) {
                    // Inclusive: the line's share is its final total. The bill tax is taken out of
                    // it (115 at 15 gives 15), then the item tax is taken out of the rest, and
                    // Discount1 is the line's gross minus the share.
                    ds.FinalNetTotal = sumValue;
                    NetPrice = sumValue - sumValue / ((100 + CurBillTaxRatio) / 100);
                    ds.BillTax = NetPrice;
                    NetPrice = sumValue - NetPrice;
                    ratio = ds.TaxRatio / 100.0;
                    ratio = NetPrice - NetPrice / (1 + ratio);
                    ds.TaxValue = ratio;
                    ratio = NetPrice - ratio;
                    NetPrice = ds.TotalValue + ds.ExtraValue - ds.DiscountValue;
                    ds.Discount1 = NetPrice - sumValue;
                } else {
                    if (OldWay) {
                        ds.FinalNetTotal = sumValue;
                        // Exclusive with a target: the line gets the same proportion of the whole
                        // bill tax. Discount1 is the gross minus what remains after both taxes are
                        // removed from the share.
                        NetPrice = TaxOfInNet * ratio;
                        ds.BillTax = NetPrice;
                        NetPrice = sumValue - NetPrice;
                        ratio = ds.TaxRatio / 100.0;
                        ratio = NetPrice - NetPrice / (1 + ratio);
                        ds.TaxValue = ratio;
                        ratio = NetPrice - ratio;
                        NetPrice = ds.TotalValue + ds.ExtraValue - ds.DiscountValue;
                        ds.Discount1 = NetPrice - ratio;
                    } else {
                        // Exclusive without a target: the taxes are added on top. NetValue 100
                        // with a 10 item ratio and a 5 bill ratio gives TaxValue 10, BillTax 5.5
                        // and FinalNetTotal 115.5.
                        ratio = ds.TaxRatio / 100.0;
                        sumValue = NetPrice * ratio;
                        ds.TaxValue = sumValue;
                        NetPrice = NetPrice + sumValue;
                        sumValue = NetPrice * CurBillTaxRatio / 100.0;
                        ds.BillTax = sumValue;
                        NetPrice = sumValue + NetPrice;
                        ds.FinalNetTotal = NetPrice;
                    }
                }
                BillValues[i] = ds;
            }
            // The summary is rebuilt as plain sums of the rewritten lines, not as estimates.
            BillValue = GetBillValues(true);
            TaxOfInNet = BillValue.BillTax;
            // The field writes up to the next flag change are bracketed by
            // ControlsLibraries.BreakValuesEvents. The net total written here uses the previous
            // discount and is replaced below.
            Dalratra.Controls.ControlsLibraries.BreakValuesEvents = true;
            NmbCurrentNetTotal.Value = CalcSum(BillTotalType.NetBeforeBillDiscount);
            NmbNetTotal.Value = NmbCurrentNetTotal.Value - NmbDisValue.Value;
            NmbItemsTax.Value = BillValue.TaxValue;
            NmbDisValue.Value = CalcSum(BillTotalType.Discount1) + CalcSum(BillTotalType.DiscountValue);
            NmbInvoiceTax.Value = TaxOfInNet;
            NmbNetAfterTax.Value = CalcSum(BillTotalType.FinalNetTotal);
            Dalratra.Controls.ControlsLibraries.BreakValuesEvents = false;
            // The net is recomputed as the after-tax total minus both taxes, after the flag is
            // cleared.
            NmbNetTotal.Value = NmbNetAfterTax.Value - (NmbItemsTax.Value + NmbInvoiceTax.Value);
            OldValuesDisctions = NmbViewDisc.Value;
        }

        /// <summary>
        /// Sums one chosen field over all lines; an empty list or an unlisted type gives 0.
        /// NetBeforeBillDiscount reads each line's NetValue.
        /// </summary>
        private double CalcSum(BillTotalType SumType) {
            double Returned = 0;
            foreach (BillDetailValue ds in BillValues) {
                switch (SumType) {
                    case BillTotalType.TotalValue: Returned += ds.TotalValue; break;
                    case BillTotalType.DiscountValue: Returned += ds.DiscountValue; break;
                    case BillTotalType.ExtraValue: Returned += ds.ExtraValue; break;
                    case BillTotalType.TaxValue: Returned += ds.TaxValue; break;
                    case BillTotalType.DiscountRatio: Returned += ds.DiscountRatio; break;
                    case BillTotalType.ExtraRatio: Returned += ds.ExtraRatio; break;
                    case BillTotalType.TaxRatio: Returned += ds.TaxRatio; break;
                    case BillTotalType.Discount1: Returned += ds.Discount1; break;
                    case BillTotalType.BillTax: Returned += ds.BillTax; break;
                    case BillTotalType.Discounts: Returned += ds.Discounts; break;
                    case BillTotalType.Extras: Returned += ds.Extras; break;
                    case BillTotalType.DiscountsAffectPrice: Returned += ds.DiscountsAffectPrice; break;
                    case BillTotalType.DiscountsAffectTax: Returned += ds.DiscountsAffectTax; break;
                    case BillTotalType.AffectedDiscounts: Returned += ds.AffectedDiscounts; break;
                    case BillTotalType.AffectedExtras: Returned += ds.AffectedExtras; break;
                    case BillTotalType.NetBeforeBillDiscount: Returned += ds.NetValue; break;
                    case BillTotalType.FinalNetTotal: Returned += ds.FinalNetTotal; break;
                }
            }
            return Returned;
        }

        /// <summary>
        /// Aggregates the lines, starting from the custom-control totals placed into the
        /// constructor. With Balance true, it sums the fields CalcValues wrote. With Balance false,
        /// it estimates item and bill tax from each line's base: DiscountValue plus TotalValue
        /// minus ExtraValue.
        /// </summary>
        private BillDetailValue GetBillValues(bool Balance) {
            Double7Values DS = GetCustomFieldsValues();
            BillDetailValue Returned = new BillDetailValue(0, 0, 0, 0, 0, 0, 0, 0, 0, DS.Value3, DS.Value4, 0, 0, DS.Value1, DS.Value2, 0);
            double NetPrice = 0;
            double Ninw = 0;
            for (int i = 0; i < BillValues.Count; i++) {
                BillDetailValue B = BillValues[i];
                if (Balance) {
                    Returned.TotalValue = Returned.TotalValue + B.TotalValue;
                    Returned.TaxValue = Returned.TaxValue + B.TaxValue;
                    Returned.Discount1 = Returned.Discount1 + B.Discount1;
                    Returned.DiscountValue = Returned.DiscountValue + B.DiscountValue;
                    Returned.ExtraValue = Returned.ExtraValue + B.ExtraValue;
                    Returned.BillTax = Returned.BillTax + B.BillTax;
                    Returned.FinalNetTotal = Returned.FinalNetTotal + B.FinalNetTotal;
                } else {
                    // Exclusive example: a base of 200 with a 10 item ratio adds 20 item tax, and
                    // a 5 bill ratio adds (200 + 20) × 5/100 = 11 bill tax.
                    Ninw = B.DiscountValue + B.TotalValue - B.ExtraValue;
                    Returned.DiscountValue = Returned.DiscountValue + (B.DiscountValue - B.ExtraValue);
                    Returned.Discount1 = Returned.Discount1 + B.Discount1;
                    Returned.TotalValue = Returned.TotalValue + B.TotalValue;
                    if (CurTotalIncludeTax)
                        NetPrice = Ninw - Ninw / (1 + B.TaxRatio / 100.0);
                    else NetPrice = Ninw * B.TaxRatio / 100.0;
                    Returned.TaxValue = Returned.TaxValue + NetPrice;
                    if (CurTotalIncludeTax) {
                        // In inclusive mode the running Discount1 total, not the line's own, is
                        // subtracted before the bill tax is extracted.
                        NetPrice = Ninw - Returned.Discount1 - NetPrice;
                        NetPrice = NetPrice - NetPrice / (1 + CurBillTaxRatio / 100.0);
                    } else {
                        NetPrice = Ninw + NetPrice;
                        NetPrice = NetPrice * CurBillTaxRatio / 100.0;
                    }
                    Returned.BillTax = Returned.BillTax + NetPrice;
                    BillValues[i] = B;
                }
            }
            return Returned;
        }

        /// <summary>
        /// Adds number-box values to Value1, and grid totals and discounts to Value1 and Value2.
        /// With no registered controls, it returns the freshly built value.
        /// </summary>
        private Double7Values GetCustomFieldsValues() {
            Double7Values Returned = new Double7Values(0);
            if (HasCustomDistriputed) {
                foreach (IntAndControl Iac in CustomDistriputedControls) {
                    switch ((ControlType)Iac.Number) {
                        case ControlType.NumberBox: Returned.Value1 = Returned.Value1 + ((XtrDataNumber)Iac.myControl).Value; break;
                        case ControlType.Grid:
                            Double7Values DD = GetGridValues((XtrEnterDataGrid)Iac.myControl);
                            Returned.Value1 = Returned.Value1 + DD.Value1;
                            Returned.Value2 = Returned.Value2 + DD.Value2;
                            break;
                    }
                }
            }
            return Returned;
        }

        /// <summary>
        /// Counts only rows whose category column has text. V1 and V2 sum the total and discount
        /// columns. The other four sums take only rows whose DiscountAffectP or DiscountAffectTax
        /// flag is false. For example, total 100, discount 10, with only DiscountAffectP false,
        /// gives V1 100, V2 10, BasicsDis 90, V3 100 and zero for the rest.
        /// </summary>
        private Double7Values GetGridValues(XtrEnterDataGrid Gd) {
            double V1 = 0;
            double V2 = 0;
            double V3 = 0;
            double V4 = 0;
            double BasicsDis = 0;
            double BasicsValues = 0;
            for (int i = 0; i < Gd.Rows.Count; i++) {
                if (!Functions.NoText(Gd["تصنيف", i])) {
                    V1 = V1 + Functions.CNumber(Gd["اجمالي", i]);
                    V2 = V2 + Functions.CNumber(Gd["خصم", i]);
                    if (Functions.CBoolean(Gd["DiscountAffectP", i]) == false)
                        BasicsDis = BasicsDis + Functions.CNumber(Gd["اجمالي", i]) - Functions.CNumber(Gd["خصم", i]);
                    if (Functions.CBoolean(Gd["DiscountAffectTax", i]) == false)
                        BasicsValues = BasicsValues + Functions.CNumber(Gd["اجمالي", i]) - Functions.CNumber(Gd["خصم", i]);
                    if (Functions.CBoolean(Gd["DiscountAffectP", i]) == false)
                        V3 = V3 + Functions.CNumber(Gd["اجمالي", i]);
                    if (Functions.CBoolean(Gd["DiscountAffectTax", i]) == false)
                        V4 = V4 + Functions.CNumber(Gd["خصم", i]);
                }
            }
            Double7Values Returned = new Double7Values(V1, V2, BasicsDis, BasicsValues, V3, V4);
            return Returned;
        }

        #endregion

        #region " Init "

        /// <summary>
        /// Fields are set to their defaults before InitializeComponent. currentValuesIndex must be
        /// -1 before DecodRow first runs.
        /// </summary>
        public FrmPaymentDetails() {
            components = null;
            SrhCuurency = null;
            DtInDate = null;
            DefaultNotes = "";
            CustomDistriputedControls = null;
            HasCustomDistriputed = false;
            OnKay = "";
            CurrencyPack = "";
            InSide = 1;
            AmricanRatePack = 0;
            Curdouble = 0;
            CurDiscounts = 0;
            ValuesCalculated = false;
            OldValuesDisctions = 0;
            CurBillTaxRatio = 0;
            CurBillTaxRound = 0;
            BillValues = null;
            CurTotalIncludeTax = false;
            PayMethod = 0;
            BillTypeFeature = iBillFeatures.None;
            ShowDiscountsMethods = true;
            TInValue = 0;
            JustCheckIfUserWasPaid = false;
            OldDiscountValue = 0;
            BalanceTaxRatio = 0;
            currentValuesIndex = -1;
            FormIsLoading = false;
            this.InitializeComponent();
        }

        /// <summary>
        /// Copies the caller's figures into fields before any calculation, because CurItemsTax and
        /// the discount handlers read them. JustCheckIfUserWasPaid stays true through setup, so tax
        /// and discount writes here do not run CalcCommonPayment.
        /// </summary>
        public PaymentDetailsBox ShowMe(PaymentDetailsBox oDt, string OnKy, int InvSide, string fCurrency, double fRate, double Vlu, double RoundValue, double _curDiscounts, XtrEnterDataGrid EGDetails, double _curBillTaxRatio, double _curBillTaxRound, bool _curTaxInTotal, int _payMethod, iBillFeatures _billtype, bool _showDiscountsMethods, double _curNetTotal) {
            TInValue = _curNetTotal;
            BillTypeFeature = _billtype;
            ShowDiscountsMethods = BillTypeFeature == iBillFeatures.Totals ? false : _showDiscountsMethods;
            JustCheckIfUserWasPaid = true;
            AmricanRatePack = fRate;
            CurrencyPack = fCurrency;
            CurReturnDt = oDt;
            InSide = InvSide;
            OnKay = OnKy;
            Curdouble = RoundValue;
            this.CurDiscounts = _curDiscounts;
            int i;
            if (EGDetails != null) {
                BillValues = new List<BillDetailValue>();
                for (i = 0; i < EGDetails.Rows.Count; i++) {
                    // Only rows with an item entry become lines; seven columns feed the
                    // constructor in a fixed order.
                    if (!Functions.NoText(EGDetails["الصنف", i]))
                        BillValues.Add(new BillDetailValue(Functions.CNumber(EGDetails["خصم", i]), Functions.CNumber(EGDetails["التفصيلى", i]), Functions.CNumber(EGDetails["الاضافى", i]), Functions.CNumber(EGDetails["التصنيف", i]), Functions.CNumber(EGDetails["اجمالي", i]), Functions.CNumber(EGDetails["خصم1", i]), Functions.CNumber(EGDetails["ضريبة", i]), 0, 0, 0, 0, 0, 0, 0, 0, 0));
                }
            }
            this.CurBillTaxRatio = _curBillTaxRatio;
            this.CurBillTaxRound = _curBillTaxRound;
            this.CurTotalIncludeTax = _curTaxInTotal;
            NmbTaxRatio.Value = CurBillTaxRatio;
            // The view discount and the discount value both start from the caller's discount.
            NmbViewDisc.Value = NmbDisValue.Value = this.CurDiscounts;
            // In exclusive mode the current net is the caller's value minus CurItemsTax. Reading
            // it also runs CalcValues.
            if (!CurTotalIncludeTax)
                NmbCurrentNetTotal.Value = Vlu - CurItemsTax;
            else {
                NmbCurrentNetTotal.Value = Vlu;
                NmbNetTotal.Value = NmbNetTotal.Value - CurItemsTax;
            }
            PayMethod = _payMethod;
            JustCheckIfUserWasPaid = false;
            switch (BillTypeFeature) {
                case iBillFeatures.Normal:
                    NmbViewDisc.Visible = NmbDisRatio.Visible = NmbDisValue.Visible = false;
                    break;
                default: break;
            }
            // After ShowMeAsDialog returns, the same box comes back; the caller checks
            // ChangeAccepted to tell OK from Cancel.
            ShowMeAsDialog();
            return CurReturnDt;
        }

        /// <summary>
        /// With discount methods shown, pay methods 0 and 1 in a single-currency database hide
        /// every payment input, move the memo up and shrink the form. With them hidden, the totals
        /// group is hidden and the payment inputs move to the top.
        /// </summary>
        private void ShowMethodsAndResize() {
            if (ShowDiscountsMethods) {
                switch (PayMethod) {
                    case 0:
                    case 1:
                        if (!DatabaseProperties.IsMultiCurrencies) {
                            NmbDue.Visible = gbSand.Visible = SrhCashAccount.Visible = NmbDownPayment.Visible = false;
                            txtMemo.Top = NmbDownPayment.Top;
                            this.Height = txtMemo.Top + 110;
                        }
                        break;
                }
            } else {
                gbLeft.Visible = false;
                NmbDownPayment.Top = SrhCashAccount.Top = 10;
                gbSand.Top = 40;
                gbSand.Width = 300;
            }
        }

        /// <summary>
        /// Column keys defined here are the ones read by ChangeRate, DecodRow, Accepted and
        /// GetGeneralFields; a renamed key must change everywhere. The date column is read-only.
        /// </summary>
        private void FrmPaymentDetailsNotesS_FormWillBeLoad(object sender, EventArgs e) {
            GDPayment.AddNumber("Total", "Total", true, "اجمالي", "lblTotal", DatabaseProperties.ValuesFormat);
            GDPayment.AddSearchColumn("Search1_0", "Currency", false, ICardType.NormalAccounts);
            GDPayment.AddSearchColumn("Search2_0", "Creditor", false, ICardType.CreditCards);
            GDPayment.AddSearchColumn("Value", "Value", false, ICardType.Currency);
            GDPayment.AddNumberView("OfCurrency", "OfCurrency", 100, "Rate", "lblTotal", DatabaseProperties.RateFormat, "");
            GDPayment.AddNumber("lblTotal", "التحصيلي", true, "Rate", "Total", DatabaseProperties.ValuesFormat);
            GDPayment.AddTextColumn("Memo");
            GDPayment.AddDateColumn("Date", "Date", 100, false, DatabaseProperties.ShortDateFormat).CellStyle.ReadOnly = iGBool.True;
        }
        /// <summary>
        /// Mirrors the key and second argument of each column added in FormWillBeLoad, in the same
        /// order.
        /// </summary>
        public List<TowStringsValue> GetGeneralFields() {
            List<TowStringsValue> DDD = new List<TowStringsValue>();
            DDD.Add(new TowStringsValue("Total", "Total"));
            DDD.Add(new TowStringsValue("Search1_0", "Currency"));
            DDD.Add(new TowStringsValue("Search2_0", "Creditor"));
            DDD.Add(new TowStringsValue("Value", "Value"));
            DDD.Add(new TowStringsValue("OfCurrency", "OfCurrency"));
            DDD.Add(new TowStringsValue("lblTotal", "التحصيلي"));
            DDD.Add(new TowStringsValue("Memo", "Memo"));
            DDD.Add(new TowStringsValue("Date", "Date"));
            return DDD;
        }

        /// <summary>
        /// Runs once when loading finishes. It sizes the grid to 100 rows before DecodRow writes
        /// into it by index. It adds Grd_CellChanged next to the designer's handler, so each cell
        /// change triggers both.
        /// </summary>
        private void FrmPaymentDetailsNotesS_FormLoaded(object sender, EventArgs e) {
            JustCheckIfUserWasPaid = true;
            XtrGridTools.SetRowsCount(100, GDPayment);
            GDPayment.CellValueChanged += new CellEventHandler(Grd_CellChanged);
            if (!Functions.NoText(OnKay)) {
                // Single quotes are doubled so the currency and key stay inside their SQL string
                // literals.
                string SafeCurrency = (CurrencyPack ?? "").Replace("'", "''");
                string SafeKey = OnKay.Replace("'", "''");
                string Sql = string.Concat(new string[] {
                    "Select New.*,CurrencyRate('", SafeCurrency,
                    "') As OfCurrency,New.Total*CurrencyRate('", SafeCurrency,
                    "') As lblTotal FROM BoardNotes As New Where New.Invoice", InSide > 0 ? "1" : "2",
                    "='", SafeKey, "' Order By New.ID" });
                TBReader Re = Functions.GetTBReader(Sql, DataAccessingType.Reader);
                // Rows already stored for this invoice are shown read-only on a yellow background.
                // Accepted skips read-only rows, so these rows are not returned a second time.
                while (Re.Read()) {
                    iGRow LoadedRow = DecodRow(Re.CurrentRow);
                    if (LoadedRow != null) {
                        LoadedRow.ReadOnly = iGBool.True;
                        LoadedRow.BackColor = Color.LightYellow;
                    }
                }
            }
            // Rows the caller passed in come after the stored ones, continuing from
            // currentValuesIndex.
            foreach (DataRow oRow in CurReturnDt.Rows) {
                DecodRow(oRow);
            }
            if (Functions.NoText(txtMemo.Text)) txtMemo.Text = DefaultNotes;
            ShowMethodsAndResize();
            JustCheckIfUserWasPaid = false;
            // The guard is released first, or this first calculation would return at once.
            CalcCommonPayment(true);
            Dalratra.Controls.ControlsLibraries.AddAccountCurrencyGridLoc(this, GDPayment, "Search1_0", "Value", "OfCurrency", SrhCuurency, DtInDate);
        }

        /// <summary>
        /// Recomputes totals from the summary fields rather than the lines. The guard stops
        /// re-entry, because the writes below raise the tax fields' ValueChanged handlers, which
        /// call back here.
        /// </summary>
        private void CalcCommonPayment(bool FromIndexer) {
            if (JustCheckIfUserWasPaid) return;
            JustCheckIfUserWasPaid = true;
            double Pp = 0;
            if (CurTotalIncludeTax) {
                // Inclusive: a current net of 230, no discount and ratio 15 give tax 30, an
                // after-tax total of 230, and a net of 200 after dividing by 1.15.
                NmbNetTotal.Value = NmbCurrentNetTotal.Value - NmbDisValue.Value;
                NmbItemsTax.Value = CurItemsTax;
                NmbInvoiceTax.Value = NmbNetTotal.Value - NmbNetTotal.Value / (1 + NmbTaxRatio.Value / 100.0);
                NmbNetAfterTax.Value = CurTotalIncludeTax ? NmbNetTotal.Value : NmbNetTotal.Value + NmbInvoiceTax.Value;
                NmbNetTotal.Value = NmbNetTotal.Value / (1 + NmbTaxRatio.Value / 100.0);
            } else {
                NmbItemsTax.Value = CurItemsTax;
                NmbNetTotal.Value = NmbCurrentNetTotal.Value - NmbDisValue.Value;
                NmbTaxRatio.Value = CurBillTaxRatio;
                // Exclusive: a net of 200, no item tax and ratio 15 give tax 30 and an after-tax
                // total of 230.
                NmbInvoiceTax.Value = (NmbNetTotal.Value + NmbItemsTax.Value) * (NmbTaxRatio.Value / 100.0);
                NmbNetAfterTax.Value = NmbNetTotal.Value + NmbInvoiceTax.Value + NmbItemsTax.Value;
                if (FromIndexer) {
                    BalanceTaxRatio = NmbItemsTax.Value / NmbCurrentNetTotal.Value;
                }
            }
            // NmbDue is built from every grid row's converted total, including read-only rows
            // loaded earlier.
            for (int i = 0; i < GDPayment.Rows.Count; i++) Pp += Functions.CNumber(GDPayment["lblTotal", i]);
            NmbDue.Value = Functions.Ratio(Pp, AmricanRatePack);
            OldDiscountValue = NmbDisValue.Value;
            JustCheckIfUserWasPaid = false;
        }

        private void Grd_CellChanged(object sender, CellEventArgs e) {
            ChangeRate(e.RowIndex, e.ColIndex);
        }

        /// <summary>
        /// Editing the Value column fetches that currency's rate into OfCurrency; editing Total
        /// recomputes lblTotal as Total times OfCurrency.
        /// </summary>
        private void ChangeRate(int i, int j) {
            string Eq = Functions.CString(GDPayment.Cols[j].Key).ToUpper();
            if (Eq == null) return;
            if (Eq == "VALUE") {
                GDPayment["OfCurrency", i] = Classes.DatabaseValues.CurrencyRate(Functions.CString(GDPayment[j, i]));
            } else if (Eq == "TOTAL") {
                GDPayment["lblTotal", i] = GDPayment.GetNumber(i, "Total*OfCurrency");
            }
        }

        /// <summary>
        /// Rebuilds the box's rows from scratch. The first row always has ValueType -1 and holds
        /// the cash account and memo, with the down payment amount only when it is positive and an
        /// account is set. Then comes one ValueType 1 row per editable grid line with a positive
        /// Total and an account in either search column.
        /// </summary>
        private void FrmPaymentDetailsNotesS_Accepted(object sender, System.ComponentModel.CancelEventArgs e) {
            CurReturnDt.Rows.Clear();
            if (CurReturnDt.Columns.IndexOf("ValueType") < 0) {
                CurReturnDt.Columns.Add("ValueType", typeof(int));
            }
            if (CurReturnDt.Columns.IndexOf("Amount") < 0) {
                CurReturnDt.Columns.Add("Amount", typeof(double));
            }
            if (NmbDownPayment.Value > 0 && !Functions.NoText(SrhCashAccount.Value))
                AddToTable(-1, "", SrhCashAccount.Value, "", NmbDownPayment.Value, 0, txtMemo.Text);
            else {
                AddToTable(-1, "", SrhCashAccount.Value, "", 0, 0, txtMemo.Text);
            }
            for (int i = 0; i < GDPayment.Rows.Count; i++) {
                if (GDPayment.Rows[i].ReadOnly != iGBool.True && Functions.CNumber(GDPayment["Total", i]) > 0 && (!Functions.NoText(Functions.CString(GDPayment["Search1_0", i])) || !Functions.NoText(Functions.CString(GDPayment["Search2_0", i]))))
                    AddToTable(Functions.CString(GDPayment["Value", i]), Functions.CString(GDPayment["Search1_0", i])
                        , Functions.CString(GDPayment["Search2_0", i])
                        , Functions.CNumber(GDPayment["Total", i]), Functions.CNumber(GDPayment["lblTotal", i])
                        , Functions.CString(GDPayment["Memo", i]));
            }
            CurReturnDt.DiscountChanged = NmbDisValue.Value > 0;
            CurReturnDt.NewNetBalance = NmbNetTotal.Value;
            CurReturnDt.NewDiscount = NmbDisValue.Value;
            CurReturnDt.NewTax = NmbInvoiceTax.Value;
            // Stored as a fraction: 15 becomes 0.15.
            CurReturnDt.TaxRatio = NmbTaxRatio.Value / 100.0;
            CurReturnDt.NewNetTotal = NmbNetAfterTax.Value;
            CurReturnDt.NewViewDiscount = NmbViewDisc.Value;
            CurReturnDt.ChangeAccepted = true;
        }

        /// <summary>
        /// Grid-line form: the row is tagged ValueType 1.
        /// </summary>
        private void AddToTable(string Er, string Accountname, string CurName, double qr, double vd, string Memo) {
            AddToTable(1, Er, Accountname, CurName, qr, vd, Memo);
        }
        private void AddToTable(int _ValueType, string Er, string Accountname, string CurName, double qr, double vd, string Memo) {
            DataRow oo = CurReturnDt.NewRow();
            oo["ValueType"] = _ValueType;
            oo["Value"] = CorrectedToNullString(Er);
            oo["Search1_0"] = CorrectedToNullString(Accountname);
            oo["Search2_0"] = CorrectedToNullString(CurName);
            oo["Total"] = qr;
            oo["lblTotal"] = vd;
            oo["Memo"] = CorrectedToNullString(Memo);
            CurReturnDt.Rows.Add(oo);
        }
        /// <summary>
        /// Blank text is stored as DBNull rather than an empty string.
        /// </summary>
        private Object CorrectedToNullString(string ff) {
            if (Functions.NoText(ff)) return DBNull.Value; return ff;
        }

        /// <summary>
        /// A row with ValueType below 0 fills the down payment fields and returns null, so the
        /// caller neither restyles it nor uses a grid row. Any other row fills the next grid row
        /// with every column whose key exists in the source table.
        /// </summary>
        private TenTec.Windows.iGridLib.iGRow DecodRow(DataRow CurR) {
            if (Functions.CInt(CurR["ValueType"]) < 0) {
                NmbDownPayment.Value = Functions.CNumber(CurR["Total"]);
                txtMemo.Text = Functions.CString(CurR["Memo"]);
                if (!Functions.NoText(CurR["Search1_0"]))
                    SrhCashAccount.Value = Functions.CString(CurR["Search1_0"]);
                return null;
            } else {
                currentValuesIndex++;
                foreach (iGCol Ig in GDPayment.Cols) {
                    if (CurR.Table.Columns.IndexOf(Ig.Key) > -1) {
                        GDPayment[Ig.Key, currentValuesIndex] = CurR[Ig.Key];
                    }
                }
                return GDPayment.Rows[currentValuesIndex];
            }
        }

        /// <summary>
        /// A removed payment line changes the paid total, so NmbDue is recomputed.
        /// </summary>
        private void GDPayment_RowDeleted(object sender, EventArgs e) {
            CalcCommonPayment(false);
        }

        /// <summary>
        /// After recomputing the paid total, the view discount is reapplied so the line allocation
        /// follows.
        /// </summary>
        private void BoardGrid1_CellValueChanged(object sender, CellEventArgs e) {
            CalcCommonPayment(false);
            NmbViewDisc_ValueChanged(NmbViewDisc, e);
        }

        private void NmbDisValue_ValueChanged(object sender, EventArgs e) {
            if (FormIsLoading) return;
            FormIsLoading = true;
            // A discount of 20 on a current net of 200 shows as ratio 10.
            NmbDisRatio.Value = Functions.Ratio(NmbDisValue.Value, NmbCurrentNetTotal.Value) * 100;
            CalcCommonPayment(false);
            FormIsLoading = false;
        }

        private void NmbDisRatio_ValueChanged(object sender, EventArgs e) {
            if (FormIsLoading) return;
            FormIsLoading = true;
            // A ratio of 10 on 200 sets the view discount to 20. The guard makes that change's
            // handler return early, so it is released and the handler is called directly.
            NmbViewDisc.Value = NmbCurrentNetTotal.Value * NmbDisRatio.Value / 100;
            FormIsLoading = false;
            NmbViewDisc_ValueChanged(NmbViewDisc, e);
        }

        private void btnRand_Click(object sender, EventArgs e) {
            if (Curdouble == 0) Functions.MsgBox("لا توجد قيمه للتقريب");
            else {
                // Adds the remainder of the after-tax total over the step to the discount: 1234.5
                // with step 10 adds 4.5. The button is hidden by the designer.
                double TheRound = NmbNetAfterTax.Value;
                double rem = TheRound % Curdouble;
                NmbDisValue.Value = NmbDisValue.Value + rem;
            }
        }

        /// <summary>
        /// A changed tax ratio changes the invoice tax and the after-tax total.
        /// </summary>
        private void NmbTaxRatio_ValueChanged(object sender, EventArgs e) {
            CalcCommonPayment(false);
        }

        private void NmbInvoiceTax_ValueChanged(object sender, EventArgs e) {
            CalcCommonPayment(false);
        }

        /// <summary>
        /// The first pass gives the undiscounted after-tax total. The second spreads that total
        /// minus the view discount over the lines when the discount is positive; otherwise it
        /// repeats the plain calculation. For example, 1150 with a view discount of 50 spreads
        /// 1100.
        /// </summary>
        private void NmbViewDisc_ValueChanged(object sender, EventArgs e) {
            if (FormIsLoading) return;
            FormIsLoading = true;
            CalcValues(0, false, false);
            double DD = NmbNetAfterTax.Value - NmbViewDisc.Value;
            CalcValues(DD, (NmbViewDisc.Value > 0), false);
            FormIsLoading = false;
        }

        /// <summary>
        /// In exclusive mode the gap between the computed after-tax total and the caller's net
        /// total becomes the view discount, so 1150 against 1100 gives 50. The final call then
        /// spreads the reduced total over the lines.
        /// </summary>
        private void FrmPaymentDetailsNotesS_Load(object sender, EventArgs e) {
            CalcValues(0, false, false);
            if (!CurTotalIncludeTax) {
                NmbViewDisc.Value = NmbNetAfterTax.Value - TInValue;
                CalcValues(0, false, false);
            }
            CalcValues(NmbNetAfterTax.Value - NmbViewDisc.Value, (NmbViewDisc.Value > 0), false);
        }
        #endregion
    }
}
