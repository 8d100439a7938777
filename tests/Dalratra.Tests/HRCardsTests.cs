using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.DataEntry.HR;
using Xunit;

// 010's HR jobs: salary slips, an hourly employee's pay, the salary period of a report, the vacations list's filter and the
// additions form's amount tip.
// The database ones read a database of the program's connection (Statics.DataConnection) on a SQL Server stand-in of the
// test's own.
[Collection("Dalratra settings")]
public class HRCardsTests : IDisposable
{
    Process Server;
    readonly string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
    readonly string OldConnection = Statics.DataConnection.ConnectionString;
    readonly bool OldLoaded = ProgramProperties.ProgramLoaded;
    readonly List<SpLanguage> OldLanguages = new List<SpLanguage>(ProgramLanguage.Items);

    // The boxes and grids word their captions in the program's language.
    public HRCardsTests()
    {
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
    }

    void StartDatabase(params string[] Statements)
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
        foreach (string S in Statements) new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
    }

    public void Dispose()
    {
        ProgramLanguage.Items.Clear();
        ProgramLanguage.Items.AddRange(OldLanguages);
        if (Server == null) return;
        Statics.DataConnection.Close();
        Statics.DataConnection.ConnectionString = OldConnection;
        ProgramProperties.ProgramLoaded = OldLoaded;
        try { Server.Kill(); } catch { }
        try { Directory.Delete(Data, true); } catch { }
    }

    static object Scalar(string Statement)
    {
        return new SqlCommand(Statement, Statics.DataConnection).ExecuteScalar();
    }

    [Fact]
    public void ASalarySlipWithoutAPeriodIsWritten()
    {
        StartDatabase("CREATE TABLE Currencies (ID nvarchar(50), Rate float)",
            "INSERT INTO Currencies VALUES ('USD', 1)",
            "CREATE TABLE EmployeesSalariesDetails (EmployeesSalariesDetailsID nvarchar(50), InSalarySlip_guEmSlriS nvarchar(50), OrgCurrency_guCur nvarchar(50), Rate_nm float, Employee_guAgent nvarchar(50), FromDate_dt float, ToDate_dt float, ToPay_nm float, Creator_guEmpDta nvarchar(50), WhenCreated_dt datetime, Paid_bo int, IsGeneral_bo int, Description_tx nvarchar(200))");
        // The bond's statements that follow the slip's row are hidden and fail on the stand-in.
        try { HRStaticsTools.BuildSalarySlip("", 45000, 45029, "Monthly", "Ann", 900, new List<Strings4Doubles3>(), "USD"); }
        catch (SqlException) { }
        Assert.Equal(900.0, Convert.ToDouble(Scalar("SELECT ToPay_nm FROM EmployeesSalariesDetails WHERE Employee_guAgent = 'Ann'")));
    }

    [Fact]
    public void AnHourlyEmployeeIsPaidHisRateForEachHour()
    {
        StartDatabase("CREATE TABLE EmployeesData (EmployeesDataID nvarchar(50), Position_guEmDPs nvarchar(50))",
            "INSERT INTO EmployeesData VALUES ('Ann', 'Clerk')",
            "CREATE TABLE EmployeesPositions (EmployeesPositionsID nvarchar(50), SalaryType_nm int)",
            "INSERT INTO EmployeesPositions VALUES ('Clerk', 2)",
            "CREATE TABLE v_EmploySlrInfo (EmployeesDataID nvarchar(50), Variables_bo int, AvoidTax_bo int, AccountsTree_tx nvarchar(50), Rt float, SlryTpe_nm int)",
            "INSERT INTO v_EmploySlrInfo VALUES ('Ann', 1, 0, NULL, 12.5, 2)");
        Assert.Equal(12.5, HRStaticsTools.GetHourSalaryOfEmployee("Ann", 1).Number);
    }

    [Fact]
    public void ChoosingASalaryPeriodSetsTheReportsDates()
    {
        StartDatabase("CREATE TABLE v_EmpSlrPr (TM nvarchar(50), SFT_DESC nvarchar(50), T_FROM datetime, T_TO datetime, Open_bo int, WhenCreated_dt datetime)",
            "INSERT INTO v_EmpSlrPr VALUES ('P1', 'January', '2024-01-01 00:00:00.000', '2024-01-31 00:00:00.000', 1, '2024-01-01 00:00:00.000')");
        using (var Report = new Form())
        {
            var Period = new XtrDataCombo();
            var From = new XtrDataDate { Word = "From" };
            var To = new XtrDataDate { Word = "To" };
            Report.Controls.AddRange(new Control[] { Period, From, To });
            // As a report prepares its boxes when it opens.
            From.PrepareMe();
            To.PrepareMe();
            new ReportPeriodClass(Period, Report, From, To);
            Report.Show();
            Period.SelectedIndex = 1;
            Assert.Equal(new DateTime(2024, 1, 1), From.Value);
            Assert.Equal(new DateTime(2024, 1, 31), To.Value);
        }
    }

    // The forms' grids take their colours from the main window.
    static void WithMainWindow(Action Job)
    {
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object OldMain = Main.GetValue(null);
        var Made = OldMain == null ? new FrmMain() : null;
        if (Made != null) Main.SetValue(null, Made);
        try { Job(); }
        finally
        {
            Main.SetValue(null, OldMain);
            if (Made != null) Made.Dispose();
        }
    }

    [Fact]
    public void TheVacationsListKeepsTheViewedFilterWhenBothBalanceOptionsAreOn()
    {
        WithMainWindow(() =>
        {
            using (var List = new ViewVacations())
            {
                var Choices = (StyledCheckBoxes)typeof(ViewVacations).GetField("choicesList", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(List);
                Choices.AddChoice("Only Viewed", "", true);
                Choices.AddChoice("Only Not Viewed", "", false);
                Choices.AddChoice("Only In deficit", "", true);
                Choices.AddChoice("Only In Surplus", "", true);
                string Where = (string)typeof(ViewVacations).GetMethod("WhereClous", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(List, null);
                // The dates' conditions (hidden statements) follow.
                Assert.StartsWith(" And ( vacationrequests.SetViewer IS NOT NULL )", Where);
            }
        });
    }

    [Fact]
    public void TheAmountTipShowsOnTheEmployeeCodeAfterAnotherCellOfTheRow()
    {
        const BindingFlags Own = BindingFlags.NonPublic | BindingFlags.Instance;
        string Format = DatabaseProperties._ammFormat;
        DatabaseProperties._ammFormat = "0";
        try
        {
            WithMainWindow(() =>
            {
                using (var Form = new AdditionsandDeductions())
                {
                    var T = typeof(AdditionsandDeductions);
                    var Grid = (XtrEnterDataGrid)T.GetField("XAdditionsandDeductions", Own).GetValue(Form);
                    // The columns that the tip reads, under the keys the form gives them.
                    Grid.AddTextColumn("SearchAgentCard");
                    Grid.AddTextColumn("Value");
                    Grid.AddDateColumn("FromDate", "FromDate", 100, false, "");
                    Grid.AddDateColumn("ToDate", "ToDate", 100, false, "");
                    StartDatabase("CREATE TABLE AdditionsandDeductions (AdditionsandDeductionsID nvarchar(50), AddSQL nvarchar(200), DedSQL nvarchar(200))",
                        "INSERT INTO AdditionsandDeductions VALUES ('Bonus', '', '')");
                    // The definition chosen in the header (its box's name lookup is hidden).
                    typeof(XtrSearchData).GetField("_value", Own).SetValue(T.GetField("SearchAgentExist", Own).GetValue(Form), "Bonus");
                    Grid.Rows.Count = 1;
                    Grid["SearchAgentCard", 0] = "Ann";
                    bool Shown = false;
                    ((ToolTip)typeof(Dalratra.Controls.Forms.XtrForm).GetField("EnShwTp", Own).GetValue(Form)).Popup += (s, e) => Shown = true;
                    var Hover = T.GetMethod("XAdditionsandDeductions_CellMouseEnterLeave", Own);
                    // The mouse crosses the row's amount cell on its way to the employee code.
                    Hover.Invoke(Form, new object[] { Grid, new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs(0, Grid.Cols["Value"].Index, Rectangle.Empty) });
                    Hover.Invoke(Form, new object[] { Grid, new TenTec.Windows.iGridLib.iGCellMouseEnterLeaveEventArgs(0, Grid.Cols["SearchAgentCard"].Index, Rectangle.Empty) });
                    Assert.True(Shown);
                }
            });
        }
        finally { DatabaseProperties._ammFormat = Format; }
    }
}
