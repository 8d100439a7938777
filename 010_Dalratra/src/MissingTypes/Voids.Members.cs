// Members of 010's Voids (Classes/Voids.cs) that its callers use and it does not declare, written from their call sites:
// BillsMethods opens the cheque form as a child of the main window (`Voids.OpenNewForm(frm, frmMain, Voids.FormOpenType.Child)`).
using System.Windows.Forms;

namespace Dalratra.Classes
{
    public static partial class Voids
    {
        public enum FormOpenType
        {
            Child
        }

        /// <summary>Shows the form; as a child it opens inside the parent when the parent holds MDI children, else owned by it.</summary>
        public static void OpenNewForm(Form Frm, Form Parent, FormOpenType Tp)
        {
            if (Tp == FormOpenType.Child && Parent != null)
            {
                if (Parent.IsMdiContainer) Frm.MdiParent = Parent;
                else Frm.Owner = Parent;
            }
            Frm.Show();
        }
    }
}
