using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TransactionsController.Classes;
using TransactionsController.Controls;
using TransactionsController.Forms.RelatedForms;

namespace TransactionsController.Forms
{
    /// <summary>
    /// The management window (Voids.RunCommand 0): the services (install, remove, start, pause,
    /// stop), the sign-in on the central server, the job files the Jobs Executing Service runs,
    /// and the console on this PC's SQL servers; its buttons open the program's other commands.
    /// </summary>
    public class FrmManagment : SpForm
    {
        private SbTabControl Tb;
        private SbTabPage TpServices, TpAccount, TpJobs, TpConsole;
        private Label[] LpState = new Label[3];
        private SbTextBox TxUser, TxPass;
        private SbLabel LpUser;
        private SpListView LvJobs;
        private SbTextBox TxJobName, TxCommand, TxFolder;
        private SbLabel LpDb;
        private SbComboBox CmbDuration;
        private SpNumberBox TxLength;
        private SbCheckBox ChStopped, ChFolder;
        private SbButton BtSaveJob;
        private SbComboBox CmbServer;
        private EditingControl Ed;
        private List<SpJob> Jobs = new List<SpJob>();
        private TowStringsIntBoolean JobDb = new TowStringsIntBoolean("", "", false, 0);
        private string CurJob = "";

        public FrmManagment()
        {
            ClientSize = new Size(640, 430);
            Tb = new SbTabControl();
            Tb.Name = "Tb";
            Tb.Dock = DockStyle.Fill;
            TpServices = AddPage("Services");
            TpAccount = AddPage("Account");
            TpJobs = AddPage("Jobs");
            TpConsole = AddPage("Console");
            Controls.Add(Tb);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            Name = "FrmManagment";
            Word = "Services Managment";
            PrepareServices();
            PrepareAccount();
            PrepareJobs();
            PrepareConsole();
            Shown += new EventHandler(FrmManagment_Shown);
        }

        private SbTabPage AddPage(string Wrd)
        {
            SbTabPage P = new SbTabPage();
            P.Word = Wrd;
            Tb.TabPages.Add(P);
            return P;
        }

        private static SbButton NewButton(Control Parent, string Wrd, int X, int Y, int W, EventHandler Clk)
        {
            SbButton B = new SbButton();
            B.Location = new Point(X, Y);
            B.Size = new Size(W, 24);
            B.Word = Wrd;
            B.Click += Clk;
            Parent.Controls.Add(B);
            return B;
        }

        private static SbLabel NewLabel(Control Parent, string Wrd, int X, int Y, int W)
        {
            SbLabel L = new SbLabel();
            L.Location = new Point(X, Y + 3);
            L.Size = new Size(W, 20);
            L.Word = Wrd;
            Parent.Controls.Add(L);
            return L;
        }

        private void FrmManagment_Shown(object sender, EventArgs e)
        {
            ShowStates();
            LoadJobs();
            LoadServers();
        }

        #region Services
        private static readonly string[] ServiceWords = { "Data Accessing Service", "Jobs Executing Service", "Verification Service" };

        private void PrepareServices()
        {
            for (int i = 0; i < 3; i++)
            {
                SelectedService Sv = (SelectedService)i;
                int Y = 15 + i * 40;
                NewLabel(TpServices, ServiceWords[i], 10, Y, 160);
                LpState[i] = new Label();
                LpState[i].Location = new Point(170, Y + 3);
                LpState[i].Size = new Size(90, 20);
                TpServices.Controls.Add(LpState[i]);
                NewButton(TpServices, "Install", 265, Y, 70, delegate { ServiceTools.ActiveService(Sv); ShowStates(); });
                NewButton(TpServices, "Remove", 340, Y, 70, delegate { ServiceTools.DeActiveService(Sv); ShowStates(); });
                NewButton(TpServices, "Start", 415, Y, 65, delegate { ServiceTools.SetServiceState(MStatuse.Open, Sv); ShowStates(); });
                NewButton(TpServices, "Pause", 485, Y, 65, delegate { ServiceTools.SetServiceState(MStatuse.Puse, Sv); ShowStates(); });
                NewButton(TpServices, "Stop", 555, Y, 65, delegate { ServiceTools.SetServiceState(MStatuse.Closed, Sv); ShowStates(); });
            }
            NewButton(TpServices, "Share This PC", 10, 150, 200, delegate { Voids.RunCommand(2); });
            NewButton(TpServices, "Share Database For Web Application", 215, 150, 200, delegate { Voids.RunCommand(6); });
            NewButton(TpServices, "Build / Update Synchronization Tools", 420, 150, 200, delegate { Voids.RunCommand(4); });
            NewButton(TpServices, "View Events", 10, 180, 200, delegate { Voids.RunCommand(5); });
            NewButton(TpServices, "Options", 215, 180, 200, delegate { Voids.RunCommand(7); });
            NewButton(TpServices, "About", 420, 180, 200, delegate { new FrmAbout().ShowMe(true); });
            NewButton(TpServices, "Share Database", 10, 210, 200, delegate { new FrmShareData().ShowMe(PcTools.GetHardNumber()); });
        }

