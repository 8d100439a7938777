/*
 * Extends a ribbon text box with a large set of settable properties that hold no logic. Several
 * groups are aliases for one stored value: they read and write the base Id, TextEditorWidth,
 * BannerText or LabelText, or this class's own Description, so setting any name in a group changes
 * what every other name in that group returns. Two private fields hold the maximum length, which
 * starts at 256, and a linked label. The constructor clears the text before it subscribes its
 * text-changed handler.
 */
using System;

namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoTextBox : Elegant.Ui.TextBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public Dalratra.Classes.DataLinks LinkedDatabase { get; set; }
        public int MyLeft { get; set; }
        public int TitleWidth { get; set; }
        /// <summary>
        /// GUID, Guid and Guide all read and write the base Id, so whichever was set last is what
        /// all three return.
        /// </summary>
        public string GUID { get { return Id; } set { Id = value; } }
        public string Guid { get { return Id; } set { Id = value; } }
        public string Guide { get { return Id; } set { Id = value; } }
        public string LabelWord { get; set; }
        /// <summary>
        /// TextWidth, TextBoxWidth, Tw and ValueWidth share TextEditorWidth. For example, setting
        /// Tw to 120 makes TextWidth and ValueWidth return 120. TitleWidth, TitleWidth2 and
        /// WidthLenght are separate stored values.
        /// </summary>
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public string ColumnName { get; set; }
        public string CommandKey { get; set; }
        /// <summary>
        /// CueBanner and Hint both map to BannerText, so either name sets the same banner.
        /// </summary>
        public string CueBanner { get { return BannerText; } set { BannerText = value; } }
        public string DataFieldTitle { get; set; }
        public string Description { get; set; }
        /// <summary>
        /// Discription stores into Description, so both spellings always read the same value.
        /// </summary>
        public string Discription { get { return Description; } set { Description = value; } }
        public string Eng { get; set; }
        public string EnglishWord { get; set; }
        public string EntryCode { get; set; }
        public string EquationDependonit { get; set; }
        public string FieldName { get; set; }
        public string FormTitle { get; set; }
        public string GroupField { get; set; }
        public string Grouping { get; set; }
        public string GuideField { get; set; }
        public string GuideKey { get; set; }
        public string Header { get; set; }
        public string HeaderText { get; set; }
        public string HelpKey { get; set; }
        public string HelpText { get; set; }
        public string HiddenData { get; set; }
        public string Hint { get { return BannerText; } set { BannerText = value; } }
        /// <summary>
        /// ID is its own stored string and is not tied to the base Id behind GUID, Guid and Guide.
        /// Setting one leaves the other unchanged.
        /// </summary>
        public string ID { get; set; }
        public string Identifier { get; set; }
        public string InputType { get; set; }
        public string InvalidMessage { get; set; }
        public string IsUniqueField { get; set; }
        public string IsUniqueMessage { get; set; }
        public bool IsUpdateField { get; set; }
        public bool IsUpperCase { get; set; }
        public string ItmID { get; set; }
        public string ItmShow { get; set; }
        public string KeyField { get; set; }
        public string KeyName { get; set; }
        public string KeyWord { get; set; }
        public global::Dalratra.Forms.DataEntry.Warehouses.RelatedTools.KeyboardOptions Keyboard { get; set; }
        public string KeyboardLanguage { get; set; }
        public string KeyboardLayout { get; set; }
        /// <summary>
        /// Label, CaptionLabel and LabelTextS all map to LabelText. The other Label-prefixed
        /// properties are plain stored values and do not change the displayed label.
        /// </summary>
        public string Label { get { return LabelText; } set { LabelText = value; } }
        public string CaptionLabel { get { return LabelText; } set { LabelText = value; } }
        public string LabelAlign { get; set; }
        public string LabelEnglish { get; set; }
        public string LabelFont { get; set; }
        public string LabelFormat { get; set; }
        public string LabelGroup { get; set; }
        public string LabelId { get; set; }
        public string LabelKey { get; set; }
        public string LabelSeparator { get; set; }
        public string LabelStyle { get; set; }
        public string LabelTextS { get { return LabelText; } set { LabelText = value; } }
        public string LabelWordValue { get; set; }
        public string Labelfield { get; set; }
        public string Language { get; set; }
        public string LanguageWord { get; set; }
        public string LikeWord { get; set; }
        public string LinkGroup { get; set; }
        public string LinkTable { get; set; }
        public string LinkWord { get; set; }
        public string LocationEquation { get; set; }
        public string SaveInTable { get; set; }
        public int Startcolumn { get; set; }
        public int TabNumber1 { get; set; }
        public int TabOrder { get; set; }
        public string TableName { get; set; }
        public int Tag2 { get; set; }
        public int TaskedCalendarId { get; set; }
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TitleWidth2 { get; set; }
        public int To { get; set; }
        public int TopIndex { get; set; }
        public int Tw { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TypeValue { get; set; }
        public int ValueWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int WidthLenght { get; set; }
        public string currentConditions { get; set; }
        public string displayOrderAllert { get; set; }
        public string heClass { get; set; }
        public int startDataRow { get; set; }

        #region Declaration
        /// <summary>
        /// Starts at 256 until MaxLength is assigned. The property passes values straight through,
        /// so a zero or negative value is stored as given.
        /// </summary>
        private int _maxLength = 256;
        /// <summary>
        /// Stays null until RelatedLabel is assigned. Nothing in this class reads it.
        /// </summary>
        private ObdavoLabel _RelatedLabel;
        /// <summary>
        /// DblCaption and QueckFindOn are public fields rather than properties, so callers change
        /// them directly without going through any accessor.
        /// </summary>
        public string DblCaption = "";
        public bool QueckFindOn = false;
        #endregion

        #region Properties
        /// <summary>
        /// Reads and writes _maxLength with no range check.
        /// </summary>
        public int MaxLength
        {
            get
            {
                return _maxLength;
            }
            set
            {
                _maxLength = value;
            }
        }
        /// <summary>
        /// Plain pass-through to _RelatedLabel. Assigning a label does not link it to this control
        /// in any other way.
        /// </summary>
        public ObdavoLabel RelatedLabel
        {
            get
            {
                return _RelatedLabel;
            }
            set
            {
                _RelatedLabel = value;
            }
        }
        #endregion

        public ObdavoTextBox()
        {
            // Text is cleared before the handler is attached, so this initial reset never reaches
            // obdavoTextBox_TextChanged.
            this.Text = "";
            this.TextChanged += new EventHandler(obdavoTextBox_TextChanged);
        }
        
        /// <summary>
        /// Runs on each TextChanged raised after construction. Its body is empty, so text edits
        /// trigger no extra processing in this class.
        /// </summary>
        private void obdavoTextBox_TextChanged(object c, EventArgs e)
        {

        }
    }
}
