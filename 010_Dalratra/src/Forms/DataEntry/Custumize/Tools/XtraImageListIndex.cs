namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    /// <summary>
    /// Index of a column-kind icon in the customize tools' image list.
    /// </summary>
    public enum XtraImageListIndex
    {
        Null = -1,
        Text,
        Number,
        Date,
        Search,
        Image,
        CheckBox
    }
}
