// Value helpers, with the member Forms/DataEntry/Tools/RentBillManagment.cs calls: ConNumber reads
// a value as a number, as Functions.CNumber does.
namespace Dalratra.Classes
{
    public static class Misc
    {
        public static double ConNumber(object value)
        {
            return Functions.CNumber(value);
        }
    }
}
