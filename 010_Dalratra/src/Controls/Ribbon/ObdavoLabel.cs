/*
 * A label for ribbon forms that holds many stored values and takes its caption from Word.
 * Assigning Word copies it straight into Text, while SetTerm replaces Text with Translator.Term
 * applied to the stored word, so the caption shown depends on which of the two ran last.
 */
using Elegant.Ui;

namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoLabel : Label
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string Ext { get; set; }
        public string FieldName { get; set; }
        public bool UnSigned { get; set; }
        public System.Drawing.ContentAlignment WordAlign { get; set; }
        public string ExMsgEn { get; set; }
        public string GridType { get; set; }
        /// <summary>
        /// Guid and Guide are two names for the same inherited Id value, so writing either one
        /// changes what both return.
        /// </summary>
        public string Guid { get { return Id; } set { Id = value; } }
        public string Guide { get { return Id; } set { Id = value; } }
        public bool AutoSizeFollowedFont { get; set; }
        public bool AutoSizeIn98 { get; set; }
        public string ColumnName { get; set; }
        public string DFWord { get; set; }
        public string DblAction { get; set; }
        public string Description { get; set; }
        public bool Down { get; set; }
        public bool DrawBorder { get; set; }
        public string Eng { get; set; }
        public string EnglishWord { get; set; }
        public string Field { get; set; }
        public string FieldsProperties { get; set; }
        public string FillSPName { get; set; }
        public string FromTable { get; set; }
        public string GuideField { get; set; }
        public string GuideKey { get; set; }
        public string Header { get; set; }
        public string HelpText { get; set; }
        public string Hint { get; set; }
        public string ID { get; set; }
        public string IDLocation { get; set; }
        public string Identifier { get; set; }
        public string KeyPress_Word { get; set; }
        public int Styles { get; set; }
        public string TermName { get; set; }
        public bool UseVisualStyleBackColor { get; set; }

        private string _Word;
        public string Word
        {
            get { return _Word; }
            // Text is overwritten on every assignment, undoing any earlier SetTerm result until
            // SetTerm runs again.
            set { _Word = value; Text = _Word; }
        }
        public void SetTerm()
        {
            Text = Translator.Term(_Word);
        }

       
        public ObdavoLabel()
        {
            // Starts empty rather than null, so calling SetTerm before any Word assignment passes
            // an empty string to Translator.Term.
            _Word = "";
        }

    }
}
