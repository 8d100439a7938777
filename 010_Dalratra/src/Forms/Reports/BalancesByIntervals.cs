// BalancesByIntervals: the balances-by-intervals report that DatabaseVoids.RunCommand ("trBalanceIntervals")
// and FormsTools (GetReport, GetReportSourceID, GetCustomSource) open.
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.Reports
{
    public class BalancesByIntervals : Dalratra.Forms.Inherits.FinalReport
    {
        public BalancesByIntervals()
        {
            Name = "BalancesByIntervals";
            Text = "BalancesByIntervals";
        }
    }
}
