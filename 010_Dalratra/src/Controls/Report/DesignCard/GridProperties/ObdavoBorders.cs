/*
 * Edits a four-sided border setting held as an integer bitmask, with one toggle button for each
 * side and a centre button. ObdavoValue builds the mask from the checked toggles, and SetBorder
 * splits an integer back onto them. Toggle changes raise ValueChanged unless the Prt_Prop guard is
 * set. The centre button raises AcceptChanges. ValueString gives the text form of the current
 * mask.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui;
using Dalratra.Classes;

namespace Dalratra.Controls.Report.DesignCard.GridProperties {
    public partial class ObdavoBorders : System.Windows.Forms.UserControl {
        public event System.EventHandler ValueChanged;
        public event System.EventHandler AcceptChanges;
        public ObdavoBorders() {
            InitializeComponent();

            this.BackColor = ProgramProperties.StyleFormColor;
            this.TogUp.CheckedChanged += new EventHandler(TogglesChanged);
            this.TogDown.CheckedChanged += new EventHandler(TogglesChanged);
            this.TogRight.CheckedChanged += new EventHandler(TogglesChanged);
            this.TogLeft.CheckedChanged += new EventHandler(TogglesChanged);
            this.MyBorders.ButtonClick += new EventHandler(MyBordersButtonClick);
            // The class raises both events without a null check, so it subscribes its own empty
            // handlers here to keep each invocation list non-null.
            ValueChanged += new EventHandler(ItemChanged);
            AcceptChanges += new EventHandler(AcceptChanged);
        }


        private void AcceptChanged(object sender, EventArgs e) {

        }

        /// <summary>
        /// The centre button confirms the current selection rather than changing it.
        /// </summary>
        private void MyBordersButtonClick(object sender, EventArgs e) {
            AcceptChanges(this, e);
        }

        /// <summary>
        /// While this is true, toggle changes do not raise ValueChanged. It is set during bulk
        /// updates and while ValueChanged is being raised.
        /// </summary>
        private bool Prt_Prop = false;
        private void TogglesChanged(object sender, EventArgs e) {
            if (!Prt_Prop) {
                // A disabled control raises nothing when a toggle changes.
                if (this.Enabled) {
                    Prt_Prop = true;
                    ValueChanged(this, e);
                    Prt_Prop = false;
                }
            }

        }

        private void ItemChanged(object sender, EventArgs e) {
        }

        public int ObdavoValue {
            get {
                // Starts at None and ORs in the flag of each checked toggle. For example, with Up
                // and Left checked the result is Up | Left.
                BorderLines P = BorderLines.None;
                if (this.TogUp.Checked) {
                    if (P == BorderLines.None)
                        P = BorderLines.Up;
                    else
                        P = P | BorderLines.Up;
                }
                if (this.TogDown.Checked) {
                    if (P == BorderLines.None)
                        P = BorderLines.Down;
                    else
                        P = P | BorderLines.Down;
                }
                if (this.TogLeft.Checked) {
                    if (P == BorderLines.None)
                        P = BorderLines.Left;
                    else
                        P = P | BorderLines.Left;
                }
                if (this.TogRight.Checked) {
                    if (P == BorderLines.None)
                        P = BorderLines.Right;
                    else
                        P = P | BorderLines.Right;
                }
                return (int)P;
            }
            set {
                this.SetBorder(value);
            }

        }

        /// <summary>
        /// Sets all four toggles to the same state with the guard raised, so no ValueChanged fires
        /// for each one.
        /// </summary>
        private void intButtonsEnabled(bool value) {
            this.Prt_Prop = true;
            this.TogDown.Checked = value;
            this.TogUp.Checked = value;
            this.TogLeft.Checked = value;
            this.TogRight.Checked = value;
            this.Prt_Prop = false;
        }

        /// <summary>
        /// Clears every toggle, then removes 8, 4, 2 and 1 in that order, checking right, left,
        /// down and up. For example, 13 checks right (leaving 5), then left (leaving 1), skips
        /// down, then checks up.
        /// </summary>
        public void SetBorder(int value) {
            intButtonsEnabled(false);
            if (value >= 8) {
                this.TogRight.Checked = true;
                value -= 8;
            }
            if (value >= 4) {
                this.TogLeft.Checked = true;
                value -= 4;
            }

            if (value >= 2) {
                this.TogDown.Checked = true;
                value -= 2;
            }
            if (value >= 1) {
                this.TogUp.Checked = true;
                value = value - 1;
            }
            this.Refresh();
        }

        /// <summary>
        /// The argument is ignored. This always returns the current ObdavoValue.
        /// </summary>
        public Object GetItemByValue(Object Itm) {
            return this.ObdavoValue;
        }

        public string ValueString {
            get {
                // The text comes from the current mask, so it follows the toggles as they are now.
                return Dalratra.Classes.Functions.BorderValueString(ObdavoValue);
            }
        }
    }
}
