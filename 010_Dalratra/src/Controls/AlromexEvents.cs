/*
 * Adds two behaviours to Windows Forms controls. FormExtraEvents walks a form's control tree and
 * raises CurrentControlChanged, with the entered control as sender, whenever any control in that
 * tree gains focus. GroupsRightToLeftPrepare mirrors a container's direct children horizontally
 * when its binding context changes while it is right-to-left.
 */
using System;
using System.Windows.Forms;
namespace Dalratra.Controls
{

    public class FormExtraEvents
    {
        Dalratra.Controls.Forms.XtrForm MyForm;
        public event EventHandler CurrentControlChanged;
        /// <summary>
        /// Call this after the form's controls exist: controls added later get no handler, and a
        /// second call attaches duplicate handlers, so the event fires twice per Enter.
        /// </summary>
        public void AffectCurrentChanged()
        {
            foreach (Control c in MyForm.Controls)
            {
                AffectCurrentChanged(c);
            }
        }
        public void AffectCurrentChanged(Control Cr)
        {
            Cr.Enter += (sender, e) => { CurrentControlChanged(Cr, null); };
            foreach (Control c in Cr.Controls)
                AffectCurrentChanged(c);
        }
        public FormExtraEvents(Dalratra.Controls.Forms.XtrForm _Frm)
        {
            MyForm = _Frm;
            // The empty handler keeps the event from being null, so the direct invocation in the
            // Enter lambda always has a subscriber even if no other code attaches one.
            CurrentControlChanged += new EventHandler(AlromexEvents_CurrentControlChanged);
        }

        void AlromexEvents_CurrentControlChanged(object sender, EventArgs e)
        {

        }
    }
    public class GroupsRightToLeftPrepare
    {
        Control PCr;
        public GroupsRightToLeftPrepare(Control Cr)
        {
            PCr = Cr;
            PCr.BindingContextChanged += new EventHandler(PCr_BindingContextChanged);
        }
        void PCr_BindingContextChanged(object sender, EventArgs e)
        {
            if (PCr.RightToLeft == RightToLeft.Yes)
            {
                foreach (Control c in PCr.Controls)
                {
                    // Mirrors the left edge inside the parent: parent width 300, child at Left 20
                    // with width 100 gives 300 - (100 + 20) = 180.
                    c.Left = PCr.Width - (c.Width + c.Left);
                    #region Sorces
                    // Only the four top/bottom corner anchor combinations swap sides; any other
                    // anchor value is left unchanged.
                    if (c.Anchor == (AnchorStyles.Left | AnchorStyles.Top))
                        c.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                    else if (c.Anchor == (AnchorStyles.Right | AnchorStyles.Top))
                        c.Anchor = AnchorStyles.Left | AnchorStyles.Top;
                    else if (c.Anchor == (AnchorStyles.Right | AnchorStyles.Bottom))
                        c.Anchor = AnchorStyles.Left | AnchorStyles.Bottom;
                    else if (c.Anchor == (AnchorStyles.Left | AnchorStyles.Bottom))
                        c.Anchor = AnchorStyles.Right | AnchorStyles.Bottom;
                    #endregion
                }
            }
        }
    }
}
