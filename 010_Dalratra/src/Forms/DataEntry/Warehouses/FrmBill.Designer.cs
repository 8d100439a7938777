using System;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls.EnterData;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Microsoft.Office.Interop.Excel;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBill : FormDataEntryDalratra
    {
        #region كنترولات
        private IContainer components;
        private XtrDataNumber CardNumber;
        private SecurityComboBox CmbSecurity;
        private XtrDataDate DueDate;
        private XtrSearchData SearchText;
        private XtrDataText TxReference;
        public XtrDataDate InDate;
        private iGCellStyle GridItemsDefaultCellStyle;
        private iGColHdrStyle GridItemsDefaultColHdrStyle;
        private iGCellStyle GridItemsRowTextColCellStyle;
        private iGCellStyle EGOthersDefaultCellStyle;
        private iGColHdrStyle EGOthersDefaultColHdrStyle;
        private iGCellStyle EGOthersRowTextColCellStyle;
        private XtrSearchData SrhCreditCard;
        public XtrSearchData SrhAgAccount;
        public XtrDataCombo CmbPayMethod;
        public XtrSearchData SrhProductAc;
        internal XtrDataText TxNote1;
        internal XtrDataText TxNote4;
        private XtrButton BtnEdit;
        internal XtrEnterDataGrid GridItems;
        public XtrDataDate xtrDataDate1;
        internal XtrSearchData SrhCostCenter;
        internal XtrSearchData SrhInformation;
        public Dalratra.Controls.VSControls.ObdavoSplitContainer SpBill;
        public XtrDataNumber NmbNetTotal;
        public ObdavoLabel LpNetTotal;
        public ObdavoLabel LpEx;
        public XtrDataNumber ExemptTotal;
        public ObdavoLabel LpDs;
        public XtrDataNumber TaxableTotal;
        public ObdavoLabel LpTotal;
        public XtrDataNumber NmbTotal;
        public XtrDataNumber NmbLcTax;
        public ObdavoLabel LpDisc;
        public XtrDataNumber NmbDisc;
        public ObdavoLabel LpDiscRatio;
        public XtrDataText NbDiscRatio;
        public ObdavoButton BtBrowse;
        public Dalratra.Controls.EnterData.EnterImageData enterImageData1;
        public XtrButton BtEntry;
        public XtrToggleButton xtrToggleButton1;
        public SpDropDown BtRBill;
        public Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton BtPayment;
        public XtrEnterDataGrid EGOthers;
        public XtrDataNumber NmbTax;
        public ObdavoLabel LplTax;
        private SpDataButton BtnClearRow;
        public XtrDataText TxNote2;
        public XtrDataText TxNote3;
        public XtrDataNumber NmbPointOfSale;
        public XtrSearchData SrhAgent;
        public XtrSearchData SrhCurrentStage;
        private EnterCheckBoxData ChkOption;
        public XtrDataNumber NmbRate;
        public XtrSearchData SrhProject;
        public XtrSearchData SrhBranch;
        private XtrDataTime TimeIn;
        #endregion

        private EventHandler dataChangedHandler;
        public iBillFeatures Features;
        private IntAndDouble countAndValue;
        public PriceType MnPrice;
        public PriceType myPriceType;
        public PriceType myPriceType2;
        private int SideSign;
        private bool PrintOnSave;
        private bool PrintOnSaveAndNew;
        public TBReader Reader;
        private string TotalsLabelText;
        private string ExemptLabelText;
        private string QuickPrinterName;
        internal XtrPaymentButtonRelate PaymentRelate = new XtrPaymentButtonRelate();
        private bool StartSearchOnLoad;
        public bool ShowTotals;
        private string CashAccountDefault;
        private string CreditAccountDefault;
        public bool IsShortBill;
        private bool askDiscountFlag;
        private bool askExtrasFlag;
        private ControlDefaultValueCollection defaultValues;
        private bool ValuesLinked;
        public BillsTools MyBillsTools;
        private string AgentCode;
        private AddAgentAccountLoc AgentAccountLoc;
        private ProjectLocker projectLocker;
        public double LocalAdminTax;
        public double TaxRatio;
        private bool SkipRecalculation;
        public bool TaxInludeInValue;
        private BillTaxTools taxTools;
        private BillTVAStyle TvaStyle;
        private OrderBillTools orderTools;
        private string PaymentFormName;
        private bool KeepExemptRows;
        private bool DiscRatioSet;
        private XtrPostedToggleButton postedToggle;
        private CreditAccountLoc CreditAccount;
        internal bool IsCreditLimited;
        private bool isBusy;
        private bool PauseCalcPending;
        private bool SkipPrintCheck;
        private System.Windows.Forms.Timer RefreshTimer;
        private SpBoolean LoadState;
        private bool DeferReady;
        private EventHandler TotalsRecalcedHandler;
        private bool RecalcPending;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
