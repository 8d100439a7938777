using Elegant.Ui;
using System;
using System.Windows.Forms;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public partial class XtrToggleButton:ToggleButton
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string Guid { get; set; }
        public string Guide { get { return Guid; } set { Guid = value; } }
        public string DFWord { get; set; }
        public string FieldName { get; set; }
        public string FormTitle { get; set; }
        public string GUID { get { return Guid; } set { Guid = value; } }
        public string GuideField { get; set; }

        public bool IsVisible = true;
        private String _text;

        /// <summary>
        /// Stores the untranslated caption and shows it raw until PrepareMe is called.
        /// </summary>
        public String Word
        {
            get { return this._text; }
            set
            {
                this._text = value;
                this.Text = this._text;
            }
        }

        /// <summary>
        /// Translates the stored Word rather than Text, so repeated calls stay correct.
        /// </summary>
        public void PrepareMe()
        {
            Text = Translator.Translate(_text);
        }
        public XtrToggleButton()
        {
            _text = "";
        }

    }
}
