/*
 * A ToolStripDropDown whose items are hosted controls. PrepareMe sets vertical layout and the
 * style color, and restyles any hosts already present. AddItem wraps controls through
 * PopUpTools.AddItem and can make a click on the control close the menu. SetAutoHideOnlyForControl
 * turns off AutoClose and watches one control: Escape in it, or that control gaining focus while
 * the main form reports an active form, turns AutoClose back on and closes the menu.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Controls.XtraControls.XtrPopup
{
    public class XtrPopupMenu:ToolStripDropDown
    {
        Control ToSelectCntrl;
        public void SetAutoHideOnlyForControl(Control Cr)
        {
            //ما تخليها بتخفي الاخرى بالقايمة و تخليها تخفي بس اذا كانت ضغطت على المعطى الممرر

            if (ToSelectCntrl != null)
            {
                ToSelectCntrl.GotFocus -= ctrl_GotFocus;
                ToSelectCntrl.KeyDown -= ctrl_KeyDown;
                ToSelectCntrl = null;
                AutoClose = true;
            }

            ToSelectCntrl = Cr;
            if (ToSelectCntrl != null)
            {
                ToSelectCntrl.GotFocus += ctrl_GotFocus;
                ToSelectCntrl.KeyDown += ctrl_KeyDown;
                AutoClose = false;
            }
        }

        void ctrl_KeyDown(object c, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                AutoClose = true;
                this.Close();
            }
        }
            


        void ctrl_GotFocus(object c, EventArgs e)
        {
                Control Rel =  Launcher.ProgramEntry.MainForm.GetActiveForm();
                if (Rel != null)
                {
                    AutoClose = true;
                   this.Close();
                }
        }

        public Control this[string Im]
        {
            get
            {
                // Searches each hosted control, and what Functions.FindControl finds under it, for
                // the given name and returns the first hit or null; items that are not control
                // hosts are skipped.
                foreach (ToolStripItem It in this.Items)
                { 
                    ToolStripControlHost Host = It as ToolStripControlHost;
                    if (Host == null) continue;
                    Control jjm = Dalratra.Classes.Functions.FindControl(Im, Host.Control);
                    if (jjm != null)return jjm;
                }

                return null;
            }
        }

        public void PrepareMe()
        {
            this.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.BackColor = ProgramProperties.StyleFormColor;
            for (int i = 0; i < this.Items.Count; i++)
            {
                // Every item already present must be a ToolStripControlHost, or this cast throws.
                XtrGridTools.PrepareGridContextItem((ToolStripControlHost)this.Items[i]);
            }
        }

        public Control  AddItem(string Txt)
        {
            return PopUpTools.AddItem(this , new XtrPopupItem(Txt)); 
        }

       public void AddItem(Control Itm , bool AutoHide)
        {
            PopUpTools.AddItem(this, Itm);
            if (AutoHide)
            {
                Itm.Click +=new EventHandler(Itm_Click );
            }
        }

        void Itm_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        public XtrPopupMenu():base()
        {
            ToSelectCntrl = null;
        }
    }
}
