using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dalratra.Classes;
using Xunit;

// 010's writing of imported tables into the database (DatabaseVoids.InsertIntoDataBase, which the import screen, the
// report's Excel load and the bill items' import call), on a database of the program's connection
// (Statics.DataConnection) on a SQL Server stand-in of the test's own.
[Collection("Dalratra settings")]
public class ImportIntoDatabaseTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;

    public ImportIntoDatabaseTests()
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
        ProgramProperties.ProgramLoaded = true;
    }

    public void Dispose()
    {
        Statics.DataConnection.Close();
        Statics.DataConnection.ConnectionString = OldConnection;
        ProgramProperties.ProgramLoaded = OldLoaded;
        try { Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    [Fact]
    public void AnImportWithAnEmptyChecksTableGoesThrough()
    {
        new SqlCommand("CREATE TABLE Bills (Code nvarchar(20), BillTypeCode nvarchar(20), ValueDate float, Confirmed int)", Statics.DataConnection).ExecuteNonQuery();
        // The checks' table (number 2), which InsertIntoDataBase walks by its CheckBank column.
        var Imported = new DataSet();
        DataTable Checks = Imported.Tables.Add("Ttbl002");
        Checks.Columns.Add("CheckBank");
        Checks.Columns.Add("CGuid");
        Assert.Null(Record.Exception(() => DatabaseVoids.InsertIntoDataBase(Imported)));
    }
}
