/*
 * A bordered control that other code draws into: every paint draws a dark-gray border and then
 * raises RePrinted on the same Graphics, so subscribers such as subclasses add their own content.
 * Normal painting goes through OnPaint. Mouse down and mouse up also draw at once on a Graphics
 * taken from CreateGraphics. Mouse down clears the surface to light gray to show a press, and
 * mouse up queues a normal repaint. The constructor attaches an empty RePrinted handler so raising
 * the event does not meet a null delegate while that handler stays attached.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Dalratra.Controls.SpControls
{
    public delegate void SpPaintEventHandler(Graphics G);
    public class EmptyTuchButton : Control 
    {
        public event SpPaintEventHandler RePrinted;
        /// <summary>
        /// Lets outside code run the RePrinted subscribers on any Graphics, without the border.
        /// </summary>
        public void AffectReprint(Graphics G)
        {
            RePrinted(G);
        }
        private Pen PenBarSelected;
        private Pen PenBarBorder;
        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Clearing first and then redrawing border and content on light gray gives the pressed
            // look before any Paint message arrives.
            Canvas.Clear(Color.LightGray);
            PaintHandler(Canvas);
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Invalidate only queues a repaint on the normal background, so the direct
            // PaintHandler call redraws content over the gray until that repaint runs.
            Invalidate();
            PaintHandler(Canvas);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            PaintHandler(e.Graphics);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            Invalidate ();
        }

        public EmptyTuchButton()
        {
            this.BackColor = Color.White;
            this.Click += new EventHandler(EmptyTuchButton_Click);
            // Empty subscriber keeps RePrinted non-null, so PaintHandler and AffectReprint can
            // raise it without a null check.
            RePrinted += new SpPaintEventHandler(delegate(Graphics G) { });
        }

        void PaintHandler(Graphics G)
        {
            // Drawing to Width - 1 and Height - 1 keeps the right and bottom border lines inside
            // the client area.
            G.DrawRectangle(BarBorder, 0, 0, Width - 1, Height - 1);
            RePrinted(G);
        }
        Pen BarBordersPen
        {
            get
            {
                if (PenBarSelected == null)
                    PenBarSelected = new Pen(
                        new SolidBrush(ForeColor));
                return PenBarSelected;
            }
        }
        Pen BarBorder
        {
            get
            {
                if (PenBarBorder == null)
                    PenBarBorder = new Pen(Brushes.DarkGray);
                return PenBarBorder;
            }
        }

        /// <summary>
        /// Each read creates a new Graphics for the control's surface.
        /// </summary>
        internal Graphics Canvas
        {
            get
            {
                return this.CreateGraphics();
            }
        }

        void EmptyTuchButton_Click(object sender, EventArgs e)
        {
        }
    }
}
