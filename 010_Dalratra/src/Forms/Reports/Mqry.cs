// The SQL fragments of ReportExcelExportTools (export headers, details and controls). The statements are not in the tree, so each holds its own name.
namespace Dalratra.Forms.Reports
{
    public static class Mqry
    {
        public const string CountExportKey = "CountExportKey";
        public const string ExportControlsTail = "ExportControlsTail";
        public const string ExportDetailsTail = "ExportDetailsTail";
        public const string InsertExportHeader = "InsertExportHeader";
        public const string InsertImportedControl = "InsertImportedControl";
        public const string InsertImportedDetail = "InsertImportedDetail";
        public const string InsertImportedHeader = "InsertImportedHeader";
        public const string InsertInputControl = "InsertInputControl";
        public const string InsertInputDetail = "InsertInputDetail";
        public const string InsertOutputDetail = "InsertOutputDetail";
        public const string ObjectIdFilter = "ObjectIdFilter";
        public const string SelectExportControls = "SelectExportControls";
        public const string SelectExportDetails = "SelectExportDetails";
        public const string SelectExportFile = "SelectExportFile";
        public const string SelectExportHeader = "SelectExportHeader";
        public const string SelectExportName = "SelectExportName";
        public const string SelectExportsOfForm = "SelectExportsOfForm";
        public const string SelectImportedDetailId = "SelectImportedDetailId";
        public const string SelectSavedDetailId = "SelectSavedDetailId";
    }
}
