// GuidFunctions.GetText(key): the text of a column key that is not a guid, which RpEmployeeAttendance.CalculateAttendance compares with
// its fixed column names ("Reportability", "Source", ...); such a key is its own text.
namespace Dalratra.Controls.EnterDataXtra.Others
{
    public static class GuidFunctions
    {
        public static string GetText(string key)
        {
            return key;
        }
    }
}
