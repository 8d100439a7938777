// Shows the message.
using System.Windows.Forms;

namespace Dalratra.Forms
{
    public static class Msgs
    {
        public static void AskIT_en(string text)
        {
            MessageBox.Show(text);
        }
    }
}
