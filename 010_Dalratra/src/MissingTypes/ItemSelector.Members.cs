// Member of RestaurantTablesView.cs's ItemSelector (the base of TableSelector) that its constructor reads and nothing declares.
using System.Drawing;

namespace Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs
{
    public partial class ItemSelector
    {
        /// <summary>The selected item's glass colour (the constructor sets it as SelectGlassColor): no tint of its own, the transparent colour.</summary>
        protected static readonly Color HiddenGlassColor = Color.Transparent;
    }
}
