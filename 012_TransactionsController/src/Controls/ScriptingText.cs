using FastColoredTextBoxNS;

namespace TransactionsController.Controls
{
    /// <summary>
    /// The console's script editor, in the smallest form of 010's ScriptingText (a FastColoredTextBox),
    /// which can't be referenced while 010 doesn't build.
    /// </summary>
    public class ScriptingText : FastColoredTextBox
    {
    }
}
