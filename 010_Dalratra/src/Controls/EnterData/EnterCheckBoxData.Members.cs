// Members of EnterCheckBoxData that FrmUsersGroupsAdministration calls and no piece declares: Push(value) marks the
// option (its caller's comment: "marks the separate cards option").
namespace Dalratra.Controls.EnterData
{
    public partial class EnterCheckBoxData
    {
        public void Push(bool value)
        {
            Checked = value;
        }

        /// <summary>The box's byte (CheckedIs0 turned in) under SaveInField. DataEntryMethods.CollectInsertParameters (InheritsXtra, DataEntryMethods.ControlDataSaving) calls it.</summary>
        public void SetInsertParameters(ref string Flds, ref string Vls)
        {
            if (!Dalratra.Classes.Functions.NoText(SaveInField)) Dalratra.Classes.InsertParameters.Add(ref Flds, ref Vls, SaveInField, Dalratra.Classes.InsertParameters.Number(Value));
        }

        /// <summary>CustomizeTools' "search key" row (stored inverted; IsReadOnly follows it); nothing else reads it.</summary>
        public bool AllowToSearch { get; set; }
    }
}
