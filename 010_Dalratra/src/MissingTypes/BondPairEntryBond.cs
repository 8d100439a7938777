// BondPairEntryBond.GetBond(statement, value, name): the statement with its "?" mark replaced by the value as a quoted SQL
// text, as RpEmployeeAttendance.5 (LookupText) hands it to Functions.GetString; the name ("GetCode") is the lookup's name.
namespace Dalratra.Forms.DataEntry.HR
{
    public static class BondPairEntryBond
    {
        public static string GetBond(string statement, string value, string name)
        {
            return (statement ?? "").Replace("?", "'" + (value ?? "").Replace("'", "''") + "'");
        }
    }
}
