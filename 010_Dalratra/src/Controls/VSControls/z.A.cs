/*
 * A ListView that PrepareMe turns transparent.
 */
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.SpControls;
using Microsoft.Win32;

namespace Dalratra.Controls.VSControls
{
    public class TranparentListView : System.Windows.Forms.ListView
    {
        public void PrepareMe()
        {
            // Without this style, assigning Color.Transparent to BackColor throws an
            // ArgumentException.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.BackColor = Color.Transparent;

        }

        public TranparentListView()
        {
        }
    }
}
