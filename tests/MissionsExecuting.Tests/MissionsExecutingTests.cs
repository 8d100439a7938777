using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using MissionsExecuting;
using MissionsExecuting.Classes;
using Xunit;

namespace MissionsExecuting.Tests
{
    // 011's jobs as MainForm starts them: task folders from the registry, databases on the SQL Server stand-in.
    public class MissionsExecutingTests
    {
        static readonly string Db = "Missions" + DateTime.Now.Ticks;
        static readonly string Cs = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330")
            + ";Initial Catalog=" + Db + ";User ID=sa;Password=x;Connection Timeout=10";

        static MissionsExecutingTests()
        {
            Sql("CREATE TABLE Items (id int NOT NULL, name nvarchar(50) NULL, price float NULL)");
        }

        static object Sql(string q)
        {
            using (var cn = new SqlConnection(Cs)) { cn.Open(); return new SqlCommand(q, cn).ExecuteScalar(); }
        }

        static string NewDir()
        {
            string d = Path.Combine(Path.GetTempPath(), "me-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(d);
            return d;
        }

        // One task folder under HKCU\XPEAAB\miriRia\TasksFolders (sub: a subkey such as RePosting holding it).
        static void SetTaskFolder(string sub, params string[] nameValues)
        {
            string root = StaticClasses.GeneralProperties.RegGetLocation("TasksFolders");
            Registry.CurrentUser.DeleteSubKeyTree(root, false);
            using (var k = Registry.CurrentUser.CreateSubKey(root + @"\Shop" + (sub == null ? "" : @"\" + sub + @"\Row0001")))
                for (int i = 0; i < nameValues.Length; i += 2) k.SetValue(nameValues[i], nameValues[i + 1]);
        }

        static bool Until(Func<bool> done, bool pump = false, int tenths = 300)
        {
            for (int i = 0; i < tenths && !done(); i++) { if (pump) Application.DoEvents(); Thread.Sleep(100); }
            return done();
        }

        static string CommandFile(int eventType, string id, string fields)
        {
            return "<Commands><Properties><EventType Type=\"System.Int32\">" + eventType + "</EventType><ExecutionSource>Items</ExecutionSource>"
                + "<PrimaryKeyValue>" + id + "</PrimaryKeyValue><GuideField>id</GuideField><FormName>FrmItems</FormName></Properties>"
                + "<ObjectUpdateStatement><Items><Properties><id>" + id + "</id></Properties><Row><id>" + id + "</id>" + fields + "</Row></Items>"
                + "</ObjectUpdateStatement></Commands>";
        }

        [Fact]
        public void ImportsCommandFilesAndKeepsAFailedOne()
        {
            string dir = NewDir();
            SetTaskFolder(null, "Source", "1", "FilesLocation", dir, "ConnectionString", Cs);
            var jobs = new yJobsClasses();
            try
            {
                string bad = Path.Combine(dir, "bad.xml");
                File.WriteAllText(bad, "<Other/>");
                string[] steps = { CommandFile(0, "7", "<name>Pen</name><price>2</price>"), CommandFile(1, "7", "<name>Pencil</name><price>3</price>"),
                    CommandFile(0, "8", "<name>Ink</name>"), CommandFile(2, "7", "") };
                for (int i = 0; i < steps.Length; i++)
                {
                    string f = Path.Combine(dir, "step" + i + ".xml");
                    File.WriteAllText(f, steps[i]);
                    Assert.True(Until(() => !File.Exists(f)), "step " + i + " was not imported");
                    if (i == 1) Assert.Equal(1, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Items WHERE id = 7 AND name = 'Pencil' AND price = 3")));
                }
                Assert.Equal(0, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Items WHERE id = 7")));
                Assert.Equal("Ink", Sql("SELECT name FROM Items WHERE id = 8"));
                Assert.True(File.Exists(bad));
                JobResault failed = Jobs.ExecutedJobs.First(j => j.FileLocation == bad);
                Assert.False(failed.Accomplished);
                Assert.Contains("Commands", failed.ErrorMessage);
            }
            finally { jobs.IsRunning = false; }
        }

        [Fact]
        public void RunsMissionTableCommandsThenCallAfterUpdate()
        {
            Sql("CREATE TABLE Missions (ID int IDENTITY(1,1) PRIMARY KEY, MissionCommand nvarchar(400), ModifiedDate datetime, FormName nvarchar(50));"
                + "CREATE TABLE Log (n int IDENTITY(1,1) PRIMARY KEY, v int);"
                + "INSERT INTO Missions (MissionCommand, ModifiedDate, FormName) VALUES ('INSERT INTO Log (v) VALUES (2)', '2024-01-02', 'FrmB');"
                + "INSERT INTO Missions (MissionCommand, ModifiedDate, FormName) VALUES ('INSERT INTO Log (v) VALUES (1)', '2024-01-01', 'FrmA')");
            SetTaskFolder(null, "Script", "1", "MissionTable", "Missions", "MissionTableTypeName", Cs, "ConnectionString", Cs,
                "CallAfterUpdate", "DELETE FROM Missions WHERE ID = Cdot;SelectedFieldValue:IDCdot;=");
            var jobs = new yJobsClasses();
            try
            {
                Assert.True(Until(() => Convert.ToInt32(Sql("SELECT COUNT(*) FROM Missions")) == 0));
                Until(() => false, false, 15);
                Assert.Equal(2, Convert.ToInt32(Sql("SELECT COUNT(*) FROM Log")));
                Assert.Equal(1, Convert.ToInt32(Sql("SELECT v FROM Log WHERE n = 1")));
                Assert.Contains(Jobs.ExecutedJobs, j => j.Accomplished && j.FormName == "FrmA");
            }
            finally { jobs.IsRunning = false; }
        }

        [Fact]
        public void CallAfterUpdateTakesARowsTextWithAnApostrophe()
        {
            Sql("CREATE TABLE Visits (ID int IDENTITY(1,1) PRIMARY KEY, MissionCommand nvarchar(400), ModifiedDate datetime, Customer nvarchar(50));"
                + "CREATE TABLE Visited (Customer nvarchar(50));"
                + "INSERT INTO Visits (MissionCommand, ModifiedDate, Customer) VALUES ('SELECT 1', '2024-01-01', 'O''Neil')");
            SetTaskFolder(null, "Script", "1", "MissionTable", "Visits", "MissionTableTypeName", Cs, "ConnectionString", Cs,
                "CallAfterUpdate", "INSERT INTO Visited (Customer) VALUES ('Cdot;SelectedFieldValue:CustomerCdot;='); DELETE FROM Visits WHERE ID = Cdot;SelectedFieldValue:IDCdot;=");
            var jobs = new yJobsClasses();
            try
            {
                Assert.True(Until(() => Convert.ToInt32(Sql("SELECT COUNT(*) FROM Visits")) == 0));
                Assert.Equal("O'Neil", Sql("SELECT Customer FROM Visited"));
            }
            finally { jobs.IsRunning = false; }
        }

        [Fact]
        public void RePostsApiTableRows()
        {
            Sql("CREATE TABLE APIQueue (ID int IDENTITY(1,1) PRIMARY KEY, APIPath nvarchar(100), ModifiedDate datetime, FormName nvarchar(50), Ref int);"
                + "CREATE TABLE Posted (Ref int);"
                + "INSERT INTO APIQueue (APIPath, ModifiedDate, FormName, Ref) VALUES (' Posted ', '2024-01-01', 'FrmBill', 41)");
            SetTaskFolder("RePosting", "API", "1", "APITable", "APIQueue", "MissionTableTypeName", Cs, "ConnectionString", Cs,
                "CallAfterUpdate", "INSERT INTO Cdot; (Ref) VALUES (Cdot;SelectedFieldValue:RefCdot;=); DELETE FROM APIQueue WHERE ID = Cdot;SelectedFieldValue:IDCdot;=");
            var jobs = new yJobsClasses();
            try
            {
                Assert.True(Until(() => Convert.ToInt32(Sql("SELECT COUNT(*) FROM APIQueue")) == 0));
                Assert.Equal(41, Convert.ToInt32(Sql("SELECT Ref FROM Posted")));
                Assert.Contains(Jobs.ExecutedJobs, j => j.Accomplished && j.FormName == "FrmBill.Posted");
            }
            finally { jobs.IsRunning = false; }
        }

        [Fact]
        public void RePostingTakesARowsTextWithAnApostrophe()
        {
            Sql("CREATE TABLE APIVisits (ID int IDENTITY(1,1) PRIMARY KEY, APIPath nvarchar(100), ModifiedDate datetime, FormName nvarchar(50), Customer nvarchar(50));"
                + "CREATE TABLE Greeted (Customer nvarchar(50));"
                + "INSERT INTO APIVisits (APIPath, ModifiedDate, FormName, Customer) VALUES ('Greeted', '2024-01-01', 'FrmVisit', 'O''Neil')");
            SetTaskFolder("RePosting", "API", "1", "APITable", "APIVisits", "MissionTableTypeName", Cs, "ConnectionString", Cs,
                "CallAfterUpdate", "INSERT INTO Cdot; (Customer) VALUES ('Cdot;SelectedFieldValue:CustomerCdot;='); DELETE FROM APIVisits WHERE ID = Cdot;SelectedFieldValue:IDCdot;=");
            var jobs = new yJobsClasses();
            try
            {
                Assert.True(Until(() => Convert.ToInt32(Sql("SELECT COUNT(*) FROM APIVisits")) == 0));
                Assert.Equal("O'Neil", Sql("SELECT Customer FROM Greeted"));
            }
            finally { jobs.IsRunning = false; }
        }

        [Fact]
        public void TaskFoldersSkipDisabledKeysAndReadPostingSubkeys()
        {
            string root = StaticClasses.GeneralProperties.RegGetLocation("TasksFolders");
            Registry.CurrentUser.DeleteSubKeyTree(root, false);
            var jobs = new yJobsClasses();
            Assert.False(jobs.HasJobsFolders);
            Registry.CurrentUser.CreateSubKey(root + @"\Shop").SetValue("EnableRegKey", "");
            Registry.CurrentUser.CreateSubKey(root + @"\Shop2").SetValue("Script", "1");
            Registry.CurrentUser.CreateSubKey(root + @"\Shop2\ExecuteNamedPipe\Row1").SetValue("API", "1");
            Registry.CurrentUser.CreateSubKey(root + @"\Shop2\RePosting\Row1").SetValue("API", "1");
            var found = jobs.LoadTasksFolder().Select(f => f.Name.ToLower() + ":" + string.Join(",", f.MyCommands)).OrderBy(x => x);
            Assert.Equal(new[] { "shop2:ExecuteAPI", "shop2:ExecuteStatement", "shop2:ExecuteStatement" }, found);
        }

        [Fact]
        public void PausesAndResumesFromTheWindow()
        {
            string dir = NewDir();
            SetTaskFolder(null, "Source", "1", "FilesLocation", dir, "ConnectionString", Cs);
            using (var form = new MainForm())
            {
                form.Show();
                var pause = (Button)form.Controls["BtPause"];
                Assert.True(Until(() => Jobs.IsRunning, true));
                pause.PerformClick();
                Assert.False(Jobs.IsRunning);
                string f = Path.Combine(dir, "a.xml");
                File.WriteAllText(f, CommandFile(0, "5", "<name>Cup</name>"));
                Until(() => false, true, 30);
                Assert.True(File.Exists(f));
                pause.PerformClick();
                Assert.True(Until(() => !File.Exists(f), true));
                Assert.True(Until(() => form.Controls["TxtExecuted"].Text.Contains("Job " + f), true));
                Jobs.IsRunning = false;
            }
        }
    }
}
