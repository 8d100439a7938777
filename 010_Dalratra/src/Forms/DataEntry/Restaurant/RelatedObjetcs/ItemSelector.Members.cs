// Member of RestaurantTablesView.cs's ItemSelector (the base of TableSelector) that its constructor reads and nothing declares.
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public partial class ItemSelector
    {
        /// <summary>
        /// The selected item's glass colour (the constructor sets it as SelectGlassColor); nothing shows which colour, so it is the
        /// transparent one, which GlassPanel paints by its RGB (white) at the selected opacity.
        /// </summary>
        protected static readonly Color HiddenGlassColor = Color.Transparent;
    }
}
