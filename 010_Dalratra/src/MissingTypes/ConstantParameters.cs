// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static class ConstantParameters
    {
        public const string Splitter = ",";
        public const string TodayValue = "TodayValue";
    }
}
