/*
 * Serializable PaperSize that is built from a name, width and height.
 */
using System;
using System.Drawing.Printing;

namespace Dalratra.Controls.Report.DesignCard
{
    [Serializable()]
    public class ObdavoPaperSize: PaperSize
    {
         PaperKind kind;

        public ObdavoPaperSize()
        {
        }
        public ObdavoPaperSize(string PName, int Wdth, int Hgt)
        {
            this.PaperName = PName;
            this.Width = Wdth;
            this.Height = Hgt;
        }

        /// <summary>
        /// Hides the base PaperSize.Kind, which has no setter, so a kind can be assigned. Code that
        /// reads Kind through a PaperSize reference still gets the base value.
        /// </summary>
        public PaperKind Kind
        {
            get { return kind; }
            set { kind = value; }
        }
    }

}
