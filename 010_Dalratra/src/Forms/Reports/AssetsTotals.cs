// AssetsTotals: the assets' totals report that DatabaseVoids.RunCommand opens for "trAssetsTotals"
// (ShowMe(0, key, false, command)).
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.Reports
{
    public class AssetsTotals : Dalratra.Forms.Inherits.FinalReport
    {
        public AssetsTotals()
        {
            Name = "AssetsTotals";
            Text = "AssetsTotals";
        }
    }
}
