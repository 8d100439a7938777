namespace Dalratra.Forms.DataEntry.HR
{
    public enum AttendanceType
    {
        Missed_Login,
        Missed_Logout,
        Missed_Login_Logout,
    }
}
