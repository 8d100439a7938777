using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using Xunit;

// The services share the registry, the report folders and PublicTools' statics, as one machine does: one at a time.
[CollectionDefinition("Services", DisableParallelization = true)]
public class ServicesCollection { }

// Databases on the SQL Server stand-in (README, "SQL Server stand-in") and the services' registry key.
static class StandIn
{
    public static readonly string Server = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330");

    public static string Connection(string Db)
    {
        return "Data Source=" + Server + ";Initial Catalog=" + Db + ";User ID=sa;Password=sa";
    }

    public static void Run(string Db, string Sql, params object[] Prms) { Command(Db, Sql, Prms, C => C.ExecuteNonQuery()); }

    public static object Scalar(string Db, string Sql, params object[] Prms) { return Command(Db, Sql, Prms, C => C.ExecuteScalar()); }

    static object Command(string Db, string Sql, object[] Prms, Func<SqlCommand, object> Do)
    {
        using (SqlConnection Cn = new SqlConnection(Connection(Db)))
        using (SqlCommand Cm = new SqlCommand(Sql, Cn))
        {
            for (int i = 0; i < Prms.Length; i++) Cm.Parameters.AddWithValue("@p" + i, Prms[i]);
            Cn.Open();
            return Do(Cm);
        }
    }

    public static void SetRegistry(string Key, string Name, object Value)
    {
        using (RegistryKey Rk = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\DataShare\" + Key)) Rk.SetValue(Name, Value);
    }

    public static object GetRegistry(string Key, string Name)
    {
        using (RegistryKey Rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\DataShare\" + Key)) return Rk == null ? null : Rk.GetValue(Name);
    }

    // The value as another process (TransactionsController) reads it: what this one has written to Mono's registry store.
    public static string GetRegistryElsewhere(string Key, string Name)
    {
        using (Process P = Process.Start(new ProcessStartInfo("csharp") { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true }))
        {
            P.StandardInput.WriteLine("print(Microsoft.Win32.Registry.GetValue(@\"HKEY_LOCAL_MACHINE\\SOFTWARE\\DataShare\\" + Key + "\", \"" + Name + "\", null));");
            P.StandardInput.Close();
            return P.StandardOutput.ReadToEnd().Trim();
        }
    }

    public static string Here(string Name) { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Name); }

    // Waits up to ten seconds for a condition that a timer or a watcher brings about.
    public static bool Within(Func<bool> Done)
    {
        for (int i = 0; i < 100 && !Done(); i++) System.Threading.Thread.Sleep(100);
        return Done();
    }
}