        private void ShowStates()
        {
            for (int i = 0; i < 3; i++)
            {
                string Tx;
                switch (ServiceTools.GetServiceState((SelectedService)i))
                {
                    case MStatuse.Open: Tx = "Running"; break;
                    case MStatuse.Puse: Tx = "Paused"; break;
                    case MStatuse.Closed: Tx = "Stopped"; break;
                    default: Tx = "Not Installed"; break;
                }
                LpState[i].Text = Translator.Term(Tx);
            }
        }
        #endregion

        #region Account
        private void PrepareAccount()
        {
            NewLabel(TpAccount, "User Name", 10, 15, 120);
            TxUser = new SbTextBox();
            TxUser.Location = new Point(135, 15);
            TxUser.Size = new Size(200, 20);
            TpAccount.Controls.Add(TxUser);
            NewLabel(TpAccount, "Password", 10, 45, 120);
            TxPass = new SbTextBox();
            TxPass.Location = new Point(135, 45);
            TxPass.Size = new Size(200, 20);
            TxPass.PasswordChar = '*';
            TpAccount.Controls.Add(TxPass);
            NewButton(TpAccount, "Log In", 135, 75, 95, BtLogIn_Click);
            NewButton(TpAccount, "Sign Up", 240, 75, 95, BtSignUp_Click);
            NewButton(TpAccount, "Change Password", 135, 105, 200, delegate { Voids.RunCommand(3); });
            LpUser = NewLabel(TpAccount, "", 10, 140, 400);
            TxUser.Text = Functions.CString(ProgramProperties.SingleGetFromRegestry("SignIn", "Name"));
        }

        private void BtLogIn_Click(object sender, EventArgs e)
        {
            if (ServiceTools.LogIn(TxUser.Text, TxPass.Text))
                LpUser.Text = Translator.Term("Signed In") + " : " + TxUser.Text;
        }

        private void BtSignUp_Click(object sender, EventArgs e)
        {
            TowStringsAndBoolean Rt = new FrmSignUp().ShowMe();
            if (Rt.Boolean)
            {
                TxUser.Text = Rt.Value1;
                TxPass.Text = Rt.Value2;
            }
        }
        #endregion

        #region Jobs
        private void PrepareJobs()
        {
            LvJobs = new SpListView();
            LvJobs.Name = "LvJobs";
            LvJobs.Location = new Point(5, 5);
            LvJobs.Size = new Size(250, 370);
            LvJobs.AddColumn("Name", "Job Name");
            LvJobs.SelectedIndexChanged += new EventHandler(LvJobs_SelectedIndexChanged);
            TpJobs.Controls.Add(LvJobs);
            int X = 265;
            NewLabel(TpJobs, "Job Name", X, 5, 100);
            TxJobName = new SbTextBox();
            TxJobName.Name = "TxJobName";
            TxJobName.Location = new Point(X + 105, 5);
            TxJobName.Size = new Size(250, 20);
            TpJobs.Controls.Add(TxJobName);
            NewLabel(TpJobs, "Database", X, 35, 100);
            LpDb = new SbLabel();
            LpDb.BorderStyle = BorderStyle.FixedSingle;
            LpDb.Location = new Point(X + 105, 35);
            LpDb.Size = new Size(165, 22);
            TpJobs.Controls.Add(LpDb);
            NewButton(TpJobs, "Select Database", X + 275, 35, 80, BtJobDb_Click);
            NewLabel(TpJobs, "Every", X, 65, 100);
            TxLength = new SpNumberBox();
            TxLength.Location = new Point(X + 105, 65);
            TxLength.Size = new Size(60, 20);
            TpJobs.Controls.Add(TxLength);
            CmbDuration = new SbComboBox();
            CmbDuration.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbDuration.Location = new Point(X + 170, 65);
            CmbDuration.Size = new Size(185, 21);
            foreach (DurationType Dt in Enum.GetValues(typeof(DurationType)))
                CmbDuration.AddItem(Dt, Translator.Term(Dt.ToString()));
            TpJobs.Controls.Add(CmbDuration);
            ChFolder = new SbCheckBox();
            ChFolder.Location = new Point(X, 95);
            ChFolder.Size = new Size(100, 20);
            ChFolder.Word = "Folder Events";
            TpJobs.Controls.Add(ChFolder);
            TxFolder = new SbTextBox();
            TxFolder.IsNeeded = false;
            TxFolder.Location = new Point(X + 105, 95);
            TxFolder.Size = new Size(250, 20);
            TpJobs.Controls.Add(TxFolder);
            NewLabel(TpJobs, "Command", X, 125, 100);
            TxCommand = new SbTextBox();
            TxCommand.Name = "TxCommand";
            TxCommand.Multiline = true;
            TxCommand.ScrollBars = ScrollBars.Both;
            TxCommand.Location = new Point(X, 150);
            TxCommand.Size = new Size(355, 160);
            TpJobs.Controls.Add(TxCommand);
            ChStopped = new SbCheckBox();
            ChStopped.Location = new Point(X, 320);
            ChStopped.Size = new Size(100, 20);
            ChStopped.Word = "Stopped";
            TpJobs.Controls.Add(ChStopped);
            NewButton(TpJobs, "New", X, 350, 80, delegate { ShowJob(new SpJob()); });
            BtSaveJob = NewButton(TpJobs, "Save", X + 90, 350, 80, BtSaveJob_Click);
            NewButton(TpJobs, "Delete", X + 180, 350, 80, BtDeleteJob_Click);
            BtSaveJob.Name = "BtSaveJob";
        }

