// The marks, separators and grid column keys that ReportExcelExportTools builds its SQL values and grids with. The code does not show their values, so each holds its own name.
namespace Dalratra.Forms.Reports
{
    public static class Symbols
    {
        public const string CommandData = "CommandData";
        public const string CustumExcel = "CustumExcel";
        public const string EmptyValue = "EmptyValue";
        public const string Files = "Files";
        public const string MethodName = "MethodName";
        public const string NumberControl = "NumberControl";
        public const string RowPrefix = "RowPrefix";
        public const string RowSuffix = "RowSuffix";
        public const string Separator1 = "Separator1";
        public const string Separator2 = "Separator2";
        public const string Separator3 = "Separator3";
        public const string Separator4 = "Separator4";
        public const string Separator5 = "Separator5";
        public const string Separator6 = "Separator6";
        public const string Separator7 = "Separator7";
        public const string Separator8 = "Separator8";
        public const string Symbol = "Symbol";
        public const string Symbol1 = "Symbol1";
        public const string Symbol2 = "Symbol2";
        public const string TextPrefix = "TextPrefix";
        public const string Value = "Value";
    }
}
