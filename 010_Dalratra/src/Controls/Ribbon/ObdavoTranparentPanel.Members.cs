// Members that the forms set on ObdavoTranparentPanel (mostly in their designer code) and ObdavoTranparentPanel lacked; written from those callers: a width or caption goes to the control's editor or label, the rest is kept with the control.
namespace Dalratra.Controls.Ribbon
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ObdavoTranparentPanel
    {
        public bool UseVisualStyleBackColor { get; set; }
        public bool AutoScroll { get; set; }
    }
}
