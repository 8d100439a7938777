// SqlLocator shows the reason a search for the network's SQL servers failed, with its own text.
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class techSupporter
    {
        /// <summary>Shows Text as an error, with the exception's Detail under it.</summary>
        public static void ShowError(string Detail, string Text)
        {
            MessageBox.Show(Text + "\r\n" + Detail, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
