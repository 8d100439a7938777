/*
 * Makes the standard Windows Forms splitter visible in the designer with the stock splitter
 * toolbox icon, and starts it with a light blue background. The constructor creates a component
 * container, and Dispose releases it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace BSE.Windows.Forms
{
    [ToolboxBitmap(typeof(System.Windows.Forms.Splitter))]
    [DesignTimeVisible(true)]
    public class Splitter : System.Windows.Forms.Splitter
    {
        private System.ComponentModel.IContainer components = null;

        public Splitter()
        {
            // This must run before BackColor is assigned, so that colors with alpha below 255 are
            // accepted.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            InitializeComponent();

            this.BackColor = Color.FromArgb(228, 233, 255); // Light Blue
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
