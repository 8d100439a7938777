// Missing class of 010 (declared nowhere in the tree), written from its call sites: one value chosen in the archive templates
// dialog (ArchiveTemplates.ShowMe gives back the list; no caller reads a member of it yet).
namespace Dalratra.Forms.DataEntry.Custumize
{
    public class ArchiveTemplatesValue
    {
    }
}
