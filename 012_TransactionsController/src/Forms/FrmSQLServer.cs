using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TransactionsController.Classes;
using TransactionsController.Controls;

namespace TransactionsController.Forms
{
    /// <summary>
    /// Adds or edits one SQL server of this PC: the registry key Servers\NAME (backslashes as
    /// "/") holds User, Pass (coded by ServiceTools.PassCode with the server's name) and Win
    /// (Windows sign-in), as ServiceTools.GetServerInfo and ResultBox read them.
    /// </summary>
    public class FrmSQLServer : FrmOKCancel
    {
        private SbTextBox TxServer;
        private SbTextBox TxUser;
        private SbTextBox TxPass;
        private SbCheckBox ChWin;

        public FrmSQLServer()
        {
            TxServer = new SbTextBox();
            TxUser = new SbTextBox();
            TxPass = new SbTextBox();
            ChWin = new SbCheckBox();
            SuspendLayout();
            AddField("Server Name", TxServer, 12);
            AddField("User Name", TxUser, 42);
            AddField("Password", TxPass, 72);
            TxUser.IsNeeded = TxPass.IsNeeded = false;
            TxPass.PasswordChar = '*';
            ChWin.Location = new Point(110, 102);
            ChWin.Size = new Size(200, 20);
            ChWin.Word = "Windows Authentication";
            ChWin.CheckedChanged += new EventHandler(ChWin_CheckedChanged);
            Controls.Add(ChWin);
            ClientSize = new Size(330, 170);
            BtOK.Location = new Point(236, 138);
            BtCancel.Location = new Point(144, 138);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = MinimizeBox = false;
            Name = "FrmSQLServer";
            Word = "SQL Server";
            OKEvent += new CancelEventHandler(FrmSQLServer_OKEvent);
            ResumeLayout(false);
        }

        private void AddField(string Wrd, SbTextBox Tx, int Y)
        {
            SbLabel L = new SbLabel();
            L.Location = new Point(10, Y + 3);
            L.Size = new Size(95, 20);
            L.Word = Wrd;
            Tx.Location = new Point(110, Y);
            Tx.Size = new Size(210, 20);
            Controls.Add(L);
            Controls.Add(Tx);
        }

        private void ChWin_CheckedChanged(object sender, EventArgs e)
        {
            TxUser.Enabled = TxPass.Enabled = !ChWin.Checked;
        }

        public void ShowMe(bool AsDialog, string ServerName)
        {
            if (!Functions.NoValue(ServerName))
            {
                TowStringsAndInt Inf = ServiceTools.GetServerInfo(ServerName);
                TxServer.Text = ServerName;
                TxUser.Text = Inf.Value1;
                TxPass.Text = Inf.Value2;
                ChWin.Checked = Inf.Number > 0;
            }
            ShowMe(AsDialog);
        }

        private void FrmSQLServer_OKEvent(object sender, CancelEventArgs e)
        {
            SaveServer(TxServer.Text.Trim(), TxUser.Text, TxPass.Text, ChWin.Checked);
        }

        public static void SaveServer(string Srv, string User, string Pass, bool Win)
        {
            ValuesCollection V = new ValuesCollection();
            V.AddItem("User", User);
            V.AddItem("Pass", ServiceTools.PassCode(Srv, Pass));
            V.AddItem("Win", Win ? 1 : 0);
            ProgramProperties.SetToRegestry("Servers\\" + Srv.Replace("\\", "/"), V, true, false);
        }
    }
}
