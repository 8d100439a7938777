/*
 * Applies the current language to a form tree: it sets the layout direction and the translated
 * title, then prepares each control recursively, then each MDI child through its own PrepareMe.
 */
using Help.Classes;
using System.Windows.Forms;

namespace Help.SpControls
{
    public static class ControlsLibraries
    {
        public static void PrepareForm(EmptyForm Frm)
        {
            if (MyProperties.IsRightToLeft)
            {
                Frm.RightToLeftLayout = true;
                Frm.RightToLeft = RightToLeft.Yes;
            }
            else
            {
                Frm.RightToLeftLayout = false;
                Frm.RightToLeft = RightToLeft.No;
            }

            Frm.Text = Translator.Term(Frm.Word);

            foreach (Control Cr in Frm.Controls)
                PrepareControl(Cr, Frm);

            EmptyForm EpFrm;

            // Every MDI child is cast to EmptyForm, so a child of any other Form type would throw
            // here.
            foreach (Form Fr in Frm.MdiChildren)
            {
                EpFrm = (EmptyForm)Fr;
                EpFrm.PrepareMe();
            }
        }

        public static void PrepareControl(Control Cr, Control MainCr)
        {
            // WebBrowser controls keep their own direction; every other control takes the
            // language's direction before menus and tree views run their own preparation.
            if (!(Cr is WebBrowser))
                Cr.RightToLeft = MyProperties.RightToLeft;
            if (Cr is SpMenuStrip)
                ((SpMenuStrip)Cr).PrepareMe();
            else if (Cr is SpTreeView)
                ((SpTreeView)Cr).PrepareMe();

            foreach (Control c in Cr.Controls)
                PrepareControl(c, Cr);
        }
    }
}
