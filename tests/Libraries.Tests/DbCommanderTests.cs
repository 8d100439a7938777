using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using DbCommanderClass;
using DbCommanderClass.Tools;
using Xunit;

namespace Libraries.Tests
{
    // 001 against the SQL Server stand-in (127.0.0.1, port SQLSTANDIN_PORT), which .ci/run starts.
    public class DbCommanderTests
    {
        internal static readonly string Server = "127.0.0.1," + (Environment.GetEnvironmentVariable("SQLSTANDIN_PORT") ?? "14330");
        internal static string NewDb() { return "LibTest" + Guid.NewGuid().ToString("N").Substring(0, 12); }

        static yDataInfo Declare(string db, bool withNote)
        {
            yDataInfo Data = new yDataInfo();
            Data.SetSQLConnection(Server, db, "sa", "x");
            yTableInfo Tb = Data.AddTable("Members", "Gym members");
            Tb.AddIntger("ID", 4, false, false, true);
            Tb.AddText("Name", 50, false, true);
            Tb.AddBoolean("Active");
            if (withNote) Tb.AddNText("Note", 0, true);
            Data.CheckAnBuildObjects();
            return Data;
        }

        [Fact]
        public void OpensFromPartsOrConnectionString_AndRunsStatements()
        {
            string db = NewDb();
            DbCommander Cmd = new DbCommander(yConnectionType.SQL, Server, db, "sa", "x");
            Cmd.Execute("Create Table T (ID int, Name nvarchar(20))");
            Assert.Equal(1, Cmd.Execute("Insert Into T Values (7, N'Seven')"));

            DbCommander Cmd2 = new DbCommander(yConnectionType.SQL, "Data Source=" + Server + ";Initial Catalog=" + db + ";User ID=sa;Password=x");
            Assert.Equal(7, Convert.ToInt32(Cmd2.GetValue("Select ID From T")));
            Assert.Equal(7d, Cmd2.GetNumber("Select ID From T"));
            Assert.Equal("Seven", Cmd2.GetString("Select Name From T"));
            Assert.Equal(0d, Cmd2.GetNumber("Select ID From T Where ID=0"));
            DataTable Dt = Cmd2.GetTable("Select * From T");
            Assert.Single(Dt.Rows);
            Assert.Equal("Seven", Dt.Rows[0]["Name"]);
        }

        [Fact]
        public void NoServer_GivesMinusOneAndNulls()
        {
            DbCommander Cmd = new DbCommander(yConnectionType.SQL, "Data Source=127.0.0.1,1;Initial Catalog=x;User ID=sa;Password=x;Connection Timeout=2");
            Assert.Equal(-1, Cmd.Execute("Select 1"));
            Assert.Null(Cmd.GetValue("Select 1"));
            Assert.Null(Cmd.GetTable("Select 1"));
            Assert.Equal("", Cmd.GetString("Select 1"));
        }

        [Fact]
        public void CheckAnBuildObjects_CreatesTablesThenAddsMissingColumns()
        {
            string db = NewDb();
            yDataInfo Data = Declare(db, false);
            Assert.True(Data.GetTable("members").ExistsInData());
            Assert.Equal(1, Data.DataTools.Execute("Insert Into Members (ID, Name) Values (1, N'A')"));
            Assert.Equal(0d, Data.DataTools.GetNumber("Select Active From Members"));

            Data = Declare(db, true);
            Assert.Equal(1d, Data.DataTools.GetNumber("Select Count(*) From syscolumns Where id=(Select id From sysobjects Where name='Members') And name='Note'"));
            Assert.Equal("A", Data.DataTools.GetString("Select Name From Members"));
        }

        [Fact]
        public void SaveToTable_ReplacesRowsByTheirIdFields_AndGetDataFilters()
        {
            yDataInfo Data = Declare(NewDb(), false);
            DataTable Dt = new DataTable();
            Dt.Columns.Add("ID", typeof(int));
            Dt.Columns.Add("Name", typeof(string));
            Dt.Columns.Add("Active", typeof(bool));
            Dt.Rows.Add(1, "O'Neil", true);
            Dt.Rows.Add(2, "Bo", false);
            Assert.True(Data.SaveToTable("Members", Dt, "ID"));
            Dt.Rows[0]["Name"] = "O'Neil Jr";
            Assert.True(Data.SaveToTable("Members", Dt, "ID"));
            Assert.Equal(2d, Data.DataTools.GetNumber("Select Count(*) From Members"));
            Assert.False(Data.SaveToTable("Members", null, "ID"));
            Assert.Throws<Exception>(() => Data.SaveToTable("Members", Dt, "Code"));

            DataTable Got = Data.GetTable("Members").GetData("Name", "O'Neil Jr", yConnectionType.SQL);
            Assert.Single(Got.Rows);
            Assert.Equal(1, Convert.ToInt32(Got.Rows[0]["ID"]));
            Assert.Empty(Data.GetTable("Members").GetData("Name", null, yConnectionType.SQL).Rows);
        }

        [Fact]
        public void EncyptedConnection_HidesTheDetailsForThisUser()
        {
            DbCommander Cmd = new DbCommander(yConnectionType.SQL, Server, "Db1", "sa", "Secret1");
            string Enc = Cmd.EncyptedConnection();
            Assert.DoesNotContain("Secret1", Enc);
            byte[] Plain = ProtectedData.Unprotect(Convert.FromBase64String(Enc), null, DataProtectionScope.CurrentUser);
            Assert.Equal(new[] { Server, "Db1", "sa", "Secret1" }, Encoding.UTF8.GetString(Plain).Split('\n'));
        }
    }
}
