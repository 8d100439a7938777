// The suffix EntryGridLocker's short constructors add to a value column's name to get its rate column. The code does not show its value, so it holds its own name.
namespace Dalratra.Forms.DataEntry.Accounting
{
    public static class z
    {
        public const string P = "P";
    }
}
