// Members of XtrDataDate (Controls/EnterDataXtra/XtrDataDate.cs) that designers set and no piece declares.
namespace Dalratra.Controls.EnterDataXtra
{
    public partial class XtrDataDate
    {
        /// <summary>The language the designer names for the box (TransferPointsActions: Language.En), held as ObdavoTextBox.Language is; nothing reads it.</summary>
        public string Language { get; set; }
    }
}
