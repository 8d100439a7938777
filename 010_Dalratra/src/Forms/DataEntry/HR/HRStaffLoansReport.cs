// HRStaffLoansReport: the staff loans report that DatabaseVoids.RunCommand (ShowMe(key)) and FormsTools
// (GetReport, "HRStaffLoansReport") open.
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public class HRStaffLoansReport : Dalratra.Forms.Inherits.FinalReport
    {
        public HRStaffLoansReport()
        {
            Name = "HRStaffLoansReport";
            Text = "HRStaffLoansReport";
        }
    }
}
