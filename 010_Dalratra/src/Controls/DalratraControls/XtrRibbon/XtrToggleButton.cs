using Elegant.Ui;
using System;
using System.Windows.Forms;

namespace Dalratra.Controls.DalratraControls.XtrRibbon
{
    public class XtrToggleButton:ToggleButton
    {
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
