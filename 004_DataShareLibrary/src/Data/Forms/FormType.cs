namespace DataShareLibrary.Data.Forms
{
    /// <summary>
    /// Without explicit values, Empty is 0 and is the default state of a new field.
    /// </summary>
    public enum FormType
    {
        /// <summary>
        /// The form was just created not attached to any database record.
        /// </summary>
        Empty,
        /// <summary>
        /// The form is attached to a database record.
        /// </summary>
        DataForm,
        /// <summary>
        /// The form is a data entry form.
        /// </summary>
        DataEntry
    }
}
