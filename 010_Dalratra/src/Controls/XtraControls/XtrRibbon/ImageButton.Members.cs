// Members that the forms set on ImageButton (mostly in their designer code) and ImageButton lacked; written from those callers: a width or caption goes to the control's editor or label, the rest is kept with the control.
namespace Dalratra.Controls.XtraControls.XtrRibbon
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ImageButton
    {
        public System.Drawing.Color ButtonColor { get; set; }
    }
}
