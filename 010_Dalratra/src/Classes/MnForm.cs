using Dalratra.Controls.Forms;

namespace Dalratra.Classes
{
    /// <summary>
    /// Xtra.Classes.MnForm
    /// </summary>
    public class MnForm : ObdavoForm
    {
        /// <summary>
        /// Property is set to contain the program type. also a statich property exist for it
        /// and this instance property is for an easy access to it.
        /// </summary>
        public TypeProgram ProgramType
        {
            // Reads and writes the static value, so every MnForm instance shares one program type.
            get { return Statics.ProgramType; }
            set { Statics.ProgramType = value; }
        }

        #region MnForm constructor
        /// <summary>
        /// MnForm constructor
        /// </summary>
        public MnForm()
        {
        }
        #endregion
    }
}
