using System;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    /// <summary>
    /// Text box helpers of the form rules: a grey hint shown while the box is empty (watermark),
    /// and a read-only state with its colouring.
    /// </summary>
    public static class XtrTextBox
    {
        public enum WatermarkType
        {
            DefaultForeColor
        }

        public enum ColoringType
        {
            White
        }

        /// <summary>
        /// Lays a grey label with the hint over the box's editor; it hides while the box has text
        /// or the focus. Calling again changes the hint.
        /// </summary>
        public static void SetWaterMarkText(Elegant.Ui.TextBox box, string text, WatermarkType type)
        {
            System.Windows.Forms.TextBox editor = null;
            foreach (Control c in box.Controls)
                if (c is System.Windows.Forms.TextBox) editor = (System.Windows.Forms.TextBox)c;
            if (editor == null) return;
            System.Windows.Forms.Label mark = null;
            foreach (Control c in editor.Controls)
                if (c is System.Windows.Forms.Label && (string)c.Tag == "Watermark") mark = (System.Windows.Forms.Label)c;
            if (mark == null)
            {
                mark = new System.Windows.Forms.Label();
                mark.Tag = "Watermark";
                mark.ForeColor = SystemColors.GrayText;
                mark.BackColor = Color.Transparent;
                mark.Dock = DockStyle.Fill;
                mark.Click += delegate { editor.Focus(); };
                EventHandler update = delegate { mark.Visible = editor.TextLength == 0 && !editor.Focused; };
                editor.TextChanged += update;
                editor.GotFocus += update;
                editor.LostFocus += update;
                editor.Controls.Add(mark);
                update(null, EventArgs.Empty);
            }
            mark.Text = text;
            mark.RightToLeft = box.RightToLeft;
        }

        public static void SetReadOnly(Elegant.Ui.TextBox box, bool value, ColoringType coloring)
        {
            box.ReadOnly = value;
            if (value && coloring == ColoringType.White) box.BackColor = Color.White;
        }
    }
}
