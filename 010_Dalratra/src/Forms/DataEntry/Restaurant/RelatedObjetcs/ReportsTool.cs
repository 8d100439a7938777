// The table names and the table properties that RestaurantTablesView.LoadDesign reads a floor design from.
// The code does not show the tables' names, so each holds its own name.
using System.Collections.Generic;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public static class ReportsTool
    {
        public const string POSBeans = "POSBeans";
        public const string POSBackgroundImages = "POSBackgroundImages";
        public const string POSBGImagesObjectProperty = "POSBGImagesObjectProperty";
        public const string POSBeansObjectValue = "POSBeansObjectValue";
        public const string POSBGImagesDataSources = "POSBGImagesDataSources";

        /// <summary>
        /// The table properties LoadDesign sets itself, by their lowered names, numbered in the order of its cases: position and
        /// size, colour, text, and the data source. The names are those of the members each case sets (the code does not show
        /// the stored names); any other property goes to the table's Properties.
        /// </summary>
        public static readonly Dictionary<string, int> POSBeansProps = new Dictionary<string, int>
        {
            { "left", 0 }, { "top", 1 }, { "width", 2 }, { "height", 3 }, { "color_normal", 4 }, { "text", 5 }, { "data", 6 }
        };
    }
}
