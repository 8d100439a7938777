/*
 * Tab page carrying a caption key in Word; setting Word shows it raw until
 * AlromexTabPages.PrepareMe translates the text.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.EnterDataDalratra
{
    public class AlromexTabPage : TabPage
    {
        string _Word;
        public string Word
        {
            get { return _Word; }
            set { _Word = value; Text = _Word; }
        }
        public AlromexTabPage()
        {
            _Word = "";
        }
    }
}
