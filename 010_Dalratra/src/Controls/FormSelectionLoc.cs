/*
 * Walks the whole control tree of a form and hooks GotFocus on every named control. When such a
 * control gains focus, its text is selected by sending Home then Shift+End. Controls whose names
 * were added with AddControl are left alone. An unnamed control stops the walk, so neither it nor
 * its children are hooked. The exclusion list is read at focus time, so controls added after
 * construction are still excluded.
 */
using System;
using System.Collections.Generic;

namespace Dalratra.Controls
{
    public class FormSelectionLoc
    {
        public List<string> Items;
        Dalratra.Controls.Forms.XtrForm _frm;
        public FormSelectionLoc(Dalratra.Controls.Forms.XtrForm mFrm)
        {
           Items = new List<string>();
           _frm = mFrm;
           setControlsSelection(_frm);
       }

        void setControlsSelection(System.Windows.Forms.Control c)
        {
           
            if (Classes.Functions.NoText(c.Name)) return;
            c.GotFocus += new EventHandler(
                delegate(Object o, EventArgs e)
               {
                   if (!isControlComeFocus((System.Windows.Forms.Control)o))
                       System.Windows.Forms.SendKeys.Send("{HOME}+{END}");
               });
            foreach (System.Windows.Forms.Control Cr in c.Controls)
                setControlsSelection(Cr);
        }
        bool isControlComeFocus(System.Windows.Forms.Control c)
        {
            // Names are compared upper-cased and trimmed, matching the form AddControl stores.
            string Val = c.Name.ToUpper().Trim();
            return Items.IndexOf(Val) > -1;
        }

        public void AddControl(System.Windows.Forms.Control Cr)
        {
            Items.Add(Cr.Name.ToUpper().Trim());
        }
        
    }
}
