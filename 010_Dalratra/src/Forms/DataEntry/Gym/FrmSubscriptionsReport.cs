/*
 * Fills the report grid with subscription rows when the report loads in its thread. On FormReady
 * the grid is organized and its fields are registered, with date and value formats on some of
 * them. When the ReportWillBeLoadInThread event fires, the code builds a SQL query from the
 * subscriptions contract condition and runs it. Each result row is then copied into a new grid
 * row.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
namespace Dalratra.Forms.DataEntry.Gym
{
    public partial class FrmSubscriptionsReport : FinalReport
    {
        public FrmSubscriptionsReport()
        {
            InitializeComponent();
        }

        private void __FormReady(object sender, EventArgs e)
        {
            Functions.OrganizeIGrid(ReportGrid.Details, false);
            AddField("Registration", "Registration", true);
            AddField("Sub Title", "Sub Title", true);
            AddField("From", "To", true);
            AddField("Day From", "Day To", true);
            AddField("Day", "Day", true);
            AddField("Start Date", "Expire Date", true, DatabaseProperties.DateFormat);
            AddField("Created Date", "Modified Date", true, DatabaseProperties.DateFormat);
            AddField("Days Count", "Days Count", true, DatabaseProperties.ValuesFormat);
            AddField("Status", "Status", true);
            // The Registration column is made visible explicitly, after all fields have been
            // added.
            ReportGrid.Details.Cols["Registration"].Visible = true;
        }

        private string __ExtraQuery 
        {
            get {
                string extraQuery = GymProperties.SubscriptionsContract;
                // With no contract condition the query is empty, so __GetExtraQueryData returns
                // null and no rows are added.
                if (extraQuery.NoText()) return "";
                string extraQuery2 = "(" + extraQuery + ")";
                string whatIsTheExecedQuery = GetPasssedQuery("Start Date");
                // The passed Start Date filter is ANDed in only when it is non-empty. For example,
                // contract "a=b" and filter "x>1" give the join condition "(a=b)\r\nAnd(x>1)".
                if (whatIsTheExecedQuery.Length > 0) extraQuery2 += "\r\nAnd(" + whatIsTheExecedQuery + ")";
                // The "Main Query" term is left-joined to the "Sub Query" term on that condition,
                // so main rows are kept even without a match.
                return "Select * From(\r\n" + Term("Main Query") + ")As T1" +
                    "\r\nLeft Join(\r\n" + Term("Sub Query") + ")as T2\r\nOn(" + extraQuery2 + ")\r\n";
            }
        }

        private System.Data.DataTable __GetExtraQueryData()
        {
            string QueryToBeExecuted = __ExtraQuery;
            if (QueryToBeExecuted.NoText()) return null;
            System.Data.DataTable retval = Functions.GetTable(__ExtraQuery, DataAccessingType.View);
            return retval;
        }

        private void __GeneratingExtraCellsForFastReport()
        {
            System.Data.DataTable table = __GetExtraQueryData();
            if (table == null) return;
            for (int i = 0; i < table.Rows.Count; i++)
            {
                var gridRow = ReportGrid.Details.Rows.Add();
                // Registration holds a 1-based running number rather than a column from the query,
                // so the first row gets 1.
                gridRow.Cells["Registration"].Value = i + 1;
                gridRow.Cells["Sub Title"].Value = table.Rows[i]["Sub Title"];
                gridRow.Cells["From"].Value = table.Rows[i]["From"];
                gridRow.Cells["Day From"].Value = table.Rows[i]["Day From"];
                gridRow.Cells["Day"].Value = table.Rows[i]["Day"];
                gridRow.Cells["Start Date"].Value = table.Rows[i]["Start Date"];
                gridRow.Cells["Created Date"].Value = table.Rows[i]["Created Date"];
                gridRow.Cells["Days Count"].Value = table.Rows[i]["Days Count"];
            }
        }

        private void __ReportWillBeLoadInThread(object sender, EventArgs e)
        {
            __GeneratingExtraCellsForFastReport();
        }
    }
}
