// The smart-tag list of a designed panel. Its caller names no action, so the list holds the panel and offers none.
using System.ComponentModel;
using System.ComponentModel.Design;

namespace BSE.Windows.Forms
{
    public class PanelDesignerActionList : DesignerActionList
    {
        public PanelDesignerActionList(IComponent component)
            : base(component)
        {
        }
    }
}
