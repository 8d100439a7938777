// Members of SpSplitSearshButton that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.SpControls
{
    public partial class SpSplitSearshButton
    {
        /// <summary>The state and the saved value.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            // As the Dalratra WriteDataStr: the state under SaveTypeField, then the saved value when it has text.
            if (Functions.NoText(SaveTypeField)) return;
            InsertParameters.Add(ref Flds, ref Vls, SaveTypeField, ((int)CurrentState).ToString());
            if (!Functions.NoText(SaveInField) && !Functions.NoText(SaveValue)) InsertParameters.Add(ref Flds, ref Vls, SaveInField, InsertParameters.Text(SaveValue));
        }
    }
}
