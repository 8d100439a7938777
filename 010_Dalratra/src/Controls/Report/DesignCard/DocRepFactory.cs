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
