using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dalratra.Classes;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Controls.XtraControls.XtrGrid;
using Xunit;

// 010's card designer: a grid box's columns and widths, read from its stored properties on a SQL Server stand-in of
// the test's own (the program's connection, Statics.DataConnection).
[Collection("Dalratra settings")]
public class CardGridBoxColumnsTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;

    public CardGridBoxColumnsTests()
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
    }

    public void Dispose()
    {
        Statics.DataConnection.Close();
        Statics.DataConnection.ConnectionString = OldConnection;
        try { Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    [Fact]
    public void AGridBoxTakesTheStoredWidthOfItsColumn()
    {
        foreach (string S in new[] {
            "CREATE TABLE Characters (OwnerType int, OwnerId int, PropertyId int, PropertyName nvarchar(80), PropertyValue nvarchar(80), PropertyOrder int)",
            "INSERT INTO Characters VALUES (4, 7, 1, 'Amount', '150', 1)" })
            new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
        using (var Canvas = new nUnderControl())
        using (var Grid = new xGrid())
        using (var Box = new GridBox(Canvas))
        {
            Grid.Cols.Add("Amount", "Amount");
            Box.MyXtrGrid = Grid;
            Box.LoadCols(7);
            Assert.Single(Box.MyCols);
            Assert.Equal(150, Box.MyCols[0].ClWidth);
        }
    }
}
