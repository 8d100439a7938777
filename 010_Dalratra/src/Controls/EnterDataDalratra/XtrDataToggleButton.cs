/*
 * XtrDataToggleButton is loaded from a record by comparing the row's SaveInField value with its
 * Value, is reset to DefaultValue by SetNew, and on a state change can clear a list of linked
 * buttons. Ready is turned off around each change made in code, so the state handler skips the
 * group logic. XtrNumeric is a numeric up-down whose label shows the raw Word when set and the
 * translated term after PrepareMe.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;

namespace Dalratra.Controls.EnterDataDalratra
    {
    public partial class XtrDataToggleButton : ToggleButton
        {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string FieldName { get; set; }

        /// <summary>
        /// SetValue checks the button when the row's field equals this text, after both pass
        /// through the same TextHelper conversion.
        /// </summary>
        public string Value;

        bool PDefaultValue = false;
        public bool DefaultValue
            {
            get { return PDefaultValue; }
            set { PDefaultValue = value; }
            }
        /// <summary>
        /// Stays Empty unless set; the state handler uses it for the owning form's back colour.
        /// </summary>
        public Color PresedColor = Color.Empty;
        public bool Ready;
        List<XtrDataToggleButton> LinkedButtons;
        public void SetNew()
            {
            Ready = false;
            MenuItems.SetFlag(this, PDefaultValue, MenuItems.Checked);
            Ready = true;
            }
        public void SetValue(TBReader Ord)
            {
            Ready = false;
            MenuItems.SetFlag(this, StringMatcher.MatchesText(TextHelper.ToUpperText(Functions.CString(Ord[PSaveInField]), TextHelper.ToUpper), TextHelper.ToUpperText(Value, TextHelper.ToUpper), StringMatcher.EqualsOperation), MenuItems.Checked);
            Ready = true;
            }
        string PSaveInField;
        public string SaveInField
            {
            get { return PSaveInField; }
            set { PSaveInField = value; }
            }
        /// <summary>
        /// Links are one-way: a button clears only those in its own list, so each button of a group
        /// must be added to every other's list.
        /// </summary>
        public void AddToList(XtrDataToggleButton Btn)
            {
            LinkedButtons.Add(Btn);
            }
        public XtrDataToggleButton()
            {
            Value = "";
            PDefaultValue = false;
            PresedColor = Color.Empty;
            PSaveInField = "";
            Ready = true;
            LinkedButtons = new List<XtrDataToggleButton>();
            StateHolder31.Attach(this, new EventHandler(XtrDataToggleButton_State_Changed), StateHolder31.Value18);
            }
        /// <summary>
        /// The group part runs only while Ready is on. When the WorkbookHolder test passes, every
        /// linked button is cleared with its own Ready off, so its handler skips the group logic
        /// but still runs the colour part. Otherwise this button is set checked again. The colour
        /// part runs whatever Ready is.
        /// </summary>
        void XtrDataToggleButton_State_Changed(object sender, EventArgs e)
            {
            if (Ready)
                #region if ready
                {
                if (WorkbookHolder.MoveNext(this, WorkbookHolder.Lambda))
                    foreach (XtrDataToggleButton i in LinkedButtons)
                        {
                        i.Ready = false;
                        MenuItems.SetFlag(i, false, MenuItems.Checked);
                        i.Ready = true;
                        }
                else MenuItems.SetFlag(this, true, MenuItems.Checked);
                }
            #endregion
            if (InstanceHolder75.Compare(PresedColor, Color.Empty, InstanceHolder75.Slot01))
                #region Color
                {
                // PresedColor is used while the WorkbookHolder test holds, otherwise
                // ProgramProperties.StyleFormColor, which is also the fallback when anything
                // throws.
                try { SlotHolderAC.AddControl(SlotHolder01.Get(this, SlotHolder01.FindForm), ((WorkbookHolder.MoveNext(this, WorkbookHolder.Lambda) && InstanceHolder75.Compare(PresedColor, Color.Empty, InstanceHolder75.Slot01)) ? PresedColor : ProgramProperties.StyleFormColor), SlotHolderAC.BackColorProperty); }
                catch { SlotHolderAC.AddControl(SlotHolder01.Get(this, SlotHolder01.FindForm), ProgramProperties.StyleFormColor, SlotHolderAC.BackColorProperty); }
                }
            #endregion
            }
        }
    public class XtrNumeric : Elegant.Ui.NumericUpDown
        {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public object DataSource { get; set; }
        public object Format { get; set; }
        public object LinkKind { get; set; }
        public object RelatedLabel { get; set; }
        public string ExMsgEn { get; set; }
        /// <summary>
        /// Guid and TextWidth just forward to Id and TextEditorWidth.
        /// </summary>
        public string Guid { get { return Id; } set { Id = value; } }
        public string LabelWord { get; set; }
        public int TextWidth { get { return TextEditorWidth; } set { TextEditorWidth = value; } }
        public int TitleWidth { get; set; }
        public object FieldName { get; set; }
        public object DefaultValue { get; set; }
        // The designer brackets the box's settings with these: the Windows up-down editor inside is the one that initializes.
        public void BeginInit() { ((System.ComponentModel.ISupportInitialize)editor).BeginInit(); }
        public void EndInit() { ((System.ComponentModel.ISupportInitialize)editor).EndInit(); }

        string PWord;
        public string Word
            {
            get { return PWord; }
            set
                {
                PWord = value;
                CommandHolder.Apply(this, PWord, CommandHolder.LabelText);
                }
            }
        /// <summary>
        /// Has no guard, so each call reapplies the translation of the current Word.
        /// </summary>
        public void PrepareMe()
            {
            CommandHolder.Apply(this, Translator.Term(PWord), CommandHolder.LabelText);
            }
        public XtrNumeric()
            {
            PWord = "";
            }
        }
    }
