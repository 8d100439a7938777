// The separators ReportBuilder.FillGridRows joins a field's label, parent id and id with in one cell. The code does not show their values, so each holds its own name.
namespace Dalratra.Classes
{
    public static class Micros
    {
        public const string upBGround = "upBGround";
        public const string copyK = "copyK";
    }
}
