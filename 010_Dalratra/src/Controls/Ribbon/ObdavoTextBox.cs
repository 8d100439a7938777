using System;

namespace Dalratra.Controls.Ribbon
{
    public class ObdavoTextBox : Elegant.Ui.TextBox
    {
        #region Declaration
        /// <summary>
        /// Starts at 256. The MaxLength setter stores any value without checking, including zero or
        /// negatives.
        /// </summary>
        private int _maxLength = 256;
        private ObdavoLabel _RelatedLabel;
        public string DblCaption = "";
        public bool QueckFindOn = false;
        #endregion

        #region Properties
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                _maxLength = value;
            }
        }
        public ObdavoLabel RelatedLabel
        {
            get
            {
                return _RelatedLabel;
            }
            set
            {
                _RelatedLabel = value;
            }
        }
        #endregion

        public ObdavoTextBox()
        {
            // Text is cleared before the handler is attached, so this initial reset never reaches
            // obdavoTextBox_TextChanged.
            this.Text = "";
            this.TextChanged += new EventHandler(obdavoTextBox_TextChanged);
        }
        
        private void obdavoTextBox_TextChanged(object c, EventArgs e)
        {

        }
    }
}
