namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public enum GridEditingMode
    {
        UserEditingMode,
        EllipsisButtonClick,
    }
}
