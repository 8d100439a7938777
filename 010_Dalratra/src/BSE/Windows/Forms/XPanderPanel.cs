// A collapsible panel of an XPanderPanelList that raises PanelExpanding/PanelCollapsing before its state changes.
using System;
using System.Drawing;

namespace BSE.Windows.Forms
{
    public class XPanderPanel : BasePanel
    {
        private readonly CustomXPanderPanelColors customColors = new CustomXPanderPanelColors();

        public event EventHandler<XPanderStateChangeEventArgs> PanelExpanding;
        public event EventHandler<XPanderStateChangeEventArgs> PanelCollapsing;

        public XPanderPanel()
        {
            ShowExpandIcon = true;
            customColors.CustomColorsChanged += delegate { Invalidate(); };
        }

        public CustomXPanderPanelColors CustomColors
        {
            get { return customColors; }
        }

        protected override CustomColors CaptionColors
        {
            get { return customColors; }
        }

        protected override void OnExpandChanging(bool expanding)
        {
            var e = new XPanderStateChangeEventArgs(expanding);
            if (expanding) PanelExpanding?.Invoke(this, e);
            else PanelCollapsing?.Invoke(this, e);
        }
    }
}
