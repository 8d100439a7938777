/*
 * Links a combo box to another control, showing that control only while the combo box's last item
 * is selected.
 */
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls
{
    public class XtrOtherSet
    {
        public Control CrOth;
        public XtrComboBox CrCmb;        

        public XtrOtherSet(Control ForCrOth, XtrComboBox ForCrCmb)
        {
            CrOth = ForCrOth;
            CrCmb = ForCrCmb;
            // With three items, selecting index 2 shows the control and selecting 0 or 1 hides it.
            CrCmb.SelectedIndexChanged += (c, e) => CrOth.Visible = CrCmb.Items.Count - 1 == CrCmb.SelectedIndex ? true : false;
        }
    }
}
