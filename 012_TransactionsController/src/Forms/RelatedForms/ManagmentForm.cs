/*
 * Copies stored settings into the form's data controls when it is shown, and writes them back when
 * OK is confirmed. ShowControl and SaveControl walk the whole control tree from the form down,
 * passing each text, number or check box to a typed overload. Each overload reads or writes the
 * stored value named by the control's KeyLocation and DataSource. When AllowSave returns false,
 * the OK handler sets e.Cancel instead of saving.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TransactionsController.Controls;
using TransactionsController.Classes;


namespace TransactionsController.Forms.RelatedForms
{
    public class ManagmentForm : FrmOKCancel
    {
        public ManagmentForm()
        {
            OKEvent += new CancelEventHandler(ManagmentForm_OKEvent);
            // Loading waits until the form is shown, so controls added after construction are
            // filled too.
            this.Shown += new EventHandler(ManagmentForm_Shown);
        }

        private void ManagmentForm_Shown(object sender, EventArgs e)
        {
            ShowControl(this);
        }

        void ManagmentForm_OKEvent(object sender, CancelEventArgs e)
        {
            if (AllowSave())
                SaveControl(this);
            else
                e.Cancel = true;
        }

        private bool AllowSave()
        {
            return true;
        }

        private void ShowControl(Control Cr)
        {
            // A control matching one type is handled once by that branch, and its children are
            // still visited below.
            if (Cr is SpDataTextBox)
                ShowData((SpDataTextBox)Cr);
            else if (Cr is SpDataNumberBox)
                ShowData((SpDataNumberBox)Cr);
            else if (Cr is SpDataCheckBox)
                ShowData((SpDataCheckBox)Cr);

            foreach (Control c in Cr.Controls)
                ShowControl(c);
        }

        private void SaveControl(Control Cr)
        {
            if (Cr is SpDataTextBox)
                SaveData((SpDataTextBox)Cr);
            else if (Cr is SpDataNumberBox)
                SaveData((SpDataNumberBox)Cr);
            else if (Cr is SpDataCheckBox)
                SaveData((SpDataCheckBox)Cr);

            foreach (Control c in Cr.Controls)
                SaveControl(c);
        }

        private void SaveData(SpDataTextBox Cr)
        {
            // A field for which Functions.NoValue reports no text or key is skipped, so the stored
            // value stays unchanged.
            if (!Functions.NoValue(Cr.Text) && !Functions.NoValue(Cr.KeyLocation))
                ProgramProperties.SingleSetFromRegestry(Cr.KeyLocation, new StringAndObject(Cr.DataSource, Cr.Text), true, true); 
        }

        private void SaveData(SpDataNumberBox Cr)
        {
            if (!Functions.NoValue(Cr.Value) && !Functions.NoValue(Cr.KeyLocation))
                ProgramProperties.SingleSetFromRegestry(Cr.KeyLocation, new StringAndObject(Cr.DataSource, (int)Cr.Value), true, true); 
        }

        private void SaveData(SpDataCheckBox Cr)
        {
            if (!Functions.NoValue(Cr.Value) && !Functions.NoValue(Cr.KeyLocation))
                ProgramProperties.SingleSetFromRegestry(Cr.KeyLocation, new StringAndObject(Cr.DataSource, (int)Cr.Value), true, true); 
        }

        private void ShowData(SpDataTextBox Cr)
        {
            Cr.Text = Functions.CString(ProgramProperties.SingleGetFromRegestry(Cr.KeyLocation, Cr.DataSource, true, true));
        }

        private void ShowData(SpDataNumberBox Cr)
        {
            Cr.Value = Functions.CDouble(ProgramProperties.SingleGetFromRegestry(Cr.KeyLocation, Cr.DataSource, true, true));
        }

        private void ShowData(SpDataCheckBox Cr)
        {
            // The stored value is read as a number and narrowed to a byte for the check box's
            // Value.
            Cr.Value = (byte)Functions.CDouble(ProgramProperties.SingleGetFromRegestry(Cr.KeyLocation, Cr.DataSource, true, true));
        }
    }
}
