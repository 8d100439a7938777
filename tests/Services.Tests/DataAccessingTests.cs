using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using DataAccessing;
using PublicTools;
using Xunit;

// The Data Accessing Service against the central server's stand-in (003_PublicTools/sql/CentralServer.sql) and a shared
// database, both on the SQL Server stand-in.
[Collection("Services")]
public class DataAccessingTests
{
    const string Central = "Talreria_Data", Local = "AccessingLocal";
    readonly string PcID = Guid.NewGuid().ToString(), Card = Guid.NewGuid().ToString(), User = Guid.NewGuid().ToString();

    public DataAccessingTests()
    {
        foreach (string Ob in new[] { "Table Users", "Table Pcs", "Table SharedData", "Table Commands", "Table Results", "View Qry002",
            "Function dbo.PassCode", "Procedure dbo.Prc002", "Function dbo.Fun008", "Function dbo.Fun012", "Procedure dbo.Prc008", "Procedure dbo.Prc009" })
            StandIn.Run(Central, "Drop " + Ob.Replace(" ", " If Exists "));
        foreach (string Batch in Regex.Split(File.ReadAllText(StandIn.Here("CentralServer.sql")), @"^GO\s*$", RegexOptions.Multiline))
            StandIn.Run(Central, Batch);
        StandIn.Run(Local, "Drop Table If Exists Items");
        StandIn.Run(Local, "Create Table Items(Name nvarchar(50))");
        StandIn.Run(Local, "Insert Into Items(Name) Values('Nut')");
        StandIn.Run(Local, "Insert Into Items(Name) Values('Bolt')");
        StandIn.Run(Central, "Insert Into Users(UserGuide,UserName,UserPass) Values(@p0,'clerk','secret1')", User);
        StandIn.Run(Central, "Insert Into Pcs(PcID,HardNumber,IPAddress) Values(@p0,@p1,'127.0.0.1')", PcID, PcTools.GetHardNumber());
        StandIn.Run(Central, "Insert Into SharedData(CardGuide,PcID,Databasetype,ConnectionText) Values(@p0,@p1,0,@p2)", Card, PcID, StandIn.Connection(Local));
        StandIn.SetRegistry("SignIn", "Name", "clerk");
        // As TransactionsController's sign-in keeps it.
        StandIn.SetRegistry("SignIn", "Pass", TransactionsController.Classes.ServiceTools.PassCode(User, "secret1"));
        StandIn.SetRegistry("Connection", "Server", StandIn.Server);
        Reporting.Folder = "Data Accessing";
    }

    int Command(string DataID, string Sql)
    {
        StandIn.Run(Central, "Insert Into Commands(PcID,DataID,Command) Values(@p0,@p1,@p2)", PcID, DataID, Sql);
        return Convert.ToInt32(StandIn.Scalar(Central, "Select Max(ID) From Commands"));
    }

    static List<string> Posted(int Id)
    {
        SpConnection Cn = new SpConnection();
        Cn.SetConnection(ConnectionType.SQL, StandIn.Connection(Central));
        DataReader Rd = Cn.GetTable("Select Data From Results Where CommandID=" + Id + " Order By ID");
        List<string> Rows = new List<string>();
        while (Rd.Read()) Rows.Add(Rd.GetString("Data"));
        return Rows;
    }

    static int State(int Id) { return Convert.ToInt32(StandIn.Scalar(Central, "Select State From Commands Where ID=@p0", Id)); }

    static Service Started()
    {
        Service Sv = new Service();
        Sv.MyTimer.Enabled = false;
        // ServerFunctions.GetTable retries a query while the server can't be reached, as the service waits for its server.
        Assert.True(System.Threading.Tasks.Task.Run(() => Sv.StartWork()).Wait(60000));
        return Sv;
    }

    [Fact]
    public void PendingCommandRunsOnTheSharedDatabaseAndItsRowsArePostedBack()
    {
        int Id = Command(Card, "Select Name From Items Order By Name");
        int Next = Command(Card, "Select Count(*) As N From Items");
        Started();
        Assert.Equal(new[] { "<Name>Bolt</Name>", "<Name>Nut</Name>", "Command Executed" }, Posted(Id));
        Assert.Equal(new[] { "<N>2</N>", "Command Executed" }, Posted(Next));
        Assert.Equal(2, State(Id));
    }

