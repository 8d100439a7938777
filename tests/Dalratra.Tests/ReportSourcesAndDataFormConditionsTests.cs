using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Xunit;

// 010's report windows' source conditions, the data forms' record condition and record steps, and a flash form's save,
// run as their windows run them.
[Collection("Dalratra settings")]
public class ReportSourcesAndDataFormConditionsTests
{
    // The forms read their terms from the language pack that the program's start loads, which is put back afterwards.
    static void WithLanguage(Action Job)
    {
        var Old = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        try { Job(); }
        finally
        {
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(Old);
        }
    }

    // The report's grids take their theme from the main window.
    static void WithMainWindow(Action Job)
    {
        WithLanguage(() =>
        {
            FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
            object Old = Main.GetValue(null);
            var Made = Old == null ? new FrmMain() : null;
            if (Made != null) Main.SetValue(null, Made);
            try { Job(); }
            finally
            {
                Main.SetValue(null, Old);
                if (Made != null) Made.Dispose();
            }
        });
    }

    // A database of the program's connection (Statics.DataConnection) on a SQL Server stand-in of the test's own; the
    // forms are made as in the loaded program, with its main window.
    static void WithDatabase(Action<Action<string>> Job)
    {
        WithMainWindow(() =>
        {
            var Free = new TcpListener(IPAddress.Loopback, 0);
            Free.Start();
            int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
            Free.Stop();
            string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Data);
            string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");
            string OldConnection = Statics.DataConnection.ConnectionString;
            bool OldLoaded = ProgramProperties.ProgramLoaded;
            Process Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
            try
            {
                Statics.DataConnection.Close();
                Statics.DataConnection.ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa";
                for (int i = 0; ; i++)
                    try { Statics.DataConnection.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
                ProgramProperties.ProgramLoaded = true;
                Job(S => new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery());
            }
            finally
            {
                Statics.DataConnection.Close();
                Statics.DataConnection.ConnectionString = OldConnection;
                ProgramProperties.ProgramLoaded = OldLoaded;
                try { Server.Kill(); } catch { }
                try { Directory.Delete(Data, true); } catch { }
            }
        });
    }

    static T Field<T>(object On, string Name)
    {
        return (T)On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(On);
    }

    [Fact]
    public void TwoCheckedSourcesOfAnOfficeReportAreJoinedWithOr()
    {
        WithLanguage(() =>
        {
            using (var Report = new FrmReportOffice())
            {
                Report.DataSourceField = "CurrencyID";
                Report.ChkReportSources.AddChoice("1", true, "1");
                Report.ChkReportSources.AddChoice("2", true, "2");
                Assert.Equal("(CurrencyID = 1 Or CurrencyID = 2)", Report.DataSourceCondition);
            }
        });
    }

    [Fact]
    public void ACheckedPreviousYearKeepsItsWholeId()
    {
        WithMainWindow(() =>
        {
            using (var Report = new FinalReport())
            {
                var Choices = Field<Dalratra.Controls.Explorer.StyledCheckBoxes>(Report, "CheckBoxes");
                Choices.AddChoice("'Y2019", true, "2019").Tag = new System.Data.DataTable().NewRow();
                var Years = Report.PreviusYears;
                Assert.Single(Years);
                Assert.Equal("Y2019", Years[0].Name);
            }
        });
    }

    [Fact]
    public void TheRecordConditionTakesTheUsersOwnLevelAndAShortKeyValue()
    {
        bool OldAdmin = Statics.IsAdminGroup;
        Statics.IsAdminGroup = false;
        try
        {
            using (var Form = new DataForm())
            {
                Form.SecurityType = SecurityType.ByLevel;
                Form.SecurityField = "Security";
                Form.PostedField = "";
                Form.AccessLevel.Browsing = 3;
                Assert.Equal("Security<=3", DataEntryMethods.FormDataCondition(Form, true));

                Form.AddKeyValue("Branch", "1");
                Assert.Equal("Security<=3) and (Branch=1)", DataEntryMethods.FormDataCondition(Form, true));
            }
        }
        finally { Statics.IsAdminGroup = OldAdmin; }
    }

    [Fact]
    public void SavingAFlashFormOverTwoRowsOfItsKeyKeepsOneRowWithTheData()
    {
        WithDatabase(Run =>
        {
            Run("CREATE TABLE Notes (ID nvarchar(50), Body nvarchar(200))");
            Run("INSERT INTO Notes VALUES ('K', 'old')");
            Run("INSERT INTO Notes VALUES ('K', 'older')");
            using (var Form = new FlashDataForm { MyTable = "Notes", MainField = "ID", MyKey = "K" })
            {
                Form.Controls.Add(new Dalratra.Controls.EnterData.EnterTextData { SaveInField = "Body", Value = "new" });
                Assert.True(Form.Save());
            }
            Assert.Equal(1.0, Functions.GetNumber("SELECT COUNT(*) FROM Notes WHERE ID = 'K' AND Body = 'new'", DataAccessingType.Direct));
            Assert.Equal(1.0, Functions.GetNumber("SELECT COUNT(*) FROM Notes", DataAccessingType.Direct));
        });
    }

    [Fact]
    public void NextAndPreviousRecordOfAFormWithoutConditionAreFound()
    {
        WithDatabase(Run =>
        {
            // The data forms read their saved settings when made.
            Run("CREATE TABLE Xtra_SettingsAndStates (ID nvarchar(50), Tp nvarchar(50), Vlu nvarchar(200))");
            Run("CREATE TABLE Cards (ID int)");
            foreach (int Id in new[] { 1, 2, 3 }) Run("INSERT INTO Cards VALUES (" + Id + ")");
            bool OldAdmin = Statics.IsAdminGroup;
            Statics.IsAdminGroup = true;
            try
            {
                using (var Form = new FormDataEntryDalratra { SaveInTable = "Cards", IDField = "ID" })
                {
                    Form.CurrentID = 2;
                    Func<string, int> Go = Name => (int)typeof(DataEntryMethods).GetMethod(Name, BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { Form });
                    Assert.Equal(3, Go("GetNextRecordID"));
                    Assert.Equal(1, Go("GetPreviousRecordID"));
                }
            }
            finally { Statics.IsAdminGroup = OldAdmin; }
        });
    }

    [Fact]
    public void AProjectsAndAnAgentsGroupsConditionTakeTheirChildrenDownTheTree()
    {
        WithDatabase(Run =>
        {
            Run("CREATE TABLE Accounts (AcID nvarchar(20), MainAcSbl nvarchar(20))");
            Run("INSERT INTO Accounts VALUES ('11', '1')");
            Run("INSERT INTO Accounts VALUES ('111', '11')");
            Run("INSERT INTO Accounts VALUES ('2', NULL)");
            Assert.Equal("Prj = 1 Or Prj = 11 Or Prj = 111", DatabaseValues.ProjectsCondition("1", "Prj"));
            Assert.Equal("Grp = 1 Or Grp = 11 Or Grp = 111", DatabaseValues.AgentsGroupCondition("1", "Grp"));
        });
    }
}
