/*
 * Drives the point-of-sale bill entry form: it declares the form's controls and its working state,
 * and hooks grid and data events when the program is loaded. On load it reads flags from MyOrder
 * and BillOrd to set the print toggles, the bill rounding amount and the visibility of the posted
 * button. Per-row access rules disable item rows by posted state, and disabled rows cannot be
 * deleted. Refreshing after the form is shown recomputes totals and the discount ratio, chooses
 * the grid's read-only state and whether print buttons show, then clears the pending-change mark.
 * A related-items dialog edits one grid cell's value and tag together.
 */
using System;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.DataEntry.Warehouses.POSItems;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class POS : FormDataEntryDalratra
    {
        #region PartCreated
        #region Primery
        public XtrDataDate InDate;
        #endregion
        #region Panels
        public Dalratra.Controls.VSControls.ObdavoSplitContainer POSButtonsPanel;
        #endregion
        #region Ribbon
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup GrItems;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup GrGroups;  
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButtonsGroup GrPrints;  
        #endregion
        #region Table
        public Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbTables;
        public Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid EGDetails;
        #endregion
        #region Bottom
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtnPayments;
        public XtrDataText TxNote3;
        public XtrDataText TxNote2;
        public XtrDataText TxNotes;
        public XtrSearchData SrhAgAccount;
        public XtrSearchData SrhCreditCard;
        public XtrSearchData SrhCostCenter;
        public Dalratra.Controls.EnterDataDalratra.XtrDataCombo CmbPayMethod;
        public XtrDataNumber NmbOrderNumber;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton xtrToggleButton1;
        public XtrSearchData SrhAgent;
        #endregion
        #region Rigth Toolbar
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtAddQty;
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtDeleteQty;
        #endregion               
        #region Totals
        public Dalratra.Controls.Ribbon.ObdavoLabel LpNetTotal;
        public XtrDataNumber NmbNetTotal;
        public Dalratra.Controls.Ribbon.ObdavoLabel LpDiscRatio;
        public XtrDataNumber NbDiscRatio;
        public Dalratra.Controls.Ribbon.ObdavoLabel LpDisc;
        public XtrDataNumber NmbDisc;
        public XtrDataNumber NmbDs;
        public XtrDataNumber NmbTotal;
        public XtrDataNumber NmbLcTax;
        public XtrDataNumber NmbEx;
        public XtrDataNumber NmbRent;
        #endregion
        #region BottomLeft
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtOpenCash;
        public XtrDataNumber NmbDownPayment;
        internal XtrSearchData ReceiverSearch;
        internal XtrDataNumber ExtraNumber;
        internal XtrDataToggleButton TgPrint;
        internal XtrDataToggleButton CardTypeToggle;
        public XtrDataNumber xtrDataNumber1;
        public XtrSearchData SrhStore;
        public XtrDataNumber TxBlnce;
        public XtrDataDate xtrDataDate1;
        internal XtrDataDate DtPrintDate;
        internal SecurityComboBox CmbForVat;
        public XtrDataNumber NmbRound;
        private XtrSearchData SrhList;
        internal Dalratra.Controls.GenaralControls.SpDropDown BtnContactUs;
        #endregion

        #endregion
        public Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton BtReturn;
        internal XtrSearchData ExtraSearchOne;
        internal XtrSearchData ExtraSearchTwo;
        public Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton BtPayments;
        public Dalratra.Controls.GenaralControls.SpDropDown BtnExtraCommands;

        #region Parameters       
        private BillsTools billsTools;
        private IntAndDouble intDoubleValue = new IntAndDouble(0, 0d);
        private string extraText = "";
        /// <summary>
        /// Starts at 1 rather than 0.
        /// </summary>
        private double OpeningBalance = 1;
        public bool MultiPOS = false;
        public double LocalAdminTax = 0;
        public double TaxRatio = 0;
        private bool useDefaultTax = false;
        private string secondaryTitle = "";
        private string auxiliaryText = "";
        private string postFlagA = "";
        private string postFlagB = "";
        private XtrPaymentButtonRelate paymentButtonHelper = new XtrPaymentButtonRelate();
        private double extraAmount = 0;
        private bool isInitialized = true;

        public PriceType MnPrice = PriceType.AgentPrice;
        public PriceType myPriceType = PriceType.AgentPrice;
        public PriceType myPriceType2 = PriceType.AgentPrice;

        public TBReader MyOrder;
        public TBReader BillOrd;
        private int quantityCheckMode = 0;
        private bool isPrinting = false;
        private bool isCardChanged = false;
        public bool ShowPrintingButtons = true;
        private bool printOnSave = false;
        private bool printOnPost = false;
        private AddAgentAccountLoc AgentAccountLocator;
        private string PaymentReference = "";
        private string agentCodeText = "";
        private string AccountCode = "";
        private string PostedAccountCode = "";
        private string CommandArgument = "";
        private string CashAccountDefault = "";
        private string CardCode = "";
        private bool isGridLoaded = false;
        private DataView itemsView;
        public bool PrintCanceled = false;
        private BalanceProperties balanceProperties;
        private OGrid gridHelper;
        /// <summary>
        /// Set in OnFormLoad from the order flag "AHP-60_UseRetailPrice".
        /// </summary>
        private bool reopenOnLoad = false;
        internal bool isBillLoaded = false;
        private Control PostedButtonControl;
        private Control BrowsePostedControl;
        /// <summary>
        /// Reset to true on every refresh, then set false when CardTypeToggle is checked and the
        /// general property "AP-65_CanUseAllSearches" is off.
        /// </summary>
        private bool closeConfirmed = true;
        private string priceListText = "";
        private string salesmanText = "";
        private CreditAccountLoc creditAccountForm;
        private bool isDiscountApplied = false;
        private EventHandler recalcHandler;
        /// <summary>
        /// Stays 0 unless OnFormLoad finds a positive rounding value on a loaded bill.
        /// </summary>
        private double billRoundAmount = 0;
        private XtrPostedToggleButton postedToggleButton;
        private bool isTaxIncluded = false;
        private bool isAlternateMode = false;
        private List<IntStringBoolean> printItems;
        private double IncrementAmount = 0;
        private bool isRefreshing = false;
        private bool isItemsLocked = false;
        private bool openCashBoxOnSave = false;
        private POSType currentPosType = POSType.Normal;
        private string billFilter = "";
        private string lastGroupCode = "";
        private bool billFlag = false;
        private bool isSearchOpen = false;
        private int cachedItemNameColumn = -1;
        private int cachedQuantityColumn = -1;
        private bool AutoIncrementEnabled = false;
        private bool isPriceEdited = false;
        internal bool searchInVariableUnits = false;
        private bool RowNegated = false;
        private bool applyRowStyle = false;
        private bool isDirty = true;
        internal bool HasPaymentRights = true;
        private bool AgAccountEnabled = false;
        public bool DisableUnitFind = false;
        private bool isAddingItem = false;
        private bool isDownPaymentMode = false;
        /// <summary>
        /// OnFormLoad shows PostedButtonControl only when SecurityCategory, AccountCode and
        /// SubAccountCode are all non-empty; with the initial empty strings it stays hidden.
        /// </summary>
        private string SecurityCategory = "";
        private string SubAccountCode = "";
        private bool suppressRecalc = false;
        private string fallbackTarget = "";
        private string agentCode = "";
        private IContainer components;
        #endregion
        #region Initialization
        public POS()
        {   
            InitializeComponent();
            // Set before the ProgramLoaded check so OnFormLoad's rounding branch can run, since
            // that branch requires isBillLoaded.
            isBillLoaded = true;
            EGDetails.ActiveNotFoundEventWhenPosting = true;
            // The grid, print and data event hooks are only added at run time, when the program is
            // loaded. CardTypeChanged below is hooked in every case.
            if (ProgramProperties.ProgramLoaded)
            {
                // Sorts the detail rows by the "U4" column.
                EGDetails.ColumnsSort = new string[] { "U4" };
                // Registers the detail grid as a print condition tied to the "G2" column.
                MyObjects.Items.Add(new RelatedObject(ObjectType.ConditionsForPrint, ICardType.ItemsGroups, EGDetails, "G2"));

                DesignButtons = false;
                CardSecurityType = global::CardSecurityType.Bill;
                BtnPrint.Init(ProgramResource.BTPrint1);
                GrPrints.DefaultButtonSize = new Size(165, 40);
                this.Load += new EventHandler(OnFormLoad);
                
                EGDetails.BeforeRowDeleted += new Dalratra.Controls.EnterData.CancelRowEventHandler(OnBeforeRowDeleted);
                DataWillBeInserted += new BooleanEventHandler(OnValidateExtra);
                DataNeedToRecalc += new EventHandler(OnDataNeedToRecalc);
            }
            this.CardTypeChanged += new EventHandler(ApplyCardTypeToColumns);
        }
        /// <summary>
        /// Copies CardType2 into BoolParametr2 of the tag on each of the five columns, then assigns
        /// the tag back so the column keeps the updated object. Every listed column must already
        /// carry an XtrColInformations tag, otherwise the cast fails.
        /// </summary>
        private void ApplyCardTypeToColumns(object c, EventArgs e)
        {
            foreach (string columnKey in new string[] { "PriceType", "Unit", "Tax", "BCode", "PCode" })
            {
                XtrColInformations columnInfo = (XtrColInformations)EGDetails.Cols[columnKey].Tag;
                columnInfo.BoolParametr2 = CardType2;
                EGDetails.Cols[columnKey].Tag = columnInfo;
            }
        }
        private void OnDataNeedToRecalc(object sender, EventArgs e)
        {
            CalculateTotals();
        }
        /// <summary>
        /// Cancels the deletion of any row whose cell style is disabled, so rows locked by
        /// UpdateRowAccess cannot be removed.
        /// </summary>
        private void OnBeforeRowDeleted(object sender, Dalratra.Controls.EnterData.CancelRowEventArgs e)
        {
            if (EGDetails.Rows[e.RowIndex].CellStyle.Enabled == iGBool.False)
                e.Cancel = true;
        }
        #endregion
        #region Load And Open
        private void OnFormLoad(object c, EventArgs e)
        {
            #region Show
            // Maximizes only a top-level form (no Parent) whose order flag is true; an embedded
            // form keeps its size.
            if (ProgramProperties.ProgramLoaded && this.Parent == null)
                if (Functions.CBoolean(MyOrder["E2373T6bgW"]))
                    this.WindowState = FormWindowState.Maximized;

            // Both toggles take the same enabled state from one order flag.
            TgPrint.Enabled = CardTypeToggle.Enabled = MyOrder.GetBoolean("C1373aPI7n");
            reopenOnLoad = MyOrder.GetBoolean("AHP-60_UseRetailPrice");
            PostedButtonControl.Visible = (SecurityCategory.Length > 0 && AccountCode.Length > 0 && SubAccountCode.Length > 0);

            // Rounding applies only when the bill is loaded, the checked field has text and the
            // rounding value is above 0. For example, 0.05 sets billRoundAmount to 0.05 and
            // enables NmbRound, while 0 or a negative value leaves both untouched.
            if (isBillLoaded && !BillOrd["R1873cnFCu"].NoText() && BillOrd.GetDouble("a5073WQUlE") > 0)
            {
                billRoundAmount = BillOrd.GetDouble("a5073WQUlE");
                NmbRound.Enabled=true; 
            }

            // Runs after the enabling step above and overrides it. When both toggles hold the same
            // value, compared as strings, CardTypeToggle is cleared and disabled.
            if (TgPrint.Value.ToString() == CardTypeToggle.Value.ToString())
            {
                CardTypeToggle.Value = "";
                CardTypeToggle.Enabled = false;
            }

            AgAccountEnabled = SrhAgAccount.search;
            #endregion
        }
        /// <summary>
        /// Disables a row unless the access level for the bill's current posted state is exactly 1.
        /// For example, a posted bill with EditItemsForPosted at 3 gets its row disabled. This
        /// method never re-enables a row.
        /// </summary>
        private void UpdateRowAccess(XtrEnterDataGrid c, Dalratra.Controls.EnterDataDalratra.RelatedClasses.RowEventArgs e)
        {
            if (IsPosted && this.AccessLevel.EditItemsForPosted != 1)
            {
                EGDetails.Rows[e.RowIndex].CellStyle.Enabled = iGBool.False;
            }
            else if (!IsPosted && this.AccessLevel.EditItemsForUnPosted != 1)
            {
                EGDetails.Rows[e.RowIndex].CellStyle.Enabled = iGBool.False;
            }
        }
        /// <summary>
        /// Returns true when there is no current guide. Otherwise it returns true only when the
        /// edit level for the posted state is something other than 3.
        /// </summary>
        private bool IsEditingLocked()
        {
            if (CurrentGuide.NoText()) return true;
            return IsPosted ? (AccessLevel.EditItemsForPosted != 3) : (AccessLevel.EditItemsForUnPosted != 3);
        }
        private void RefreshOnShown(object c, EventArgs e)
        {

            closeConfirmed = true;
            // Because the result is negated, the grid becomes read-only only when a current guide
            // exists and the relevant edit level equals 3. With no guide the grid stays editable.
            EGDetails.ReadOnly = !IsEditingLocked();
            
            // Runs before the ratio below, so the ratio reads the values CalculateTotals leaves in
            // NmbDisc and NmbTotal.
            CalculateTotals();
            
            // Scales the Functions.Ratio result by 100. Any result not above zero, negatives
            // included, is stored as 0.
            double ratio = Functions.Ratio(NmbDisc.Value, NmbTotal.Value)* 100;
            if (ratio > 0) NbDiscRatio.Value = ratio; else NbDiscRatio.Value = 0;

            // Print buttons are only made visible when PrintingUnSaved is below 1 and the printing
            // level for the posted state is at least CurrentSecurity. Otherwise their visibility
            // is left as it was.
            if (this.AccessLevel.PrintingUnSaved < 1)
            {
                if ((IsPosted && this.AccessLevel.Printing >= CurrentSecurity) ||
                    (!IsPosted && this.AccessLevel.PrintingUnPosted >= CurrentSecurity))
                {
                    foreach (Control printControl in GrPrints.Controls)
                        printControl.Visible = true;
                }
            }
            CmbTables.Text = MyReader.GetString("E2j913L2D");
            if (CardTypeToggle.Checked && !DatabaseProperties.GeneralProperties.GetBoolean("AP-65_CanUseAllSearches")) closeConfirmed = false;
            // Called last, after all the control values above have been set.
            SetPendingChange(false);
        }
        #endregion
        #region DbOther
        #region Buttons
        #region Pos
        /// <summary>
        /// Parameter c is the grid row index. Nothing happens when the row's "U4" cell is empty.
        /// </summary>
        private void EditRelatedItems(int c)
        {
            if (!EGDetails["U4", c].NoText())
            {
                // The dialog receives the cell's current value, its tag and the row's "U4" text.
                TowStringsValue result = new Dalratra.Forms.DataEntry.Warehouses.POSItems.FrmRelatedItems().ShowMe(
                    Functions.CString(EGDetails.Cells[c, "E2a20h7SNZ"].Value),
                    Functions.CString(EGDetails.Cells[c, "E2a20h7SNZ"].Tag),
                    Functions.CString(EGDetails["U4", c]));
                // The value and the tag are replaced together from the dialog result, so both
                // always come from the same edit.
                EGDetails.Cells[c, "E2a20h7SNZ"].Value = result.Value1;
                EGDetails.Cells[c, "E2a20h7SNZ"].Tag = result.Value2;
            }
        }
        #endregion
        #endregion
        #endregion
    }
}
