// Dalratra.Classes.FromExcel, called by EnterDateData.DateValue's setter: a day number back to its
// date. The numbers are OLE Automation dates (Functions.GetDateValue gives them with ToOADate, as Excel stores them).
namespace Dalratra.Classes
{
    public static class FromExcel
    {
        public static System.DateTime GetDateFromExcel(double value)
        {
            return System.DateTime.FromOADate(value);
        }
    }
}
