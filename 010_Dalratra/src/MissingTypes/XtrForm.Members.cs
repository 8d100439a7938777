// XtrForm.FormName: the name a form is known by in its saved settings; FrmGuidesFields sets its own, FormSearcher takes the searched form's.
namespace Dalratra.Controls.Forms
{
    public partial class XtrForm
    {
        private string formName = "";

        public string FormName
        {
            get { return formName; }
            set { formName = value; }
        }
    }
}
