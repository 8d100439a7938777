// Schema: the table names FrmExportData exports (Forms/Tools/RelatedForms/FrmExportData.ExportTables.cs). The code does not show
// their values; each constant holds its own name.
namespace Dalratra.Forms.Tools.RelatedForms
{
    public static class Schema
    {
        public const string TBL002 = "TBL002";
    }
}
