/*
 * Builds a BillsTools helper for a bill-entry screen through four constructor overloads that share
 * one shape. Each first gives a long list of state fields fixed defaults, then applies the few
 * values its own parameters supply, and last hands the grid, search boxes, readers and flags to
 * WireBillForm. Because WireBillForm runs last, every field it reads already holds either its
 * default or the caller's value. The overloads differ only in whether they also take a
 * PropertiesCollection, a tax-in-value flag, a bill feature set or a side number. GetExtraProperty
 * and GetExtraBoolOption read that collection, turning a missing collection or a non-bool entry
 * into null or NotSet.
 */
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Management;
using System.Web;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public partial class BillsTools
    {
        /// <summary>
        /// Constructor used when the screen has no extra settings. Every field is reset before
        /// WireBillForm runs, so setup always starts from the same defaults. This overload
        /// passes false for tax-in-value and iBillFeatures.None to the executor, while the
        /// BillFeatures field itself is left at Normal.
        /// </summary>
        public BillsTools(DataForm MyFrm, XtrEnterDataGrid iEGDetails, XtrSearchData iSrhStore, XtrSearchData iSrhAgent, XtrSearchData iSrhCostCenter, XtrSearchData iSrhProject, XtrSearchData iSrhBranch,
         TBReader OptionRd, XtrDataNumber iNmbRate, XtrDataCombo iCmbPayMethod, XtrSearchData iSrhCurrency, 
         string PersonalQry, bool IsNormalBill, SpBoolean IsAllowNegative, bool CheckForQryName,
            TBReader BillOrd, bool LoadExtraBillColumns)
        {
            Taxing = null;
            BillFeatures = iBillFeatures.Normal;
            DiscountsLib = null;
            PreventItemsRepetition = false;
            SearchInPatchCode = false;
            ItemsReader = null;
            InitFlagOne = false;
            this.TaxInludeInValue = false;
            this.InitFlagTwo = false;
            this.SerachInVariableUnits = false;
            this.CheckForPrices = false;
            this.ForceDefaultUnit = 0;
            this.BreackCheckForPermissions = false;
            this.LocalOptionPrepared = false;
            this.BaseDiscount = 0;
            this.BillKey = "";
            this.AffectCustomPrice = false;
            this.WithCodes = false;
            this.CustomValueBuilder = null;
            this.SecondaryReader = null;
            this.UseVariableUnitPrice = false;
            // A new IntAndDouble with both parts zero, so each instance starts with its own
            // rate-and-amount value.
            this.RateAndAmount = new IntAndDouble(0, 0);
            this.BarcodeFinder = null;
            this.QryName = "";
            this.LocalAdminTax = 0;
            this.CheckForBalance = false;
            this.CheckForMinLimit = false;
            this.ShowNameB = false;
            // Zero is the side for every overload except the last, which overwrites it with _Mside
            // after this reset.
            this.MySide = 0;
            this.OptionFlagThree = false;
            // All three price-type fields start at AgentPrice, and none of these constructors
            // changes them, so they all hold AgentPrice when WireBillForm starts.
            this.MnPrice = PriceType.AgentPrice;
            this.myPriceType = PriceType.AgentPrice;
            this.myPriceType2 = PriceType.AgentPrice;
            this.CachedTotalOne = 0;
            this.CachedTotalTwo = 0;
            this.CachedTotalThree = 0;
            this.PricesLocked = false;
            // AutoCalculate, IsEditable and CheckForPricesOperation are the only flags in this
            // reset that start true; every other bool here starts false.
            this.AutoCalculate = true;
            this.SerialsSource = "";
            this.ExtraProperties = null;
            this.PendingAmount = 0;
            this.CurrentLineIndex = 0;
            this.IsLoadingData = false;
            this.IsBusy = false;
            // The tri-state options start NotSet rather than False, the same value
            // GetExtraBoolOption returns when no bool option is supplied, so "no setting" stays
            // distinct from an explicit False.
            this.TriStateOption = SpBoolean.NotSet;
            this.StatusIcons = null;
            this.CheckForPatchCode = false;
            this.DisableTaxCheckTools = false;
            this.SerialNextAutomation = false;
            this.IsEditable = true;
            this.HasPendingChanges = false;
            this.OfferFilter = "";
            this.SelectedRowIds = null;
            this.SearchFilter = "";
            this.BillOptionName = "";
            this.ForceSetCustomPrice = false;
            this.InSet = false;
            this.SimilarBarcode1 = false;
            this.SimilarBarcode2 = false;
            this.SimilarBarcode3 = false;
            // The default of this nullable type is null, so no item counts as selected until one
            // is assigned.
            this.LastSelectedItem = default(TowIntAndString?);
            this.CheckReserveGoods = false;
            this.CustomerCheckState = SpBoolean.NotSet;
            this.CheckItemsRules = false;
            this.StringValues = null;
            this.BarcodeText = "";
            this.PriceCheckState = SpBoolean.NotSet;
            this.CheckForPricesOperation = true;
            this.MergeDoublicated = false;
            this.RefreshTimer = null;
            this.SelectedTag = null;
            this.dataNumber2 = null;
            // A new empty list for each instance, so accounts added on one screen do not reach
            // another BillsTools object; unlike most reference fields in this reset, it is not
            // null when WireBillForm starts.
            this.DefaultAgentAccounts = new List<string>();
            this.AccountGrids = null;
            this.GridLocker = null;
            // WireBillForm takes its arguments in a different order from this constructor's
            // parameters: the tax flag (false here) comes before cost center, project and branch,
            // and iBillFeatures.None is last. Several of these parameters share a type, so a
            // swapped argument would still compile; keep this order when adding parameters.
            this.WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, IsAllowNegative, CheckForQryName, BillOrd, LoadExtraBillColumns, false,iSrhCostCenter,iSrhProject,iSrhBranch,iBillFeatures.None);
        }

        /// <summary>
        /// Returns the entry named c from ExtraProperties, or null when the constructor received no
        /// collection (the first overload, or a null Pp). What happens for a name the collection
        /// does not hold is decided by the PropertiesCollection indexer.
        /// </summary>
        private object GetExtraProperty(string c)
        {
            if (ExtraProperties == null)
                return null;
            else
                return ExtraProperties[c];
        }
        /// <summary>
        /// Maps an extra option onto the three-state SpBoolean. A stored true gives True and a
        /// stored false gives False. Anything else gives NotSet, including a null entry, a missing
        /// collection, or a value of another type such as the string "true" or the number 1.
        /// </summary>
        private SpBoolean GetExtraBoolOption(string c)
        {
            object V1 = GetExtraProperty(c);
            // The is check fails for null as well as for other types, so the conversion below only
            // ever sees a boxed bool.
            if (V1 is bool)
            {
                if (Functions.CBoolean(V1))
                    return SpBoolean.True;
                else
                    return SpBoolean.False;
            }
            else
                return SpBoolean.NotSet;
        }

        /// <summary>
        /// Same reset and wiring as the first overload, except that the screen's
        /// PropertiesCollection is kept for the option readers. The tax-in-value flag and feature
        /// set passed to WireBillForm are still false and iBillFeatures.None.
        /// </summary>
        public BillsTools(DataForm MyFrm, XtrEnterDataGrid iEGDetails, XtrSearchData iSrhStore, XtrSearchData iSrhAgent, XtrSearchData iSrhCostCenter, XtrSearchData iSrhProject, XtrSearchData iSrhBranch,
         TBReader OptionRd, XtrDataNumber iNmbRate, XtrDataCombo iCmbPayMethod, XtrSearchData iSrhCurrency, string PersonalQry, bool IsNormalBill, SpBoolean IsAllowNegative, bool CheckForQryName,
            TBReader BillOrd, bool LoadExtraBillColumns, PropertiesCollection Pp)
        {
            Taxing = null;
            BillFeatures = iBillFeatures.Normal;
            DiscountsLib = null;
            PreventItemsRepetition = false;
            SearchInPatchCode = false;
            ItemsReader = null;
            InitFlagOne = false;
            this.TaxInludeInValue = false;
            this.InitFlagTwo = false;
            this.SerachInVariableUnits = false;
            this.CheckForPrices = false;
            this.ForceDefaultUnit = 0;
            this.BreackCheckForPermissions = false;
            this.LocalOptionPrepared = false;
            this.BaseDiscount = 0;
            this.BillKey = "";
            this.AffectCustomPrice = false;
            this.WithCodes = false;
            this.CustomValueBuilder = null;
            this.SecondaryReader = null;
            this.UseVariableUnitPrice = false;
            this.RateAndAmount = new IntAndDouble(0, 0);
            this.BarcodeFinder = null;
            this.QryName = "";
            this.LocalAdminTax = 0;
            this.CheckForBalance = false;
            this.CheckForMinLimit = false;
            this.ShowNameB = false;
            this.MySide = 0;
            this.OptionFlagThree = false;
            this.MnPrice = PriceType.AgentPrice;
            this.myPriceType = PriceType.AgentPrice;
            this.myPriceType2 = PriceType.AgentPrice;
            this.CachedTotalOne = 0;
            this.CachedTotalTwo = 0;
            this.CachedTotalThree = 0;
            this.PricesLocked = false;
            this.AutoCalculate = true;
            this.SerialsSource = "";
            this.ExtraProperties = null;
            this.PendingAmount = 0;
            this.CurrentLineIndex = 0;
            this.IsLoadingData = false;
            this.IsBusy = false;
            this.TriStateOption = SpBoolean.NotSet;
            this.StatusIcons = null;
            this.CheckForPatchCode = false;
            this.DisableTaxCheckTools = false;
            this.SerialNextAutomation = false;
            this.IsEditable = true;
            this.HasPendingChanges = false;
            this.OfferFilter = "";
            this.SelectedRowIds = null;
            this.SearchFilter = "";
            this.BillOptionName = "";
            this.ForceSetCustomPrice = false;
            this.InSet = false;
            this.SimilarBarcode1 = false;
            this.SimilarBarcode2 = false;
            this.SimilarBarcode3 = false;
            this.LastSelectedItem = default(TowIntAndString?);
            this.CheckReserveGoods = false;
            this.CustomerCheckState = SpBoolean.NotSet;
            this.CheckItemsRules = false;
            this.StringValues = null;
            this.BarcodeText = "";
            this.PriceCheckState = SpBoolean.NotSet;
            this.CheckForPricesOperation = true;
            this.MergeDoublicated = false;
            this.RefreshTimer = null;
            this.SelectedTag = null;
            this.dataNumber2 = null;
            this.DefaultAgentAccounts = new List<string>();
            this.AccountGrids = null;
            this.GridLocker = null;
            // Assigned after the reset and before WireBillForm, so options read during setup
            // through GetExtraProperty and GetExtraBoolOption see the screen's settings. A null Pp
            // leaves every extra option NotSet.
            this.ExtraProperties = Pp;
            this.WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, IsAllowNegative, CheckForQryName, BillOrd,LoadExtraBillColumns,false, iSrhCostCenter,iSrhProject, iSrhBranch,iBillFeatures.None);
        }
        /// <summary>
        /// Overload for screens that choose both the tax-in-value behaviour and the bill features.
        /// Pp is stored as in the previous overload. _bFeature is both kept in BillFeatures and
        /// passed to WireBillForm, so the field and the wiring agree. _taxInValue is only passed
        /// on; this constructor leaves TaxInludeInValue at false.
        /// </summary>
        public BillsTools(DataForm MyFrm, XtrEnterDataGrid iEGDetails, XtrSearchData iSrhStore, XtrSearchData iSrhAgent, XtrSearchData iSrhCostCenter, XtrSearchData iSrhProject, XtrSearchData iSrhBranch,
         TBReader OptionRd, XtrDataNumber iNmbRate, XtrDataCombo iCmbPayMethod, XtrSearchData iSrhCurrency, 
         string PersonalQry, bool IsNormalBill, SpBoolean IsAllowNegative, bool CheckForQryName,
            TBReader BillOrd, bool LoadExtraBillColumns, PropertiesCollection Pp, bool _taxInValue, iBillFeatures _bFeature)
        {
            Taxing = null;
            BillFeatures = iBillFeatures.Normal;
            DiscountsLib = null;
            PreventItemsRepetition = false;
            SearchInPatchCode = false;
            ItemsReader = null;
            InitFlagOne = false;
            this.TaxInludeInValue = false;
            this.InitFlagTwo = false;
            this.SerachInVariableUnits = false;
            this.CheckForPrices = false;
            this.ForceDefaultUnit = 0;
            this.BreackCheckForPermissions = false;
            this.LocalOptionPrepared = false;
            this.BaseDiscount = 0;
            this.BillKey = "";
            this.AffectCustomPrice = false;
            this.WithCodes = false;
            this.CustomValueBuilder = null;
            this.SecondaryReader = null;
            this.UseVariableUnitPrice = false;
            this.RateAndAmount = new IntAndDouble(0, 0);
            this.BarcodeFinder = null;
            this.QryName = "";
            this.LocalAdminTax = 0;
            this.CheckForBalance = false;
            this.CheckForMinLimit = false;
            this.ShowNameB = false;
            this.MySide = 0;
            this.OptionFlagThree = false;
            this.MnPrice = PriceType.AgentPrice;
            this.myPriceType = PriceType.AgentPrice;
            this.myPriceType2 = PriceType.AgentPrice;
            this.CachedTotalOne = 0;
            this.CachedTotalTwo = 0;
            this.CachedTotalThree = 0;
            this.PricesLocked = false;
            this.AutoCalculate = true;
            this.SerialsSource = "";
            this.ExtraProperties = null;
            this.PendingAmount = 0;
            this.CurrentLineIndex = 0;
            this.IsLoadingData = false;
            this.IsBusy = false;
            this.TriStateOption = SpBoolean.NotSet;
            this.StatusIcons = null;
            this.CheckForPatchCode = false;
            this.DisableTaxCheckTools = false;
            this.SerialNextAutomation = false;
            this.IsEditable = true;
            this.HasPendingChanges = false;
            this.OfferFilter = "";
            this.SelectedRowIds = null;
            this.SearchFilter = "";
            this.BillOptionName = "";
            this.ForceSetCustomPrice = false;
            this.InSet = false;
            this.SimilarBarcode1 = false;
            this.SimilarBarcode2 = false;
            this.SimilarBarcode3 = false;
            this.LastSelectedItem = default(TowIntAndString?);
            this.CheckReserveGoods = false;
            this.CustomerCheckState = SpBoolean.NotSet;
            this.CheckItemsRules = false;
            this.StringValues = null;
            this.BarcodeText = "";
            this.PriceCheckState = SpBoolean.NotSet;
            this.CheckForPricesOperation = true;
            this.MergeDoublicated = false;
            this.RefreshTimer = null;
            this.SelectedTag = null;
            this.dataNumber2 = null;
            this.DefaultAgentAccounts = new List<string>();
            this.AccountGrids = null;
            this.GridLocker = null;
            // This must follow the reset, which sets ExtraProperties to null; placed any earlier,
            // the screen's options would be lost before WireBillForm runs.
            this.ExtraProperties = Pp;
            // Replaces the Normal default written in the reset, so BillFeatures matches the value
            // passed to WireBillForm. In the other three overloads BillFeatures stays Normal while
            // iBillFeatures.None is passed.
            this.BillFeatures = _bFeature;
            this.WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, IsAllowNegative, CheckForQryName, BillOrd, LoadExtraBillColumns, _taxInValue,
                iSrhCostCenter, iSrhProject, iSrhBranch, _bFeature);
        }

        /// <summary>
        /// Overload for screens that set a side number. It takes the tax-in-value flag like the
        /// previous overload but no feature set, so BillFeatures stays Normal and
        /// iBillFeatures.None is passed to WireBillForm.
        /// </summary>
        public BillsTools(DataForm MyFrm, XtrEnterDataGrid iEGDetails, XtrSearchData iSrhStore, XtrSearchData iSrhAgent, XtrSearchData iSrhCostCenter, XtrSearchData iSrhProject, XtrSearchData iSrhBranch,
         TBReader OptionRd, XtrDataNumber iNmbRate, XtrDataCombo iCmbPayMethod, XtrSearchData iSrhCurrency, 
         string PersonalQry, bool IsNormalBill, SpBoolean IsAllowNegative, bool CheckForQryName,
            TBReader BillOrd, bool LoadExtraBillColumns, PropertiesCollection Pp,bool _taxInValue, int _Mside)
        {
            Taxing = null;
            BillFeatures = iBillFeatures.Normal;
            DiscountsLib = null;
            PreventItemsRepetition = false;
            SearchInPatchCode = false;
            ItemsReader = null;
            InitFlagOne = false;
            this.TaxInludeInValue = false;
            this.InitFlagTwo = false;
            this.SerachInVariableUnits = false;
            this.CheckForPrices = false;
            this.ForceDefaultUnit = 0;
            this.BreackCheckForPermissions = false;
            this.LocalOptionPrepared = false;
            this.BaseDiscount = 0;
            this.BillKey = "";
            this.AffectCustomPrice = false;
            this.WithCodes = false;
            this.CustomValueBuilder = null;
            this.SecondaryReader = null;
            this.UseVariableUnitPrice = false;
            this.RateAndAmount = new IntAndDouble(0, 0);
            this.BarcodeFinder = null;
            this.QryName = "";
            this.LocalAdminTax = 0;
            this.CheckForBalance = false;
            this.CheckForMinLimit = false;
            this.ShowNameB = false;
            this.MySide = 0;
            this.OptionFlagThree = false;
            this.MnPrice = PriceType.AgentPrice;
            this.myPriceType = PriceType.AgentPrice;
            this.myPriceType2 = PriceType.AgentPrice;
            this.CachedTotalOne = 0;
            this.CachedTotalTwo = 0;
            this.CachedTotalThree = 0;
            this.PricesLocked = false;
            this.AutoCalculate = true;
            this.SerialsSource = "";
            this.ExtraProperties = null;
            this.PendingAmount = 0;
            this.CurrentLineIndex = 0;
            this.IsLoadingData = false;
            this.IsBusy = false;
            this.TriStateOption = SpBoolean.NotSet;
            this.StatusIcons = null;
            this.CheckForPatchCode = false;
            this.DisableTaxCheckTools = false;
            this.SerialNextAutomation = false;
            this.IsEditable = true;
            this.HasPendingChanges = false;
            this.OfferFilter = "";
            this.SelectedRowIds = null;
            this.SearchFilter = "";
            this.BillOptionName = "";
            this.ForceSetCustomPrice = false;
            this.InSet = false;
            this.SimilarBarcode1 = false;
            this.SimilarBarcode2 = false;
            this.SimilarBarcode3 = false;
            this.LastSelectedItem = default(TowIntAndString?);
            this.CheckReserveGoods = false;
            this.CustomerCheckState = SpBoolean.NotSet;
            this.CheckItemsRules = false;
            this.StringValues = null;
            this.BarcodeText = "";
            this.PriceCheckState = SpBoolean.NotSet;
            this.CheckForPricesOperation = true;
            this.MergeDoublicated = false;
            this.RefreshTimer = null;
            this.SelectedTag = null;
            this.dataNumber2 = null;
            this.DefaultAgentAccounts = new List<string>();
            this.AccountGrids = null;
            this.GridLocker = null;
            this.ExtraProperties = Pp;
            // Replaces the zero written in the reset; for example, passing 2 leaves MySide at 2
            // when WireBillForm starts. Keep this line after the reset and before the WireBillForm
            // call.
            this.MySide = _Mside;
            // As in the previous overload, _taxInValue goes only to WireBillForm and is not stored
            // in TaxInludeInValue here.
            this.WireBillForm(MyFrm, iEGDetails, iSrhStore, iSrhAgent, OptionRd, iNmbRate, iCmbPayMethod, iSrhCurrency, PersonalQry, IsNormalBill, IsAllowNegative, CheckForQryName, BillOrd, LoadExtraBillColumns, _taxInValue, 
                iSrhCostCenter, iSrhProject, iSrhBranch, iBillFeatures.None);
        }
    }
}
