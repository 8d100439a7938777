// FormsGuide.TableCols()/WithVoid: what its archive-cards grid reads its column properties with and joins its update
// statements with (FormsGuide.PrepareMainGrid).
namespace Dalratra.Forms.ViewData
{
    public partial class FormsGuide
    {
        /// <summary>Separates the update statements dataOrder holds, so they run as one batch.</summary>
        private const string WithVoid = ";";

        /// <summary>
        /// The select of the grid's column properties, ready for " And ..." conditions: the table GridLoader.PrepareGrid
        /// reads the same grid's columns from (it too filters on GridTableName).
        /// </summary>
        private static string TableCols()
        {
            return "SELECT * FROM " + Dalratra.Forms.DataEntry.Custumize.Tools.SystemTables.SystemFormControl + " WHERE 1 = 1";
        }
    }
}
