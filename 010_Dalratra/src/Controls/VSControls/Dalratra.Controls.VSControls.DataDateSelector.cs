/*
 * Extends DateSelector so SetValue reads the field named by SaveInField from a TBReader and sets
 * Value through CDate; an empty field name leaves Value unchanged.
 */
namespace Dalratra.Controls.VSControls
{
    public partial class DataDateSelector : DateSelector
    {
        string _SaveInField = "";
        public string SaveInField
        {
            get
            {
                return _SaveInField;
            }
            set
            {
                _SaveInField = value;
            }
        }
        public void SetValue(Dalratra.Classes.TBReader Ord)
        {
            if (SaveInField.Length > 0) Value = Dalratra.Classes.Functions.CDate(Ord[SaveInField]);
        }
    }
}
