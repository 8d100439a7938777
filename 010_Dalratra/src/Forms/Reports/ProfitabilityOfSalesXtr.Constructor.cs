/*
 * Sets up a profitability-of-sales report form on top of FinalReport. The constructor resets the
 * report state, builds the controls, and wires grid menus, cell double-click and a footer checkbox
 * to handlers. Two grid actions pass the current row's key to stored procedures through
 * DatabaseVoids.RunCommand, and a double-click on a detail cell takes the same path as the second
 * menu item. BuildHeaderValues turns the date and store filters into named parameters.
 */
namespace Dalratra.Forms.Reports
{
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;

    using Dalratra.Classes;
    using Dalratra.Controls;
    using Dalratra.Controls.EnterDataXtra;

    using Dalratra.Forms.Inherits;
    using Dalratra.Controls.Report;
    using Dalratra.Controls.Report.ForFastReport;

    public partial class ProfitabilityOfSalesXtr : FinalReport
    {
        public ProfitabilityOfSalesXtr()
        {
            components = null;
            twoRowHeader = false;
            SuffixText = "";
            hasFilterSelection = false;
            totalQuantity = 0d;
            totalProfit = 0d;
            PrefixText = "";

            // Controls are created here, before the menus and events below, because those lines
            // use ReportGrid, CheckBoxes and the search controls.
            InitializeControls();

            ReportGrid.AddMenu("چاپ توسط نرم افزارهای دیگر", "").Click += new EventHandler(OnDetailsRunReport);
            ReportGrid.AddMenu("ارسال به نرم افزارهای دیگر", "").Click += new EventHandler(OnDetailsRunReportAlt);

            AddMenuItems();
            BeforePrepare += new EventHandler(AddSearchParameters);
            ReportGrid.Details.CellDoubleClick += new TenTec.Windows.iGridLib.iGCellDoubleClickEventHandler(OnDetailsCellDoubleClick);
            CheckBoxes.ItemChecked += new ItemCheckedEventHandler(OnItemChecked2);

            FastFooter = Dalratra.Controls.Report.ForFastReport.FastFooterType.CrossData;

            ReportsTools.PrepareReportWithGroupRules(this, CostCenterSearch,
                                                           GroupSearch3,
                                                           BranchSearch);
        }

        /// <summary>
        /// Only the item whose text is SHOWFOOTER has any effect; a null text or any other item
        /// leaves through the early returns.
        /// </summary>
        private void OnItemChecked2(object sender, ItemCheckedEventArgs e)
        {
            string text = e.Item.Text;
            if (text == null) return;
            if (text != "SHOWFOOTER") return;

            ReportGrid.ShowFooter = e.Item.Checked;
            // After the footer flag changes, the grid is assigned to PrintView again.
            PrintView.MyReportGrid = ReportGrid;
        }

        private void OnDetailsCellDoubleClick(object sender, TenTec.Windows.iGridLib.iGCellDoubleClickEventArgs e)
        {
            // Null event args are passed on because the called handler reads only ReportGrid.
            OnDetailsRunReportAlt(sender, null);
        }

        private void OnDetailsRunReport(object sender, EventArgs e)
        {
            // With no current row nothing runs; otherwise that row's key is converted with
            // Functions.CString and sent as the command's argument.
            if (ReportGrid.Details.CurRow != null)
            {
                DatabaseVoids.RunCommand("[dbo].RptClbPrnPrc", 0, Functions.CString((object)ReportGrid.Details.Rows[ReportGrid.Details.CurRow.Index].Key), "");
            }
        }

        private void OnDetailsRunReportAlt(object sender, EventArgs e)
        {
            if (ReportGrid.Details.CurRow != null)
            {
                DatabaseVoids.RunCommand("[dbo].RptClbPrnDllPrc", 0, Functions.CString((object)ReportGrid.Details.Rows[ReportGrid.Details.CurRow.Index].Key), "");
            }
        }

        private List<TowStringsValue> BuildHeaderValues()
        {
            // Both dates are sent as DateValue.ToString(). @FigCode is empty when StoreSearch has
            // no text, and otherwise its value is wrapped in percent signs, so 12 becomes %12%.
            return new List<TowStringsValue>()
            {
                new TowStringsValue("@Include", Include),
                new TowStringsValue("@FDate", FromDate2.DateValue.ToString()),
                new TowStringsValue("@TDate", ClosingDate.DateValue.ToString()),
                new TowStringsValue("@FigCode", Functions.NoText(StoreSearch.Value)?"":"%"+StoreSearch.Value+"%")
            };
        }

        // The @Include value of the extra-fields statement; nothing on the form sets it, so it is empty.
        private string Include = "";
    }

}
