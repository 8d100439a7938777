using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Warehouses.POS3Components;
using Dalratra.Forms.DataEntry.Warehouses.TouchPOS;
using Xunit;

// 010's POS parts: the button list of the POS screen, and the touch POS's next line number read from a database of the
// program's connection (Statics.DataConnection) on a SQL Server stand-in of the test's own.
[Collection("Dalratra settings")]
public class POSItemsAndStockTransferTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;

    public POSItemsAndStockTransferTests()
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

    static void Run(params string[] Statements)
    {
        foreach (string S in Statements) new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
    }

    static void Set(object On, string Field, object Value)
    {
        On.GetType().GetField(Field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(On, Value);
    }

    static object Call(object On, string Method, params object[] Args)
    {
        try
        {
            return On.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(On, Args);
        }
        catch (TargetInvocationException ex)
        {
            throw ex.InnerException;
        }
    }

    [Fact]
    public void EveryAddedButtonLiesInsideTheList()
    {
        using (var List = new ListBottons())
        {
            for (int i = 0; i < 3; i++) List.AddButton("Pay" + i, "Pay " + i);
            Assert.True(List.MyList.Height >= List.Items[2].Bottom, "the list ends at " + List.MyList.Height + ", its last button at " + List.Items[2].Bottom);
        }
    }

    [Fact]
    public void TheNextLineNumberFollowsTheShopsLastMovement()
    {
        Run("CREATE TABLE StoreMov (No_ int, StoreRef nvarchar(20), MyCode nvarchar(20), BondRefNo nvarchar(20), DocType nvarchar(50))",
            "INSERT INTO StoreMov VALUES (1, 'S', 'A', 'SHOP1', 'Sales')",
            "INSERT INTO StoreMov VALUES (2, 'S', 'B', 'SHOP1', 'Sales')",
            "INSERT INTO StoreMov VALUES (3, 'S', 'C', 'SHOP1', 'Sales')",
            "INSERT INTO StoreMov VALUES (4, 'S', 'D', 'SHOP2', 'Sales')");
        // Only the members RefreshTotal reads are set; no window is created.
        var Pos = (FrmTouchPOS)FormatterServices.GetUninitializedObject(typeof(FrmTouchPOS));
        GC.SuppressFinalize(Pos);
        Pos.ShopNo = "SHOP1";
        TBReader Type = Functions.GetTBReader("Select 'Sales' As Name");
        Assert.True(Type.Read());
        Set(Pos, "Reader", Type);
        using (var Total = new XtrDataNumber())
        {
            Set(Pos, "TotalNumber", Total);
            Call(Pos, "RefreshTotal");
            // Three movements of the shop for the bill's type: the next line is the fourth.
            Assert.Equal(4.0, Total.Value);
        }
    }
}
