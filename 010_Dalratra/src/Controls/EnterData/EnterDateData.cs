/*
 * A date picker that carries the settings the forms assign to it and exposes its format, value and
 * text under several alias names. The constructor fixes a dd/MM/yyyy custom format, and LoadMe
 * later replaces it with the translation of the word key, so Word should be set before LoadMe
 * runs. DateValue presents the date as a number through the Functions and FromExcel helpers, and
 * FSaveLoadTime decides whether the time of day is kept.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;


namespace Dalratra.Controls.EnterData
{
    public class EnterDateData : ObdavoDateTimePicker
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool ExtendedText { get; set; }
        public bool AllowKeyEnter { get; set; }
        public bool AllowKeyboard { get; set; }
        public bool AllowNull { get; set; }
        public bool Editable { get; set; }
        public string EditorTitle { get; set; }
        public bool Elegant { get; set; }
        public string Eng { get; set; }
        public string FieldName { get; set; }
        public string Header { get; set; }
        public string ID { get; set; }
        public string Language { get; set; }
        public string LinkGroup { get; set; }
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TitleWidth { get; set; }
        public int WidthLenght { get; set; }
        /// <summary>
        /// Assigning null is ignored, so the current date stays as it was.
        /// </summary>
        public DateTime? Deneme { get { return Value; } set { if (value.HasValue) Value = value.Value; } }
        // The picker's display format under the names the forms set it by.
        public Elegant.Ui.DateTimePickerFormat FormatType { get { return Format; } set { Format = value; } }
        public Elegant.Ui.DateTimePickerFormat DefaultDateFormat { get { return Format; } set { Format = value; } }
        public Elegant.Ui.DateTimePickerFormat DisplayDate { get { return Format; } set { Format = value; } }
        // The chosen date and its text under the names the forms use.
        public DateTime? Date { get { return Value; } }
        public string GetString { get { return Text; } }
        /// <summary>
        /// A null argument leaves the date unchanged rather than clearing it.
        /// </summary>
        public void SetValue(DateTime? value) { if (value.HasValue) Value = value.Value; }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }

        #region Properties
        /// <summary>
        /// Only stored and returned; no code in this class reads it.
        /// </summary>
        private string FSaveInField;
        public string SaveInField
        {
            set
            {
                FSaveInField = value;
            }
            get
            {
                return FSaveInField;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Only stored; this class never uses it to block editing of the picker.
        /// </summary>
        private bool FReadOnly;
        public bool ReadOnly
        {
            set
            {
                FReadOnly = value;
            }
            get
            {
                return FReadOnly;
            }
        }
        #endregion

        #region Properties
        private bool FClearOnNew;
        public bool ClearOnNew
        {
            set
            {
                FClearOnNew = value;
            }
            get
            {
                return FClearOnNew;
            }
        }
        #endregion

        #region Create/Destroy
        /// <summary>
        /// The fields are set explicitly, so a fresh control has an empty word key and both flags
        /// off.
        /// </summary>
        public EnterDateData() : base()
        {
            FSaveInField = "";
            FReadOnly = false;
            FClearOnNew = false;
            // Keeps the time of day from construction, but nothing here applies it because
            // UseDefaultDate starts false.
            this.DefaultDate = DateTime.Now;
            this.UseDefaultDate = false;
            word = "";
            base.CustomFormat = "dd/MM/yyyy";
        }
        #endregion

        #region AddProperties
        private DateTime FDefaultDate;
        public DateTime DefaultDate
        {
            set
            {
                FDefaultDate = value;
            }
            get
            {
                return FDefaultDate;
            }
        }

        private bool FUseDefaultDate;
        public bool UseDefaultDate
        {
            set
            {
                FUseDefaultDate = value;
            }
            get
            {
                return FUseDefaultDate;
            }
        }

        public void Today()
        {            
            // Date drops the time, so 14:30 on a given day becomes midnight of that day.
            this.Value = DateTime.Now.Date;
        }

        #endregion

        /// <summary>
        /// The MnCr argument is not used; the only effect is that the custom format becomes
        /// whatever Translator.Term returns for the current word key.
        /// </summary>
        public void LoadMe(System.Windows.Forms.Control MnCr)
        {

            base.CustomFormat = Translator.Term(word);

        }
        /// <summary>
        /// Backing store shared by Word and WordKey, and read by LoadMe.
        /// </summary>
        internal string word;

        public bool SaveLoadTime { get => FSaveLoadTime; set => FSaveLoadTime = value; }

        private bool FSaveLoadTime=false;
        /// <summary>
        /// The getter yields 0 when Value is null. With FSaveLoadTime false, a value of 14:30 is
        /// passed to GetDateValue as midnight of that day, and with it true the time goes along.
        /// The setter accepts any double and relies on GetDateFromExcel for the conversion.
        /// </summary>
        public Double DateValue
        {
            set
            {
                this.Value = Classes.FromExcel.GetDateFromExcel(value);
            }
            get
            {
                if (this.Value == null)
                    return 0;
                if (FSaveLoadTime)
                return Classes.Functions.GetDateValue(this.Value);
                else
                return Classes.Functions.GetDateValue(this.Value.Date);
            }
        }

        public string Word { get => word; set => word = value; }
    }
}
