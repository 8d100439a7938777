// Members of FrmImportData (Forms/Tools/RelatedForms, src/FrmImportData.Designer.cs) that BuildImportDataSet uses and no piece
// declares: the tables it loads related rows into and adds to the result when they hold rows. groupTable (ImportRelatedData's
// table, there named importTable/f9e9QMPsefk), periodTable (ImportMainTable's, xJo9Q6xIDLY) and extraTable (ImportLogTables')
// are filled by the pieces; nothing fills the others (filteredResultTable is set in BuildImportDataSet itself), so they stay
// null and are left out of the result.
namespace Dalratra.Forms.Tools.RelatedForms
{
    public partial class FrmImportData
    {
        System.Data.DataTable extraTable = null, movementTable = null, periodTable = null, groupTable = null, logTable = null,
            historyTable = null, archiveTable = null, filteredResultTable = null;
    }
}
