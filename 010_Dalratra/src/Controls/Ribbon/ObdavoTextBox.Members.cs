// Members of ObdavoTextBox (Controls/Ribbon/ObdavoTextBox.cs) that forms set on its data boxes and no piece declares.
namespace Dalratra.Controls.Ribbon
{
    public partial class ObdavoTextBox
    {
        /// <summary>A tag text kept with the box, as XtrDataDate's ItemTag (FrmBorrowBillXtr gives one box another's).</summary>
        public string ItemTag { get; set; }
    }
}
