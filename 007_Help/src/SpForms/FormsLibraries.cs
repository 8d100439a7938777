/*
 * Opens a form by class name inside the main window, reusing an already open MDI child of that
 * class when there is one.
 */
using System;
using System.Windows.Forms;
using Help.SpControls;
using Help.Classes;

namespace Help.SpForms
{
    public static class FormsLibraries
    {
        public static void AddForm(string FrmID)
        {
            if (Functions.NoValue(FrmID)) return;
            // Lowercased so the match against class names ignores case; for example, FRMINDEX
            // finds FrmIndex.
            FrmID = FrmID.ToLowerInvariant();
            EmptyForm  FrmChild;
            foreach (Form FrmEcho in Program.FrmMain.MdiChildren)
            {
                // Assumes every MDI child is an EmptyForm.
                FrmChild = (EmptyForm) FrmEcho;
                if (FrmChild.GetType().Name.ToLowerInvariant() == FrmID)
                {
                        if (FrmChild.IsMaximized   )
                            FrmChild.WindowState = FormWindowState.Maximized;
                        else
                            FrmChild.WindowState  = FormWindowState.Normal;
                        
                    FrmChild.Show();
                     FrmChild.BringToFront();
                    return;
                }
            }

            // Only frmindex creates a new form; any other ID that matches no open form does
            // nothing.
            switch (FrmID.ToLowerInvariant())
            {
                case "frmindex":
                    new FrmIndex().ShowMe();
                    break;
            
            }
        }
    }
}
