// Program: HistoryDataView gives a data form the history source's guide field as Program.GuideField, and the code does not
// show the field's name, so it holds its own name (as the README says of such constants).
namespace Dalratra.Forms.DataEntry.DataEntryTools
{
    public static class Program
    {
        public const string GuideField = "GuideField";
    }
}
