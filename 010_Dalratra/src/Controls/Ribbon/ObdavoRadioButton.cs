/*
 * A radio button that, when a click leaves it checked, unchecks every button added to its list
 * through AddChoice. Word, CheckedValue and SaveInField are only stored here, starting as empty,
 * zero and empty.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Elegant.Ui;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoRadioButton : Elegant.Ui.RadioButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool UseVisualStyleBackColor { get; set; }

        private string _Word;
        private int _CheckedValue;
        private string _SaveInField;
        /// <summary>
        /// Holds the buttons to clear. Clearing works in one direction only, so two buttons exclude
        /// each other only if each has been added to the other's list.
        /// </summary>
        private List<ObdavoRadioButton> RadioChoice;

        public int CheckedValue
        {
            get
            {
                return _CheckedValue;
            }

            set
            {
                _CheckedValue = value;
            }
        }

        public string SaveInField
        {
            get
            {
                return _SaveInField;
            }

            set
            {
                _SaveInField = value;
            }
        }

        public string Word
        {
            get { return _Word; }
            set { _Word = value; }
        }

        public ObdavoRadioButton()
        {
            _Word = "";
            _CheckedValue = 0;
            _SaveInField = "";
            RadioChoice = new List<ObdavoRadioButton>();
            this.Click += new System.EventHandler(On_Click);
        }

        public void AddChoice(ObdavoRadioButton Child)
        {
            // Duplicates and this button itself are accepted; if it adds itself, its own click
            // unchecks it.
            RadioChoice.Add(Child);
        }

        private void On_Click(object sender, EventArgs e)
        {
            if ((this as Elegant.Ui.RadioButton).Checked == true)
            {
                foreach (ObdavoRadioButton _C in RadioChoice) (_C as Elegant.Ui.RadioButton).Checked = false;
            }
           
        }

    }
}
