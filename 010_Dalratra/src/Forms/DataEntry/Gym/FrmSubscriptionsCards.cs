/*
 * Edits subscription card records stored in the CardsSubscriptions table: the user picks a player,
 * a sport (cost center), a package, a start date and a count, and the form fills in the amount and
 * the end date. When the sport changes, the package prices for that sport are read into the costs
 * collection, keyed by the package combo's value member. Choosing a package sets the amount to
 * that price plus the costAddition percentage, which is loaded once the form has loaded, and sets
 * the end date to the start date plus the package length times the count, minus one day. The end
 * date is computed again before every save. After an insert or update, extra SQL runs against
 * CurrentGuide, and only the update path writes the package state chosen with the packageDays
 * toggle. Loading a saved record reloads prices, restores the stored package and reads the package
 * state to set the toggle.
 */
#region (0) USING's

using System;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;

using Dalratra.Classes;
using Dalratra.Controls;
using System.Data;
using EnterDataDalratra = Dalratra.Controls.EnterDataDalratra;
using EnterDataXtra = Dalratra.Controls.EnterDataXtra;
using DalratraControls = Dalratra.Controls.DalratraControls;

#endregion

namespace Dalratra.Forms.DataEntry.Gym
{
    /// <summary>
    /// Members such as the Btn* buttons, Errp, KeysToSave, CurrentGuide, InShowData, MyReader,
    /// SetPendingChange and the record events come from the base data-entry form. Each input
    /// control names its column through SaveInField, and the form names its table through
    /// SaveInTable.
    /// </summary>
    public class FrmSubscriptionsCards : InheritsDalratra.FormDataEntryDalratra
    {
        #region (0.0) IComponentContainers

        /// <summary>
        /// Designer container checked by Dispose; the constructor resets it to null before
        /// InitializeComponents runs.
        /// </summary>
        private IContainer components = null;
        #endregion

        #region (0.1) IControlContainers

        /// <summary>
        /// Amount field. Its default comes from a query in the constructor, and
        /// FrmSubscriptionsCards_ShowerDateFinish overwrites its value with the selected package
        /// price plus the costAddition percentage.
        /// </summary>
        private EnterDataXtra.XtrDataNumber   numericControl;
        /// <summary>
        /// Whole-number count (AllowPart false, default 1) that CalculateDate multiplies by the
        /// package length to get the span added to the start date.
        /// </summary>
        private EnterDataXtra.XtrDataNumber   numericControl1;
        /// <summary>
        /// Package selector filled from ClassesGroupTable. Its Value is both the key into costs and
        /// the argument to GetDateLendg, so the price and the duration come from the same
        /// selection.
        /// </summary>
        private EnterDataDalratra.XtrDataCombo    comboBoxControl1;
        /// <summary>
        /// Card date handed to the base form as CardDateControl; it is disabled and skipped by Tab.
        /// </summary>
        private EnterDataXtra.XtrDataDate     dataDateControl1;
        /// <summary>
        /// Start date; CalculateDate adds the package length to this value to get the end date.
        /// </summary>
        private EnterDataXtra.XtrDataDate     dataDateControl2;
        /// <summary>
        /// Read-only account field, passed to AddAgentAccountLoc together with the player and
        /// currency fields once the form has loaded.
        /// </summary>
        private EnterDataXtra.XtrSearchData   premierSearchControl;
        /// <summary>
        /// Player search over agent cards; the constructor narrows it to the gym players group.
        /// </summary>
        private EnterDataXtra.XtrSearchData   entrySearchControl;
        /// <summary>
        /// Auto-numbered, unique record code at the first tab position.
        /// </summary>
        private EnterDataXtra.XtrDataNumber   numericControl2;
        /// <summary>
        /// Optional two-decimal amount field that no code in this class writes.
        /// </summary>
        private EnterDataXtra.XtrDataNumber   numericControl3;
        /// <summary>
        /// Read-only currency field, used as the base form's CardCurrency and defaulting to the
        /// bond currency for the subscriptions group.
        /// </summary>
        private EnterDataXtra.XtrSearchData   entrySearchControl4;
        /// <summary>
        /// Read-only rate, used as CardRate. ClearOnNew is false, so a new record keeps the
        /// previous rate.
        /// </summary>
        private EnterDataXtra.XtrDataNumber   numericControl4;
        /// <summary>
        /// Free note text saved to NoteLabel.
        /// </summary>
        private EnterDataDalratra.XtrDataText     dataTextControl;
        /// <summary>
        /// Read-only account whose default is the bond account for the subscriptions group.
        /// </summary>
        private EnterDataXtra.XtrSearchData   entrySearchControl1;
        /// <summary>
        /// Required account search whose default is set to GymProperties.CashAccount after the form
        /// loads.
        /// </summary>
        private EnterDataXtra.XtrSearchData   entrySearchControl2;
        /// <summary>
        /// Sport (cost center) search. A change reloads the costs collection from the price view
        /// and can reselect the first package.
        /// </summary>
        private EnterDataXtra.XtrSearchData   entrySearchControl3;
        /// <summary>
        /// End date written by CalculateDate; packageDays_Click shows it only while the toggle is
        /// checked.
        /// </summary>
        private EnterDataXtra.XtrDataDate     dataDateControl;
        /// <summary>
        /// Toggle that shows and edits the package state of a saved record. It is hidden for new
        /// records and shown by FrmSubscriptionsCards_Package_End.
        /// </summary>
        private DalratraControls.XtrRibbon.XtrToggleButton packageDays;
        /// <summary>
        /// Button with no command of its own; the constructor hands it to
        /// PrepareButtonForShowEntry.
        /// </summary>
        private DalratraControls.XtrRibbon.XtrButton dalratraButton1;
        #endregion

        #region (0.3) Controls-Atributes

        /// <summary>
        /// Percentage added on top of a package price. It stays 0 until the FormLoaded handler
        /// reads the SubscriptionCostAddition option, so amounts computed earlier carry no
        /// addition.
        /// </summary>
        private double costAddition;
        /// <summary>
        /// Package prices for the current sport, keyed by the combo's value member. It is refilled
        /// on each sport change and read by FrmSubscriptionsCards_ShowerDateFinish.
        /// </summary>
        private StringAndDoubleCollection costs;
        /// <summary>
        /// Toggle text for the checked state, looked up from ProgramLanguage on the first click and
        /// reused afterwards.
        /// </summary>
        private string packageIsFill;
        /// <summary>
        /// Toggle text for the unchecked state, filled on first use in the same way as
        /// packageIsFill.
        /// </summary>
        private string packageIsNotFill;
        /// <summary>
        /// Package state as read from the database for the loaded record; packageDays_Click
        /// compares against it to decide what to write.
        /// </summary>
        private string currentPackage;
        /// <summary>
        /// Package state that FrmSubscriptionsCards_ExcuteAdditionCreating writes on update. An
        /// empty value makes that statement write Holding instead of a quoted string.
        /// </summary>
        private string currentPackageIsFill;

        #endregion

        #region Dispose

        /// <summary>
        /// Disposes the designer container only when disposing is true and the container exists,
        /// then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region initializationControls