    [Fact]
    public void FailingCommandPostsItsErrorAndAnUnsharedDatabaseIsNotReady()
    {
        int Bad = Command(Card, "Select Name From NoSuchTable");
        int Lost = Command(Guid.NewGuid().ToString(), "Select Name From Items");
        Started();
        string Err = Assert.Single(Posted(Bad));
        Assert.NotEqual("Command Executed", Err);
        Assert.Contains("NoSuchTable", Err);
        Assert.Equal(new[] { "Database Not Ready" }, Posted(Lost));
    }

    [Fact]
    public void AFailingCentralQueryEndsTheTickAndTheNextTickWorks()
    {
        int Id = Command(Card, "Select Name From Items");
        StandIn.Run(Central, "Drop Function dbo.Fun012");
        Service Sv = new Service();
        Sv.MyTimer.Enabled = false;
        Assert.Throws<AggregateException>(() => System.Threading.Tasks.Task.Run(() => Sv.StartWork()).Wait(60000));
        StandIn.Run(Central, "Create Function dbo.Fun012(@PcID nvarchar(50)) Returns Table As Return (Select ID, DataID, Command From Commands Where PcID = @PcID And State = 0)");
        Assert.True(System.Threading.Tasks.Task.Run(() => Sv.StartWork()).Wait(60000));
        Assert.Equal(2, State(Id));
    }

    [Fact]
    public void ASqlLoginWithAnApostropheInItsPasswordOpensTheDatabase()
    {
        SpConnection Cn = new SpConnection();
        Assert.Equal("", Cn.SetConnection(ConnectionType.SQL, StandIn.Server, Local, "clerk", "O'Neil"));
        Assert.Equal("O'Neil", new System.Data.SqlClient.SqlConnectionStringBuilder(Cn.ConnectionString).Password);
        DataReader Rd = Cn.GetTable("Select Name From Items Order By Name");
        Assert.True(Rd.Read());
        Assert.Equal("Bolt", Rd.GetString("Name"));
    }

    [Fact]
    public void ReadingAMissingKeyLeavesTheSettingsWhereTheyAre()
    {
        Assert.Empty(MyProperties.GetFromRegestry("NoSuchKey").Items);
        MyProperties.SingleSetFromRegestry("ReadyState", new StringAndObject("Accessing", 5));
        Assert.Equal(5, StandIn.GetRegistry("ReadyState", "Accessing"));
    }

    [Fact]
    public void WrongPasswordTakesNoCommand()
    {
        int Id = Command(Card, "Select Name From Items");
        StandIn.SetRegistry("SignIn", "Pass", "secret2");
        Started();
        Assert.Equal(0, State(Id));
        Assert.Empty(Posted(Id));
    }

    [Fact]
    public void HeartbeatWritesOneEachTickAndStopWritesTwo()
    {
        Service Sv = Started();
        StandIn.SetRegistry("ReadyState", "Accessing", 0);
        Sv.ReadyTimer.AutoReset = false; // one tick: none is still writing 1 when the stop writes 2
        Sv.ReadyTimer.Interval = 100;
        Assert.True(StandIn.Within(() => 1.Equals(StandIn.GetRegistry("ReadyState", "Accessing"))));
        Sv.RunStop();
        Assert.Equal("2", StandIn.GetRegistryElsewhere("ReadyState", "Accessing"));
    }

    [Fact]
    public void StartAndStopGoToTheDailyReport()
    {
        string Report = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Data Accessing", DateTime.Now.ToString("yyyy-MM-dd") + ".sprpt");
        if (File.Exists(Report)) File.Delete(Report);
        Service Sv = new Service();
        Sv.MyTimer.Enabled = false;
        Assert.True(System.Threading.Tasks.Task.Run(() => Sv.RunStart()).Wait(60000));
        Sv.RunStop();
        string Text = File.ReadAllText(Report);
        Assert.Matches(@"^\d\d:\d\d:\d\d\aSevice Started\x0f", Text);
        Assert.Contains("\aSevice Stopped\x0f", Text);
    }
}

class Service : DataAccessingService
{
    public void RunStart() { OnStart(new string[0]); }
    public void RunStop() { OnStop(); }
}
