/*
 * A button tied to one form: clicking it restores the form to normal size, brings it forward and
 * records the form's name in its parent's Tag.
 */
using System;
using System.Windows.Forms;
using Elegant.Ui;
namespace Dalratra.Controls.DalratraControls.XtrPopup
{
    public class FormHolderButton : Elegant.Ui.Button
    {
        public Form MyForm;
        public FormHolderButton(Form ForForm)
        {
            MyForm = ForForm;
            Font = new System.Drawing.Font("Mr.EldapInk BD1", 12, System.Drawing.FontStyle.Bold);
            GripMargin = new Padding(5);
            Click += new EventHandler(FormHolderButton_Click);
        }

        void FormHolderButton_Click(object sender, EventArgs e)
        {
            MyForm.WindowState = System.Windows.Forms.FormWindowState.Normal;
            MyForm.BringToFront();
            // A top-level form has no parent, so no Tag is written for it.
            if (MyForm.Parent != null)
                MyForm.Parent.Tag = MyForm.Name;
        }
    }
}
