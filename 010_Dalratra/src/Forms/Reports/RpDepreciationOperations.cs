// RpDepreciationOperations: the assets' depreciation report that DatabaseVoids.RunCommand opens for
// "trAssetsDepreciation" (ShowMe(0, key, false, command)).
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.Reports
{
    public class RpDepreciationOperations : Dalratra.Forms.Inherits.FinalReport
    {
        public RpDepreciationOperations()
        {
            Name = "RpDepreciationOperations";
            Text = "RpDepreciationOperations";
        }
    }
}
