// Guide and SetInsertParameters of XtrRadioButton.XtrDataRadio; the latter is what DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls to
// add the radio's field and value to the record's insert (beside XtrRadioButton.Members.cs, which is in the build without its class).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrRadioButton
    {
        public partial class XtrDataRadio
        {
            /// <summary>The radio's id under the name the other data controls give it (ManufactureModel's designer sets it); XtrRadioButton
            /// keeps it as Guid.</summary>
            public string Guide { get { return Id; } set { Id = value; } }

            /// <summary>CheckedValue under SaveInField when this radio is the checked one (as OffliceDataMethods.GetRadioValue). DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls it.</summary>
            public void SetInsertParameters(ref string Flds, ref string Vls)
            {
                if (!Dalratra.Classes.Functions.NoText(SaveInField) && Checked) Dalratra.Classes.InsertParameters.Add(ref Flds, ref Vls, SaveInField, CheckedValue.ToString());
            }
        }
    }
}
