// BondPairEntryBond.GetBond(statement, name): the statement with its "?" mark as the [@1] parameter, which
// RpEmployeeAttendance.CalculateAttendance (LookupText) hands to Functions.GetString with the value; the name ("GetCode") is the lookup's name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class BondPairEntryBond
    {
        public static string GetBond(string statement, string name)
        {
            return (statement ?? "").Replace("?", "[@1]");
        }
    }
}
