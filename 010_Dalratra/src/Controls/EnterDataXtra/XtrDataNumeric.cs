/*
 * An XtrNumeric spin control bound to a record column through SaveInField, whose KeyWord is set to
 * Statements.KeyWords.KeyFillInteger when it is built. SetNew resets it to DefaultValue, and
 * SetValue(TBReader) reads the column as a double, converts it to decimal and does nothing when no
 * field name is set.
 */
using System;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumeric : XtrNumeric
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public Dalratra.Classes.DataLinks LinkedDatabase { get; set; }
        public System.Drawing.FontStyle CaptionFontStyle { get; set; }
        public object Culture { get; set; }
        public object DefValueRelated { get; set; }
        public System.Drawing.FontStyle DefaultFontStyle { get; set; }
        public object DependentControl { get; set; }
        public object DisplayFormat { get; set; }
        public object DropDownControl { get; set; }
        public object EquationDependonit { get; set; }
        public object ErrorMessage { get; set; }
        public System.Drawing.FontStyle FontStyleB { get; set; }
        public object FormatCostom { get; set; }
        public object FreezData { get; set; }
        public object GetFromField { get; set; }
        public object Getkey1 { get; set; }
        public int LabelWidthPercent { get; set; }
        public string GridType { get; set; }
        /// <summary>
        /// Label and TextBoxWidth pass through to the inherited LabelText and TextEditorWidth,
        /// unlike the auto-properties around them, which only store what they are given.
        /// </summary>
        public string Label { get { return LabelText; } set { LabelText = value; } }
        public string LabelKey { get; set; }
        public string RelatedRadType { get; set; }
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int Txw1 { get; set; }
        public bool AllowNegative { get; set; }
        public bool AllowPart { get; set; }
        public bool ClearOnNew { get; set; }
        public int Curve { get; set; }
        public System.Drawing.Font FontB { get; set; }
        public string FontFormat { get; set; }
        public string HelpText { get; set; }
        public string InvalidMessage { get; set; }
        public bool IsUnique { get; set; }
        public string IsUniqueMessage { get; set; }
        public string KeyboardLanguage { get; set; }
        public string LabelFormat { get; set; }
        public string Language { get; set; }
        public string LanguageWord { get; set; }
        public int MaxLength { get; set; }
        public string TermName { get; set; }

        #region Properties

        private int _defaultvalue;
        private String _saveinField;

        public XtrDataNumeric()
        {
            // The default starts at 1, so SetNew shows 1 unless DefaultValue is changed.
            _defaultvalue = 1;
            _saveinField = "";
            this.KeyWord = Statements.KeyWords.KeyFillInteger;
        }

        public int DefaultValue
        {
            get { return _defaultvalue; }
            set { _defaultvalue = value; }
        }
        #endregion

        public void SetNew()
        {
            // Unlike SetValue(TBReader), this assignment does not raise MaxValue first.
            this.Value = new decimal(_defaultvalue);
        }

        public String SaveInField
        {
            get { return _saveinField; }
            set { _saveinField = value; }
        }

        public void SetValue(TBReader Ord)
        {
            // An empty field name returns before the column is read, leaving both Value and
            // MaxValue as they were.
            if (SaveInField.Length == 0) return;
            // decimal(double) keeps about 15 significant digits, and it throws for NaN or for a
            // double outside decimal's range.
            decimal d = new decimal(Ord.GetDouble(SaveInField));
            // A loaded number above the maximum raises the maximum before it is assigned, e.g. 12
            // sets MaxValue 12 then Value 12.
            if (d > this.MaxValue) this.MaxValue = d;
            if (SaveInField.Length > 0)
            {
                this.Value = new decimal(Ord.GetDouble(SaveInField));
            }
        }
    }
}
