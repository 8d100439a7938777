using Elegant.Ui;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.Tools;
using TenTec.Windows.iGridLib;

namespace Dalratra.Controls.Ribbon
{
    /// <summary>
    /// Setting Word shows the raw word; the translated caption appears only after nPrepareMe.
    /// </summary>
    public class XtrCheckBox : Elegant.Ui.CheckBox
    {
        public XtrCheckBox():base()
        {
            strWord = "";
            this.Checked = false;
        }

        private string strWord;
        public string Word
        {
            get { return strWord; }
            set {
                strWord = value;
                this.Text = strWord;
            }
        }

        public void nPrepareMe()
        {
            // An empty word is left untranslated, keeping whatever Text holds.
            if(strWord.Length>0)
                this.Text = Translator.Term(strWord); //i did not do it by contruct because may be not need, for speed
        }
    }
}
