/*
 * Labeled text box that carries a caption word key and field metadata (minimum length, uniqueness,
 * required flag, target field). Leaving the box normalizes its text through Functions.NetText.
 * Losing focus raises ValueChanged. PrepareThis sets the caption to the translation of Word.
 */
using System;
using Dalratra.Controls.Ribbon;
using Dalratra.Classes;
using System.Drawing;
using System.Windows.Forms;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterTextData:ObdavoTextBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool More { get; set; }
        /// <summary>
        /// Forwards to TextChanged, so it fires on every edit, whereas ValueChanged fires only when
        /// focus is lost.
        /// </summary>
        public event EventHandler OnValueChanged { add { TextChanged += value; } remove { TextChanged -= value; } }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }

        int lminLenght;
        bool isUnique;
        string lscinf;
        bool lIsNeeded;
        internal string wordValue;
        public event EventHandler ValueChanged;
        int lLenght;
        public int MinLength
        {
            set { lminLenght = value; }
            get { return lminLenght; }
        }
        public bool IsUnique
        {
            set { isUnique = value; }
            get { return isUnique; }
        }
        public string SaveInField
        {
            get { return lscinf; }
            set { lscinf = value; }
        }
        public bool IsNeeded
        {
            get { return lIsNeeded; }
            set { lIsNeeded = value; }
        }   
        public string Word
        {
            get { return wordValue; }
            set { wordValue = value; }
        }
        public EnterTextData()
        {
            lminLenght = 0;
            isUnique = false;
            lscinf = "";
            lIsNeeded = false;
            wordValue="";
            lLenght=18;
            // Goes through the Value setter, which sets Text to empty.
            this.Value = "";
            this.LostFocus +=new EventHandler(HandleLostFocus);
            ValueChanged += new EventHandler(HandleValueChanged);
            // The base constructor runs first, so in derived controls such as EnterNumberData this
            // handler is attached before theirs. It therefore normalizes the text before they
            // parse it on the same Leave.
            this.Leave += new EventHandler(NormalizeText);
            InitializeLayout();
        }
        public int CaptionLenght
        {
            // The editor gets whatever the caption does not take. The caption width is the
            // rendered width of `value` 'X' characters in the current Font. For example, 18
            // measures eighteen X's and subtracts that from Width.
            set { lLenght = value; TextEditorWidth = Width - TextRenderer.MeasureText(new string('X', value), Font).Width; }
            get { return lLenght; }
        }

        void NormalizeText(object c, EventArgs e)
        {
            this.Text = Functions.NetText(this.Text);
        }
 
        void HandleLostFocus(object c,EventArgs e)
        {
            // The constructor subscribes a handler, so the check passes once construction is done.
            if (ValueChanged != null) ValueChanged(this, e);
        }
        void HandleValueChanged(object c, EventArgs e)
        {
        }
        void TranslateCaption()
        {
            this.Caption =Translator.Term( Word);
        }
        public void PrepareThis()
        {
            TranslateCaption();
        }
        public char PassChar
        {
            get { return editor.PasswordChar; }
            set { editor.PasswordChar = value; }
        }
        /// <summary>
        /// Applied to TextEditorWidth by Inter, both at construction and whenever CaptionWidth is
        /// set.
        /// </summary>
        int lwid=125;
        private void InitializeLayout()
        {            
          Inter();
          this.Size = new Size(100, 21);
        }
        private void Inter()
        {
            TextEditorWidth = lwid; 
        }

        public string Value
        {
            // Only the returned copy is uppercased; Text keeps the casing the user typed.
            get {return this.Text.ToUpper();}
            set {this.Text = value;}
        }


        public int CaptionWidth
        {
            get { return lwid; }
            set { lwid = value; Inter(); }
        }
    }
}
