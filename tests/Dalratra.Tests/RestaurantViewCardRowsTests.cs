using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrToolStrip;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.Report.DesignCard;
using Dalratra.Forms.DataEntry.Restaurant;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.ViewData.Restaurant;
using Xunit;

// 010's restaurant view: its card's design, its reserved tables and its rows, the tables view's bills and the POS's
// payments, read from a database of the program's connection (Statics.DataConnection) on a SQL Server stand-in of the
// test's own.
[Collection("Dalratra settings")]
public class RestaurantViewCardRowsTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;

    public RestaurantViewCardRowsTests()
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

    static object Call(object On, string Method, params object[] Args)
    {
        try { return On.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(On, Args); }
        catch (TargetInvocationException ex) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw(); throw; }
    }

    // The view's card is the design "Figure#" + CardGuide: its design row, its reserved tables and the button that
    // clears a selected table's text find the card's rows.
    [Fact]
    public void TheRestaurantViewFindsTheRowsOfItsCard()
    {
        Run("CREATE TABLE Design (DGuide nvarchar(80), CardGuide nvarchar(80))",
            "INSERT INTO Design VALUES ('Figure#T1', 'C9')",
            "CREATE TABLE POSItems (Text nvarchar(80), InCommand int, CardGuide nvarchar(80), Guide nvarchar(80), DesignType nvarchar(80), GuideNo int)",
            "INSERT INTO POSItems VALUES ('Table 4', 1, 'Figure#T1', 'G4', 'Figure#T1', 7)");
        using (var View = new RestaurantView())
        {
            View.CardGuide = "T1";
            Assert.Equal("C9", View.MyGuide);
            Assert.True((bool)Call(View, "IsReserved", new LabelControl { MainText = "Table 4" }));
            Assert.False((bool)Call(View, "IsReserved", new LabelControl { MainText = "Table 5" }));
            var G1 = (nUnderControl)typeof(RestaurantView).GetField("G1", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(View);
            G1.SelectedControls.Clear();
            G1.SelectedControls.Add(new LabelControl { MainText = "G4" });
            Call(View, "ctxBtn2_click", View, EventArgs.Empty);
            Assert.Equal("", Functions.GetString("select Text from POSItems where GuideNo = 7", DataAccessingType.FromServer));
        }
    }

    const string Bills = "CREATE TABLE RestaurantBill (Guide nvarchar(80), GuideID int, Grandtotal float, [Table] nvarchar(80), "
        + "GuideTable nvarchar(80), TableNumber nvarchar(80), IsDelivered bit, Active bit, Date datetime, toGo bit)";

    // Only the members the step reads are set; no window is created.
    static T Made<T>(object[] Fields)
    {
        var Obj = (T)FormatterServices.GetUninitializedObject(typeof(T));
        GC.SuppressFinalize(Obj);
        for (int i = 0; i < Fields.Length; i += 2)
            typeof(T).GetField((string)Fields[i], BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(Obj, Fields[i + 1]);
        return Obj;
    }

    static TableSelector Table4()
    {
        var Table = new TableSelector();
        Table.SetText("Table 4");
        return Table;
    }

    // A table with one open bill shows the bill's total under its name.
    [Fact]
    public void ATableWithAnOpenBillShowsItsTotal()
    {
        Run(Bills, "INSERT INTO RestaurantBill VALUES ('B1', 1, 25, 'B1', 'F1', 'Table 4', 0, 1, NULL, 0)");
        var View = Made<FrmTablesView>(new object[] { "CurrentGuide", "F1" });
        var Table = Table4();
        string OldFormat = DatabaseProperties._ammFormat;
        DatabaseProperties._ammFormat = "0.00";
        try { Call(View, "UpdateTable", Table); }
        finally { DatabaseProperties._ammFormat = OldFormat; }
        Assert.Equal(TableState.WithBill, Table.CurrentState);
        Assert.Equal("Table 4\n25.00", Table.Text);
    }

    // Deliver marks the table's undelivered bills delivered.
    [Fact]
    public void DeliverMarksTheTablesBillsDelivered()
    {
        Run(Bills, "INSERT INTO RestaurantBill VALUES ('B1', 1, 25, 'B1', 'F1', 'Table 4', 0, 0, NULL, 0)");
        var View = Made<FrmTablesView>(new object[] { "CurrentGuide", "F1", "splitBt_Bill", new SpToolStripSplitButton(),
            "splitBt_Tables", new SpToolStripSplitButton(), "btnChklogs", new XtrToolStripButton(), "btnChkChar", new XtrToolStripButton(),
            "btnChkEs", new XtrToolStripButton(), "btnHT", new XtrToolStripButton() });
        Call(View, "BillStateMove", Table4());
        Assert.Equal(1.0, Functions.GetNumber("select count(*) from RestaurantBill where IsDelivered = 1", DataAccessingType.FromServer));
    }

    // A bill paid in cash alone keeps its cash payment.
    [Fact]
    public void ABillPaidInCashKeepsItsPayment()
    {
        Run("CREATE TABLE BillPayments (BillID nvarchar(80), ValueType int, CurID nvarchar(80), NationalRef nvarchar(80), Value float, MatValue float, ShortBarcode nvarchar(80))",
            "CREATE TABLE PaymentVouchers (RecordType int, BillID nvarchar(80), RecordDate int, CurID nvarchar(80), Rate float, Value float, MatValue float, Comments nvarchar(80), GuideReference nvarchar(80), RecordNo nvarchar(80), RecordCmp int)");
        // The payment table's columns, as GetSaveTable gives them.
        var Payments = Functions.GetTBReader("SELECT ValueType, CurID, NationalRef, Value AS [~Value~], MatValue AS [~MatValue~], ShortBarcode FROM BillPayments", DataAccessingType.FromServer);
        Payments.Columns.Add("11838", typeof(double));
        Payments.Columns.Add("511968", typeof(double));
        using (var Amount = new XtrDataNumber())
        using (var Cash = new XtrDataNumber())
        using (var Methods = new DataListDetailsView())
        {
            Amount.Value = Cash.Value = 30;
            var POS = Made<RestaurantPOS>(new object[] { "saveTableReader", Payments, "amountBox", Amount, "TipInput", Cash, "PaymentsView", Methods });
            Call(POS, "SaveBillRows", "B7");
        }
        Assert.Equal(1.0, Functions.GetNumber("select count(*) from PaymentVouchers where BillID = 'B7'", DataAccessingType.FromServer));
    }
}
