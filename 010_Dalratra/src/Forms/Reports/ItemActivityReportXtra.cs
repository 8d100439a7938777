using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Forms.Reports
{
    public partial class ItemActivityReportXtra : Dalratra.Forms.Inherits.FinalReport
    {
        private GeneralReportFields reportFields = null;
        private List<TowStringsAndDouble> FooterItems = new List<TowStringsAndDouble>();
        private bool firstFlag, secondFlag, showTotals = true, DetailsEnabled = true, SummaryEnabled = true, IsUpdatingItems;
        private double FirstTotal, SecondTotal, ThirdTotal, ThirdCount, PositiveCount, PositiveSum;
        private bool IsSearchEmpty;
        private bool isDirty;
        private double averageCost2;
        private double totalQuantity;
        private double totalValue;
        private CostAvgClass averageCost = new CostAvgClass();
        private TowDoubleValues RunningStock;
        // Members the other pieces read and set; declared nowhere.
        private double RowQty;
        private double RowAmount;
        private double AveragePrice;
        private double SumIn;
        private double SumOut;
        private double IncomeMark;
        private double TearMark;
        private bool InTab;
        private bool UsePriceAverager;
        private double positiveRatio;
        private double negativeRatio;
        private double amountIn;
        private double amountOut;
        private int pageIndex;
        private string dateFilterText = "";
        private bool IsGroupOpen;
        private bool hasExtraFields;
        private string extraFieldsStatement = "";
        private bool IsNegativeColumn;
        private bool hasSelection;
        private string BillFieldPrefix = "";
        private IContainer components = null;
        private XtrSearchData StoreSearch;
        private EnterComboData PeriodCombo;
        private XtrSearchData CustomerSearch;
        private XtrSearchData ItemSearch;
        private EnterTextData textFilter;
        private XtrSearchData itemCodeFilter;
        private XtrSearchData SupplierSearch;
        private XtrSearchData itemGroupFilter;
        private XtrSearchData accountFilter;
        private ObdavoLabel labelFrom;
        private ObdavoLabel labelTo;
        private ObdavoLabel labelDate;
        private XtrSearchData secondCostCenterFilter;
        private XtrSearchData thirdCostCenterFilter;
        private ObdavoLabel labelTotal;
        private ObdavoLabel labelBalance;
        private ObdavoLabel labelCost;
        private XtrSearchData warehouseFilter;
        private XtrSearchData referenceFilter;
        private XtrSearchData descriptionFilter;
        private XtrNumeric numericFactor;

        /// <summary>
        /// This is a linear, case-insensitive search by key. It returns -1 when nothing matches,
        /// including on an empty list.
        /// </summary>
        private int FindFooterItem(string c)
        {
            for (int index = 0; index < FooterItems.Count; index++)
            {
                if (FooterItems[index].Value1.Equals(c, StringComparison.OrdinalIgnoreCase)) return index;
            }
            return -1;
        }

        /// <summary>
        /// Keeps one footer entry per key and sums its numbers, while the label is replaced by the
        /// latest call's label. Example: adding ("a", "In", 2) then ("A", "Out", 3) leaves one
        /// entry labelled "Out" with number 5.
        /// </summary>
        private void AddOrAccumulate(string c, string e, double f)
        {
            // The key is stored after ToUpperEnglish, and the lookup ignores case, so keys
            // differing only in case merge into one entry.
            c = c.ToUpperEnglish();
            int g = FindFooterItem(c);
            // The entry is replaced rather than edited in place, and it keeps its position in the
            // list.
            if (g < 0) FooterItems.Add(new TowStringsAndDouble(c, e, f)); else FooterItems[g] = new TowStringsAndDouble(c, e, FooterItems[g].Number + f);
        }

        public ItemActivityReportXtra()
        {
            InitializeComponent();
            ReportGrid.AddMenu("الحركات التفصيلية للمادة", "مفصلة تفصيلي حركات حركه صنف مادة مواد بنود بند كارت | details items item tafseli transactions transaction").Click += new EventHandler(OnOpenDetailRecord);
            ReportGrid.AddMenu("المعروض", "details group--by1 group-by2 tafseli show-fullnames show-fullnames").Click += new EventHandler(OnCopyCellValue);
            ReportGrid.Details.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(OnDetailsDoubleClick);
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            AddMenuItems();
            // These name the positive, negative and balance columns that the details grid
            // recalculates.
            CalcCol c = default(CalcCol);
            c.PosetiveCol = "y7d6ume7856pruhpur";
            c.Necative = "z8ziu4c7580bezceef";
            c.BalanceCol = "x9ucma7a39cx55n8d";
            ReportGrid.Details.RecalcCol = c;
            ReportsTools.PrepareReportWithGroupRules(this, SupplierSearch, thirdCostCenterFilter, secondCostCenterFilter);
            reportFields = new GeneralReportFields();
        }

        private void OnDetailsDoubleClick(object c, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            // Passing null is harmless because the handler never reads its EventArgs.
            OnOpenDetailRecord(c, null);
        }

        private void OnCopyCellValue(object c, EventArgs e)
        {
            // Nothing runs when no row is current. The command gets the row key and an empty
            // second value.
            if (ReportGrid.Details.CurRow != null)
                DatabaseVoids.RunCommand("itemsactivity$s7ub4nw550", 0, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.CurRow.Index].Key), "");
        }

        private void OnOpenDetailRecord(object c, EventArgs e)
        {
            // Only the first selected row is used.
            if (ReportGrid.Details.SelectedRows.Count > 0)
            {
                // Rows without a Tag are ignored. A Tag of any type other than CellText makes the
                // cast throw.
                if (ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Tag != null)
                {
                    CellText f = (CellText)ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Tag;
                    DatabaseVoids.RunCommand("itemsactivity$s7ub4nw550", 0, f.FirstText, f.SecondText);
                }
            }
        }
    }
}
