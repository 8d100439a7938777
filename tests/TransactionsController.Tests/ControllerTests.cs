using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DataTransactionsServiceDemo;
using Microsoft.Win32;
using TransactionsController;
using TransactionsController.Classes;
using TransactionsController.Controls;
using TransactionsController.Forms;
using TransactionsController.Forms.RelatedForms;
using Xunit;
using PcTools = PublicTools.PcTools;

// Each job of the tray program as its own classes join it. Under Mono, ServiceController reaches no service manager, so
// every service reads as not installed; the dongle stand-in finds no dongle, so Voids.RunCommand refuses.
[Collection("Controller")]
public class ControllerTests
{
    public ControllerTests()
    {
        ProgramProperties.RunedBefore = true;
        Program.ProgrmStarted = true;
    }

    // This test's server, registered as a SQL server of this PC, with Db and the three more databases that make a
    // server's list (FrmShareData takes fewer than four, as a real server never has, for a failed connection).
    static void Server(string Db)
    {
        FrmSQLServer.SaveServer(Central.Server, "sa", "sa", false);
        foreach (string D in new[] { Db, "Store1", "Store2", "Store3" })
            try { Central.Run("Talreria_Data", "Create Database " + D); } catch (System.Data.SqlClient.SqlException) { }
    }

    // Picks this test's server and the database Db in FrmShareData (its local-database page) and accepts.
    static Tuple<string, Action<Form>> ChooseDatabase(string Db)
    {
        return Ui.On("FrmShareData", F =>
        {
            ComboBox Srv = Ui.Find<ComboBox>(F, "CmbServer");
            Srv.SelectedIndex = Srv.Items.IndexOf(Central.Server);
            ComboBox Dbs = Ui.Find<ComboBox>(F, "CmbDB");
            Dbs.SelectedIndex = Dbs.Items.IndexOf(Db);
            ((FrmOKCancel)F).BtOK.PerformClick();
            if (F.Visible) F.Close();
        });
    }

    [Fact]
    public void TrayWindowShowsTheChosenServicesState()
    {
        // Program.Main starts the window; the first tick of its message loop reads the window and ends the loop.
        string Title = null;
        bool Buttons = true, Tray = false;
        Timer T = new Timer { Interval = 100 };
        T.Tick += delegate
        {
            T.Stop();
            Title = Program.MainForm.Text;
            Buttons = Program.MainForm.BtStart.Enabled || Program.MainForm.BtPuse.Enabled || Program.MainForm.BtStop.Enabled;
            Tray = Program.MainForm.Ntf.Icon != null;
            Program.MainForm.Dispose();
        };
        T.Start();
        try { typeof(Program).GetMethod("Main", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).Invoke(null, null); }
        finally { T.Dispose(); Program.MainForm = null; }
        Assert.Equal("Statuse : Not Installed", Title);
        Assert.False(Buttons);
        Assert.True(Tray);
    }

    [Fact]
    public void InstallingNeedsTheDongleAndRemovingNeedsAnInstalledService()
    {
        bool Installed = true;
        var Seen = Ui.Run(() => Installed = ServiceTools.ActiveService(SelectedService.JobExcuting));
        Assert.False(Installed);
        Assert.Equal("MessageBoxForm: Activation Not Fount , Cannot Continue", Seen.Single());
        Seen = Ui.Run(() => ServiceTools.DeActiveService(SelectedService.JobExcuting));
        Assert.Equal("MessageBoxForm: Service Not Installed", Seen.Single());
    }

    [Fact]
    public void FirstRunOpensTheWizardOnce()
    {
        ProgramProperties.RunedBefore = false;
        Program.ProgrmStarted = false;
        MStatuse St = MStatuse.Open;
        var Seen = Ui.Run(() => St = ServiceTools.GetServiceState(SelectedService.DataAccessing));
        Assert.Equal(MStatuse.ErrorLoading, St);
        Assert.StartsWith("FrmStartService", Seen.Single());
        Assert.True(ProgramProperties.RunedBefore);
        Assert.Empty(Ui.Run(() => ServiceTools.GetServiceState(SelectedService.DataAccessing)));
    }

