using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Initializing.Controls;

namespace Initializing
{
    /// <summary>
    /// Asks where the new version is and downloads it to the temporary folder. ShowMe gives Number 1
    /// with the address (Value1) and the downloaded file (Value2), or Number 0 when cancelled.
    /// </summary>
    public class FrmDownload : Form
    {
        private readonly EmptyLabel LbAddress = new EmptyLabel();
        private readonly TextBox TxAddress = new TextBox();
        private readonly EmptyButton BtDownload = new EmptyButton();
        private readonly EmptyButton BtCancel = new EmptyButton();
        private ThreeStringsAndInt Rt = new ThreeStringsAndInt("", "", 0);

        public FrmDownload()
        {
            Text = Translator.Term("Download");
            ClientSize = new System.Drawing.Size(420, 95);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            LbAddress.Word = "New Version Address";
            LbAddress.SetBounds(10, 10, 400, 20);
            TxAddress.SetBounds(10, 32, 400, 20);
            BtDownload.Word = "Download";
            BtDownload.SetBounds(230, 62, 85, 25);
            BtDownload.Click += BtDownload_Click;
            BtCancel.Word = "Cancel";
            BtCancel.SetBounds(325, 62, 85, 25);
            BtCancel.DialogResult = DialogResult.Cancel;
            Controls.AddRange(new Control[] { LbAddress, TxAddress, BtDownload, BtCancel });
            AcceptButton = BtDownload;
            CancelButton = BtCancel;
            RightToLeft = ProgramProperties.ProgramIsRightToLeft ? RightToLeft.Yes : RightToLeft.No;
        }

        public ThreeStringsAndInt ShowMe()
        {
            Translator.PrepareControl(this);
            ShowDialog();
            return Rt;
        }

        private void BtDownload_Click(object sender, EventArgs e)
        {
            if (Functions.NoText(TxAddress.Text)) return;
            string Lc = Path.Combine(Path.GetTempPath(), Functions.GetFileName(TxAddress.Text.Trim()));
            try
            {
                using (WebClient Wc = new WebClient()) Wc.DownloadFile(TxAddress.Text.Trim(), Lc);
            }
            catch (Exception Ex)
            {
                MyTools.MsgBox(Ex.Message);
                return;
            }
            Rt = new ThreeStringsAndInt(TxAddress.Text.Trim(), Lc, 1);
            DialogResult = DialogResult.OK;
        }
    }
}
