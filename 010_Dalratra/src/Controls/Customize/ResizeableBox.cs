/*
 * Draws a border with eight square handles around one hosted control and lets the user drag the
 * box to move or resize it. The box keeps the hosted control 5 px inside each edge. Catch puts the
 * box around a control in the same parent, and Throw lets it go. Hovering picks a direction code
 * from 1 to 9 (or SetResize sets one), a mouse press copies it into _index and records the start
 * values, and each move applies that code. The Resize and LocationChanged handlers then pass the
 * new bounds on to ActiveControl.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace Dalratra.Controls.Customize
{
    public class ResizeableBox:TranspCtrl
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool ShowBox { get; set; }

        /// <summary>
        /// Current drag mode: 0 means no button is held and moves only update the cursor; 1 to 4
        /// are corners (up-left, up-right, down-left, down-right), 5 and 6 are top and bottom, 7
        /// and 8 are left and right, and 9 moves the whole box.
        /// </summary>
        int _index = 0;
        int BorderThickness = 2;
        Brush BorderBrush = new SolidBrush(Color.Black);
        Brush BackBrush = new SolidBrush(Color.Transparent);
        Brush BackBrush2 = new SolidBrush(Color.Transparent);
        Pen BorderPen = new Pen(Color.Black, 2f);
        Pen BorderPen2 = new Pen(Color.Black, 2f);
        Graphics g1;
        /// <summary>
        /// Set while a move is being handled, so a move event raised by the box's own bounds
        /// changes is ignored until the current one finishes.
        /// </summary>
        bool ison = false;
        // Read before a move is handled; nothing in the tree sets it, so moves are never dropped for it.
        bool EndDrag = false;
        public bool AutoSetIsRight = true;
        bool _RightToLeft = false;
        Size InitSize = Size.Empty;
        Point InitMouseClick = new Point(0, 0);
        Point AnchorUpperLeft = new Point(0, 0);
        Point AnchorBottomRight = new Point(0, 0);
        /// <summary>
        /// Mode picked by hovering or by SetResize; it only takes effect when SetMouseDown copies
        /// it into _index.
        /// </summary>
        int Direct=0;
        public Control ActiveControl;
        public bool AutoRemoveOnLostFocus = false;
        bool _ReChildDockStyle = true;

        public ResizeableBox()
        {
            this.Size = new Size(10, 10);
            this.Resize += new EventHandler(ResizeableBox_Resize);
            this.LocationChanged += new EventHandler(ResizeableBox_LocationChanged);
            g1 = this.CreateGraphics();
        }

        void ResizeableBox_LocationChanged(object sender, EventArgs e)
        {
            SetActiveControlLocation();
        }

        protected override void OnRightToLeftChanged(EventArgs e)
        {
            // Takes the parent's setting directly, without the form check that
            // SetDockControlLocation makes.
            if (this.Parent != null)
                _RightToLeft = this.Parent.RightToLeft == RightToLeft.Yes;
            base.OnRightToLeftChanged(e);
        }

        public int BorderWidth
        {
            get { return BorderThickness; }
            set
            {
                BorderThickness = value;
                // Both pens are rebuilt so the outline and the handles stay the same thickness.
                BorderPen = new Pen(BorderBrush, (float)BorderThickness);
                BorderPen2 = new Pen(BorderBrush, (float)BorderThickness);
                Invalidate();
            }
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            DrawImage(e.Graphics);
        }
        private void ResizeableBox_Resize(object sender, EventArgs e)
        {
            DrawImage(this.CreateGraphics());
            SetResizeControlLocation();
        }

        public Color BorderColor
        {
            // The cast holds because the setter and the field initializer only ever store a
            // SolidBrush.
            get { return ((SolidBrush)BorderBrush).Color; }
            set
            {
                BorderBrush = new SolidBrush(value); BorderPen.Color = value; BorderPen2.Color = value; Invalidate();
            }
        }
        public DashStyle BorderStyle
        {
            get { return BorderPen.DashStyle; }
            set
            {
                BorderPen.DashStyle = value; Invalidate();
            }
        }
        private Rectangle ClientArea()
        {
            // With thickness 2 and a 100x50 box this gives (3,3,96,46), the area inside the
            // handles.
            return new Rectangle(BorderThickness + 1, BorderThickness + 1,
                this.Width - BorderThickness * 2, this.Height - BorderThickness * 2);
        }
        private void DrawImage(Graphics g)
        {
            g.FillRectangle(BackBrush2, ClientArea());
            // For 100x50 and thickness 2 the outline is (3,3,94,44). Each handle is a 4x4 square,
            // so the right-hand ones start at x = 100 - 5 = 95 and the middle-top one at x = 100 -
            // (50 + 3) = 47.
            g.DrawRectangle(BorderPen, BorderThickness + 1, BorderThickness + 1,
                this.Width - (BorderThickness * 2 + 2), this.Height - (BorderThickness * 2 + 2));
            DrawPoint(g, 1, 1);
            DrawPoint(g, 1, this.Height - (BorderThickness * 2 + 1));
            DrawPoint(g, 1, this.Height - (this.Height / 2 + BorderThickness + 1));
            DrawPoint(g, this.Width - (this.Width / 2 + BorderThickness + 1), 1);
            DrawPoint(g, this.Width - (BorderThickness * 2 + 1), 1);
            DrawPoint(g, this.Width - (BorderThickness * 2 + 1),
                this.Height - (BorderThickness * 2 + 1));
            DrawPoint(g, this.Width - (BorderThickness * 2 + 1),
                this.Height - (this.Height / 2 + BorderThickness + 1));
            DrawPoint(g, this.Width - (this.Width / 2 + BorderThickness + 1),
                this.Height - (BorderThickness * 2 + 1));
        }
        private void DrawPoint(Graphics g, int x, int y)
        {
            g.DrawRectangle(BorderPen2, x, y, BorderThickness * 2, BorderThickness * 2);
        }
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (EndDrag == true || ison) return;
            ison = true;
            switch (_index)
            {
                case 0:
                    // With no button held, a move only updates the cursor and Direct for the next
                    // press.
                    SetCursor(e.Location);
                    break;
                case 1:
                    ShiftUp(e.Y);
                    ShiftLeft(e.X);
                    break;
                case 2:
                    ShiftUp(e.Y);
                    ShiftRight(e.X);
                    break;
                case 3:
                    ShiftDown(e.Y);
                    ShiftLeft(e.X);
                    break;
                case 4:
                    ShiftDown(e.Y);
                    ShiftRight(e.X);
                    break;
                case 5:
                    ShiftUp(e.Y);
                    break;
                case 6:
                    ShiftDown(e.Y);
                    break;
                case 7:
                    ShiftLeft(e.X);
                    break;
                case 8:
                    ShiftRight(e.X);
                    break;
                case 9:
                    // Moving uses screen coordinates, because the client position shifts as the
                    // box itself moves.
                    OnMouseMoving(Control.MousePosition);
                    break;
            }
            ison = false;
        }
        private void ShiftLeft(int x)
        {
            // In right-to-left mode the screen delta is reversed, and Left and Width change by the
            // same amount from their start values.
            if (_RightToLeft)
            {
                this.Left = AnchorUpperLeft.X + (AnchorBottomRight.X - Control.MousePosition.X);
                this.Width = InitSize.Width - (AnchorBottomRight.X - Control.MousePosition.X);
            }
            else
            {
                // Width uses the screen delta since the press, so it stays correct while Left
                // moves. Left is adjusted by the client offset of the pointer from the point first
                // clicked.
                this.Width = InitSize.Width - (Control.MousePosition.X - AnchorBottomRight.X);
                this.Left = this.Left + (x - InitMouseClick.X);
            }
        }
        private void ShiftRight(int x)
        {
            if (_RightToLeft)
                this.Width = InitSize.Width - (Control.MousePosition.X - AnchorBottomRight.X);
            else
                this.Width = InitSize.Width - (AnchorBottomRight.X - Control.MousePosition.X);
        }
        private void ShiftUp(int y)
        {
            // The change is applied to the current Top and Height on every move, and the bottom
            // edge stays put. With the click at y = 3 and the pointer now at y = -7, Top drops by
            // 10 and Height grows by 10.
            this.Top = this.Top + (y - InitMouseClick.Y);
            this.Height = this.Height + (InitMouseClick.Y - y);
        }
        private void ShiftDown(int y)
        {
            // The top does not move, so the client y can be compared with the click: 50 high,
            // clicked at y = 48, pointer at 58 gives 60.
            this.Height = InitSize.Height - (InitMouseClick.Y - y);
        }
        private void OnMouseMoving(System.Drawing.Point d)
        {
            if (_RightToLeft)
                this.Location = new Point(AnchorUpperLeft.X + (AnchorBottomRight.X - d.X), AnchorUpperLeft.Y + (d.Y - AnchorBottomRight.Y));
            else
                this.Location = new Point(AnchorUpperLeft.X + (d.X - AnchorBottomRight.X), AnchorUpperLeft.Y + (d.Y - AnchorBottomRight.Y));
        }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            SetDockControlLocation();
        }
        private void SetDockControlLocation()
        {
            // Right-to-left mode is only honoured when the box sits directly on its form, matched
            // by Name. Any other parent forces left-to-right.
            if (AutoSetIsRight && this.Parent != null)
            {
                Form form = this.FindForm();
                if (form != null && this.Parent.Name == form.Name)
                    _RightToLeft = this.Parent.RightToLeft == RightToLeft.Yes;
                else
                    _RightToLeft = false;
            }
        }
        /// <summary>
        /// Lets a caller choose the drag mode without hovering. It also sets _index, so the next
        /// move drags at once using the start values SetMouseDown last recorded.
        /// </summary>
        public void SetResize(Align XPoint, Align YPoint)
        {
            SetDockControlLocation();
            if (XPoint == Align.Near && YPoint == Align.Near)
            {
                this.Cursor = Cursors.SizeNWSE;
                // In right-to-left mode the left and right codes swap, so the handle drags the
                // mirrored edge.
                Direct = _RightToLeft ? 2 : 1;
            }
            else if (XPoint == Align.Middle && YPoint == Align.Near)
            {
                this.Cursor = Cursors.SizeNS;
                Direct = 5;
            }
            else if (XPoint == Align.Far && YPoint == Align.Near)
            {
                this.Cursor = Cursors.SizeNESW;
                Direct = _RightToLeft ? 1 : 2;
            }
            else if (XPoint == Align.Near && YPoint == Align.Middle)
            {
                this.Cursor = Cursors.SizeWE;
                Direct = _RightToLeft ? 8 : 7;
            }
            else if (XPoint == Align.Middle && YPoint == Align.Middle)
            {
                this.Cursor = Cursors.SizeAll;
                Direct = 9;
            }
            else if (XPoint == Align.Far && YPoint == Align.Middle)
            {
                this.Cursor = Cursors.SizeWE;
                Direct = _RightToLeft ? 7 : 8;
            }
            else if (XPoint == Align.Near && YPoint == Align.Far)
            {
                this.Cursor = Cursors.SizeNESW;
                Direct = _RightToLeft ? 4 : 3;
            }
            else if (XPoint == Align.Middle && YPoint == Align.Far)
            {
                this.Cursor = Cursors.SizeNS;
                Direct = 6;
            }
            else if (XPoint == Align.Far && YPoint == Align.Far)
            {
                this.Cursor = Cursors.SizeNWSE;
                Direct = _RightToLeft ? 3 : 4;
            }
            _index = Direct;
        }
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Returning to 0 makes later moves only update the cursor again.
            _index = 0;
            Refresh();
        }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            SetMouseDown(e);
        }

        /// <summary>
        /// Public so a press on another control can start a drag here. BringToFront keeps the box
        /// above its siblings, including the hosted control. AnchorBottomRight holds the screen
        /// pointer position at the press, and AnchorUpperLeft holds the box location.
        /// </summary>
        public void SetMouseDown(MouseEventArgs e)
        {
            _index = Direct;
            this.BringToFront();
            InitSize = this.Size;
            InitMouseClick = new Point(e.X, e.Y);
            AnchorBottomRight = Control.MousePosition;
            AnchorUpperLeft = this.Location;
        }
        private void SetCursor(System.Drawing.Point d)
        {
            // Corners are 11 px zones and are checked first, so they win over the middle handles.
            // The middle zones are within 5 px of the centre; for a width of 100 the top one needs
            // 45 < x < 55. Anything else means move.
            if (d.X < 11 & d.Y < 11)
            {
                this.Cursor = Cursors.SizeNWSE;
                Direct = _RightToLeft ? 2 : 1;
            }
            else if (d.X > this.Width - 11 & d.Y < 11)
            {
                this.Cursor = Cursors.SizeNESW;
                Direct = _RightToLeft ? 1 : 2;
            }
            else if (d.X < 11 & d.Y > this.Height - 11)
            {
                this.Cursor = Cursors.SizeNESW;
                Direct = _RightToLeft ? 4 : 3;
            }
            else if (d.X > this.Width - 11 & d.Y > this.Height - 11)
            {
                this.Cursor = Cursors.SizeNWSE;
                Direct = _RightToLeft ? 3 : 4;
            }
            else if (d.X > (this.Width / 2) - 5 & d.X < (this.Width / 2) + 5
                   & d.Y < 11)
            {
                this.Cursor = Cursors.SizeNS;
                Direct = 5;
            }
            else if (d.X > (this.Width / 2) - 5 & d.X < (this.Width / 2) + 5
                & d.Y > this.Height - 11)
            {
                this.Cursor = Cursors.SizeNS;
                Direct = 6;
            }
            else if (d.X < 11 & d.Y > ((this.Height / 2) - 5)
                 & d.Y < (this.Height / 2) + 5)
            {
                this.Cursor = Cursors.SizeWE;
                Direct = _RightToLeft ? 8 : 7;
            }
            else if (d.X > this.Width - 11 & d.Y > ((this.Height / 2) - 5)
                   & d.Y < (this.Height / 2) + 5)
            {
                this.Cursor = Cursors.SizeWE;
                Direct = _RightToLeft ? 7 : 8;
            }
            else
            {
                this.Cursor = Cursors.SizeAll;
                Direct = 9;
            }
        }
        /// <summary>
        /// ForCr must already have a parent. ActiveControl is cleared while the bounds are set, so
        /// the Resize and LocationChanged handlers do not move or resize the old target. A control
        /// at (40,30) sized 100x20 gives a box at (35,25) sized 110x30.
        /// </summary>
        public void Catch(Control ForCr)
        {
            this.Visible = false;
            ActiveControl = null;
            this.Location = new Point(ForCr.Location.X - 5, ForCr.Location.Y - 5);
            this.Size = new Size(ForCr.Width + 10, ForCr.Height + 10);
            ForCr.Parent.Controls.Add(this);
            ActiveControl = ForCr;
            this.Visible = true;
            SetDockControlLocation();
            Refresh();
        }

        public void Throw()
        {
            ActiveControl = null;
            // Removal needs a non-null parent; otherwise the box is only hidden and can be reused
            // by Catch.
            if (AutoRemoveOnLostFocus)
                this.Parent.Controls.Remove(this);
            else
                this.Visible = false;
        }
        private void SetResizeControlLocation()
        {
            if (ActiveControl == null) return;
            // The target gets the box size minus 10. The box then takes the target's size plus 10,
            // so it snaps to any size the target refused. This stops once the two sizes agree.
            ActiveControl.Size = new Size(this.Width - 10, this.Height - 10);
            ActiveControl.Invalidate();
            this.Size = new Size(ActiveControl.Width + 10, ActiveControl.Height + 10);
        }
        private void SetActiveControlLocation()
        {
            if (ActiveControl == null) return;
            // The 5 px offset matches the margin Catch leaves around the target.
            ActiveControl.Location = new Point(this.Location.X + 5, this.Location.Y + 5);
            if (_ReChildDockStyle)
            {
                ActiveControl.Invalidate();
                // The parent is repainted too, because the transparent box would otherwise leave
                // its old border on screen.
                this.Parent.Invalidate();
                this.Invalidate();
            }
        }
    }
}
