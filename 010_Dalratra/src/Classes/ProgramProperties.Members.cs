// ProgramProperties.BorderColors: LockWindow draws its rounded frame in it. The style's colours are not in the tree (as
// Controls/XtraControls/XtrPopup/ColorScheme.cs): the system colour of the same part, the active window border.
namespace Dalratra.Classes
{
    public static partial class ProgramProperties
    {
        /// <summary>Gets the program style's border colour.</summary>
        public static System.Drawing.Color BorderColors
        {
            get { return System.Drawing.SystemColors.ActiveBorder; }
        }
    }
}
