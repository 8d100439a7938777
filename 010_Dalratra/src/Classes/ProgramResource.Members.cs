// Resources of ProgramResource (Classes/ProgramResource.Designer.cs) that the forms use and the resource file does not hold.
// Captions (the words FrmPaperSetup's designer gives its controls) hold their own names; pictures (the about and splash
// windows' logos) are blank placeholders.
namespace Dalratra.Classes
{
    internal partial class ProgramResource
    {
        internal const string Orientation = "Orientation";
        internal const string Landscape = "Landscape";
        internal const string Printer = "Printer";
        internal const string PageType = "PageType";
        internal const string Left = "Left";
        internal const string Right = "Right";
        internal const string Top = "Top";
        internal const string Bottom = "Bottom";
        internal const string OK = "OK";
        internal const string Cancel = "Cancel";
        // FrmOrderColumns' column key prefix and captions (own names, like the captions above).
        internal const string Controls = "Controls";
        internal const string ControlsBrief = "ControlsBrief";
        internal const string Control = "Control";
        // The name of the Arial font (OptionsForm sets a list's font by it).
        internal const string ArialName = "Arial";
        // The question FrmAutoSaveGrid asks before saving its grid (own name, like the captions).
        internal const string AskWantSave = "AskWantSave";
        // FrmEditPOSItemsList's title, and the text FrmBill puts before each variable name of its fields script (own names).
        internal const string POSItems = "POSItems";
        internal const string CreateVariableName = "CreateVariableName";
        // The program's icon (the Warehouses card sets it as its window icon); the art is not in the tree: the system's
        // generic application icon stands for it.
        internal static System.Drawing.Icon ApplicationIcon { get { return System.Drawing.SystemIcons.Application; } }

        internal static System.Drawing.Bitmap DalratraLogo { get { return BlankPicture(); } }
        internal static System.Drawing.Bitmap DalratraLogoSA { get { return BlankPicture(); } }
        internal static System.Drawing.Bitmap miniDalratraStartApp { get { return BlankPicture(); } }
        internal static System.Drawing.Bitmap miniDalratraStartAppSA { get { return BlankPicture(); } }
        internal static System.Drawing.Bitmap QuadarenSoftLogo { get { return BlankPicture(); } }
        internal static System.Drawing.Bitmap QuadarenSoftLogoSA { get { return BlankPicture(); } }

        /// <summary>A blank (white) 400 x 300 picture standing for missing art.</summary>
        private static System.Drawing.Bitmap BlankPicture()
        {
            System.Drawing.Bitmap picture = new System.Drawing.Bitmap(400, 300);
            using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(picture))
                g.Clear(System.Drawing.Color.White);
            return picture;
        }
    }
}
