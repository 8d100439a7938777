/*
 * Lets a user place, draw and select child controls on a host control at run time by handling the
 * host's mouse events. HoldThisCr and DrawThis each arm a mode that the next press on the host
 * acts on. A held control is dropped centred on the click. Draw mode stretches a dotted selection
 * box from press to release, then fits the pending control inside it. The mode flags, the pending
 * controls and the box list are shared by all handlers, so a mode must be armed before the press
 * that uses it. Selection changes are reported through AfterSelect.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Dalratra.Classes;

namespace Dalratra.Controls.Customize
{
    public delegate void ControlEventHandler(System.Collections.Generic.List<System.Windows.Forms.Control> Controls);
    public class ResizeBoxTools
    {
        /// <summary>
        /// Holds at most one box, because AddBox is called only when the list is empty; LstRB[0] is
        /// the box in use.
        /// </summary>
        private List<ResizeableBox> LstRB;
        private Control ForCr;
        private Cursor Oldcurs;
        private bool DragFlag;
        private Control HoldCr;
        private bool DrawFlag;
        private Control DrawCr;
        /// <summary>
        /// The box being stretched in draw mode; it is set on the press and read on move and
        /// release.
        /// </summary>
        private ResizeableBox tmpRB;
        /// <summary>
        /// Anchor corner of the drawn rectangle, taken from the press that starts drawing.
        /// </summary>
        private Point _Point1;
        public void DrawThis(Control Cr)
        {
            DrawCr = Cr;
            if (DrawCr != null)
            {
                // Clearing first removes any shown box and reports an empty selection before
                // drawing starts.
                ClearSelections();
                DrawFlag = true;
                ForCr.Cursor = System.Windows.Forms.Cursors.Cross;
            }
        }
        public void HoldThisCr(Control Cr)
        {
            HoldCr = Cr;
            if (HoldCr != null)
            {
                DragFlag = true;
                ForCr.Cursor = ControlsLibraries.DragCursor;
            }
        }
        public ResizeBoxTools(Control ForCr)
        {
            DragFlag = false;
            DrawFlag = false;
            DrawCr = null;
            _Point1 = new Point(0, 0);
            this.ForCr = ForCr;
            this.ForCr.MouseDown += new MouseEventHandler(ForCr_MouseDown);
            this.ForCr.MouseMove += new MouseEventHandler(ForCr_MouseMove);
            this.ForCr.MouseUp += new MouseEventHandler(ForCr_MouseUp);
            // Empty handlers give both events a subscriber from the start, and DoEvent and the
            // mouse-up handler raise them with no null check.
            DrawComplated += new EventHandler(ResizeBoxTools_DrawComplatedInvoke);
            AfterSelect += new ControlEventHandler(ResizeBoxTools_AfterSelectInvoke);
            LstRB = new List<ResizeableBox>();
        }
        void ResizeBoxTools_AfterSelectInvoke(List<Control> c)
        {

        }
        void ResizeBoxTools_DrawComplatedInvoke(object c, EventArgs e)
        {
        }
        public event ControlEventHandler AfterSelect;
        public event EventHandler DrawComplated;

        void ForCr_MouseUp(object c, MouseEventArgs e)
        {
            if (DrawFlag && tmpRB != null && DrawCr != null)
            {
                // The control is inset 5 px on each side of the box: a box at (20,40) sized 29x29
                // gives a control at (25,45) sized 19x19.
                DrawCr.Size = new Size(tmpRB.Size.Width - 10, tmpRB.Size.Height - 10);
                DrawCr.Location = new Point(tmpRB.Location.X + 5, tmpRB.Location.Y + 5);
                AddThisControl(DrawCr, false);
                DrawFlag = false;
                // The box catches the new control only when Functions.NoText accepts its Text.
                if (Functions.NoText(DrawCr.Text)) tmpRB.Catch(DrawCr);
                ForCr.Cursor = System.Windows.Forms.Cursors.Default;
                // The drawn control is passed as the sender, with null event arguments.
                DrawComplated(DrawCr, null);
                DrawCr = null;
            }
        }

        void ForCr_MouseMove(object c, MouseEventArgs e)
        {
            if (DrawFlag && tmpRB != null)
            {
                // IgZ turns the anchor and the pointer into a rectangle, whichever way the pointer
                // moved.
                Rectangle rt = IgZ(_Point1, e.Location);
                tmpRB.Location = rt.Location;
                tmpRB.Size = rt.Size;
            }
        }
        private void ForCr_MouseDown(object c, MouseEventArgs e)
        {
            if (DragFlag)
            {
                DragFlag = false;
                ForCr.Cursor = System.Windows.Forms.Cursors.Default;

                // Centres the held control on the click: a 100x40 control clicked at (200,150)
                // lands at (150,130).
                HoldCr.Location = new Point(e.X - HoldCr.Width / 2, e.Y - HoldCr.Height / 2);
                AddThisControl(HoldCr, true);
                HoldCr = null;
            }
            else if (DrawFlag)
            {
                tmpRB = GetRB();
                _Point1 = e.Location;
                // The box starts as a 10x10 square centred on the press until the pointer moves.
                tmpRB.Location = new Point(e.X - 5, e.Y-5);
                tmpRB.Size = new Size(10, 10);
                ForCr.Controls.Add(tmpRB);
                tmpRB.ShowBox = true;
            }
            else
            {
                // A press on the host when no mode is armed drops the current selection.
                ClearSelections();
            }
        }
        public void DeleteSelectedControls()
        {
            tmpRB = null;
            LstRB.Clear();
            // For each box on the host, its caught control is removed from that control's parent,
            // and then the box is taken off the host; AfterSelect is not raised here.
            foreach (Control Cr in ForCr.Controls)
            {
                if (Cr is ResizeableBox)
                {
                    DeleteThisRB((ResizeableBox)Cr);
                    ForCr.Controls.Remove(Cr);
                }
            }
        }
        void DeleteThisRB(ResizeableBox c)
        {
            if (c.ActiveControl != null)
            {
                c.ActiveControl.Parent.Controls.Remove(c.ActiveControl);
            }
        }
        public void ClearSelections()
        {
            tmpRB = null;
            LstRB.Clear();
            foreach (Control Cr in ForCr.Controls)
            {
                if (Cr is ResizeableBox) ForCr.Controls.Remove(Cr);
            }
            // LstRB was just cleared, so listeners receive an empty list.
            DoEvent();
        }
        private Rectangle IgZ(Point p, Point c)
        {
            // The smaller coordinates form the corner and each distance less one forms the size: p
            // (50,40) and c (20,70) give (20,40) sized 29x29.
            return new Rectangle(p.X < c.X ? p.X : c.X, p.Y < c.Y ? p.Y : c.Y, (p.X > c.X ? p.X - c.X : c.X - p.X) - 1, (p.Y > c.Y ? p.Y - c.Y : c.Y - p.Y) - 1);
        }

        public void AddThisControl(Control Cr, bool WithCatch)
        {
            // A control with no name gets a GUID string as its name.
            if (Functions.NoText(Cr.Name)) Cr.Name = Guid.NewGuid().ToString();
            ForCr.Controls.Add(Cr);
            // This handler makes a later press on the control select it through CatchControl.
            Cr.MouseDown += new MouseEventHandler(Cr_MouseDown);
            if (WithCatch) CatchControl(Cr);
        }
        void Cr_MouseDown(object c, MouseEventArgs e)
        {
            CatchControl((Control)c);
        }
        public ResizeableBox CatchControl(Control Cr)
        {
            // Every box is released before LstRB[0] catches the control, so the selection holds
            // just this control.
            if (LstRB.Count < 1) AddBox();
            foreach (ResizeableBox rb in LstRB)
            {
                rb.Throw();
            }
            SystemTools.LeftUp();
            SystemTools.RightUp();
            LstRB[0].Catch(Cr);
            SystemTools.LeftDown();
            DoEvent();
            return LstRB[0];
        }
        public List<Control> SelectedControls
        {
            get
            {
                List<Control> tp = new List<Control>();
                foreach (ResizeableBox cRB in LstRB)
                {
                    // Boxes holding nothing are skipped.
                    if (cRB.ActiveControl != null)
                        tp.Add(cRB.ActiveControl);
                }
                return tp;
            }
        }
        private void DoEvent()
        {
            AfterSelect(SelectedControls);
        }
        private ResizeableBox GetRB()
        {
            // Same preparation as in CatchControl, but the box is returned empty so it can be used
            // for drawing.
            if (LstRB.Count < 1) AddBox();
            foreach (ResizeableBox rb in LstRB)
            {
                rb.Throw();
            }
            return LstRB[0];
        }

        private void AddBox()
        {
            ResizeableBox rb = new ResizeableBox();
            rb.BorderStyle = System.Drawing.Drawing2D.DashStyle.Dot;
            rb.BorderColor = csColors.Colors.Color_Blue;
            rb.MouseMove += new MouseEventHandler(rb_MouseMove);
            LstRB.Add(rb);
        }

        void rb_MouseMove(object c, MouseEventArgs e)
        {
            // While drawing, moves over the box itself reach the box rather than the host, and e
            // is relative to the box, so the box grows to the pointer plus 5 px.
            if (DrawFlag && tmpRB != null)
            {
                tmpRB.Size = new Size(e.X + 5, e.Y + 5);
            }
        }
    }
}
