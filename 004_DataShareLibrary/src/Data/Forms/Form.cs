/*
 * Renders a form as JavaScript: ToString returns the initialization script and, when that script
 * is longer than five characters, appends a ShowForm(Frm) call.
 */
using DataShareLibrary.Components;

namespace DataShareLibrary.Data.Forms
{
    public class Form:MasterControl
    {
        public override string ToString()
        {
            string Rt = FormsLibraries.IntializeJS(this);
            if (Rt.Length > 5)
                Rt += FormsLibraries.AddToString("ShowForm(Frm)");
            return Rt;
        }
    }
}
