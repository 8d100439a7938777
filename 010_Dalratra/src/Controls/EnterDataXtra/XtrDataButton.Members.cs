// Members of XtrDataButton that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataButton
    {
        /// <summary>The value under SaveInField.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(SaveInField)) InsertParameters.Add(ref Flds, ref Vls, SaveInField, InsertParameters.Text(Value));
        }
    }
}
