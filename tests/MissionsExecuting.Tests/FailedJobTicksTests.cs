using System;
using System.Data.SqlClient;
using System.Threading;
using Microsoft.Win32;
using MissionsExecuting.Classes;
using Xunit;

// The task folders in the registry are one machine's: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MissionsExecuting.Tests
{
    // The jobs' timer after a tick that failed, on the SQL Server stand-in.
    public class FailedJobTicksTests
    {
        static readonly string Cs = "Data Source=127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330")
            + ";Initial Catalog=Ticks" + DateTime.Now.Ticks + ";User ID=sa;Password=x;Connection Timeout=10";

        static object Sql(string q)
        {
            using (var cn = new SqlConnection(Cs)) { cn.Open(); return new SqlCommand(q, cn).ExecuteScalar(); }
        }

        static void SetTaskFolder(params string[] nameValues)
        {
            string root = StaticClasses.GeneralProperties.RegGetLocation("TasksFolders");
            Registry.CurrentUser.DeleteSubKeyTree(root, false);
            using (var k = Registry.CurrentUser.CreateSubKey(root + @"\Shop"))
                for (int i = 0; i < nameValues.Length; i += 2) k.SetValue(nameValues[i], nameValues[i + 1]);
        }

        static bool Until(Func<bool> done, int tenths = 300)
        {
            for (int i = 0; i < tenths && !done(); i++) Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void MissionsRunOnceTheirTableCanBeRead()
        {
            string t = "Late" + DateTime.Now.Ticks;
            SetTaskFolder("Script", "1", "MissionTable", t, "MissionTableTypeName", Cs, "ConnectionString", Cs,
                "CallAfterUpdate", "DELETE FROM " + t + " WHERE ID = Cdot;SelectedFieldValue:IDCdot;=");
            var jobs = new yJobsClasses();
            try
            {
                Thread.Sleep(2500); // the first ticks find no mission table
                Sql("CREATE TABLE " + t + " (ID int IDENTITY(1,1) PRIMARY KEY, MissionCommand nvarchar(400), ModifiedDate datetime);"
                    + "INSERT INTO " + t + " (MissionCommand, ModifiedDate) VALUES ('SELECT 1', '2024-01-01')");
                Assert.True(Until(() => Convert.ToInt32(Sql("SELECT COUNT(*) FROM " + t)) == 0));
            }
            finally { jobs.IsRunning = false; }
        }
    }
}
