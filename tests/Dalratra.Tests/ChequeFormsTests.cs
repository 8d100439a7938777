using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.DataEntry.Cheques;
using Xunit;

// 010's cheque forms (FrmCheque and the forms built on it), on a database of the program's connection
// (Statics.DataConnection) on a SQL Server stand-in of the test's own.
[Collection("Dalratra settings")]
public class ChequeFormsTests : IDisposable
{
    Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;
    readonly string OldRateFormat = DatabaseProperties._rteFormat;
    readonly List<SpLanguage> OldLanguages = new List<SpLanguage>(ProgramLanguage.Items);

    // The forms word their captions in the program's language.
    public ChequeFormsTests()
    {
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
    }

    void StartDatabase(params string[] Statements)
    {
        var Free = new TcpListener(IPAddress.Loopback, 0);
        Free.Start();
        int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();
        Directory.CreateDirectory(Data);
        string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");
        Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        Statics.DataConnection.Close();
        Statics.DataConnection.ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa";
        for (int i = 0; ; i++)
            try { Statics.DataConnection.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
        foreach (string S in Statements) new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
    }

    public void Dispose()
    {
        ProgramLanguage.Items.Clear();
        ProgramLanguage.Items.AddRange(OldLanguages);
        if (Server == null) return;
        Statics.DataConnection.Close();
        Statics.DataConnection.ConnectionString = OldConnection;
        ProgramProperties.ProgramLoaded = OldLoaded;
        DatabaseProperties._rteFormat = OldRateFormat;
        try { Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    // A cheque of 200 at rate 3.7 in BONDS, picked by number in a FrmCheque whose picker is set up as
    // FrmDepositOfFeeCollection sets up its own (no check field, no message of its own).
    void WithPickedCheque(Action<FrmCheque> Check)
    {
        // The form takes its windows' kind from the main window.
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object OldMain = Main.GetValue(null);
        var Made = OldMain == null ? new FrmMain() : null;
        if (Made != null) Main.SetValue(null, Made);
        // A message the form shows (a refused number) is closed as it comes.
        var Closer = new Timer { Interval = 100 };
        Closer.Tick += delegate { foreach (Form F in Application.OpenForms.Cast<Form>().ToList()) if (F.Modal && F.Visible) F.Close(); };
        Closer.Start();
        try
        {
            StartDatabase("CREATE TABLE BONDS (BondNumber nvarchar(50), ACCOUNTS nvarchar(50), CURRENCIES nvarchar(50), CD_NUM float, BondValue float, Rate float, USERNAME nvarchar(50), ADD_Date datetime, UPDATE_Date datetime, A_BENKNAME nvarchar(50))",
                "INSERT INTO BONDS VALUES ('C17', 'A1', 'USD', 17, 200, 3.7, 'Ann', '2024-01-02 00:00:00.000', '2024-01-03 00:00:00.000', 'First Bank')");
            using (var Form = new FrmCheque())
            {
                var Picker = new EnterBySearch();
                typeof(FrmCheque).GetMethod("SetupSearch", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, new object[] { Picker });
                // The program reads its statements once it has loaded; the rate box's format is a setting read by a
                // hidden statement.
                ProgramProperties.ProgramLoaded = true;
                DatabaseProperties._rteFormat = "0.00";
                Picker.Value = "C17";
                Check(Form);
            }
        }
        finally
        {
            Closer.Dispose();
            Main.SetValue(null, OldMain);
            if (Made != null) Made.Dispose();
        }
    }

    [Fact]
    public void APickedChequeNumberLoadsItsBond()
    {
        WithPickedCheque(Form => Assert.Equal("First Bank", Form.TxBnkName.Text));
    }

    [Fact]
    public void APickedChequeKeepsItsAmounts()
    {
        WithPickedCheque(Form =>
        {
            Assert.Equal(200.0, Form.NmbValue.Number);
            Assert.Equal(740.0, ((EnterNumberData)typeof(FrmCheque).GetField("BaseAmount", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form)).Number);
        });
    }
}
