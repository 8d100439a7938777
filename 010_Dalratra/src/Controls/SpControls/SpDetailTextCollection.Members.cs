// Members of SpDetailTextCollection (Controls/SpControls/SpDetailTextCollection.cs) that the POS forms call and no piece declares:
// AddItem with a caption in place of the colour (RestaurantPOS.Settings, FrmTouchPOS).
using System.Drawing;

namespace Dalratra.Controls.SpControls
{
    public partial struct SpDetailTextCollection
    {
        /// <summary>Adds a line whose caption stands before the calculated text (the template's literal text), in the window text colour.</summary>
        public SpDetailText AddItem(string Caption, Font TextFont, string ClcStatement)
        {
            return AddItem(Caption, TextFont, ClcStatement, "");
        }

        public SpDetailText AddItem(string Caption, Font TextFont, string ClcStatement, string ViewCondition)
        {
            return AddItem(SystemColors.WindowText, TextFont, Caption + ClcStatement, ViewCondition);
        }
    }
}
