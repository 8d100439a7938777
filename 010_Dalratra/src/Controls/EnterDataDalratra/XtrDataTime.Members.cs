// Members of XtrDataTime that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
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

        // Written from CustomizeTools' stored property rows (dataentry-4).
        /// <summary>The "search key" row: the box is a key the form may be searched by; kept with the box, nothing else reads it.</summary>
        public bool AllowToSearch { get; set; }
        /// <summary>The named controls (comma-separated) are shown while the box has a value.</summary>
        public void SetWithRelatedControl(string CrName) { Dalratra.Controls.RelatedControlsVisibility.Link(this, CrName, false); }
        /// <summary>The named controls (comma-separated) are hidden while the box has a value.</summary>
        public void HideWithRelatedControl(string CrName) { Dalratra.Controls.RelatedControlsVisibility.Link(this, CrName, true); }
        /// <summary>The "read only" row: the box cannot be typed in.</summary>
        public bool IsReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }
    }
}
