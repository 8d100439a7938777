/*
 * A bill-item profitability report form built on FinalReport. The constructor sets default state,
 * creates the filter controls on two option panels, adds two grid context-menu entries and hooks
 * three form events. When the form becomes ready, LoadFields registers the report columns, one
 * checkbox choice per product category plus fixed lookup choices, the four-way option combo, the
 * price list and a bill-type name lookup. When the report loads, OnChoiceChanged reads the
 * BillTypes choice that LoadFields added, picks the report key from it, then calls LoadData and
 * BuildReport. The menu handlers act on the grid row under the current cell.
 */
#region Region
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.Inherits;
using System.ComponentModel;
using Dalratra.Controls.EnterDataXtra;
#endregion
namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfBillsItems : FinalReport
    {
        #region Variables
        /// <summary>
        /// Maps each bill type Code, as text, to its translated BillName. LoadFields fills it.
        /// </summary>
        Dalratra.Classes.TowStringsValueCollection stringValues;
        /// <summary>
        /// Report key chosen in OnChoiceChanged. It is empty until that handler first runs.
        /// </summary>
        string ColumnName;
        /// <summary>
        /// Stays null until LoadFields runs. After that it holds one name/ID pair per
        /// ProductCategory row.
        /// </summary>
        System.Collections.Generic.List<StringAndInt> billEntries;
        GeneralReportFields reportFields;
        PriceType priceMethod;
        int securityLevel;
        bool IsCompact;
        System.Data.DataView ResultView;
        byte selectedOption;
        System.Drawing.Color rowColor;
        bool isSecondLang;
        string cellText;
        byte lastOption;
        double totalAmount;
        System.Data.DataTable billsTable;
        System.Data.DataTable ProfitTable;
        double rowAmount;
        double rowAltAmount;
        double totalGross;
        double totalProfit;
        double totalCost;
        double totalMargin;
        // Members the other pieces read and set; declared nowhere.
        double Quantity;
        double UnitFactor;
        double SalePrice;
        double BuyPrice;
        double AvgCost;
        #endregion
    	/// <summary>
    	/// Runs on every FormReady, through HandleRefresh. It registers columns and choices, loads
    	/// the combos, fills stringValues, switches the footer layout and creates a new
    	/// reportFields.
    	/// </summary>
    	private void LoadFields()
    	{
            // Columns are registered through several AddField overloads. Some take only a name and
            // a flag, others also take a caption and a format from DatabaseProperties.
            AddField("BillDate", "BillDate", true, DatabaseProperties.DateFormat);
            AddField("BillNumber", false);
            AddField("BillType", false);
            AddField("Account", "Account", false);
            AddField("AccountType", "AccountType", false);
            AddField("Code", "Code", false);
            AddField("NAME", false);
            AddField("Crncy", "Crncy", false);
            AddField("CrncyRate", "CrncyRate", false);
            AddField("Quantity", true);
            AddField("QuantityWord", "QuantityWord", false);
            AddField("MWGDType", "MWGDType", false);
            AddField("ProductCategory", "ProductCategory", false);
            AddField("Unit", false);
            AddField("SpecialText", false);
            AddField("Quantity2", "Quantity2", true, DatabaseProperties.QuantityFormat);
            AddField("QuantityWord2", "QuantityWord2", true, DatabaseProperties.ValuesFormat);
            AddField("Unit2", "Unit2", true, DatabaseProperties.ValuesFormat);
            AddField("Burden", "Burden", true, DatabaseProperties.ValuesFormat);
            AddField("Purchase", "Purchase", true, DatabaseProperties.ValuesFormat);
            AddField("Fees", "Fees", true, DatabaseProperties.ValuesFormat);
            AddField("NetValue", "NetValue", true, DatabaseProperties.ValuesFormat);
            AddField("ExpensesValue", "ExpensesValue", false, DatabaseProperties.ValuesFormat);
            AddField("Price", false);
            AddField("Cost", "Cost", false);
            AddField("Discount", "Discount", false);
            AddField("Tax", false);
            AddField("AddedFees", "AddedFees", false);
            AddField("PrintGroup", "PrintGroup", false);
            // Reads the categories sorted by name. The same rows feed both billEntries and the
            // per-category checkbox choices below, so the two lists come out in the same order.
            System.Data.DataTable tmpTable = Dalratra.Classes.Functions.GetTable("Select ID,NAME from ProductCategory order by NAME ASC", DataAccessingType.General);
            billEntries = new System.Collections.Generic.List<StringAndInt>();
            foreach (System.Data.DataRow DR in tmpTable.Rows)
            {
                // The apostrophe-free category name is kept with the category's ID, converted
                // through CString and CInt.
                billEntries.Add(new StringAndInt(Dalratra.Classes.Functions.CString(DR["NAME"]).Replace("'", ""), Dalratra.Classes.Functions.CInt(DR["ID"])));
                // Adds one choice per category. Its query lists the ServingCompany rows whose
                // ProductCategory equals this name. The display name drops apostrophes, while the
                // SQL literal doubles them. For example, a category named O'Neil shows as ONeil
                // and is matched as 'O''Neil'.
                CheckBoxes.AddChoice(DR["NAME"].ToString().Replace("'", ""), "SELECT Code,NAME FROM ServingCompany WHERE ProductCategory='" + DR["NAME"].ToString().Replace("'", "''") + "'", true);
            }
            // These five choices are fixed lookups. Each is a Code column plus a display column.
            // The third argument is true for two of them and false for the rest.
            CheckBoxes.AddChoice("BillSenders", "Select Code,Username from OrderGiver", true);
            CheckBoxes.AddChoice("TransactionType", "Select Code,NAME from TransessionType order by NAME", false);
            CheckBoxes.AddChoice("BillSender", "Select Code,Username from BillSender order by NAME", true);
            CheckBoxes.AddChoice("Units", "Select Code,NAME from Unit order by NAME", false);
            CheckBoxes.AddChoice("BillTypes", "Select Code,BillName from BillType order by BillName", false);
            // The table is reused to build the option list in memory. Codes 0 to 3 are paired with
            // translated terms, and optionCombo shows NAME and returns Code.
            tmpTable = new System.Data.DataTable();
            tmpTable.Columns.Add("Code", typeof(Int32));
            tmpTable.Columns.Add("NAME", typeof(string));
            tmpTable.Rows.Add(new object[] { 0, Translator.Term("SelectProductCategory") });
            tmpTable.Rows.Add(new object[] { 1, Translator.Term("OnlyPurchase") });
            tmpTable.Rows.Add(new object[] { 2, Translator.Term("OnlySales") });
            tmpTable.Rows.Add(new object[] { 3, Translator.Term("BlendOfPurchaseAndSales") });
            optionCombo.LoadTable(tmpTable, "NAME", "Code");
            // Each price type row is added to PeriodCombo as its code and name, both converted to
            // strings. The combo is then left editable.
            tmpTable = DatabaseValues.PricesTable(false);
            foreach (System.Data.DataRow R in tmpTable.Rows)
                PeriodCombo.AddItem(Dalratra.Classes.Functions.CString(R["Code"]), Dalratra.Classes.Functions.CString(R["NAME"]));
            PeriodCombo.ReadOnly = false;
            // Loops over every BillType row. A code that appears twice is written to the same key
            // again.
            tmpTable = Dalratra.Classes.Functions.GetTable("Select * FROM BillType ORDER BY BillName ASC", DataAccessingType.General);
            for (int i = 0; i < tmpTable.Rows.Count; i++)
                stringValues[tmpTable.Rows[i]["Code"].ToString()] = Translator.Term(tmpTable.Rows[i]["BillName"].ToString());
            // Replaces the Col0TermCol1Value footer layout that the constructor set. LoadFields
            // runs later, on FormReady, so the row-based layout is the one that stays in effect.
            ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
            ReportGrid.Footer.SetColsWidth();
            // A fresh GeneralReportFields is created on each call, replacing any earlier instance.
            reportFields = new GeneralReportFields();
        }
        #region InitializeComponent
        private IContainer components;
        private XtrSearchData DateSearch;
        private XtrSearchData storeSearch;
        private XtrDataCombo PeriodCombo;
        private EnterComboData optionCombo;
        private XtrSearchData AccountSearch;
        private XtrSearchData SupplierSearch;
        private XtrSearchData ProductSearch;
        private ObdavoLabel totalLabel;
        private XtrSearchData vendorSearch;
        private XtrSearchData itemSearch;
        private XtrSearchData BranchSearch;
        private ObdavoLabel dateLabel;
        private ObdavoLabel periodLabel;
        private XtrSearchData projectSearch;
        private XtrSearchData currencySearch;
        private XtrSearchData regionSearch;
        private XtrSearchData productSearch;
        private XtrSearchData departmentSearch;
        private ObdavoLabel titleLabel;
        private XtrSearchData agentSearch;
        private XtrSearchData ReferenceSearch;
        #endregion
        #region Initialize
        /// <summary>
        /// Order matters here. Fields get their defaults first, then the controls are created, and
        /// only then are the grid menus and the group rules wired to those controls.
        /// </summary>
        public ProfitabilityOfBillsItems()
        {
            // The bill-type lookup is created here. LoadFields writes into it by indexer and
            // expects it to exist already.
            stringValues = new Dalratra.Classes.TowStringsValueCollection();
            ColumnName = "";
            billEntries = null;
            reportFields = null;
            priceMethod = PriceType.EndUserPrice;
            securityLevel = 1;
            IsCompact = false;
            selectedOption = 0;
            rowColor = Color.Transparent;
            isSecondLang = false;
            cellText = "";
            lastOption = 0;
            totalAmount = 0;
            billsTable = new System.Data.DataTable();
            ProfitTable = new System.Data.DataTable();
            rowAmount = 0;
            rowAltAmount = 0;
            totalGross = 0;
            totalProfit = 0;
            totalCost = 0;
            totalMargin = 0;
            this.components = null;
            // Creates and places the filter controls and hooks the form events. BranchSearch,
            // vendorSearch and itemSearch stay null until this call, so
            // PrepareReportWithGroupRules must come after it.
            InitializeControls();
            ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
            ReportGrid.Footer.SetColsWidth();
            AddMenuItems();
            // GoToBill opens the bill behind the current row through OnOpenBill.
            this.ReportGrid.AddMenu("GoToBill", "add2").Click += new System.EventHandler(this.OnOpenBill);
            // The DeleteLine menu entry is wired to OnPrintDetails, which runs a delete on
            // BillItemParcel for the selected child row.
            this.ReportGrid.AddMenu("DeleteLine", "del").Click += new System.EventHandler(this.OnPrintDetails);
            // Passes the branch, vendor and item searches to the shared report helper, which
            // applies group rules to the form.
            ReportsTools.PrepareReportWithGroupRules(this, BranchSearch, vendorSearch, itemSearch);
        }
        #endregion
        #region Events
        /// <summary>
        /// Acts only when there is a current cell on a child row (Level greater than 0). On a
        /// top-level row, or with no current cell, it does nothing.
        /// </summary>
        private void OnPrintDetails(object c, System.EventArgs e)
        {
            if (this.ReportGrid.Details.CurCell != null && this.ReportGrid.Details.CurCell.Row.Level > 0)
            {
                // The row's Tag, converted to a string, is passed to RunCommand along with the
                // command text, 0 and an empty string.
                Dalratra.Classes.DatabaseVoids.RunCommand("Delete From BillItemParcel Where BillItem=", 0, Dalratra.Classes.Functions.CString(this.ReportGrid.Details.Rows[this.ReportGrid.Details.CurCell.RowIndex].Tag), "");
            }
        }
        /// <summary>
        /// Opens the bill for the current cell. On a top-level row, the row's Key is taken
        /// as the bill. On a child row, the code walks up to the nearest row with Level 0 and uses
        /// that row's Tag.
        /// </summary>
        private void OnOpenBill(object c, System.EventArgs e)
        {
            if (this.ReportGrid.Details.CurCell != null)
            {
                // The current row's Key is the default bill. It is used as-is on a top-level row.
                string Bil = Dalratra.Classes.Functions.CString(this.ReportGrid.Details.Rows[this.ReportGrid.Details.CurCell.RowIndex].Key);
                if (this.ReportGrid.Details.CurCell.Row.Level > 0)
                {
                    // The upward walk starts from the first selected cell's row, not from CurCell.
                    // In rows [0: Level 0, 1: Level 1, 2: Level 1], a walk starting at 2 checks
                    // rows 2, 1 and 0 and stops at 0.
                    int i = this.ReportGrid.Details.SelectedCells[0].RowIndex;
                    while (i > -1 && this.ReportGrid.Details.Rows[i].Level > 0) i--;
                    // If no Level 0 row lies above, i ends at -1 and Bil keeps the child row's own
                    // Key.
                    if (i > -1)
                        Bil = Dalratra.Classes.Functions.CString(this.ReportGrid.Details.Rows[i].Tag);
                }
                // Opens whatever Bil holds, whether that is the top row's Key or the parent's Tag.
                Dalratra.Classes.DatabaseVoids.OpenBill(Bil);
            }
        }
        /// <summary>
        /// Fired on FormReady. It reloads all field and choice definitions through LoadFields.
        /// </summary>
        void HandleRefresh(object c, System.EventArgs e)
        {
            LoadFields();
        }
        /// <summary>
        /// Fired on ReportWillBeLoadInThread. It sets the report key, then loads the data and
        /// builds the report, in that order.
        /// </summary>
        void OnChoiceChanged(object c, System.EventArgs e)
        {
            // Indexing CheckBoxes by "BillTypes" needs the choice that LoadFields adds. When it is
            // checked the key is UnnormalPriceReport, and otherwise ProfitabilityByItemReport.
            ColumnName = CheckBoxes["BillTypes"].Checked ? "UnnormalPriceReport" : "ProfitabilityByItemReport";
            LoadData();
            BuildReport();
        }
        #endregion
            // The designer part of the form, missing from the tree, in its plainest form: the controls the other pieces
        // declare and read, created and placed on the report's panels, and the handlers the pieces declare for its events.
        private void InitializeControls()
        {
            // All controls are created before any layout or property is set, so no control is
            // referenced before it exists.
            this.DateSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.storeSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.PeriodCombo = new Dalratra.Controls.EnterDataDalratra.XtrDataCombo();
            this.optionCombo = new Dalratra.Controls.EnterData.EnterComboData();
            this.AccountSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.SupplierSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ProductSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.totalLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.vendorSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.itemSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.BranchSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.dateLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.periodLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.projectSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.currencySearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.regionSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.productSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.departmentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.titleLabel = new Dalratra.Controls.Ribbon.ObdavoLabel();
            this.agentSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            this.ReferenceSearch = new Dalratra.Controls.EnterDataXtra.XtrSearchData();
            // Layout on both panels and on the form is suspended while the controls are added. The
            // matching ResumeLayout calls at the end release it in the same three steps.
            this.TbConsts.SuspendLayout();
            this.TbMoreOptions.SuspendLayout();
            this.SuspendLayout();
            // On TbConsts, controls sit at x 13 and step down by 31 pixels from y 37. For example,
            // the eleventh control, BranchSearch, sits at 37 + 10 × 31 = 347.
            this.DateSearch.Location = new System.Drawing.Point(13, 37);
            this.DateSearch.Name = "DateSearch";
            this.DateSearch.Size = new System.Drawing.Size(222, 21);
            this.DateSearch.TabIndex = 0;
            this.TbConsts.Controls.Add(this.DateSearch);
            this.storeSearch.Location = new System.Drawing.Point(13, 68);
            this.storeSearch.Name = "storeSearch";
            this.storeSearch.Size = new System.Drawing.Size(222, 21);
            this.storeSearch.TabIndex = 1;
            this.TbConsts.Controls.Add(this.storeSearch);
            this.PeriodCombo.Location = new System.Drawing.Point(13, 99);
            this.PeriodCombo.Name = "PeriodCombo";
            this.PeriodCombo.Size = new System.Drawing.Size(222, 21);
            this.PeriodCombo.TabIndex = 2;
            this.TbConsts.Controls.Add(this.PeriodCombo);
            this.optionCombo.Location = new System.Drawing.Point(13, 130);
            this.optionCombo.Name = "optionCombo";
            this.optionCombo.Size = new System.Drawing.Size(222, 21);
            this.optionCombo.TabIndex = 3;
            this.TbConsts.Controls.Add(this.optionCombo);
            this.AccountSearch.Location = new System.Drawing.Point(13, 161);
            this.AccountSearch.Name = "AccountSearch";
            this.AccountSearch.Size = new System.Drawing.Size(222, 21);
            this.AccountSearch.TabIndex = 4;
            this.TbConsts.Controls.Add(this.AccountSearch);
            this.SupplierSearch.Location = new System.Drawing.Point(13, 192);
            this.SupplierSearch.Name = "SupplierSearch";
            this.SupplierSearch.Size = new System.Drawing.Size(222, 21);
            this.SupplierSearch.TabIndex = 5;
            this.TbConsts.Controls.Add(this.SupplierSearch);
            this.ProductSearch.Location = new System.Drawing.Point(13, 223);
            this.ProductSearch.Name = "ProductSearch";
            this.ProductSearch.Size = new System.Drawing.Size(222, 21);
            this.ProductSearch.TabIndex = 6;
            this.TbConsts.Controls.Add(this.ProductSearch);
            this.totalLabel.Location = new System.Drawing.Point(13, 254);
            this.totalLabel.Name = "totalLabel";
            this.totalLabel.Size = new System.Drawing.Size(222, 21);
            this.totalLabel.TabIndex = 7;
            this.totalLabel.Text = "totalLabel";
            this.TbConsts.Controls.Add(this.totalLabel);
            this.vendorSearch.Location = new System.Drawing.Point(13, 285);
            this.vendorSearch.Name = "vendorSearch";
            this.vendorSearch.Size = new System.Drawing.Size(222, 21);
            this.vendorSearch.TabIndex = 8;
            this.TbConsts.Controls.Add(this.vendorSearch);
            this.itemSearch.Location = new System.Drawing.Point(13, 316);
            this.itemSearch.Name = "itemSearch";
            this.itemSearch.Size = new System.Drawing.Size(222, 21);
            this.itemSearch.TabIndex = 9;
            this.TbConsts.Controls.Add(this.itemSearch);
            this.BranchSearch.Location = new System.Drawing.Point(13, 347);
            this.BranchSearch.Name = "BranchSearch";
            this.BranchSearch.Size = new System.Drawing.Size(222, 21);
            this.BranchSearch.TabIndex = 10;
            this.TbConsts.Controls.Add(this.BranchSearch);
            // TbMoreOptions restarts the same 31-pixel column at y 37, with tab indexes restarting
            // at 0.
            this.dateLabel.Location = new System.Drawing.Point(13, 37);
            this.dateLabel.Name = "dateLabel";
            this.dateLabel.Size = new System.Drawing.Size(222, 21);
            this.dateLabel.TabIndex = 0;
            this.dateLabel.Text = "dateLabel";
            this.TbMoreOptions.Controls.Add(this.dateLabel);
            this.periodLabel.Location = new System.Drawing.Point(13, 68);
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Size = new System.Drawing.Size(222, 21);
            this.periodLabel.TabIndex = 1;
            this.periodLabel.Text = "periodLabel";
            this.TbMoreOptions.Controls.Add(this.periodLabel);
            this.projectSearch.Location = new System.Drawing.Point(13, 99);
            this.projectSearch.Name = "projectSearch";
            this.projectSearch.Size = new System.Drawing.Size(222, 21);
            this.projectSearch.TabIndex = 2;
            this.TbMoreOptions.Controls.Add(this.projectSearch);
            this.currencySearch.Location = new System.Drawing.Point(13, 130);
            this.currencySearch.Name = "currencySearch";
            this.currencySearch.Size = new System.Drawing.Size(222, 21);
            this.currencySearch.TabIndex = 3;
            this.TbMoreOptions.Controls.Add(this.currencySearch);
            this.regionSearch.Location = new System.Drawing.Point(13, 161);
            this.regionSearch.Name = "regionSearch";
            this.regionSearch.Size = new System.Drawing.Size(222, 21);
            this.regionSearch.TabIndex = 4;
            this.TbMoreOptions.Controls.Add(this.regionSearch);
            this.productSearch.Location = new System.Drawing.Point(13, 192);
            this.productSearch.Name = "productSearch";
            this.productSearch.Size = new System.Drawing.Size(222, 21);
            this.productSearch.TabIndex = 5;
            this.TbMoreOptions.Controls.Add(this.productSearch);
            this.departmentSearch.Location = new System.Drawing.Point(13, 223);
            this.departmentSearch.Name = "departmentSearch";
            this.departmentSearch.Size = new System.Drawing.Size(222, 21);
            this.departmentSearch.TabIndex = 6;
            this.TbMoreOptions.Controls.Add(this.departmentSearch);
            this.titleLabel.Location = new System.Drawing.Point(13, 254);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(222, 21);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = "titleLabel";
            this.TbMoreOptions.Controls.Add(this.titleLabel);
            this.agentSearch.Location = new System.Drawing.Point(13, 285);
            this.agentSearch.Name = "agentSearch";
            this.agentSearch.Size = new System.Drawing.Size(222, 21);
            this.agentSearch.TabIndex = 8;
            this.TbMoreOptions.Controls.Add(this.agentSearch);
            this.ReferenceSearch.Location = new System.Drawing.Point(13, 316);
            this.ReferenceSearch.Name = "ReferenceSearch";
            this.ReferenceSearch.Size = new System.Drawing.Size(222, 21);
            this.ReferenceSearch.TabIndex = 9;
            this.TbMoreOptions.Controls.Add(this.ReferenceSearch);
            // FormReady triggers HandleRefresh, which runs LoadFields.
            this.FormReady += new System.EventHandler(this.HandleRefresh);
            this.BeforePrepare += new System.EventHandler(this.AddSearchLinks);
            // Report loading triggers OnChoiceChanged, which reads the BillTypes choice.
            this.ReportWillBeLoadInThread += new System.EventHandler(this.OnChoiceChanged);
            // ResumeLayout(false) releases the suspended layout without forcing an immediate
            // layout pass.
            this.TbConsts.ResumeLayout(false);
            this.TbMoreOptions.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
