/*
 * A TreeView whose PrepareMe sets its background to the program-wide style background color.
 */
using Microsoft.Win32;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class StyledTreeView : System.Windows.Forms.TreeView
    {
        public void PrepareMe()
        {
            this.BackColor = ProgramProperties.StyleBackgroundColor;
        }

        public StyledTreeView()
		{
		}
		

    }
}
