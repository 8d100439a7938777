/*
 * Field kinds numbered implicitly from zero upward, so NotSet is the default value.
 */
namespace MissionsExecuting.Classes
{
    public enum iFieldType
    {
        NotSet,
        Number,
        Bit,
        Datetime,
        CardID,
        Text,
        Image
    }
}
