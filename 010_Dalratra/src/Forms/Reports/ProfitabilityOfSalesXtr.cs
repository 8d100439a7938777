using System.ComponentModel;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr : FinalReport
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components;
        private EnterComboData DataCombo;
        private XtrSearchData GroupSearch;
        private XtrSearchData StoreSearch;
        private XtrSearchData CostCenterSearch;
        private XtrSearchData SupplierSearch;
        private XtrSearchData ProductSearch;
        private XtrSearchData BranchSearch;
        private XtrSearchData GroupSearch3;
        private XtrSearchData AccountSearch;
        private XtrSearchData SalesmanSearch;
        private XtrSearchData RegionSearch;
        private XtrSearchData DepartmentSearch;
        private XtrSearchData ClassSearch;
        internal XtrSearchData GroupSearch2;
        private XtrDataCombo CategoryCombo;

        bool _inplementSearch;
        string SuffixText;
        bool hasFilterSelection;
        double totalQuantity;
        double totalProfit;
        string PrefixText;

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer adds no non-visual components, hence the
            // null check. When disposing is false the call comes from the finalizer, so managed
            // objects must not be touched.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs in both cases so the FinalReport base releases its own resources even when
            // components is null.
            base.Dispose(disposing);
        }
        #endregion
    }
}
