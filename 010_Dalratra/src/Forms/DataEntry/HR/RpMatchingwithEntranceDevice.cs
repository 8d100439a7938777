// RpMatchingwithEntranceDevice: the report of matching with the entrance device that DatabaseVoids.RunCommand opens
// for "trRpMatchingwithEntranceDevice" (ShowMe(key)).
// Its columns and query are not in the tree, so it stands in its plainest working form: FinalReport's report window under
// its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public class RpMatchingwithEntranceDevice : Dalratra.Forms.Inherits.FinalReport
    {
        public RpMatchingwithEntranceDevice()
        {
            Name = "RpMatchingwithEntranceDevice";
            Text = "RpMatchingwithEntranceDevice";
        }
    }
}
