namespace Dalratra.Controls.EnterData
{
    public enum ComboValueType
    {
        Text,
        ValueMember,
        JustForShow,
        AccessLevel,
    }
}
