using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Dalratra.Classes;
using Xunit;

// 010's stored settings (DataPropertiesCollection over Xtra_SettingsAndStates), an account's balance
// (DatabaseValues.AccountBalance over VW_BILL_ACCOUNT) and a data form's category choices, on a database of the
// program's connection (Statics.DataConnection) on a SQL Server stand-in of the test's own.
[Collection("Dalratra settings")]
public class SettingsAndAccountBalanceTests : IDisposable
{
    readonly Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;

    public SettingsAndAccountBalanceTests()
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
    public void SavedSettingsAreReadBack()
    {
        Run("CREATE TABLE Xtra_SettingsAndStates (ID nvarchar(50), Tp nvarchar(50), Vlu nvarchar(200))");
        DataPropertiesCollection Saved = new DataPropertiesCollection();
        Saved.SetText("Greeting", "Hello");
        Saved.SetNumber("Copies", 3);
        DataPropertiesCollection Read = new DataPropertiesCollection();
        Assert.Equal("Hello", Read.GetText("Greeting"));
        Assert.Equal(3, Read.GetNumber("Copies"));
    }

    [Fact]
    public void AnAccountsBalanceCountsItsEntriesUpToTheDate()
    {
        Run("CREATE TABLE VW_BILL_ACCOUNT (ACN_ACID int, ACN_RATE int, ACN_RATIO float, ACN_DATE float, ACN_Posted int, ACN_VALUE float, ACN_Group int)",
            "INSERT INTO VW_BILL_ACCOUNT VALUES (5, 1, 1, 45000, 1, 100, 0)",
            "INSERT INTO VW_BILL_ACCOUNT VALUES (5, 1, 1, 45010, 0, 30, 0)",
            "INSERT INTO VW_BILL_ACCOUNT VALUES (6, 1, 1, 45000, 1, 70, 0)");
        // No dates: every entry of the account, posted or not.
        Assert.Equal(130.0, DatabaseValues.AccountBalance("5", "1", 1, 0, 0));
        // Posted entries alone.
        Assert.Equal(100.0, DatabaseValues.AccountBalance("5", "1", 1, 0, 0, false));
        // Up to a date, as the callers ask (from 0 to the date).
        Assert.Equal(100.0, DatabaseValues.AccountBalance("5", "1", 1, 0, 45005));
    }

    [Fact]
    public void AClosingAccountsBalanceAddsItsSubAccountAndIsConvertedByTheRate()
    {
        Run("CREATE TABLE ClosingAccountsBalanceView (AccountID nvarchar(20), DebitBalance float, CreditBalance float, EntryDate float, Date float, IsTransfered int)",
            "CREATE TABLE ClosingAccounts (MasterAccountID nvarchar(20), ClosingSubAccountID nvarchar(20))",
            "INSERT INTO ClosingAccountsBalanceView VALUES ('C1', 500, 100, 45000, 45000, 1)",
            "INSERT INTO ClosingAccountsBalanceView VALUES ('C2', 40, 0, 45000, 45000, 1)",
            "INSERT INTO ClosingAccountsBalanceView VALUES ('C3', 70, 0, 45000, 45000, 1)",
            "INSERT INTO ClosingAccounts VALUES ('C1', 'C2')");
        // As the trial balance asks it: all dates, posted or not, at the currency's rate 5.
        AccountBalanceValue Balance = DatabaseValues.ClosingAccountBalance("C1", 0, 0, PriceType.CostPrice, "USD", 5, "", true, true, "", "", false, true, 0);
        Assert.Equal(new[] { 108.0, 20.0 }, new[] { Balance.DebitBalance, Balance.CreditBalance });
    }

    [Fact]
    public void SavingACategorySelectorAgainReplacesTheRecordsChoices()
    {
        Run("CREATE TABLE Picks (Kind nvarchar(50), Cat nvarchar(50), Code nvarchar(50))");
        var Save = typeof(Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods).GetMethod("SaveControlData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
        using (var Selector = new Dalratra.Controls.EnterDataDalratra.XtrCategorySelector { SaveInTable = "Picks", Category = "Kind" })
        {
            Selector.Items.Add("A", "A", 0).Checked = true;
            Selector.Items.Add("B", "B", 0);
            Save.Invoke(null, new object[] { Selector, "7" });
            Selector.Items["A"].Checked = false;
            Selector.Items["B"].Checked = true;
            Save.Invoke(null, new object[] { Selector, "7" });
        }
        Assert.Equal(1.0, Functions.GetNumber("SELECT COUNT(*) FROM Picks WHERE Kind = '7'", DataAccessingType.Direct));
        Assert.Equal("B", Functions.GetString("SELECT Code FROM Picks WHERE Kind = '7'", DataAccessingType.Direct));
    }
}
