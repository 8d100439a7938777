// Directories.DownloadDir: the folder FrmFileDownloader keeps its downloads under; it appends "\AppData\Local" when the path
// lacks it, so this is the user's profile folder. Declared nowhere in the tree.
namespace Dalratra.Classes
{
    public static class Directories
    {
        public static string DownloadDir
        {
            get { return System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile); }
        }
    }
}
