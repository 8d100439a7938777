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
