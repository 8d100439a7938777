/*
 * A ListView whose PrepareMe sets its background to the program's style form color, which
 * StyledIconTreeView also uses.
 */
using System.Windows.Forms;
using Microsoft.Win32;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoStyledList : System.Windows.Forms.ListView
    {
        public void PrepareMe()
        {
            this.BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
        }

        public ObdavoStyledList()
        {
        }
		

    }
}
