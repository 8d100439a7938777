// EnterRelatedForm members its forms use and the class lacks: the widths of the box's two parts side by side, which
// FrmDepositOfFeeCollection changes ("the 25 pixels moved from the first part to the second").
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterRelatedForm
    {
        /// <summary>
        /// The first part runs from the box's left edge to where the second part starts (the whole box when the second part
        /// is empty). Setting it moves the second part's controls by the difference.
        /// </summary>
        public int FirstPartWidth
        {
            get
            {
                int Start = this.Width;
                foreach (Control Cr in SecondPart())
                    if (Cr.Left < Start) Start = Cr.Left;
                return Start;
            }
            set
            {
                int Dif = value - FirstPartWidth;
                foreach (Control Cr in SecondPart())
                    Cr.Left += Dif;
            }
        }

        /// <summary>
        /// The second part runs from its first control to its last control's right edge. Setting it widens (or narrows) the
        /// second part's controls by the difference.
        /// </summary>
        public int SecondPartWidth
        {
            get
            {
                int End = FirstPartWidth;
                foreach (Control Cr in SecondPart())
                    if (Cr.Right > End) End = Cr.Right;
                return End - FirstPartWidth;
            }
            set
            {
                int Dif = value - SecondPartWidth;
                foreach (Control Cr in SecondPart())
                    Cr.Width += Dif;
            }
        }

        /// <summary>The controls standing in the box's right half (their middle past the box's middle).</summary>
        private List<Control> SecondPart()
        {
            List<Control> Part = new List<Control>();
            foreach (Control Cr in this.Controls)
                if (Cr.Left + Cr.Width / 2 > this.Width / 2)
                    Part.Add(Cr);
            return Part;
        }
    }
}
