/*
 * Keeps two search controls mutually exclusive. Entering a value in one clears the other, and each
 * one is marked required only while the other is empty. The required flags are recalculated after
 * every change, and before saving when a form is supplied.
 */
using System;

using System.Data.OleDb;
using System.Windows.Forms;


namespace Dalratra.Controls
{
    public class ControlsNeededControler
    {
        public
        ControlsNeededControler(
                Dalratra.Forms.InheritsDalratra.DataForm _frm,
                Dalratra.Controls.EnterDataXtra.XtrSearchData _srh1,
                Dalratra.Controls.EnterDataXtra.XtrSearchData _srh2
        )
        {
            srh1 = _srh1;
            srh2 = _srh2;
            srh1.ValueChanged +=
                new EventHandler(
                    delegate(Object c, EventArgs e)
                    {
                        // Clearing the other control happens before CheckNeeded, so the flags
                        // reflect both updated values.
                        if (!Classes.Functions.NoText(srh1.Value)) srh2.Value = "";
                        CheckNeeded();
                    }
                );
            srh2.ValueChanged +=
                new EventHandler(
                    delegate(Object c, EventArgs e)
                    {
                        if (!Classes.Functions.NoText(srh2.Value)) srh1.Value = "";
                        CheckNeeded();
                    }
                );
            if (_frm != null)
            {
                frm = _frm;
                frm.SaveButtonClicked +=
                    new EventHandler(
                        delegate(Object c, EventArgs e)
                        {
                            CheckNeeded();
                        }
                    );
            }
        }
        private
        void CheckNeeded()
        {
            // When both are empty, both are flagged required; when one has text, only the empty
            // one stays required.
            srh2.IsNeeded = Classes.Functions.NoText(srh1.Value);
            srh1.IsNeeded = Classes.Functions.NoText(srh2.Value);
        }
        Dalratra.Controls.EnterDataXtra.XtrSearchData srh1;
        Dalratra.Controls.EnterDataXtra.XtrSearchData srh2;
        Dalratra.Forms.InheritsDalratra.DataForm frm;
    }
}
