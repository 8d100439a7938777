using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Warehouses;
using Xunit;

// 010's warehouse forms: a note paper's currency columns, a bill's rows as the offers read them, the old bill and bond forms'
// rows, pay terms and rates, and an agent card's checks.
// Their grids take the theme from the main window, which reads its terms from the language pack. Reads of the database go to
// the program's connection (Statics.DataConnection), on a SQL Server stand-in of the test's own.
[Collection("Dalratra settings")]
public class WarehouseFormsAndPOSTests
{
    static void WithMainWindow(Action Job)
    {
        var OldLanguages = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object Old = Main.GetValue(null);
        var Made = Old == null ? new FrmMain() : null;
        if (Made != null) Main.SetValue(null, Made);
        try { Job(); }
        finally
        {
            Main.SetValue(null, Old);
            if (Made != null) Made.Dispose();
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(OldLanguages);
        }
    }

    // Runs the job once the program has loaded, on a database made of the statements.
    static void WithDatabase(Action Job, params string[] Statements)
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
        var Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        try
        {
            Statics.DataConnection.Close();
            Statics.DataConnection.ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa";
            for (int i = 0; ; i++)
                try { Statics.DataConnection.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
            foreach (string S in Statements) new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
            ProgramProperties.ProgramLoaded = true;
            Job();
        }
        finally
        {
            Statics.DataConnection.Close();
            Statics.DataConnection.ConnectionString = OldConnection;
            ProgramProperties.ProgramLoaded = OldLoaded;
            try { Server.Kill(); } catch { }
            try { Directory.Delete(Data, true); } catch { }
        }
    }

