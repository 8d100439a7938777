/*
 * Extends the bordered control to draw an image on one side and, beside it, a centered title with
 * a stack of item lines. On each RePrinted it first draws the image, then measures and draws Text
 * and each non-empty item from top to bottom. A running height places each line below the last.
 * Right-to-left layout moves the image to the right edge and the text area to the left.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.SpControls
{
    public class TestListTexts : EmptyTuchButton
    {
        Image image;
        public Image Image
        {
            get { return image; }
            set { image = value; Invalidate(); }
        }

        Size imageSize;
        public Size ImageSize
        {
            get { return imageSize; }
            set { imageSize = value; Invalidate(); }
        }

        /// <summary>
        /// Running y position of the next line, rebuilt on every paint.
        /// </summary>
        int TextsHeight; 

        internal List<String> items;

        StringFormat StrF;

        internal void SetTextAndItems(string M, List<String> txt)
        {
            items = txt;
            Text = M;

        }
        void txt_Paint(Graphics G)
        {
            // Starts 5 pixels down, and each drawn string adds its measured height plus 2, e.g. a
            // 20-pixel title puts the first item at 27.
            TextsHeight = 5;
            TextsHeight +=  TestDrawingHeight(Text, G) +2;

            
                // An empty string in the list is skipped and takes no space.
                foreach (string s in items)
                {
                    if (s.Length > 0)
                        TextsHeight += TestDrawingHeight(s, G) + 2;
                }


        }

        int TestDrawingHeight(string s, Graphics G)
        {
            // The text area starts after the image plus 10 pixels (34 with the default 24-pixel
            // image), or at 5 in right-to-left.
            RectangleF r = GetItemBounds(TextsHeight);
            // Measuring with the area width makes wrapped text report its full multi-line height.
            SizeF E = G.MeasureString(s, Font, (int)r.Width - 1);
            // Limiting the rectangle to the measured height makes the centered format center
            // within this line's band instead of the whole control.
            r.Height = E.Height;
            G.DrawString(s, Font,
                Brushes.Black, r, StrF);
            return (int)E.Height;
        }

        internal RectangleF GetItemBounds(int Y)
        {
            int P = imageSize.Width + 10;
            RectangleF R;
            if (IsRightToLeft)
                R = new Rectangle(5, Y, Width - (P + 1),
                Height - 1);
            else
                R = new Rectangle(P, Y, Width - (P + 1),
                 Height - 1);

            return R;
        }

        public bool IsRightToLeft
        {
            get
            {
                return RightToLeft == RightToLeft.Yes;
            }
        }

        public TestListTexts()
        {
            imageSize = new Size(24, 24);
            TextsHeight = 2;
            StrF = new StringFormat();
            StrF.Alignment = StringAlignment.Center;
            StrF.LineAlignment = StringAlignment.Center;
            image = Properties.Resources.SearchS;
            Font = new Font(DefaultFont.FontFamily, 10f, FontStyle.Bold);
            // Hooking RePrinted makes the base class's paint path draw image and texts after the
            // border.
            RePrinted += new SpPaintEventHandler(P);
            items = new List<string>();
        }

        private void P(Graphics G)
        {
            Print(G);
            txt_Paint(G);
        }

        void Print(Graphics G)
        {
            // In right-to-left the image sits 5 pixels from the right edge, otherwise 5 pixels
            // from the left.
            if (IsRightToLeft)
                G.DrawImage(image,
                new Rectangle(Width - (imageSize.Width + 5), 5, imageSize.Width, imageSize.Height));
            else
                G.DrawImage(image,
                new Rectangle(5, 5, imageSize.Width, imageSize.Height));
        }
        
    }
}
