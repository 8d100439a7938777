/*
 * Holds the state of the bill-editing helper and computes bill totals from the items grid. Each
 * total walks the rows of EGDetails and combines the cells Total, TaxRatio, RawTaxRatio,
 * ExtraRatio and DisRatio, reading a null cell as zero. One variant also adds item tax and, for a
 * FrmBill in Normal feature mode, the tax part of the other-charges grid converted into the bill's
 * card currency. EGDetails must be assigned before any total is read, since every total loops over
 * it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;


using FastColoredTextBoxNS;
using Dalratra.Forms;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.DataEntry.Accounting;
using FastReport;
using Microsoft.CSharp;
using System.Runtime.CompilerServices;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;


namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        #region Defines
        public TaxMethodTools Taxing;
        /// <summary>
        /// May stay null; OfferBreakCalculation checks for that before using it.
        /// </summary>
        private ToolsForOffers offerTools;
        #region Wizards
        public iBillFeatures BillFeatures;
        public DistributeDiscountsAndExtras DiscountsLib;
        public bool PreventItemsRepetition, SearchInPatchCode;
        private Dalratra.Classes.TBReader ItemsReader;
        private bool InitFlagOne;
        /// <summary>
        /// When true, item tax counts as already inside the row values, so the item-tax totals add
        /// nothing on top of each row.
        /// </summary>
        public bool TaxInludeInValue;
        private bool InitFlagTwo;
        public bool SerachInVariableUnits;
        public bool CheckForPrices;
        public int ForceDefaultUnit;
        public bool BreackCheckForPermissions;
        public bool LocalOptionPrepared;
        private BalanceProperties ColumnLayout;
        private double BaseDiscount;
        private string BillKey;
        public bool AffectCustomPrice, WithCodes;
        private XtrSearchData GInfo;
        private EventHandler RecalcTotalsHandler;
        /// <summary>
        /// The items grid that every total below reads, addressing its cells by column name and row
        /// index.
        /// </summary>
        public XtrEnterDataGrid EGDetails;
        private XtrSearchData LocationSearch;
        private XtrSearchData AgentSearch;
        private XtrSearchData UnitSearch;
        private XtrSearchData BatchSearch;
        private XtrSearchData ExpirySearch;
        private XtrDataNumber AlternateTotal;
        private GridCustomValueBuilder CustomValueBuilder;
        private XtrDataCombo AgentCombo;
        /// <summary>
        /// The owning form. Totals read its CardCurrency and CardRate, and its EGOthers grid when
        /// it is a FrmBill.
        /// </summary>
        private DataForm BillWForm;
        private System.Data.DataView SerialsView;
        private TBReader BillReader;
        private TBReader SecondaryReader;
        public bool UseVariableUnitPrice;
        private IntAndDouble RateAndAmount;
        private BillBarcodeFinder BarcodeFinder;
        private AgentCustomItems agentItems;
        public AddAgentAccountLoc AgntLocker;
        public string QryName;
        public double LocalAdminTax;
        public bool CheckForBalance, CheckForMinLimit;
        public bool ShowNameB;
        public int MySide;
        public PriceControler priceController;
        private bool OptionFlagThree;
        public PriceType MnPrice, myPriceType, myPriceType2;
        private double CachedTotalOne;
        private double CachedTotalTwo;
        private double CachedTotalThree;
        private bool PricesLocked;
        private bool AutoCalculate;
        public string SerialsSource;
        private PropertiesCollection ExtraProperties;
        private double PendingAmount;
        private int CurrentLineIndex;
        private bool IsLoadingData;
        private bool IsBusy;
        private SpBoolean TriStateOption;
        private ImageList StatusIcons;
        public bool CheckForPatchCode;
        public bool DisableTaxCheckTools;
        private bool SerialNextAutomation;
        private bool IsEditable;
        private bool HasPendingChanges;
        private string OfferFilter;
        private List<int> SelectedRowIds;
        public XtrDataNumber NmbDisc;
        public XtrDataNumber NmbDs;
        public XtrDataNumber NmbExtr;
        private string SearchFilter;
        public string BillOptionName;
        public bool ForceSetCustomPrice;
        private EventHandler allItemsChanged;
        public bool InSet;
        private CellEventHandler AfterCellRowCalculatedHandler;
        public bool SimilarBarcode1, SimilarBarcode2, SimilarBarcode3;
        private TowIntAndString? LastSelectedItem;
        public bool CheckReserveGoods;
        private SpBoolean CustomerCheckState;
        public bool CheckItemsRules;
        private TowStringsValueCollection StringValues;
        private string BarcodeText;
        private SpBoolean PriceCheckState;
        public bool CheckForPricesOperation;
        public bool MergeDoublicated;
        private Timer RefreshTimer;
        private object SelectedTag;
        private XtrDataNumber dataNumber2;
        private List<string> DefaultAgentAccounts;
        public List<XtrEnterDataGrid> AccountGrids;
        private Dalratra.Forms.DataEntry.Accounting.EntryGridLocker GridLocker;
        // Read by ShowCellTip (BillsTools.TipsAndAgentAccounts.cs) for the debit/credit tip columns; set by nothing in this version.
        private XtrSearchData xEditAccount;
        private XtrDataNumber xSalesNetPrice;
        // Set and read by BuildBillColumns (BillsTools.BuildBillColumns.cs) and declared nowhere: the items columns' title, and the control the
        // first last-date extra column is bound to (created by nothing, so that column takes no control, as the others).
        public string ColumnsTitle;
        private Control LastDate;
        #endregion Wizards
        #endregion Defines

        #region Properties
        /// <summary>
        /// Reads false and ignores writes while offerTools is null, so callers need no null check
        /// of their own.
        /// </summary>
        public bool OfferBreakCalculation
        {
            get { return offerTools != null ? offerTools.BreakCalculation : false; }
            set
            {
                if (offerTools == null) return;
                offerTools.BreakCalculation = value;
            }
        }
        /// <summary>
        /// Sums Total + TaxRatio + RawTaxRatio + ExtraRatio − DisRatio over every row. For example,
        /// 100 + 5 + 14 + 2 − 10 gives 111 for one row. An empty grid gives 0. TaxInludeInValue and
        /// the other-charges grid are not consulted here.
        /// </summary>
        public double BillTotalValue
        {
            get
            {
                double __V = 0;
                for (int y = 0;
                    y < EGDetails.Count;
                    y++)
                    __V += (Functions.CNumber(Functions.IsNull(EGDetails["Total", y], 0))
                        + Functions.CNumber(Functions.IsNull(EGDetails["TaxRatio", y], 0)) +
                        Functions.CNumber(Functions.IsNull(EGDetails["RawTaxRatio", y], 0)) +
                        Functions.CNumber(Functions.IsNull(EGDetails["ExtraRatio", y], 0)) -
                        Functions.CNumber(Functions.IsNull(EGDetails["DisRatio", y], 0)));
                return __V;
            }
        }
        /// <summary>
        /// With CheckTaxRatio true, item tax is recomputed as ItemTaxRatio percent of the
        /// discounted row value. With it false, the stored RawTaxRatio is added instead.
        /// </summary>
        public double BillBeforeTaxTotalWithItemsTax(bool CheckTaxRatio)
        {
            double GT;
            double _Value = 0;
            for (int y = 0;
                y < EGDetails.Count; y++)
            {
                GT = (Functions.CNumber(Functions.IsNull(EGDetails["Total", y], 0)) +
                    Functions.CNumber(Functions.IsNull(EGDetails["TaxRatio", y], 0)) -
                    Functions.CNumber(Functions.IsNull(EGDetails["DisRatio", y], 0)));
                // For example, Total 200, TaxRatio 0 and DisRatio 20 give GT 180. With
                // ItemTaxRatio 15 the row then adds 27, for 207.
                GT += TaxInludeInValue ? 0 : (CheckTaxRatio ? ((GT * Functions.CNumber(EGDetails["ItemTaxRatio", y])) / 100)
                    : Functions.CNumber(EGDetails["RawTaxRatio", y]));
                _Value += GT;
            }
            // Only a FrmBill in Normal mode adds other charges. Totals mode, and any Features
            // value without a case, leave the items sum unchanged.
            if (BillWForm is FrmBill)
            {
                switch (((FrmBill)BillWForm).Features)
                {
                    case iBillFeatures.Normal:
                        XtrEnterDataGrid XG = ((FrmBill)BillWForm).EGOthers;
                        for (int i = 0; i < XG.Count; i++)
                        {
                            // Rows with a manual rate are skipped entirely.
                            if (!Functions.CBoolean(XG["FCManualRate", i]))
                            {
                                // The charge's tax part is its full value less its value before
                                // tax. A zero difference adds nothing.
                                GT = Functions.CNumber(XG["FullValue", i]) - Functions.CNumber(XG["FullValueBeforeTax", i]);
                                if (GT != 0)
                                {
                                    // A charge with no currency, or with the card's currency, is
                                    // added as it stands. Otherwise its local-currency tax part is
                                    // passed with CardRate through Functions.Ratio and the result
                                    // is added.
                                    if (Functions.NoText(XG["FullCurrency", i]) ||
                                        Functions.IsEqualString(XG["FullCurrency", i],
                                       BillWForm.CardCurrency.Value)) _Value += GT;
                                    else
                                    {
                                        GT = (Functions.CNumber(XG["FullValueInLocsl", i]) - Functions.CNumber(XG["FullValueBeforeTaxInLocsl", i]));
                                        GT = Functions.Ratio(GT, BillWForm.CardRate.Value);
                                        _Value += GT;
                                    }

                                }
                            }
                        }
                        break;
                    case iBillFeatures.Totals:
                        break;
                }
            }
            return _Value;
        }
        /// <summary>
        /// Same per-row sum as BillBeforeTaxTotalWithItemsTax with CheckTaxRatio true, for the
        /// single row bRw and without other charges. bRw must be a valid row index of EGDetails.
        /// </summary>
        public double RowNetValueWithItemTax(int bRw)
        {
            double GT;
            double _Value = 0;
            GT = (Functions.CNumber(Functions.IsNull(EGDetails["Total", bRw], 0)) +
                Functions.CNumber(Functions.IsNull(EGDetails["TaxRatio", bRw], 0)) -
                Functions.CNumber(Functions.IsNull(EGDetails["DisRatio", bRw], 0)));
            // For example, Total 50 with DisRatio 0 and ItemTaxRatio 10 gives 55. The value stays
            // 50 when TaxInludeInValue is set.
            GT += TaxInludeInValue ? 0 : (GT * Functions.CNumber(EGDetails["ItemTaxRatio", bRw])) / 100;
            _Value += GT; return _Value;
        }
        /// <summary>
        /// Sums only Total + TaxRatio − DisRatio per row. It therefore falls short of
        /// BillTotalValue by the rows' RawTaxRatio and ExtraRatio. The earlier example row of
        /// BillTotalValue gives 95 here instead of 111.
        /// </summary>
        public double BillBeforeTaxTotal
        {
            get
            {
                double _Value = 0;
                for (int y = 0;
                    y < EGDetails.Count; y++)
                    _Value += (Functions.CNumber(Functions.IsNull(EGDetails["Total", y], 0)) +
                        Functions.CNumber(Functions.IsNull(EGDetails["TaxRatio", y], 0)) -
                        Functions.CNumber(Functions.IsNull(EGDetails["DisRatio", y], 0)));
                return _Value;
            }
        }
        #endregion Properties

    }
}
