// Members that the forms set on ImageButton (mostly in their designer code) and ImageButton lacked; written from those callers: a width or caption goes to the control's editor or label, the rest is kept with the control.
namespace Dalratra.Controls.XtraControls.XtrRibbon
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImageButton
    {
        public System.Drawing.Color ButtonColor { get; set; }
        // The designer brackets the box's settings with these (a PictureBox initializes through ISupportInitialize).
        public void BeginInit() { ((System.ComponentModel.ISupportInitialize)this).BeginInit(); }
        public void EndInit() { ((System.ComponentModel.ISupportInitialize)this).EndInit(); }
    }
}
