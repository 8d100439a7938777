// Members of FrmExportData that its pieces call and no piece declares.
using System.Data;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmExportData
    {
        // The personnel table LoadMainDataTable loads and keeps (obfuscated name kept); the constructor clears it.
        DataTable exportTable;

        private string ChangeNumbers(XtrEnterDataGrid grid, string column, string text, bool all)
        {
            // Gives back the text unchanged: nothing at its call site tells what it changes (its only caller, FormatCellValue,
            // is called by nothing).
            return text;
        }

        // The tables BuildExportDataSet asks for that no builder of the pieces makes (the builders of the others carry the
        // table names the import reads them by, see FrmImportData): nothing tells what each holds, so each gives no table
        // and BuildExportDataSet leaves it out.
        private DataTable TBL001()
        {
            return null;
        }

        private DataTable TBL002()
        {
            return null;
        }

        private DataTable TBL004()
        {
            return null;
        }

        private DataTable TBL005()
        {
            return null;
        }

        private DataTable TBL006()
        {
            return null;
        }

        private DataTable TBL009()
        {
            return null;
        }

        private DataTable TBL011()
        {
            return null;
        }

        private DataTable TBL012()
        {
            return null;
        }

        private DataTable TBL014()
        {
            return null;
        }

        private DataTable TBL015()
        {
            return null;
        }

        private DataTable TBL016()
        {
            return null;
        }

        private DataTable TBL107()
        {
            return null;
        }

        private DataTable TBL025()
        {
            return null;
        }

        private DataTable TBL033()
        {
            return null;
        }

        private DataTable TBL034()
        {
            return null;
        }

        private DataTable TBL035()
        {
            return null;
        }

        private DataTable TBL036()
        {
            return null;
        }

        private DataTable TBL037()
        {
            return null;
        }

        private DataTable TBL020()
        {
            return null;
        }

        private DataTable TBL022()
        {
            return null;
        }

        private DataTable TBL023()
        {
            return null;
        }

        private DataTable TBL024()
        {
            return null;
        }

        private DataTable TBL038()
        {
            return null;
        }

        private DataTable TBL060()
        {
            return null;
        }

        private DataTable TBL066()
        {
            return null;
        }

        private DataTable TBL093()
        {
            return null;
        }

        private DataTable TBL094()
        {
            return null;
        }
    }
}
