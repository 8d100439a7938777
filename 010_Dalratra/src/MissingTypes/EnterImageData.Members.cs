// Members of EnterImageData that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters
// (InheritsXtra .7) calls to add the picture's field and data to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterImageData
    {
        /// <summary>The kept data (or the picture's bytes) under SaveInField, as a binary literal; a picture bound to a grid column is
        /// written with the grid (AutoSaveData is off then).</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (Functions.NoText(SaveInField) || !AutoSaveData || (Value == null && Image == null)) return;
            byte[] data = ConvertedValue as byte[];
            if (data == null || data.Length == 0) return;
            InsertParameters.Add(ref Flds, ref Vls, SaveInField, "0x" + System.BitConverter.ToString(data).Replace("-", ""));
        }
    }
}
