namespace Dalratra.Forms.Reports
{
    public static class DesignerRowKeys
    {
        public const string Header = "Header";
    }
}
