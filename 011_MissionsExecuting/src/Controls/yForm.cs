/*
 * Base form that opens each derived window centred on the screen.
 */
using System.Windows.Forms;

namespace MissionsExecuting.Controls
{
    public class yForm : Form
    {

        public yForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
        }

    }
}
