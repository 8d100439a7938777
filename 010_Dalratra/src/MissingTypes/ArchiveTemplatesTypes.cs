// Missing enum of 010 (declared nowhere in the tree), written from its call sites: the members used; numbers only where the code shows them.
namespace Dalratra.Forms.DataEntry.Custumize
{
    public enum ArchiveTemplatesTypes
    {
        Picture,
        // The templates TemplateFile.BeginEdit opens in Excel and in Word (their numbers are the archive's hidden type keys).
        Excel,
        Word,
    }
}
