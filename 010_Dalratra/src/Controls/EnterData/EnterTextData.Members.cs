// EnterTextData.BrowseClicked: FrmBackUPDatabase's designer attaches DatabaseName_BrowseClicked (an empty handler) to it.
using System;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterTextData
    {
        // The box has no browse button, so nothing raises it (README).
        public event EventHandler BrowseClicked;
    }
}
