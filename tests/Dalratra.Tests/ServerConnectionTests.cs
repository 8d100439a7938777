using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dalratra.Classes;
using Microsoft.Win32;
using Xunit;

// The server login that the connection window keeps (README, 010 Dalratra: server, SQL authentication, user and the
// scrambled password), read by the program's own connection to a database on a SQL Server stand-in of the test's own.
// The settings are put back afterwards.
[Collection("Dalratra settings")]
public class ServerConnectionTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly Dictionary<string, object> OldConnection = new Dictionary<string, object>();
    readonly TypeProgram OldType = Statics.ProgramType;
    readonly int Port;

    public ServerConnectionTests()
    {
        var Free = new TcpListener(IPAddress.Loopback, 0);
        Free.Start();
        Port = ((IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();
        Directory.CreateDirectory(Data);
        string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");
        Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        using (SqlConnection Cn = new SqlConnection("Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa"))
            for (int i = 0; ; i++)
                try { Cn.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
        Statics.ProgramType = TypeProgram.Mini_Xtra;
        RegistryKey K = Registry.CurrentUser.CreateSubKey(ProgramProperties.RegConnectioLoc);
        foreach (string N in K.GetValueNames()) OldConnection[N] = K.GetValue(N);
        K.Close();
    }

    public void Dispose()
    {
        Registry.CurrentUser.DeleteSubKeyTree(ProgramProperties.RegConnectioLoc, false);
        RegistryKey K = Registry.CurrentUser.CreateSubKey(ProgramProperties.RegConnectioLoc);
        foreach (var V in OldConnection) K.SetValue(V.Key, V.Value);
        K.Close();
        Statics.ProgramType = OldType;
        try { Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    [Fact]
    public void AServerPasswordWithAnApostropheOpensTheDatabase()
    {
        RegistryKey K = Registry.CurrentUser.CreateSubKey(ProgramProperties.RegConnectioLoc);
        K.SetValue("ServerName", "127.0.0.1," + Port);
        K.SetValue("WinAth", "False");
        K.SetValue("UserName", "sa");
        K.SetValue("PassWord", Functions.GetPass("O'Neil1", "WinAth"));
        K.Close();
        Assert.Equal("O'Neil1", new SqlConnectionStringBuilder(Functions.GetConnectionString("Shop")).Password);
        using (SqlDataReader R = Functions.GetReader("Select 1 As One", "Shop"))
        {
            Assert.True(R.Read());
            Assert.Equal(1, Convert.ToInt32(R[0]));
        }
    }
}
