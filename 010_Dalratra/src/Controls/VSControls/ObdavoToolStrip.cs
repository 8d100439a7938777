/*
 * Styles a tool strip on demand: Prepare paints it with ProgramProperties.StyleFormColor and hands
 * each item it holds at that moment to Voids.PrepareToolStripItem, so items added later stay
 * unprepared until Prepare runs again.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Collections;

using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoToolStrip : System.Windows.Forms.ToolStrip
    {
        public void Prepare()
        {
            Color C = ProgramProperties.StyleFormColor;
            this.BackColor = C;
            IEnumerator enumerator = this.Items.GetEnumerator();
            while(enumerator.MoveNext())
            {
                ToolStripItem item = (ToolStripItem)enumerator.Current;
                Voids.PrepareToolStripItem(item);
            }
        }
    }
}
