// FrmCallsTopics: the calls' topics card that DatabaseVoids.RunCommand opens for "trCallsTopicsCard" (ShowMe()),
// beside the marketing cards (FrmMediaManners).
// Its fields and table are not in the tree, so it stands in its plainest working form: FormDataEntryDalratra's data-entry
// window under its own name.
namespace Dalratra.Forms.DataEntry.SP.Marketing
{
    public class FrmCallsTopics : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        public FrmCallsTopics()
        {
            Name = "FrmCallsTopics";
            Text = "FrmCallsTopics";
        }
    }
}
