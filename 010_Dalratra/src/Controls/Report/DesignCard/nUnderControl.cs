/*
 * Hosts a report design page whose child controls are the placed boxes (labels, images, data
 * fields, grids, shapes), and lets the user select them and move or resize them by mouse and arrow
 * keys. The Add* methods build a box and pass it to AddBox, which names it, gives it the shared
 * context menu and mouse handlers, and registers it with ControlMover for dragging. On the empty
 * page, a left mouse down either starts a resize, when UpdateResizeCursor has armed resizeType
 * near a selected box's handle, or starts a rubber-band selection. Mouse moves then feed
 * ResizeSelected or grow HGRec/VGRec, and the click ends the band by selecting the boxes it meets.
 * SelectedControls is the shared state. Frames are drawn straight onto the page after a Refresh,
 * so every repaint path calls DrawSelectedBoxes again. PrepareMe must run once the page sits on a
 * form, so that the global key hook is removed when that form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using Dalratra.Classes;

using Dalratra.Controls.VSControls;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.Report.DesignCard
{
    /// <summary>
    /// Panel acting as the page: its Controls collection holds the boxes, and SelectedControls
    /// holds the boxes currently selected, or the page itself after SetSelected(0).
    /// </summary>
    public class nUnderControl : Panel
    {
        public bool PrintAllItems;
        public bool AutoSetMargins;
        public bool PrintOnlyUnPrinted;
        public Form MyForm;
        public FormRelatedObject MyObjects;
        public int ReportLang;
        public Margins Margins;
        /// <summary>
        /// Current selection, refilled by EndSelection, SetSelected, Box_MouseUp and Box_MouseMove;
        /// SelectedIndex looks only at its first entry, and ControlMover reads it to drag boxes
        /// together.
        /// </summary>
        public List<Control> SelectedControls;
        public ObdavoContexMenuStrip Ctx;
        private ObdavoToolStripItem mnuDelete;
        private ObdavoToolStripItem mnuCut;
        private ObdavoToolStripItem mnuCopy;
        public byte Security;
        /// <summary>
        /// True from a left mouse down on the empty page until the next click; while true, mouse
        /// moves grow the rubber band instead of resizing or updating the cursor.
        /// </summary>
        private bool InSelection;
        public string PrenterName;
        /// <summary>
        /// One-shot repaint timer: each arrow key restarts it and its tick stops it, so a burst of
        /// key presses is repainted once, a second after the last press.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// Rubber-band rectangle, kept normalised between myLocation and the mouse, and tested by
        /// IntersectsSelection when the band ends.
        /// </summary>
        private Rectangle HGRec;
        /// <summary>
        /// Area the band has covered during the current drag, only ever grown and padded by 2 px;
        /// it is filled with the page colour before the band is drawn, which wipes earlier band
        /// outlines.
        /// </summary>
        private Rectangle VGRec;
        /// <summary>
        /// Anchor point of the current band drag, set on mouse down.
        /// </summary>
        private Point myLocation;
        private Pen dashPen;
        private Brush pageBrush;
        /// <summary>
        /// Handle the mouse is hovering over; None means the next left mouse down starts a band
        /// selection rather than a resize.
        /// </summary>
        private IResizeType resizeType;
        /// <summary>
        /// Set and cleared by ControlMover while a box is dragged.
        /// </summary>
        public bool OnStartMove;
        public bool InResize;
        private Pen penSelected;
        private Brush brushSelected;
        public bool AutoHight;
        /// <summary>
        /// Indx is 1-based into Controls, matching SelectedIndex; for example SetSelected(1)
        /// selects Controls[0], while 0 or less selects the page itself.
        /// </summary>
        public void SetSelected(int Indx)
        {
            SelectedControls.Clear();
            if (Indx > 0) SelectedControls.Add(this.Controls[Indx - 1]); else SelectedControls.Add(this);
            ReDraw();
        }
        /// <summary>
        /// Moves every selected box to the smallest Left among them, starting the search from the
        /// page width; boxes at Left 40 and 25 both end at 25, and an empty selection changes
        /// nothing.
        /// </summary>
        private void AlignLeft()
        {
            int c = this.Width;
            foreach (Control c1 in SelectedControls) if (c1.Left < c) c = c1.Left;
            foreach (Control c1 in SelectedControls) c1.Left = c;
        }
        /// <summary>
        /// Finds the rightmost right edge and lines all boxes up on it: A (Left 10, Width 50) and B
        /// (Left 30, Width 20) give an edge of 60, so B.Left becomes 40.
        /// </summary>
        private void AlignRight()
        {
            int c = 0;
            foreach (Control c1 in SelectedControls) if (c1.Left + c1.Width > c) c = c1.Left + c1.Width;
            foreach (Control c1 in SelectedControls) c1.Left = c - c1.Width;
        }
        /// <summary>
        /// Same as AlignLeft on the vertical axis, starting the search from the page height.
        /// </summary>
        private void AlignTop()
        {
            int c = this.Height;
            foreach (Control c1 in SelectedControls) if (c1.Top < c) c = c1.Top;
            foreach (Control c1 in SelectedControls) c1.Top = c;
        }
        /// <summary>
        /// Same as AlignRight on the vertical axis: every box's bottom is set to the lowest bottom
        /// edge.
        /// </summary>
        private void AlignBottom()
        {
            int c = 0;
            foreach (Control c1 in SelectedControls) if (c1.Top + c1.Height > c) c = c1.Top + c1.Height;
            foreach (Control c1 in SelectedControls) c1.Top = c - c1.Height;
        }
        /// <summary>
        /// Refresh wipes the old frames before they are drawn at the new positions; an AlignType
        /// other than the four handled moves nothing but still repaints.
        /// </summary>
        public void AlignSelectedControls(AlignType Tp)
        {
            switch (Tp)
            {
                case AlignType.Bottom:
                    AlignBottom();
                    break;
                case AlignType.Top:
                    AlignTop();
                    break;
                case AlignType.Right:
                    AlignRight();
                    break;
                case AlignType.Left:
                    AlignLeft();
                    break;
            }
            this.Refresh();
            DrawSelectedBoxes();
        }
        /// <summary>
        /// Appends an item to the single context menu that AddBox gives every box, and returns it
        /// so the caller can hook its Click.
        /// </summary>
        public ObdavoToolStripItem AddMenu(string Trm, bool Vsbl)
        {
            ObdavoToolStripItem I = new ObdavoToolStripItem();
            I.Word = Trm;
            I.Visible = Vsbl;
            Ctx.Items.Add(I);
            return I;
        }
        /// <summary>
        /// FindForm must return a form here, so call this only after the page has been placed on
        /// one; each call adds another FormClosing handler.
        /// </summary>
        public void PrepareMe()
        {
            Ctx.PrepareMe();
            this.Select();
            this.FindForm().FormClosing += new FormClosingEventHandler(ParentForm_FormClosing);
        }
        /// <summary>
        /// The key hook added in the constructor belongs to Elegant.Ui.Keyboard rather than to this
        /// control, so it is unsubscribed here when the hosting form closes.
        /// </summary>
        private void ParentForm_FormClosing(object c, FormClosingEventArgs e)
        {
            Elegant.Ui.Keyboard.KeyDownAsync -= new EventHandler<Elegant.Ui.InputSpyKeyEventArgs>(Keyboard_KeyDownAsync);
        }
        /// <summary>
        /// Click handlers are attached after InitializeComponent because that is where the menu
        /// items are created; ControlMover.MainCr is static, so the most recently constructed page
        /// becomes the drag target for every box.
        /// </summary>
        public nUnderControl()
            : base()
        {

            PrintAllItems = false;
            AutoSetMargins = false;
            // Defaults to true only when the running program type is GarlaTro.
            PrintOnlyUnPrinted = Statics.ProgramType==TypeProgram.GarlaTro;
            MyForm = null;
            ReportLang = -1;
            Margins = global::Margins.NewMargins();
            SelectedControls = new List<Control>();
            Security = 1;
            this.InSelection = false;
            PrenterName = "";
            HGRec = new Rectangle();
            VGRec = new Rectangle();
            myLocation = new Point(0, 0);
            dashPen = new Pen(DesignCard.DesignColors.GridColor, 1);
            pageBrush = DesignCard.DesignColors.PageColor;
            resizeType = IResizeType.None;
            // When false, arrow keys, page mouse down and page mouse move are all ignored.
            AllowResize = true;
            OnStartMove = false;
            this.InResize = false;
            penSelected = new Pen(DesignCard.DesignColors.SelectedBoxColor, 3);
            brushSelected = DesignCard.DesignColors.SelectedBoxColor;
            AutoHight = false;
            InitializeComponent();
            dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            base.MouseMove += new MouseEventHandler(nUnderControl_MouseMove);
            base.MouseClick += new MouseEventHandler(nUnderControl_MouseClick);
            base.MouseDown += new MouseEventHandler(nUnderControl_MouseDown);
            ControlMover.MainCr = this;
            // Subscribing this empty handler keeps SelectedItemsChanged non-null, which lets
            // EndSelection and the box handlers invoke it without a null check.
            this.SelectedItemsChanged += new EventHandler(nUnderControl_SelectedItemsChanged);
            mnuDelete.Click += new EventHandler(mnuDelete_Click);
            mnuCut.Click += new EventHandler(mnuCut_Click);
            mnuCopy.Click += new EventHandler(mnuCopy_Click);
            Elegant.Ui.Keyboard.KeyDownAsync += new EventHandler<Elegant.Ui.InputSpyKeyEventArgs>(Keyboard_KeyDownAsync);
            timer = new System.Windows.Forms.Timer();
            timer.Interval = 1000;
            timer.Tick += new EventHandler(Timer_Tick);
        }
        /// <summary>
        /// Stopping first makes the timer fire once per burst; the Refresh erases the old frames
        /// and DrawSelectedBoxes repaints them at the boxes' new places.
        /// </summary>
        private void Timer_Tick(object c, EventArgs e)
        {

            timer.Stop();
            this.Refresh();
            DrawSelectedBoxes();
        }
        /// <summary>
        /// Arrows move every selected box by 1 px, and with Ctrl held they resize it by 1 px; there
        /// is no focus check here. The timer is restarted after any key, arrow or not.
        /// </summary>
        private void Keyboard_KeyDownAsync(object c, Elegant.Ui.InputSpyKeyEventArgs e)
        {
            if (!AllowResize) return;
            switch (e.KeyCode)
            {
                case Keys.Left:
                    if (e.Control) ResizeWidth(-1); else MoveHorizontally(-1);
                    e.Handled = true;
                    break;
                case Keys.Right:
                    if (e.Control) ResizeWidth(1); else MoveHorizontally(1);
                    e.Handled = true;
                    break;
                case Keys.Up:
                    if (e.Control) ResizeHeight(-1); else MoveVertically(-1);
                    e.Handled = true;
                    break;
                case Keys.Down:
                    if (e.Control) ResizeHeight(1); else MoveVertically(1);
                    e.Handled = true;
                    break;
            }
            RestartTimer();
        }
        /// <summary>
        /// Stop followed by Start resets the interval, so the repaint comes 1000 ms after the
        /// latest key.
        /// </summary>
        private void RestartTimer()
        {
            if (timer.Enabled) timer.Stop();
            timer.Start();
        }
        /// <summary>
        /// A negative step applies only to boxes whose Left is above 0, while a positive step
        /// always applies; with step -1, a box at Left 0 stays put as the others keep moving.
        /// </summary>
        private void MoveHorizontally(int c)
        {
            foreach (Control c1 in this.SelectedControls) if (c > 0 || c1.Left > 0) c1.Left = c1.Left + c;
        }
        /// <summary>
        /// Same rule on Top: upward steps stop for boxes already at 0.
        /// </summary>
        private void MoveVertically(int c)
        {
            foreach (Control c1 in this.SelectedControls) if (c > 0 || c1.Top > 0) c1.Top = c1.Top + c;
        }
        /// <summary>
        /// Shrinking stops once a box's Width reaches 0; growing is unlimited.
        /// </summary>
        private void ResizeWidth(int c)
        {
            foreach (Control c1 in this.SelectedControls) if (c > 0 || c1.Width > 0) c1.Width = c1.Width + c;
        }
        /// <summary>
        /// Same rule on Height.
        /// </summary>
        private void ResizeHeight(int c)
        {
            foreach (Control c1 in this.SelectedControls) if (c > 0 || c1.Height > 0) c1.Height = c1.Height + c;
        }
        /// <summary>
        /// Brings each selected box to the front of the page's z-order in list order, so the last
        /// one in SelectedControls ends on top.
        /// </summary>
        private void mnuCopy_Click(object c, EventArgs e)
        {

            foreach (Control c1 in SelectedControls)
            {
                c1.BringToFront();
            }
        }
        /// <summary>
        /// Disposes each selected box in turn.
        /// </summary>
        private void mnuCut_Click(object c, EventArgs e)
        {

            foreach (Control c1 in SelectedControls)
            {
                c1.Dispose();
            }
        }
        private void nUnderControl_SelectedItemsChanged(object c, EventArgs e)
        {

        }
        /// <summary>
        /// Draws with CreateGraphics rather than in OnPaint, so the band lasts only until the next
        /// repaint; filling VGRec first clears the outlines of earlier, larger or differently
        /// placed bands.
        /// </summary>
        private void DrawSelectionRectangle()
        {
            Graphics c = this.CreateGraphics();
            c.FillRectangle(pageBrush, VGRec);
            c.DrawRectangle(dashPen, HGRec);
            c.Dispose();
        }
        /// <summary>
        /// Applies the current mouse position to the edge or corner named by resizeType on every
        /// selected box at once, then repaints the page and frames.
        /// </summary>
        private void ResizeSelected(MouseEventArgs c)
        {
            switch (resizeType)
            {
                // The bottom follows the mouse only while it stays below the top: with Top 50 and
                // mouse Y 120, Height becomes 70.
                case IResizeType.Down:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.Y > cc.Location.Y)
                            cc.Height = c.Y - cc.Location.Y;
                    }
                    break;
                // Moving the top edge down inside the box shrinks it and moves Top; a mouse at or
                // past the bottom skips the box; moving above the top grows it.
                case IResizeType.Top:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.Y > cc.Location.Y)
                        {
                            if ((c.Y >= cc.Location.Y + cc.Height)) continue;
                            cc.Height = cc.Height - (c.Y - cc.Location.Y);
                            cc.Top = c.Y;
                        }
                        else if (c.Y < cc.Location.Y)
                        {
                            cc.Height = (cc.Height) + (cc.Location.Y - c.Y);
                            cc.Top = c.Y;
                        }
                    }
                    break;
                // Both branches put Left at the mouse and adjust Width by the same signed
                // distance: with Left 100 and Width 80, X 110 gives Width 70, and X 90 gives Width
                // 90.
                case IResizeType.Left:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.X > cc.Location.X)
                        {
                            cc.Width = cc.Width + (cc.Location.X - c.X);
                            cc.Left = c.X;
                        }
                        else if (c.X < cc.Location.X)
                        {
                            cc.Width = cc.Width - (c.X - cc.Location.X);
                            cc.Left = c.X;
                        }
                    }
                    break;
                // Both branches amount to Width = X - Left: with Left 100 and Width 80, X 200
                // gives Width 100 and X 150 gives 50.
                case IResizeType.Right:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.X > cc.Location.X + cc.Width)
                        {
                            cc.Width = cc.Width + (c.X - (cc.Location.X + cc.Width));
                        }
                        else if (c.X < cc.Location.X + cc.Width)
                        {
                            cc.Width = cc.Width - (cc.Location.X + cc.Width - c.X);
                        }
                    }
                    break;
                // Vertical part as for Top, except that a mouse at or past the bottom leaves the
                // height alone instead of skipping the box; horizontal part as for Left.
                case IResizeType.TopLeft:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.Y > cc.Location.Y && c.Y < cc.Location.Y + cc.Height)
                        {
                            cc.Height = cc.Height - (c.Y - cc.Location.Y);
                            cc.Top = c.Y;
                        }
                        else if (c.Y < cc.Location.Y)
                        {
                            cc.Height = (cc.Height) + (cc.Location.Y - c.Y);
                            cc.Top = c.Y;
                        }
                        if (c.X > cc.Location.X)
                        {
                            cc.Width = cc.Width + (cc.Location.X - c.X);
                            cc.Left = c.X;
                        }
                        else if (c.X < cc.Location.X)
                        {
                            cc.Width = cc.Width - (c.X - cc.Location.X);
                            cc.Left = c.X;
                        }
                    }
                    break;
                // Horizontal part as for Left, vertical part as for Down.
                case IResizeType.DownLeft:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.X > cc.Location.X)
                        {
                            cc.Width = cc.Width + (cc.Location.X - c.X);
                            cc.Left = c.X;
                        }
                        else if (c.X < cc.Location.X)
                        {
                            cc.Width = cc.Width - (c.X - cc.Location.X);
                            cc.Left = c.X;
                        }
                        if (c.Y > cc.Location.Y)
                            cc.Height = c.Y - cc.Location.Y;
                    }
                    break;
                // Vertical part as for TopLeft, horizontal part as for Right.
                case IResizeType.TopRight:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.Y > cc.Location.Y && c.Y < cc.Location.Y + cc.Height)
                        {
                            cc.Height = cc.Height - (c.Y - cc.Location.Y);
                            cc.Top = c.Y;
                        }
                        else if (c.Y < cc.Location.Y)
                        {
                            cc.Height = (cc.Height) + (cc.Location.Y - c.Y);
                            cc.Top = c.Y;
                        }
                        if (c.X > cc.Location.X + cc.Width)
                        {
                            cc.Width = cc.Width + (c.X - (cc.Location.X + cc.Width));
                        }
                        else if (c.X < cc.Location.X + cc.Width)
                        {
                            cc.Width = cc.Width - (cc.Location.X + cc.Width - c.X);
                        }
                    }
                    break;
                // Horizontal part as for Right, vertical part as for Down.
                case IResizeType.DownRight:
                    foreach (Control cc in this.SelectedControls)
                    {
                        if (c.X > cc.Location.X + cc.Width)
                        {
                            cc.Width = cc.Width + (c.X - (cc.Location.X + cc.Width));
                        }
                        else if (c.X < cc.Location.X + cc.Width)
                        {
                            cc.Width = cc.Width - (cc.Location.X + cc.Width - c.X);
                        }
                        if (c.Y > cc.Location.Y)
                            cc.Height = c.Y - cc.Location.Y;
                    }
                    break;
            }
            this.ReDraw();
        }
        /// <summary>
        /// Order matters: Refresh repaints the page and boxes right away, erasing the old frames,
        /// and the frames are then drawn on top; reversing the two would wipe the frames just
        /// drawn.
        /// </summary>
        public void ReDraw()
        {
            this.Refresh();
            DrawSelectedBoxes();
        }
        /// <summary>
        /// Inclusive on all four edges, unlike Rectangle.Contains, which excludes the right and
        /// bottom; point (10,10) is inside (0,0,10,10) here.
        /// </summary>
        private bool PointInRectangle(Point c, Rectangle e)
        {
            if (c.X >= e.X && c.X <= e.X + e.Width && c.Y >= e.Y && !(c.Y > e.Y + e.Height))
                return true;
            return false;
        }
        /// <summary>
        /// A box counts as selected when one of its four corners lies in the band, or one of the
        /// band's corners lies in the box; a band drawn wholly inside a large box therefore selects
        /// it.
        /// </summary>
        private bool IntersectsSelection(Control c)
        {
            if (PointInRectangle(c.Location, HGRec)) return true;
            else if (PointInRectangle(new Point(c.Left + c.Width, c.Top), HGRec)) return true;
            else if (PointInRectangle(new Point(c.Left, c.Top + c.Height), HGRec)) return true;
            else if (PointInRectangle(new Point(c.Left + c.Width, c.Top + c.Height), HGRec)) return true;
            else
            {
                Rectangle r = new Rectangle(c.Left, c.Top, c.Width, c.Height);
                if (PointInRectangle(HGRec.Location, r)) return true;
                else if (PointInRectangle(new Point(HGRec.X + HGRec.Width, HGRec.Y), r)) return true;
                else if (PointInRectangle(new Point(HGRec.X, HGRec.Y + HGRec.Height), r)) return true;
                else if (PointInRectangle(new Point(HGRec.X + HGRec.Width, HGRec.Y + HGRec.Height), r)) return true;
                else return false;
            }
        }
        /// <summary>
        /// Three modes in order of priority: an active resize, a rubber-band drag, otherwise
        /// hovering, which only updates the cursor and resizeType.
        /// </summary>
        private void nUnderControl_MouseMove(object c, MouseEventArgs e)
        {
            if (!AllowResize) return;
            if (this.InResize)
            {
                ResizeSelected(e);
            }
            else if (InSelection)
            {
                // Normalises the band so that Width and Height stay non-negative whichever way the
                // mouse goes: with anchor (100,100) and mouse (60,130), HGRec becomes X 60, Width
                // 40, Y 100, Height 30.
                if (e.Y < myLocation.Y)
                {
                    HGRec.Y = e.Y;
                    HGRec.Height = myLocation.Y - e.Y;
                }
                else
                {
                    HGRec.Y = myLocation.Y;
                    HGRec.Height = e.Y - HGRec.Y;
                }
                if (e.X < myLocation.X)
                {
                    HGRec.X = e.X;
                    HGRec.Width = myLocation.X - e.X;
                }
                else
                {
                    HGRec.X = myLocation.X;
                    HGRec.Width = e.X - HGRec.X;
                }
                // VGRec only grows: starting at (100,100,0,0), mouse Y 130 gives Height 32; a
                // later Y 90 adds 100+2-90 = 12, giving Height 44 from Y 90.
                if (e.Y < VGRec.Y)
                {
                    VGRec.Height += VGRec.Y + 2 - e.Y;
                    VGRec.Y = e.Y;
                }
                if (e.Y > VGRec.Y + VGRec.Height)
                {
                    VGRec.Height = e.Y - VGRec.Y + 2;
                }
                if (e.X < VGRec.X)
                {
                    VGRec.Width += VGRec.X + 2 - e.X;
                    VGRec.X = e.X;
                }
                if (e.X > VGRec.X + VGRec.Width)
                {
                    VGRec.Width = e.X - VGRec.X + 2;
                }
                DrawSelectionRectangle();
            }
            else
            {
                UpdateResizeCursor(e);
            }
        }
        /// <summary>
        /// Tests each selected box's eight handle zones, which lie around the squares
        /// DrawSelectedBoxes paints, in a fixed order: three corners, the four edge midpoints, then
        /// the bottom-right corner. A box that matches none calls ResitResize and clears what an
        /// earlier box set, so the last box in the list decides the outcome.
        /// </summary>
        private void UpdateResizeCursor(MouseEventArgs c)
        {
            foreach (Control ctrl in this.SelectedControls)
            {
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left - 6, ctrl.Left + 4) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top - 6, ctrl.Top + 4))
                {
                    Cursor = Cursors.SizeNWSE;
                    resizeType = IResizeType.TopLeft;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left - 6, ctrl.Left + 4) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top + ctrl.Height - 4, ctrl.Top + ctrl.Height + 6))
                {
                    Cursor = Cursors.SizeNESW;
                    resizeType = IResizeType.DownLeft;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left + ctrl.Width - 4, ctrl.Left + ctrl.Width + 6) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top - 6, ctrl.Top + 4))
                {
                    Cursor = Cursors.SizeNESW;
                    resizeType = IResizeType.TopRight;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left - 6, ctrl.Left + 4) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top + ctrl.Height / 2 - 5, ctrl.Top + ctrl.Height / 2 + 5))
                {
                    Cursor = Cursors.SizeWE;
                    resizeType = IResizeType.Left;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left + ctrl.Width - 4, ctrl.Left + ctrl.Width + 6) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top + ctrl.Height / 2 - 5, ctrl.Top + ctrl.Height / 2 + 5))
                {
                    Cursor = Cursors.SizeWE;
                    resizeType = IResizeType.Right;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left + ctrl.Width / 2 - 5, ctrl.Left + ctrl.Width / 2 + 5) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top - 6, ctrl.Top + 4))
                {
                    Cursor = Cursors.SizeNS;
                    resizeType = IResizeType.Top;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left + ctrl.Width / 2 - 5, ctrl.Left + ctrl.Width / 2 + 5) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top + ctrl.Height - 4, ctrl.Top + ctrl.Height + 6))
                {
                    Cursor = Cursors.SizeNS;
                    resizeType = IResizeType.Down;
                    continue;
                }
                if (Dalratra.Classes.Functions.Between(c.X, ctrl.Left + ctrl.Width - 4, ctrl.Left + ctrl.Width + 6) &&
                    Dalratra.Classes.Functions.Between(c.Y, ctrl.Top + ctrl.Height - 4, ctrl.Top + ctrl.Height + 6))
                {
                    Cursor = Cursors.SizeNWSE;
                    resizeType = IResizeType.DownRight;
                    continue;
                }
                ResitResize();
            }
        }
        /// <summary>
        /// MouseClick arrives after the button is released, so a band drag ends on release.
        /// </summary>
        private void nUnderControl_MouseClick(object c, MouseEventArgs e)
        {
            EndSelection();
        }
        /// <summary>
        /// Only a band in progress replaces the selection; a click after a resize keeps the current
        /// selection but ends the resize. Either way the page is repainted, listeners get the
        /// selection list as sender, and the frames are redrawn.
        /// </summary>
        private void EndSelection()
        {
            if (InSelection)
            {
                InSelection = !InSelection;
                SelectedControls.Clear();
                foreach (Control c in this.Controls)
                {
                    if (IntersectsSelection(c)) SelectedControls.Add(c);
                }
            }
            ResitResize();
            this.Refresh();
            SelectedItemsChanged(SelectedControls, null);
            DrawSelectedBoxes();
        }
        public bool AllowResize { get; set; }
        /// <summary>
        /// Only the left button acts: a handle armed by hovering turns this press into a resize,
        /// otherwise a new band is anchored here, after a Refresh that clears the old frames.
        /// </summary>
        private void nUnderControl_MouseDown(object c, MouseEventArgs e)
        {
            if (!AllowResize) return;
            if (e.Button == MouseButtons.Left)
            {
                if (resizeType != IResizeType.None)
                {
                    this.InResize = true;
                    return;
                }
                InSelection = true;
                this.Refresh();
                HGRec = new Rectangle(e.X, e.Y, 0, 0);
                myLocation = new Point(e.X, e.Y);
                VGRec = new Rectangle(e.X, e.Y, 0, 0);
            }
        }
        /// <summary>
        /// Selection frames are drawn again after the base printing.
        /// </summary>
        protected override void OnPrint(PaintEventArgs e)
        {
            base.OnPrint(e);
            DrawSelectedBoxes();
        }
        /// <summary>
        /// The sender is the whole SelectedControls list when raised by EndSelection or
        /// CheckNeedToEdit, but the single box when raised by Box_MouseUp or Box_MouseMove, so
        /// handlers must accept both.
        /// </summary>
        public event EventHandler SelectedItemsChanged;
        // GridBox listens to these to reload its grid; nothing in the tree raises them.
        public event EventHandler BackgroundLoaded;
        public event EventHandler ImageSizeRefeshed;
        // Not in the tree; the designer calls it after resizing the selected boxes and before drawing their frames: the
        // page is repainted (the boxes must be drawn after a Refresh) and the selection's listeners (the property grid)
        // are told, as EndSelection does.
        public void CheckNeedToEdit()
        {
            this.Refresh();
            SelectedItemsChanged(SelectedControls, null);
        }
        /// <summary>
        /// Returns to the idle state: default cursor, no armed handle, no resize in progress.
        /// </summary>
        public void ResitResize()
        {
            Cursor = Cursors.Default;
            resizeType = IResizeType.None;
            this.InResize = false;
        }
        /// <summary>
        /// For the box at (100,50) with size 80x40, the frame is (97,47,85,45), drawn with a 3 px
        /// pen, plus eight 10x10 squares on its corners and edge midpoints. Boxes whose context
        /// menu is named MNUNotSelectedControl stay selected but get no frame. The drawing lasts
        /// only until the next repaint.
        /// </summary>
        public void DrawSelectedBoxes()
        {
            Graphics g = CreateGraphics();
            foreach (Control c in SelectedControls)
            {
                Rectangle r = new Rectangle(c.Location.X - 3, c.Location.Y - 3, c.Size.Width + 5, c.Size.Height + 5);
                if (c.ContextMenuStrip != null && c.ContextMenuStrip.Name=="MNUNotSelectedControl")
                {
                    continue;
                }
                g.DrawRectangle(penSelected, r);
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X - 6, c.Location.Y - 6, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X - 6, c.Location.Y + c.Height / 2 - 5, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X + c.Width - 5, c.Location.Y - 6, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X + c.Width / 2 - 4, c.Location.Y - 6, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X - 6, c.Location.Y + c.Height - 4, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X + c.Width - 4, c.Location.Y + c.Height - 4, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X + c.Width / 2 - 5, c.Location.Y + c.Height - 4, 10, 10));
                g.FillRectangle(brushSelected, new Rectangle(c.Location.X + c.Width - 4, c.Location.Y + c.Height / 2 - 5, 10, 10));
            }
            g.Dispose();
        }
        /// <summary>
        /// Binds the new image box to FieldSource; AddBox then names it and makes it selectable and
        /// draggable.
        /// </summary>
        public ImageControl AddImage(int x, int y, int Wdth, int Hgt, string FieldSource)
        {
            ImageControl I = new DesignCard.ImageControl();
            I.Location = new Point(x, y);
            I.Size = new Size(Wdth, Hgt);
            I.FieldSource = FieldSource;
            AddBox(I);
            return I;
        }
        /// <summary>
        /// Check boxes always start at 16x16, whatever size the caller wants later.
        /// </summary>
        public DataCheckControl AddCheckControl(int x, int y, string FieldSource)
        {
            DataCheckControl I = new DataCheckControl();
            I.Location = new Point(x, y);
            I.Size = new Size(16, 16);
            I.FieldSource = FieldSource;
            AddBox(I);
            return I;
        }
        /// <summary>
        /// Copies MyForm into the box, so MyForm should be set before info boxes are added.
        /// </summary>
        public InfoControl AddInfo(int Tp, Color BckColor, Color FrColor, int x, int y, int Wdth, int Hgt)
        {
            InfoControl I = new InfoControl();
            I.MyForm = MyForm;
            I.InfoType = Tp;
            I.TextAlign = ContentAlignment.MiddleCenter;
            I.Location = new Point(x, y);
            I.Size = new Size(Wdth, Hgt);
            AddBox(I);
            return I;

        }
        public ToggleButtonControl AddToggleButton(string Txt, Color BckColor, Color FrColor, int x, int y, int Wdth, int Hgt)
        {
            ToggleButtonControl I = new ToggleButtonControl();
            I.TextAlign = ContentAlignment.MiddleCenter;
            I.Text = Txt;
            I.BackColor = BckColor;
            I.ForeColor = FrColor;
            I.Location = new Point(x, y);
            I.Size = new Size(Wdth, Hgt);
            AddBox(I);
            return I;

        }
        public LabelControl AddLabel(string Txt, Color BckColor, Color FrColor, int x, int y, int Wdth, int Hgt)
        {
            LabelControl I = new LabelControl();
            I.TextAlign = ContentAlignment.MiddleCenter;
            I.Text = Txt;
            I.BackColor = BckColor;
            I.ForeColor = FrColor;
            I.Location = new Point(x, y);
            I.Size = new Size(Wdth, Hgt);
            AddBox(I);
            return I;

        }
        public ImageBox AddImage(Image Img, int x, int y, int Wdth, int Hgt)
        {
            DesignCard.ImageBox I = new DesignCard.ImageBox();
            I.Image = Img;
            I.Location = new Point(x, y);
            I.Size = new Size(Wdth, Hgt);
            AddBox(I);
            return I;

        }
        /// <summary>
        /// The shape starts with empty text centred in it.
        /// </summary>
        public RecShape AddRectangle(Color BckColor, Color FrColor, int x, int y, int Wdth, int Hgt)
        {
            DesignCard.RecShape I = new DesignCard.RecShape();
            I.TextAlign = ContentAlignment.MiddleCenter;
            I.Text = "";
            I.Location = new Point(x, y);
            I.Size = new Size(Wdth, Hgt);
            AddBox(I);
            return I;

        }
        /// <summary>
        /// The grid box receives this page along with the source grid and its bounds.
        /// </summary>
        public void AddGridBox(Dalratra.Controls.ForProgram.EGrid Cr, int x, int y, int Wdth, int Hgt)
        {
            GridBox Box = new DesignCard.GridBox(Cr, x, y, Wdth, Hgt,this);
            AddBox(Box);
        }
        public void AddGridBox(Dalratra.Controls.XtraControls.XtrGrid.xGrid Cr, int x, int y, int Wdth, int Hgt)
        {
            GridBox Box = new DesignCard.GridBox(Cr, x, y, Wdth, Hgt, this);
            AddBox(Box);
        }
        /// <summary>
        /// RightToLeft is set after AddBox, so this box takes the program setting instead of the No
        /// that AddBox assigns.
        /// </summary>
        public void AddSpDetailsView(Dalratra.Controls.SpControls.DataListDetailsView Cr, int x, int y, int Wdth, int Hgt)
        {
            SpDetailsBox Box = new DesignCard.SpDetailsBox(Cr, x, y, Wdth, Hgt, this);
            AddBox(Box);
            Box.RightToLeft = Dalratra.Classes.ProgramProperties.RightToLeft;
        }
        /// <summary>
        /// RtlCr goes to the box's constructor; the other arguments set position, size, data type,
        /// caption, bound field and format.
        /// </summary>
        public void AddDataBox(Control RtlCr, string Txt, string FieldSource, string Format, DataType Tp, Color BckColor, Color FrColor, int x, int y, int Wdth, int Hgt)
        {

            DataControl Box = new DesignCard.DataControl(RtlCr);
            Box.Location = new Point(x, y);
            Box.Size = new Size(Wdth, Hgt);
            Box.DataType = Tp;
            Box.Text = Txt;
            Box.FieldSource = FieldSource;
            Box.Format = Format;
            AddBox(Box);
        }
        /// <summary>
        /// Adds the box with dragging enabled.
        /// </summary>
        public void AddBox(Control Ctrl)
        {
            AddBox(Ctrl, true);
        }
        /// <summary>
        /// The first box on an empty page gets the translated TEXT term plus BOX_1, and later boxes
        /// get a name from NextBoxName. Every box shares Ctx, and RightToLeft is forced to No after
        /// it joins the page.
        /// </summary>
        public void AddBox(Control Ctrl, bool WithMover)
        {
            if (this.Controls.Count > 0) Ctrl.Name = this.NextBoxName();
            else Ctrl.Name = string.Concat(Translator.Term(Constants.TEXT), Constants.BOX_1);
            Ctrl.ContextMenuStrip = this.Ctx;
            Ctrl.Visible = true;
            Ctrl.MouseUp += new MouseEventHandler(Box_MouseUp);
            Ctrl.MouseMove += new MouseEventHandler(Box_MouseMove);
            Ctrl.MouseDoubleClick += new MouseEventHandler(Box_MouseDoubleClick);
            Ctrl.MouseDown += new MouseEventHandler(Box_MouseDown);
            Ctrl.VisibleChanged += new EventHandler(Box_VisibleChanged);
            Ctrl.TextChanged += new EventHandler(Box_TextChanged);
            
            // Boxes added with WithMover false can still be selected through the handlers above,
            // but cannot be dragged.
            if(WithMover) ControlMover.Init(Ctrl);
            Controls.Add(Ctrl);
            Ctrl.BringToFront();
            Ctrl.RightToLeft = RightToLeft.No;
        }
        private void Box_TextChanged(object c, EventArgs e)
        {

        }
        private void Box_VisibleChanged(object c, EventArgs e)
        {

        }
        private void Box_MouseDown(object c, MouseEventArgs e)
        {
        }
        private void Box_MouseDoubleClick(object c, MouseEventArgs e)
        {
        }
        /// <summary>
        /// Any mouse move over a box, even with no button held, makes it the only selection;
        /// Deselect's Refresh erases the previous frames before the new one is drawn.
        /// </summary>
        private void Box_MouseMove(object c, MouseEventArgs e)
        {
            this.Deselect();
            SelectedControls.Add((Control)c);
            DrawSelectedBoxes();
            SelectedItemsChanged(c, e);
        }
        /// <summary>
        /// Reads each box's Text through Classes.EnCoding.Val, not its Name, takes the largest
        /// value and adds one: if the largest is 7, the name ends in 8.
        /// </summary>
        private string NextBoxName()
        {
            double v = 0;
            double x = 0;
            foreach (Control c in this.Controls)
            {
                v = Classes.EnCoding.Val(c.Text);
                if (v > x) x = v;
            }
            x++;
            return Translator.Term(Constants.TEXT) + x.ToString();
        }
        /// <summary>
        /// Removes the boxes from the page without disposing them, then empties the selection and
        /// repaints.
        /// </summary>
        public void DeleteSelected()
        {
            foreach (Control c in SelectedControls)
            {
                this.Controls.Remove(c);
            }
            this.Deselect();
        }
        /// <summary>
        /// Refreshes before clearing, so the old frames are erased while they are still on screen.
        /// </summary>
        private void Deselect()
        {
            this.Refresh();
            SelectedControls.Clear();

        }
        private void mnuDelete_Click(object c, EventArgs e)
        {
            DeleteSelected();
        }
        /// <summary>
        /// Gives the 1-based position of the first selected box in Controls, or -1 when nothing is
        /// selected or when the page itself is selected; a selection of Controls[2] gives 3, which
        /// SetSelected accepts back.
        /// </summary>
        public int SelectedIndex
        {
            get
            {
                int result = -1;
                if (SelectedControls.Count > 0)
                {
                    for (int x = 0; x < this.Controls.Count; x++)
                    {
                        if (this.Controls[x] == SelectedControls[0]) return x + 1;
                    }
                }
                return result;
            }
        }
        /// <summary>
        /// Releasing the mouse on a box makes it the only selection, the same as Box_MouseMove.
        /// </summary>
        private void Box_MouseUp(object c, MouseEventArgs e)
        {
            this.Deselect();
            SelectedControls.Add((Control)c);
            DrawSelectedBoxes();
            SelectedItemsChanged(c, e);
        }
        /// <summary>
        /// Builds the shared context menu with its three items; only mnuDelete has a shortcut, the
        /// Delete key.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(nUnderControl));
            this.Ctx = new ObdavoContexMenuStrip();
            this.mnuDelete = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.mnuCut = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.mnuCopy = new Dalratra.Controls.VSControls.ObdavoToolStripItem();
            this.Ctx.SuspendLayout();
            this.SuspendLayout();
            // 
            // Ctx
            // 
            this.Ctx.Font = new System.Drawing.Font("Tahoma", 9F);
            this.Ctx.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDelete,
            this.mnuCut,
            this.mnuCopy});
            this.Ctx.Name = "Ctx";
            this.Ctx.Size = new System.Drawing.Size(239, 246);
            // 
            // mnuDelete
            // 
            this.mnuDelete.Image = ((System.Drawing.Image)(resources.GetObject("mnuDelete.Image")));
            this.mnuDelete.Name = "mnuDelete";
            this.mnuDelete.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnuDelete.Size = new System.Drawing.Size(238, 22);
            this.mnuDelete.Text = "Delete";
            this.mnuDelete.Word = "Delete";
            // 
            // mnuCut
            // 
            this.mnuCut.Name = "mnuCut";
            this.mnuCut.Size = new System.Drawing.Size(238, 22);
            this.mnuCut.Text = "Copy";
            this.mnuCut.Word = "Copy";
            // 
            // mnuCopy
            // 
            this.mnuCopy.Name = "mnuCopy";
            this.mnuCopy.Size = new System.Drawing.Size(238, 22);
            this.mnuCopy.Text = "Paste";
            this.mnuCopy.Word = "Paste";
            // 
            // nUnderControl
            // 
            this.Ctx.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
    // ControlMover is not in the tree; written from nUnderControl's calls: MainCr is the design page; Init(box) lets the
    // mouse drag a placed box, and with it the page's other selected boxes, across the page.
    public static class ControlMover
    {
        /// <summary>
        /// The page whose selection is dragged as a group and repainted when a drag ends;
        /// ControlMover serves one page at a time.
        /// </summary>
        public static nUnderControl MainCr;
        /// <summary>
        /// The grab point, in the dragged box's own coordinates.
        /// </summary>
        private static Point startPoint;
        /// <summary>
        /// One flag for all boxes: it is set by a left press on any box and cleared by the next
        /// release.
        /// </summary>
        private static bool moving;

        /// <summary>
        /// Each call adds another set of handlers, so call it once per box.
        /// </summary>
        public static void Init(Control c)
        {
            c.MouseDown += Control_MouseDown;
            c.MouseMove += Control_MouseMove;
            c.MouseUp += Control_MouseUp;
        }

        private static void Control_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button starts a drag.
            if (e.Button != MouseButtons.Left) return;
            moving = true;
            startPoint = e.Location;
            if (MainCr != null) MainCr.OnStartMove = true;
        }

        /// <summary>
        /// The box moves under the mouse, so each move is measured from the grab point: grabbed at
        /// (5,5), a move to (8,5) shifts it 3 px right, which puts the mouse back at (5,5) in the
        /// box.
        /// </summary>
        private static void Control_MouseMove(object sender, MouseEventArgs e)
        {
            if (!moving || e.Button != MouseButtons.Left) return;
            Control c = (Control)sender;
            int dx = e.X - startPoint.X;
            int dy = e.Y - startPoint.Y;
            if (dx == 0 && dy == 0) return;
            // A box that is part of the page's selection carries every selected box by the same
            // offset, keeping their layout; any other box moves alone.
            if (MainCr != null && MainCr.SelectedControls.Contains(c))
            {
                foreach (Control s in MainCr.SelectedControls) s.Location = new Point(s.Left + dx, s.Top + dy);
            }
            else c.Location = new Point(c.Left + dx, c.Top + dy);
        }

        /// <summary>
        /// Clears the drag state and repaints, so the frames follow the boxes to their new places.
        /// </summary>
        private static void Control_MouseUp(object sender, MouseEventArgs e)
        {
            if (!moving) return;
            moving = false;
            if (MainCr != null)
            {
                MainCr.OnStartMove = false;
                MainCr.ReDraw();
            }
        }
    }
}
