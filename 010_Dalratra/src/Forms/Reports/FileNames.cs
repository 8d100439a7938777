// The file filters, file-name parts and column/property names of the exported values that ReportExcelExportTools reads and writes. The code does not show their values, so each holds its own name.
namespace Dalratra.Forms.Reports
{
    public static class FileNames
    {
        public const string CommandData = "CommandData";
        public const string CommandProperty = "CommandProperty";
        public const string ControlText = "ControlText";
        public const string ExcelExportSuffix = "ExcelExportSuffix";
        public const string ExcelExtension = "ExcelExtension";
        public const string ExcelFiles = "ExcelFiles";
        public const string ExcelFilter = "ExcelFilter";
        public const string ExcelTemplatePrefix = "ExcelTemplatePrefix";
        public const string ExportFormKey = "ExportFormKey";
        public const string ExportTypeKey = "ExportTypeKey";
        public const string FormValues = "FormValues";
        public const string FormValues2 = "FormValues2";
        public const string FormValues4 = "FormValues4";
        public const string HeaderControl = "HeaderControl";
        public const string HeaderData = "HeaderData";
        public const string HeaderIndex = "HeaderIndex";
        public const string HeaderType = "HeaderType";
        public const string NeedReplace = "NeedReplace";
        public const string ObjectID = "ObjectID";
        public const string ObjectName = "ObjectName";
        public const string PropertyExtra = "PropertyExtra";
        public const string PropertyIndex = "PropertyIndex";
        public const string PropertyName = "PropertyName";
        public const string PropertyType = "PropertyType";
        public const string ReportName = "ReportName";
        public const string UniqueKey = "UniqueKey";
        public const string Values = "Values";
        public const string ValuesCopy = "ValuesCopy";
    }
}
