/*
 * Provides a base dialog with Accept and Cancel buttons that derived forms extend by handling
 * OKEvent. Accept first clears errors and then walks the whole control tree depth-first. The first
 * SbTextBox or SbComboBox whose IsReady is false is marked with ShowError and stops the walk. Only
 * when every such control is ready is OKEvent raised, and the form then closes unless a handler
 * set Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TransactionsController.Controls
{
    [DefaultEvent("OKEvent")]
    public class FrmOKCancel : SpForm
    {
        private IContainer components = null;
        public SbButton BtOK;
        public SbButton BtCancel;
        public event CancelEventHandler OKEvent;
        public FrmOKCancel()
        {
            InitializeComponent();
            // The empty handler keeps OKEvent non-null, so raising it in BtOK_Click cannot throw
            // when no other handler is attached.
            OKEvent += new CancelEventHandler(FrmOKCancel_OKEvent);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            BtOK = new SbButton();
            BtCancel = new SbButton();
            SuspendLayout();
            BtOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtOK.Image = TransactionsController.Properties.Resources.Pic006;
            BtOK.ImageAlign = ContentAlignment.MiddleLeft;
            BtOK.Location = new Point(190, 230);
            BtOK.Name = "BtOK";
            BtOK.Size = new Size(85, 23);
            BtOK.TabIndex = 0;
            BtOK.Text = "Accept";
            BtOK.UseVisualStyleBackColor = true;
            BtOK.Word = "Accept";
            BtOK.Click += new EventHandler(BtOK_Click);
            BtCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtCancel.DialogResult = DialogResult.Cancel;
            BtCancel.Image = TransactionsController.Properties.Resources.Pic002;
            BtCancel.ImageAlign = ContentAlignment.MiddleLeft;
            BtCancel.Location = new Point(98, 230);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new Size(85, 23);
            BtCancel.TabIndex = 1;
            BtCancel.Text = "Cancel";
            BtCancel.UseVisualStyleBackColor = true;
            BtCancel.Word = "Cancel";
            BtCancel.Click += new EventHandler(BtCancel_Click);
            AcceptButton = BtOK;
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = BtCancel;
            ClientSize = new Size(284, 262);
            Controls.Add(BtCancel);
            Controls.Add(BtOK);
            Name = "FrmOKCancel";
            Text = "FrmOKCancel";
            ResumeLayout(false);
        }
        void FrmOKCancel_OKEvent(object sender, CancelEventArgs e)
        {
        }
        private void BtCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        public void ShowMeDialog(string Fky)
        {
            CurrentID = Fky;
            ShowMe(true);
        }
        private void BtOK_Click(object sender, EventArgs e)
        {
            ClearError();
            if (AllowAccept(this))
            {        
                CancelEventArgs x = new CancelEventArgs();
                // Every handler gets the same args, so a handler that sets Cancel keeps the dialog
                // open.
                OKEvent(sender, x);
                if (!x.Cancel)
                    Close();
            }
        }
        bool AllowAccept(Control Cr)
        {
            if (Cr is SbTextBox)
            {
                if (((SbTextBox)Cr).IsReady())
                    return true;
                ShowError(Cr);
                return false;

            }
            else if (Cr is SbComboBox)
            {
                if (((SbComboBox)Cr).IsReady())
                    return true;
                ShowError(Cr);
                return false;

            }
            else
            {
                // Any other control is treated as a container and its children are checked in
                // Controls order; a container with no children counts as ready.
                foreach (Control C in Cr.Controls)
                {
                    if (!AllowAccept(C))
                        return false;
                }
                return true;
            }
        }

    }
}
