// Members of XtrDataText that no piece declares: SetInsertParameters, which DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving)
// calls to add the control's field and value to the record's insert.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class XtrDataText
    {
        /// <summary>The character MessageBuilder's designer sets ('*'); nothing reads it, so it is kept with the box.</summary>
        public char NoSpaceAllowed { get; set; }

        /// <summary>The text under SaveInField, empty text too (as the Dalratra WriteDataStr writes it).</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Functions.NoText(PSaveInField) && AllowSaveData) InsertParameters.Add(ref Flds, ref Vls, PSaveInField, InsertParameters.Text(ValueText));
        }

        /// <summary>Raised when the text changes (FrmCustomValues' designer).</summary>
        public event System.EventHandler TextChangedDalratra { add { TextChanged += value; } remove { TextChanged -= value; } }

        // Written from CustomizeTools' stored property rows (dataentry-4).
        /// <summary>The "search key" row: the box is a key the form may be searched by; kept with the box, nothing else reads it.</summary>
        public bool AllowToSearch { get; set; }
        /// <summary>The named controls (comma-separated) are shown while the box has a value.</summary>
        public void SetWithRelatedControl(string CrName) { Dalratra.Controls.RelatedControlsVisibility.Link(this, CrName, false); }
        /// <summary>The named controls (comma-separated) are hidden while the box has a value.</summary>
        public void HideWithRelatedControl(string CrName) { Dalratra.Controls.RelatedControlsVisibility.Link(this, CrName, true); }
        /// <summary>The "IsReadOnly" row: the box cannot be typed in.</summary>
        public bool XtrControlSetReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }
        /// <summary>The "Multiline" row.</summary>
        public bool XtrMultiline { get { return Multiline; } set { Multiline = value; } }
        /// <summary>The "MyEnterBehavior" row; what it changes nothing shows, kept with the box.</summary>
        public bool AllowSendTechCode { get; set; }
        /// <summary>The "CanTechCode" row; what it changes nothing shows, kept with the box.</summary>
        public bool CanTechCode { get; set; }
        /// <summary>The "SaveInDatabase" row (beside AllowSaveData); nothing reads it, kept with the box.</summary>
        public bool MustSaveInDatabase { get; set; }
        /// <summary>The "MustValid" row; a text box has no list to hold it to, kept with the box.</summary>
        public bool AllowValidValuesOnly { get; set; }
        /// <summary>The field's database type and the key kind (Details01Control's designer); nothing reads them.</summary>
        public Dalratra.Classes.DBType DBType { get; set; }
        public Dalratra.Classes.KeyType KeyType { get; set; }
        /// <summary>The box the text takes its branch from (BillTaxTools, ItemsLimits.cs, sets the bill's point of sale); a value of
        /// the other control version, kept with the box; nothing reads it.</summary>
        public object BranchFromRow { get; set; }
    }
}
