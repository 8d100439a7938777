/*
 * Provides the data-entry form for a bill type that pairs two item grids, materialsGrid (tied in
 * the relations drop-down to the buy bill type) and productsGrid (tied to the sale-out type), each
 * with a summary grid. The constructor stores the bill type in KeysToSave and hooks each grid's
 * cell-change handler. LoadBillReaders then reads the settings row for that type plus two
 * operation rows. InitializeBillControls, through ApplyBillDefaults, turns that row into control
 * defaults, required flags, price type and title. Edits to dimension columns spend a pending
 * ratioValue once and recalculate balances and ratios.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Controls;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Manufacture
{
    public partial class ManufacturingForm : FormDataEntryDalratra
    {
        #region Field Section
        // Variables
        private bool isSecondLangEnabled;
        /// <summary>
        /// Holds the ItemCode of the row most recently edited in either grid; starts as an empty
        /// string.
        /// </summary>
        private string lastCellValue;
        /// <summary>
        /// Read from the settings row's PriceType column in ApplyBillDefaults and then handed to
        /// billsTools; the AgentPrice set in the constructor lasts only until then.
        /// </summary>
        public PriceType myPriceType;
        private string balanceBarcodePrefix;
        /// <summary>
        /// Settings row for this bill type, opened and advanced by LoadBillReaders;
        /// ApplyBillDefaults and InitializeBillControls index its columns, so it must already be on
        /// a row when they run.
        /// </summary>
        private TBReader billReader;
        /// <summary>
        /// Operation rows looked up by the settings row's OperationId and OptionName values; both
        /// stay unassigned when the settings row is not found.
        /// </summary>
        private TBReader secondRelatedReader;
        private TBReader firstRelatedReader;
        /// <summary>
        /// Set true in ApplyBillDefaults when the permission check for its operation code fails.
        /// </summary>
        private bool operation1Blocked;
        private bool operation2Blocked;
        /// <summary>
        /// Last window state seen by OnWindowStateChanged, so layout runs on a state change rather
        /// than on every resize.
        /// </summary>
        private FormWindowState windowState;
        /// <summary>
        /// While true, edits to the products grid's height column are ignored and leave ratioValue
        /// untouched.
        /// </summary>
        private bool loadingData;
        private BillsTools billsTools;
        private BillsTools secondBillsTools;
        /// <summary>
        /// Pending ratio for the dimension columns: a positive value is applied once by the next
        /// qualifying grid edit and then reset to 0, so later edits don't apply it again; zero or
        /// less means nothing is pending.
        /// </summary>
        private double ratioValue;
        private Timer refreshTimer;
        private IContainer components;
        #endregion
        #region Auto-Paint Section

        #region Form Controls Definition
        private XtrSearchData searchBox;

        private XtrDataNumber baseAmountBox;

        private ObdavoSplitContainer mainSplitContainer;

        private ObdavoSplitContainer detailSplitContainer;
        private XtrEnterDataGrid materialsGrid;

        private XtrEnterDataGrid materialsSummaryGrid;

        private ObdavoSplitContainer secondarySplitContainer;

        private XtrEnterDataGrid productsGrid;

        private XtrEnterDataGrid productsSummaryGrid;

        private XtrDataText referenceText;

        private XtrDataNumber checkNumber;
        private SecurityComboBox securityComboBox;

        private XtrSearchData clientSearch;
        private XtrSearchData agentSearch;

        private XtrSearchData warehouseSearch;

        private XtrDataNumber outputQuantityBox;

        private XtrDataNumber quantityNumber;

        private XtrDataNumber adjustmentBox;


        private XtrButton firstBillButton;

        private XtrButton secondBillButton;

        private XtrToggleButton postedToggleButton;


        private XtrSearchData storeSearch;

        private XtrSearchData itemSearch;

        private XtrDataDate billDateField;

        public XtrDataDate BillDate;

        private ObdavoLabel billNumberLabel;

        private ObdavoLabel dateLabel;

        /// <summary>
        /// Whether this date may be left empty follows whether storeSearch is required (see
        /// ApplyBillDefaults); it is also passed with BillDate to the two-bill buttons.
        /// </summary>
        public XtrDataDate InDate2;

        private XtrDataText noteText;

        private XtrButton lockButton;
        private XtrSearchData departmentSearch;
        private XtrSearchData employeeSearch;
        private XtrSearchData projectSearch;
        private XtrSearchData categorySearch;

        private XtrDataText remarkText;

        private XtrDataText commentText;

        private XtrDataText nameText;

        private XtrDataText descriptionText;

        private XtrSearchData statusSearch;

        private XtrSearchData typeSearch;

        private XtrSearchData unitSearch;

        private XtrDataNumeric amountNumeric;

        private XtrDataButton relatedBillButton;

        private SpDropDown relationsDropDown;
        #endregion

        #region Construction Section
        /// <summary>
        /// BType identifies the bill type; it is kept in KeysToSave and read back by GetObjectSn
        /// for the settings and title lookups.
        /// </summary>
        public ManufacturingForm(string BType)
        {
            isSecondLangEnabled = false;
            lastCellValue = "";
            myPriceType = PriceType.AgentPrice;
            balanceBarcodePrefix = "";
            operation1Blocked = false;
            operation2Blocked = false;
            windowState = FormWindowState.Normal;
            loadingData = false;
            billsTools = null;
            secondBillsTools = null;
            ratioValue = 0;
            refreshTimer = null;
            components = null;
            // Controls must exist before the split container, print button and grid events below
            // are touched.
            InitializeComponents();
            WeatherData.Set(this.mainSplitContainer, 350, WeatherData.Rainy);
            WeatherData.Set(this.mainSplitContainer, 350, WeatherData.Snowy);
            CardSecurityType = CardSecurityType.OperationBill;
            // Stored before CommandHolder.Apply, which reads the value back from KeysToSave.
            this.KeysToSave["BType"] = BType;
            CommandHolder.Apply(this, this.KeysToSave["BType"], CommandHolder.ResourceTextProperty);
            BtnPrint.Image = ProgramResource.BTPrint1;
            // Each grid gets its own handler: materials edits go through ProcessRelatedCellChange,
            // products edits through OnRelatedGridCellChanged.
            this.materialsGrid.AfterCellValueChanged += new CellEventHandler(this.OnItemsGridCellChanged);
            this.productsGrid.AfterCellValueChanged += new CellEventHandler(this.OnRelatedGridCellChanged);
        }

        #endregion

        #region Event Handlers

        #region Grid Events

        // Grid Event
        private void OnRelatedGridCellChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            // Only the products grid's height column starts ratio work here; width and length
            // edits on this grid do nothing.
            string str = this.productsGrid.Columns[e.ColIndex].Name;
            if (str != null)
            {
                if (!str.Equals("quantity1height"))
                    return;
                // Returning here also skips the reset below, so a ratio pending during loading
                // survives until after it.
                if (this.loadingData)
                    return;
                // With a pending ratio, the edited row's ItemCode is recorded, the ratio goes to
                // the columns (row -1) and then to the edited row, and the materials balance and
                // the ratios are recalculated in that order.
                if (this.ratioValue > 0.0)
                {
                    this.lastCellValue = Functions.CString(sender["ItemCode", e.RowIndex]);
                    this.ApplyRatioToColumns(this.ratioValue, -1);
                    this.ApplyRatioToRows(this.ratioValue, e.RowIndex);
                    this.CalculateBalance(this.materialsGrid, this.materialsSummaryGrid, false);
                    this.RecalculateRatios();
                }
                // Cleared even when no ratio was pending, so each height edit consumes at most one
                // ratio.
                this.ratioValue = 0;   
            }
        }

        private void OnItemsGridCellChanged(XtrEnterDataGrid sender, CellEventArgs e)
        {
            // Reads the ItemCode from the materials grid itself before handing the row and column
            // to the shared ratio step.
            this.lastCellValue = Functions.CString(materialsGrid["ItemCode", e.RowIndex]);
            ProcessRelatedCellChange(e.RowIndex, e.ColIndex);
        }

        private void ProcessRelatedCellChange(int Row, int Col)
        {
            // Only the height, width and length columns go on; any other name, or a null one, ends
            // the call.
            string str = this.productsGrid.Columns[Col].Name;
            if (str == null)
                return;
            if (!str.Equals("quantity1height") 
            && !str.Equals("quantity1width")
            && !str.Equals("quantity1length"))
                    return;               
            // Passes Row to the column step and -1 to the row step, the reverse of
            // OnRelatedGridCellChanged, and recalculates no balance; ratios are recalculated even
            // when nothing was pending.
            if (this.ratioValue > 0.0)
            {                   
                this.ApplyRatioToColumns(this.ratioValue, Row);
                this.ApplyRatioToRows(this.ratioValue, -1);
                this.ratioValue = 0;
            }           
            this.RecalculateRatios();
            
        }
        #endregion
        #region Form and Controls Events
        // Form Event
        private void InitializeBillControls(object sender, EventArgs e)
        {
            // Runs first because it fills myPriceType from the settings row; the next line copies
            // that value into billsTools, so swapping them would hand over the constructor's
            // AgentPrice.
            this.ApplyBillDefaults();
            this.billsTools.myPriceType = this.myPriceType;
            // When billsTools raises AllItemsChanged, the ratios are recalculated.
            this.billsTools.AllItemsChanged += new EventHandler(RefreshOnAllItemsChanged);
            // The toggle is prepared with the negation of the row's IsPosted1 flag, so a true
            // IsPosted1 passes false.
            ControlsLibraries.PrepareXtrPostedToggleButton(this.postedToggleButton,
                !this.billReader.GetBoolean("IsPosted1"), (DataForm)this, this.securityComboBox);
            // Binds the buy bill type to the materials grid and the sale-out type to the products
            // grid.
            BillRelationsDropDown forType = new BillRelationsDropDown(this.relationsDropDown, (DataForm)this, this.materialsGrid, "",
                false);
            forType.IsOperationBill = true;
            forType.AddGridForType(ProgramLanguage.InsertNewBillBuy, this.materialsGrid);
            forType.AddGridForType(ProgramLanguage.InsertNewBillSaleOut, this.productsGrid);
            forType.ShowOperationTools = true;
            // Group rules are applied first to the department, project, type and item searches,
            // then to the employee, category and status searches; checkNumber is prepared against
            // the same department, project and type searches.
            GroupLockDataEntry groupLockDataEntry = DataEntryMethods.PrepareFormWithGroupRules((DataForm)this,
                this.departmentSearch, this.projectSearch, this.typeSearch, this.itemSearch);
            groupLockDataEntry.PrepareControls2(this.employeeSearch, this.categorySearch, this.statusSearch);
            DataEntryMethods.CheckAndPrepareDataNumber(this.checkNumber, this, this.departmentSearch,
                this.projectSearch, this.typeSearch);
        }
        private void OnWindowStateChanged(object sender, EventArgs e)
        {
            // Resize fires for every size change; comparing with the cached state runs
            // LayoutControls only when the window state itself changes, for example Normal to
            // Maximized.
            if (this.windowState == this.WindowState)
                return;
            this.windowState = this.WindowState;
            this.LayoutControls();
        }

        #endregion
        
        #region Buttons Click Events

        private void RefreshGridsOnChange(object sender, EventArgs e)
        {
            // Both grids are balanced into their summary grids; the flag is false for materials
            // and true for products.
            this.CalculateBalance(this.materialsGrid, this.materialsSummaryGrid, false);
            this.CalculateBalance(this.productsGrid, this.productsSummaryGrid, true);
        }

        #endregion

        #endregion

        #endregion

        #region Method Section

        #region Preparator Methods

        private void ApplyBillDefaults()
        {
            // This title is replaced by the language-specific title at the end of the method, so
            // the final Text comes from the settings row.
            this.Text = DatabaseValues.OperationBillName(this.GetObjectSn());
            // Each flag is the negation of the permission check for its operation code, true when
            // the operation is not allowed.
            this.operation1Blocked = !DatabaseValues.OperationIsAllowedAllow("25080", false);
            this.operation2Blocked = !DatabaseValues.OperationIsAllowedAllow("25128", false);
            // An empty BillCurrencyValue falls back to the database's default currency.
            this.searchBox.DefaultValue = Functions.NoText(this.billReader["BillCurrencyValue"])
                ? DatabaseProperties.DefaultCurrency
                : this.billReader["BillCurrencyValue"].ToString();
            this.clientSearch.DefaultValue = (Functions.CString(this.billReader["MgrValue"]));
            this.agentSearch.DefaultValue = (Functions.CString(this.billReader["BillPaymentMethodValue"]));
            this.warehouseSearch.DefaultValue = (Functions.CString(this.billReader["BillerValue"]));
            this.itemSearch.DefaultValue = (Functions.CString(this.billReader["ItemValue"]));
            this.storeSearch.DefaultValue = (Functions.CString(this.billReader["StoreValue"]));
            this.isSecondLangEnabled = Functions.CBoolean(this.billReader["Inventory"]);
            // A true Gallery flag switches billsTools to custom pricing, with the row's OptionName
            // as its option.
            if (this.billReader.GetBoolean("Gallery"))
            {
                this.billsTools.AffectCustomPrice = true;
                this.billsTools.LocalOptionPrepared = true;
                this.billsTools.BillOptionName = (this.billReader.GetString("OptionName"));
            }
            this.myPriceType = DatabaseValues.GetPriceType(this.billReader["PriceType"]);
            // Item and agent searches are required only when ReconfirmSearchData is false; store
            // and warehouse searches only when UseSearchData0 is true.
            this.itemSearch.IsNeeded = this.agentSearch.IsNeeded =
                !Functions.CBoolean(this.billReader["ReconfirmSearchData"]);
            this.storeSearch.IsNeeded = this.warehouseSearch.IsNeeded =
                Functions.CBoolean(this.billReader["UseSearchData0"]);
            // InDate2 may be left empty exactly when the store search is not required.
            this.InDate2.AllowNullValues = (!this.storeSearch.IsNeeded);
            // Resize drives OnWindowStateChanged, which filters for real state changes.
            this.Resize += new EventHandler(this.OnWindowStateChanged);
            // Each language prefers its own title column and falls back to the other when it is
            // empty: in the first language a blank BillPadTitle gives PhaseWin, in the second a
            // blank PhaseWin gives BillPadTitle.
            if (!Dalratra.Classes.ProgramLanguage.IsSecondLang)
                this.Text = Functions.NoText(billReader["BillPadTitle"])
                    ? this.billReader.GetString("PhaseWin")
                    : this.billReader.GetString("BillPadTitle");
            else this.Text = Functions.NoText(billReader["PhaseWin"])
                ? this.billReader.GetString("BillPadTitle")
                : this.billReader.GetString("PhaseWin");

        }

        #endregion

        #region Other Methods
        private void LoadBillReaders()
        {
            // Looks up the settings row whose Id equals the bill type from KeysToSave.
            this.billReader = Functions.GetTBReader(
                @"SELECT * FROM [SysUsers] WHERE [Id] = " + this.GetObjectSn(), DataAccessingType.LongLocal);
            // The operation readers are opened only when the settings row exists; each is advanced
            // with Read so its columns can be indexed.
            if (this.billReader.Read())
            {
                this.firstRelatedReader = Functions.GetTBReader(
                    "SELECT * FROM [SysSettings_Operations] WHERE [Id] = " + Functions.CString(this.billReader["OptionName"]),
                    DataAccessingType.LongLocal);
                this.firstRelatedReader.Read();
                this.secondRelatedReader = Functions.GetTBReader(
                    "SELECT * FROM [SysSettings_Operations] WHERE [Id] = " + Functions.CString(this.billReader["OperationId"]),
                    DataAccessingType.LongLocal);
                this.secondRelatedReader.Read();
            }
            // Set whether or not the settings row was found.
            this.balanceBarcodePrefix = DatabaseProperties.BalanceBarcodeStartWith;
            // The two-bill buttons are prepared with both date fields, BillDate and InDate2.
            Dalratra.Controls.ControlsLibraries.PrepareManufactureTowBillsButtons(this, this.firstBillButton, this.secondBillButton, this.BillDate, this.InDate2);
            Dalratra.Forms.InheritsDalratra.RelatedClasses.RelatedBillButtonLocker billButtonLocker = new RelatedBillButtonLocker((DataForm)this, this.relatedBillButton, this.searchBox, this.baseAmountBox, (XtrEnterDataGrid)null);
        }

        private void RefreshOnAllItemsChanged(object sender, EventArgs e)
        {
            // Lets billsTools' AllItemsChanged reuse the same ratio recalculation that grid edits
            // trigger.
            this.RecalculateRatios();
        }
        #endregion

        // The bill type the form is opened on (the constructor's BType, kept in KeysToSave): its name and settings row are read by it.
        private string GetObjectSn()
        {
            return this.KeysToSave["BType"];
        }

        #endregion

    }
}
