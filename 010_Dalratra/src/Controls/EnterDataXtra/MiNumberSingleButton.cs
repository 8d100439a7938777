/*
 * Draws a rounded, gradient-filled button that shows its Text centred and holds a string Value,
 * with ButtonEventArgs and a delegate type for passing a value on. The text position is computed
 * on resize and reused by both the pressed drawing and OnPaint. Pressing draws a pressed look
 * straight onto a new Graphics, and releasing forces a full repaint.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataXtra {
    public class NumberSingleButton : Control {
        public Color StyleColor = Color.Gray;
        public Color StyleColor2 = Color.White;
        public Point MyPlace = new Point(0, 0);
        // The value the button stands for (NumberButtons sets Value, XtrButtonsSwitcher Vlu): one value under both names.
        public string Value = "";
        public string Vlu { get { return Value; } set { Value = value; } }
        Point stringPoint = new Point(0, 0);

        protected override void OnSizeChanged(EventArgs e)
        {
            // Centres the text: with Width 40, Height 30 and a measured 20x14 string, stringPoint
            // becomes (10, 8); it is recomputed only here, on resize.
            var stringSize = CreateGraphics().MeasureString(Text, Font);
            stringPoint = new Point((int)((Width - stringSize.Width) / 2), (int)((Height - stringSize.Height) / 2));
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            Graphics g = CreateGraphics();
            // The colours are passed in the reverse order to OnPaint, which inverts the gradient
            // to show the pressed state.
            MiGraphics.FillRoundRectangle(new Rectangle(0, 0, Width - 1, Height - 1), g, StyleColor, StyleColor2);
            MiGraphics.DrawRoundRectangle(new Rectangle(0, 0, Width - 1, Height - 1), g, Color.Gray);
            g.DrawString(Text, Font, new SolidBrush(Color.Gray), stringPoint.X, stringPoint.Y);
        }

        /// <summary>
        /// Every release raises MouseUp, then repaints the normal look.
        /// </summary>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
            base.OnMouseUp(e);
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e) {
            // The gradient fill is skipped until ProgramProperties.ProgramLoaded is set, leaving
            // only the border and text.
            if (Dalratra.Classes.ProgramProperties.ProgramLoaded) MiGraphics.FillRoundRectangle(new Rectangle(0, 0, Width - 1, Height - 1), e.Graphics, StyleColor2, StyleColor);
            MiGraphics.DrawRoundRectangle(new Rectangle(0, 0, Width - 1, Height - 1), e.Graphics, MiGraphics.BorderColor);
            e.Graphics.DrawString(Text, Font, new SolidBrush(ForeColor), stringPoint.X, stringPoint.Y);
        }
    }

    public delegate void ButtonEventHandler(NumberSingleButton sender, ButtonEventArgs e);
    /// <summary>
    /// Carries a string value to ButtonEventHandler subscribers.
    /// </summary>
    public class ButtonEventArgs : EventArgs {
        public string Value = "";
        public ButtonEventArgs(string Vlu)
        {
            Value = Vlu;
        }
    }
}
