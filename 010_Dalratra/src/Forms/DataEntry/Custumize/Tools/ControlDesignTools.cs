/*
 * Turns a host control into a hand-made form-design surface. Mouse presses, moves and releases on
 * the host and on its child controls drive drawing new frames, rubber-band selection, dragging,
 * handle resizing and dropping into group boxes, while global key presses from InputSpy nudge or
 * resize the selection by one pixel. The selected controls live in one shared list, and every
 * handler keys its behaviour off a few mode flags (drawMode, drawing, selecting, resizing,
 * dragging) set on mouse down and cleared on mouse up. Outlines and handles are painted straight
 * onto the host through CreateGraphics, so each change runs in the order: erase old outline,
 * change bounds or selection, draw new outline. The public alignment and sizing commands use the
 * same list and the same order.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using Dalratra;
using Elegant.Ui;
using Dalratra.Controls.Ribbon;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.VSControls;
namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    /// <summary>
    /// Build it once per host. The constructor hooks the host's mouse events, InputSpy.KeyDown and
    /// every child the host has at that moment; children added later must come through AddControl
    /// or AddToDesign to be hooked.
    /// </summary>
    public class ControlDesignTools
    {
        /// <summary>
        /// Main form type read from the hosting XtrDataEntryDesigner at construction, or
        /// typeof(Object) when the host was not yet on a form.
        /// </summary>
        public Type FormType;

        /// <summary>
        /// Host surface whose coordinates, colours and RightToLeft setting all drawing and
        /// hit-testing use.
        /// </summary>
        Control MainControl;
        /// <summary>
        /// Snapshot of the selected controls' bounds, taken by StoreBounds at mouse down.
        /// ResizeControl pairs startBounds[n] with selectedControls[n], so both lists must keep the
        /// same length and order while a resize runs.
        /// </summary>
        List<Rectangle> startBounds;
        /// <summary>
        /// Edge or corner chosen by the last zone matched in HitTestHandles; ResizeControl switches
        /// on it.
        /// </summary>
        IResizeType resizeType;
        int resizeIndex;
        /// <summary>
        /// Anchor of the rubber band or drawn frame, set by the host's mouse down.
        /// </summary>
        Point startPoint;
        /// <summary>
        /// Current rubber band or drawn frame in host coordinates, mirrored on X under
        /// right-to-left. IntersectsSelection reads it, and DrawComplated passes it out.
        /// </summary>
        Rectangle selectionFrame;
        /// <summary>
        /// Armed by StartDarwControl and cleared on the next host mouse up; while it is set, a host
        /// press starts a new frame instead of selecting.
        /// </summary>
        bool drawMode;
        bool drawing;
        bool rightToLeft;
        /// <summary>
        /// Set by a press on a child. It is cleared when a move made while pressed lands on an X
        /// and a Y that both differ from resizeStart, so a release with it still set counts as a
        /// plain click that selects the control.
        /// </summary>
        bool controlAttached;
        bool selecting;
        bool resizing;
        bool mouseIsDown;
        /// <summary>
        /// Host-space point where a handle resize began; every offset in ResizeControl is measured
        /// from it.
        /// </summary>
        Point resizeStart;
        /// <summary>
        /// framePen paints over the previous frame and clearPen over previous outlines; drawPen and
        /// selectPen draw the live frame and rubber band; hatchPen draws the border around each
        /// selected control.
        /// </summary>
        Pen framePen;
        Pen drawPen;
        Pen hatchPen;
        Pen clearPen;
        Pen selectPen;
        /// <summary>
        /// Gates painting in the SelectedControls setter. It becomes true when no form is found,
        /// when the form closes, or on the setter's first call if no form was attached.
        /// </summary>
        bool canPaint;
        bool formAttached;
        List<Control> selectedControls;
        /// <summary>
        /// Backing delegate of SelectionChanged. The constructor adds an empty handler so the
        /// direct Invoke calls below always have a target.
        /// </summary>
        EventHandler selectionChanged;
        /// <summary>
        /// Scratch values for the right-to-left frame in OnMainMouseMove, holding the pointer and
        /// anchor X measured as Width - (x + 13).
        /// </summary>
        int mirroredX;
        int mirroredStartX;
        public int ExtraTop;
        bool dragging;
        /// <summary>
        /// One DesignControl for each child the host had at construction; IsMainControl and
        /// MarkChanged find entries by control Name.
        /// </summary>
        public List<DesignControl> MainConctrols;
        /// <summary>
        /// Pointer position inside the pressed control at mouse down; drag offsets are measured
        /// against it.
        /// </summary>
        Point dragOrigin;
        Control pressedControl;
        /// <summary>
        /// When false, DrawSelection draws no outline or handles, but erasing still happens.
        /// </summary>
        public bool AllowSelectionRectangle;

        /// <summary>
        /// Each of these events gets an empty handler in the constructor, which keeps the unguarded
        /// Invoke calls from meeting a null delegate.
        /// </summary>
        public event EventHandler ControlsSelected;
        public event EventHandler CustomizeChanged;
        public event EventHandler ControlsAdded;
        public event EventHandler ControlsDeleted;
        public event DrawComplatedEventHandler DrawComplated;
        /// <summary>
        /// Reads SaveInTable from the host's form, so the host must sit on an XtrDataEntryDesigner;
        /// otherwise the cast fails, or the null form throws.
        /// </summary>
        public String SaveInTable
        {
            get
            {
                return ((XtrDataEntryDesigner)MainControl.FindForm()).SaveInTable;
            }
        }
        /// <summary>
        /// Builds pens from the host's colours and records its direction. It then hooks the host
        /// mouse events, keyboard input and internal events, looks up the owning form, and finally
        /// attaches each existing child as a main control.
        /// </summary>
        public ControlDesignTools(Control ForCr)
        {
            startBounds = new List<Rectangle>();
            resizeType = IResizeType.None;
            resizeIndex = -1;
            startPoint = new Point(0, 0);
            selectionFrame = new Rectangle(0, 0, 0, 0);
            drawMode = false;
            drawing = false;
            rightToLeft = false;
            controlAttached = false;
            selecting = false;
            resizing = false;
            mouseIsDown = false;
            resizeStart = new Point(0, 0);
            canPaint = false;
            formAttached = false;
            selectedControls = new List<Control>();
            mirroredX = 0;
            mirroredStartX = 0;
            ExtraTop = 0;
            dragging = false;
            MainConctrols = new List<DesignControl>();
            dragOrigin = Point.Empty;
            AllowSelectionRectangle = true;

            MainControl = ForCr;
            ControlsAdded += OnControlsAdded;
            ControlsDeleted += OnControlsDeleted;

            framePen = new Pen(Color.DarkBlue, 3);
            clearPen = new Pen(Color.DarkBlue, 20);
            // Both pens are recoloured to the host ForeColor, so the paint-over passes use that
            // colour rather than dark blue.
            framePen.Color = MainControl.ForeColor;
            clearPen.Color = MainControl.ForeColor;
            drawPen = new Pen(Color.GreenYellow, 3);
            drawPen.Color = Color.White;
            selectPen = new Pen(Color.GreenYellow);

            // A 4-pixel pen filled with a 50% hatch of the host's back and fore colours gives the
            // dotted selection border.
            hatchPen = new Pen((Brush)new HatchBrush(HatchStyle.Percent50, ForCr.BackColor, ForCr
			.ForeColor), 4);
            selectPen.DashStyle=DashStyle.DashDot;

            rightToLeft = MainControl.RightToLeft == RightToLeft.Yes;

            this.MainControl.MouseDown += this.OnMainMouseDown;
            this.MainControl.MouseMove += this.OnMainMouseMove;
            this.MainControl.MouseUp += this.OnMainMouseUp;
            DrawComplated += OnDrawComplated;

            CustomizeChanged += OnCustomizeChanged;

            InputSpy.KeyDown += OnInputSpyKeyDown;

            selectionChanged += OnSelectionChanged;

            {
                // With a form present, painting in the setter waits for the form's Closed event;
                // without one, painting is allowed at once.
                Form f = MainControl.FindForm();
                if (f != null)
                {
                    f.Closed += OnFormClosed;
                    formAttached = true;
                }
                else
                {
                    canPaint = true;
                }
                FormType = f != null ? ((XtrDataEntryDesigner)f).MainFormType : typeof(Object);
            }

            ControlsSelected += OnControlsSelected;
            foreach (Control c in MainControl.Controls)
                AttachControl(c, true);
        }
        /// <summary>
        /// Refreshes rightToLeft from the first selected control; Count is never zero because the
        /// getter falls back to the host. When Functions.NoText is true for the parent, the
        /// control's own RightToLeft decides. Otherwise the control counts as right-to-left only if
        /// its parent has its form's Name and its own RightToLeft is Yes.
        /// </summary>
        void OnControlsSelected(object sender, System.EventArgs e)
        {
            if (SelectedControls.Count > 0)
            {
                if (Dalratra.Classes.Functions.NoText(SelectedControls[0].Parent))
                    rightToLeft = SelectedControls[0].RightToLeft == RightToLeft.Yes;
                else
                    rightToLeft = SelectedControls[0].Parent.Name == SelectedControls[0].FindForm().Name && SelectedControls[0].RightToLeft == RightToLeft.Yes;
            }
        }
        void OnControlsDeleted(object sender, EventArgs e)
        {
        }
        void OnControlsAdded(object sender, EventArgs e)
        {

        }
        void OnFormClosed(object sender, EventArgs e)
        {
            canPaint = true;
        }
        void OnCustomizeChanged(object sender, EventArgs e)
        {
        }
        PropertiesForm propertiesForm;
        public PropertiesForm PropertiesForm
        {
            get
            {
                return propertiesForm;
            }
            set
            {
                propertiesForm = value;
            }
        }

        /// <summary>
        /// Skipped while the properties form is editing. Keys 37 to 40 are the Windows Left, Up,
        /// Right and Down virtual-key codes: without Alt each moves every selected control one
        /// pixel, and with Alt each changes width or height by one pixel. Key 46, Delete, returns
        /// without acting, and other keys fall through. Each arrow case erases outlines first and
        /// redraws them afterwards.
        /// </summary>
        void OnInputSpyKeyDown(object sender, InputSpyKeyEventArgs e)
        {
            if (propertiesForm != null && propertiesForm.InEdit)
                return;
            Control control;
            switch (e.KeyValue)
            {
                case 46:
                    return;
                case 37:
                    CleanSellection();
                    foreach (Control item in selectedControls)
                    {
                        control = item;
                        if (e.Alt)
                        {
                            // Under right-to-left the X direction is reversed to match the
                            // mirrored drawing, so Alt+Left widens instead of narrowing and plain
                            // Left increases Left.
                            if (rightToLeft)
                                control.Width = control.Width + 1;
                            else
                                control.Width = control.Width - 1;
                        }
                        else
                        {
                            if (rightToLeft)
                                control.Left = control.Left + 1;
                            else
                                control.Left = control.Left - 1;
                        }
                    }
                    ShowSellection();
                    return;
                // Vertical keys need no mirroring: Up subtracts one from Top or Height, and Down
                // adds one.
                case 38:
                    CleanSellection();
                    foreach (Control item in selectedControls)
                    {
                        control = item;
                        if (e.Alt)
                            control.Height = control.Height - 1;
                        else
                            control.Top = control.Top - 1;
                    }
                    ShowSellection();
                    return;
                case 39:
                    CleanSellection();
                    foreach (Control item in selectedControls)
                    {
                        control = item;
                        if (e.Alt)
                        {
                            if (rightToLeft)
                                control.Width = control.Width - 1;
                            else
                                control.Width = control.Width + 1;
                        }
                        else
                        {
                            if (rightToLeft)
                                control.Left = control.Left - 1;
                            else
                                control.Left = control.Left + 1;
                        }
                    }
                    ShowSellection();
                    return;
                case 40:
                    CleanSellection();
                    foreach (Control item in selectedControls)
                    {
                        control = item;
                        if (e.Alt)
                            control.Height = control.Height + 1;
                        else
                            control.Top = control.Top + 1;
                    }
                    ShowSellection();
                    return;


            }
        }
        /// <summary>
        /// Removes each selected control from its parent unless its Name matches a main control,
        /// then clears the selection through ClearSelControl, which also repaints. It loops over
        /// the field rather than the getter, so an empty selection removes nothing.
        /// </summary>
        public void DeleteSelection()
        {
            for (int i = 0; i < selectedControls.Count; i++)
            {
                Control c = selectedControls[i];
                if (!IsMainControl(c))
                {
                    if (c.Parent != null)
                        c.Parent.Controls.Remove(c);
                }
            }
            ClearSelControl();
        }



        void OnSelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// These accessors combine handlers into selectionChanged while holding a lock on the
        /// instance, since Synchronized on an instance member locks this.
        /// </summary>
        public event EventHandler SelectionChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                selectionChanged = (EventHandler)Delegate.Combine(selectionChanged, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                selectionChanged = (EventHandler)Delegate.Remove(selectionChanged, value);
            }
        }
        /// <summary>
        /// The getter never returns an empty list: when nothing is selected it stores a new list
        /// holding only the host and returns that, so reading it changes the selection. The setter
        /// erases the old outlines, swaps the list, raises SelectionChanged with this as sender and
        /// draws the new outlines; painting errors are swallowed.
        /// </summary>
        public List<Control> SelectedControls
        {
            get
            {
                if (selectedControls.Count < 1) selectedControls = new List<Control>(new Control[] { MainControl });
                return selectedControls;
            }
            set
            {
                // The first set on a tool with no form makes canPaint true for good. With a form
                // attached, painting here stays off until the form's Closed event.
                if (!formAttached) canPaint = formAttached = true;
                if (canPaint)
                {
                    try
                    {
                        EraseSelection(MainControl.CreateGraphics());
                    }
                    catch
                    {
                    }
                }
                selectedControls = value;
                selectionChanged.Invoke(this, null);
                if (canPaint)
                {
                    try
                    {
                        DrawSelection(MainControl.CreateGraphics());
                    }
                    catch
                    {
                    }
                }
			}
        }

        /// <summary>
        /// Paints a 20-pixel rectangle in the host ForeColor over each selected control's bounds.
        /// Under right-to-left, X is mirrored as Width - (X + Width + 17): a host width of 400 with
        /// control X 50 and width 100 gives 233. DrawSelection uses the same formula, so both land
        /// on the same spot.
        /// </summary>
        void EraseSelection(System.Drawing.Graphics graphics)
        {
            Rectangle bounds;

            bounds = new Rectangle();
            foreach (Control control in selectedControls)
            {
                bounds = control.Bounds;
				if (MainControl.RightToLeft == RightToLeft.Yes)
				    bounds.X = MainControl.Width - (bounds.X + bounds.Width + 17);
                graphics.DrawRectangle(clearPen, bounds);
            }
        }
        void OnDrawComplated(DrawComplatedEventArgs e)
        {

        }

        /// <summary>
        /// Finishes whichever gestures are running; the three checks are independent and run in
        /// this order. A drawn frame is painted with framePen and handed to DrawComplated. A rubber
        /// band reselects every direct child of the host that IntersectsSelection accepts. A resize
        /// redraws and marks the controls changed. CustomizeChanged fires on every release, even a
        /// bare click.
        /// </summary>
        void OnMainMouseUp(Object sender, MouseEventArgs e)
        {
            if (drawMode)
            {
                drawMode = false;
                if (drawing)
                {
                    drawing = false;
                    UpdateCursor();
                    MainControl.CreateGraphics().DrawRectangle(framePen, selectionFrame);
                    DrawComplated.Invoke(new DrawComplatedEventArgs(selectionFrame));
                }
            }
            if (selecting)
            {
                MainControl.CreateGraphics().DrawRectangle(framePen, selectionFrame);
                // The list is cleared and refilled in place from the host's direct children only,
                // so controls nested inside containers are never picked by the rubber band.
                selectedControls.Clear();
                foreach (Control child in MainControl.Controls)
                {
                    if (IntersectsSelection(child.Bounds))
                        selectedControls.Add(child);
                }

                selectionChanged.Invoke(null, null);
                DrawSelection(MainControl.CreateGraphics());
                selecting = false;
			}
            if (resizing)
            {
                resizing = false;
                DrawSelection(MainControl.CreateGraphics());
                MarkChanged();
            }
            CustomizeChanged.Invoke(null, null);
        }
        /// <summary>
        /// While drawing or selecting, paints over the old frame with framePen, rebuilds
        /// selectionFrame from the anchor and pointer, and draws the new frame. The frame is
        /// normalised so any drag direction works: anchor (100,50) with pointer (40,80) gives X 40,
        /// Y 50, width 60, height 30. While resizing, every selected control is resized from its
        /// snapshot; otherwise the pointer is only hit-tested to set the resize cursor.
        /// </summary>
        void OnMainMouseMove(Object sender, MouseEventArgs e)
        {
            Graphics graphics;

            if (drawing)
            {
                graphics = MainControl.CreateGraphics();
                graphics.DrawRectangle(framePen, selectionFrame);
                if (rightToLeft)
                {
                    // Right-to-left mirrors both X values as Width - (x + 13) and takes the
                    // smaller. With host width 400, anchor X 100 and pointer X 40 give 287 and
                    // 347, so X is 287 and the width stays 60.
                    mirroredX = MainControl.Width - (e.X + 13);
                    mirroredStartX = MainControl.Width - (startPoint.X + 13);

                    selectionFrame = new Rectangle(mirroredX > mirroredStartX ? mirroredStartX : mirroredX, e.Y > startPoint.Y ? startPoint.Y : e.Y, e.X > startPoint.X ? e.X - startPoint.X : startPoint.X - e.X, e.Y > startPoint.Y ? e.Y - startPoint.Y : startPoint.Y - e.Y);
                }
                else
                    selectionFrame = new Rectangle(e.X > startPoint.X ? startPoint.X : e.X, e.Y > startPoint.Y ? startPoint.Y : e.Y, e.X > startPoint.X ? e.X - startPoint.X : startPoint.X - e.X, e.Y > startPoint.Y ? e.Y - startPoint.Y : startPoint.Y - e.Y);
                graphics.DrawRectangle(drawPen, selectionFrame);
            }
            else if (selecting)
            {
                graphics = MainControl.CreateGraphics();
                graphics.DrawRectangle(framePen, selectionFrame);
                if (rightToLeft)
                {
                    mirroredX = MainControl.Width - (e.X + 13);
                    mirroredStartX = MainControl.Width - (startPoint.X + 13);

                    selectionFrame = new Rectangle(mirroredX > mirroredStartX ? mirroredStartX : mirroredX, e.Y > startPoint.Y ? startPoint.Y : e.Y, e.X > startPoint.X ? e.X - startPoint.X : startPoint.X - e.X, e.Y > startPoint.Y ? e.Y - startPoint.Y : startPoint.Y - e.Y);
                }else
                    selectionFrame = new Rectangle(e.X > startPoint.X ? startPoint.X : e.X, e.Y > startPoint.Y ? startPoint.Y : e.Y, e.X > startPoint.X ? e.X - startPoint.X : startPoint.X - e.X, e.Y > startPoint.Y ? e.Y - startPoint.Y : startPoint.Y - e.Y);
                graphics.DrawRectangle(selectPen, selectionFrame);
            }
            else if (resizing)
            {

                for (int n = 0; n < selectedControls.Count; n++)
                    ResizeControl(startBounds[n], selectedControls[n], e.Location);
            }
            else
            {
                if (drawMode)
                    return;
                HitTestSelection(e.Location);
            }
        }
        /// <summary>
        /// Each formula simplifies to the snapshot edge plus the mouse delta from resizeStart,
        /// because location.Y - (resizeStart.Y - bounds.Top) - bounds.Top equals location.Y -
        /// resizeStart.Y. Example: Top 100, Height 40, resizeStart.Y 98 and pointer Y 90 give a
        /// delta of -8, so Top becomes 92 and Height 48. Top and left edges move the position and
        /// change the size by the opposite amount; bottom and right edges change the size only. No
        /// minimum size is applied here.
        /// </summary>
        void ResizeControl(Rectangle bounds, Control control, Point location)
        {
            switch (resizeType)
            {
                case IResizeType.Top:

                    control.Top = location.Y + (bounds.Top - resizeStart.Y);
                    control.Height = bounds.Height - (location.Y - (resizeStart.Y - bounds.Top) - bounds.Top);
                    break;
                case IResizeType.TopLeft:
                    control.Location = new Point(location.X + (bounds.Left - resizeStart.X), location.Y + (bounds.Top - resizeStart.Y));
                    control.Size = new Size(bounds.Width - (location.X - (resizeStart.X - bounds.Left) - bounds.Left), bounds.Height - (location.Y - (resizeStart.Y - bounds.Top) - bounds.Top));
                    break;
                case IResizeType.TopRight:
                    control.Top = location.Y + (bounds.Top - resizeStart.Y);
                    control.Size = new Size(bounds.Width + (location.X - (resizeStart.X - bounds.Left) - bounds.Left), bounds.Height - (location.Y - (resizeStart.Y - bounds.Top) - bounds.Top));
                    break;
                case IResizeType.Left:
                    control.Left = location.X + (bounds.Left - resizeStart.X);
                    control.Width = bounds.Width - (location.X - (resizeStart.X - bounds.Left) - bounds.Left);
                    break;
                case IResizeType.DownLeft:
                    control.Left = location.X + (bounds.Left - resizeStart.X);
                    control.Size = new Size(bounds.Width - (location.X - (resizeStart.X - bounds.Left) - bounds.Left), bounds.Height + (location.Y - (resizeStart.Y - bounds.Top) - bounds.Top));
                    break;
                case IResizeType.Right:
                    control.Width = bounds.Width + (location.X - (resizeStart.X - bounds.Left) - bounds.Left);
                    break;
                case IResizeType.Down:
                    control.Height = bounds.Height + (location.Y - (resizeStart.Y - bounds.Top) - bounds.Top);
                    break;
                case IResizeType.DownRight:
                    control.Size = new Size(bounds.Width + (location.X - (resizeStart.X - bounds.Left) - bounds.Left), bounds.Height + (location.Y - (resizeStart.Y - bounds.Top) - bounds.Top));
                    break;
                default:

                    break;
            }
        }
        /// <summary>
        /// Decides whether a child's bounds overlap the rubber band. It first checks whether any
        /// corner of either rectangle lies inside the other, then checks the two edge crossings.
        /// The crossings catch a plus-shaped overlap with no corner inside, such as a wide, short
        /// control crossing a tall, narrow frame. Under right-to-left, the bounds X is mirrored as
        /// Width - (Left + Width) before testing.
        /// </summary>
        bool IntersectsSelection(Rectangle bounds)
        {
            if (rightToLeft)
                bounds.X = MainControl.Width - (bounds.Left + bounds.Width);
            if (PointInRectangle(bounds.Location, selectionFrame))
                return true;
            else if (PointInRectangle(new Point(bounds.Left + bounds.Width, bounds.Top), selectionFrame))
                return true;
            else if (PointInRectangle(new Point(bounds.Left, bounds.Top + bounds.Height), selectionFrame))
                return true;
            else if (PointInRectangle(new Point(bounds.Left + bounds.Width, bounds.Top + bounds.Height), selectionFrame))
                return true;
            else if (PointInRectangle(selectionFrame.Location, bounds))
                return true;
            else if (PointInRectangle(new Point(selectionFrame.Left + selectionFrame.Width, selectionFrame.Top), bounds))
                return true;
            else if (PointInRectangle(new Point(selectionFrame.Left, selectionFrame.Top + selectionFrame.Height), bounds))
                return true;
            else if (PointInRectangle(new Point(selectionFrame.Left + selectionFrame.Width, selectionFrame.Top + selectionFrame.Height), bounds))
                return true;
            else if (LinesCross(new ILine(bounds.Location, bounds.Width), new ILine(selectionFrame.Location, selectionFrame.Height)))
                return true;
            else if (LinesCross(new ILine(selectionFrame.Location, selectionFrame.Width), new ILine(bounds.Location, bounds.Height)))
                return true;
            else return false;

        }
        /// <summary>
        /// Treats horizontal as a segment running right from Point1 by Length, and vertical as one
        /// running down from Point1 by Length. It returns true when the vertical's X lies within
        /// the horizontal's span and the horizontal's Y lies within the vertical's span, ends
        /// included.
        /// </summary>
        bool LinesCross(ILine horizontal, ILine vertical)
        {
            return vertical.Point1.Y <= horizontal.Point1.Y && vertical.Point1.Y + vertical.Length >= horizontal.Point1.Y && horizontal.Point1.X <= vertical.Point1.X &&
!(horizontal.Point1.X + horizontal.Length < vertical.Point1.X);
        }
        /// <summary>
        /// The left edge is inclusive and the right edge exclusive on X, but top and bottom are
        /// both inclusive on Y, so a point on the bottom line counts while one on the right line
        /// does not.
        /// </summary>
        bool PointInRectangle(Point point, Rectangle rect)
        {
            return point.X >= rect.Left && point.X < rect.Left + rect.Width && point.Y >= rect.Top &&
            point.Y <= rect.Top + rect.Height;
        }
        void UpdateCursor()
        {
            if (drawMode)
                MainControl.Cursor = Cursors.Cross;
            else
                MainControl.Cursor = Cursors.Default;

        }
        /// <summary>
        /// In draw mode a press clears the selection and anchors a new frame. Otherwise, unless a
        /// resize is already running, the old outlines are erased and the point is hit-tested
        /// against the handles, with the result stored in resizing. A hit records resizeStart and
        /// snapshots bounds for ResizeControl; a miss clears the selection and starts a rubber band
        /// from this point.
        /// </summary>
        void OnMainMouseDown(Object sender, MouseEventArgs e)
        {
            if (drawMode)
            {
                ClearSelControl();
                startPoint = e.Location;
                drawing = true;
            }
            else
            {
                if ( ! resizing)
                {
                    EraseSelection(MainControl.CreateGraphics());
                    if (resizing = HitTestSelection(e.Location))
                    {
                        resizeStart = e.Location;
                        StoreBounds(true);
                    }
                    else
                    {
                        ClearSelControl();
                        startPoint = e.Location;
                        selecting = true;
                    }
                }
            }
        }
        /// <summary>
        /// Copies the current bounds of every selected control into startBounds in selection order;
        /// does nothing when store is false.
        /// </summary>
        void StoreBounds(bool store)
        {
            if (store)
            {
                startBounds.Clear();
                for (int index = 0; index < selectedControls.Count; index++)
                {
                    startBounds.Add(selectedControls[index].Bounds);
                }
            }
        }
        /// <summary>
        /// Arms draw mode with a cross cursor; the next host press and release draws a frame, which
        /// DrawComplated reports.
        /// </summary>
        public void StartDarwControl()
        {
            drawMode = true;
            MainControl.Cursor = Cursors.Cross;
        }
        /// <summary>
        /// Gives the new control the host's RightToLeft and, under right-to-left, converts its Left
        /// to Width - (Width + Left + 13): in a host 400 wide, a control 100 wide at Left 50 moves
        /// to 237. It is then attached, added to the host and selected alone.
        /// </summary>
        public void AddControl(Control nCr)
        {
            RightToLeft nRtL = MainControl.RightToLeft;
            nCr.RightToLeft = nRtL;
            if (nRtL == RightToLeft.Yes)
            {
                nCr.Left = MainControl.Width - (nCr.Width + nCr.Left + 13);
            }
            AddToDesign(nCr, MainControl, false);
            SetSelControl(nCr);
        }
        /// <summary>
        /// Hooks the designer handlers onto nCr, but adds it to MnCr only when LockedForDelete is
        /// false; with true, the caller places it. Controls added this way are not recorded as main
        /// controls.
        /// </summary>
        public void AddToDesign(Control nCr, Control MnCr, bool LockedForDelete)
        {
            AttachControl(nCr, false);
            if (!LockedForDelete)
                MnCr.Controls.Add(nCr);
        }
        /// <summary>
        /// With isMain true the control is also recorded in MainConctrols. Handlers are added
        /// rather than replaced, so a control attached twice receives every event twice. Mouse
        /// events on a control run in subscription order: the OnControl handlers first, then the
        /// select, drop and drag handlers.
        /// </summary>
        void AttachControl(Control control, bool isMain)
        {
            if (isMain)
                MainConctrols.Add(new DesignControl(control));
            control.MouseDown += OnControlMouseDown;
            control.MouseUp += OnControlMouseUp;
            control.MouseMove += OnControlMouseMove;

            // A grid box's ControlSelected moves the sender out of its parent and makes it the
            // sole selection.
            EventHandler gridBoxSelected = null;
            if (control is DesignGridBox)
            {
                DesignGridBox gridBox = (DesignGridBox)control;

                if (gridBoxSelected == null)
                    gridBoxSelected = delegate(object sender, EventArgs args)
                    {
                        Control selected = ((Control)sender);
                        selected.Parent.Controls.Remove(selected);
                        SetSelControl(selected);
                    };
                gridBox.ControlSelected += gridBoxSelected;
            }
            AttachSelectHandler(control);
            // For split containers, the direct children of both panels get the same handlers, one
            // level deep.
            if (control is ObdavoSplitContainer)
            {
                AttachSplitPanels((ObdavoSplitContainer)control);
            }
            AttachDropHandler(control);
            AttachDragHandler(control);
        }
        /// <summary>
        /// Wires the direct children of Panel1 and Panel2 as AttachControl does, but does not
        /// record them as main controls and adds no grid-box or nested split handling.
        /// </summary>
        void AttachSplitPanels(ObdavoSplitContainer container)
        {
            Control child;
            foreach (Control item in container.Panel1.Controls)
            {
                child = item;
                child.MouseDown += OnControlMouseDown;
                child.MouseUp += OnControlMouseUp;
                child.MouseMove += OnControlMouseMove;
                AttachSelectHandler(child);
                AttachDropHandler(child);
                AttachDragHandler(child);
            }
            foreach (Control item in container.Panel2.Controls)
            {
                child = item;
                child.MouseDown += OnControlMouseDown;
                child.MouseUp += OnControlMouseUp;
                child.MouseMove += OnControlMouseMove;
                AttachSelectHandler(child);
                AttachDropHandler(child);
                AttachDragHandler(child);
            }
        }
        /// <summary>
        /// On release, tries to reparent the control into a group box under it, ends any drag and
        /// releases mouse capture.
        /// </summary>
        void AttachDropHandler(Control control)
        {
            control.MouseUp += delegate(object sender, MouseEventArgs args)
            {
                MoveIntoGroup(control);
                dragging = false;
                control.Capture = false;
            };
        }
        /// <summary>
        /// While a drag runs, moves every selected control by the pointer's offset from dragOrigin.
        /// The pressed control moves with the pointer, so dragOrigin stays under it and each
        /// event's offset is a fresh increment, not a running total. The move is skipped when the
        /// pointer X is not positive or the shifted control would pass the host width.
        /// </summary>
        void AttachDragHandler(Control control)
        {
            control.MouseMove += delegate(object sender, MouseEventArgs args)
            {
                if (dragging)
                {
                    if (args.X > 0 && dragOrigin.X - args.X + control.Width < MainControl.Width)
                    {
                        // For a pressed control that is not a main control, right-to-left reverses
                        // the X step; main controls always move with the pointer.
                        bool Sel = IsMainControl(pressedControl);
                        foreach (Control item in selectedControls)
                        {
                            if (rightToLeft && !Sel)
                                item.Location = new Point(item.Location.X - (args.X - dragOrigin.X), item.Location.Y + (args.Y - dragOrigin.Y));
                            else
                                item.Location = new Point(item.Location.X + (args.X - dragOrigin.X), item.Location.Y + (args.Y - dragOrigin.Y));
                        }
                    }
                }
            };
        }
        /// <summary>
        /// A press starts a drag and captures the mouse. If a selected control already has this
        /// control's Name, the selection is kept so the whole group drags together. Otherwise the
        /// list is emptied and this control added in place, without repainting, and
        /// SelectionChanged fires with the control as sender.
        /// </summary>
        void AttachSelectHandler(Control control)
        {
            control.MouseDown += delegate(object sender, MouseEventArgs args)
            {
                dragging = true;
                dragOrigin = new Point(args.X, args.Y);
                control.Capture = true;
                foreach (Control selected in SelectedControls)
                {
                    if (selected.Name == control.Name)
                        return;
                }
                SelectedControls.Clear();
                SelectedControls.Add(control);
                selectionChanged.Invoke(control, null);
            };
        }
        /// <summary>
        /// Searches the whole form for group boxes and reparents the control into each box, other
        /// than its current parent, that contains it strictly on all four sides in screen
        /// coordinates. FindGroupBoxes lists an outer box before the boxes inside it, and the loop
        /// keeps going after a move, so with nested boxes the innermost containing one ends up as
        /// parent. Example: a control 50 by 20 at screen (300,200) inside a 200 by 150 box at
        /// (250,150) gets Location (50,50).
        /// </summary>
        void MoveIntoGroup(Control control)
        {
            List<Control> groups = FindGroupBoxes(control.FindForm());
            Point controlOrigin = control.PointToScreen(new Point(0, 0));
            Point groupOrigin;
            foreach (Control group in groups)
            {
                if (!(control.Parent == group))
                {
                    groupOrigin = group.PointToScreen(new Point(0, 0));
                    if (controlOrigin.X > groupOrigin.X && controlOrigin.Y > groupOrigin.Y && control.Width + controlOrigin.X < group.Width + groupOrigin.X && control.Height + controlOrigin.Y < group.Height + groupOrigin.Y)
                    {
                        control.Location = new Point(controlOrigin.X - groupOrigin.X, controlOrigin.Y - groupOrigin.Y);
                        group.Controls.Add(control);
                    }
                }
            }
        }
        /// <summary>
        /// Walks the whole tree below parent depth-first, listing each control before its
        /// descendants.
        /// </summary>
        List<Control> FindGroupBoxes(Control parent)
        {
            List<Control> result = new List<Control>();
            // The ObdavoGroupBox test comes before the child-count check, so a group box with no
            // children is still returned.
            if (parent is ObdavoGroupBox) result.Add(parent);
            if (parent.Controls.Count > 0)
            {
                List<Control> found;
                foreach (Control child in parent.Controls)
                {
                    found = FindGroupBoxes(child);
                    if (found.Count > 0)
                    {
                        foreach (Control item in found) result.Add(item);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Matches by Name only, so any control sharing a main control's Name counts as main; null
        /// gives false.
        /// </summary>
        bool IsMainControl(Control control)
        {
            if (control != null)
            {
                foreach (DesignControl designControl in MainConctrols)
                    if (designControl.CrName == control.Name)
                        return true;
            }
            return false;
        }
        /// <summary>
        /// While the mouse is pressed, a move whose X and Y both differ from resizeStart detaches
        /// the control; any other move resets the cursor from drawMode.
        /// </summary>
        void OnControlMouseMove(Object sender, MouseEventArgs e)
        {
            if (mouseIsDown && e.Location.Y != resizeStart.Y && e.Location.X != resizeStart.X)
                controlAttached = false;
            else
                UpdateCursor();
        }
        /// <summary>
        /// Ends a press on a child: a press still marked as attached selects the sender through
        /// SetSelControl. Every release marks the selection changed, redraws outlines, raises
        /// CustomizeChanged and calls Update on the host so pending painting runs now. Errors in
        /// that tail are swallowed.
        /// </summary>
        void OnControlMouseUp(Object sender, MouseEventArgs e)
        {
            mouseIsDown = false;
            if (controlAttached)
            {
                controlAttached = false;
                SetSelControl((Control)sender);
            }
            MarkChanged();
            try
            {
                DrawSelection(MainControl.CreateGraphics());
                CustomizeChanged.Invoke(null, null);
                MainControl.Update();
            }
            catch
            {
            }
        }
        /// <summary>
        /// For each selected control, every MainConctrols entry with the same Name is replaced by a
        /// new DesignControl built with true as its second argument. Controls that are not main
        /// controls leave no record.
        /// </summary>
        void MarkChanged()
        {
            Control control;
            for (int index = 0; index < selectedControls.Count; index++)
            {
                control = selectedControls[index];
                for (int designIndex = 0; designIndex < MainConctrols.Count; designIndex++)
                {
                    if (MainConctrols[designIndex].CrName == control.Name)
                        MainConctrols[designIndex] = new DesignControl(MainConctrols[designIndex].Control, true);
                }
            }
        }
        /// <summary>
        /// Replaces the selection with FCR alone through the setter, which repaints, then raises
        /// ControlsSelected with the list as sender so rightToLeft is refreshed.
        /// </summary>
        public void SetSelControl(Control FCR)
        {
            List<Control> list = new List<Control>();
            list.Add(FCR);
            SelectedControls = list;
            ControlsSelected.Invoke(list, null);
        }
        /// <summary>
        /// Lets any grid boxes in the current selection drop focus, then sets an empty list through
        /// the setter so their outlines are erased.
        /// </summary>
        public void ClearSelControl()
        {
            foreach (Control control in SelectedControls)
                ReleaseFocus(control);
            List<Control> list = new List<Control>();
            SelectedControls = list;
        }
        void ReleaseFocus(Control control)
        {
            if (control is DesignGridBox)
            {
                ((DesignGridBox)control).SetLostFocus();
            }
        }

        bool IsSelected(Control control)
        {
            foreach (Control selected in selectedControls)
            {
                if (selected.Name == control.Name)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Keeps a multi-selection that already includes the control; otherwise replaces the
        /// selection in place, without repainting, and raises SelectionChanged.
        /// </summary>
        void SelectSingle(Control control)
        {
            if (!IsSelected(control))
            {
                selectedControls.Clear();
                selectedControls.Add(control);
                selectionChanged.Invoke(null, null);
            }
        }

        /// <summary>
        /// Starts a press on a child: erases outlines, remembers the pressed control for the drag
        /// handler, selects it and snapshots bounds. Errors are swallowed.
        /// </summary>
        void OnControlMouseDown(Object sender, MouseEventArgs e)
        {
            try
            {
                EraseSelection(MainControl.CreateGraphics());
                pressedControl = (Control)sender;
                SelectSingle(pressedControl);
                StoreBounds(true);

                mouseIsDown = true; // true = MouseDown  
                controlAttached = true;  // контрол у курсора прилип
            }
            catch
            {
            }
        }
        /// <summary>
        /// Lets outside code replay a child press as if it came from sender.
        /// </summary>
        public void AffectMouseDown(Object sender, MouseEventArgs e)
        {
            OnControlMouseDown(sender, e);
        }

        /// <summary>
        /// Erases the current outlines, swallowing paint errors. Call it before changing bounds,
        /// and call ShowSellection afterwards.
        /// </summary>
        public void CleanSellection()
        {
            try
            {
                Graphics g = MainControl.CreateGraphics();
                EraseSelection(g);
            }
            catch
            {
            }
        }
        public void ShowSellection()
        {
            try
            {
                Graphics g = MainControl.CreateGraphics();
                DrawSelection(g);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Update on the first selected control makes it finish pending painting before the handles
        /// are drawn on top. Bounds are mirrored under right-to-left exactly as in EraseSelection.
        /// </summary>
        void DrawSelection(System.Drawing.Graphics graphics)
        {
                if(!AllowSelectionRectangle)
                    return;

                Rectangle bounds;

                bounds = new Rectangle();
                if (selectedControls.Count > 0)
                    selectedControls[0].Update();

                foreach (Control cntr in selectedControls)
                {
                    bounds = cntr.Bounds;
                    if (MainControl.RightToLeft == RightToLeft.Yes)
                        bounds.X = MainControl.Width - (bounds.X + bounds.Width + 17);
                    DrawHandles(bounds, graphics);
                }
        }
        /// <summary>
        /// Grows the bounds by 4 on each side, outlines the result with hatchPen, then fills eight
        /// 10 by 10 squares: four corners, the top and bottom middles, and the left and right
        /// middles. g centres the middle squares: bounds (20,30,100,40) give f (16,26,108,48) and g
        /// 49, so the top square spans X 65 to 75, centred on the control's middle at 70.
        /// </summary>
        void DrawHandles(Rectangle bounds, System.Drawing.Graphics graphics)
        {
            Rectangle f = new Rectangle(bounds.Left - 4, bounds.Top - 4, bounds.Width + 8, bounds.Height + 8);
            int g = f.Width / 2 - 5;

            graphics.DrawRectangle(hatchPen, f);

            graphics.FillRectangle(Brushes.DarkBlue, f.Left - 4, f.Top - 4, 10, 10);
            graphics.FillRectangle(Brushes.DarkBlue, f.Left + g, f.Top - 4, 10, 10);
            graphics.FillRectangle(Brushes.DarkBlue, f.Left + f.Width - 6, f.Top - 4, 10, 10);

            graphics.FillRectangle(Brushes.DarkBlue, f.Left - 4, f.Top + f.Height - 6, 10, 10);
            graphics.FillRectangle(Brushes.DarkBlue, f.Left + g, f.Top + f.Height - 6, 10, 10);
            graphics.FillRectangle(Brushes.DarkBlue, f.Left + f.Width - 6, f.Top + f.Height - 6, 10, 10);

            g = f.Height / 2 - 5;
            graphics.FillRectangle(Brushes.DarkBlue, f.Left - 4, f.Top + g, 10, 10);
            graphics.FillRectangle(Brushes.DarkBlue, f.Left + f.Width - 6, f.Top + g, 10, 10);
        }

        /// <summary>
        /// Bounds grown by 5 pixels on every side, so the handles drawn just outside the control
        /// can still be hit.
        /// </summary>
        Rectangle GetHitBounds(Control control)
        {
            Rectangle b = control.Bounds;
            return new Rectangle(b.Left - 5, b.Top - 5, b.Width + 10, b.Height + 10);
        }
        /// <summary>
        /// The first selected control whose grown bounds contain the point wins; on a miss the
        /// cursor is reset and resizeIndex is set to -1.
        /// </summary>
        bool HitTestSelection(Point point)
        {
            for (int index = 0; index < selectedControls.Count; index++)
            {
                if (HitTestHandles(point, GetHitBounds(selectedControls[index])))
                {
                    return true;
                }
            }
            UpdateCursor();
            resizeIndex = -1;
            return false;
        }
        /// <summary>
        /// Any point inside the rectangle returns true, but resizeType and the cursor are set only
        /// when one of the zones below matches. Zones are checked in order, and the first match
        /// wins. f and g are offsets from the start of the 10-pixel middle band: width 110 at Left
        /// 15 puts the band at 65 to 75, so X 70 gives f 5. Top and left zones are 5 pixels deep,
        /// and right and bottom corner zones 10 wide. Under right-to-left the diagonal cursors
        /// swap.
        /// </summary>
        bool HitTestHandles(Point c, Rectangle e)
        {
            if (
            c.X >= e.Left && c.X <= e.Left + e.Width && c.Y >= e.Top && c.Y <= e.Top + e.Height)
            {
                int f = c.X - e.Left - (e.Width / 2 - 5);
                int g = c.Y - e.Top - (e.Height / 2 - 5);
                if (c.X <= e.Left + 5 && c.Y <= e.Top + 5)
                {
                    resizeType = IResizeType.TopLeft;
                    if (rightToLeft)
                        MainControl.Cursor = Cursors.SizeNESW;
                    else
                        MainControl.Cursor = Cursors.SizeNWSE;
                }
                else if (f >= 0 && f <= 10 && c.Y <= e.Top + 5)
                {
                    resizeType = IResizeType.Top;
                    MainControl.Cursor = Cursors.SizeNS;
                }
                else if (c.X >= e.Left + e.Width - 10 && c.Y <= e.Top + 5)
                {
                    resizeType = IResizeType.TopRight;
                    if (rightToLeft)
                        MainControl.Cursor = Cursors.SizeNWSE;
                    else
                        MainControl.Cursor = Cursors.SizeNESW;
                }
                else if (g >= 0 && g <= 10 && c.X <= e.Left + 5)
                {
                    resizeType = IResizeType.Left;
                    MainControl.Cursor = Cursors.SizeWE;
                }
                else if (g >= 0 && g <= 10 && c.X <= e.Left + e.Width)
                {
                    // Left was tested first, so any other point in the vertical middle band,
                    // anywhere across the width, is taken as the right edge.
                    resizeType = IResizeType.Right;
                    MainControl.Cursor = Cursors.SizeWE;
                }
                else if (c.X <= e.Left + 5 && c.Y <= e.Top + e.Height && c.Y >= e.Top + e.Height - 10)
                {
                    resizeType = IResizeType.DownLeft;
                    if (rightToLeft)
                        MainControl.Cursor = Cursors.SizeNWSE;
                    else
					    MainControl.Cursor = Cursors.SizeNESW;
                }
                else if (f >= 0 && f <= 10 && c.Y >= e.Top + e.Height - 5)
                {
                    resizeType = IResizeType.Down;
                    MainControl.Cursor = Cursors.SizeNS;
                }
                else if (c.X >= e.Left + e.Width - 10 && c.Y >= e.Top + e.Height - 5)
                {
                    resizeType = IResizeType.DownRight;
                    if (rightToLeft)
                        MainControl.Cursor = Cursors.SizeNESW;
                    else
                        MainControl.Cursor = Cursors.SizeNWSE;
                }
                return true;
            }
            else
                return false;
        }
        #region SellectionManage

        /// <summary>
        /// Moves every selected control to the smallest Left among them, starting from the host
        /// width, and keeps each Top. It works on raw Left values without right-to-left mirroring.
        /// </summary>
        public void AlignLeft()
        {
            CleanSellection();
            int x = MainControl.Width;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (control.Left < x) x = control.Left;
            }
            foreach (Control item in selectedControls)
            {
                control = item;
                control.Location = new Point(x, control.Top);
            }
            ShowSellection();
        }
        /// <summary>
        /// Aligns right edges to the largest Left + Width, keeping each width and Top.
        /// </summary>
        public void AlignRight()
        {
            CleanSellection();
            int x = 0;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (control.Left + control.Width > x) x = control.Left + control.Width;
            }
            foreach (Control item in selectedControls)
            {
                control = item;
                control.Location = new Point(x - control.Width, control.Top);
            }
            ShowSellection();
        }
        /// <summary>
        /// Moves every selected control to the smallest Top among them, starting from the host
        /// height.
        /// </summary>
        public void AlignTop()
        {
            CleanSellection();
            int x = MainControl.Height;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (control.Top < x) x = control.Top;
            }
            foreach (Control item in selectedControls)
            {
                control = item;
                control.Location = new Point(control.Left, x);
            }
            ShowSellection();
        }
        /// <summary>
        /// Aligns bottom edges to the largest Top + Height, keeping each height.
        /// </summary>
        public void AlignBottom()
        {
            CleanSellection();
            int x = 0;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (control.Top + control.Height > x) x = control.Top + control.Height;
            }
            foreach (Control item in selectedControls)
            {
                control = item;
                control.Location = new Point(control.Left, x - control.Height);
            }
            ShowSellection();
        }
        /// <summary>
        /// Gives every selected control the tallest height among them; SetWidthUp does the same for
        /// width.
        /// </summary>
        public void SetHeightUp()
        {
            CleanSellection();
            int x = 0;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (x < control.Height) x = control.Height;
            }

            foreach (Control item in selectedControls)
            {
                control = item;
                control.Size = new Size(control.Width, x);
            }
            ShowSellection();
        }
        public void SetWidthUp()
        {
            CleanSellection();
            int x = 0;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (x < control.Width) x = control.Width;
            }

            foreach (Control item in selectedControls)
            {
                control = item;
                control.Size = new Size(x, control.Height);
            }
            ShowSellection();
        }
        /// <summary>
        /// Gives every selected control the shortest height among them, starting from the host
        /// height, so if all are taller than the host they shrink to the host height.
        /// </summary>
        public void SetHeightDown()
        {
            CleanSellection();
            int x = MainControl.Height;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (x > control.Height) x = control.Height;
            }

            foreach (Control item in selectedControls)
            {
                control = item;
                control.Size = new Size(control.Width, x);
            }
            ShowSellection();
        }
        /// <summary>
        /// Works like SetHeightDown for width, starting from the host width.
        /// </summary>
        public void SetWidthDown()
        {
            CleanSellection();
            int x = MainControl.Width;
            Control control;
            foreach (Control item in selectedControls)
            {
                control = item;
                if (x > control.Width) x = control.Width;
            }
            foreach (Control item in selectedControls)
            {
                control = item;
                control.Size = new Size(x, control.Height);
            }
            ShowSellection();
        }
        #endregion
    }
}
