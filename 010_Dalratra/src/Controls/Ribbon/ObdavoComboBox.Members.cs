// Members that the forms set on ObdavoComboBox (mostly in their designer code) and ObdavoComboBox lacked; written from those callers: a width or caption goes to the control's editor or label, the rest is kept with the control.
namespace Dalratra.Controls.Ribbon
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class ObdavoComboBox
    {
        public string AltTextMember { get; set; }
        public bool EnableAutoComplete { get; set; }
        public bool EnableSearch { get; set; }
        public string TextMember { get; set; }
    }
}
