// Members of XtrDataColor that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra .7)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataColor
    {
        /// <summary>The colour under SaveInField, as the number SetValue reads back.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(_SaveInField)) InsertParameters.Add(ref Flds, ref Vls, _SaveInField, InsertParameters.Number(ColorValue));
        }
    }
}
