// Members of XtrDataText that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra .7)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataText
    {
        /// <summary>The text under SaveInField, empty text too (as the Dalratra WriteDataStr writes it).</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(PSaveInField) && AllowSaveData) InsertParameters.Add(ref Flds, ref Vls, PSaveInField, InsertParameters.Text(ValueText));
        }

        /// <summary>Raised when the text changes (FrmCustomValues' designer).</summary>
        public event System.EventHandler TextChangedDalratra { add { TextChanged += value; } remove { TextChanged -= value; } }
    }
}
