using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoList : ListBox
    {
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
