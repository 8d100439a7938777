using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace App.ColorPicking
{
    /// <summary>
    /// This control implements a special button that pops up a
    /// ColorDialog control and lets the user select a color.
    /// It also displays the translated caption of the control.
    /// If you want to let the user erase the color and set it
    /// to Color.Empty, press the Delete key on the button.
    /// </summary>
    class ColorPickerButton : Control
    {
      #region Public controls
        /// <summary>
        /// The inner button that shows the color.
        /// </summary>
        public Control InnerButton;
      #endregion

      #region Private data
        /// <summary>
        /// The description of this control.
        /// </summary>
        private string _Name;
        /// <summary>
        /// The default value of the color.
        /// </summary>
        private System.Drawing.Color _Color;
        /// <summary>
        /// The original caption.
        /// </summary>
        private string _Text;
      #endregion

      #region Setter and getter
        /// <summary>
        /// Getter for the description.
        /// </summary>
        public string GetDescription()
        {
            return _Name;
        }
        /// <summary>
        /// Setter for the description.
        /// </summary>
        public void SetDescription(string value)
        {
            _Name = value;
        }
        /// <summary>
        /// Getter for the default color.
        /// </summary>
        public System.Drawing.Color GetDefaultColor()
        {
            return _Color;
        }
        /// <summary>
        /// Setter for the default color.
        /// </summary>
        public void SetDefaultColor(System.Drawing.Color value)
        {
            _Color = value;
        }
        /// <summary>
        /// Getter for the caption.
        /// </summary>
        public string GetCaption()
        {
            return _Text;
        }
        /// <summary>
        /// Setter for the caption.
        /// </summary>
        public void SetCaption(string value)
        {
            _Text = value;
        }
        /// <summary>
        /// Setter and getter to color.
        /// </summary>
        public System.Drawing.Color Color
        {
            get
            {
                return CGet();
            }
            set
            {
                CSet(value);
            }
        }
        /// <summary>
        /// Get the color.
        /// </summary>
        /// <returns></returns>
        System.Drawing.Color CGet()
        {
            if (this.InnerButton == null)
                return System.Drawing.Color.Empty;
            // An Elegant.Ui.Button is only created for an empty color, so that type reads back as
            // Color.Empty whatever its BackColor holds.
            if (this.InnerButton.GetType() == typeof(Elegant.Ui.Button))
                return System.Drawing.Color.Empty;
            // Only a System.Windows.Forms.Button created by CSet carries a chosen color; the
            // constructor's plain Button reports its default BackColor here.
            return this.InnerButton.BackColor;
        }
        /// <summary>
        /// Replaces the inner button by one that shows the given color.
        /// </summary>
        /// <param name="c"></param>
        void CSet(System.Drawing.Color c)
        {
            // The system control color and an ARGB value of 0 both count as "no color", so picking
            // either shows the empty-color button.
            if (c == SystemColors.Control || c.ToArgb() == 0)
            {
                c = System.Drawing.Color.Empty;
            }
            // The old inner button is removed rather than recolored, because an empty color and a
            // set color need different button types.
            this.Controls.Remove(InnerButton);
            if(c == System.Drawing.Color.Empty)
                this.InnerButton = new Elegant.Ui.Button();
            else
            {
                this.InnerButton = new System.Windows.Forms.Button();
                this.InnerButton.BackColor = c;
            }
            this.InnerButton.Dock = DockStyle.Fill;
            // Every new inner button needs its own Click and KeyUp handlers, or the replacement
            // would ignore clicks and the Delete key.
            this.InnerButton.Click += new EventHandler(ColorIndicator_Click);
            this.InnerButton.KeyUp += new KeyEventHandler(TheButton_KeyUp);
            this.Controls.Add(this.InnerButton);
            // The translated caption is filled in only while Text is empty, so a caption already
            // set is kept across color changes.
            if (this.Text.Length == 0)
                this.Text = Dalratra.Translator.Term(_Text);
            this.InnerButton.Text = this.Text;
        }
      #endregion

      #region Construction
        /// <summary>
        /// Creates the control with an empty color.
        /// </summary>
        public ColorPickerButton()
        {
            // This starting button is a plain WinForms Button, unlike the Elegant.Ui.Button that
            // CSet uses for an empty color.
            InnerButton = new Button();
            _Name = "";
            _Color = System.Drawing.Color.Empty;
            _Text = "";
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // The transparent back color depends on the SupportsTransparentBackColor style set
            // just before; without it, setting Transparent throws.
            this.BackColor = System.Drawing.Color.Transparent;
            this.InnerButton.Dock = DockStyle.Fill;
            this.InnerButton.Click += new EventHandler(ColorIndicator_Click);
            this.InnerButton.KeyUp += new KeyEventHandler(TheButton_KeyUp);
            this.Controls.Add(this.InnerButton);
        }
      #endregion

      #region Functioning
        /// <summary>
        /// Applies the translated caption and the default color, called on a language change.
        /// </summary>
        public void RefreshAppearance()
        {
            // Text is set before CSet, so the non-empty Text skips CSet's own lookup and the fresh
            // translation reaches the inner button.
            this.Text = Dalratra.Translator.Term(_Text);
            CSet(_Color);
        }
        /// <summary>
        /// Handles the keystrokes of InnerButton.
        /// </summary>
        /// <param name="who"></param>
        /// <param name="e"></param>
        void TheButton_KeyUp(object who, KeyEventArgs e)
        {
            // KeyUp is used, so the color is cleared only after Delete is released, with no
            // modifier keys held.
            if (e.KeyData == Keys.Delete)
                CSet(System.Drawing.Color.Empty);
        }
        /// <summary>
        /// Handles the click by creating a ColorDialog.
        /// </summary>
        /// <param name="who"></param>
        /// <param name="e"></param>
        void ColorIndicator_Click(object who, EventArgs e)
        {
            System.Windows.Forms.ColorDialog c = new ColorDialog();
            // The dialog starts from the current color; an empty color leaves the dialog's own
            // default.
            c.Color = CGet();
            // A cancelled dialog leaves the button unchanged.
            if (c.ShowDialog() == DialogResult.OK)
            {
                CSet(c.Color);
            }
        }
      #endregion
    }
}
