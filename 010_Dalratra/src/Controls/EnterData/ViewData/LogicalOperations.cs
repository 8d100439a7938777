// The logical operators TreeComboBox joins its conditions with (And).
namespace Dalratra.Controls.EnterData.ViewData
{
    public static class LogicalOperations
    {
        public const string And = " AND ";
    }
}
