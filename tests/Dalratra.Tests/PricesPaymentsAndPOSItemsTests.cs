using System;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Dalratra.Classes;
using Xunit;

// 010's item prices, a bill's payments and a POS invoice's item list (DatabaseValues), read from a database of the
// program's connection (Statics.DataConnection) on a SQL Server stand-in of the test's own.
[Collection("Dalratra settings")]
public class PricesPaymentsAndPOSItemsTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;

    public PricesPaymentsAndPOSItemsTests()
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

    [Fact]
    public void PricesComeFromTheAgentsLastLineAndFromTheLinesInTheDateRange()
    {
        Run("CREATE TABLE Bill (RctpSID int, WrtER int)",
            "CREATE TABLE BillLines (ID int, Bl int, Itm nvarchar(20), Pr nvarchar(20), Rj nvarchar(10), DrCr float, CrCr float, DrQty float, CrQty float, DrQtyWB float, CrQtyWB float, DrInf float, ItmLPT float, Unt int, DscP float, DscV float, Spd nvarchar(20), SpdCr nvarchar(20), PRJ nvarchar(20), BRN nvarchar(20))",
            "INSERT INTO Bill VALUES (1, 1)",
            "INSERT INTO BillLines VALUES (1, 1, 'PEN', 'AGENT1', 'Ps', 40, 0, 4, 0, 0, 0, 100, 0, 1, 5, 2, '', '', '', '')",
            "INSERT INTO BillLines VALUES (2, 1, 'PEN', 'AGENT1', 'Ps', 30, 0, 2, 0, 0, 0, 200, 0, 1, 3, 1, '', '', '', '')");
        // The agent's last written line: its value, discount ratio and discount value.
        IntAndDoubleCollection Last = DatabaseValues.GetLastCustomerPrice("PEN", "AGENT1", 1, "", 1);
        Assert.Equal(new[] { 30.0, 3.0, 1.0 }, new[] { Last[0], Last[1], Last[2] });
        // Cost average of the lines from day 150 on: the line of day 200 alone, 2 in for 30 (2 * 30 / 2).
        Assert.Equal(30.0, DatabaseValues.lItemPrice("PEN", PriceType.CostAverage, 1, 150, 300, "", "", ""));
    }

    [Fact]
    public void ABillsPaymentsLoadWithTheCashedRowAfterThem()
    {
        Run("CREATE TABLE BillPayments (BillID nvarchar(20), ValueType int, CurID nvarchar(10), NationalRef nvarchar(20), Value float, MatValue float, ShortBarcode nvarchar(20))",
            "INSERT INTO BillPayments VALUES ('B1', 1, 'USD', 'R1', 25, 20, NULL)");
        var Payments = DatabaseValues.GetBillPayments("B1");
        Assert.Equal(2, Payments.Count);
        Assert.True(Payments.Read());
        Assert.Equal(1, Payments.GetInt("ValueType"));
        Assert.True(Payments.Read());
        Assert.Equal(new object[] { -1, "USD", 25.0, 20.0 }, new object[] { Payments.GetInt("ValueType"), Payments.GetString("CurID"), Payments.GetDouble("~Value~"), Payments.GetDouble("~MatValue~") });
    }

    [Fact]
    public void SavingABillsPaymentsWritesThemBackWithTheCashedVoucher()
    {
        Run("CREATE TABLE BillPayments (BillID nvarchar(20), ValueType int, CurID nvarchar(10), NationalRef nvarchar(20), Value float, MatValue float, ShortBarcode nvarchar(20))",
            "CREATE TABLE PaymentVouchers (RecordType int, BillID nvarchar(20), RecordDate float, CurID nvarchar(10), Rate float, Value float, MatValue float, Comments nvarchar(50), GuideReference nvarchar(50), RecordNo nvarchar(20), RecordCmp int)",
            "CREATE TABLE Currencies (ID nvarchar(10), Rate float)",
            "INSERT INTO Currencies VALUES ('USD', 1.5)",
            "INSERT INTO BillPayments VALUES ('B1', 1, 'USD', 'R1', 25, 20, NULL)");
        // The payments button's save: the bill's payments as they were loaded, the cashed row after them.
        DatabaseValues.SaveBillPayments(DatabaseValues.GetBillPayments("B1"), "B1");
        DataTable Payments = Functions.GetTable("SELECT ValueType, CurID, NationalRef, Value, MatValue, ShortBarcode FROM BillPayments WHERE BillID = 'B1'", DataAccessingType.Other);
        Assert.Equal("1|USD|R1|25|20|", string.Join("|", Payments.Rows.Cast<DataRow>().Single().ItemArray.Select(V => Convert.ToString(V, System.Globalization.CultureInfo.InvariantCulture))));
        DataTable Vouchers = Functions.GetTable("SELECT RecordType, CurID, Rate, Value, MatValue, Comments, RecordNo FROM PaymentVouchers WHERE BillID = 'B1'", DataAccessingType.Other);
        Assert.Equal("54|USD|1.5|25|20|R1|B1", string.Join("|", Vouchers.Rows.Cast<DataRow>().Single().ItemArray.Select(V => Convert.ToString(V, System.Globalization.CultureInfo.InvariantCulture))));
    }

    [Fact]
    public void APOSInvoicesItemListShowsItsOwnItemsOnly()
    {
        Run("CREATE TABLE POSInvoices (ID nvarchar(20), StoreItemsTransfer int)",
            "CREATE TABLE POSInvoiceItems (ID int, PID nvarchar(20), Item nvarchar(20), Unit int, Count float, Balance float)",
            "CREATE TABLE Items (POSItem int, Center int)",
            "INSERT INTO POSInvoices VALUES ('P1', 7)",
            "INSERT INTO POSInvoiceItems VALUES (1, 'P1', 'PEN', 1, 2, 2)",
            "INSERT INTO POSInvoiceItems VALUES (2, 'P1', 'INK', 1, 1, 1)",
            "INSERT INTO POSInvoiceItems VALUES (3, 'P2', 'PAD', 1, 1, 1)",
            "INSERT INTO Items VALUES (2, 7)");
        DataTable Items = Functions.GetTable(DatabaseValues.POSItemsSource("P1"), DataAccessingType.Other);
        Assert.Equal(new[] { "PEN" }, Items.Rows.Cast<DataRow>().Select(R => (string)R["Item"]).ToArray());
    }
}
