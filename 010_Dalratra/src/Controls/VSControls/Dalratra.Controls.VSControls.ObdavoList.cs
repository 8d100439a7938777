using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoList : ListBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool UseVisualStyleBackColor { get; set; }

        public List<string> Values;

        public void Add(String Itm)
        {
            this.AddItem(Itm, Translator.Term(Itm));
        }

        public void AddItem(String Ky, String Itm)
        {
            // Values[i] stays the key for Items[i] only while both lists change together.
            this.Values.Add(Ky);
            this.Items.Add(Itm);
        }

        public ObdavoList()
        {
            this.Values = new List<string>();
        }
    }
}
