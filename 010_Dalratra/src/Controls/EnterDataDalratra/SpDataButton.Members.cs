// SpDataButton.SaveData, which DataEntryMethods.SaveControlData (InheritsXtra, DataEntryMethods.ControlDataSaving) calls after the record is saved and no piece declares.
using Dalratra.Classes;

namespace Dalratra.Controls.EnterDataDalratra
{
    public partial class SpDataButton
    {
        /// <summary>A grid button writes its table again under the saved record's id: the id goes into MainField of every row
        /// (as SetValue keys them on load) and the table's rows replace the stored ones.</summary>
        public void SaveData(string IDValue)
        {
            switch (ValueType)
            {
                case ControlType.Grid:
                    ResitForMainField(IDValue);
                    ((yDataTable)Value).SaveTools.ReSave();
                    break;
            }
        }
    }
}