    [Fact]
    public void ManagmentWindowIsLicensedAndWritesTheJobFiles()
    {
        bool Ran = true;
        var Seen = Ui.Run(() => Ran = Voids.RunCommand(CommandType.ServicesManagment));
        Assert.False(Ran);
        Assert.Equal("MessageBoxForm: Activation Not Fount , Cannot Continue", Seen.Single());

        Ui.Folder("Jobs");
        using (FrmManagment F = new FrmManagment())
        {
            F.Show();
            Application.DoEvents();
            Ui.Find<TabControl>(F, "Tb").SelectedIndex = 2;
            Ui.Find<TextBox>(F, "TxJobName").Text = "Nightly";
            Ui.Find<TextBox>(F, "TxCommand").Text = "Select 1";
            Ui.Find<Button>(F, "BtSaveJob").PerformClick();
            SpJob Jb = JobsTools.GetJobs().Single();
            Assert.Equal(new[] { "Nightly", "Select 1" }, new[] { Jb.Name, Jb.Command });
            Assert.Equal("Nightly", Ui.Find<ListView>(F, "LvJobs").Items.Cast<ListViewItem>().Single().Text);
        }
    }

    [Fact]
    public void SharingThisPcRegistersItOnTheCentralServer()
    {
        ProgramProperties.SingleSetFromRegestry("Connection", new StringAndObject("SPID", 1));
        using (FrmSharePC F = new FrmSharePC())
        {
            F.Show();
            Application.DoEvents();
            Ui.Find<TextBox>(F, "TShareName").Text = "Front desk";
            F.BtOK.PerformClick();
        }
        Assert.Equal("Front desk", Central.Run("Talreria_Data", "Select ShareName From Pcs Where HardNumber=@p0", PcTools.GetHardNumber()));
    }

    [Fact]
    public void SharedDatabasesAreListedFromTheCentralServer()
    {
        string Card = Guid.NewGuid().ToString();
        Central.Run("Talreria_Data", "Insert Into SharedData(CardGuide,CardName,PcID,Databasetype,ConnectionText) Values(@p0,'Shop',@p1,0,'')", Card, PcTools.GetHardNumber());
        TowStringsIntBoolean Rt = new TowStringsIntBoolean();
        Ui.Run(() => Rt = new FrmShareData().ShowMe("", true), Ui.On("FrmShareData", F =>
        {
            Ui.Find<ComboBox>(F, "CmbShareType").SelectedIndex = 1;
            ComboBox Cmb = Ui.Find<ComboBox>(F, "CmbSharedData");
            Cmb.SelectedIndex = Cmb.Items.IndexOf("Shop");
            ((FrmOKCancel)F).BtOK.PerformClick();
        }));
        Assert.True(Rt.Boolean);
        Assert.Equal(Card, Rt.Value1);
    }

    [Fact]
    public void WebApplicationDatabaseIsChosenAndKept()
    {
        Server("WebShop");
        bool Saved = false;
        var Seen = Ui.Run(() => Saved = new FrmShareDataOnWebApp().ShowMe(),
            Ui.On("FrmShareDataOnWebApp", F => { Ui.Find<Button>(F, "BtSetDB").PerformClick(); ((FrmOKCancel)F).BtOK.PerformClick(); }),
            ChooseDatabase("WebShop"));
        Assert.True(Saved, string.Join("\n", Seen));
        Assert.Equal("WebShop", ProgramProperties.SingleGetFromRegestry("WebDatabase", "Selected Database"));
        string Cnn = ServiceTools.RePassCode("WebShop", (string)ProgramProperties.SingleGetFromRegestry("WebDatabase", "Connection"));
        Assert.Contains("Initial Catalog=WebShop", Cnn);
    }

