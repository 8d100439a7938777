using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using JobsExecutingService;
using TransactionsController.Classes;
using Xunit;

// The Jobs Executing Service on jobs saved as TransactionsController saves them (Jobs\*.xml), with a database on the
// SQL Server stand-in.
[Collection("Services")]
public class JobsExecutingTests : IDisposable
{
    const string Db = "JobsLocal";
    readonly string Work = StandIn.Here("JobsWork");
    readonly JobsService Sv = new JobsService();
    bool Started;

    public JobsExecutingTests()
    {
        foreach (string Dir in new[] { StandIn.Here("Jobs"), Work })
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
        Directory.CreateDirectory(Work);
        foreach (string Tb in new[] { "Log", "Items", "ItemsCopy" }) StandIn.Run(Db, "Drop Table If Exists " + Tb);
        StandIn.Run(Db, "Create Table Log(Name nvarchar(50))");
        StandIn.Run(Db, "Create Table Items(Name nvarchar(50), Price decimal(18,2))");
        StandIn.Run(Db, "Insert Into Items(Name, Price) Values('Bolt', 0.25)");
        StandIn.Run(Db, "Insert Into Items(Name, Price) Values('Nut', 0.1)");
    }

    public void Dispose() { if (Started) Sv.RunStop(); }

    void Start() { Sv.RunStart(); Started = true; }

    static SpJob Job(string Name, string Command)
    {
        SpJob Jb = new SpJob { Name = Name, Command = Command, DBName = Db, ConnectionString = StandIn.Connection(Db) };
        Jb.DurationType = DurationType.Minute;
        Jb.DurationLength = 1;
        return Jb;
    }

    static SpJob Logs(string Name) { return Job(Name, "Insert Into Log(Name) Values('" + Name + "')"); }

    static void Save(SpJob Jb) { JobsTools.SaveJob(Guid.NewGuid().ToString(), Jb); }

    static List<string> Rows(string Sql)
    {
        PublicTools.SpConnection Cn = new PublicTools.SpConnection();
        Cn.SetConnection(PublicTools.ConnectionType.SQL, StandIn.Connection(Db));
        PublicTools.DataReader Rd = Cn.GetTable(Sql);
        List<string> Got = new List<string>();
        while (Rd.Read()) Got.Add(Rd.GetString(0));
        return Got;
    }

    [Fact]
    public void DueSqlJobRunsAtStartAndAStoppedOneIsSkipped()
    {
        string Report = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Reports", "Jobs Excuting", DateTime.Now.ToString("yyyy-MM-dd") + ".sprpt");
        if (File.Exists(Report)) File.Delete(Report);
        Save(Logs("due"));
        SpJob Stopped = Logs("stopped");
        Stopped.Stopped = true;
        Save(Stopped);
        Start();
        Assert.Equal(new[] { "due" }, Rows("Select Name From Log"));
        Assert.Single(JobsExcutingTools.JobsToRun);
        Assert.Contains("Insert Into Log(Name) Values('due')\aAffected Records : 1\x0f", File.ReadAllText(Report));
    }

    [Fact]
    public void AJobRunsWhenItsPeriodHasPassedWithinItsHoursAndOnceWithoutPeriod()
    {
        int Now = (int)DateTime.Now.TimeOfDay.TotalSeconds;
        SpJob Later = Logs("later"), Early = Logs("early"), Past = Logs("past"), Once = Logs("once"), Recent = Logs("recent"), Late = Logs("late");
        Later.StartAt = Now + 3600;
        Past.StopAt = Now - 3600;
        Once.DurationType = DurationType.None;
        Recent.DurationLength = 5;
        Late.DurationLength = 5;
        Early.StartAt = Now - 60;
        Early.StopAt = Now + 60;
        DateTime Ago = DateTime.Now.AddMinutes(-6);
        JobsExcutingTools.JobsToRun = new List<JobRun> { new JobRun(Later), new JobRun(Past), new JobRun(Once), new JobRun(Recent, DateTime.Now.AddMinutes(-1)),
            new JobRun(Late, Ago), new JobRun(Early, Ago) };
        JobsExcutingTools.ExecuteAll();
        JobsExcutingTools.ExecuteAll();
        Assert.Equal(new[] { "early", "late", "once" }, Rows("Select Name From Log Order By Name"));
    }

    [Fact]
    public void RpCommandsExportATableImportItBackAndZipAFolder()
    {
        // Paths as the program writes them, with backslashes (MONO_IOMAP=all)
        string Xml = Work + @"\items.xml", Folder = Work + @"\folder", Zip = Work + @"\folder.zip";
        Directory.CreateDirectory(Path.Combine(Work, "folder"));
        File.WriteAllText(Path.Combine(Work, "folder", "a.txt"), "a");
        SpJob Export = Job("export", "rp_toxmltable \"Select Name, Price From Items\" \"" + Xml + "\"");
        Export.AddJob(new SpJob { Name = "import", Command = "rp_importfromxml " + Xml + ",ItemsCopy" });
        Export.AddJob(new SpJob { Name = "zip", Command = "rp_compress " + Folder + "," + Zip });
        Save(Export);
        Start();
        Assert.Equal(new[] { "Bolt", "Nut" }, Rows("Select Name From ItemsCopy Order By Name"));
        Assert.Equal(new[] { "Name", "Price" }, Rp_Commands.ImportFromXml(Xml).Columns);
        using (ZipArchive Za = ZipFile.OpenRead(Path.Combine(Work, "folder.zip")))
            Assert.Contains(Za.Entries, E => E.Name == "a.txt");
    }

    [Fact]
    public void FolderJobRunsWhenAFileLands()
    {
        string Inbox = Path.Combine(Work, "inbox");
        Directory.CreateDirectory(Inbox);
        SpJob Jb = Logs("landed");
        Jb.RunningMethod = RunningMethod.ByFolderEvents;
        Jb.TextOption1 = Inbox;
        Save(Jb);
        Start();
        Assert.Empty(JobsExcutingTools.JobsToRun);
        Assert.Empty(Rows("Select Name From Log"));
        File.WriteAllText(Path.Combine(Inbox, "order.txt"), "1");
        Assert.True(StandIn.Within(() => Rows("Select Name From Log").Contains("landed")));
    }

    [Fact]
    public void HeartbeatWritesOneEachTickAndStopWritesTwo()
    {
        Start();
        StandIn.SetRegistry("ReadyState", "JobsExcuting", 0);
        Sv.ReadyTimer.AutoReset = false; // one tick: none is still writing 1 when the stop writes 2
        Sv.ReadyTimer.Interval = 100;
        Assert.True(StandIn.Within(() => 1.Equals(StandIn.GetRegistry("ReadyState", "JobsExcuting"))));
        Sv.RunStop();
        Started = false;
        Assert.Equal(2, StandIn.GetRegistry("ReadyState", "JobsExcuting"));
        Assert.Null(JobsExcutingTools.JobsToRun);
    }
}

class JobsService : JobsExecuting.JobsExecutingService
{
    public void RunStart() { OnStart(new string[0]); }
    public void RunStop() { OnStop(); }
}
