// The marks RpEmployeeAttendance replaces in an extra value's statement (Percent + NewDate + Percent stands for the
// date of the row). Percent is the percent sign its name says; NewDate holds its own name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class Keywords
    {
        public const string Percent = "%";
        public const string NewDate = "NewDate";
    }
}
