using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SqlClient;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class InventoryCheckListXtra : Dalratra.Forms.Inherits.FinalReport
    {
        private System.ComponentModel.IContainer components;
        private EnterComboData priceCombo;
        private EnterComboData statusCombo;
        private XtrSearchData groupSearchData;
        private XtrSearchData CategorySearch;
        private EnterTextData quantityEntry;
        private XtrSearchData ItemCodeSearch;
        private XtrDataCombo groupCombo;
        private ObdavoGroupBox dateGroupBox;
        public XtrDataDate eXprTDate;
        public XtrDataDate eXprFDate;
        private XtrEnterDataGrid entryGrid;
        private ObdavoGroupBox gridGroupBox;
        private XtrSearchData SupplierSearch;
        private XtrSearchData StockSearch;
        private XtrSearchData SizeSearch;
        private XtrSearchData ColourSearch;
        private XtrSearchData BrandSearch;
        private XtrSearchData ZoneSearch;
        private XtrSearchData LocationSearch;
        internal XtrSearchData groupFilter;
        private XtrNumeric numericEntry;
        /// <summary>
        /// Starts as an empty list rather than null.
        /// </summary>
        internal List<string> pendingCodes = new List<string>();
        private bool isInitialized;
        private bool isDataLoaded;
        private string FilterValue;
        private bool HasFilterValue;
        private bool HasSecondFilter;
        private PriceType currentPriceType;
        // The price column name BuildInventoryReport sets and reads; declared nowhere.
        private string SpecificTypeName = "";
        // The stock figure BuildValuationText names for the dated and saved valuations; set only.
        private string stockFigureColumn = "";
        // Cleared by the constructor; BuildFilterClause builds its condition in a local of the same name.
        private string Condition;
        private int selectedIndex;
        private bool isCheckingStock;
        private bool ForceValuation;
        private bool isSaved;
        private bool isCancelled;
        private bool isLocked;
        private bool isEditable;
        private bool isFiltered;
        private string userLogin;
        private bool hasSelection;
        private bool isEnabled;
        private string searchText;
        private bool isRefreshing;
        private Dalratra.Forms.DataEntry.Warehouses.InventoryAdjustmentBill currentBill;
        private ProgressForm progressDialog;
        // The multiple-rows button the status check shows (status 5) and hides; nothing creates, places or handles it, so it
        // stands off the form.
        private ObdavoButton btnMultipleRows = new ObdavoButton();

        /// <summary>
        /// Releases the container that owns this form's designer components before the base report
        /// form releases its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false the call comes from the finalizer, where other managed
            // objects must not be touched. The container may also be null if it was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Always runs, even with no components, so the base form still cleans up.
            base.Dispose(disposing);
        }
    }
}
