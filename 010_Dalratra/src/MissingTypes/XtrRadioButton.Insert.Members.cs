// SetInsertParameters of XtrRadioButton.XtrDataRadio, which DataEntryMethods.CollectInsertParameters (InheritsXtra .7) calls to
// add the radio's field and value to the record's insert (beside XtrRadioButton.Members.cs, which is in the build without its class).
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrRadioButton
    {
        public partial class XtrDataRadio
        {
            /// <summary>CheckedValue under SaveInField when this radio is the checked one (as OffliceDataMethods.GetRadioValue). DataEntryMethods.CollectInsertParameters (InheritsXtra .7) calls it.</summary>
            public void SetInsertParameters(ref string Flds, ref string Vls)
            {
                if (!Dalratra.Classes.Functions.NoText(SaveInField) && Checked) Dalratra.Classes.InsertParameters.Add(ref Flds, ref Vls, SaveInField, CheckedValue.ToString());
            }
        }
    }
}
