// ScheduleReceivables.GetControlByWord, from PrepareControls' calls: it reads the bond's id from the form's "idEntry" box.
// It walks the form's controls, so it waits with the form (ScheduleReceivables.Members.cs compiles on its own and stays apart).
namespace Dalratra.Forms.DataEntry.Accounting
{
    public partial class ScheduleReceivables
    {
        // The form's data box whose Word is the given word (PrepareControls reads the bond's id from the "idEntry" box); null when none has it.
        private Dalratra.Controls.EnterDataDalratra.XtrDataText GetControlByWord(string word)
        {
            System.Collections.Generic.Stack<System.Windows.Forms.Control> open = new System.Collections.Generic.Stack<System.Windows.Forms.Control>();
            open.Push(this);
            while (open.Count > 0)
            {
                foreach (System.Windows.Forms.Control c in open.Pop().Controls)
                {
                    Dalratra.Controls.EnterDataDalratra.XtrDataText box = c as Dalratra.Controls.EnterDataDalratra.XtrDataText;
                    if (box != null && box.Word == word) return box;
                    open.Push(c);
                }
            }
            return null;
        }
    }
}
