/*
 * Pairs a tab control with a tab page type whose PrepareMe methods apply the current language. The
 * control calls PrepareMe on each page that is an SpTabPage and then selects the first page, if
 * there is one. Each page sets its caption to the term for its Word and passes every child control
 * to PrepareForLanguage.
 */
using System.Windows.Forms;

namespace Dalratra.Controls.SpControls
{
    public class SpTabPagesControl : Elegant.Ui.TabControl
    {

        public SpTabPagesControl()
        {
        }

        public void PrepareMe()
        {
            foreach (Control ctl in this.TabPages)
            {
                if (ctl is SpTabPage) ((SpTabPage)ctl).PrepareMe();
            }
            if (this.TabPages.Count > 0) this.SelectedTabPage = this.TabPages[0];
        }
    }

    public class SpTabPage : Elegant.Ui.TabPage
    {
        private string _word;
        public string Word
        {
            get { return _word; }
            // The raw word is shown as the caption until PrepareMe replaces it with its term.
            set { _word = value; this.Text = _word; }
        }

        public void PrepareMe()
        {
            this.Text = Dalratra.Classes.ProgramLanguage.Term(_word);
            foreach (Control sp in base.Controls)
            {
                Dalratra.Classes.Voids.PrepareForLanguage(sp);
            }
        }

        public SpTabPage()
        {
            _word = "";
        }
    }
}
