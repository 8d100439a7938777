namespace Dalratra.Classes
{
    /// <summary>
    /// Value kind of a data control's field, stored as a number beside the field's name.
    /// </summary>
    public enum VlTypes
    {
        Number,
        StringTime,
        Date,
        TimeDate,
        Search,
        Boolean,
        Sql
    }
}
