namespace Dalratra.Classes.Database
{
    /// <summary>
    /// Kind of an attached file (spFilesTools.GetFromFileName). Stored as a byte; 255 means no kind.
    /// </summary>
    public enum spFileType : byte
    {
        All,
        Image,
        Excel,
        Word,
        PDF,
        Text,
        Zip,
        Rar,
        FastReport,
        Binary,
        Pdf = PDF
    }
}
