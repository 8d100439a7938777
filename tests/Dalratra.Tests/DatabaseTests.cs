using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.Tools;
using Microsoft.Win32;
using TenTec.Windows.iGridLib;
using Xunit;

// Windows Forms under Mono is not safe to use from several threads at once: the test classes run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The program's connection settings are one machine's: this test runs by itself.
[CollectionDefinition("Dalratra settings", DisableParallelization = true)]
public class DalratraSettings { }

// A database made by 010_Dalratra/sql/Database.sql, with one user, on a SQL Server stand-in of the test's own, opened
// as a user does in the program's own start (ProgramEntry.Main): the database list's "allDatabases" shows it and no
// database that is not the program's own, the sign-in refuses a wrong password and takes the right one, and the
// database's opening takes that user. Other windows (messages, error reports) are closed as they come.
[Collection("Dalratra settings")]
public class DatabaseTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly Dictionary<string, object> OldConnection = new Dictionary<string, object>();

    public DatabaseTests()
    {
        var Free = new TcpListener(IPAddress.Loopback, 0);
        Free.Start();
        int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();
        Directory.CreateDirectory(Data);
        string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");
        Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        using (SqlConnection Cn = new SqlConnection("Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa"))
        {
            for (int i = 0; ; i++)
                try { Cn.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
            foreach (string Batch in Regex.Split(File.ReadAllText(Root + "010_Dalratra/sql/Database.sql"), @"^GO\s*$", RegexOptions.Multiline))
                if (Batch.Trim().Length > 0) new SqlCommand(Batch, Cn).ExecuteNonQuery();
            SqlCommand Cm = new SqlCommand("Insert Into Users (UserName, Password, UserGuide) Values (@p0, @p1, NEWID())", Cn);
            Cm.Parameters.AddWithValue("@p0", "admin");
            Cm.Parameters.AddWithValue("@p1", "secret");
            Cm.ExecuteNonQuery();
        }
        // The connection settings that the program's edition reads (README, 010 Dalratra), kept to be put back.
        Statics.ProgramType = TypeProgram.Mini_Xtra;
        RegistryKey K = Registry.CurrentUser.CreateSubKey(ProgramProperties.RegConnectioLoc);
        foreach (string N in K.GetValueNames()) OldConnection[N] = K.GetValue(N);
        K.SetValue("ServerName", "127.0.0.1," + Port);
        K.SetValue("WinAth", "False");
        K.SetValue("UserName", "sa");
        K.Close();
        // The language pack that the program's start loads from its own folder (the test host's folder is another).
        typeof(ProgramLanguage).GetMethod("AddLanguage", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language/English.xml")) });
    }

    public void Dispose()
    {
        Registry.CurrentUser.DeleteSubKeyTree(ProgramProperties.RegConnectioLoc, false);
        RegistryKey K = Registry.CurrentUser.CreateSubKey(ProgramProperties.RegConnectioLoc);
        foreach (var V in OldConnection) K.SetValue(V.Key, V.Value);
        K.Close();
        try { Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    static readonly Type Entry = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry");

    [Fact]
    public void ListShowsTheDatabaseAndSignInTakesTheRightPasswordOnly()
    {
        List<string> Listed = new List<string>();
        Queue<string> Passwords = new Queue<string>(new[] { "wrong", "secret" });
        HashSet<Form> Seen = new HashSet<Form>();
        string User = null;
        bool Closed = false;
        Timer T = new Timer { Interval = 100 };
        T.Tick += delegate
        {
            // Once the list has opened the database, it is closed and so is the main window: the program ends. Under Mono,
            // the quit message that the main window's closing posts may miss this thread's message loop when the test host
            // has run windows on other threads before, so the loop is ended here too.
            if (User != null && !Closed && !Application.OpenForms.Cast<Form>().Any(x => x.Modal && x.Visible))
            {
                Closed = true;
                Form Main = (Form)Entry.GetField("MainForm").GetValue(null);
                Main.BeginInvoke((Action)(() => { DatabaseOperations.CloseCurrentDatabase(); Main.Close(); Application.ExitThread(); }));
            }
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!F.Modal || !F.Visible) continue;
                if (F is FrmLogIn L)
                {
                    if (L.TxPassword.Text != "") continue;
                    L.TxUserName.Text = "admin";
                    L.TxPassword.Text = Passwords.Count > 0 ? Passwords.Dequeue() : "-";
                    L.DialogResult = L.TxPassword.Text == "-" ? DialogResult.Cancel : DialogResult.OK;
                }
                else if (Seen.Add(F)) F.BeginInvoke((Action)(() =>
                {
                    if (F is FrmShowDatabases)
                        try
                        {
                            ((Elegant.Ui.Button)F.Controls.Find("BtAllDatabases", true)[0]).PerformClick();
                            iGrid Grid = (iGrid)F.Controls.Find("ToolGrid", true)[0];
                            foreach (iGRow R in Grid.Rows) Listed.Add((string)R.Key);
                            if (Grid.Rows.Count > 0) Grid.CurRow = Grid.Rows[0];
                            ((Elegant.Ui.Button)F.Controls.Find("BtAccept", true)[0]).PerformClick();
                        }
                        finally { User = Statics.CurrentUser ?? ""; F.Close(); }
                    else F.Close();
                }));
            }
        };
        // A window whose load stops on a hidden statement (the forms' saved styles) throws in its event; the program goes on.
        System.Threading.ThreadExceptionEventHandler Go = (o, e) => { };
        Application.ThreadException += Go;
        T.Start();
        try
        {
            Entry.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
        }
        finally { T.Dispose(); Application.ThreadException -= Go; }
        Assert.Equal(new[] { "Shop" }, Listed);
        Assert.Empty(Passwords);
        Assert.Equal("admin", User);
    }
}
