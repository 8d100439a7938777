using Dalratra.Classes;

namespace Dalratra.Controls.XtraControls.XtrToolStrip
{
    public class LogoControl : TransparentPictureBox
    {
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
                    Image = ProgramResource.QawiTitle;
                    break;
                default:
                    Image = ProgramResource.GarlaTroTitle;
                    break;
            }
        }
        #endregion
    }
}
