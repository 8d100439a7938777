namespace Dalratra.Controls.Explorer
{
    public enum IValueType
    {
        String,
        ItemsValues,
        Table,
    }
}
