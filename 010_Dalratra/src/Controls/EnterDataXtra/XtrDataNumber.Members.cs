// Members of XtrDataNumber that FrmUsersGroupsAdministration and RefinementCards (CanEmpty) call and no piece declares: Push(false) turns the box off
// while a search filter is set, Push(true) turns it on again (its caller's comment).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataNumber
    {
        public void Push(bool enabled)
        {
            Enabled = enabled;
        }

        /// <summary>Whether the box may be left empty: the opposite of IsNeeded (RefinementCards lets the balance and rate stay empty for a foreign currency).</summary>
        public bool CanEmpty
        {
            get { return !IsNeeded; }
            set { IsNeeded = !value; }
        }

        /// <summary>Whether a number was typed in (FrmEnumerateAgain multiplies by it only then): the box's text is not empty.</summary>
        public bool HasInput
        {
            get { return !Dalratra.Classes.Functions.NoText(Text); }
        }

        /// <summary>The box's screen-tip caption, the field's name in DataEntryMethods' "Duplicate value in [" message.</summary>
        public string GetTip()
        {
            return ScreenTip.Caption;
        }

        /// <summary>Empties the box: its value back to 0, shown as an empty box (POS clears the down payment on Ctrl+Q).</summary>
        public void Clear()
        {
            Value = 0;
        }

        /// <summary>Opens the calculator and takes its number as the box's value (POS: F3 "opens the down-payment calculator").</summary>
        public void CalculatorEvent()
        {
            Value = Dalratra.Classes.Functions.GetNumberFromCalc();
        }

        private readonly SearchOptions _searchOp = new SearchOptions();
        /// <summary>The box's search options; designers set only their Hint.</summary>
        public SearchOptions SearchOp
        {
            get { return _searchOp; }
        }

        /// <summary>Search options of a number box (designer-set hint text).</summary>
        public class SearchOptions
        {
            public string Hint { get; set; }
        }

        /// <summary>Raised by the box's add button (POS shows the down-payment tip on it); nothing in the tree gives the box such a button, so nothing raises it.</summary>
        public event System.EventHandler AddButtonClick;

        /// <summary>Raised when the value is saved; nothing shows when that is, so nothing raises it (BillsTools keeps the last rate on it).</summary>
        public event System.EventHandler OnSaveHot;

        /// <summary>The box's format settings: Format is the custom format its value is shown with (InventoryAdjustmentBill sets the rate format).</summary>
        public NumberSettings Settings
        {
            get { return new NumberSettings(this); }
        }

        /// <summary>Format settings of one number box.</summary>
        public class NumberSettings
        {
            private readonly XtrDataNumber box;
            public NumberSettings(XtrDataNumber box) { this.box = box; }
            public string Format
            {
                get { return box.FormatCostom; }
                set { box.FormatType = IFormatetype.Custom; box.FormatCostom = value; }
            }
            /// <summary>The key and the field of the stored setting the box goes with (EntryBond's and FrmDailyEntries' rate boxes); kept with the box, nothing reads them.</summary>
            public string Key { get { return box._settingsKey; } set { box._settingsKey = value; } }
            public string Field { get { return box._settingsField; } set { box._settingsField = value; } }
        }
        private string _settingsKey, _settingsField;

        /// <summary>The format the box shows its value with (FrmBill writes its taxable total in the same format).</summary>
        public string FormatCurrency
        {
            get
            {
                switch (FormatType)
                {
                    case IFormatetype.Ammount: return DatabaseProperties._ammFormat;
                    case IFormatetype.Quantity: return DatabaseProperties._qtFormat;
                    case IFormatetype.Rate: return DatabaseProperties.RateFormat;
                    default: return FormatCostom;
                }
            }
        }

        /// <summary>The value under SaveInField. DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls it.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Dalratra.Classes.Functions.NoText(SaveInField)) Dalratra.Classes.InsertParameters.Add(ref Flds, ref Vls, SaveInField, Dalratra.Classes.InsertParameters.Number(Value));
        }
    }
}
