using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using TransactionsController.Classes;
using Xunit;

// The program's settings, folders and statics are one machine's: one test at a time.
[CollectionDefinition("Controller", DisableParallelization = true)]
public class ControllerCollection : ICollectionFixture<Central> { }

// A SQL Server stand-in of these tests' own (stubs/SqlServerStandIn, README "SQL Server stand-in") with the central
// server's schema (003's script, then 012's); the registry's Connection\Server points the program at it.
public class Central : IDisposable
{
    public static string Server;
    readonly Process P;
    readonly string Data = Path.Combine(Path.GetTempPath(), "tc-standin-" + Guid.NewGuid().ToString("N"));

    public Central()
    {
        int Port = new Random().Next(15000, 16000);
        Server = "127.0.0.1," + Port;
        Directory.CreateDirectory(Data);
        string Dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll"));
        P = Process.Start(new ProcessStartInfo("dotnet", "\"" + Dll + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        for (int i = 0; i < 100; i++)
        {
            try { using (new TcpClient("127.0.0.1", Port)) break; } catch { System.Threading.Thread.Sleep(200); }
        }
        foreach (string F in new[] { "sql/Central003.sql", "sql/Central012.sql" })
            foreach (string Batch in Regex.Split(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, F)), @"^GO\s*$", RegexOptions.Multiline))
                if (Batch.Trim().Length > 0) Run("Talreria_Data", Batch);
        OldServer = ProgramProperties.SingleGetFromRegestry("Connection", "Server");
        ProgramProperties.SingleSetFromRegestry("Connection", new StringAndObject("Server", Server));
    }

    readonly object OldServer;

    public void Dispose()
    {
        ProgramProperties.SingleSetFromRegestry("Connection", new StringAndObject("Server", OldServer ?? ""));
        try { P.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    public static string Connection(string Db) { return "Data Source=" + Server + ";Initial Catalog=" + Db + ";User ID=sa;Password=sa"; }

    public static object Run(string Db, string Sql, params object[] Prms)
    {
        using (SqlConnection Cn = new SqlConnection(Connection(Db)))
        using (SqlCommand Cm = new SqlCommand(Sql, Cn))
        {
            for (int i = 0; i < Prms.Length; i++) Cm.Parameters.AddWithValue("@p" + i, Prms[i]);
            Cn.Open();
            return Cm.ExecuteScalar();
        }
    }
}

// Drives the program's modal windows: while Act runs, a timer hands each new window to the first handler named
// after its type (message boxes are "MessageBoxForm"); one without a handler is closed. Returns the windows seen,
// as "Type: text" (a message box's text is its message).
static class Ui
{
    public static List<string> Run(Action Act, params Tuple<string, Action<Form>>[] Handlers)
    {
        List<string> Seen = new List<string>();
        HashSet<Form> Done = new HashSet<Form>(Application.OpenForms.Cast<Form>());
        Timer T = new Timer { Interval = 150 };
        T.Tick += delegate
        {
            foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
            {
                if (!F.Visible || !F.Modal || Done.Contains(F)) continue;
                Done.Add(F);
                FieldInfo Msg = F.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(F.GetType().Name + ": " + (Msg != null ? Msg.GetValue(F) : F.Text));
                Tuple<string, Action<Form>> H = Handlers.FirstOrDefault(x => x.Item1 == F.GetType().Name);
                Form Fm = F;
                F.BeginInvoke((Action)(() => { if (H != null) H.Item2(Fm); else Fm.Close(); }));
            }
        };
        // An exception in a window's event is kept, and the windows opened since are closed, so the test fails rather than waits.
        System.Threading.ThreadExceptionEventHandler Fault = (o, e) =>
        {
            Seen.Add("Exception: " + e.Exception);
            foreach (Form F in Application.OpenForms.Cast<Form>().Where(x => x.Modal).ToList()) F.Close();
        };
        Application.ThreadException += Fault;
        T.Start();
        try { Act(); } finally { T.Stop(); T.Dispose(); Application.ThreadException -= Fault; }
        return Seen;
    }

    public static Tuple<string, Action<Form>> On(string Type, Action<Form> Do) { return Tuple.Create(Type, Do); }

    public static T Find<T>(Control F, string Name) where T : Control { return (T)F.Controls.Find(Name, true)[0]; }

    public static T Field<T>(object O, string Name)
    {
        return (T)O.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(O);
    }

    public static void Yes(Form MessageBox) { MessageBox.DialogResult = DialogResult.Yes; }

    public static string Folder(string Name)
    {
        string D = ProgramProperties.GetLocationFor(Name);
        if (Directory.Exists(D)) Directory.Delete(D, true);
        Directory.CreateDirectory(D);
        return D + "\\";
    }
}
