// Dalratra.TableNames: the table name FrmTaxMethods' designer gives the form and its grid (SaveInTable), under a hidden
// name kept at its call site. Its value is not in the tree, so the constant holds its own name.
namespace Dalratra
{
    internal static class TableNames
    {
        public const string AAxEcRG28l8gwvMo5yN = "AAxEcRG28l8gwvMo5yN";
    }
}
