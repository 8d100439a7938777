// Members that the forms set on TrListView (mostly in their designer code) and TrListView lacked; written from those callers: a width or caption goes to the control's editor or label, the rest is kept with the control.
namespace Dalratra.Controls.TransparentCrx
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class TrListView
    {
        public bool TopDownSelect { get; set; }
    }
}
