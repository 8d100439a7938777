// Members of SpSearchData that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.SpControls
{
    public partial class SpSearchData
    {
        /// <summary>The value under SaveInField (the field SetValue reads it from).</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(SaveInField)) InsertParameters.Add(ref Flds, ref Vls, SaveInField, InsertParameters.Text(Value));
        }
    }
}
