// Shows an error message.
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
