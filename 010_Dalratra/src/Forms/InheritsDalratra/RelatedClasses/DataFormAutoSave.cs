/*
 * Saves the form's record as an update-or-insert whenever one of its values changes. The change
 * handler is attached only after FormLoaded fires, so values filled in while loading cause no
 * save. Changes made during the form's own save or display are skipped.
 */
using System.Windows.Forms;
using Dalratra.Classes.Database;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Classes;

namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    public class DataFormAutoSave
    {
        FormDataEntryDalratra Frm;
        /// <summary>
        /// Re-entry guard: while true, any ValueChanged raised during a running save returns at
        /// once.
        /// </summary>
        bool sv;
        public DataFormAutoSave(FormDataEntryDalratra _frm)
        {
            sv = false;
            Frm = _frm;
            Frm.FormLoaded += new System.EventHandler(Frm_FormInitialized);
        }
        void Frm_FormInitialized(object c, System.EventArgs e)
        {
            Frm.ValueChanged += new System.EventHandler(Frm_ValueChanged);
        }
        void Frm_ValueChanged(object c, System.EventArgs e)
        {
            if (sv) return;
            sv = true;
            if (Frm.InSaveData || Frm.InShowData)
            {
                // The guard is cleared on this early exit too; otherwise every later change would
                // be ignored.
                sv = false;
                return;
            }

            // Sets the guard before this call and clears it after, so the command cannot start a
            // second nested save.
            DataEntryMethods.RunFormCommand(Frm, FormCommand.RecordUpdate_Insert, true);
            sv = false;
        }
    }
}
