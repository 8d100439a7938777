/*
 * Builds a touch keypad from fifteen NumberSingleButton children in a three-column, five-row grid
 * and turns their clicks into keystrokes. AddButton creates each child with a caption, a value and
 * a grid cell, and setSizeNPos derives its bounds from the keypad's size. OnSizeChanged repeats
 * that layout for every child. A click raises ButtonWillClick (for the Enter value only) and then
 * ButtonClicked, whose built-in handler key sends the value as keyboard input unless AutoSentKey
 * is false. Font, ForeColor and both style colours are pushed down to the children when they
 * change here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Dalratra.Controls.EnterDataXtra
{
    public class NumberButtons : Control
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Drawing.Font ButtonFont { get; set; }

        /// <summary>
        /// Raised before ButtonClicked, and only when the clicked button's value is "Enter"; the
        /// constructor seeds it with the empty wClick handler so raising it never meets a null
        /// delegate.
        /// </summary>
        public event EventHandler ButtonWillClick;

        /// <summary>
        /// The constructor seeds this with key, so keystrokes are sent before any handler added
        /// later with += runs.
        /// </summary>
        public event ButtonEventHandler ButtonClicked;
        [DllImport("user32")]
        public static extern void keybd_event(byte bVk, byte bScan, int dwFlags, int dwExtraInfo);

        NumberSingleButton N7;
        NumberSingleButton N8;
        NumberSingleButton N9;
        NumberSingleButton N4;
        NumberSingleButton N5;
        NumberSingleButton N6;
        NumberSingleButton N1;
        NumberSingleButton N2;
        NumberSingleButton N3;
        NumberSingleButton N0;
        NumberSingleButton Nb;
        NumberSingleButton N10;
        NumberSingleButton N11;
        NumberSingleButton N12;
        NumberSingleButton N00;

        Color styleColor;
        Color styleColor2;

        /// <summary>
        /// Setting it recolours every existing child; buttons added afterwards copy the stored
        /// value in AddButton.
        /// </summary>
        public Color StyleColor
        {
            get { return styleColor; }
            set
            {
                foreach (NumberSingleButton c in Controls)
                    c.StyleColor = value;
                styleColor = value;
                Invalidate();
            }

        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            foreach (NumberSingleButton c in Controls)
                c.ForeColor = ForeColor;
            Invalidate();
        }

        public Color StyleColor2
        {
            get { return styleColor2; }
            set
            {
                foreach (NumberSingleButton c in Controls)
                    c.StyleColor2 = value;
                styleColor2 = value;
                Invalidate();
            }
        }

        public NumberButtons()
            : base()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
            Font = new Font("arial", 18, FontStyle.Bold);

            // Caption (second argument) and value (third) differ on the bottom rows: the button
            // captioned "submit" sends Back and "Clear" sends Enter, and key acts on the value
            // only.
            AddButton(N7, "7", "7", new Point(0, 0));
            AddButton(N8, "8", "8", new Point(1, 0));
            AddButton(N9, "9", "9", new Point(2, 0));
            AddButton(N4, "4", "4", new Point(0, 1));
            AddButton(N5, "5", "5", new Point(1, 1));
            AddButton(N6, "6", "6", new Point(2, 1));
            AddButton(N1, "1", "1", new Point(0, 2));
            AddButton(N2, "2", "2", new Point(1, 2));
            AddButton(N3, "3", "3", new Point(2, 2));
            AddButton(N0, "0", "0", new Point(0, 3));
            AddButton(Nb, ".", ".", new Point(1, 3));
            AddButton(N10, "submit", "Back", new Point(2, 3));
            AddButton(N11, "View", "Delete", new Point(2, 4));
            AddButton(N12, "Del", "Esc", new Point(1, 4));
            AddButton(N00, "Clear", "Enter", new Point(0, 4));

            ButtonClicked = new ButtonEventHandler(key);
            ButtonWillClick = new EventHandler(wClick);
        }

        /// <summary>
        /// Matches captions, not values, ignoring case; returns null when nothing matches.
        /// </summary>
        public NumberSingleButton this[string bName]
        {
            get
            {
                bName = bName.ToLower();
                foreach (Control c in Controls)
                {
                    NumberSingleButton b = c as NumberSingleButton;
                    if (bName == b.Text.ToLower())
                        return b;
                }
                return null;
            }
        }


        void wClick(object c, EventArgs e)
        {

        }

        bool autoSendKey = true;

        public bool AutoSentKey
        {
            get
            {
                return autoSendKey;
            }
            set
            {
                autoSendKey = value;
            }
        }

        /// <summary>
        /// Keystrokes go to whatever has focus, so the grandparent is focused first; the keypad
        /// must sit two container levels deep or Parent.Parent is null.
        /// </summary>
        void key(NumberSingleButton c, ButtonEventArgs e)
        {
            if (!autoSendKey)
                return;
            Control fc = Parent.Parent;
            fc.Focus();
            switch (e.Value)
            {
                // Virtual-key 13 is Return and 46 is Delete.
                case "Enter":
                    keybd_event(13, 0x45, 1, 0);
                    break;
                case "Delete":
                    SendKeys.Send("{DEL}");
                    keybd_event(46, 0x45, 1, 0);
                    break;
                case "Back":
                    SendKeys.Send("{BACKSPACE}");
                    break;
                case "Esc":
                    SendKeys.Send("{ESC}");
                    break;
                // Digits and "." are sent as literal text.
                default:
                    SendKeys.Send(e.Value);
                    break;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            foreach (NumberSingleButton c in Controls)
                c.Font = Font;
            Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            AdjustSizeAndPos();
            Invalidate();
        }

        void AdjustSizeAndPos()
        {
            foreach (NumberSingleButton c in Controls)
                setSizeNPos(c);
        }
        void setSizeNPos(NumberSingleButton c)
        {
            // Each cell is a third of the width and a fifth of the height; the 1+ and -1 cancel.
            c.Size = new Size(1 + Width / 3 - 1, 1 + Height / 5 - 1);
            // Each step along a row or column is pulled back one pixel so neighbouring borders
            // overlap: in a 300x250 keypad a button is 100x50, and cell (2,3) lands at Left
            // 200-2=198, Top 150-3=147.
            c.Left = c.Width * c.MyPlace.X - c.MyPlace.X;
            c.Top = c.Height * c.MyPlace.Y - c.MyPlace.Y;
        }

        public void AddButton(NumberSingleButton Nb, string Txt, string Vlu, Point Fp)
        {
            Nb = new NumberSingleButton();
            Nb.Font = Font;
            Nb.Text = Txt;
            Nb.Value = Vlu;
            Nb.MyPlace = Fp;
            // Uses the keypad's size at this moment; OnSizeChanged later recomputes every
            // position.
            setSizeNPos(Nb);
            Nb.StyleColor = styleColor;
            Nb.StyleColor2 = styleColor2;
            Nb.Click += new EventHandler(delegate(object c, EventArgs e)
            {
                // The sender is cast back to NumberSingleButton to read its value for both events.
                if ((c as NumberSingleButton).Value == "Enter")
                    ButtonWillClick(c, e);
                ButtonClicked(c as NumberSingleButton, new ButtonEventArgs((c as NumberSingleButton).Value));
            });
            Controls.Add(Nb);
        }
    }

}
