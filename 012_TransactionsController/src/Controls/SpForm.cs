using System;
using System.Windows.Forms;
using TransactionsController.Classes;

namespace TransactionsController.Controls
{
    /// <summary>
    /// Base form of the program: its title is translated from Word, its controls through
    /// Voids.PrepareForLanguage, and it marks wrong fields (ShowError) or tells why (ShowTip).
    /// </summary>
    public class SpForm : Form
    {
        private ErrorProvider Err;
        private ToolTip Tip;
        /// <summary>
        /// The key of the record the form works on (FrmOKCancel.ShowMeDialog sets it).
        /// </summary>
        public string CurrentID = "";

        public SpForm()
        {
            StartPosition = FormStartPosition.CenterScreen;
            Err = new ErrorProvider();
            Err.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            Tip = new ToolTip();
        }

        private string wrd = "";
        /// <summary>
        /// The title's key; Text shows it untranslated until PrepareMe.
        /// </summary>
        public string Word { set { wrd = value; Text = wrd; } get { return wrd; } }

        public void PrepareMe()
        {
            if (wrd.Length > 0)
                Text = Translator.Term(wrd);
            RightToLeftLayout = ProgramProperties.ProgramRightToLeft == RightToLeft.Yes;
            Voids.PrepareForLanguage(this);
        }

        public void ShowMe()
        {
            ShowMe(false);
        }

        public void ShowMe(bool AsDialog)
        {
            PrepareMe();
            if (AsDialog)
                ShowDialog();
            else
            {
                Show();
                Activate();
            }
        }

        public void ShowError(Control Cr)
        {
            Err.SetError(Cr, Translator.Term("Wrong Value"));
        }

        public void ClearError()
        {
            Err.Clear();
        }

        public void ShowTip(string Msg, Control Cr)
        {
            ShowError(Cr);
            Tip.Show(Translator.Term(Msg), Cr, 0, Cr.Height, 3000);
        }
    }
}
