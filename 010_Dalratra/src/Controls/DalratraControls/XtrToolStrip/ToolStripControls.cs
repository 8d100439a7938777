/*
 * Toolbar controls that show a stored key as their caption until PrepareMe swaps in the translated
 * term and the style color. The tool strip's PrepareMe is the entry point. It sets the render mode
 * and back color, then calls PrepareMe on each item it recognises. The split button in turn hands
 * each of its drop-down items to Voids.PrepareToolStripItem. Buttons given a form command move
 * their data-entry form between records when clicked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrToolStrip;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls.DalratraControls.XtrToolStrip
{
    public class XtrToolStrip : ToolStrip
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool Designable { get; set; }

        bool _AutoPrepareSystemMode;

        public bool AutoPrepareSystemMode
        {
            get { return _AutoPrepareSystemMode; }
            set { _AutoPrepareSystemMode = value; }
        }

        /// <summary>
        /// Starts with the grip hidden and a 28-pixel height; system rendering stays on unless
        /// AutoPrepareSystemMode is turned off before PrepareMe.
        /// </summary>
        public XtrToolStrip()
        {
            _AutoPrepareSystemMode = true;
            this.GripStyle = ToolStripGripStyle.Hidden;
            this.Size = new Size(28, 28);
            this.Height = 28;
        }

        public void PrepareMe()
        {
            // RenderMode is only ever set, never reset, so with the flag off the strip keeps
            // whatever mode it already had.
            if (_AutoPrepareSystemMode)
                this.RenderMode = ToolStripRenderMode.System;
            this.BackColor = ProgramProperties.StyleFormColor;
            // The three Xtr items are matched by exact type, so a subclass of one of them is
            // skipped, while the split button is matched with is and so also catches subclasses;
            // any other item is left untouched.
            foreach (ToolStripItem c in this.Items)
                if (c.GetType() == typeof(XtrToolStripButton))
                    ((XtrToolStripButton)c).PrepareMe();
                else if (c.GetType() == typeof(XtrToolStripLabel))
                    ((XtrToolStripLabel)c).PrepareMe();
                else if (c.GetType() == typeof(XtrToolStripCheckBox))
                    ((XtrToolStripCheckBox)c).PrepareMe();
                else if (c is SpToolStripSplitButton)
                    ((SpToolStripSplitButton)c).PrepareMe();
        }
    }

    public class XtrToolStripLabel : ToolStripLabel
    {
        string _Word;
        /// <summary>
        /// Holds the untranslated key; the setter puts the raw key into Text, and it stays there
        /// until PrepareMe replaces it with its term.
        /// </summary>
        public string Word
        {
            get { return _Word; }
            set
            {
                _Word = value;
                this.Text = _Word;
            }
        }

        public void PrepareMe()
        {
            this.BackColor = ProgramProperties.StyleFormColor;
            // Even an empty key is passed to Translator.Term, and the result is also copied into
            // the tooltip.
            this.Text = Translator.Term(_Word);
            this.ToolTipText = this.Text;
        }

        public XtrToolStripLabel()
        {
            _Word = "";
        }
    }

    [DefaultEvent("CheckedChanged")]
    [System.Windows.Forms.Design.ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public partial class XtrToolStripCheckBox : ToolStripControlHost
    {
        #region Properties
        string _Word;
        public string Word
        {
            get { return _Word; }
            set
            {
                _Word = value;
                this.Text = _Word;
            }
        }
        /// <summary>
        /// This is the same object as the host's Control, cast once in the constructor so Checked
        /// can read and write it directly.
        /// </summary>
        XtrTransparentCheckBox CheckBox;
        public event EventHandler CheckedChanged;
        public bool Checked
        {
            get { return CheckBox.Checked; }
            set { CheckBox.Checked = value; }
        }
        #endregion
        #region Invocation
        /// <summary>
        /// Only the caption is refreshed here; unlike the label and button, no back color or
        /// tooltip is set.
        /// </summary>
        public void PrepareMe()
        {
            this.Text = Translator.Term(_Word);
        }
        private void CheckBox_CheckedChanged(Object c, EventArgs e)
        {
            // The sender passed on to subscribers is the inner check box, not this host item.
            if (CheckedChanged != null) CheckedChanged(c, e);
        }
        private void SpToolStripCheckBox_Click(object c, EventArgs e)
        {
        }
        #endregion
        // The constructor is not in the tree: the host holds its check box and passes its changes on.
        public XtrToolStripCheckBox() : base(new XtrTransparentCheckBox())
        {
            _Word = "";
            CheckBox = (XtrTransparentCheckBox)this.Control;
            CheckBox.CheckedChanged += new EventHandler(CheckBox_CheckedChanged);
            this.Click += new EventHandler(SpToolStripCheckBox_Click);
        }
    }

    public class SpToolStripSplitButton : ToolStripSplitButton
    {
        string _Word;
        public string Word
        {
            get { return _Word; }
            set
            {
                _Word = value;
                this.Text = _Word;
            }
        }

        public void PrepareMe()
        {
            // Unlike the other items, an empty key leaves Text as it is, and the term comes from
            // ProgramLanguage rather than Translator.
            if (_Word.Length > 0) this.Text = ProgramLanguage.Term(_Word);
            foreach (ToolStripItem c in this.DropDownItems)
                Voids.PrepareToolStripItem(c);
        }

        public SpToolStripSplitButton()
        {
            _Word = "";
        }
    }

    public class XtrToolStripButton : ToolStripButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool AggressiveSizing { get; set; }

        FormCommand _MyCommand;
        public FormCommand MyCommand
        {
            get { return _MyCommand; }
            set { _MyCommand = value; }
        }

        string _Word;
        public string Word
        {
            get { return _Word; }
            set
            {
                _Word = value;
                this.Text = _Word;
            }
        }

        public void PrepareMe()
        {
            this.BackColor = ProgramProperties.StyleFormColor;
            this.Text = Translator.Term(_Word);
            this.ToolTipText = this.Text;
            // The click handler is attached here rather than in the constructor, so MyCommand must
            // be set before PrepareMe runs; with None, no handler is attached.
            if (_MyCommand != FormCommand.None)
                this.Click += new EventHandler(XtrToolStripButton_Click);
        }

        void XtrToolStripButton_Click(object c, EventArgs e)
        {
            // Only the four record-moving commands act, each passing itself on to GotoRecord, and
            // any other command does nothing. Parent is the tool strip, and its own Parent must be
            // a FormDataEntryDalratra, or the cast throws InvalidCastException.
            switch (_MyCommand)
            {
                case FormCommand.GotoFirstRecord:
                    DataEntryMethods.GotoRecord(_MyCommand, 
                        (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)this.Parent.Parent);
                    break;
                case FormCommand.GotoLastRecord:
                    DataEntryMethods.GotoRecord(_MyCommand, 
                        (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)this.Parent.Parent);
                    break;
                case FormCommand.GotoNextRecord:
                    DataEntryMethods.GotoRecord(_MyCommand, 
                        (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)this.Parent.Parent);
                    break;
                case FormCommand.GotoPrevuisRecord:
                    DataEntryMethods.GotoRecord(_MyCommand, 
                        (Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra)this.Parent.Parent);
                    break;
            }
        }

        public XtrToolStripButton()
        {
            _MyCommand = FormCommand.None;
            _Word = "";
        }
    }
}
