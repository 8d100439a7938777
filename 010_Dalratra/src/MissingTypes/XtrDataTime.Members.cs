// Members of XtrDataTime that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra .7)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataTime
    {
        /// <summary>The date and time under SaveInField, when one is set (SetValue sets none for an empty field).</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(_SaveInField) && Value.HasValue) InsertParameters.Add(ref Flds, ref Vls, _SaveInField, InsertParameters.Number(DateValue));
        }
    }
}