    static void Call(object Owner, string Method, params object[] Args)
    {
        try { Owner.GetType().GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Owner, Args); }
        catch (TargetInvocationException ex) { throw ex.InnerException; }
    }

    static T Field<T>(object Owner, string Name)
    {
        return (T)Owner.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Owner);
    }

    [Fact]
    public void ANotePapersSavedRowConvertsEachBlankSideThroughTheRate()
    {
        WithMainWindow(() =>
        {
            using (var Note = new FrmNotePapre())
            {
                var Extras = Field<XtrEnterDataGrid>(Note, "eGXtras");
                foreach (string Key in new[] { "12478", "12492", "12514", "12530", "31012" })
                    Extras.AddNumber(Key, Key, false, "", "", "");
                foreach (string Key in new[] { "11784", "83526", "13206" })
                    Extras.AddTextColumn(Key);
                Extras.Rows.Count = 1;
                // Each change would rebuild the table for the entry grid's current row, which this form has not made.
                Extras.PauseEvents = true;
                // Debit given in the row's currency (12492), credit given in local money (12514), rate 4.
                Extras["83526", 0] = "A1";
                Extras["31012", 0] = 4;
                Extras["12492", 0] = 100;
                Extras["12514", 0] = 80;
                var Saved = (DataTable)typeof(FrmNotePapre).GetMethod("BuildSaveTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Note, null);
                Assert.Equal(400.0, (double)Saved.Rows[0]["12478"]);
                Assert.Equal(20.0, (double)Saved.Rows[0]["12530"]);
            }
        });
    }

    [Fact]
    public void ClearingGiftsDropsAnAllGiftLastRowAndKeepsTheOthers()
    {
        WithMainWindow(() =>
        {
            using (var Grid = new XtrEnterDataGrid())
            {
                foreach (string Key in new[] { "ProductID", "Quantity", "GiftQuantity", "FinalPrice", "UnitIndex", "CostCenterID", "Taxes", "FixedPrice", "FixedTotal" })
                    Grid.AddNumber(Key, Key, false, "", "", "");
                Grid.Rows.Count = 2;
                Grid["ProductID", 0] = 101;
                Grid["Quantity", 0] = 2;
                Grid["FinalPrice", 0] = 10;
                Grid["ProductID", 1] = 102;
                Grid["GiftQuantity", 1] = 1;
                var Rows = new BillRowsCollection(Grid, new XtrSearchData(), new XtrSearchData(), new XtrSearchData(), new XtrSearchData(), false, false, true);
                Assert.Equal(1, Grid.Rows.Count);
                Assert.Equal("101", Assert.Single(Rows).ProductID);
            }
        });
    }

    [Fact]
    public void ABillsHistoryMenuKeepsTheRow()
    {
        WithMainWindow(() =>
        {
            using (var Bill = new FrmBillOLD())
            {
                var Grid = Field<Dalratra.Controls.EnterData.EnterDataGrid>(Bill, "GridItems");
                // The row's number, the barcode (its key is a hidden string's id) and a note; the row has no barcode.
                foreach (string Key in new[] { "No", "21854", "Note" })
                    Grid.AddText(Key);
                Grid.Rows.Count = 2;
                Grid["Note", 0] = "first";
                Grid.CurCell = Grid.Cells[0, Grid.Cols["Note"].Index];
                foreach (System.Windows.Forms.Control Item in Grid.CntxGrid.Items)
                    if (Item.Name == "HistoryCount") ((Dalratra.Controls.Ribbon.ObdavoButton)Item).PerformClick();
                Assert.Equal(2, Grid.Rows.Count);
                Assert.Equal("first", Grid["Note", 0]);
            }
        });
    }
    [Fact]
    public void ABillsPriceCellsAreLockedForAUserWhoMayNotChangePrices()
    {
        bool OldLoaded = ProgramProperties.ProgramLoaded;
        // Before the program has loaded no permission is read, so the user may not change the item's price.
        ProgramProperties.ProgramLoaded = false;
        try
        {
            WithMainWindow(() =>
            {
                using (var Bill = new FrmBillOLD())
                {
                    var Grid = Field<Dalratra.Controls.EnterData.EnterDataGrid>(Bill, "GridItems");
                    // The item code and the two price columns (their keys are hidden strings' ids).
                    foreach (string Key in new[] { "21854", "27558", "22354" })
                        Grid.AddText(Key);
                    Grid.Rows.Count = 1;
                    Grid["21854", 0] = "I7";
                    typeof(FrmBillOLD).GetMethod("SetPriceCellsReadOnly", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Bill, new object[] { Grid.Rows[0] });
                    Assert.Equal(TenTec.Windows.iGridLib.iGBool.True, Grid.Rows[0].Cells["27558"].ReadOnly);
                    Assert.Equal(TenTec.Windows.iGridLib.iGBool.True, Grid.Rows[0].Cells["22354"].ReadOnly);
                }
            });
        }
        finally { ProgramProperties.ProgramLoaded = OldLoaded; }
    }
    [Fact]
    public void EditingABillsRateRescalesItsAmounts()
    {
        // The question whether to rescale is answered yes as a stored answer, without showing it.
        DatabaseProperties.ProgramMessages.AddItem("محاسبه نمایم؟", false, true);
        try
        {
            WithMainWindow(() =>
            {
                using (var Bill = new FrmBillOLD())
                {
                    var Grid = Field<Dalratra.Controls.EnterData.EnterDataGrid>(Bill, "GridItems");
                    // The grid's first column holds the row's number.
                    Grid.AddText("No");
                    foreach (string Key in new[] { "AMOUNT", "TOTAL", "PAKE" })
                        Grid.AddNumber(Key, false);
                    Grid.Rows.Count = 1;
                    Grid["AMOUNT", 0] = 1200.0;
                    Grid["TOTAL", 0] = 10.0;
                    // The user changes the rate from 50000 to 60000 on a shown bill.
                    Bill.LastRate = 50000;
                    Bill.NmbRate.Number = 60000;
                    typeof(FrmBillOLD).GetField("IsChanging", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Bill, true);
                    typeof(FrmBillOLD).GetMethod("OnAutoRecalc", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Bill, new object[] { Bill.NmbRate, EventArgs.Empty });
                    Assert.Equal(1000.0, Functions.CNumber(Grid["AMOUNT", 0]), 6);
                    Assert.Equal(100.0, Functions.CNumber(Grid["PAKE", 0]), 6);
                }
            });
        }
        finally { DatabaseProperties.ProgramMessages.Items.RemoveAll(Item => Item.Key == "محاسبه نمایم؟"); }
    }
    [Fact]
    public void ABillOnCreditWithMorePaymentsThanFiveShowsItsPaymentsEditor()
    {
        WithMainWindow(() =>
        {
            using (var Bill = new FrmBillOLD())
            using (var Host = new System.Windows.Forms.Form())
            {
                // The editor is shown in a window of its own, so that its Visible tells its own state.
                var Payments = Field<System.Windows.Forms.Control>(Bill, "EditPayments");
                Host.Controls.Add(Payments);
                Host.Show();
                Payments.Visible = false;
                Bill.CmbPayTerm.Items.Add("Cash");
                Bill.CmbPayTerm.Items.Add("Credit");
                Bill.CmbPayTerm.SelectedIndex = 1;
                Bill.CurrentGuide = "G1";
                var Rows = new List<string> { "CREATE TABLE POSPayments (AccountNumber nvarchar(50), BillType nvarchar(50), BillGuide nvarchar(50))" };
                // Six payments of this bill (its type is the form's name, a hidden string's id) and one of another bill.
                for (int i = 0; i < 6; i++) Rows.Add("INSERT INTO POSPayments VALUES ('5', '166362', 'G1')");
                Rows.Add("INSERT INTO POSPayments VALUES ('5', '166362', 'G2')");
                WithDatabase(() => Call(Bill, "UpdatePayTermState"), Rows.ToArray());
                Assert.True(Payments.Visible);
            }
        });
    }
    [Fact]
    public void ChoosingCreditOnABillAsksForItsAgent()
    {
        WithMainWindow(() =>
        {
            using (var Bill = new FrmBillOLD())
            {
                Bill.CmbPayTerm.Items.Add("Cash");
                Bill.CmbPayTerm.Items.Add("Credit");
                // The form is past its set-up, so the user's choice of a pay term is taken.
                typeof(FrmBillOLD).GetField("gridEditEnabled", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Bill, true);
                WithDatabase(() => Bill.CmbPayTerm.SelectedIndex = 1, "CREATE TABLE POSPayments (AccountNumber nvarchar(50), BillType nvarchar(50), BillGuide nvarchar(50))");
                Assert.True(Field<Dalratra.Controls.EnterData.EnterBySearch>(Bill, "SrhAgent").IsNeeded);
            }
        });
    }
    [Fact]
    public void BalancingABondsRowWithNoCurrencyGivesItTheBillsDefaultCurrency()
    {
        WithMainWindow(() =>
        {
            using (var Bond = new FrmBondOLD())
            {
                var Grid = Field<Dalratra.Controls.EnterData.EnterDataGrid>(Bond, "EntryGrid");
                foreach (string Key in new[] { "No", "CurrencyGuid", "CurrencyRate", "Debit", "Credit", "Debit1", "Credit1" })
                    Grid.AddText(Key);
                Grid.Rows.Count = 1;
                Grid.CurCell = Grid.Cells[0, 1];
                var Currency = Field<Dalratra.Controls.EnterData.EnterBySearch>(Bond, "CurrencySearch");
                // The amounts' format is a setting read by a hidden statement.
                string OldFormat = DatabaseProperties._ammFormat;
                DatabaseProperties._ammFormat = "0.00";
                try
                {
                    // Neither the row nor the bond has a currency; the bond's bill type (the form's name) has currency 2 by default.
                    WithDatabase(() => Call(Bond, "EntryGrid_KeyDown", Grid, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Oemplus)),
                        "CREATE TABLE Bills (BillID nvarchar(50), DefaultCurrency nvarchar(50))",
                        "INSERT INTO Bills VALUES (' Bond', '2')",
                        "CREATE TABLE Currencies (IDField int, ID nvarchar(50), CurrencyName nvarchar(50), Rate float)",
                        "INSERT INTO Currencies VALUES (2, '2', 'Euro', 1.5)");
                }
                finally { DatabaseProperties._ammFormat = OldFormat; }
                Assert.Equal("2", Currency.Value);
                Assert.Equal("2", Grid["CurrencyGuid", 0]);
                Assert.Equal("1.50", Grid["CurrencyRate", 0]);
            }
        });
    }

    [Fact]
    public void AnAgentWithTaxTransfersCanBeSavedButNotDeleted()
    {
        const string Refusal = "لا يمكن حذف هذا الوكيل، حيث يوجد عليه ضرائب بقيمة إحالات";
        // The refusal is a stored message that is not shown.
        DatabaseProperties.ProgramMessages.AddItem(Refusal, false, true);
        // The form reads the user's locks once for the program; this test's user is dropped after it.
        FieldInfo User = typeof(DatabaseProperties).GetField("__UserInfo", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
        object OldUser = User.GetValue(null);
        User.SetValue(null, null);
        try
        {
            WithMainWindow(() => WithDatabase(() =>
            {
                using (var Agent = new AgentsCards())
                {
                    // The agent types are loaded, agent 7 is shown; its account 101 has a tax transfer.
                    Field<Dalratra.Controls.EnterDataDalratra.XtrDataCombo>(Agent, "agentTypeCombo").AddItem("1", "Customer");
                    Agent.CurrentGuide = "7";
                    typeof(XtrSearchData).GetField("_value", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Field<XtrSearchData>(Agent, "agentSearch"), "101");
                    Assert.False(Agent.CancelDataUpdate());
                    Assert.True(Agent.CancelDataDelete());
                }
            },
            "CREATE TABLE MyUsers (UserID nvarchar(50))",
            "CREATE TABLE MyGroups (UserID nvarchar(50), GroupID nvarchar(50))",
            "CREATE TABLE Xtra_SettingsAndStates (ID nvarchar(50), Vlu nvarchar(50))",
            "CREATE TABLE TaxTransfer (AccountType nvarchar(50), AccountNumber nvarchar(50))",
            "INSERT INTO TaxTransfer VALUES ('7', '101')"));
        }
        finally
        {
            User.SetValue(null, OldUser);
            DatabaseProperties.ProgramMessages.Items.RemoveAll(Item => Item.Key == Refusal);
        }
    }
    [Fact]
    public void ABondsCommittedCurrencyConvertsItsOwnRow()
    {
        WithMainWindow(() =>
        {
            using (var Bond = new FrmBondOLD())
            {
                var Grid = Field<Dalratra.Controls.EnterData.EnterDataGrid>(Bond, "EntryGrid");
                foreach (string Key in new[] { "No", "CurrencyGuid", "CurrencyRate", "Debit", "Credit", "Debit1", "Credit1" })
                    Grid.AddText(Key);
                Grid.Rows.Count = 2;
                Grid["CurrencyRate", 0] = "2";
                Grid["Debit1", 0] = "10";
                Grid["CurrencyRate", 1] = "1.5";
                Grid["Debit1", 1] = "200";
                // The second row's currency was committed as the cursor went to the first row.
                Grid.CurCell = Grid.Cells[0, 1];
                string OldFormat = DatabaseProperties._ammFormat;
                DatabaseProperties._ammFormat = "0.00";
                try { Call(Bond, "RowCalculating", 1, false); }
                finally { DatabaseProperties._ammFormat = OldFormat; }
                Assert.Equal("300.00", Grid["Debit", 1]);
                Assert.Null(Grid["Debit", 0]);
            }
        });
    }
}
