/*
 * A tab control whose pages each wrap a ResultBox bound to a local source or an IP source. Pages
 * get in only through AddPage, which raises AllowAdd around TabPages.Add; while the flag is down,
 * the ControlAdded handler removes whatever was added. A context menu closes the selected tab.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
    public class EditingControl : TabControl
    {
        private ContextMenuStrip Mnu;

        public EditingControl()
        {
            RightToLeft = ProgramProperties.ProgramRightToLeft;
            // The layout is mirrored only when the program-wide setting resolves to Yes.
            RightToLeftLayout = RightToLeft == RightToLeft.Yes;

            Mnu = new ContextMenuStrip();
            ToolStripMenuItem tMnC = new ToolStripMenuItem();
            tMnC.Text = Translator.Term ("Close");
            tMnC.Click += MnClose_Click;
            Mnu.Items.Add(tMnC);
            Mnu.Opening += Mnu_Opening;

            ControlAdded += EditingControl_ControlAdded;
            ContextMenuStrip = Mnu;
        }

        private void Mnu_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling while there are no tabs keeps the Close menu from opening on an empty
            // control.
            e.Cancel = Controls.Count < 1;
        }

        private void MnClose_Click(object sender, EventArgs e)
        {
            if (SelectedTab != null)
                Controls.Remove(SelectedTab);
        }

        bool AllowAdd = false;
        private void EditingControl_ControlAdded(object sender, ControlEventArgs e)
        {
            if (!AllowAdd)
                Controls.Remove(e.Control);
        }

        public void AddPage(string Nme, string Txt, bool LocalPage)
        {
            // The flag must be raised before TabPages.Add, or EditingControl_ControlAdded would
            // remove the new page at once; it is lowered again afterwards.
            AllowAdd = true;
            EditingPage p = new EditingPage();
            p.Text = Txt;
            p.Name = Nme;
            if (LocalPage)
                p.SetLocalSource(Nme);
            else
                p.SetSourceIP(Nme);
            TabPages.Add(p);
            SelectedTab = p;
            AllowAdd = false;
            p.Select();
        }
    }

    public class EditingPage : TabPage
    {
        private ResultBox Tv;
        public void SetLocalSource(string Srv)
        {
            Tv.LocalSource = Srv;
            // Only local pages subscribe, so a page set through SetSourceIP keeps its initial
            // text.
            Tv.CommandExcuted += Tv_CommandExcuted;
        }

        private void Tv_CommandExcuted(string mTitle, string Msg)
        {
            // The tab caption is replaced by the title each executed command reports.
            base.Text = mTitle;
        }

        public EditingPage()
        {
            Tv = new ResultBox();
            Tv.Dock = DockStyle.Fill;
            Controls.Add(Tv);
        }

        public void SetSourceIP(string IpD)
        {
            Tv.SetSourceIP(IpD);
        }
    }
}
