// XtraForm.Id: the identifier a form's designer gives it (FrmHTMLPrintPreview).
namespace Dalratra.Controls.Forms
{
    public partial class XtraForm
    {
        public string Id { get; set; }
    }
}
