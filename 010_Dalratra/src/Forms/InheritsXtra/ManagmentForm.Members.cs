// ManagmentForm.FormCode: the code that HRCAdministration's designer gives the form; nothing reads it, so it is kept with the form.
namespace Dalratra.Forms.InheritsXtra
{
    public partial class ManagmentForm
    {
        /// <summary>The form's code (HRCAdministration sets "0").</summary>
        public string FormCode { get; set; }
    }
}
