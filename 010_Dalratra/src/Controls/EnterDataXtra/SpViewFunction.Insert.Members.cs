// SetInsertParameters of SpViewFunction, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls to add the
// control's field and value to the record's insert (beside SpViewFunction.Members.cs, which is in the build without its class).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class SpViewFunction
    {
        /// <summary>The value under SaveInField. DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls it.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Dalratra.Classes.Functions.NoText(SaveInField)) Dalratra.Classes.InsertParameters.Add(ref Flds, ref Vls, SaveInField, Dalratra.Classes.InsertParameters.Text(Value));
        }
    }
}
