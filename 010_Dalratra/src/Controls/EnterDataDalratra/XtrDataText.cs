/*
 * A data-entry text box whose text is loaded from a record, reset for a new record and tracked for
 * changes. The constructor sets defaults and binds the enter, leave and key-press handlers.
 * PrepareMe runs once and applies the translated caption, the character lock, the equation flag or
 * quick find, and, when ActivateAltAction is on, the key and mouse handlers of a link mode.
 * SetValue fills the text from a TBReader row and SetNew clears it or fills DefaultText, and both
 * clear DataChanged at the end. SpXtrDataText adds the TextChanged hook that sets DataChanged.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Ribbon;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Forms.DataEntry;
using System.Drawing;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.EnterDataDalratra
    {
    using StringTable = global::StringTable.StringTable;
    public partial class XtrDataText : ObdavoTextBox
        {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public System.Drawing.Color BackDisableColor { get; set; }
        public string DataJoint { get; set; }
        public string Field { get; set; }
        public System.Drawing.Color ForeDisableColor { get; set; }
        public string InfoField { get; set; }
        public string KeyBuffer { get; set; }
        public string LabelDisplayWord { get; set; }
        public string LabelName { get; set; }
        public bool MultiLine { get; set; }
        public bool MultiLines { get; set; }
        public string MyName { get; set; }
        public bool NeedRowValue { get; set; }
        public string RecordInfoField { get; set; }
        public string RecordOrderField { get; set; }
        public int StartLocation { get; set; }
        public int StopLocation { get; set; }
        public global::Dalratra.Forms.DataEntry.DalratraDataTypes TypeOfData { get; set; }
        public int ValueMemberField { get; set; }
        public bool multiline { get; set; }
        public string ValueText { get { return Text; } }
        public string AsString { get { return Text; } }
        /// <summary>
        /// Subscribers go straight onto TextChanged, so they fire on every text change, including
        /// changes made through Value.
        /// </summary>
        public event EventHandler ValueChanged { add { TextChanged += value; } remove { TextChanged -= value; } }
        public void AddEventHandlerToEnter(EventHandler handler) { Enter += handler; }
        // The box's value is its text.
        public string Value { get { return Text; } set { Text = value; } }
        // The caption's word key (the control tree lists the control under it).
        public string WordKey { get { return Word; } }
        // The text the box shows.
        public string ViewText { get { return Text; } }

        /// <summary>
        /// Defaults are assigned before any handler is bound. MaxLength starts at 256, and
        /// PrepareMe may later raise it to 510.
        /// </summary>
        public XtrDataText()
            {
            AllowSaveData = true;
            DataChanged = false;
            isInitialized = false;
            AutoFind = false;
            ManualSet = false;
            CharsCount = 0;
            PValueEquation = "";
            PCharsList = "";
            IsVisible = true;
            DefaultText = "";
            InSetValue = false;
            PReserveWord = "";
            PClearOnNew = true;
            PIsUnique = false;
            PSaveInField = "";
            PIsNeeded = false;
            word = "";
            PPrepared = false;
            PActivateAltAction = false;
            QKeyDown = false;
            OnFocus = false;
            PWithReplace = false;
            CommandHolder.Apply(this, "", CommandHolder.TextProperty);
            MonsterRoster.Apply(this, StringTable.GetString2(69908), MonsterRoster.Goblin);
            // Leave clears OnFocus and writes the text back through Functions.NetText. Enter sets
            // OnFocus. Key press sets ManualSet and filters characters.
            DeltaTwoStateHolder.Bind(this, new EventHandler(leave), DeltaTwoStateHolder.Leave);
            SlotHolderAM.AttachHandler(this, new EventHandler(enter), SlotHolderAM.Enter);
            BackupLocations.Attach(this, new KeyPressEventHandler(keypres), BackupLocations.KeyPress);
            MaxLength = 256;
            }
        void enter(object n, EventArgs en)
            {
            OnFocus = true;
            }
        /// <summary>
        /// Every key press sets ManualSet, and SetValue and SetNew clear it, so it shows typing
        /// since the last load or reset. With PWithReplace on, the first key found in
        /// DatabaseProperties.CharsForReplace is dropped by setting KeyChar to '\0', and a message
        /// is sent through MuFourStateHolder.
        /// </summary>
        void keypres(object c, KeyPressEventArgs e)
            {
            ManualSet = true;
            // PWithReplace stays false until the end of PrepareMe, so no key is dropped before
            // preparation.
            if (PWithReplace)
                {
                char inKey;
                string chars = DatabaseProperties.CharsForReplace;
                for (int i = 0; i < chars.Length; i++)
                    {
                    inKey = chars[i];
                    if ((e.KeyChar == inKey))
                        {
                        e.KeyChar = '\0';
                        MuFourStateHolder.Send(StringTable.GetString2(260590), MuFourStateHolder.Instance05);
                        return;
                        }
                    }
                }
            }
        /// <summary>
        /// Reflects OnFocus as set by the enter and leave handlers.
        /// </summary>
        public bool IsFucused { get { return OnFocus; } }
        void leave(object c, EventArgs e)
            {
            OnFocus = false;
            CommandHolder.Apply(this, Functions.NetText(TextHelper.ToUpperText(this, TextHelper.LabelText)), CommandHolder.TextProperty);
            }
        public bool AllowSaveData;
        public bool DataChanged;
        internal bool isInitialized;
        public bool AutoFind;
        public bool ManualSet;
        /// <summary>
        /// When this is zero, PrepareMe widens MaxLength to 510 if the ItemRegistry Slot4 check
        /// passes.
        /// </summary>
        public int CharsCount;
        string PValueEquation;
        public string ValueEquation
            {
            get { return PValueEquation; }
            set { PValueEquation = value; }
            }
        string PCharsList;
        public string CharsList
            {
            get { return PCharsList; }
            set { PCharsList = value; }
            }
        public bool IsVisible;

        /// <summary>
        /// In SetNew, a select statement here is run for a single value; any other text is used as
        /// it is.
        /// </summary>
        public string DefaultText;
        public bool InSetValue;
        /// <summary>
        /// SaveInField is checked first, so when it is set the row's column wins and ValueEquation
        /// is ignored. The equation branch needs the helper result above 1, not 0. Its parameters
        /// are filled from Ord.CurrentRow, and a select statement is run for a single value. When
        /// neither branch applies, the text is left unchanged. ManualSet is cleared first and
        /// DataChanged last, so the load counts neither as typing nor as a change.
        /// </summary>
        public void SetValue(TBReader Ord)
            {
            InSetValue = true;
            ManualSet = false;
            if (ProductCategories.Compare(PSaveInField, ProductCategories.Length) > 0)
                CommandHolder.Apply(this, Functions.CString(Ord[PSaveInField]), CommandHolder.TextProperty);
            else if (ProductCategories.Compare(ValueEquation, ProductCategories.Length) > 1)
                {
                string q = StatementsTools.ReplaceParams(ValueEquation, Ord.CurrentRow, 1, true);
                if (StatementsTools.IsSelectStatement(q))
                    q = Functions.GetString(StatementsTools.GetSelect(q), DataAccessingType.SingleValue);
                CommandHolder.Apply(this, Functions.CString((object)q), CommandHolder.TextProperty);
                }
            InSetValue = false;
            DataChanged = false;
            }
        /// <summary>
        /// With ClearOnNew false, the previous text stays and only the two flags are reset.
        /// Otherwise DefaultText is applied, or the text is emptied when DefaultText fails the
        /// helper check.
        /// </summary>
        public void SetNew()
            {
            ManualSet = false;
            if (PClearOnNew)
                {
                if (ProductCategories.Compare(DefaultText, ProductCategories.Length) > 0)
                    {
                    if (StatementsTools.IsSelectStatement(DefaultText))
                        CommandHolder.Apply(this, Functions.GetString(DefaultText, DataAccessingType.SingleValue), CommandHolder.TextProperty);
                    else
                        CommandHolder.Apply(this, DefaultText, CommandHolder.TextProperty);
                    }
                else CommandHolder.Apply(this, "", CommandHolder.TextProperty);
                }
            DataChanged = false;
            }
        string PReserveWord;
        public string ReserveWord
            {
            get { return PReserveWord; }
            set { PReserveWord = value; }
            }
        bool PClearOnNew;
        public bool ClearOnNew
            {
            get { return PClearOnNew; }
            set { PClearOnNew = value; }
            }
        bool PIsUnique;
        public bool IsUnique
            {
            get { return PIsUnique; }
            set { PIsUnique = value; }
            }
        string PSaveInField;
        public string SaveInField
            {
            get { return PSaveInField; }
            set { PSaveInField = value; }
            }
        bool PIsNeeded;
        public bool IsNeeded
            {
            get { return PIsNeeded; }
            set { PIsNeeded = value; }
            }
        /// <summary>
        /// Setting Word shows the raw key on the label at once; PrepareMe later replaces it with
        /// the translated term.
        /// </summary>
        internal string word;
        public string Word
            {
            get { return word; }
            set
                {
                word = value;
                CommandHolder.Apply(this, word, CommandHolder.LabelText);
                }
            }
        bool PPrepared;
        bool PWithReplace;
        bool PActivateAltAction;
        public bool ActivateAltAction
            {
            get { return PActivateAltAction; }
            set { PActivateAltAction = value; }
            }
        /// <summary>
        /// PPrepared is set before any work, so later calls return at once even if this one failed
        /// part-way.
        /// </summary>
        public void PrepareMe()
            {
            if (PPrepared) return;
            PPrepared = true;
            if (PCharsList.Length > 0)
                {
                TextCharsLocker T = new TextCharsLocker(this, PCharsList);
                }
            if (word.Length > 0)
                CommandHolder.Apply(this, Translator.Term(word), CommandHolder.LabelText);
            // A ValueEquation with no SaveInField sets the Slot08 flag instead of quick find,
            // which matches SetValue, where such a box takes its text from the equation.
            if ((ProductCategories.Compare(TextHelper.ToUpperText(PValueEquation, TextHelper.Trim), ProductCategories.Length) > 0) && (Functions.NoText(PSaveInField)))
                FlagSetter.Set(this, true, FlagSetter.Slot08);
            else QueckFindOn = ControlsLibraries.SetQuickFind(this);
            if ((CharsCount == 0) && (ItemRegistry.Check(this, ItemRegistry.Slot4)))
                    MaxLength = 510;
            // An XtrDataNumber never gets link-mode handlers; it gets a CheckAutoValue only when
            // it is unique and has a SaveInField.
            if (this is XtrDataNumber)
                {
                if (PIsUnique && ProductCategories.Compare(SaveInField, ProductCategories.Length) > 0)
                    {
                    CheckAutoValue h = new CheckAutoValue(this);
                    }
                }
            else
                if (PActivateAltAction)
                {
                // Key down may start link mode in edit. The second key event and the first mouse
                // event end it, and the click handler also runs the action.
                MetricHolder.Bind(this, new System.Windows.Forms.KeyEventHandler(edit), MetricHolder.KeyDownEventKey);
                MetricHolder.Bind(this, new System.Windows.Forms.KeyEventHandler(look), MetricHolder.Quaternary);
                StreamHolder.Bind(this, new System.Windows.Forms.MouseEventHandler(mouseEdit), StreamHolder.Delta);
                StreamHolder.Bind(this, new System.Windows.Forms.MouseEventHandler(mouseUp22), StreamHolder.MouseClick);
                }
            PWithReplace = DatabaseProperties.WithCharsReplacer;
            }
        private void mouseEdit(Object c, System.Windows.Forms.MouseEventArgs e)
            {
            if (QKeyDown) EndLinkMode();
            }
        /// <summary>
        /// Acts only in link mode: it ends the mode, then on a left click runs ActionRunner with
        /// the text read through TextHelper. An error is shown as a tip when the owning form is an
        /// XtrForm and is otherwise ignored.
        /// </summary>
        private void mouseUp22(Object c, System.Windows.Forms.MouseEventArgs e)
            {
            if (QKeyDown)
                {
                try
                    {
                    EndLinkMode();
                    if (e.Button == System.Windows.Forms.MouseButtons.Left) ActionRunner.Run(TextHelper.ToUpperText(this, TextHelper.LabelText), ActionRunner.DefaultMode);
                    }
                catch (Exception ex)
                    {
                    System.Windows.Forms.Form id = SlotHolder01.Get(this, SlotHolder01.FindForm);
                    if (id is XtrForm) ((XtrForm)id).ShowTip(this, InstanceHolder20.Format(ex, InstanceHolder20.Message));
                    }
                }
            }
        /// <summary>
        /// Reverses what edit sets: clears QKeyDown and restores the Slot2 header, a regular font
        /// and the Slot09 flag. When the GatewayHolder count exceeds 1, the selection restarts at 0
        /// with its length taken from the text helper result.
        /// </summary>
        void EndLinkMode()
            {
            QKeyDown = false;
            HeaderHolder.Apply(this, SlotHolder14.Get(SlotHolder14.Slot2), HeaderHolder.Default);
            ColorPalette3.SetFont(this, new Font(StateHolder38.Get(this, StateHolder38.FontPropertyName), FontStyle.Regular), ColorPalette3.FontKey);
            FlagSetter.Set(this, true, FlagSetter.Slot09);
            if (GatewayHolder.Count(this, GatewayHolder.Zeta) > 1)
                {
                StateHolder92.Set(this, 0, StateHolder92.SelectionStart);
                StateHolder92.Set(this, ProductCategories.Compare(TextHelper.ToUpperText(this, TextHelper.LabelText), ProductCategories.Length), StateHolder92.SelectionLength);
                }
            }
        bool QKeyDown;
        bool OnFocus;
        private void look(Object c, System.Windows.Forms.KeyEventArgs e)
            {
            if (QKeyDown) EndLinkMode();
            }
        /// <summary>
        /// A key matching BetaStateHolder.Instance03 enters link mode: QKeyDown on, Slot1 header,
        /// underlined font, Slot09 off and the hot-track fore colour. Separately, Return sends the
        /// same message as a replaced character, but only when the Slot4 check fails and the
        /// general boolean setting is on.
        /// </summary>
        private void edit(Object c, System.Windows.Forms.KeyEventArgs e)
            {
            if (BetaStateHolder.Matches(e, BetaStateHolder.Instance03))
                {
                QKeyDown = true;
                HeaderHolder.Apply(this, SlotHolder14.Get(SlotHolder14.Slot1), HeaderHolder.Default);
                ColorPalette3.SetFont(this, new Font(StateHolder38.Get(this, StateHolder38.FontPropertyName), FontStyle.Underline), ColorPalette3.FontKey);
                FlagSetter.Set(this, false, FlagSetter.Slot09);
                SlotHolderAC.AddControl(this, ColorResolver.LookupSetting(ColorResolver.HotTrack), SlotHolderAC.ForeColor);
                }
            Keys Key = KeyEventReader.GetKeyCode(e, KeyEventReader.KeyCodeKey);
            if (Key == Keys.Return)
                {
                if ((!ItemRegistry.Check(this, ItemRegistry.Slot4)) && (DatabaseProperties.GeneralProperties.GetBoolean(StringTable.GetString2(348584))))
                    MuFourStateHolder.Send(StringTable.GetString2(260590), MuFourStateHolder.Instance05);
                }
            }
    }
    /// <summary>
    /// Its Value hides the base Value rather than overriding it, so a caller holding an XtrDataText
    /// reference gets the base one. Writing through it clears DataChanged right after the text
    /// changes, so only other changes stay flagged.
    /// </summary>
    public class SpXtrDataText : XtrDataText
        {
        public SpXtrDataText()
            {
            StateHolder31.Attach(this, new EventHandler(textChanded), StateHolder31.TextChanged);
            }
        public string Value
            {
            get { return TextHelper.ToUpperText(this, TextHelper.LabelText); }
            set
                {
                CommandHolder.Apply(this, value, CommandHolder.TextProperty);
                DataChanged = false;
                }
            }
        void textChanded(object c, EventArgs e)
            {
            DataChanged = true;
            }
        }
    }
