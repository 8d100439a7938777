// The panel beside FrmJavascriptEditor's script box. Nothing calls a member of it; the editor's designer only creates it
// and places it in the second pane of its splitter.
namespace Dalratra.Controls.SpControls.SpScriptingText
{
    public class SpScriptMap : System.Windows.Forms.Control
    {
    }
}
