/*
 * Declares a flow-layout panel that holds an unused-looking timer field and a plain control, both
 * with empty constructors.
 */
using System.Windows.Forms;
using Dalratra.Controls.BoxesControl;

namespace Dalratra.Controls.BoxesControl
{
    public class MultiColorBoxesFlowControl : FlowLayoutPanel  
    {
        private Timer timer;

        public MultiColorBoxesFlowControl():base () 
        {
            
        }
    }
    public class MultiColorBox : Control
    {
        public MultiColorBox()
        {
            
        }

    }
}
