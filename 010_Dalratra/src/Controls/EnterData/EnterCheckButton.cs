using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Controls.EnterData
{
    public class EnterCheckButton : ObdavoToggleButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool BoolValue { get; set; }
        public string Header { get; set; }

        string _SaveInField;

        public string SaveInField
        {
            get { return _SaveInField; }
            set { _SaveInField = value; }
        }

        bool _DefaultValue;

        public bool DefaultValue
        {
            get { return _DefaultValue; }
            set { _DefaultValue = value; }
        }


        /// <summary>
        /// Starts with an empty field name, not null, and unchecked by default.
        /// </summary>
        public EnterCheckButton()
        {
            SaveInField = "";
            DefaultValue = false;
        }
    }
}
