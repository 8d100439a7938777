/*
 * A radio button that shows a translated caption, clears matching sibling buttons in the same
 * parent when it becomes checked, and enables or disables one linked control to follow its checked
 * state. The nested XtrDataRadio adds record binding: it sets its checked state by comparing a
 * numeric record field with CheckedValue, resets to DefaultValue for new entries, and reports its
 * state as a byte.
 */
using System;
using System.Windows.Forms;

using Elegant.Ui;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrRadioButton : Elegant.Ui.RadioButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool CheckWithSelect { get; set; }
        public string FillSPName { get; set; }
        /// <summary>
        /// Guid reads and writes the inherited Id, so both names hold one value.
        /// </summary>
        public string Guid { get { return Id; } set { Id = value; } }

        private string word = "";
        private bool prepared;
        private System.Windows.Forms.Control myControl;
        /// <summary>
        /// Setting Word shows the raw word at once; the translated caption appears only after
        /// PrepareMe.
        /// </summary>
        public string Word
        {
            get
            {
                return word;
            }
            set
            {
                word = value;
                Text = word;
            }
        }
        /// <summary>
        /// Call after Word is set, since the caption is translated from the word held at that
        /// moment; it also switches on sibling clearing in OnCheckedChanged.
        /// </summary>
        public void PrepareMe()
        {
            Text = Translator.Term(word);
            prepared = true;
        }
        public XtrRadioButton()
        {
            word = "";
            prepared = false;
            myControl = null;
            CheckedChanged += new EventHandler(OnCheckedChanged);
        }
        private void OnCheckedChanged(object c, EventArgs e)
        {
            // Only a button that becomes checked after PrepareMe clears others; unchecking skips
            // this loop.
            if (prepared && Checked)
            {
                for (int i = 0; i < Parent.Controls.Count; i++)
                {
                    string n = Parent.Controls[i].GetType().Name;
                    if (n != null)
                    {
                        // Siblings are matched by runtime type name against two string-table
                        // names, and every match other than this one, compared by Name, is
                        // unchecked; their own handler then sees Checked false and skips this
                        // loop.
                        if (n == StringTable.StringTable.GetString2(258812) || n == StringTable.StringTable.GetString2(208926))
                        {
                            if (Parent.Controls[i].Name != Name)
                            {
                                ((XtrRadioButton)Parent.Controls[i]).Checked = false;
                            }
                        }
                    }
                }
            }
            // Runs even before PrepareMe, so the linked control is enabled while checked and
            // disabled while unchecked.
            if (myControl != null)
            {
                myControl.Enabled = Checked;
            }
        }
        public System.Windows.Forms.Control MyControl
        {
            get
            {
                return myControl;
            }
            set
            {
                myControl = value;
            }
        }
        public partial class XtrDataRadio : XtrRadioButton
        {
            private bool autoLoadFromRecord;
            private bool autoSaveFromRecord;
            private string saveInField;
            /// <summary>
            /// The record field value that stands for this button being selected.
            /// </summary>
            private int checkedValue;
            private bool defaultValue;
            public bool AutoLoadFromRecord
            {
                get
                {
                    return autoLoadFromRecord;
                }
                set
                {
                    autoLoadFromRecord = value;
                }
            }
            public bool AutoSaveFromRecord
            {
                get
                {
                    return autoSaveFromRecord;
                }
                set
                {
                    autoSaveFromRecord = value;
                }
            }
            public string SaveInField
            {
                get
                {
                    return saveInField;
                }
                set
                {
                    saveInField = value;
                }
            }
            public int CheckedValue
            {
                get
                {
                    return checkedValue;
                }
                set
                {
                    checkedValue = value;
                }
            }
            public bool DefaultValue
            {
                get
                {
                    return defaultValue;
                }
                set
                {
                    defaultValue = value;
                }
            }
            public void SetNew()
            {
                // Raises CheckedChanged when the state changes, so sibling clearing and the linked
                // control follow.
                Checked = defaultValue;
            }
            public void SetValue(Dalratra.Classes.TBReader Ord)
            {
                if (autoLoadFromRecord)
                {
                    // With CheckedValue 2, a field value of 2 checks the button and 3 unchecks it;
                    // nothing changes when AutoLoadFromRecord is off.
                    Checked = Dalratra.Classes.Functions.CNumber(Ord[saveInField]) == checkedValue;
                }
            }
            public byte Value
            {
                get
                {
                    // Gives 1 when checked and 0 otherwise, not CheckedValue.
                    return Convert.ToByte(Checked);
                }
            }
            public XtrDataRadio()
            {
                // New instances load and save by default, start unchecked for new entries and
                // match field value 0.
                autoLoadFromRecord = true;
                autoSaveFromRecord = true;
                saveInField = "";
                checkedValue = 0;
                defaultValue = false;
            }
        }
    }
}
