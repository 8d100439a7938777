// SetInsertParameters of XtrDataDate, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls to add the
// control's field and value to the record's insert (beside XtrDataDate.Members.cs, which is in the build without its class).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataDate
    {
        /// <summary>The date under SaveInField, only above 0 (as the Dalratra WriteDataStr). DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls it.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Dalratra.Classes.Functions.NoText(SaveInField) && DateValue > 0d) Dalratra.Classes.InsertParameters.Add(ref Flds, ref Vls, SaveInField, Dalratra.Classes.InsertParameters.Number(DateValue));
        }
    }
}
