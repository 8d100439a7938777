using Dalratra.Classes;

namespace Dalratra.Controls.XtraControls.XtrToolStrip
{
    public class LogoControl : TransparentPictureBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool UseZIndex { get; set; }

        #region Constructors
        public LogoControl()
        {
            switch (Statics.ProgramType)
            {
                case TypeProgram.Xtra:
                    Image = ProgramResource.XtraTitle;
                    break;
                case TypeProgram.Mini_Xtra:
                    Image = ProgramResource.XtraTitle;
                    break;
                case TypeProgram.GarlaTro_Mini:
                    Image = ProgramResource.GarlaTroMiniTitle;
                    break;
                case TypeProgram.Qawi:
                    Image = ProgramResource.QuadarenTitle;
                    break;
                default:
                    Image = ProgramResource.GarlaTroTitle;
                    break;
            }
        }
        #endregion
    }
}
