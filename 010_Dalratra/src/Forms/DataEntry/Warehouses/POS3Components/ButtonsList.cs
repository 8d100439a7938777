/*
 * Keeps a flowing row of toggle buttons meant to have at most one pressed. AddButton builds each
 * button and hooks its PressedChanged, so pressing one clears every other child and then raises
 * ValueChanged. SelectedTag and SetPressedByTag find buttons by tag, and each child is cast to
 * XtrToggleButton.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.DalratraControls.XtrRibbon;

namespace Dalratra.Forms.DataEntry.Warehouses.POS3Components
{
    public class ButtonsList : Dalratra.Controls.SpControls.SpFlowLayoutPanel
    {
        /// <summary>
        /// Read only inside AddButton, so a new value applies to buttons added afterwards and
        /// leaves existing ones at their size; the constructor starts it at 80 by 30.
        /// </summary>
        public Size DefaultButtonSize { get { return defaultButtonSize; } set { defaultButtonSize = value; } }
        private Size defaultButtonSize;
        public override string ToString()
        {
            return "Count = "+ Controls.Count + ", ";
        }

        public ButtonsList()
        {
            DefaultButtonSize = new Size(80, 30);
        }

        public XtrToggleButton AddButton(string BIm, string Txt, object BtTag)
        {
            XtrToggleButton btn = new XtrToggleButton();
            btn.Size = DefaultButtonSize;
            btn.BImage2_Add = BIm;
            btn.Text = Txt;
            btn.Tag = BtTag;
            Controls.Add(btn);
            btn.Click += new EventHandler(Button_Click);
            btn.PressedChanged += new EventHandler((ce, ev) => OnButtonPressedChanged(((XtrToggleButton)ce))); 
            return btn;
        }

        void OnButtonPressedChanged(XtrToggleButton Btn) 
        {
            if (Btn.Pressed)
                foreach (Control c in Controls)
                    if (c != Btn) SetPressed((XtrToggleButton)c, false);
            // Raised on every pressed change, whether the button went up or down, with null event
            // args.
            if (ValueChanged != null) ValueChanged(this, null); 
        }
        public event EventHandler ValueChanged;
        public object SelectedTag
        {
            get
            {
                foreach (Control c in Controls)
                    if (((XtrToggleButton)c).Pressed) return c.Tag;
                return null;
            }
        }

        public void SetPressedByTag(object Ov, bool Prsd)
        {
            // Every child whose tag matches through IsEqualString is set, so buttons sharing a tag
            // change together.
            foreach (Control c in Controls)
                if (Classes.Functions.IsEqualString(c.Tag, Ov))
                    SetPressed((XtrToggleButton)c, Prsd);
        }

        void SetPressed(XtrToggleButton Btn, bool Prsd)
        {
            Btn.Pressed = Prsd;
        }

        private void Button_Click(object sender, EventArgs e)
        {
        }
    }
}
