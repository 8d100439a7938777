// The program's message host, whose AskUser shows a message with the given icon.
using System.Windows.Forms;
namespace Dalratra.Classes
{
    public enum MessageIconTypes
    {
        Warning,
    }

    public class ProgramContainer
    {
        public static readonly ProgramContainer MyClass = new ProgramContainer();

        public void AskUser(string Text, MessageIconTypes Icon)
        {
            MessageBox.Show(Text, "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
