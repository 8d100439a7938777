// One value chosen in the archive templates dialog (ArchiveTemplates.ShowMe gives back the list; no caller reads a member of
// it yet).
namespace Dalratra.Forms.DataEntry.Custumize
{
    public class ArchiveTemplatesValue
    {
    }
}
