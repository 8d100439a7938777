/*
 * Builds a fixed-size time entry box that wraps a YxTimeControl and adds four buttons above it and
 * four below it, each stepping one column of the time down (top row) or up (bottom row). Mouse
 * moves hit-test the pointer into an item number (1–4 top, 6–9 bottom, 0 for none), kept in
 * ValueHolder. That number drives both the hover and press highlights, drawn straight onto the
 * control, and the value step, which is applied once on press and then every 200 ms by the timer
 * until release. Value, date and format properties are passed through to the inner time control,
 * and its PublicSet and ValueChanged events are raised again with this control as sender.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Drawing.Imaging;
using System.Windows.Forms.Design;
using Dalratra.Controls.XtraControls.XtrPopup;
namespace Dalratra.Controls.EnterData.YXDateTime
{
    /// <summary>
    /// Hosts the time control between two 15-pixel button strips; every value and format setting is
    /// held by TimeControl, not by this class.
    /// </summary>
    public class YXDigitalTimeDateSelector : Control
    {
        #region Fields
        /// <summary>
        /// Repeats the step of the button under the pointer while the mouse is held; enabled on
        /// mouse down, disabled on mouse up.
        /// </summary>
        private Timer MyTimer;
        private Brush White;
        /// <summary>
        /// Style index the brushes were last built for; starting at -1 makes the first
        /// PrepareBrushes call build them, since BrushMethod never returns a negative index.
        /// </summary>
        private int MyJob;
        /// <summary>
        /// Height of each button strip, which also sets the hit-test bands and the vertical offset
        /// of TimeControl.
        /// </summary>
        private int LargeHeight;
        private Brush BgBrush;
        private Brush BgBrushLight;
        private Brush BrushYellowLight;
        private Brush wBrush;
        private Brush BrushLightOrg;
        private Brush BrushOrgLight;
        private Image DisableIm;
        private Image EnableIm;
        public YxTimeControl TimeControl;
        /// <summary>
        /// Left edges of the four button columns: 2, 38, 74 and 118, each BtWidth (34) wide, so the
        /// columns cover x 2–36, 38–72, 74–108 and 118–152.
        /// </summary>
        private int FirstLeft;
        private int ScLeft;
        private int ThLeft;
        private int FoLeft;
        private int BtWidth;
        /// <summary>
        /// Item currently under the pointer, as returned by ButtonAtPoint: 1–4 in the top strip,
        /// 6–9 in the bottom strip, 0 when none.
        /// </summary>
        private int ValueHolder;
        #endregion
        #region PublicVars
        /// <summary>
        /// Forwarded to TimeControl.View12Hours; this class keeps no copy.
        /// </summary>
        public bool View12Hours
        {
            get
            {
                return TimeControl.View12Hours;
            }
            set
            {
                TimeControl.View12Hours = value;
            }
        }
        /// <summary>
        /// Forwarded to TimeControl.DefaultDate.
        /// </summary>
        public DateTime? DefaultDate
        {
            get
            {
                return TimeControl.DefaultDate;
            }
            set
            {
                TimeControl.DefaultDate = value;
            }
        }
        #endregion
        #region Events
        /// <summary>
        /// The constructor subscribes an empty private handler to each of these events, so the
        /// Invoke calls in Txb_PublicSet and Txb_ValueChanged never run on a null delegate.
        /// </summary>
        public event EventHandler PublicSet;
        public event EventHandler ValueChanged;
        #endregion
        // The selector sets its value in one step (its time box raises ValueChanged once it is set), so a raised change is complete.
        public bool UpdatingCompleted { get { return true; } }
        #region Initialization
        public YXDigitalTimeDateSelector()
        {
            // Item 0 means no button is hovered, so the first mouse move always compares against
            // nothing.
            MyJob = -1;
            LargeHeight = 15;
            FirstLeft = 2;
            // Each column's left edge is derived from the previous one, so moving FirstLeft shifts
            // all four columns and their hit areas together.
            ScLeft = FirstLeft + 36;
            ThLeft = ScLeft + 36;
            FoLeft = ThLeft + 44;
            BtWidth = 34;
            ValueHolder = 0;

            DisableIm = Dalratra.Properties.Resources.Pic009;
            EnableIm = Dalratra.Properties.Resources.Pic008;
            TimeControl = new YxTimeControl();
            this.Font = new Font(System.Drawing.SystemFonts.DefaultFont.FontFamily, 24, FontStyle.Bold);
               
            White = BrushHolder.MWhite;

            // Setting MinimumSize and MaximumSize to the same 155 x 64 locks the size, which keeps
            // the bottom strip at y 50 and the hit test at y 49 in line with the control's height.
            Size StdS = new Size(155, 64);

            this.Size = StdS;
            this.MinimumSize = StdS;
            this.MaximumSize = StdS;

            TimeControl.Width = this.Width;
            // The inner control starts just below the top strip and spans the full width, leaving
            // the strips free for the buttons.
            TimeControl.Location = new Point(0, LargeHeight);
            this.Controls.Add(TimeControl);
            this.MouseMove += new MouseEventHandler(YXDigitalTimeDateSelector_MouseMove);
            this.MouseLeave += new EventHandler(YXDigitalTimeDateSelector_MouseLeave);
            this.MouseDown += new MouseEventHandler(YXDigitalTimeDateSelector_MouseDown);
            this.MouseUp += new MouseEventHandler(YXDigitalTimeDateSelector_MouseUp);



            // Creats Timer  
            MyTimer = new Timer();

            // While a button is held, the column steps once on mouse down and then once per tick.
            MyTimer.Interval = 200; // Set Timer Interval to 200 ms = 0.2 s
            // Set Event Handler
            MyTimer.Tick += new EventHandler(MyTimer_Tick);


            // Builds the gradient brushes before any paint or mouse handler can use them.
            PrepareBrushes();

            ValueChanged += new EventHandler(YXDigitalTimeDateSelector_ValueChanged);
            PublicSet += new EventHandler(YXDigitalTimeDateSelector_PublicSet);
            TimeControl.PublicSet += new EventHandler(Txb_PublicSet);
            
        }

        /// <summary>
        /// Raises this control's PublicSet, passing on the inner control's event args with this
        /// control as sender.
        /// </summary>
        void Txb_PublicSet(object sender, EventArgs e)
        {
            PublicSet.Invoke(this, e);
        }

        private void YXDigitalTimeDateSelector_PublicSet(object sender, EventArgs e)
        {
           
        }


        private void YXDigitalTimeDateSelector_ValueChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Steps the button under the pointer at the time of the tick; once the pointer leaves
        /// every button, the item is 0 and the tick does nothing.
        /// </summary>
        void MyTimer_Tick(object sender, EventArgs e)
        {
            MyRItmP(GetMyRItm());
        }
        /// <summary>
        /// Maps an item to a step on TimeControl: items 1–4 add -1 to columns 0–3, and items 6–9
        /// add +1 to the same columns. For example, item 7 calls AddValue(1, 1).
        /// </summary>
        void MyRItmP(int itemmt)
        {
            switch (itemmt)
            {
                case 1:
                    TimeControl.AddValue(-1, 0);
                    break;
                case 2:
                    TimeControl.AddValue(-1, 1);
                    break;
                case 3:
                    TimeControl.AddValue(-1, 2);
                    break;
                case 4:
                    TimeControl.AddValue(-1, 3);
                    break;
                case 6:
                    TimeControl.AddValue(1, 0);
                    break;
                case 7:
                    TimeControl.AddValue(1, 1);
                    break;
                case 8:
                    TimeControl.AddValue(1, 2);
                    break;
                case 9:
                    TimeControl.AddValue(1, 3);
                    break;
                default:
                    break;

            }

        }


        /// <summary>
        /// Puts back the strip background, redraws the hover highlight on the released button, then
        /// stops the repeat.
        /// </summary>
        void YXDigitalTimeDateSelector_MouseUp(object sender, MouseEventArgs e)
        {
            if (GetMyRItm() > 0)
            {
                MyDjIt(GetMyRItm(), this.CreateGraphics(), GetMyRItm() > 5 ? BgBrushLight : BgBrush);
                MyDjIt(GetMyRItm(), this.CreateGraphics(), GetMyRItm() > 5 ? wBrush : BrushYellowLight);
                MyTimer.Enabled = false;
            }
        }

        /// <summary>
        /// Shows the pressed highlight, applies one step at once so a short click still changes the
        /// value, then starts the repeat timer.
        /// </summary>
        void YXDigitalTimeDateSelector_MouseDown(object sender, MouseEventArgs e)
        {
            if (GetMyRItm() > 0)
            {
                MyDjIt(GetMyRItm(), this.CreateGraphics(), GetMyRItm() > 5 ? BrushOrgLight : BrushLightOrg);
                MyRItmP(GetMyRItm());
                MyTimer.Enabled = true;
            }

        }

        /// <summary>
        /// Clears the highlight of the button last hovered and resets the item to 0, so a running
        /// timer no longer steps anything.
        /// </summary>
        void YXDigitalTimeDateSelector_MouseLeave(object sender, EventArgs e)
        {
            if (GetMyRItm() > 0)
            {
                MyDjIt(GetMyRItm(), this.CreateGraphics(), GetMyRItm() > 5 ? BgBrushLight : BgBrush);
                SetMyItm(0);
            }
        }

        /// <summary>
        /// Only when the pointer crosses into a different item does it restore the old button's
        /// strip background and highlight the new one; this keeps the button from being redrawn on
        /// every move within it.
        /// </summary>
        void YXDigitalTimeDateSelector_MouseMove(object sender, MouseEventArgs e)
        {
            int itm = ButtonAtPoint(e.X, e.Y);
            if (!(itm == GetMyRItm()))
            {
                MyDjIt(GetMyRItm(), this.CreateGraphics(), GetMyRItm() > 5 ? BgBrushLight : BgBrush);
                SetMyItm(itm);
               
            }
            this.Cursor = itm > 0 ? Cursors.Hand : Cursors.Default;
        }
        #endregion
        #region additionals MYITM
        /// <summary>
        /// Items above 5 are in the bottom strip, and callers use that test to pick the
        /// bottom-strip brush variants.
        /// </summary>
        int GetMyRItm()
        {
            return ValueHolder;
        }

        /// <summary>
        /// Stores the item and draws its hover highlight right away through CreateGraphics; item 0
        /// draws nothing, because MyDjIt has no case for it.
        /// </summary>
        void SetMyItm(int value)
        {
            ValueHolder = value;
            MyDjIt(ValueHolder, this.CreateGraphics(), ValueHolder > 5 ? wBrush : BrushYellowLight);
        }
        /// <summary>
        /// Finds the strip from y, then the column from x. With a height of 64, y up to 15 is the
        /// top strip and y from 49 is the bottom one. For example, (80, 55) falls in the bottom
        /// strip and the 74–108 column, giving item 8.
        /// </summary>
        int ButtonAtPoint(int xLoc, int yLoc)
        {
            int c = 0;

            byte at = 0;
            if (yLoc <= LargeHeight)
                at = 1;
            else if (yLoc >= this.Height - LargeHeight)
            {
                at = 2;
            }
            // Points in the middle band, or in the gaps between columns such as x 109–117, fall
            // through to 0.
            if (at>0)
            {
                if (at < 2)
                {
                    if (xLoc >= FirstLeft && xLoc <= FirstLeft + BtWidth)
                        return 1;
                    else if (xLoc >= ScLeft && xLoc <= ScLeft + BtWidth)
                        return 2;

                    else if (xLoc >= ThLeft && xLoc <= ThLeft + BtWidth)
                        return 3;

                    else if (xLoc >= FoLeft && xLoc <= FoLeft + BtWidth)
                        return 4;
                }
                else
                {
                    if (xLoc >= FirstLeft && xLoc <= FirstLeft + BtWidth)
                        return 6;
                    else if (xLoc >= ScLeft && xLoc <= ScLeft + BtWidth)
                        return 7;

                    else if (xLoc >= ThLeft && xLoc <= ThLeft + BtWidth)
                        return 8;

                    else if (xLoc >= FoLeft && xLoc <= FoLeft + BtWidth)
                        return 9;
                }
            }

            return c;

        }

        /// <summary>
        /// Applies the form style color and left-to-right layout, and starts relaying the inner
        /// ValueChanged event. ValueChanged is raised only after this has been called, and each
        /// call adds one more subscription, so calling it twice raises the event twice per change.
        /// </summary>
        public void PrepareMe()
        {
            BackColor = Dalratra.Classes.ProgramProperties.StyleFormColor;
            RightToLeft = RightToLeft.No;
            TimeControl.RightToLeft = RightToLeft.No;
            TimeControl.ValueChanged += new EventHandler(Txb_ValueChanged);
        }

        /// <summary>
        /// Passes null as the event args instead of the inner control's args.
        /// </summary>
        private void Txb_ValueChanged(object sender, EventArgs e)
        {
            ValueChanged.Invoke(this, null);
        }
        #endregion
        #region pPaint
        protected override void OnPaint(PaintEventArgs e)
        {
            MyP(e.Graphics);
        }
        /// <summary>
        /// Returns the selected index of the main form's style combo once the program has loaded,
        /// and 0 before that, so brushes built early use the default style.
        /// </summary>
        int BrushMethod()
        {
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
                return Launcher.ProgramEntry.MainForm.CmbStyle.SelectedIndex;
            else
                return 0;
        }


        /// <summary>
        /// Rebuilds every gradient brush only when the style index differs from MyJob; otherwise
        /// the existing brushes are kept.
        /// </summary>
        void PrepareBrushes()
        {
            if (!(BrushMethod() == MyJob))
            {
                BgBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0), new Point(0, LargeHeight), Color.DimGray, PopUpTools.ControlBackColor1);
                BgBrushLight = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0), new Point(0, LargeHeight + 1), PopUpTools.ControlBackColor1, Color.DimGray);

                // After loading, the hover gradients blend with the form style color; before that,
                // they blend with WhiteSra.MWhite.
                if (Dalratra.Classes.ProgramProperties.ProgramLoaded)
                {
                    BrushYellowLight = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0),
                                                           new Point(0, LargeHeight), Color.OrangeRed,
                                                               Dalratra.Classes.ProgramProperties.StyleFormColor);

                    wBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0),
                                                           new Point(0, LargeHeight + 1), Dalratra.Classes.ProgramProperties.StyleFormColor,
                                                               Color.OrangeRed);
                }
                else
                {
                    BrushYellowLight = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0),
                                                          new Point(0, LargeHeight), Color.OrangeRed,
                                                              WhiteSra.MWhite);
                    wBrush = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0),
                                                           new Point(0, LargeHeight + 1), WhiteSra.MWhite,
                                                               Color.OrangeRed);
                }

                BrushLightOrg = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0),
                                                           new Point(0, LargeHeight), Color.OrangeRed,
                                                               WhiteSra.MWhite);
                BrushOrgLight = new System.Drawing.Drawing2D.LinearGradientBrush(new System.Drawing.Point(0, 0),
                                                       new Point(0, LargeHeight + 1), WhiteSra.MWhite,
                                                           Color.OrangeRed);
            }

        }
        /// <summary>
        /// Paints the two strip backgrounds, then draws all eight buttons with Brushes.Gray, which
        /// PrintBt treats as "icon only". Any highlight drawn through CreateGraphics is therefore
        /// lost on the next repaint.
        /// </summary>
        void MyP(Graphics g)
        {
            PrepareBrushes();

            g.FillRectangle(BgBrush, 0, 0, this.Width, LargeHeight);
            // The bottom strip begins at y 50, matching the offset PrintBt uses for the bottom
            // buttons.
            g.FillRectangle(BgBrushLight, 0, 50, this.Width, LargeHeight);
            MyDjIt(1, g, Brushes.Gray);
            MyDjIt(2, g, Brushes.Gray);
            MyDjIt(3, g, Brushes.Gray);

            MyDjIt(4, g, Brushes.Gray);

            MyDjIt(6, g, Brushes.Gray);
            MyDjIt(7, g, Brushes.Gray);
            MyDjIt(8, g, Brushes.Gray);

            MyDjIt(9, g, Brushes.Gray);
        }
        /// <summary>
        /// Turns an item into a strip and a column; items 0 and 5 match no case and draw nothing.
        /// </summary>
        void MyDjIt(int Itm, Graphics g, Brush B1)
        {
            switch (Itm)
            {
                case 1:
                    PrintBt(true, FirstLeft, g, B1);
                    break;
                case 2:
                    PrintBt(true, ScLeft, g, B1);
                    break;
                case 3:
                    PrintBt(true, ThLeft, g, B1);
                    break;
                case 4:
                    PrintBt(true, FoLeft, g, B1);
                    break;
                case 6:
                    PrintBt(false, FirstLeft, g, B1);
                    break;
                case 7:
                    PrintBt(false, ScLeft, g, B1);
                    break;
                case 8:
                    PrintBt(false, ThLeft, g, B1);
                    break;
                case 9:
                    PrintBt(false, FoLeft, g, B1);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Each button is a 34 x 13 rectangle inset one pixel, at y 1 in the top strip or y 51 in
        /// the bottom strip. The brush fill goes under the icon image, with DisableIm used for the
        /// top row and EnableIm for the bottom row.
        /// </summary>
        public void PrintBt( bool InTop,int Lft, Graphics g, Brush B1)
        {
            Rectangle ShowR = new Rectangle(Lft, (InTop ? 0 : 50 ) + 1, BtWidth, LargeHeight - 2);
            // The check compares against the Brushes.Gray instance, so passing that exact brush
            // skips the fill and only the icon is drawn.
            if (!(B1 == Brushes.Gray))
            {
                if (InTop) g.FillRectangle(B1, ShowR); else g.FillRectangle(B1, ShowR);
            }
            g.DrawImage(InTop ? DisableIm : EnableIm, ShowR);
        }

        #endregion
        #region Additionals
        #region GetPutValues

        /// <summary>
        /// Reads and writes pass straight to TimeControl.Value; a null value is handled there.
        /// </summary>
        public DateTime? Value
        {
            get
            {
                return TimeControl.Value;
            }
            set
            {
                TimeControl.Value = value;
            }
        }
        /// <summary>
        /// Numeric form of the value, also held entirely by TimeControl.
        /// </summary>
        public Double ValueNumber
        {
            get
            {
                return TimeControl.ValueNumber;
            }
            set
            {
                TimeControl.ValueNumber = value;
            }
        }

        /// <summary>
        /// Forwards to TimeControl.SetDate, which keeps whatever rules it applies to a null date.
        /// </summary>
        public void SetDate(DateTime? NewDt)
        {
            TimeControl.SetDate(NewDt);
        }


        #endregion

        #endregion
    }
}
