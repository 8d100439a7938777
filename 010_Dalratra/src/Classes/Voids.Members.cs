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

        /// <summary>
        /// Marks the chosen item of a drop-down bold and its siblings plain (FinalReport: the line style clicked in the
        /// condition drop-down).
        /// </summary>
        public static void SetBold(Control DropDown, object Sender)
        {
            Control item = Sender as Control;
            if (item == null) return;
            Control holder = item.Parent ?? DropDown;
            foreach (Control c in holder.Controls)
                c.Font = new System.Drawing.Font(c.Font, System.Drawing.FontStyle.Regular);
            item.Font = new System.Drawing.Font(item.Font, System.Drawing.FontStyle.Bold);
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

        /// <summary>Closes the window (FrmPass's OK and exit buttons, after they set their result flags).</summary>
        public static void ZoomToClosed(Form Frm)
        {
            Frm.Close();
        }
    }
}
