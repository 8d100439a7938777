// Missing class of 010 (declared nowhere in the tree), written from its call sites (Forms/DataEntry/Custumize/Tools/DBImage.cs): shows an error message.
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static class ProgramMessages
    {
        public static void ShowError(string text)
        {
            MessageBox.Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
