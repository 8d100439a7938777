/*
 * The main window; when first shown, it runs command 2 with "frmindex", which hands that name to
 * FormsLibraries.AddForm.
 */
using System;
using Help.Classes;
using Help.SpControls;

namespace Help
{
    public partial class MainForm : EmptyForm
    {
        public MainForm()
        {
            InitializeComponent();
        }

        private void MainForm_Shown(object sender, EventArgs e)
        {
            Commands.RunCommand(2, "frmindex");
        }
    }
}