        /// <summary>
        /// Creates, positions and configures every control, adds them to the form and wires the
        /// form-level events. The property setters run between SuspendLayout and ResumeLayout, so
        /// layout is applied in one pass at the end.
        /// </summary>
        private void InitializeComponents()
        {
            this.numericControl        = new EnterDataXtra.XtrDataNumber();
            this.numericControl1       = new EnterDataXtra.XtrDataNumber();
            this.comboBoxControl1      = new EnterDataDalratra.XtrDataCombo();
            this.dataDateControl1      = new EnterDataXtra.XtrDataDate();
            this.dataDateControl2      = new EnterDataXtra.XtrDataDate();
            this.premierSearchControl  = new EnterDataXtra.XtrSearchData();
            this.entrySearchControl    = new EnterDataXtra.XtrSearchData();
            this.numericControl2       = new EnterDataXtra.XtrDataNumber();
            this.numericControl3       = new EnterDataXtra.XtrDataNumber();
            this.entrySearchControl4   = new EnterDataXtra.XtrSearchData();
            this.numericControl4       = new EnterDataXtra.XtrDataNumber();
            this.dataTextControl       = new EnterDataDalratra.XtrDataText();
            this.entrySearchControl1   = new EnterDataXtra.XtrSearchData();
            this.entrySearchControl2   = new EnterDataXtra.XtrSearchData();
            this.entrySearchControl3   = new EnterDataXtra.XtrSearchData();
            this.dataDateControl       = new EnterDataXtra.XtrDataDate();
            this.packageDays           = new DalratraControls.XtrRibbon.XtrToggleButton();
            this.dalratraButton1           = new DalratraControls.XtrRibbon.XtrButton();

            ((ISupportInitialize)(this.Errp)).BeginInit();
            // Layout is suspended so the many size and location changes below are applied together
            // by ResumeLayout and PerformLayout. Errp was put into initialization mode just before
            // this.
            this.SuspendLayout();
            // The six inherited command buttons sit on one row at y = 300, 94 pixels apart, from
            // Insert at x = 156 to Close at x = 532, with Print to the left at x = 60. Their tab
            // indexes 11 to 16 follow the input fields.
            this.BtnClose.Location = new System.Drawing.Point(532, 300);
            this.BtnClose.TabIndex = 15;
            this.BtnDelete.Location = new System.Drawing.Point(438, 300);
            this.BtnDelete.TabIndex = 14;
            this.BtnUpdate.Location = new System.Drawing.Point(344, 300);
            this.BtnUpdate.TabIndex = 13;
            this.BtnNew.Location = new System.Drawing.Point(250, 300);
            this.BtnNew.TabIndex = 12;
            this.BtnInsert.Location = new System.Drawing.Point(156, 300);
            this.BtnInsert.TabIndex = 11;
            this.BtnPrint.Location = new System.Drawing.Point( 60, 300);
            this.BtnPrint.TabIndex = 16;
            // 
            // numericControl
            // 
            this.numericControl.AllowNegative = true;
            // Fractions and negatives are allowed, the value is shown with two decimals and it is
            // required on save. The default of 0 set here is replaced in the constructor by a
            // value read from SerializedValues.xtr.
            this.numericControl.AllowPart = true;
            this.numericControl.AutoNumber = false;
            this.numericControl.CharsList = "";
            this.numericControl.ClearOnNew = true;
            this.numericControl.DefaultValue = 0D;
            this.numericControl.FormatCostom = "0.00";
            this.numericControl.FormatType = IFormatetype.Ammount;
            // CommandHolder.Apply and the similar ProductFields, PrinterHolder and
            // GammaFourStateHolder calls take the control, a value and a selector field naming the
            // setting (Id, KeyTip, LabelText, TextEditorWidth and so on).
            CommandHolder.Apply(this.numericControl, StringTable.StringTable.GetString2(242080), CommandHolder.Id);
            this.numericControl.IsNeeded = true;
            this.numericControl.IsUnique = false;
            CommandHolder.Apply(this.numericControl, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.numericControl, "HiddenModifier_Revised", CommandHolder.LabelText);
            this.numericControl.Location = new System.Drawing.Point(  6, 138);
            this.numericControl.MaxLength = 256;
            this.numericControl.Name = "numericControl";
            this.numericControl.RelatedLabel = null;
            this.numericControl.ReserveWord = "";
            this.numericControl.SaveInField = "HiddenModifier_Revised";
            this.numericControl.Size = new System.Drawing.Size(248, 21);
            this.numericControl.TabIndex = 4;
            GammaFourStateHolder.Apply(this.numericControl, 179, GammaFourStateHolder.TextEditorWidth);
            this.numericControl.Value = 0D;
            this.numericControl.ValueEquation = "";
            this.numericControl.Word = "HiddenModifier_Revised";
            // 
            // numericControl1
            // 
            this.numericControl1.AllowNegative = true;
            // AllowPart is false and both the default and the starting value are 1, so
            // CalculateDate gets a whole multiplier. With a count of 0, nothing is added before
            // the one-day subtraction.
            this.numericControl1.AllowPart = false;
            this.numericControl1.AutoNumber = false;
            this.numericControl1.CharsList = "";
            this.numericControl1.ClearOnNew = true;
            this.numericControl1.DefaultValue = 1D;
            this.numericControl1.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.numericControl1.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.numericControl1, StringTable.StringTable.GetString2(242156), CommandHolder.Id);
            this.numericControl1.IsNeeded = true;
            this.numericControl1.IsUnique = false;
            CommandHolder.Apply(this.numericControl1, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
            CommandHolder.Apply(this.numericControl1, "NOofPaymentLabel", CommandHolder.LabelText);
            this.numericControl1.Location = new System.Drawing.Point(308, 138);
            this.numericControl1.MaxLength = 256;
            this.numericControl1.Name = "numericControl1";
            this.numericControl1.RelatedLabel = null;
            this.numericControl1.ReserveWord = "";
            this.numericControl1.SaveInField = StringTable.StringTable.GetString2(242232);
            this.numericControl1.Size = new System.Drawing.Size(122, 21);
            this.numericControl1.TabIndex = 6;
            this.numericControl1.Text = StringTable.StringTable.GetString2(31510);
            GammaFourStateHolder.Apply(this.numericControl1, 71, GammaFourStateHolder.TextEditorWidth);
            this.numericControl1.Value = 1D;
            this.numericControl1.ValueEquation = "";
            this.numericControl1.Word = "NOofPaymentLabel";
            // 
            // comboBoxControl1
            // 
            this.comboBoxControl1.ClearOnNew = false;
            // ClearOnNew is false, so New does not clear the package. DataRecordNew still
            // reselects the first package when the sport has prices.
            this.comboBoxControl1.DataValue = null;
            this.comboBoxControl1.DefaultValue = null;
            CommandHolder.Apply(this.comboBoxControl1, StringTable.StringTable.GetString2(233384), CommandHolder.DisplayMember);
            this.comboBoxControl1.DisplayMemberIsTerm = false;
            this.comboBoxControl1.DrawMode = DrawMode.Normal;
            // DroppedDown, Editable, FormattingEnabled and Sorted are turned off, so the items
            // keep the order given by OrderField from ClassesGroupTable and cannot be typed in.
            ProductFields.Apply(this.comboBoxControl1, false, ProductFields.DroppedDown);
            ProductFields.Apply(this.comboBoxControl1, false, ProductFields.Editable);
            PrinterHolder.Apply(this.comboBoxControl1, null, PrinterHolder.FormatInfo);
            CommandHolder.Apply(this.comboBoxControl1, "", CommandHolder.FormatString);
            ProductFields.Apply(this.comboBoxControl1, false, ProductFields.FormattingEnabled);
            CommandHolder.Apply(this.comboBoxControl1, StringTable.StringTable.GetString2(242256), CommandHolder.Id);
            this.comboBoxControl1.IsNeeded = false;
            CommandHolder.Apply(this.comboBoxControl1, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.comboBoxControl1, "ClassesGroupLabel", CommandHolder.LabelText);
            this.comboBoxControl1.Location = new System.Drawing.Point(  6, 170);
            this.comboBoxControl1.Name = "comboBoxControl1";
            this.comboBoxControl1.OrderField = "NameLabel";
            this.comboBoxControl1.ReserveWord = "";
            this.comboBoxControl1.SaveInField = StringTable.StringTable.GetString2(242358);
            this.comboBoxControl1.SearchCondition = "";
            this.comboBoxControl1.Size = new System.Drawing.Size(248, 21);
            ProductFields.Apply(this.comboBoxControl1, false, ProductFields.Sorted);
            this.comboBoxControl1.SourceStatement = "ClassesGroupTable";
            this.comboBoxControl1.TabIndex = 5;
            GammaFourStateHolder.Apply(this.comboBoxControl1, 166, GammaFourStateHolder.TextEditorWidth);
            // The value member is the string-table entry GetString2(6330), the same entry
            // entrySearchControl3_ValueChanged uses as the key column when filling costs. This is
            // why the combo's values and the keys in costs match.
            CommandHolder.Apply(this.comboBoxControl1, StringTable.StringTable.GetString2(6330), CommandHolder.ValueMember);
            this.comboBoxControl1.ValueMemberType = EnterDataDalratra.XtrValueMemberType.String;
            this.comboBoxControl1.ValueType = EnterDataDalratra.XtrComboValueType.ValueMember;
            this.comboBoxControl1.Word = "ClassesGroupLabel";
            // A package change recomputes the amount and the end date through
            // comboBoxControl1_SelectedValueChanged, except while a record is being shown.
            SlotHolderAM.AttachHandler(this.comboBoxControl1, new EventHandler(comboBoxControl1_SelectedValueChanged), SlotHolderAM.SelectedValueChanged);
            // 
            // dataDateControl1
            // 
            this.dataDateControl1.AllowNullValues = false;
            // Miladi calendar, no null values, disabled and out of the tab order. This control
            // becomes the base form's CardDateControl.
            this.dataDateControl1.DateFormat = DateFormats.MinusShort;
            this.dataDateControl1.DateType = IDateType.Miladi;
            this.dataDateControl1.DateValue = 44183D;
            this.dataDateControl1.DefaultValue = new System.DateTime(0L);
            ProductFields.Apply(this.dataDateControl1, false, ProductFields.Enabled);
            CommandHolder.Apply(this.dataDateControl1, StringTable.StringTable.GetString2(242376), CommandHolder.Id);
            CommandHolder.Apply(this.dataDateControl1, StringTable.StringTable.GetString2(30840), CommandHolder.KeyTip);
            CommandHolder.Apply(this.dataDateControl1, "FromLabel", CommandHolder.LabelText);
            this.dataDateControl1.Location = new System.Drawing.Point(232, 10);
            this.dataDateControl1.MinimumSize = new System.Drawing.Size(50, 21);
            this.dataDateControl1.Name = "dataDateControl1";
            this.dataDateControl1.OnlyDate = false;
            this.dataDateControl1.SaveInField = StringTable.StringTable.GetString2(13190);
            this.dataDateControl1.Size = new System.Drawing.Size(154, 21);
            this.dataDateControl1.TabIndex = 15;
            this.dataDateControl1.TabStop = false;
            this.dataDateControl1.Text = StringTable.StringTable.GetString2(242452);
            GammaFourStateHolder.Apply(this.dataDateControl1, 97, GammaFourStateHolder.TextEditorWidth);
            this.dataDateControl1.Value = new System.DateTime(2020, 12, 20, 0, 0, 0, 0);
            this.dataDateControl1.ValueEquation = "";
            this.dataDateControl1.Word = "FromLabel";
            // 
            // dataDateControl2
            // 
            this.dataDateControl2.AllowNullValues = false;
            // Same date setup as the card date, but editable and at tab index 1; CalculateDate
            // reads it as the base for the end date.
            this.dataDateControl2.DateFormat = DateFormats.MinusShort;
            this.dataDateControl2.DateType = IDateType.Miladi;
            this.dataDateControl2.DateValue = 44183D;
            this.dataDateControl2.DefaultValue = new System.DateTime(0L);
            CommandHolder.Apply(this.dataDateControl2, StringTable.StringTable.GetString2(242474), CommandHolder.Id);
            CommandHolder.Apply(this.dataDateControl2, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.dataDateControl2, "TodayLabel", CommandHolder.LabelText);
            this.dataDateControl2.Location = new System.Drawing.Point(  6, 42);
            this.dataDateControl2.MinimumSize = new System.Drawing.Size(50, 21);
            this.dataDateControl2.Name = "dataDateControl2";
            this.dataDateControl2.OnlyDate = false;
            this.dataDateControl2.SaveInField = StringTable.StringTable.GetString2(242566);
            this.dataDateControl2.Size = new System.Drawing.Size(215, 21);
            this.dataDateControl2.TabIndex = 1;
            this.dataDateControl2.Text = StringTable.StringTable.GetString2(242586);
            GammaFourStateHolder.Apply(this.dataDateControl2, 209, GammaFourStateHolder.TextEditorWidth);
            this.dataDateControl2.Value = new System.DateTime(2020, 12, 20, 0, 0, 0, 0);
            this.dataDateControl2.ValueEquation = "";
            this.dataDateControl2.Word = "TodayLabel";
            // 
            // premierSearchControl
            // 
            this.premierSearchControl.ClearOnNew = true;
            // Read-only, required NormalAccounts search; it is one of the fields given to
            // AddAgentAccountLoc after load.
            this.premierSearchControl.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.premierSearchControl.DefaultValue = "";
            CommandHolder.Apply(this.premierSearchControl, StringTable.StringTable.GetString2(242610), CommandHolder.Id);
            this.premierSearchControl.IsNeeded = true;
            this.premierSearchControl.IsUnique = false;
            CommandHolder.Apply(this.premierSearchControl, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.premierSearchControl, "RegardsLabel", CommandHolder.LabelText);
            this.premierSearchControl.Location = new System.Drawing.Point(308, 74);
            this.premierSearchControl.MaxLength = 256;
            this.premierSearchControl.Name = "premierSearchControl";
            this.premierSearchControl.ReadOnly = true;
            this.premierSearchControl.RelatedLabel = null;
            this.premierSearchControl.SaveInField = StringTable.StringTable.GetString2(242686);
            this.premierSearchControl.SearchAutoType = ICardType.NormalAccounts;
            this.premierSearchControl.SearchCondition = "";
            this.premierSearchControl.Size = new System.Drawing.Size(257, 21);
            this.premierSearchControl.TabIndex = 14;
            this.premierSearchControl.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.premierSearchControl, 164, GammaFourStateHolder.TextEditorWidth);
            this.premierSearchControl.Value = "";
            this.premierSearchControl.ValueEquation = "";
            this.premierSearchControl.Word = "RegardsLabel";
            // 
            // entrySearchControl
            // 
            this.entrySearchControl.ClearOnNew = true;
            // Required search over AgentsCards. The constructor replaces its empty SearchCondition
            // with a filter on the gym players group.
            this.entrySearchControl.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.entrySearchControl.DefaultValue = "";
            CommandHolder.Apply(this.entrySearchControl, StringTable.StringTable.GetString2(242716), CommandHolder.Id);
            this.entrySearchControl.IsNeeded = true;
            this.entrySearchControl.IsUnique = false;
            CommandHolder.Apply(this.entrySearchControl, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.entrySearchControl, "PlayerLabel", CommandHolder.LabelText);
            this.entrySearchControl.Location = new System.Drawing.Point(6, 74);
            this.entrySearchControl.MaxLength = 256;
            this.entrySearchControl.Name = "entrySearchControl";
            this.entrySearchControl.RelatedLabel = null;
            this.entrySearchControl.SaveInField = StringTable.StringTable.GetString2(29764);
            this.entrySearchControl.SearchAutoType = ICardType.AgentsCards;
            this.entrySearchControl.SearchCondition = "";
            this.entrySearchControl.Size = new System.Drawing.Size(248, 21);
            this.entrySearchControl.TabIndex = 3;
            this.entrySearchControl.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.entrySearchControl, 179, GammaFourStateHolder.TextEditorWidth);
            this.entrySearchControl.Value = "";
            this.entrySearchControl.ValueEquation = "";
            this.entrySearchControl.Word = "PlayerLabel";
            // 
            // numericControl2
            // 
            this.numericControl2.AllowNegative = true;
            // AutoNumber and IsUnique are both on for this code field. It saves to
            // entrySearchControlCode and takes the first tab stop.
            this.numericControl2.AllowPart = false;
            this.numericControl2.AutoNumber = true;
            this.numericControl2.CharsList = "";
            this.numericControl2.ClearOnNew = true;
            this.numericControl2.DefaultValue = 0D;
            this.numericControl2.FormatCostom = StringTable.StringTable.GetString2(10162);
            this.numericControl2.FormatType = IFormatetype.Custom;
            CommandHolder.Apply(this.numericControl2, StringTable.StringTable.GetString2(242792), CommandHolder.Id);
            this.numericControl2.IsNeeded = true;
            this.numericControl2.IsUnique = true;
            CommandHolder.Apply(this.numericControl2, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.numericControl2, StringTable.StringTable.GetString2(150778), CommandHolder.LabelText);
            this.numericControl2.Location = new System.Drawing.Point(  6, 10);
            this.numericControl2.MaxLength = 256;
            this.numericControl2.Name = "numericControl2";
            this.numericControl2.RelatedLabel = null;
            this.numericControl2.ReserveWord = "";
            this.numericControl2.SaveInField = "entrySearchControlCode";
            this.numericControl2.Size = new System.Drawing.Size(215, 21);
            this.numericControl2.TabIndex = 0;
            this.numericControl2.Text = StringTable.StringTable.GetString2(31510);
            GammaFourStateHolder.Apply(this.numericControl2, 110, GammaFourStateHolder.TextEditorWidth);
            this.numericControl2.Value = 1D;
            this.numericControl2.ValueEquation = "";
            this.numericControl2.Word = StringTable.StringTable.GetString2(150778);
            // 
            // numericControl3
            // 
            this.numericControl3.AllowNegative = true;
            // Optional two-decimal amount. Unlike numericControl it is not required, and nothing
            // in this class computes it.
            this.numericControl3.AllowPart = true;
            this.numericControl3.AutoNumber = false;
            this.numericControl3.CharsList = "";
            this.numericControl3.ClearOnNew = true;
            this.numericControl3.DefaultValue = 0D;
            this.numericControl3.FormatCostom = "0.00";
            this.numericControl3.FormatType = IFormatetype.Ammount;
            CommandHolder.Apply(this.numericControl3, StringTable.StringTable.GetString2(242892), CommandHolder.Id);
            this.numericControl3.IsNeeded = false;
            this.numericControl3.IsUnique = false;
            CommandHolder.Apply(this.numericControl3, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.numericControl3, "EquivalenceLabel", CommandHolder.LabelText);
            this.numericControl3.Location = new System.Drawing.Point(  6, 202);
            this.numericControl3.MaxLength = 256;
            this.numericControl3.Name = "numericControl3";
            this.numericControl3.RelatedLabel = null;
            this.numericControl3.ReserveWord = "";
            this.numericControl3.SaveInField = StringTable.StringTable.GetString2(179158);
            this.numericControl3.Size = new System.Drawing.Size(248, 21);
            this.numericControl3.TabIndex = 7;
            GammaFourStateHolder.Apply(this.numericControl3, 179, GammaFourStateHolder.TextEditorWidth);
            this.numericControl3.Value = 0D;
            this.numericControl3.ValueEquation = "";
            this.numericControl3.Word = "EquivalenceLabel";
            // 
            // entrySearchControl4
            // 
            this.entrySearchControl4.ClearOnNew = true;
            // Currency search, read-only and skipped by Tab. The constructor sets its default from
            // the bond default currency for the subscriptions group, and it becomes the base
            // form's CardCurrency.
            this.entrySearchControl4.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.entrySearchControl4.DefaultValue = "";
            CommandHolder.Apply(this.entrySearchControl4, StringTable.StringTable.GetString2(242994), CommandHolder.Id);
            this.entrySearchControl4.IsNeeded = false;
            this.entrySearchControl4.IsUnique = false;
            CommandHolder.Apply(this.entrySearchControl4, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.entrySearchControl4, "SportLabel", CommandHolder.LabelText);
            this.entrySearchControl4.Location = new System.Drawing.Point(  6, 266);
            this.entrySearchControl4.MaxLength = 256;
            this.entrySearchControl4.Name = "entrySearchControl4";
            this.entrySearchControl4.ReadOnly = true;
            this.entrySearchControl4.RelatedLabel = null;
            this.entrySearchControl4.SaveInField = StringTable.StringTable.GetString2(11784);
            this.entrySearchControl4.SearchAutoType = ICardType.Currency;
            this.entrySearchControl4.SearchCondition = "";
            this.entrySearchControl4.Size = new System.Drawing.Size(248, 21);
            this.entrySearchControl4.TabIndex = 9;
            this.entrySearchControl4.TabStop = false;
            this.entrySearchControl4.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.entrySearchControl4, 179, GammaFourStateHolder.TextEditorWidth);
            this.entrySearchControl4.Value = "";
            this.entrySearchControl4.ValueEquation = "";
            this.entrySearchControl4.Word = "SportLabel";
            // 
            // numericControl4
            // 
            this.numericControl4.AllowNegative = true;
            // Two-decimal rate, read-only and skipped by Tab. ClearOnNew false keeps its value
            // across New, and it becomes CardRate.
            this.numericControl4.AllowPart = true;
            this.numericControl4.AutoNumber = false;
            this.numericControl4.CharsList = "";
            this.numericControl4.ClearOnNew = false;
            this.numericControl4.DefaultValue = 0D;
            this.numericControl4.FormatCostom = "0.00";
            this.numericControl4.FormatType = IFormatetype.Rate;
            CommandHolder.Apply(this.numericControl4, StringTable.StringTable.GetString2(243070), CommandHolder.Id);
            this.numericControl4.IsNeeded = false;
            this.numericControl4.IsUnique = false;
            CommandHolder.Apply(this.numericControl4, StringTable.StringTable.GetString2(30994), CommandHolder.KeyTip);
            CommandHolder.Apply(this.numericControl4, "Rate", CommandHolder.LabelText);
            this.numericControl4.Location = new System.Drawing.Point(298, 266);
            this.numericControl4.MaxLength = 256;
            this.numericControl4.Name = "numericControl4";
            this.numericControl4.ReadOnly = true;
            this.numericControl4.RelatedLabel = null;
            this.numericControl4.ReserveWord = "";
            this.numericControl4.SaveInField = "Rate";
            this.numericControl4.Size = new System.Drawing.Size(122, 21);
            this.numericControl4.TabIndex = 10;
            this.numericControl4.TabStop = false;
            GammaFourStateHolder.Apply(this.numericControl4, 71, GammaFourStateHolder.TextEditorWidth);
            this.numericControl4.Value = 0D;
            this.numericControl4.ValueEquation = "";
            this.numericControl4.Word = "Rate";
            // 
            // dataTextControl
            // 
            this.dataTextControl.CharsList = "";
            // Optional note of up to 256 characters, spanning almost the full form width at 607
            // pixels.
            this.dataTextControl.ClearOnNew = true;
            CommandHolder.Apply(this.dataTextControl, StringTable.StringTable.GetString2(243146), CommandHolder.Id);
            this.dataTextControl.IsNeeded = false;
            this.dataTextControl.IsUnique = false;
            CommandHolder.Apply(this.dataTextControl, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.dataTextControl, "NoteLabel", CommandHolder.LabelText);
            this.dataTextControl.Location = new System.Drawing.Point(  6, 234);
            this.dataTextControl.MaxLength = 256;
            this.dataTextControl.Name = "dataTextControl";
            this.dataTextControl.RelatedLabel = null;
            this.dataTextControl.ReserveWord = "";
            this.dataTextControl.SaveInField = "NoteLabel";
            this.dataTextControl.Size = new System.Drawing.Size(607, 21);
            this.dataTextControl.TabIndex = 8;
            GammaFourStateHolder.Apply(this.dataTextControl, 502, GammaFourStateHolder.TextEditorWidth);
            this.dataTextControl.ValueEquation = "";
            this.dataTextControl.Word = "NoteLabel";
            // 
            // entrySearchControl1
            // 
            this.entrySearchControl1.ClearOnNew = true;
            // Read-only, required account search; the constructor sets its default from the bond
            // default account for the subscriptions group.
            this.entrySearchControl1.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.entrySearchControl1.DefaultValue = "";
            CommandHolder.Apply(this.entrySearchControl1, StringTable.StringTable.GetString2(243222), CommandHolder.Id);
            this.entrySearchControl1.IsNeeded = true;
            this.entrySearchControl1.IsUnique = false;
            CommandHolder.Apply(this.entrySearchControl1, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.entrySearchControl1, "CashAccount", CommandHolder.LabelText);
            this.entrySearchControl1.Location = new System.Drawing.Point(308, 106);
            this.entrySearchControl1.MaxLength = 256;
            this.entrySearchControl1.Name = "entrySearchControl1";
            this.entrySearchControl1.ReadOnly = true;
            this.entrySearchControl1.RelatedLabel = null;
            this.entrySearchControl1.SaveInField = StringTable.StringTable.GetString2(83526);
            this.entrySearchControl1.SearchAutoType = ICardType.NormalAccounts;
            this.entrySearchControl1.SearchCondition = "";
            this.entrySearchControl1.Size = new System.Drawing.Size(257, 21);
            this.entrySearchControl1.TabIndex = 17;
            this.entrySearchControl1.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.entrySearchControl1, 164, GammaFourStateHolder.TextEditorWidth);
            this.entrySearchControl1.Value = "";
            this.entrySearchControl1.ValueEquation = "";
            this.entrySearchControl1.Word = "CashAccount";
            // 
            // entrySearchControl2
            // 
            this.entrySearchControl2.ClearOnNew = true;
            // Required NormalAccounts search whose default is set to GymProperties.CashAccount in
            // the FormLoaded handler, not here.
            this.entrySearchControl2.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.entrySearchControl2.DefaultValue = "";
            CommandHolder.Apply(this.entrySearchControl2, StringTable.StringTable.GetString2(243366), CommandHolder.Id);
            this.entrySearchControl2.IsNeeded = true;
            this.entrySearchControl2.IsUnique = false;
            CommandHolder.Apply(this.entrySearchControl2, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.entrySearchControl2, "PriceList", CommandHolder.LabelText);
            this.entrySearchControl2.Location = new System.Drawing.Point(308, 202);
            this.entrySearchControl2.MaxLength = 256;
            this.entrySearchControl2.Name = "entrySearchControl2";
            this.entrySearchControl2.RelatedLabel = null;
            this.entrySearchControl2.SaveInField = StringTable.StringTable.GetString2(243442);
            this.entrySearchControl2.SearchAutoType = ICardType.NormalAccounts;
            this.entrySearchControl2.SearchCondition = "";
            this.entrySearchControl2.Size = new System.Drawing.Size(257, 21);
            this.entrySearchControl2.TabIndex = 17;
            this.entrySearchControl2.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.entrySearchControl2, 164, GammaFourStateHolder.TextEditorWidth);
            this.entrySearchControl2.Value = "";
            this.entrySearchControl2.ValueEquation = "";
            this.entrySearchControl2.Word = "PriceList";
            // 
            // entrySearchControl3
            // 
            this.entrySearchControl3.ClearOnNew = true;
            // Required sport search over cost centers. Its default is set in FormWillBeLoad, and
            // its ValueChanged handler is attached after the form loads.
            this.entrySearchControl3.CostomFilter = CustomSecurityFilter.NeedToSet;
            this.entrySearchControl3.DefaultValue = "";
            CommandHolder.Apply(this.entrySearchControl3, StringTable.StringTable.GetString2(243472), CommandHolder.Id);
            this.entrySearchControl3.IsNeeded = true;
            this.entrySearchControl3.IsUnique = false;
            CommandHolder.Apply(this.entrySearchControl3, StringTable.StringTable.GetString2(32290), CommandHolder.KeyTip);
            CommandHolder.Apply(this.entrySearchControl3, "STPlayersLabel", CommandHolder.LabelText);
            this.entrySearchControl3.Location = new System.Drawing.Point(  6, 106);
            this.entrySearchControl3.MaxLength = 256;
            this.entrySearchControl3.Name = "entrySearchControl3";
            this.entrySearchControl3.RelatedLabel = null;
            this.entrySearchControl3.SaveInField = StringTable.StringTable.GetString2(30210);
            this.entrySearchControl3.SearchAutoType = ICardType.CostCenters;
            // The condition keeps one specific cost center, identified by its guid, out of the
            // search results.
            this.entrySearchControl3.SearchCondition = "CostCenter.c_Guid <> 'c674c129-ff03-4e36-af5c-c0b6f13c5f49' ";
            this.entrySearchControl3.Size = new System.Drawing.Size(248, 21);
            this.entrySearchControl3.TabIndex = 3;
            this.entrySearchControl3.Text = StringTable.StringTable.GetString2(8186);
            GammaFourStateHolder.Apply(this.entrySearchControl3, 179, GammaFourStateHolder.TextEditorWidth);
            this.entrySearchControl3.Value = "";
            this.entrySearchControl3.ValueEquation = "";
            this.entrySearchControl3.Word = "STPlayersLabel";
            // 
            // dataDateControl
            // 
            this.dataDateControl.AllowNullValues = false;
            // Editable, but CalculateDate rewrites it when the package changes, when a record is
            // created and before each save, so a hand-typed value does not survive saving.
            this.dataDateControl.DateFormat = DateFormats.MinusShort;
            this.dataDateControl.DateType = IDateType.Miladi;
            this.dataDateControl.DateValue = 44183D;
            this.dataDateControl.DefaultValue = new System.DateTime(0L);
            CommandHolder.Apply(this.dataDateControl, StringTable.StringTable.GetString2(243586), CommandHolder.Id);
            CommandHolder.Apply(this.dataDateControl, StringTable.StringTable.GetString2(50304), CommandHolder.KeyTip);
            CommandHolder.Apply(this.dataDateControl, "CloseTimeField", CommandHolder.LabelText);
            this.dataDateControl.Location = new System.Drawing.Point(307, 42);
            this.dataDateControl.MinimumSize = new System.Drawing.Size(50, 21);
            this.dataDateControl.Name = "dataDateControl";
            this.dataDateControl.OnlyDate = false;
            this.dataDateControl.SaveInField = StringTable.StringTable.GetString2(243684);
            this.dataDateControl.Size = new System.Drawing.Size(219, 21);
            this.dataDateControl.TabIndex = 18;
            this.dataDateControl.Text = StringTable.StringTable.GetString2(242586);
            GammaFourStateHolder.Apply(this.dataDateControl, 150, GammaFourStateHolder.TextEditorWidth);
            this.dataDateControl.Value = new System.DateTime(2020, 12, 20, 0, 0, 0, 0);
            this.dataDateControl.ValueEquation = "";
            this.dataDateControl.Word = "CloseTimeField";
            // 
            // packageDays
            // 
            this.packageDays.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Anchored to the bottom-right. Its Word is empty, and packageDays_Click sets its text
            // from ProgramLanguage terms.
            CommandHolder.Apply(this.packageDays, StringTable.StringTable.GetString2(243706), CommandHolder.Id);
            this.packageDays.Location = new System.Drawing.Point(438, 138);
            this.packageDays.Name = "packageDays";
            this.packageDays.Size = new System.Drawing.Size(175, 21);
            this.packageDays.TabIndex = 19;
            this.packageDays.Word = "";
            // 
            // dalratraButton1
            // 
            this.dalratraButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // Its command is None; the constructor attaches its behaviour through
            // PrepareButtonForShowEntry.
            CommandHolder.Apply(this.dalratraButton1, StringTable.StringTable.GetString2(243800), CommandHolder.Id);
            this.dalratraButton1.Location = new System.Drawing.Point(438, 265);
            this.dalratraButton1.MyCommand = FormCommand.None;
            this.dalratraButton1.Name = "dalratraButton1";
            this.dalratraButton1.Size = new System.Drawing.Size(182, 23);
            this.dalratraButton1.TabIndex = 20;
            this.dalratraButton1.TabStop = false;
            this.dalratraButton1.Text = "ShowOtherAttributesLabel";
            this.dalratraButton1.Word = "ShowOtherAttributesLabel";
            // 
            // FrmSubscriptionsCards
            // 
            this.AllowPrinting = true;   
            // Font-based autoscaling with printing allowed; the next three assignments tell the
            // base form which controls hold the card currency, card date and rate.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CardCurrency = entrySearchControl4;
            this.CardDateControl = dataDateControl1;
            this.CardRate = numericControl4;
            this.ClientSize = new System.Drawing.Size(628, 330);
            this.Controls.Add(this.dalratraButton1);
            this.Controls.Add(this.packageDays);
            this.Controls.Add(this.dataDateControl);
            this.Controls.Add(this.entrySearchControl2);
            this.Controls.Add(this.entrySearchControl1);
            this.Controls.Add(this.dataTextControl);
            this.Controls.Add(this.entrySearchControl4);
            this.Controls.Add(this.numericControl4);
            this.Controls.Add(this.numericControl2);
            this.Controls.Add(this.dataDateControl1);
            this.Controls.Add(this.dataDateControl2);
            this.Controls.Add(this.premierSearchControl);
            this.Controls.Add(this.entrySearchControl3);
            this.Controls.Add(this.entrySearchControl);
            this.Controls.Add(this.numericControl3);
            this.Controls.Add(this.numericControl);
            this.Controls.Add(this.numericControl1);
            this.Controls.Add(this.comboBoxControl1);
            CommandHolder.Apply(this, StringTable.StringTable.GetString2(243876), CommandHolder.ResourceTextProperty);
            // Records are saved to CardsSubscriptions, with each control's SaveInField as its
            // column.
            this.SaveInTable = "CardsSubscriptions";
            this.Text = "entrySearchControl";
            this.Word = "entrySearchControl";
            // FormWillBeLoad sets the default sport, FormLoaded runs
            // FrmSubscriptionsCards_FormCreationCompleted and DataRecordNew prepares a new record.
            // DataWillBeUpdated and the two success events run the extra SQL statements further
            // down.
            this.FormWillBeLoad += new EventHandler(FrmSubscriptionsCards_FormWillBeLoad);
            this.DataUpdateSuccessfully += new System.EventHandler(this.FrmSubscriptionsCards_DataUpdateSuccessfully);
            this.FormLoaded += new System.EventHandler(this.FrmSubscriptionsCards_FormCreationCompleted);
            this.DataWillBeUpdated += new EventHandler(this.FrmSubscriptionsCards_DataWillBeUpdated);
            this.DataRecordNew += new EventHandler(FrmSubscriptionsCards_DataRecordNew);
            this.DataInsertedSuccessfully += new System.EventHandler(this.FrmSubscriptionsCards_DataInsertedSuccessfully);
            // Each SetChildIndex(…, 0) moves a control to the front, so the last call wins.
            // dalratraButton1 ends at index 0 and packageDays just behind it, while the base
            // buttons, moved first, end up behind all the input controls.
            this.Controls.SetChildIndex(this.BtnClose, 0);
            this.Controls.SetChildIndex(this.BtnPrint, 0);
            this.Controls.SetChildIndex(this.BtnDelete, 0);
            this.Controls.SetChildIndex(this.BtnUpdate, 0);
            this.Controls.SetChildIndex(this.BtnNew, 0);
            this.Controls.SetChildIndex(this.BtnInsert, 0);
            this.Controls.SetChildIndex(this.comboBoxControl1, 0);
            this.Controls.SetChildIndex(this.numericControl1, 0);
            this.Controls.SetChildIndex(this.numericControl, 0);
            this.Controls.SetChildIndex(this.numericControl3, 0);
            this.Controls.SetChildIndex(this.entrySearchControl, 0);
            this.Controls.SetChildIndex(this.entrySearchControl3, 0);
            this.Controls.SetChildIndex(this.premierSearchControl, 0);
            this.Controls.SetChildIndex(this.dataDateControl2, 0);
            this.Controls.SetChildIndex(this.dataDateControl1, 0);
            this.Controls.SetChildIndex(this.numericControl2, 0);
            this.Controls.SetChildIndex(this.numericControl4, 0);
            this.Controls.SetChildIndex(this.entrySearchControl4, 0);
            this.Controls.SetChildIndex(this.dataTextControl, 0);
            this.Controls.SetChildIndex(this.entrySearchControl1, 0);
            this.Controls.SetChildIndex(this.entrySearchControl2, 0);
            this.Controls.SetChildIndex(this.dataDateControl, 0);
            this.Controls.SetChildIndex(this.packageDays, 0);
            this.Controls.SetChildIndex(this.dalratraButton1, 0);
            ((ISupportInitialize)(this.Errp)).EndInit();
            // ResumeLayout(false) lifts the suspension without laying out, and PerformLayout then
            // runs the single layout pass.
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region public FrmSubscriptionsCards()

        /// <summary>
        /// The order matters. The string table is initialized first because InitializeComponents
        /// reads many entries through GetString2. The subscriptions group key is stored before the
        /// three defaults that read it, and handlers not wired in InitializeComponents are attached
        /// last.
        /// </summary>
        public FrmSubscriptionsCards()
        {
            StringTable.StringTable.InitializeStrings();
            this.components = null;
            // Working state starts empty; costAddition stays 0 until the FormLoaded handler loads
            // it.
            this.costAddition = 0.00;
            this.costs = new StringAndDoubleCollection();
            this.packageIsFill = "";
            this.packageIsNotFill = "";
            this.currentPackage = "";
            this.currentPackageIsFill = "";
            InitializeComponents();
            // The assignment stores GymProperties.SubscriptionsContract in
            // KeysToSave["CardsGroup"], and its result is also passed on as the form's resource
            // text. The next three statements read the key back.
            CommandHolder.Apply(this, this.KeysToSave["CardsGroup"] = GymProperties.SubscriptionsContract, CommandHolder.ResourceTextProperty);
            // Default currency for new records, looked up for the subscriptions group.
            this.entrySearchControl4.DefaultValue = DatabaseValues.BondDefaultCurrency(this.KeysToSave["CardsGroup"]);
            // Default amount, read as a number from the ValueWord column of SerializedValues.xtr
            // in the row whose ConstWord equals the group key.
            this.numericControl.DefaultValue = Functions.GetNumber("SELECT [ValueWord] FROM [SerializedValues.xtr] WHERE 1=1 AND [ConstWord] = '" + this.KeysToSave["CardsGroup"] + "'", DataAccessingType.CompliteDataSet);
            // Default read-only account for new records, looked up for the subscriptions group.
            this.entrySearchControl1.DefaultValue = DatabaseValues.BondDefaultAccount(this.KeysToSave["CardsGroup"]);
            // The toggle click and the pre-save recalculation are attached here, after every
            // control exists.
            this.packageDays.Click += new EventHandler(packageDays_Click);
            this.BeforeDataSave += new CancelEventHandler(this.FrmSubscriptionsCards_BeforeDataSave);
            // Limits player search results to rows whose SportGroup guid is
            // GymProperties.GymPlayersGroup.
            this.entrySearchControl.SearchCondition = "[SportGroup].[s_Guid] = '" + GymProperties.GymPlayersGroup + "'";
            this.CardSecurityType = global::CardSecurityType.Bond; 
            // Gives dalratraButton1 its behaviour, since its own MyCommand is None.
            ControlsLibraries.PrepareButtonForShowEntry(this.dalratraButton1, this, false);
        }
        #endregion

        #region BeforeDataSave event

        /// <summary>
        /// Recomputes the end date right before each save so it matches the current package, start
        /// date and count. e.Cancel is left unchanged, so this handler does not stop the save.
        /// </summary>
        private void FrmSubscriptionsCards_BeforeDataSave(object sender, CancelEventArgs e)
        {
            FrmSubscriptionsCards_CalculateDate();
        }        
        #endregion

        #region ShowInformation event

        /// <summary>
        /// Runs once the form has loaded. It loads the price addition, re-applies the non-editable
        /// combo state, links the account, player and currency fields and sets the cash account
        /// default. Only then does it attach the sport-change and record-loaded handlers, so
        /// neither runs during construction.
        /// </summary>
        private void FrmSubscriptionsCards_FormCreationCompleted(object sender, EventArgs e)
        {
            // Percentage read from the SubscriptionCostAddition option; for example, 10 turns a
            // price of 200 into an amount of 220 in FrmSubscriptionsCards_ShowerDateFinish.
            this.costAddition = DatabaseProperties.GetXtrNumberOption("SubscriptionCostAddition");
            ProductFields.Apply(this.comboBoxControl1, false, ProductFields.Editable);
            DatabaseVoids.AddAgentAccountLoc(this.premierSearchControl, this.entrySearchControl, this, this.entrySearchControl4, null);
            this.entrySearchControl2.DefaultValue = GymProperties.CashAccount;
            this.entrySearchControl3.ValueChanged += new EventHandler(entrySearchControl3_ValueChanged);
            SetPendingChange(false);
            // Attached here rather than in InitializeComponents; each raise of FormLoaded adds one
            // more subscription of both handlers.
            this.DataRecordLoaded += new EventHandler(FrmSubscriptionsCards_DataRecordLoaded);
        }

        /// <summary>
        /// Restores a saved record in a fixed order. Prices for its sport are reloaded first, which
        /// can select the first package. The stored package from MyReader then overrides that
        /// choice, and finally the package state is read to set and show the toggle.
        /// </summary>
        private void FrmSubscriptionsCards_DataRecordLoaded(object sender, EventArgs e)
        {
            entrySearchControl3_ValueChanged(sender, e);
            // The column key GetString2(242358) is the same entry used as
            // comboBoxControl1.SaveInField, so the combo gets back the value it saved.
            this.comboBoxControl1.SelectedValue = this.MyReader[StringTable.StringTable.GetString2(242358)];
            FrmSubscriptionsCards_Package_End();
        }
        
        /// <summary>
        /// Reloads package prices on a sport change, and also when DataRecordNew and
        /// DataRecordLoaded call it directly. Those callers pass their own or null arguments, which
        /// this method does not read.
        /// </summary>
        private void entrySearchControl3_ValueChanged(object sender, EventArgs e)
        {
            // Returns early when ProductCategories.Compare on the sport value and
            // ProductCategories.Length yields less than 5. In that case costs keeps what it held
            // before and the package is not reselected.
            if (ProductCategories.Compare(this.entrySearchControl3.Value, ProductCategories.Length) < 5)
                return;
            // Reads every price row for the sport from GymSubscriptionsPriceView. The value goes
            // through SqlStringLiteral so an apostrophe in it stays inside the quoted literal.
            TBReader reader = Functions.GetTBReader(
                "SELECT * FROM GymSubscriptionsPriceView WHERE SportLabel = '" + SqlStringLiteral(this.entrySearchControl3.Value) + "'",
                DataAccessingType.Read);
            // Cleared before rows are read, so a sport with no price rows leaves costs empty
            // instead of holding the previous sport's prices.
            this.costs.Clear();
            while (reader.Read())
            {
                // Keyed by column GetString2(6330), the combo's ValueMember entry, so costs
                // matches the values comboBoxControl1.Value returns; the price comes from column
                // GetString2(244414).
                this.costs[reader.GetString(StringTable.StringTable.GetString2(6330))] = reader.GetDouble(StringTable.StringTable.GetString2(244414));
            }
            // With at least one row the first package is selected, so the combo's change handler
            // can set the amount and end date outside record display. With no rows the selection
            // is left as it was.
            if (reader.Count > 0)
                this.comboBoxControl1.SelectedIndex = 0;
        }

        /// <summary>
        /// Makes any value safe to place inside a single-quoted SQL literal by doubling each
        /// apostrophe, so a'b becomes a''b. Convert.ToString turns null into an empty string.
        /// </summary>
        private static string SqlStringLiteral(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// After an insert, CheckBondEntry runs for the new record's guid, followed by the
        /// statement in FrmSubscriptionsCards_ExcuteAdditionUpdateing. The package state is not
        /// written on this path.
        /// </summary>
        private void FrmSubscriptionsCards_DataInsertedSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(this.CurrentGuide);
            FrmSubscriptionsCards_ExcuteAdditionUpdateing(this.CurrentGuide);
        }

        /// <summary>
        /// After an update the order is CheckBondEntry, then the package-state write to
        /// SubscriptionsUsage, then the same extra statement that follows an insert.
        /// </summary>
        private void FrmSubscriptionsCards_DataUpdateSuccessfully(object sender, EventArgs e)
        {
            DatabaseValues.CheckBondEntry(this.CurrentGuide);
            FrmSubscriptionsCards_ExcuteAdditionCreating();
            FrmSubscriptionsCards_ExcuteAdditionUpdateing(this.CurrentGuide);
        }

        /// <summary>
        /// Skipped while InShowData, so displaying a saved record does not overwrite its stored
        /// amount and end date. Otherwise the amount is taken from the new package first and the
        /// end date second.
        /// </summary>
        private void comboBoxControl1_SelectedValueChanged(object sender, EventArgs e)
        {
            if (!InShowData)
            {
                FrmSubscriptionsCards_ShowerDateFinish();
                FrmSubscriptionsCards_CalculateDate();
            }
        }

        /// <summary>
        /// The end date is the start date plus count times the package length in the package's
        /// unit, minus one day. For example, if the unit adds days, a 30-day package with a count
        /// of 2 adds 60 days, so the end date is the 59th day after the start.
        /// </summary>
        private void FrmSubscriptionsCards_CalculateDate()
        {
            // GetDateLendg supplies the Count and DateType of the selected package value.
            DateLength dayLength = DatabaseValues.GetDateLendg(this.comboBoxControl1.Value);
            // Functions.CInt converts the count; AllowPart false on that field keeps it whole.
            this.dataDateControl.Value = Functions.AddDate(dataDateControl2.Value, dayLength.DateType, Functions.CInt(this.numericControl1.Value) * dayLength.Count).AddDays(-1);
        }
        
        /// <summary>
        /// Refreshes only the amount from the selected package; the end date is left to the package
        /// change handler and the pre-save recalculation.
        /// </summary>
        private void numericControl1_ValueChanged(object sender, EventArgs e)
        {
            FrmSubscriptionsCards_ShowerDateFinish();
        }        
        #endregion

        #region control events

        /// <summary>
        /// The amount is the price plus price × costAddition / 100 for the selected package. For
        /// example, a price of 150 with an addition of 20 gives 150 + 30 = 180, and while
        /// costAddition is still 0 the amount equals the price.
        /// </summary>
        private void FrmSubscriptionsCards_ShowerDateFinish()
        {
            // While a record is being shown nothing is recomputed, so its stored amount is kept.
            if (this.InShowData)
            {
                return;
            }
            this.numericControl.Value = this.costs[this.comboBoxControl1.Value] + (this.costs[this.comboBoxControl1.Value] * this.costAddition / 100D);
        }

        /// <summary>
        /// Sets the default sport before the form loads, so a new record starts with
        /// GymProperties.GymDefaultSport.
        /// </summary>
        private void FrmSubscriptionsCards_FormWillBeLoad(object sender, EventArgs e)
        {
            this.entrySearchControl3.DefaultValue = GymProperties.GymDefaultSport;
        }

        /// <summary>
        /// Prepares a new record in order. Prices for the sport are loaded and the first package
        /// chosen, then the amount is computed. The toggle is hidden because a new record has no
        /// stored package state. The pending-change state is reset, and the end date is computed
        /// from the start date and count.
        /// </summary>
        private void FrmSubscriptionsCards_DataRecordNew(object sender, EventArgs e)
        {
            entrySearchControl3_ValueChanged(null, null);
            FrmSubscriptionsCards_ShowerDateFinish();
            this.packageDays.Visible = false;
            SetPendingChange(false);
            FrmSubscriptionsCards_CalculateDate();
        }

        /// <summary>
        /// Reads the stored package state for the current record with a scalar query built from
        /// string-table parts around CurrentGuide, which appears twice. The result is kept both as
        /// the loaded value (currentPackage) and as the value to write back (currentPackageIsFill).
        /// </summary>
        private void FrmSubscriptionsCards_Package_End()
        {
            string value = Functions.GetString(
                string.Concat(new string[] { StringTable.StringTable.GetString2(246634), this.CurrentGuide, StringTable.StringTable.GetString2(246730), this.CurrentGuide, StringTable.StringTable.GetString2(2094) }),
                DataAccessingType.ExecuteScalar);
            this.currentPackageIsFill = value;
            currentPackage = value;
            // Compared in lower case: an empty result or a match with entry GetString2(246856)
            // checks the toggle, and any other value unchecks it. The toggle becomes visible in
            // both cases.
            string state = this.currentPackageIsFill.ToLower();
            if (state != null && (state == "" || state == StringTable.StringTable.GetString2(246856)))
            {
                MenuItems.SetFlag(this.packageDays, true, MenuItems.Checked);
            }
            else
            {
                MenuItems.SetFlag(this.packageDays, false, MenuItems.Checked);
            }
            this.packageDays.Visible = true;
        }

        /// <summary>
        /// Updates the toggle text and end-date visibility, then, unless a record is being shown,
        /// decides which package state the next update will write.
        /// </summary>
        private void packageDays_Click(object sender, EventArgs e)
        {
            // Each toggle text is looked up on the first click and reused on later clicks.
            if (Functions.NoText(this.packageIsFill))
                this.packageIsFill = ProgramLanguage.Term("PackageOfDaysHasEnded");
            if (Functions.NoText(this.packageIsNotFill))
                this.packageIsNotFill = ProgramLanguage.Term("PackageOfDaysHasNotEnded");
            this.packageDays.Text = this.packageDays.Checked ? this.packageIsFill : this.packageIsNotFill;
            // The end date is visible only while the toggle is checked.
            this.dataDateControl.Visible = this.packageDays.Checked;
            if (!InShowData)
            {
                // Unchecked gives entry GetString2(246954). Checked gives entry
                // GetString2(246856), unless the loaded value already was that entry, in which
                // case the state becomes empty and the update writes Holding. For example, a
                // record loaded with that entry, then unchecked and checked again, ends with an
                // empty state.
                if (!this.packageDays.Checked
                    || this.currentPackage.ToLower() != StringTable.StringTable.GetString2(246856))
                {
                    currentPackageIsFill = (this.packageDays.Checked ? StringTable.StringTable.GetString2(246856) : StringTable.StringTable.GetString2(246954));
                }
                else
                    currentPackageIsFill = "";
            }
        }

        /// <summary>
        /// Runs a statement assembled from two string-table parts around the given guid; it is
        /// called with CurrentGuide after both insert and update.
        /// </summary>
        private void FrmSubscriptionsCards_ExcuteAdditionUpdateing(string guide)
        {
            Functions.ExcuteThis(StringTable.StringTable.GetString2(244438) + guide + StringTable.StringTable.GetString2(244518));
        }

        /// <summary>
        /// A non-empty currentPackageIsFill is written to SubscriptionsUsage.Package as a quoted
        /// string, and an empty one as the unquoted word Holding. Only the update path calls this,
        /// so unless packageDays_Click changed the state, it writes back the value read on load.
        /// </summary>
        private void FrmSubscriptionsCards_ExcuteAdditionCreating()
        {
            Functions.ExcuteThis("UPDATE [SubscriptionsUsage] SET [Package] = " + (Functions.NoText(currentPackageIsFill) ? "Holding" : "'" + currentPackageIsFill + "'")
                     + StringTable.StringTable.GetString2(247112) + this.CurrentGuide
                     + StringTable.StringTable.GetString2(247196));
        }

        /// <summary>
        /// When DataWillBeUpdated is raised, sets ArchiveData.Package to
        /// VoidsRevised.UsageType([CardsCode]) for each archive row whose CardGuide is the current
        /// record's guid.
        /// </summary>
        private void FrmSubscriptionsCards_DataWillBeUpdated(object sender, EventArgs e)
        {
            Functions.ExcuteThis(@"UPDATE [ArchiveData] SET [Package] = VoidsRevised.UsageType([CardsCode])
         WHERE [CardGuide] = '" + this.CurrentGuide + "'");
        }
        #endregion
    }
}
