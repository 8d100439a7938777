/*
 * Groups the calculated texts of one details view. AddItem builds each text with a link back to
 * this collection and appends it to Items.
 */
using System.Collections.Generic;
using System.Drawing;

using Dalratra.Controls;

namespace Dalratra.Controls.SpControls
{
    public partial struct SpDetailTextCollection
    {
        public DataListDetailsView MyDetailsView;
        public List<SpDetailText> Items;

        #region Constructors

        public SpDetailTextCollection(DataListDetailsView Dv)
        {
            MyDetailsView = Dv;
            Items = new List<SpDetailText>();
        }

        #endregion Constructors

        #region Methods

        public SpDetailText AddItem(Color TextColor, Font TextFont, string ClcStatement)
        {
            // This short overload adds the text with an empty view condition.
            return AddItem(TextColor, TextFont, ClcStatement, "");
        }

        public SpDetailText AddItem(Color TextColor, Font TextFont, string ClcStatement, string ViewCondition)
        {
            // The collection is a struct, so the item gets a copy of it. The copy still refers to
            // the same Items list and details view.
            SpDetailText myItem = new SpDetailText(TextColor, TextFont, ClcStatement, this);
            myItem.ViewCondition = ViewCondition;
            Items.Add(myItem);
            return myItem;
        }

        #endregion Methods
    }
}
