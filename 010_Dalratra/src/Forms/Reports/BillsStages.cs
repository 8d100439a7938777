// BillsStages: the bills' stages report that DatabaseVoids.RunCommand (ShowMe(command)) and FormsTools
// (GetReport, "FrmBillsStages") open.
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.Reports
{
    public class BillsStages : Dalratra.Forms.Inherits.FinalReport
    {
        public BillsStages()
        {
            Name = "BillsStages";
            Text = "BillsStages";
        }
    }
}
