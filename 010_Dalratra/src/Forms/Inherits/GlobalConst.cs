// FormDataEntry puts a tab between a tip's caption and the box's text.
namespace Dalratra.Forms.Inherits
{
    public static class GlobalConst
    {
        public const string TAB = "\t";
    }
}
