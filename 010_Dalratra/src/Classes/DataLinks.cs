// The database a field is linked to (the LinkedDatabase the HrCAbsenceTypes designer sets on its boxes); MySql is the one
// its callers name.
namespace Dalratra.Classes
{
    public enum DataLinks
    {
        MySql
    }
}
