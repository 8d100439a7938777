/*
 * Docks an expandable panel to the top of its parent and, once PrepareMe links it to an owner
 * control, collapses every other panel in that owner whenever this one is expanded, so only one
 * stays open at a time. Its caption is set once, in PrepareMe, by passing Word through
 * Translator.Term.
 */
using System.Windows.Forms;
using XPExplorerBar;

namespace Dalratra.Controls.Explorer
{
    public class ObdavoExpando : Expando
    {
        string _SaveInField = "";
        public string SaveInField
        {
            get { return _SaveInField; }
            set { _SaveInField = value; }
        }
        private ObdavoUnderControl Owner;
        public void PrepareMe(ObdavoUnderControl Mn)
        {
            // Word must already be set, because the caption is read from it here and later changes
            // to Word do not update Text; each call also attaches the handler once more.
            Owner = Mn;
            this.StateChanged += new ExpandoEventHandler(OnThisExpandedClick);
            this.Text = Translator.Term(_Word);
        }

        private void OnThisExpandedClick(object sender, ExpandoEventArgs e)
        {
            if (e.Expanded)
            {
                // Every control in Owner must be an ObdavoExpando, or this cast throws. Siblings are
                // told apart by Name.
                foreach (ObdavoExpando sgh in Owner.Controls)
                    if (sgh.Name != this.Name)
                    {
                        // If collapsing raises a sibling's StateChanged, that sibling's handler
                        // does nothing, since e.Expanded is false, so there is no chain of
                        // collapses.
                        sgh.Expanded = false;
                    }
            }
        }
        string _Word = "";
        public string Word
        {
            get { return _Word; }
            set { _Word = value; }
        }
        public ObdavoExpando()
        {
            _SaveInField = "";
            _Word = "";
            this.Dock = DockStyle.Top;
            Search4Control.ToolTip(this);
        }
    }
}