    [Fact]
    public void JobsBuilderBuildsATemplatesObjectsAndOptions()
    {
        Server("SyncDb");
        var Seen = Ui.Run(() => new FrmJobsBuilder().ShowMe(),
            Ui.On("FrmJobsBuilder", F =>
            {
                Ui.Find<Button>(F, "BtSetDB").PerformClick();
                OptionControl Op = (OptionControl)Ui.Find<FlowLayoutPanel>(F, "Flw").Controls[0];
                Op.Checked = true;
                ((SpNumberBox)Op.MyCr).Value = 50;
                Ui.Find<Button>(F, "BtStart").PerformClick();
            }),
            ChooseDatabase("SyncDb"));
        Assert.Contains("MessageBoxForm: Mission Done Successfully", Seen);
        Assert.DoesNotContain(Seen, x => x.StartsWith("Exception"));
        Assert.Equal(2L, Convert.ToInt64(Central.Run("SyncDb", "Select Count(*) From sysobjects Where name In ('SyncLog','SyncSettings')")));
        Assert.Equal(50L, Convert.ToInt64(Central.Run("SyncDb", "Select Value From SyncSettings Where Name='BatchRows'")));
    }

    [Fact]
    public void ServiceLogsListLatestDayAndEntryFirst()
    {
        string D = Ui.Folder("Reports") + "Data Accessing\\";
        Directory.CreateDirectory(D);
        string E = (char)15 + "09:00:00\aSelect 1\aEarly" + (char)15 + "17:30:00\aSelect 2\aLate";
        File.WriteAllText(D + "2026-12-12.txt", E);
        File.WriteAllText(D + "2026-12-13.txt", E);
        using (FrmViewEvents F = new FrmViewEvents())
        {
            F.ShowMe();
            Application.DoEvents();
            Assert.EndsWith("2026-12-13", Ui.Find<ListView>(F, "Ims").Items[0].Text);
            Assert.Equal("Late", Ui.Find<ListView>(F, "Lv").Items[0].SubItems[2].Text);
        }
    }

    [Fact]
    public void SignUpSendsTheRequestToTheCentralServer()
    {
        Central.Run("Talreria_Data", "Delete From Requests");
        TowStringsAndBoolean Rt = new TowStringsAndBoolean();
        var Seen = Ui.Run(() => Rt = new FrmSignUp().ShowMe(),
            Ui.On("FrmSignUp", F =>
            {
                Ui.Find<TextBox>(F, "TxUser").Text = "o'neil";
                Ui.Find<TextBox>(F, "TxPass").Text = Ui.Find<TextBox>(F, "TxRePass").Text = "pw1";
                Ui.Find<TextBox>(F, "TxMail").Text = "oneil@mail.test";
                ((FrmOKCancel)F).BtOK.PerformClick();
            }),
            Ui.On("MessageBoxForm", Ui.Yes));
        Assert.True(Rt.Boolean, string.Join("\n", Seen));
        Assert.Equal("'o''neil','pw1','oneil@mail.test','',''", Central.Run("Talreria_Data", "Select RequestValues From Requests Where RequestKey='o''neil' And RequestType=0"));
    }

    [Fact]
    public void SignUpRefusesATakenName()
    {
        Central.Run("Talreria_Data", "Insert Into Users(UserGuide,UserName,UserPass) Values(@p0,'taken','x')", Guid.NewGuid().ToString());
        var Seen = Ui.Run(() => new FrmSignUp().ShowMe(), Ui.On("FrmSignUp", F =>
        {
            Ui.Find<TextBox>(F, "TxUser").Text = "taken";
            ((FrmOKCancel)F).BtOK.PerformClick();
            Assert.True(F.Visible);
            F.Close();
        }));
        Assert.Single(Seen);
    }

    [Fact]
    public void LogInKeepsTheUserAndCodedPassword()
    {
        string Guide = Guid.NewGuid().ToString();
        Central.Run("Talreria_Data", "Insert Into Users(UserGuide,UserName,UserPass) Values(@p0,'clerk','secret')", Guide);
        bool Ok = false;
        var Seen = Ui.Run(() => Ok = ServiceTools.LogIn("clerk", "secret"));
        Assert.True(Ok);
        Assert.Equal(Guide, ServiceTools.CurrentUser);
        Assert.Equal("secret", ServiceTools.RePassCode(Guide, (string)ProgramProperties.SingleGetFromRegestry("SignIn", "Pass")));
        Seen = Ui.Run(() => Ok = ServiceTools.LogIn("clerk", "wrong"));
        Assert.False(Ok);
        Assert.Equal("MessageBoxForm: Login Failed", Seen.Single());
    }

