// Members that the forms set on ObdavoProgressBar (mostly in their designer code) and ObdavoProgressBar lacked; written from those callers: a width or caption goes to the control's editor or label, the rest is kept with the control.
namespace Dalratra.Controls.Ribbon
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ObdavoProgressBar
    {
        public int BarWidth { get; set; }
        public string Guid { get { return Id; } set { Id = value; } }
        public string IDLocation { get; set; }
        public int ObdavoBarValue { get; set; }
    }
}
