using System;
using System.Drawing;
using System.Windows.Forms;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    /// <summary>
    /// A window that only shows something: its one button, BtCancel, closes it.
    /// </summary>
    public class FrmCloseForm : SpForm
    {
        public SbButton BtCancel;

        public FrmCloseForm()
        {
            BtCancel = new SbButton();
            SuspendLayout();
            BtCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            BtCancel.DialogResult = DialogResult.Cancel;
            BtCancel.Image = TransactionsController.Properties.Resources.Pic002;
            BtCancel.ImageAlign = ContentAlignment.MiddleLeft;
            BtCancel.Location = new Point(190, 230);
            BtCancel.Name = "BtCancel";
            BtCancel.Size = new Size(85, 23);
            BtCancel.TabIndex = 0;
            BtCancel.Word = "Close";
            BtCancel.Click += new EventHandler(BtCancel_Click);
            CancelButton = BtCancel;
            ClientSize = new Size(284, 262);
            Controls.Add(BtCancel);
            Name = "FrmCloseForm";
            ResumeLayout(false);
        }

        private void BtCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