    [Fact]
    public void ChangePasswordOnTheCentralServer()
    {
        Central.Run("Talreria_Data", "Insert Into Users(UserGuide,UserName,UserPass) Values(@p0,'keeper','old-pw')", Guid.NewGuid().ToString());
        var Seen = Ui.Run(() => new FrmChangePass().ShowMe(), Ui.On("FrmChangePass", F =>
        {
            Ui.Find<TextBox>(F, "TxPass").Text = "old-pw";
            Ui.Find<TextBox>(F, "TNewPass").Text = Ui.Find<TextBox>(F, "TNewPass2").Text = "new-pw";
            ((FrmOKCancel)F).BtOK.PerformClick();
        }));
        Assert.Contains("MessageBoxForm: Other Users Needs To Set The New Password", Seen);
        Assert.Equal("new-pw", Central.Run("Talreria_Data", "Select UserPass From Users Where UserName='keeper'"));
    }

    [Fact]
    public void ActivationProxyOptionsAreSavedForTheActivation()
    {
        try
        {
            ProxyOptions();
        }
        finally
        {
            using (RegistryKey K = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\SpActivation\ProxyServer"))
            {
                K.DeleteValue("Address", false);
                K.DeleteValue("Port", false);
            }
        }
    }

    static void ProxyOptions()
    {
        using (FrmOptions F = new FrmOptions())
        {
            F.ShowMe();
            Application.DoEvents();
            Ui.Find<TextBox>(F, "spDataTextBox1").Text = "127.0.0.1";
            ((SpDataNumberBox)Ui.Find<TextBox>(F, "spDataNumberBox1")).Value = 8080;
            F.BtOK.PerformClick();
        }
        using (RegistryKey K = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\SpActivation\ProxyServer"))
            Assert.Equal(new object[] { "127.0.0.1", 8080 }, new[] { K.GetValue("Address"), K.GetValue("Port") });
    }

    [Fact]
    public void ConsoleRunsSqlAndLocalCommands()
    {
        Server("master");
        string Dir = Path.Combine(Path.GetTempPath(), "tc-console");
        Directory.CreateDirectory(Dir);
        File.WriteAllText(Path.Combine(Dir, "a.txt"), "x");
        using (ResultBox R = new ResultBox())
        {
            R.LocalSource = Central.Server;
            DataGridView Gv = R.Panel2.Controls[0].Controls[0].Controls.OfType<DataGridView>().Single();
            Func<string, string> Run = Cmd =>
            {
                R.Panel1.Controls.OfType<ScriptingText>().Single().Text = Cmd;
                R.Panel1.Controls.OfType<ToolStrip>().Single().Items[0].PerformClick();
                return Gv.Rows.Count > 0 ? Convert.ToString(Gv[Gv.Columns.Count - 1, 0].Value) : "";
            };
            Assert.Equal("3", Run("Select 1 + 2 As Total"));
            Assert.Equal("a", Run("rp_LocalFiles " + Dir));
        }
    }

    [Fact]
    public void DevicesAreSavedForTheConsolesDeviceCommands()
    {
        Ui.Folder("Devices");
        Ui.Run(() => new FrmConnectToDevice().ShowMe(""), Ui.On("FrmConnectToDevice", F =>
        {
            TextBox[] Tx = F.Controls.OfType<TextBox>().ToArray();
            Tx[0].Text = "Clock";
            Tx[1].Text = "127.0.0.1";
            ((SpNumberBox)Tx[2]).Value = 4370;
            ((FrmOKCancel)F).BtOK.PerformClick();
        }));
        DeviceInfo Dv = DevicesStatics.GetSavedDevices("clock.xml").Single();
        Assert.Equal(new object[] { DeviceManager.Classes.DeviceType.ZKTFingerPrint, "127.0.0.1", 4370 }, new object[] { Dv.DeviceType, Dv.Details1, Dv.Port });
    }
}
