/*
 * A FlowLayoutPanel that builds buttons on request, stacks them in its flow order and scrolls when
 * they overflow.
 */
using System.Drawing;
using System.Windows.Forms;
using Elegant.Ui;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public class XtrButtonsList : FlowLayoutPanel
    {
        public XtrButtonsList()
        {
            BackColor = Color.Transparent;
            AutoScroll = true;
        }

        /// <summary>
        /// An empty or transparent FrClr yields an Elegant.Ui.Button. Any other colour yields a
        /// standard WinForms Button drawn in that colour. Either way it is sized Wdth×Hgt, appended
        /// to the panel and returned to the caller.
        /// </summary>
        public Control AddButton(string BName, string BText, int Wdth, int Hgt, Color FrClr)
        {
            Control B;
            if (FrClr == Color.Empty || FrClr == Color.Transparent)
                B = new Elegant.Ui.Button();
            else
            {
                B = new System.Windows.Forms.Button();
                B.ForeColor = FrClr;
            }
            B.Size = new Size(Wdth, Hgt);
            Controls.Add(B);
            return B;
        }

        public void Clear()
        {
            Controls.Clear();
        }
    }


}
