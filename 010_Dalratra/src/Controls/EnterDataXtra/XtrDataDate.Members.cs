// Members of XtrDataDate (Controls/EnterDataXtra/XtrDataDate.cs) that designers set and no piece declares.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataDate
    {
        /// <summary>The language the designer names for the box (TransferPointsActions: Language.En), held as ObdavoTextBox.Language is; nothing reads it.</summary>
        public string Language { get; set; }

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
