// Members of exBrowser (Forms/DataEntry/Chating) that FrmNotification uses and no piece declares.
namespace Dalratra.Forms.DataEntry.Chating
{
    public partial class exBrowser
    {
        /// <summary>The page's HTML; FrmNotification fills its page by assigning it.</summary>
        public string Content
        {
            get { return DocumentText; }
            set { DocumentText = value; }
        }

        /// <summary>Set by FrmNotification's designer (false); nothing reads it, so it is kept with the browser.</summary>
        public bool Act { get; set; }

        /// <summary>Raised when a navigation is refused (FrmNotification cancels it); nothing shows when the browser refuses one,
        /// so nothing raises it.</summary>
        public event System.ComponentModel.CancelEventHandler NavigationDenied;
    }
}
