/*
 * A picture box that takes the program's form style color, stretches its image to fit, and mirrors
 * that image horizontally whenever its right-to-left setting changes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
    public class SpPictureBox : PictureBox
    {
        public SpPictureBox()
            : base()
        {
            this.BackColor = Classes.ProgramProperties.StyleFormColor;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            base.OnRightToLeftChanged(e);
            if (this.Image != null)
            {
                // The image is flipped in place on every change, so two changes in a row restore
                // the original.
                this.Image.RotateFlip(RotateFlipType.RotateNoneFlipX);
            }
        }
    }
}
