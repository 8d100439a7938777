// Members of XtrDataCombo that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataCombo
    {
        /// <summary>The value under SaveInField.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(SaveInField)) InsertParameters.Add(ref Flds, ref Vls, SaveInField, InsertParameters.Text(Value));
        }

        // Written from the data-entry forms' calls (dataentry-4).
        /// <summary>The list's items as text (the designer sets null); kept with the control.</summary>
        public string ItemsList { get; set; }
        /// <summary>The chosen item's value as a number (BondsManagment compares it with 2).</summary>
        public int ItemData { get { return Number; } }
        /// <summary>Read-only data: the choice cannot be changed (NotePaperAdministration's AcceptManually).</summary>
        public bool IsDataReadOnly { get { return ReadOnly; } set { ReadOnly = value; Enabled = !value; } }
        /// <summary>Sets the shown text (TransfersAdministration clears it); what the flag chooses nothing at its call site shows, so it is not used.</summary>
        public void SetText(bool flag, string text) { Text = text; }
        /// <summary>Whether the list can be typed in; Default leaves it as it is (FindControlInForm sets False).</summary>
        public XtrTriState IsEditEnabled
        {
            get { return _isEditEnabled; }
            set { _isEditEnabled = value; if (value != XtrTriState.Default) Editable = value == XtrTriState.True; }
        }
        private XtrTriState _isEditEnabled = XtrTriState.Default;
        /// <summary>The lookup kind (RestaurantAdministration's designer sets None); nothing reads it, kept with the control.</summary>
        public DalratraLookup LookupType { get; set; }
        /// <summary>Raised when another value is chosen (Workflow, FrmCustomValues).</summary>
        public event System.EventHandler OnNewValue { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        public event System.EventHandler ValueChangedDalratra { add { SelectedIndexChanged += value; } remove { SelectedIndexChanged -= value; } }
        /// <summary>The form and the box the combo takes its branch from (BillTaxTools, ItemsLimits.cs, sets the bill form and its
        /// agent search); values of the other control version, kept with the combo as the designer values above; nothing reads them.</summary>
        public object ParentFactory { get; set; }
        public object BranchFromRow { get; set; }
    }
}
