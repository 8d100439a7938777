/*
 * Adds Accept and Close buttons. Accept raises the cancellable Accepted event, and if no handler
 * sets Cancel, it records acceptance and closes. ShowMsg therefore returns true only after such an
 * accept.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace KeyActivationDemo.SpForms
{
    [DefaultEvent("Accepted")]
    public partial class FormOKCancel : EmptyForm
    {
        bool Rt = false;  

        public event System.ComponentModel.CancelEventHandler Accepted;

        public FormOKCancel()
        {
            InitializeComponent(); 
            // Subscribing this empty handler keeps Accepted non-null, so BtAccept_Click can raise
            // it without checking for null.
            Accepted += new CancelEventHandler(FormOKCancel_Accepted); 
        }

        public bool ShowMsg()
        {
            ShowMeAsDialog();
            return Rt; 
        }

        void FormOKCancel_Accepted(object sender, CancelEventArgs e) {  }

        void BtAccept_Click(object sender, EventArgs e)
        {
            CancelEventArgs M = new CancelEventArgs();
            Accepted(this, M);
            if (!M.Cancel) { Rt = true; this.Close(); } 
        }
    }
}
