// Members of DataDateSelector that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public partial class DataDateSelector
    {
        /// <summary>The date under SaveInField, as the number dates are stored as.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(SaveInField)) InsertParameters.Add(ref Flds, ref Vls, SaveInField, InsertParameters.Number(DateValue));
        }
    }
}
