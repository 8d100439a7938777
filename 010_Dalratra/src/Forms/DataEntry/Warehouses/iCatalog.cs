// The catalog column names FrmStages reads as iCatalog.X; each holds its own name, as the code
// does not show the value.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    internal static class iCatalog
    {
        public const string Branches = "Branches";
        public const string CostCenters = "CostCenters";
        public const string Customers = "Customers";
        public const string Projects = "Projects";
        public const string Suppliers = "Suppliers";
    }
}
