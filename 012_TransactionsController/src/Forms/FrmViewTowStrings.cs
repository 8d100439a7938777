using System.Drawing;
using System.Windows.Forms;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    /// <summary>
    /// Shows one entry of a service's log: its time as the title, its script and its message.
    /// </summary>
    public class FrmViewTowStrings : FrmCloseForm
    {
        private SbSplitContainer Sp;
        private TextBox Tx1;
        private TextBox Tx2;

        public FrmViewTowStrings()
        {
            Sp = new SbSplitContainer();
            Tx1 = new TextBox();
            Tx2 = new TextBox();
            SuspendLayout();
            foreach (TextBox T in new TextBox[] { Tx1, Tx2 })
            {
                T.Multiline = true;
                T.ReadOnly = true;
                T.ScrollBars = ScrollBars.Both;
                T.Dock = DockStyle.Fill;
            }
            Sp.Orientation = Orientation.Horizontal;
            Sp.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            Sp.Location = new Point(5, 5);
            Sp.Size = new Size(474, 320);
            Sp.Panel1.Controls.Add(Tx1);
            Sp.Panel2.Controls.Add(Tx2);
            ClientSize = new Size(484, 362);
            BtCancel.Location = new Point(394, 331);
            Controls.Add(Sp);
            Name = "FrmViewTowStrings";
            ResumeLayout(false);
        }

        public void ShowMe(string Title, string Value1, string Value2)
        {
            Word = Title;
            Tx1.Text = Value1;
            Tx2.Text = Value2;
            ShowMe(true);
        }
    }
}
