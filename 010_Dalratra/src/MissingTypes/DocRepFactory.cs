// Missing class of 010 (declared nowhere in the tree), written from its call sites; a value that the code does not show is the member's own name.
namespace Dalratra.Controls.Report.DesignCard
{
    public static class DocRepFactory
    {
        public const string DocRepFields = "DocRepFields";
        public const string CanMove = "CanMove";
        public const string ChangeLoc = "ChangeLoc";
        public const string StartImag = "StartImag";
        public const string NoPageInGrid = "NoPageInGrid";
    }
}
