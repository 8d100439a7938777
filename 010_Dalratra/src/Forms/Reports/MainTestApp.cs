// The names of the three tables of an exported values file (ReportExcelExportTools). The code does not show them, so each holds its own name.
namespace Dalratra.Forms.Reports
{
    public static class MainTestApp
    {
        public const string _AllFile = "_AllFile";
        public const string _AllFileControls = "_AllFileControls";
        public const string _AllFileDetails = "_AllFileDetails";
    }
}
