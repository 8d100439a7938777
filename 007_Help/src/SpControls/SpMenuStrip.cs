/*
 * Menu strip and menu item types that translate their text and carry a command number with one
 * parameter. SpMenuStrip.PrepareMe starts at the top-level items, and each SpToolStripMenuItem
 * recurses through its drop-down, so the whole menu tree is translated from one call. Clicking an
 * item that has a command hands it to Commands.RunCommand.
 */
using System;
using System.Windows.Forms;
using Help.Classes;

namespace Help.SpControls
{
    public class SpMenuStrip : MenuStrip
    {
        public void PrepareMe()
        {
            foreach (ToolStripItem Tl in this.Items)
            {
                // Items of other ToolStrip types are left as they are, and their drop-downs are
                // not visited.
                if (Tl is SpToolStripMenuItem)
                    ((SpToolStripMenuItem)Tl).PrepareMe();
            }
        }
    }

    public class SpToolStripMenuItem : ToolStripMenuItem
    {
        string wrd = "";
        /// <summary>
        /// Zero means no command, and then no Click handler is attached.
        /// </summary>
        int CommandID = 0;
        string Param1 = "";
        
        public string Word
        {
            get { return wrd; }
            set
            {
                // Word is the term ID; PrepareMe later replaces this raw text with its
                // translation.
                wrd = value;
                this.Text = wrd;
            }
        }

        public int MyCommand
        {
            get { return CommandID; }
            set { CommandID = value; }
        }

        public string MyCommand_Para1
        {
            get { return Param1; }
            set { Param1 = value; }
        }

        public void PrepareMe()
        {
            this.Text = Translator.Term(wrd);
            this.RightToLeft = MyProperties.RightToLeft;

            // The Click handler is detached before it is attached, so repeated calls keep a
            // single handler and one click runs the command once.
            if (CommandID > 0)
            {
                this.Click -= new EventHandler(SpToolStripMenuItem_Click);
                this.Click += new EventHandler(SpToolStripMenuItem_Click);
            }

            foreach (ToolStripItem Tl in this.DropDown.Items)
            {
                if (Tl is SpToolStripMenuItem)
                    ((SpToolStripMenuItem)Tl).PrepareMe();
            }
        }

        private void SpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Commands.RunCommand(CommandID, Param1);
        }
    }
}
