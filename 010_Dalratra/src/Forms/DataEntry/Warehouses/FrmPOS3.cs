/*
 * A point-of-sale form built on FrmPOSE that moves inherited controls into a split container and
 * adds keypad input, account buttons, payment-method buttons and a payment account button that
 * cycles through its accounts. Once the form has loaded, account buttons are read from a table
 * named after the form. Clicking one of them fills PayMethodsBottons with buttons for that code,
 * and those buttons either reload the panel or add an item row to EGDetails. Keypad input in
 * CashboxesButtons writes an item name and/or a quantity into the grid and records the row in
 * LastQtyRow, which payment-method buttons later write into. Two toggle buttons switch Panel2
 * between the payment panel and the search group.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Warehouses.POS3Components;
using Dalratra.Controls.VSControls;
using System.ComponentModel;
using System.Drawing;
using Dalratra.Controls;
using Dalratra.Controls.Winform;
using Dalratra.Controls.SpControls;
using Dalratra.Classes;

using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    /// <summary>
    /// نقاط البيع3
    /// </summary>
    public class FrmPOS3 : FrmPOSE
    {
        #region Variables
        /// <summary>
        /// Pairs of (value of MyOrder field "OnBtnN", field name "OnBtnN"), in field order. It
        /// stays null when all five fields are empty, and then BtnPayment and lbPayMethods stay
        /// hidden.
        /// </summary>
        List<TowStringsValue> MyBaggs = null;

        #endregion

        /// <summary>
        /// Grid row last filled by keypad input or an item button. It is -1 when no row is set, and
        /// PayMethodButton_Click does nothing until it becomes non-negative. It is reset on each
        /// new record.
        /// </summary>
        int LastQtyRow = -1;
        /// <summary>
        /// Re-entry guard for the toggle handlers, so that setting Checked on the partner toggle
        /// cannot run the partner's logic back into this one.
        /// </summary>
        bool NotToo = false;

        #region InitializeComponent
        private IContainer MyContainer;

        /// <summary>
        /// Clean up any resources being used.
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on the managed path. The base call runs in both
            // cases.
            if (disposing && (MyContainer != null))
            {
                MyContainer.Dispose();
            }
            base.Dispose(disposing);
        }
        private ListBottons lbAccountButtons;
        private NumberAndText CashboxesButtons;
        private ListBottons lbPayMethods;
        private XtrButton BtnPayment;
        private FlowGridPanel PayMethodsBottons;
        private XtrToggleButton xTbPayMethod;
        private XtrToggleButton xTbPayment;
        private YXPanel YXPPayment;
        private Elegant.Ui.Label xtLabel10;
        private ObdavoGroupBox EXWCreditCard;
        private ObdavoLabel EXWCreditCardLabel;
        public XtrDataNumber NmbPiece;
        private ObdavoLabel EggTxtTotal;
        private ObdavoSplitContainer SpWarehouses;
        private Elegant.Ui.Label lbTag;
        private XtrButton xbtnCashbox;
        private SpSearchData srhCash;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FrmPOS3));
            this.lbAccountButtons = new ListBottons();
            this.CashboxesButtons = new NumberAndText();
            this.lbPayMethods = new ListBottons();
            this.BtnPayment = new XtrButton();
            this.PayMethodsBottons = new FlowGridPanel();
            this.xTbPayMethod = new XtrToggleButton();
            this.xTbPayment = new XtrToggleButton();
            this.YXPPayment = new YXPanel();
            this.xtLabel10 = new Elegant.Ui.Label();
            this.EXWCreditCard = new ObdavoGroupBox();
            this.EXWCreditCardLabel = new ObdavoLabel();
            this.NmbPiece = new XtrDataNumber();
            this.EggTxtTotal = new ObdavoLabel();
            this.SpWarehouses = new ObdavoSplitContainer();
            this.lbTag = new Elegant.Ui.Label();
            this.xbtnCashbox = new XtrButton();
            this.srhCash = new SpSearchData();
            this.SearchGroup.SuspendLayout();
            this.POSButtonsPanel.SuspendLayout();
            ((ISupportInitialize)(this.EGDetails)).BeginInit();
            ((ISupportInitialize)(this.Errp)).BeginInit();
            this.YXPPayment.SuspendLayout();
            this.EXWCreditCard.SuspendLayout();
            this.SpWarehouses.SuspendLayout();
            this.SuspendLayout();
            // 
            // SearchGroup
            // 
            this.SearchGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.SearchGroup.Location = new System.Drawing.Point(285, 116);
            this.SearchGroup.Size = new System.Drawing.Size(299, 247);
            // 
            // InDate
            // 
            this.InDate.Location = new System.Drawing.Point(213, 6);
            // 
            // EGDetails
            // 
            this.EGDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.EGDetails.DefaultRow.Height = 20;
            this.EGDetails.Location = new System.Drawing.Point(7, 75);
            this.EGDetails.Size = new System.Drawing.Size(272, 288);
            this.EGDetails.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.EGDetails.CellValueChanged += new Dalratra.Controls.EnterDataDalratra.RelatedClasses.CellEventHandler(this.EGDetails_CellValueChanged);
            // 
            // BtnPayments
            // 
            this.BtnPayments.Location = new System.Drawing.Point(380, 245);
            // 
            // SrhAgAccount
            // 
            this.SrhAgAccount.Location = new System.Drawing.Point(-52, 165);
            // 
            // SrhCostCenter
            // 
            this.SrhCostCenter.Location = new System.Drawing.Point(-52, 90);
            // 
            // CmbPayMethod
            // 
            this.CmbPayMethod.Location = new System.Drawing.Point(-52, 140);
            // 
            // SrhAgent
            // 
            this.SrhAgent.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.SrhAgent.Location = new System.Drawing.Point(5, 408);
            // 
            // BtAddQty
            // 
            this.BtAddQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtAddQty.Location = new System.Drawing.Point(591, 303);
            this.BtAddQty.Size = new System.Drawing.Size(32, 31);
            this.BtAddQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons1")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons2")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons3")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons4")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons5")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons6")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons7")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons8")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons9")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons10")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons11")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons12")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons13")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons14")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons15")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons16")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons17")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons18")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons19")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons20")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons21")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons22")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons23")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons24")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons25")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons26")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons27")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons28")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons29")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons30")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons31")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons32")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtAddQty.Icons33"))))});
            // 
            // BtDeleteQty
            // 
            this.BtDeleteQty.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BtDeleteQty.LargeImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons1")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons2")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons3")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons4")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons5")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons6")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons7")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons8")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons9")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons10")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons11")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons12")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons13")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons14")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons15")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons16")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons17")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons18")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons19")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons20")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons21")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons22")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons23")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons24")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons25")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons26")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons27")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons28")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons29")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons30")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons31")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons32")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.Icons33"))))});
            this.BtDeleteQty.Location = new System.Drawing.Point(743, 304);
            this.BtDeleteQty.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons1")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons2")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons3")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons4")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons5")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons6")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons7")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons8")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons9")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons10")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons11")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons12")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons13")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons14")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons15")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons16")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons17")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons18")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons19")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons20")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons21")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons22")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons23")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons24")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons25")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons26")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons27")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons28")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons29")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons30")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons31")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons32")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtDeleteQty.SmallIcons33"))))});
            // 
            // LpNetTotal
            // 
            this.LpNetTotal.Location = new System.Drawing.Point(332, 366);
            this.LpNetTotal.Size = new System.Drawing.Size(184, 33);
            // 
            // NmbNetTotal
            // 
            NmbNetTotal.Location = new System.Drawing.Point(101, 413);
            NmbNetTotal.Size = new System.Drawing.Size(184, 50);
            NmbNetTotal.TextEditorWidth = 178;
            // 
            // LpDisc
            // 
            this.LpDisc.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.LpDisc.Location = new System.Drawing.Point(86, 366);
            this.LpDisc.Size = new System.Drawing.Size(66, 13);
            // 
            // NmbDisc
            // 
            this.NmbDisc.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.NmbDisc.Location = new System.Drawing.Point(86, 382);
            this.NmbDisc.ReadOnly = true;
            this.NmbDisc.Size = new System.Drawing.Size(66, 21);
            NmbDisc.TextEditorWidth = 60;
            // 
            // NmbTotal
            // 
            this.NmbTotal.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.NmbTotal.KeyTip = "";
            this.NmbTotal.LabelText = "";
            this.NmbTotal.Location = new System.Drawing.Point(160, 382);
            this.NmbTotal.Size = new System.Drawing.Size(66, 21);
            this.NmbTotal.TextEditorWidth = 60;
            this.NmbTotal.Word = "";
            // 
            // xtrDataNumber1
            // 
            this.xtrDataNumber1.Location = new System.Drawing.Point(198, 33);
            // 
            // BtReturn
            // 
            this.BtReturn.SmallImages.Images.AddRange(new Elegant.Ui.ControlImage[] {
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtnReturn.Icons")))),
            new Elegant.Ui.ControlImage("Add", ((System.Drawing.Image)(resources.GetObject("BtnReturn.Icons1"))))});
            // 
            // BtnClose
            // 
            this.BtnClose.Location = new System.Drawing.Point(675, 533);
            // 
            // BtnDelete
            // 
            this.BtnDelete.Location = new System.Drawing.Point(561, 534);
            // 
            // BtnNew
            // 
            this.BtnNew.Location = new System.Drawing.Point(670, 506);
            // 
            // BtnInsert
            // 
            this.BtnInsert.Location = new System.Drawing.Point(561, 418);
            // 
            // BtnPrint
            // 
            this.BtnPrint.Location = new System.Drawing.Point(463, 533);
            // 
            // lbAccountButtons
            // 
            this.lbAccountButtons.BackColor = System.Drawing.SystemColors.Control;
            this.lbAccountButtons.ButtinSize = new System.Drawing.Size(100, 40);
            this.lbAccountButtons.ButtonsType = Dalratra.Forms.DataEntry.Warehouses.POS3Components.ButtonsType.Vertical;
            this.lbAccountButtons.Dock = System.Windows.Forms.DockStyle.Left;
            this.lbAccountButtons.Location = new System.Drawing.Point(0, 0);
            this.lbAccountButtons.Name = "lbAccountButtons";
            this.lbAccountButtons.Size = new System.Drawing.Size(88, 247);
            this.lbAccountButtons.TabIndex = 52;
            this.lbAccountButtons.Text = "إختر";
            // 
            // CashboxesButtons
            // 
            this.CashboxesButtons.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CashboxesButtons.Location = new System.Drawing.Point(590, 70);
            this.CashboxesButtons.Name = "CashboxesButtons";
            this.CashboxesButtons.Size = new System.Drawing.Size(192, 233);
            this.CashboxesButtons.TabIndex = 53;
            this.CashboxesButtons.EndInput += new System.EventHandler(this.CashboxesButtons_EndInput);
            // 
            // lbPayMethods
            // 
            this.lbPayMethods.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbPayMethods.BackColor = System.Drawing.SystemColors.Control;
            this.lbPayMethods.ButtinSize = new System.Drawing.Size(100, 40);
            this.lbPayMethods.ButtonsType = Dalratra.Forms.DataEntry.Warehouses.POS3Components.ButtonsType.Horizontal;
            this.lbPayMethods.Location = new System.Drawing.Point(91, 463);
            this.lbPayMethods.Name = "lbPayMethods";
            this.lbPayMethods.Size = new System.Drawing.Size(461, 63);
            this.lbPayMethods.TabIndex = 55;
            this.lbPayMethods.Text = "إختر";
            this.lbPayMethods.Visible = false;
            // 
            // BtnPayment
            // 
            this.BtnPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnPayment.Id = "00000000-0000-0000-0000-000000000001";
            this.BtnPayment.Location = new System.Drawing.Point(9, 463);
            this.BtnPayment.MyCommand = FormCommand.None;
            this.BtnPayment.Name = "BtnPayment";
            this.BtnPayment.Size = new System.Drawing.Size(75, 63);
            this.BtnPayment.TabIndex = 56;
            this.BtnPayment.Visible = false;
            this.BtnPayment.Word = "";
            // 
            // PayMethodsBottons
            // 
            this.PayMethodsBottons.BackColor = System.Drawing.Color.Transparent;
            this.PayMethodsBottons.DefaultButtonSize = new System.Drawing.Size(75, 52);
            this.PayMethodsBottons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PayMethodsBottons.Location = new System.Drawing.Point(88, 0);
            this.PayMethodsBottons.Name = "PayMethodsBottons";
            this.PayMethodsBottons.RelatedControl = null;
            this.PayMethodsBottons.ReplasmentLabel = "";
            this.PayMethodsBottons.SaveValue = "";
            this.PayMethodsBottons.Size = new System.Drawing.Size(211, 247);
            this.PayMethodsBottons.TabIndex = 57;
            this.PayMethodsBottons.TabStop = false;
            this.PayMethodsBottons.Word = "";
            // 
            // xTbPayMethod
            // 
            this.xTbPayMethod.Id = "00000000-0000-0000-0000-000000000002";
            this.xTbPayMethod.Location = new System.Drawing.Point(285, 62);
            this.xTbPayMethod.Name = "xTbPayMethod";
            this.xTbPayMethod.Checked = true;
            this.xTbPayMethod.Size = new System.Drawing.Size(148, 38);
            this.xTbPayMethod.TabIndex = 58;
            this.xTbPayMethod.Text = "طريقة الدفع";
            this.xTbPayMethod.Word = "طريقة الدفع";
            this.xTbPayMethod.Click += new System.EventHandler(this.xTbPayMethod_Click);
            // 
            // xTbPayment
            // 
            this.xTbPayment.Id = "00000000-0000-0000-0000-000000000003";
            this.xTbPayment.Location = new System.Drawing.Point(435, 62);
            this.xTbPayment.Name = "xTbPayment";
            this.xTbPayment.Size = new System.Drawing.Size(148, 38);
            this.xTbPayment.TabIndex = 58;
            this.xTbPayment.Text = "";
            this.xTbPayment.Word = "";
            this.xTbPayment.Click += new System.EventHandler(this.xTbPayment_Click);
            // 
            // YXPPayment
            // 
            this.YXPPayment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.YXPPayment.Controls.Add(this.PayMethodsBottons);
            this.YXPPayment.Controls.Add(this.lbAccountButtons);
            this.YXPPayment.Location = new System.Drawing.Point(285, 116);
            this.YXPPayment.Name = "YXPPayment";
            this.YXPPayment.Size = new System.Drawing.Size(299, 247);
            this.YXPPayment.TabIndex = 59;
            // 
            // xtLabel10
            // 
            this.xtLabel10.BackColor = System.Drawing.Color.Transparent;
            this.xtLabel10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtLabel10.Id = "00000000-0000-0000-0000-000000000004";
            this.xtLabel10.Location = new System.Drawing.Point(3, 17);
            this.xtLabel10.Name = "xtLabel10";
            this.xtLabel10.Size = new System.Drawing.Size(186, 58);
            this.xtLabel10.TabIndex = 60;
            this.xtLabel10.Text = "";
            this.xtLabel10.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // EXWCreditCard
            // 
            this.EXWCreditCard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.EXWCreditCard.BackColor = System.Drawing.SystemColors.Control;
            this.EXWCreditCard.Controls.Add(this.xtLabel10);
            this.EXWCreditCard.Location = new System.Drawing.Point(590, 337);
            this.EXWCreditCard.Name = "EXWCreditCard";
            this.EXWCreditCard.RelatedControl = null;
            this.EXWCreditCard.ReplasmentLabel = "";
            this.EXWCreditCard.Size = new System.Drawing.Size(192, 78);
            this.EXWCreditCard.TabIndex = 61;
            this.EXWCreditCard.TabStop = false;
            this.EXWCreditCard.Text = "";
            this.EXWCreditCard.Word = "";
            // 
            // EXWCreditCardLabel
            // 
            this.EXWCreditCardLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EXWCreditCardLabel.Id = "00000000-0000-0000-0000-000000000005";
            this.EXWCreditCardLabel.Location = new System.Drawing.Point(160, 366);
            this.EXWCreditCardLabel.Name = "EXWCreditCardLabel";
            this.EXWCreditCardLabel.Size = new System.Drawing.Size(66, 13);
            this.EXWCreditCardLabel.TabIndex = 62;
            this.EXWCreditCardLabel.Text = "";
            this.EXWCreditCardLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EXWCreditCardLabel.Word = "";
            // 
            // NmbPiece
            // 
            this.NmbPiece.AllowNegative = true;
            this.NmbPiece.AllowPart = true;
            this.NmbPiece.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.NmbPiece.AutoNumber = false;
            this.NmbPiece.CharsList = "";
            NmbPiece.ClearOnNew = true;
            this.NmbPiece.DefaultValue = 0D;
            this.NmbPiece.FormatCostom = "######,###,##0.00";
            this.NmbPiece.FormatType = IFormatetype.Custom;
            this.NmbPiece.Id = "00000000-0000-0000-0000-000000000006";
            this.NmbPiece.IsNeeded = false;
            this.NmbPiece.IsUnique = false;
            this.NmbPiece.KeyTip = "";
            this.NmbPiece.Location = new System.Drawing.Point(11, 382);
            this.NmbPiece.MaxLength = 256;
            this.NmbPiece.Name = "NmbPiece";
            this.NmbPiece.ReadOnly = true;
            NmbPiece.RelatedLabel = null;
            NmbPiece.ReserveWord = "       ";
            this.NmbPiece.SaveInField = "";
            this.NmbPiece.Size = new System.Drawing.Size(66, 21);
            this.NmbPiece.TabIndex = 63;
            this.NmbPiece.TabStop = false;
            this.NmbPiece.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            NmbPiece.TextEditorWidth = 60;
            this.NmbPiece.Value = 0D;
            this.NmbPiece.ValueEquation = "";
            NmbPiece.Word = "";
            // 
            // EggTxtTotal
            // 
            this.EggTxtTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.EggTxtTotal.Id = "00000000-0000-0000-0000-000000000007";
            this.EggTxtTotal.Location = new System.Drawing.Point(11, 366);
            this.EggTxtTotal.Name = "EggTxtTotal";
            this.EggTxtTotal.Size = new System.Drawing.Size(66, 13);
            this.EggTxtTotal.TabIndex = 64;
            this.EggTxtTotal.Text = "الاجمالي";
            this.EggTxtTotal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.EggTxtTotal.Word = "الاجمالي";
            // 
            // SpWarehouses
            // 
            this.SpWarehouses.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.SpWarehouses.BackColor = System.Drawing.Color.Transparent;
            this.SpWarehouses.Location = new System.Drawing.Point(4, 62);
            this.SpWarehouses.Name = "SpWarehouses";
            this.SpWarehouses.Panel1Word = "";
            this.SpWarehouses.Panel2Word = "";
            this.SpWarehouses.Size = new System.Drawing.Size(581, 10);
            this.SpWarehouses.SplitterDistance = 275;
            this.SpWarehouses.TabIndex = 65;
            // 
            // lbTag
            // 
            this.lbTag.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lbTag.Id = "00000000-0000-0000-0000-000000000008";
            this.lbTag.Location = new System.Drawing.Point(68, 390);
            this.lbTag.Name = "lbTag";
            this.lbTag.Size = new System.Drawing.Size(204, 23);
            this.lbTag.TabIndex = 66;
            this.lbTag.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // xbtnCashbox
            // 
            this.xbtnCashbox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xbtnCashbox.Id = "00000000-0000-0000-0000-000000000009";
            this.xbtnCashbox.Location = new System.Drawing.Point(642, 303);
            this.xbtnCashbox.MyCommand = FormCommand.None;
            this.xbtnCashbox.Name = "xbtnCashbox";
            this.xbtnCashbox.Size = new System.Drawing.Size(75, 31);
            this.xbtnCashbox.TabIndex = 67;
            this.xbtnCashbox.Text = "";
            this.xbtnCashbox.Word = "";
            this.xbtnCashbox.Click += new System.EventHandler(this.xbtnCashbox_Click);
            // 
            // srhCash
            // 
            this.srhCash.BackColor = System.Drawing.Color.White;
            this.srhCash.ExtraCondition = "";
            this.srhCash.Font = new Font("Al-Mohanad Bold", 10F, System.Drawing.FontStyle.Bold);
            this.srhCash.Image = ((System.Drawing.Image)(resources.GetObject("srhCash.Image")));
            this.srhCash.ImageSize = new System.Drawing.Size(24, 24);
            this.srhCash.Location = new System.Drawing.Point(6, 5);
            this.srhCash.Name = "srhCash";
            this.srhCash.SaveInField = "";
            this.srhCash.SearchAutoType = ICardType.AgentsCards;
            this.srhCash.Size = new System.Drawing.Size(182, 52);
            this.srhCash.TabIndex = 68;
            this.srhCash.Text = "srhCash";
            this.srhCash.Value = "";
            // 
            // FrmPOS3
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.srhCash);
            this.Controls.Add(this.xbtnCashbox);
            this.Controls.Add(this.lbTag);
            this.Controls.Add(this.SpWarehouses);
            this.Controls.Add(this.EggTxtTotal);
            this.Controls.Add(this.NmbPiece);
            this.Controls.Add(this.YXPPayment);
            this.Controls.Add(this.xTbPayment);
            this.Controls.Add(this.xTbPayMethod);
            this.Controls.Add(this.CashboxesButtons);
            this.Controls.Add(this.lbPayMethods);
            this.Controls.Add(this.BtnPayment);
            this.Controls.Add(this.EXWCreditCard);
            this.Controls.Add(this.EXWCreditCardLabel);
            this.Name = "FrmPOS3";
            this.StartOnControl = this.CashboxesButtons;
            this.Text = "FrmPOS3";
            this.Load += new System.EventHandler(this.FrmPOS3_Load);
            this.DataRecordNew += new System.EventHandler(this.FrmPOS3_DataRecordNew);
            this.FormLoaded += new System.EventHandler(this.FrmPOS3_FormLoaded);
            this.Controls.SetChildIndex(this.BtReturn, 0);
            this.Controls.SetChildIndex(this.NmbRound, 0);
            this.Controls.SetChildIndex(this.SrhAgent, 0);
            this.Controls.SetChildIndex(this.SearchGroup, 0);
            this.Controls.SetChildIndex(this.EXWCreditCardLabel, 0);
            this.Controls.SetChildIndex(this.EXWCreditCard, 0);
            this.Controls.SetChildIndex(this.BtnPayment, 0);
            this.Controls.SetChildIndex(this.lbPayMethods, 0);
            this.Controls.SetChildIndex(this.CashboxesButtons, 0);
            this.Controls.SetChildIndex(this.xTbPayMethod, 0);
            this.Controls.SetChildIndex(this.xTbPayment, 0);
            this.Controls.SetChildIndex(this.YXPPayment, 0);
            this.Controls.SetChildIndex(this.LpDisc, 0);
            this.Controls.SetChildIndex(this.NmbDisc, 0);
            this.Controls.SetChildIndex(this.NmbNetTotal, 0);
            this.Controls.SetChildIndex(this.LpNetTotal, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.NmbTotal, 0);
            this.Controls.SetChildIndex(this.EGDetails, 0);
            this.Controls.SetChildIndex(this.xtrDataNumber1, 0);
            this.Controls.SetChildIndex(this.InDate, 0);
            this.Controls.SetChildIndex(this.SrhCreditCard, 0);
            this.Controls.SetChildIndex(this.TxBlnce, 0);
            this.Controls.SetChildIndex(this.xtrToggleButton1, 0);
            this.Controls.SetChildIndex(this.BtAddQty, 0);
            this.Controls.SetChildIndex(this.BtDeleteQty, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.NmbPiece, 0);
            this.Controls.SetChildIndex(this.EggTxtTotal, 0);
            this.Controls.SetChildIndex(this.SpWarehouses, 0);
            this.Controls.SetChildIndex(this.lbTag, 0);
            this.Controls.SetChildIndex(this.xbtnCashbox, 0);
            this.Controls.SetChildIndex(this.srhCash, 0);
            this.SearchGroup.ResumeLayout(false);
            this.SearchGroup.PerformLayout();
            this.POSButtonsPanel.ResumeLayout(false);
            ((ISupportInitialize)(this.EGDetails)).EndInit();
            ((ISupportInitialize)(this.Errp)).EndInit();
            this.YXPPayment.ResumeLayout(false);
            this.EXWCreditCard.ResumeLayout(false);
            this.EXWCreditCard.PerformLayout();
            this.SpWarehouses.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Initialisation
        /// </summary>
        public FrmPOS3()
        {
            //
            // Required for Windows Form Designer support
            //
            MyContainer = null;
            // Fields are reset before InitializeComponent runs.
            MyBaggs = null;
            LastQtyRow = -1;
            NotToo = false;

            // InitializeComponent must run first, because the handler subscription and
            // ArrangeLayout both use the controls it creates.
            InitializeComponent();
            SrhAgent.ValueChanged += new EventHandler(SrhAgent_ValueChanged);
            ArrangeLayout();
        }

        void ArrangeLayout()
        {
            // Panel1 gets the grid and the totals row. Panel2 gets the toggles above SearchGroup
            // and YXPPayment, which share one size and one position, so the toggle handlers decide
            // which of the two is visible.
            SpWarehouses.Height = 320;
            SpWarehouses.Panel1.Controls.Add(EGDetails);
            SpWarehouses.Panel1.Controls.Add(EggTxtTotal);
            SpWarehouses.Panel1.Controls.Add(NmbPiece);
            SpWarehouses.Panel1.Controls.Add(LpDisc);
            SpWarehouses.Panel1.Controls.Add(NmbDisc);
            SpWarehouses.Panel1.Controls.Add(EXWCreditCardLabel);
            SpWarehouses.Panel1.Controls.Add(NmbTotal);
            SpWarehouses.Panel2.Controls.Add(xTbPayMethod);
            SpWarehouses.Panel2.Controls.Add(xTbPayment);
            SpWarehouses.Panel2.Controls.Add(SearchGroup);
            SpWarehouses.Panel2.Controls.Add(YXPPayment);
            EGDetails.Location = new Point(0, 0);
            // xTbPayMethod.Bottom is read here before the toggle is moved to (0,0). It still gives
            // its designer position: top 62 plus height 38 equals 100.
            SearchGroup.Size = YXPPayment.Size = new Size(SpWarehouses.Panel2.Width, SpWarehouses.Panel2.Height - xTbPayMethod.Bottom);
            SearchGroup.Location = YXPPayment.Location = new Point(0, xTbPayMethod.Bottom);
            xTbPayMethod.Location = new Point(0, 0);
            xTbPayment.Location = new Point(xTbPayMethod.Width + 2, 0);
            EGDetails.Anchor = SearchGroup.Anchor = YXPPayment.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            EGDetails.Height = 235;
            // The totals row is laid out left to right with 5px gaps. With widths of 66, the left
            // edges are 5, 76 and 147. With EGDetails ending at 235, the labels sit at 240 and the
            // values at 265.
            EggTxtTotal.Left = NmbPiece.Left = 5;
            LpDisc.Left = NmbDisc.Left = EggTxtTotal.Left + EggTxtTotal.Width + 5;
            EXWCreditCardLabel.Left = NmbTotal.Left = LpDisc.Left + LpDisc.Width + 5;
            EggTxtTotal.Top = LpDisc.Top = EXWCreditCardLabel.Top = EGDetails.Bottom + 5;
            NmbPiece.Top = NmbDisc.Top = NmbTotal.Top = EGDetails.Bottom + 30;
            // Both events re-split the toggle widths, so resizing the splitter or the form keeps
            // the toggles filling Panel2.
            SpWarehouses.SizeChanged += new EventHandler(SpWarehouses_SizeChanged);
            SpWarehouses.Resize += new EventHandler(SpWarehouses_Resize);

            ControlsLibraries.AddRightToLeftGroupPrepare(SpWarehouses.Panel1);
        }

        void ResizeToggleButtons()
        {
            // Splits Panel2 evenly with no gap. For example, a width of 300 gives each toggle 150
            // and puts xTbPayment at x=150.
            xTbPayMethod.Width = xTbPayment.Width = SpWarehouses.Panel2.Width / 2;
            this.xTbPayment.Location = new Point(xTbPayMethod.Width, 0);
        }
        private void SpWarehouses_Resize(object sender, EventArgs e)
        {
            ResizeToggleButtons();
        }

        private void SpWarehouses_SizeChanged(object sender, EventArgs e)
        {
            ResizeToggleButtons();
        }

        private void SrhAgent_ValueChanged(object sender, EventArgs e)
        {
            ShowAgentInfo();
        }
        void ShowAgentInfo()
        {
            // Values of five characters or fewer leave xtLabel10 and lbTag as they were.
            if (SrhAgent.Value.Length > 5)
            {
                xtLabel10.Text = Functions.GetString("[members11]" + SrhAgent.Value + "#说2", DataAccessingType.Memory);
                lbTag.Text = Functions.GetString("[members12]" + SrhAgent.Value + "#说2", DataAccessingType.Memory);
            }
        }
        /// <summary>
        /// حروف الازرار
        /// </summary>
        void LoadAccountButtons()
        {
            // The table name is the form's Name. Rows are ordered by ID so the buttons keep a
            // stable order.
            string Xt = "SELECT letters,defText,name,defColor FROM " + this.Name + " WHERE lang in(&~)";
            Xt = Xt + " ORDER BY ID";
            lbAccountButtons.Clear();
            // Left-to-right languages use defText as the caption and right-to-left languages use
            // name. defColor is read as an ARGB integer.
            bool NoChange = !Classes.ProgramLanguage.IsRightToLeft;
            TBReader tb = Functions.GetTBReader(Xt, DataAccessingType.Memory);
            lbAccountButtons.DefaultButtonSize = PayMethodsBottons.DefaultButtonSize;
            if (NoChange)
                while (tb.Read())
                    lbAccountButtons.AddButton(tb["letters"].ToString(), tb["defText"].ToString(), Color.FromArgb(Convert.ToInt32(tb["defColor"]))).Click += new EventHandler(AccountButton_Click);
            else
                while (tb.Read())
                    lbAccountButtons.AddButton(tb["letters"].ToString(), tb["name"].ToString(), Color.FromArgb(Convert.ToInt32(tb["defColor"]))).Click += new EventHandler(AccountButton_Click);
        }
        private void AccountButton_Click(object sender, EventArgs e)
        {
            // The clicked control's Text becomes the code used to filter the payment methods.
            LoadPayMethods(((Control)sender).Text);
        }
        /// <summary>
        /// Load
        /// </summary>
        private void FrmPOS3_Load(object sender, EventArgs e)
        {
        }
        private void FrmPOS3_FormLoaded(object sender, EventArgs e)
        {
            // Account buttons are created before LoadBagsAndSettings applies the "b" size and font
            // settings to lbAccountButtons.
            LoadAccountButtons();
            LoadBagsAndSettings();
        }
        void LoadBagsAndSettings()
        {
            // Checks fields OnBtn1 to OnBtn5. i.ToString("0") adds no padding. Empty fields are
            // skipped and the others are added in order.
            for (int i = 1; i < 6; i++)
            {
                if (!Functions.NoText(MyOrder["OnBtn" + i.ToString("0")]))
                {
                    if (MyBaggs == null)
                        MyBaggs = new List<TowStringsValue>();
                    MyBaggs.Add(new TowStringsValue(MyOrder.GetString("OnBtn" + i.ToString("0")), "OnBtn" + i.ToString("0")));
                }
            }
            if (MyBaggs != null)
            {
                // The first ShowNextBag picks the first entry, because BtnPayment's initial Name
                // matches no entry. The click handler is attached only when at least one entry
                // exists.
                lbPayMethods.Visible = BtnPayment.Visible = true;
                ShowNextBag();
                BtnPayment.Click += new EventHandler(BtnPayment_Click);
            }
            // Each row for this form and user is applied in turn, so later rows overwrite earlier
            // ones. outSettings "a" targets PayMethodsBottons and "b" targets lbAccountButtons.
            // pos3Buttons "1" reads Pan1 as "width;height" and "2" reads it as
            // "font;size;bold;italic". Other values are ignored, and the comparison is
            // case-insensitive.
            TBReader tb = Functions.GetTBReader("SELECT outSettings,pos3Buttons,Pan1 FROM POSAccounts WHERE ID='" + this.Name + "' AND UserName='" + Statics.CurrentUser + "#说2", DataAccessingType.TemporaryProtected);
            string[] PanT = new string[0];
            while (tb.Read())
            {
                switch (tb.GetString("outSettings").ToLower())
                {
                    case "a":
                        switch (tb.GetString("pos3Buttons").ToLower())
                        {
                            case "1":
                                PanT = tb.GetString("Pan1").Split(';');
                                // Needs at least two parts. Otherwise the size stays unchanged.
                                if (PanT.Length > 1)
                                    PayMethodsBottons.DefaultButtonSize = new Size((int)EnCoding.Val(PanT[0]), (int)EnCoding.Val(PanT[1]));
                                break;
                            case "2":
                                FontStyle fst = FontStyle.Regular;
                                PanT = tb.GetString("Pan1").Split(';');
                                if (PanT.Length > 3)
                                {
                                    // Styles are combined: "Arial;12;1;1" gives Arial 12
                                    // Bold|Italic, and "Arial;12;0;1" gives Italic alone.
                                    if (EnCoding.Val(PanT[2]) > 0) fst = FontStyle.Bold;
                                    if (EnCoding.Val(PanT[3]) > 0) fst |= FontStyle.Italic;
                                    // Sets both the default button font and the panel font. The
                                    // "b" branch sets only Font.
                                    PayMethodsBottons.DefaultButtonFont = PayMethodsBottons.Font = new Font(PanT[0], (float)EnCoding.Val(PanT[1]), fst);
                                }
                                break;
                        }
                        break;
                    case "b":
                        switch (tb.GetString("pos3Buttons").ToLower())
                        {
                            case "1":
                                PanT = tb.GetString("Pan1").Split(';');
                                if (PanT.Length > 1)
                                    this.lbAccountButtons.DefaultButtonSize = new Size((int)EnCoding.Val(PanT[0]), (int)EnCoding.Val(PanT[1]));
                                break;
                            case "2":
                                FontStyle fst = FontStyle.Regular;
                                PanT = tb.GetString("Pan1").Split(';');
                                if (PanT.Length > 3)
                                {
                                    if (EnCoding.Val(PanT[2]) > 0) fst = FontStyle.Bold;
                                    if (EnCoding.Val(PanT[3]) > 0) fst |= FontStyle.Italic;
                                    this.lbAccountButtons.Font = new Font(PanT[0], (float)EnCoding.Val(PanT[1]), fst);
                                }
                                break;
                        }
                        break;
                }
            }
        }
        void BtnPayment_Click(object sender, EventArgs e)
        {
            ShowNextBag();
        }
        /// <summary>
        /// Returns the entry after the one whose Value1 equals BtnPayment.Name, wrapping around, or
        /// the first entry if none matches. With entries A, B and C, a Name of C returns A. This
        /// match is case-sensitive.
        /// </summary>
        string GetNextBag()
        {
            for (int i = 0; i < MyBaggs.Count; i++)
            {
                if (MyBaggs[i].Value1 == BtnPayment.Name)
                {
                    if (i < MyBaggs.Count - 1)
                        return MyBaggs[i + 1].Value1;
                    return MyBaggs[0].Value1;
                }
            }
            return MyBaggs[0].Value1;
        }
        void ShowNextBag()
        {
            string Fl = GetNextBag();
            // BtnPayment's Name holds the current account value, and GetNextBag reads it on the
            // next click.
            BtnPayment.Name = Fl;
            BtnPayment.Text = Functions.GetString("[LANGs.LANG_POS]SELECT number,name FROM Accounts WHERE ID=" + Fl + "#说2", DataAccessingType.Temporary);
            lbPayMethods.Clear();
            // The payment-method buttons are rebuilt for the newly selected account.
            TBReader tb = Functions.GetTBReader("[LANGs.LANG_POS]SELECT letters,name FROM PayMethods WHERE FinancAccountID=" + Fl + "#说2", DataAccessingType.Memory);
            while (tb.Read())
                lbPayMethods.AddButton(tb.GetString("letters"), tb.GetString("name")).Click += new EventHandler(PayMethodButton_Click);
        }

        private void PayMethodButton_Click(object sender, EventArgs e)
        {
            if (LastQtyRow < 0) return;
            // The first entry matching the current account, ignoring case, supplies its field name
            // (Value2) as the grid column. The clicked button's Text is written into that column
            // on LastQtyRow.
            foreach (TowStringsValue ts in MyBaggs)
                if (ts.Value1.ToLower() == BtnPayment.Name.ToLower())
                {
                    EGDetails[ts.Value2, LastQtyRow] = ((Control)sender).Text;
                    return;
                }
        }

        private void CashboxesButtons_EndInput(object sender, EventArgs e)
        {
            int cntr = FindRowIndex(false, "CodeXt");
            // Input is split on spaces. "3 ABC" sets the item name to ABC and the quantity to 3 on
            // the current row. A double space leaves Parts[1] empty, so that input falls to the
            // single-token branch.
            string[] Parts = CashboxesButtons.Text.Trim().Split(new char[] { ' ' });
            if (Parts.Length > 1 && Parts[1].Length > 0)
            {
                EGDetails.Cells[cntr, GetItemNameColumn()].Value = Parts[1];
                XtrGridTools.SetCellValue(EGDetails, cntr, GetItemNameColumn(), false);
                EGDetails["Qty", cntr] = EnCoding.Val(Parts[0]);
            }
            else
            {
                // A single token becomes the item name when the row has no quantity yet. Otherwise
                // it is a quantity for the previous row.
                if (Functions.NoText(EGDetails["Qty", cntr]))
                {
                    EGDetails.Cells[cntr, GetItemNameColumn()].Value = Parts[0];
                    XtrGridTools.SetCellValue(EGDetails, cntr, GetItemNameColumn(), false);
                }
                else
                {
                    cntr--;
                    EGDetails["Qty", cntr] = EnCoding.Val(Parts[0]);
                }
            }
            // Later payment-method clicks write into this row.
            LastQtyRow = cntr;
        }
        /// <summary>
        /// Payethds buttons
        /// </summary>
        /// <param name="PaycCode"></param>
        void LoadPayMethods(string PaycCode)
        {
            // The panel is cleared and refilled in two sets. PayMethods buttons route back to
            // AccountButton_Click, so clicking one reloads the panel with its text as the code.
            // CreditCards buttons for MyOrder's AccountID add items through ItemButton_Click.
            PayMethodsBottons.Clear();
            TBReader TT = Functions.GetTBReader("[LANGs.LANG_POS]SELECT letters,name FROM PayMethods WHERE FormName='" + this.Name + "' AND parent=5 AND defcode='" + PaycCode + "'", DataAccessingType.Memory);
            while (TT.Read())
                PayMethodsBottons.AddButton(TT.GetString("letters"), TT.GetString("name"), Color.Empty).Click += new EventHandler(AccountButton_Click);
            TT = Functions.GetTBReader("[LANGs.LANG_POS]SELECT letters,name,defColor FROM CreditCards WHERE AcountID=" + MyOrder.GetInt("AccountID").ToString("0") + " AND parent='5' AND codey='" + PaycCode + "'", DataAccessingType.Memory);
            while (TT.Read())
                PayMethodsBottons.AddButton(TT.GetString("letters"), TT.GetString("name"), System.Drawing.Color.FromArgb(TT.GetInt("defColor"))).Click += new EventHandler(ItemButton_Click);
        }
        private void ItemButton_Click(object sender, EventArgs e)
        {
            // The keypad value overrides the default quantity of 1 only when it is positive. "4"
            // gives a quantity of 4, while an empty value or "0" keeps 1. The keypad is then
            // cleared and the piece total is refreshed.
            double Vl = EnCoding.Val(CashboxesButtons.Text);
            LastQtyRow = AddItem(((Control)sender).Text, 1, true, -1);
            if (Vl > 0)
            {
                EGDetails["Qty", LastQtyRow] = Vl;
                CalculateTotals();
            }
            CashboxesButtons.Text = "";
            UpdatePieceTotal();
        }

        #region Checked Buttons
        private void xTbPayMethod_Click(object sender, EventArgs e)
        {
            // Checking this toggle unchecks its partner and shows YXPPayment. SearchGroup always
            // takes the opposite visibility.
            if (NotToo) return;
            NotToo = true;
            xTbPayment.Checked = !xTbPayMethod.Checked;
            YXPPayment.Visible = xTbPayMethod.Checked;
            this.SearchGroup.Visible = !YXPPayment.Visible;
            NotToo = false;

        }

        private void xTbPayment_Click(object sender, EventArgs e)
        {
            // Mirror of xTbPayMethod_Click: SearchGroup is shown when this toggle is checked.
            if (NotToo) return;
            NotToo = true;
            xTbPayMethod.Checked = !xTbPayment.Checked;
            this.SearchGroup.Visible = xTbPayment.Checked;
            YXPPayment.Visible = !SearchGroup.Visible;
            NotToo = false;
        }
        #endregion Buttons
        private void FrmPOS3_DataRecordNew(object sender, EventArgs e)
        {
            // Payment-method clicks wait for a new row. lbTag is not cleared here.
            LastQtyRow = -1;
            xtLabel10.Text = "";

        }
        private void EGDetails_CellValueChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            UpdatePieceTotal();
        }

        void UpdatePieceTotal()
        {
            // NmbPiece shows the sum of the grid's "Total" column. It runs on every cell change
            // and after each item button.
            NmbPiece.Value = EGDetails.GetTotal("Total");
        }

        private void xbtnCashbox_Click(object sender, EventArgs e)
        {
            EGDetails.NewRecord();
        }
    }
}
