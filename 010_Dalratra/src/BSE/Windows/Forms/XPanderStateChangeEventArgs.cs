// The data of an XPanderPanel's PanelExpanding/PanelCollapsing events.
using System;

namespace BSE.Windows.Forms
{
    public class XPanderStateChangeEventArgs : EventArgs
    {
        private readonly bool expand;

        /// <summary>The state the panel is changing to (true: expanded).</summary>
        public bool Expand
        {
            get { return expand; }
        }

        public XPanderStateChangeEventArgs(bool expand)
        {
            this.expand = expand;
        }
    }
}
