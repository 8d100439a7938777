// RpAgentsPoints: the agents' points report that DatabaseVoids.RunCommand opens for "XtrAgentsPoints"
// (ShowMe("")).
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.Reports
{
    public class RpAgentsPoints : Dalratra.Forms.Inherits.FinalReport
    {
        public RpAgentsPoints()
        {
            Name = "RpAgentsPoints";
            Text = "RpAgentsPoints";
        }
    }
}
