// Functions.ControlValues.cs reads the Value of a group of data radio buttons (XtrRadioButton.XtrDataRadio) as text when it collects a
// form's values.
using System.Windows.Forms;

namespace Dalratra.Controls.EnterDataXtra
{
    public class XtrRadioDataCombo : Panel
    {
        /// <summary>The CheckedValue of the checked data radio button among its controls; 0 when none is checked.</summary>
        public int Value
        {
            get
            {
                foreach (Control c in Controls)
                {
                    XtrRadioButton.XtrDataRadio r = c as XtrRadioButton.XtrDataRadio;
                    if (r != null && r.Checked) return r.CheckedValue;
                }
                return 0;
            }
        }
    }
}
