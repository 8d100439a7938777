// Piece of the project's BSE.Windows.Forms.XPanderPanelList (see XPanderPanelList.cs) that needs XPanderPanelCollection.cs
// in the build: the list's panels as the callers reach them (XPanderPanels.Remove, RemoveAt).
namespace BSE.Windows.Forms
{
    public partial class XPanderPanelList
    {
        private XPanderPanelCollection xpanderPanels;

        public XPanderPanelCollection XPanderPanels
        {
            get { return xpanderPanels ?? (xpanderPanels = new XPanderPanelCollection(this)); }
        }
    }
}
