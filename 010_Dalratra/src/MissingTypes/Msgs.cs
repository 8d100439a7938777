// Missing class of 010 (declared nowhere in the tree), written from its one call site (InitializingTools.NoWorkMsg): shows the message.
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
