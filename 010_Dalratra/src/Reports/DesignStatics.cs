// The marks of designed statements that GridAutoValueFromSelection looks for. Description is the field mark: its caller
// (CustomizeTools.SetupGridAutoValue) hands it the parameters only when one holds "حقل", and it then watches the grids that
// the parameters holding Description name.
namespace Dalratra.Reports
{
    public static class DesignStatics
    {
        public const string Description = "حقل";
    }
}
