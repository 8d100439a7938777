// FrmStages: the table its grid and the form save to, read as Table and declared by no piece; the code does not show the
// name, so it holds its own.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    partial class FrmStages
    {
        private const string Table = "Table";
    }
}
