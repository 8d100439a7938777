// RelatedBillButtonLocker joins a caption and a number with the zero-width non-joiner that its name gives.
namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    public static class Extentions
    {
        public const string ZWNJ = "\u200C";
    }
}
