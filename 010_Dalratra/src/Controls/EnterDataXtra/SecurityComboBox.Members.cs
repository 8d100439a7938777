// SecurityComboBox.SaveInTable: the table that TechnicalsCards' designer names for its notes box; nothing reads it, so it is kept with the control.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class SecurityComboBox
    {
        /// <summary>The table the box's value is saved in (TechnicalsCards: "Notes"; DynamicAccounts' designer sets false), so held as object.</summary>
        public object SaveInTable { get; set; }
        /// <summary>The language the designer names for the box (TransferPointsActions: Language.En), held as ObdavoTextBox.Language is; nothing reads it.</summary>
        public string Language { get; set; }
    }
}
