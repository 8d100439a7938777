using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Tools.RelatedForm;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Xunit;

// 010's related-form statements and bill tools: the SELECT of the entries workflow, the rows the special offers
// take, and the fields a bill's import leaves out (on a SQL Server stand-in of the test's own, through the program's
// connection Statics.DataConnection). Hidden column names are the stand-in's digits (GetString2(id) gives the id).
[Collection("Dalratra settings")]
public class RelatedFormsAndBillsToolsTests
{
    // The grids take their colours from the main window and their terms from the language pack; both are put back.
    static void WithMainWindow(Action Job)
    {
        var Old = new List<SpLanguage>(ProgramLanguage.Items);
        if (ProgramLanguage.Items.Count == 0)
            ProgramLanguage.Items.Add(new SpLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/Language/English.xml")));
        FieldInfo Main = typeof(Statics).Assembly.GetType("Launcher.ProgramEntry").GetField("MainForm");
        object OldMain = Main.GetValue(null);
        var Made = OldMain == null ? new FrmMain() : null;
        if (Made != null) Main.SetValue(null, Made);
        try { Job(); }
        finally
        {
            Main.SetValue(null, OldMain);
            if (Made != null) Made.Dispose();
            ProgramLanguage.Items.Clear();
            ProgramLanguage.Items.AddRange(Old);
        }
    }

    [Fact]
    public void BillAndTransferStatementsNameTheirAmountAndTypeColumns()
    {
        string Bills = new GeneralStatementsBuilder(ICardType.EntryBills).GetStatement();
        Assert.Contains(" ecasrentryamount AS dndentryamount,", Bills);
        string Transfers = new GeneralStatementsBuilder(ICardType.TransferWithEntry).GetStatement();
        Assert.Contains(" virement.virementtype AS `type`,", Transfers);
    }

    [Fact]
    public void ARowWithALetteredItemCodeAndAQuantityGoesToTheOffers()
    {
        WithMainWindow(() =>
        {
            var Grid = new XtrEnterDataGrid();
            Grid.AddSearchColumn("21854", "Item", true, ICardType.Items);
            Grid.AddNumber("22378", "22378", true, 100, "", "", null, "0.##", 0, "");
            Grid.Rows.Count = 1;
            // The item column shows the code the item search found.
            Grid.Cells[0, "21854"].Value = "PEN";
            Grid["22378", 0] = 3.0;
            var Offers = new SpOffersTools(Grid, null, null, null, null, null);
            var Valid = typeof(SpOffersTools).GetMethod("Valid", BindingFlags.NonPublic | BindingFlags.Instance);
            Assert.True((bool)Valid.Invoke(Offers, new object[] { 0 }));
            Grid.Dispose();
        });
    }

    [Fact]
    public void ALineAtItsOwnPriceKeepsWithinThePriceChangeRights()
    {
        const string Over = "لن تفيد أي محاولات! سعر الوحدة في هذه الفاتورة لديك صلاحية التعديل فقط مادام مسموحا به تجاريا! \r\n" + "You are not allowed to set the unit price currently, you have just change privilege!";
        // The refusal is a stored message that is not shown.
        DatabaseProperties.ProgramMessages.AddItem(Over, false, true);
        try
        {
            WithMainWindow(() =>
            {
                using (var Form = new Dalratra.Forms.InheritsDalratra.DataForm())
                {
                    var Grid = new XtrEnterDataGrid();
                    foreach (string Key in new[] { "Quan", "LiTotal", "discount", "ItemUnitType", "BigVariable_PriceInArb" }) Grid.AddTextColumn(Key);
                    Grid.Rows.Count = 1;
                    Grid["Quan", 0] = 1.0; Grid["LiTotal", 0] = 10.0; Grid["discount", 0] = 0.0;
                    // An edited bill whose line was priced at 10, with no extra or discount allowed.
                    var Tools = (BillsTools)FormatterServices.GetUninitializedObject(typeof(BillsTools));
                    Tools.EGDetails = Grid;
                    typeof(BillsTools).GetField("BillWForm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Tools, Form);
                    typeof(BillsTools).GetField("IsEditable", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Tools, true);
                    typeof(BillsTools).GetField("CachedTotalTwo", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Tools, 10.0);
                    var Check = typeof(BillsTools).GetMethod("CheckPriceDeviation", BindingFlags.Instance | BindingFlags.NonPublic);
                    Assert.True((bool)Check.Invoke(Tools, new object[] { 0 }));
                    Grid.Dispose();
                }
            });
        }
        finally { DatabaseProperties.ProgramMessages.Items.RemoveAll(Item => Item.Key == Over); }
    }

    [Fact]
    public void ABorrowBillsCommittedCurrencyConvertsItsOwnRowOnly()
    {
        WithMainWindow(() =>
        {
            using (var Form = new Dalratra.Forms.DataEntry.Warehouses.FrmBorrowBillOLD())
            {
                var Grid = (Dalratra.Controls.EnterData.EnterDataGrid)typeof(Dalratra.Forms.DataEntry.Warehouses.FrmBorrowBillOLD).GetField("LowerGrid", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);
                // The grid's first column, then currency, rate, the two amounts and their converted values.
                foreach (string Key in new[] { "No", "klIdHwkCGeg", "X8RdHeUyOqW", "WMgdHGy5xKD", "tONdHbqGESe", "fQPdHtI4bx3", "Bn8dH8KWNMo" }) Grid.AddText(Key, Key, 100, false);
                Grid.Rows.Count = 2;
                Grid["X8RdHeUyOqW", 0] = "2"; Grid["WMgdHGy5xKD", 0] = "10";
                Grid["X8RdHeUyOqW", 1] = "4"; Grid["tONdHbqGESe", 1] = "5";
                // The cursor has moved on to the first row when the second row's currency commits.
                Grid.CurrentCell = Grid.Cells[0, 0];
                var Committed = typeof(Dalratra.Forms.DataEntry.Warehouses.FrmBorrowBillOLD).GetMethod("OnCurrencyCellCommitted", BindingFlags.Instance | BindingFlags.NonPublic);
                Committed.Invoke(Form, new object[] { Grid, new TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs(1, 1) });
                Assert.Equal((5.0 * 4).ToString(DatabaseProperties.ValuesFormat), Grid["Bn8dH8KWNMo", 1]);
                Assert.Null(Grid["fQPdHtI4bx3", 0]);
            }
        });
    }

    // A SQL Server stand-in of the test's own behind the program's connection; a failed statement throws instead of
    // opening the error window.
    internal static void WithStandIn(Action Job)
    {
        var Free = new TcpListener(IPAddress.Loopback, 0);
        Free.Start();
        int Port = ((IPEndPoint)Free.LocalEndpoint).Port;
        Free.Stop();
        string Data = Path.Combine(Path.GetTempPath(), "dalratra-standin-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Data);
        string Root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../");
        Process Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + Path.GetFullPath(Root + "stubs/SqlServerStandIn/bin/Debug/SqlServerStandIn.dll") + "\" " + Port + " \"" + Data + "\"") { UseShellExecute = false });
        string OldConnection = Statics.DataConnection.ConnectionString;
        bool OldCatch = Statics.CatchError;
        try
        {
            Statics.DataConnection.Close();
            Statics.DataConnection.ConnectionString = "Data Source=127.0.0.1," + Port + ";Initial Catalog=Shop;User ID=sa;Password=sa";
            for (int i = 0; ; i++)
                try { Statics.DataConnection.Open(); break; } catch when (i < 50) { System.Threading.Thread.Sleep(200); }
            Statics.CatchError = false;
            Job();
        }
        finally
        {
            Statics.CatchError = OldCatch;
            Statics.DataConnection.Close();
            Statics.DataConnection.ConnectionString = OldConnection;
            try { Server.Kill(); } catch { }
            try { Directory.Delete(Data, true); } catch { }
        }
    }

    static void Run(params string[] Statements)
    {
        foreach (string S in Statements) new SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
    }

    [Fact]
    public void TheImportLeavesOutTheFieldsSetForItsForm()
    {
        WithStandIn(() =>
        {
            Run("CREATE TABLE MD010 (MD01001 int, MD00001 nvarchar(50), MD11004 nvarchar(50))",
                "INSERT INTO MD010 VALUES (43, 'FrmBill', 'Discount'), (43, 'FrmOrder', 'Tax')");
            using (var Form = new Dalratra.Forms.InheritsDalratra.DataForm { Name = "FrmBill" })
            {
                var Relations = FormatterServices.GetUninitializedObject(typeof(Dalratra.Controls.BillRelationsDropDown));
                typeof(Dalratra.Controls.BillRelationsDropDown).GetField("m_DataFrm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Relations, Form);
                var Left = typeof(Dalratra.Controls.BillRelationsDropDown).GetProperty("KillFields", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Relations);
                Assert.Equal(new[] { "Discount" }, (List<string>)Left);
            }
        });
    }

    [Fact]
    public void TheQuickRemainMenuSpreadsALineOverItsSerialsExpiryDates()
    {
        WithMainWindow(() => WithStandIn(() =>
        {
            Run("CREATE TABLE ItemOrderHeeds (IOH_ID int, ITM_ID nvarchar(20), IOH_EstablishDate datetime, IOH_ExpiryDate datetime)",
                "CREATE TABLE ItemsStoresSerials (IOH_ID int, STR_ID int, SR_Serial nvarchar(20), ISS_Qut float)",
                "CREATE TABLE Stores (STR_ID int, STR_Read int)",
                "INSERT INTO Stores VALUES (1, 1)",
                "INSERT INTO ItemOrderHeeds VALUES (1, 'PEN', '2024-01-01', '2030-01-01'), (2, 'PEN', '2024-02-01', '2031-01-01')",
                "INSERT INTO ItemsStoresSerials VALUES (1, 1, 'S1', 3), (2, 1, 'S1', 10)");
            using (var Form = new Dalratra.Forms.InheritsDalratra.DataForm())
            using (var Store = new XtrSearchData())
            {
                var Grid = new XtrEnterDataGrid();
                Grid.AddTextColumn("No");
                foreach (string Key in new[] { "ITM_ID", "UNT_ID", "IOH_Id", "IOH_Serial", "IOH_ExpiryDate", "SR_Serial", "IOH_Notes", "MIV_ID", "TBL_ID", "CostPrice", "RestQut", "QutityType" }) Grid.AddTextColumn(Key);
                Grid.AddNumber("IOH_Qut", "IOH_Qut", false, "", "", "0.##");
                Grid.AddNumber("IOH_BonusQut", "IOH_BonusQut", false, "", "", "0.##");
                Grid.Rows.Count = 1;
                Grid["ITM_ID", 0] = "PEN"; Grid["UNT_ID", 0] = "1"; Grid["IOH_Serial", 0] = "S1"; Grid["IOH_Qut", 0] = 5.0;
                var Menu = new BillExpiryDateMenu(Form, Grid, Store);
                typeof(BillExpiryDateMenu).GetMethod("QuickRemain_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Menu, new object[] { null, EventArgs.Empty });
                // 3 from the batch that expires first, the other 2 on a new line from the next one.
                Assert.Equal(new[] { 3.0, 2.0 }, new[] { Convert.ToDouble(Grid["IOH_Qut", 0]), Convert.ToDouble(Grid["IOH_Qut", 1]) });
                Assert.Contains("2030", Convert.ToString(Grid["IOH_ExpiryDate", 0]));
                Assert.Contains("2031", Convert.ToString(Grid["IOH_ExpiryDate", 1]));
                Grid.Dispose();
            }
        }));
    }
}
