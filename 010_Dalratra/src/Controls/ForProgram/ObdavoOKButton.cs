namespace Dalratra.Controls.ForProgram
{
    /// <summary>
    /// The OK button of the program's dialogs: an ObdavoButton; callers set its command and handlers.
    /// </summary>
    public class ObdavoOKButton : Dalratra.Controls.Ribbon.ObdavoButton
    {
        public ObdavoOKButton()
        {
        }

        /// <summary>Where the button's image sits (the designer's name for ImageAlign).</summary>
        public System.Drawing.ContentAlignment ObdavoAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        // Kept only: nothing shows what this font code selects.
        public string FontG { get; set; }
    }

    /// <summary>
    /// The Cancel button of the program's dialogs: an ObdavoButton; callers set its command and handlers.
    /// </summary>
    public class ObdavoCancelButton : Dalratra.Controls.Ribbon.ObdavoButton
    {
        public ObdavoCancelButton()
        {
        }

        /// <summary>Where the button's image sits (the designer's name for ImageAlign).</summary>
        public System.Drawing.ContentAlignment ObdavoAlignment
        {
            get { return ImageAlign; }
            set { ImageAlign = value; }
        }

        // Kept only: nothing shows what this font code selects.
        public string FontG { get; set; }
    }
}
