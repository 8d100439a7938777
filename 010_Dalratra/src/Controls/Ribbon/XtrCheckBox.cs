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
    public partial class XtrCheckBox : Elegant.Ui.CheckBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object IgnoreDupTextChange { get; set; }
        public bool ClearOnNew { get; set; }
        public string Guid { get { return Id; } set { Id = value; } }
        public bool IsDisabled { get; set; }
        public bool IsNeeded { get; set; }
        public bool UseVisualStyleBackColor { get; set; }
        public string CommandKey { get; set; }
        public string CommandOnSave { get; set; }
        public string DFWord { get; set; }
        public string DesigningState { get; set; }
        public string ExMsgEn { get; set; }
        public string FillSPName { get; set; }
        public string IDLocation { get; set; }
        public bool IsSearchable { get; set; }
        // The box's check state as a value.
        public bool BooleanValue { get { return Checked; } }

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
