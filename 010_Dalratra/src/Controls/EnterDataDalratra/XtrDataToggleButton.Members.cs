// Members of XtrDataToggleButton that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataToggleButton
    {
        /// <summary>Whether the button's value is saved with the record (DataEntryMethods.UpdateStatement); on, as XtrDataText's.</summary>
        public bool AllowSaveData = true;

        /// <summary>Whether the value is saved also when empty; DataEntryMethods.UpdateStatement saves the button only when it is set. Off unless
        /// a form sets it.</summary>
        public bool AllowEmptySave;

        /// <summary>Value under SaveInField when the button is checked.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            // Loading checks the button when the field holds Value, so a checked button writes Value.
            if (!Functions.NoText(PSaveInField) && Checked) InsertParameters.Add(ref Flds, ref Vls, PSaveInField, InsertParameters.Text(Value));
        }
    }
}
