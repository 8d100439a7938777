// Members of EnterImageData that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters
// (InheritsXtra, DataEntryMethods.ControlDataSaving) calls to add the picture's field and data to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterImageData
    {
        /// <summary>What the box holds, as Functions.GetPicutreBoxValue saves it: a file box's kept data, else the picture; null when
        /// empty (DataEntryMethods then saves the field as empty).</summary>
        public object GetPicutreBox()
        {
            if (FileType > 0) return RelatedValue;
            return Image;
        }

        /// <summary>The kept data (or the picture's bytes) under SaveInField, as a binary literal; a picture bound to a grid column is
        /// written with the grid (AutoSaveData is off then).</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (Functions.NoText(SaveInField) || !AutoSaveData || (Value == null && Image == null)) return;
            byte[] data = ConvertedValue as byte[];
            if (data == null || data.Length == 0) return;
            InsertParameters.Add(ref Flds, ref Vls, SaveInField, "0x" + System.BitConverter.ToString(data).Replace("-", ""));
        }

        /// <summary>The form the picture box stands on (MatchingClass takes it as its data-entry form on the first change; null
        /// until the box is on a form).</summary>
        public System.Windows.Forms.Form PMForm
        {
            get { return FindForm(); }
        }

        /// <summary>Puts the kept data back as the record's own (PutOriginalValue): kept as SetValue(byte[]) keeps it, no change
        /// raised (MatchingClass, on a new or a loaded record).</summary>
        public void SetValue(byte[] Data, EEVsetValue How)
        {
            SetValue(Data);
        }

        /// <summary>Set by FrmCheque's designer (false); a picture box has no visual-style back colour, so nothing reads it.</summary>
        public bool UseVisualStyleBackColor { get; set; }
    }
}
