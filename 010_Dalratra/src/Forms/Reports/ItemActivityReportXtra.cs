/*
 * Item activity report form built on FinalReport: the constructor lays out the filter controls,
 * hooks two context-menu entries and a details double-click on the report grid, sets the grid's
 * recalculation columns and applies group rules to the supplier and cost-center filters. Both menu
 * handlers end in the same database command, one passing the selected row's tag texts and the
 * other the current row's key. Footer totals are kept as a list of named entries that
 * AddOrAccumulate merges by key.
 */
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
        /// <summary>
        /// Footer totals matched on Value1; AddOrAccumulate appends an entry only when
        /// FindFooterItem finds no entry with the same key.
        /// </summary>
        private List<TowStringsAndDouble> FooterItems = new List<TowStringsAndDouble>();
        /// <summary>
        /// showTotals, DetailsEnabled and SummaryEnabled start true; the other flags on this line
        /// start false.
        /// </summary>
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
        // Set in PrepareGrid from the visible average-cost and FIFO value columns; IsFilteredOut and the row fill read them.
        private bool averageColumnsShown;
        private bool CalcWeightedAverage;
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
        /// Linear scan comparing Value1 ordinally without regard to case; returns the first
        /// matching index or -1, so with duplicate keys only the earliest is ever found.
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
        /// The key is normalized with ToUpperEnglish first, then either a new entry is appended or
        /// the existing one is replaced by a new value holding the summed number and the latest
        /// second text. For example, ("in","Qty",5) then ("In","Total",3) leave one entry with
        /// "Total" and 8.
        /// </summary>
        private void AddOrAccumulate(string c, string e, double f)
        {
            c = c.ToUpperEnglish();
            int g = FindFooterItem(c);
            if (g < 0) FooterItems.Add(new TowStringsAndDouble(c, e, f)); else FooterItems[g] = new TowStringsAndDouble(c, e, FooterItems[g].Number + f);
        }

        public ItemActivityReportXtra()
        {
            // Must run first: it creates the filter controls that PrepareReportWithGroupRules
            // receives below, which would otherwise be null.
            InitializeComponent();
            ReportGrid.AddMenu("الحركات التفصيلية للمادة", "مفصلة تفصيلي حركات حركه صنف مادة مواد بنود بند كارت | details items item tafseli transactions transaction").Click += new EventHandler(OnOpenDetailRecord);
            ReportGrid.AddMenu("المعروض", "details group--by1 group-by2 tafseli show-fullnames show-fullnames").Click += new EventHandler(OnCopyCellValue);
            // Double-clicking a detail cell reuses the menu handler, passing null args, which it
            // does not read.
            ReportGrid.Details.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(OnDetailsDoubleClick);
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            AddMenuItems();
            // CalcCol is filled as a local and then assigned whole to RecalcCol, giving the grid
            // its positive, negative and balance column keys.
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
            OnOpenDetailRecord(c, null);
        }

        private void OnCopyCellValue(object c, EventArgs e)
        {
            // Does nothing when no row is current; otherwise passes the row's key, converted with
            // Functions.CString, and an empty second argument to the same command
            // OnOpenDetailRecord runs.
            if (ReportGrid.Details.CurRow != null)
                DatabaseVoids.RunCommand("itemsactivity$s7ub4nw550", 0, Functions.CString(ReportGrid.Details.Rows[ReportGrid.Details.CurRow.Index].Key), "");
        }

        private void OnOpenDetailRecord(object c, EventArgs e)
        {
            // Only the first selected row is used, and only when its Tag holds a CellText; rows
            // without a tag are ignored.
            if (ReportGrid.Details.SelectedRows.Count > 0)
            {
                if (ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Tag != null)
                {
                    CellText f = (CellText)ReportGrid.Details.Rows[ReportGrid.Details.SelectedRows[0].Index].Tag;
                    DatabaseVoids.RunCommand("itemsactivity$s7ub4nw550", 0, f.FirstText, f.SecondText);
                }
            }
        }
            // The designer part of the form, missing from the tree, in its plainest form: the controls the other pieces
        // declare and read, created and placed on the report's panels, and the handlers the pieces declare for its events.
        private void InitializeComponent()
        {
            this.PeriodCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.ItemSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.itemCodeFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.itemGroupFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.StoreSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.warehouseFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.CustomerSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SupplierSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.accountFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.textFilter = new Dalratra.Controls.EnterData.EnterTextData();
            this.numericFactor = new Dalratra.Controls.EnterDataDalratra.XtrNumeric();
            this.labelFrom = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.labelTo = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.labelDate = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.labelTotal = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.labelBalance = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.labelCost = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.secondCostCenterFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.thirdCostCenterFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.referenceFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.descriptionFilter = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.TbConsts.SuspendLayout();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            this.PeriodCombo.Location = new System.Drawing.Point(13, 37);
            this.PeriodCombo.Name = "PeriodCombo";
            this.PeriodCombo.Size = new System.Drawing.Size(222, 21);
            this.PeriodCombo.TabIndex = 0;
            this.TbConsts.Controls.Add(this.PeriodCombo);
            this.ItemSearch.Location = new System.Drawing.Point(13, 68);
            this.ItemSearch.Name = "ItemSearch";
            this.ItemSearch.Size = new System.Drawing.Size(222, 21);
            this.ItemSearch.TabIndex = 1;
            this.TbConsts.Controls.Add(this.ItemSearch);
            this.itemCodeFilter.Location = new System.Drawing.Point(13, 99);
            this.itemCodeFilter.Name = "itemCodeFilter";
            this.itemCodeFilter.Size = new System.Drawing.Size(222, 21);
            this.itemCodeFilter.TabIndex = 2;
            this.TbConsts.Controls.Add(this.itemCodeFilter);
            this.itemGroupFilter.Location = new System.Drawing.Point(13, 130);
            this.itemGroupFilter.Name = "itemGroupFilter";
            this.itemGroupFilter.Size = new System.Drawing.Size(222, 21);
            this.itemGroupFilter.TabIndex = 3;
            this.TbConsts.Controls.Add(this.itemGroupFilter);
            this.StoreSearch.Location = new System.Drawing.Point(13, 161);
            this.StoreSearch.Name = "StoreSearch";
            this.StoreSearch.Size = new System.Drawing.Size(222, 21);
            this.StoreSearch.TabIndex = 4;
            this.TbConsts.Controls.Add(this.StoreSearch);
            this.warehouseFilter.Location = new System.Drawing.Point(13, 192);
            this.warehouseFilter.Name = "warehouseFilter";
            this.warehouseFilter.Size = new System.Drawing.Size(222, 21);
            this.warehouseFilter.TabIndex = 5;
            this.TbConsts.Controls.Add(this.warehouseFilter);
            this.CustomerSearch.Location = new System.Drawing.Point(13, 223);
            this.CustomerSearch.Name = "CustomerSearch";
            this.CustomerSearch.Size = new System.Drawing.Size(222, 21);
            this.CustomerSearch.TabIndex = 6;
            this.TbConsts.Controls.Add(this.CustomerSearch);
            this.SupplierSearch.Location = new System.Drawing.Point(13, 254);
            this.SupplierSearch.Name = "SupplierSearch";
            this.SupplierSearch.Size = new System.Drawing.Size(222, 21);
            this.SupplierSearch.TabIndex = 7;
            this.TbConsts.Controls.Add(this.SupplierSearch);
            this.accountFilter.Location = new System.Drawing.Point(13, 285);
            this.accountFilter.Name = "accountFilter";
            this.accountFilter.Size = new System.Drawing.Size(222, 21);
            this.accountFilter.TabIndex = 8;
            this.TbConsts.Controls.Add(this.accountFilter);
            this.textFilter.Location = new System.Drawing.Point(13, 316);
            this.textFilter.Name = "textFilter";
            this.textFilter.Size = new System.Drawing.Size(222, 21);
            this.textFilter.TabIndex = 9;
            this.TbConsts.Controls.Add(this.textFilter);
            this.numericFactor.Location = new System.Drawing.Point(13, 347);
            this.numericFactor.Name = "numericFactor";
            this.numericFactor.Size = new System.Drawing.Size(222, 21);
            this.numericFactor.TabIndex = 10;
            this.TbConsts.Controls.Add(this.numericFactor);
            this.labelFrom.Location = new System.Drawing.Point(13, 37);
            this.labelFrom.Name = "labelFrom";
            this.labelFrom.Size = new System.Drawing.Size(222, 21);
            this.labelFrom.TabIndex = 0;
            this.labelFrom.Text = "labelFrom";
            this.TbMoreOptions.Controls.Add(this.labelFrom);
            this.labelTo.Location = new System.Drawing.Point(13, 68);
            this.labelTo.Name = "labelTo";
            this.labelTo.Size = new System.Drawing.Size(222, 21);
            this.labelTo.TabIndex = 1;
            this.labelTo.Text = "labelTo";
            this.TbMoreOptions.Controls.Add(this.labelTo);
            this.labelDate.Location = new System.Drawing.Point(13, 99);
            this.labelDate.Name = "labelDate";
            this.labelDate.Size = new System.Drawing.Size(222, 21);
            this.labelDate.TabIndex = 2;
            this.labelDate.Text = "labelDate";
            this.TbMoreOptions.Controls.Add(this.labelDate);
            this.labelTotal.Location = new System.Drawing.Point(13, 130);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(222, 21);
            this.labelTotal.TabIndex = 3;
            this.labelTotal.Text = "labelTotal";
            this.TbMoreOptions.Controls.Add(this.labelTotal);
            this.labelBalance.Location = new System.Drawing.Point(13, 161);
            this.labelBalance.Name = "labelBalance";
            this.labelBalance.Size = new System.Drawing.Size(222, 21);
            this.labelBalance.TabIndex = 4;
            this.labelBalance.Text = "labelBalance";
            this.TbMoreOptions.Controls.Add(this.labelBalance);
            this.labelCost.Location = new System.Drawing.Point(13, 192);
            this.labelCost.Name = "labelCost";
            this.labelCost.Size = new System.Drawing.Size(222, 21);
            this.labelCost.TabIndex = 5;
            this.labelCost.Text = "labelCost";
            this.TbMoreOptions.Controls.Add(this.labelCost);
            this.secondCostCenterFilter.Location = new System.Drawing.Point(13, 223);
            this.secondCostCenterFilter.Name = "secondCostCenterFilter";
            this.secondCostCenterFilter.Size = new System.Drawing.Size(222, 21);
            this.secondCostCenterFilter.TabIndex = 6;
            this.TbMoreOptions.Controls.Add(this.secondCostCenterFilter);
            this.thirdCostCenterFilter.Location = new System.Drawing.Point(13, 254);
            this.thirdCostCenterFilter.Name = "thirdCostCenterFilter";
            this.thirdCostCenterFilter.Size = new System.Drawing.Size(222, 21);
            this.thirdCostCenterFilter.TabIndex = 7;
            this.TbMoreOptions.Controls.Add(this.thirdCostCenterFilter);
            this.referenceFilter.Location = new System.Drawing.Point(13, 285);
            this.referenceFilter.Name = "referenceFilter";
            this.referenceFilter.Size = new System.Drawing.Size(222, 21);
            this.referenceFilter.TabIndex = 8;
            this.TbMoreOptions.Controls.Add(this.referenceFilter);
            this.descriptionFilter.Location = new System.Drawing.Point(13, 316);
            this.descriptionFilter.Name = "descriptionFilter";
            this.descriptionFilter.Size = new System.Drawing.Size(222, 21);
            this.descriptionFilter.TabIndex = 9;
            this.TbMoreOptions.Controls.Add(this.descriptionFilter);
            this.FormReady += new System.EventHandler(this.BuildReportTable);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.BeforePrepare += new System.EventHandler(this.RegisterSearchCards);
            this.ReportWillBeLoad += new System.ComponentModel.CancelEventHandler(this.OnFormClosing);
            this.TbConsts.ResumeLayout(false);
            this.TbMoreOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
