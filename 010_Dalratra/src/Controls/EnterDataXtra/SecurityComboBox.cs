/*
 * Lets the user pick a security level for the record open on a DataForm. PrepareMe must run once
 * the control sits on its form. It finds the hosting DataForm, registers itself as the form's
 * security control and fills the list. The list comes from PermissionsStaticTools or, when that
 * returns false, four built-in entries, and the first one is selected. From then on every
 * selection change writes the 1-based level into the form's CurrentSecurity, and Value reports the
 * same number.
 */
using System;
using Elegant.Ui;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Properties;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class SecurityComboBox : Elegant.Ui.ComboBox
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object CanSearch { get; set; }
        public object ComboBoxValuesLocations { get; set; }
        public object EnabledSecurityKey { get; set; }
        public object ErrorLabel { get; set; }
        public object ErrorProvider { get; set; }
        public object ExtendedField { get; set; }
        public object FilterControl { get; set; }
        public object FilterSource { get; set; }
        public object FocusReset { get; set; }
        public object HelpImage { get; set; }
        public object ItemsHere { get; set; }
        public string ItemsList { get; set; }
        public object KeyUpSender { get; set; }
        public object LabelSearchOnInsert { get; set; }
        public object List { get; set; }
        public object ListName { get; set; }
        public object ObdavoRelationTable { get; set; }
        public object OrigenClass { get; set; }
        public object RelatedFormObject { get; set; }
        public object RelatedLabel { get; set; }
        public object SecurityCardName { get; set; }
        public int TitleWidth { get; set; }
        public bool CanAdd { get; set; }
        public bool CanRemove { get; set; }
        public string Ccontrol { get; set; }
        public bool EditControl { get; set; }
        public bool EnableReset { get; set; }
        public bool EnterActionPermission { get; set; }
        public string ErrorText { get; set; }
        public bool EscActionPermission { get; set; }
        public string FieldName { get; set; }
        public bool FocusOnShow { get; set; }
        /// <summary>
        /// GUID and Guide both read and write the same Id, so setting one changes the other.
        /// </summary>
        public string GUID { get { return Id; } set { Id = value; } }
        public string Guide { get { return Id; } set { Id = value; } }
        public bool InsertList { get; set; }
        public bool IsReserved { get; set; }
        public string LabelKey { get; set; }
        public string LabelWord { get; set; }
        public bool SSave { get; set; }
        /// <summary>
        /// TextBoxWidth, TextWidth and Tw all wrap the single TextEditorWidth, so the last one set
        /// wins.
        /// </summary>
        public int TextBoxWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public bool AllowAdd { get; set; }
        public bool AllowEdit { get; set; }
        public string Condition { get; set; }
        public string Discription { get; set; }
        public bool DropDownOnEnter { get; set; }
        public bool DropDownOnFocus { get; set; }
        public bool EditHandler { get; set; }
        public bool EmptyValue { get; set; }
        public bool EnableFilter { get; set; }
        public bool EnableSecurity { get; set; }
        public bool EnaterDataMode { get; set; }
        public bool EnterAsTab { get; set; }
        public bool ErrorPain { get; set; }
        public string ExecludedItems { get; set; }
        public bool FillOnLoad { get; set; }
        public string FilterCondition { get; set; }
        public string FilterField { get; set; }
        public bool FilterOnlyOnEnter { get; set; }
        public string FilterText { get; set; }
        public bool FixedValues { get; set; }
        public bool ForceEnabled { get; set; }
        public bool ForeReadOnly { get; set; }
        public string FormID { get; set; }
        public string FormTitle { get; set; }
        public bool FormatingEnabled { get; set; }
        public string Grouping { get; set; }
        public string GuideField { get; set; }
        public bool HasExtraCondition { get; set; }
        public string Header { get; set; }
        public string HelpKey { get; set; }
        public string HelpText { get; set; }
        /// <summary>
        /// ID is a separate stored string, not the Id behind GUID and Guide.
        /// </summary>
        public string ID { get; set; }
        public bool IncreaseWidthByTheBiggestItem { get; set; }
        public bool IncreaseWidthByTheBiggestItemd { get; set; }
        public string InfoField { get; set; }
        public string InputType { get; set; }
        public bool IsCheckKeyEnabled { get; set; }
        public bool IsEnter { get; set; }
        public bool IsExtra { get; set; }
        public bool IsFlat { get; set; }
        public bool IsHided { get; set; }
        public bool IsLocked { get; set; }
        public bool IsLookUp { get; set; }
        public bool IsNeed { get; set; }
        public bool IsNeeded { get; set; }
        public bool IsRecord { get; set; }
        public bool IsSearch { get; set; }
        public bool IsSearchMenu { get; set; }
        public bool IsUnique { get; set; }
        public string IsUniqueField { get; set; }
        public bool IsUpdateField { get; set; }
        public bool IsUpperCase { get; set; }
        public bool IsUrlColumn { get; set; }
        public string KeyField { get; set; }
        public string KeyName { get; set; }
        public string KeyboardLayout { get; set; }
        /// <summary>
        /// Label and LabelTextS both wrap LabelText.
        /// </summary>
        public string Label { get { return LabelText; } set { LabelText = value; } }
        public string LabelEnglish { get; set; }
        public string LabelFormat { get; set; }
        public string LabelGroup { get; set; }
        public string LabelSeparator { get; set; }
        public string LabelStyle { get; set; }
        public string LabelTextS { get { return LabelText; } set { LabelText = value; } }
        public string Labelfield { get; set; }
        public string LanguageWord { get; set; }
        public string LikeWord { get; set; }
        public string Line { get; set; }
        public string LinkField { get; set; }
        public string LinkedList { get; set; }
        public string LocationEquation { get; set; }
        public bool NeedToCheckUniqueValue { get; set; }
        public string NeedToSearch { get; set; }
        public string NextControl { get; set; }
        public bool NotShowInNew { get; set; }
        public int PaintHeight { get; set; }
        public string ParentName { get; set; }
        public bool Pinned { get; set; }
        public bool PreSecurityTable { get; set; }
        public bool QueryInterface { get; set; }
        public string RecordInfoField { get; set; }
        public string RecordOrderField { get; set; }
        public string ReserveWord { get; set; }
        public string Security { get; set; }
        public int SecurityLevel { get; set; }
        public bool SecurityText { get; set; }
        public bool ShowAll { get; set; }
        public bool SortEnable { get; set; }
        public bool SortWhenAppendingDataItems { get; set; }
        public bool SpecialPaint { get; set; }
        public bool SpicialClass { get; set; }
        public bool SpicialColor { get; set; }
        public int Startcolumn { get; set; }
        public bool Started { get; set; }
        public int TaskedCalendarId { get; set; }
        public bool TryToSetStandard { get; set; }
        public int Tw { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public global::Dalratra.Forms.DataEntry.DalratraDataTypes TypeOfData { get; set; }
        public bool UseProgramStyle { get; set; }
        public bool UseToDatabase { get; set; }
        public string displayOrderAllert { get; set; }
        public int startDataRow { get; set; }
        // The list's look as PrepareMe sets it: themes off, the drawing mode, the item member shown as caption, the image
        // member and whether images show (kept with the control), and the list the security levels are added to.
        public bool ThemesEnabled { get; set; }
        public DrawMode DrawItem { get { return DrawMode; } set { DrawMode = value; } }
        public string CaptionField { get { return DisplayMember; } set { DisplayMember = value; } }
        public string ImageField { get; set; }
        public bool ShowImages { get; set; }
        /// <summary>
        /// Read-only view of the control's own Items, so adding here adds to the list shown.
        /// </summary>
        public ComboBoxItemCollection ListItems { get { return Items; } }

        /// <summary>
        /// Hosting form, known only after PrepareMe; while null, selection changes reach no form.
        /// </summary>
        private DataForm DFrm;
        public bool IsVisible = true;

        /// <summary>
        /// A selection made before PrepareMe finds the form changes nothing on any form.
        /// </summary>
        public SecurityComboBox()
        {
            ThemesEnabled = false;
            SelectedIndexChanged+=new EventHandler(SecurityComboBox_SelectedIndexChanged);
            Width = 23;
            Name = "IIComboBox1";
            ThemesEnabled = false;
        }

        void SecurityComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The form stores levels from 1: index 0 becomes 1, index 2 becomes 3, and no
            // selection (-1) becomes 0.
            if (DFrm != null) { DFrm.CurrentSecurity = (byte)(SelectedIndex + 1); }
        }

        /// <summary>
        /// Call this after the control is on its form, because FindForm returns null before that
        /// and the level would never reach a form.
        /// </summary>
        public void PrepareMe()
        {
            try
            {
                // A form that is not a DataForm makes the cast throw; the catch leaves DFrm null,
                // so the control still works but updates no form.
                DFrm = (DataForm)this.FindForm();
            }
            catch { }
            // Registers this control so the form can find its security selector.
            if (DFrm != null) { DFrm.MySecurityControl = this; }
            Name = Translator.Term("IIComboBox1");
            Text = "";
            DrawItem = DrawMode.Normal;
            // Items are shown by their Text member.
            CaptionField = "Text";
            ImageField = "Image";
            ShowImages = false;
            Size = new System.Drawing.Size(16, 16);
            // A false result means the permission helper added nothing, so the four default levels
            // are added here in level order, matching the SelectedIndex + 1 mapping.
            if (!PermissionsStaticTools.PrepareCombo(this, DFrm))
            {
                AddThis(StringTable.StringTable.GetString2(179600), StringTable.StringTable.GetString2(31510), Resources.I1);
                AddThis(StringTable.StringTable.GetString2(6034), StringTable.StringTable.GetString2(74660), Resources.I2);
                AddThis(StringTable.StringTable.GetString2(179610), StringTable.StringTable.GetString2(74550), Resources.I3);
                AddThis(StringTable.StringTable.GetString2(179626), StringTable.StringTable.GetString2(74440), Resources.I4);
            }
            // Selecting the first entry raises SelectedIndexChanged, so a prepared form starts at
            // level 1.
            SelectedIndex = 0;
        }

        /// <summary>
        /// Same 1-based number that is written to the form.
        /// </summary>
        public int Value
        {
            get
            {
                return this.SelectedIndex + 1;
            }
        }

        /// <summary>
        /// Txt goes through Translator.Term before it is shown; Vlu and Img are stored on the item
        /// as given.
        /// </summary>
        public void AddThis(string Txt, string Vlu, System.Drawing.Image Img)
        {
            Elegant.Ui.Samples.ControlsSample.Theme xx =
                new Elegant.Ui.Samples.ControlsSample.Theme(Translator.Term(Txt),
                    Vlu, Img);
            this.ListItems.Add(xx);
        }

    }
}
