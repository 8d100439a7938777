/*
 * RichTextBox subclass whose parameterless constructor adds no behaviour of its own.
 */
using System.Data.SqlClient;
using System.Windows.Forms;


namespace Dalratra.Controls.VSControls
{
    public class ObdavoRichText : System.Windows.Forms.RichTextBox
    {
        public ObdavoRichText()
        {
        }
    }
}