        private void LoadJobs()
        {
            Jobs = JobsTools.GetJobs();
            LvJobs.Items.Clear();
            foreach (SpJob Jb in Jobs)
                LvJobs.AddItem(new string[] { Jb.Name }).Name = Jb.JopID;
            ShowJob(new SpJob());
        }

        private void LvJobs_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (LvJobs.SelectedItems.Count > 0)
                ShowJob(Jobs[LvJobs.SelectedItems[0].Index]);
        }

        private void ShowJob(SpJob Jb)
        {
            CurJob = Jb.JopID;
            TxJobName.Text = Jb.Name;
            TxCommand.Text = Jb.Command;
            LpDb.Text = Jb.DBName;
            JobDb = new TowStringsIntBoolean(Jb.DBName, Jb.ConnectionString, Jb.DBName.Length > 0, 0);
            TxLength.Value = Jb.DurationLength;
            CmbDuration.Value = Jb.DurationType;
            ChStopped.Checked = Jb.Stopped;
            ChFolder.Checked = Jb.RunningMethod == RunningMethod.ByFolderEvents;
            TxFolder.Text = Jb.TextOption1;
        }

        private void BtJobDb_Click(object sender, EventArgs e)
        {
            TowStringsIntBoolean Db = new FrmShareData().ShowMe("", false, false);
            if (Db.Boolean)
            {
                JobDb = Db;
                LpDb.Text = Db.Value1;
            }
        }

        /// <summary>
        /// The job on screen as an SpJob.
        /// </summary>
        public SpJob GetJob()
        {
            SpJob Jb = new SpJob();
            Jb.Name = TxJobName.Text.Trim();
            Jb.Command = TxCommand.Text;
            Jb.DBName = JobDb.Value1;
            Jb.ConnectionString = JobDb.Value2;
            Jb.DurationLength = (int)TxLength.Value;
            Jb.DurationType = CmbDuration.Value == null ? DurationType.None : (DurationType)CmbDuration.Value;
            Jb.Stopped = ChStopped.Checked;
            if (ChFolder.Checked)
            {
                Jb.RunningMethod = RunningMethod.ByFolderEvents;
                Jb.TextOption1 = TxFolder.Text.Trim();
            }
            return Jb;
        }

        private void BtSaveJob_Click(object sender, EventArgs e)
        {
            ClearError();
            if (TxJobName.Text.Trim().Length < 1) { ShowError(TxJobName); return; }
            if (TxCommand.Text.Trim().Length < 1) { ShowError(TxCommand); return; }
            JobsTools.SaveJob(CurJob, GetJob());
            LoadJobs();
        }

        private void BtDeleteJob_Click(object sender, EventArgs e)
        {
            if (CurJob.Length < 1 || !Functions.BooleanMsgBox("Delete This Job?"))
                return;
            string Fl = ProgramProperties.GetLocationFor("Jobs") + "\\" + CurJob + ".xml";
            if (File.Exists(Fl))
                File.Delete(Fl);
            LoadJobs();
        }
        #endregion

        #region Console
        private void PrepareConsole()
        {
            NewLabel(TpConsole, "Server Name", 5, 5, 90);
            CmbServer = new SbComboBox();
            CmbServer.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbServer.Location = new Point(100, 5);
            CmbServer.Size = new Size(200, 21);
            TpConsole.Controls.Add(CmbServer);
            NewButton(TpConsole, "Open", 305, 4, 70, BtOpen_Click);
            NewButton(TpConsole, "Add Server", 380, 4, 90, delegate { Voids.RunCommand(1, CmbServer.Text); LoadServers(); });
            NewButton(TpConsole, "Add Device", 475, 4, 90, delegate { Voids.RunCommand(8); });
            Ed = new EditingControl();
            Ed.Location = new Point(5, 35);
            Ed.Size = new Size(620, 340);
            TpConsole.Controls.Add(Ed);
        }

        private void LoadServers()
        {
            CmbServer.Items.Clear();
            foreach (string Srv in SQLServersTools.GetServersNames())
                CmbServer.AddItem(Srv.Replace("/", "\\"));
            if (CmbServer.Items.Count > 0)
                CmbServer.SelectedIndex = 0;
        }

        private void BtOpen_Click(object sender, EventArgs e)
        {
            if (CmbServer.Text.Length > 0)
                Ed.AddPage(CmbServer.Text, CmbServer.Text, true);
        }
        #endregion
    }
}
