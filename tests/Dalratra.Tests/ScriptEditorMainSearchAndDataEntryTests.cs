using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Forms.InheritsXtra.HTMLPrint;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.MainForms;
using Xunit;

// 010's script editor as its callers open it, the main window's command search, the print designs' server listing,
// a number box's save clause, the price controller's manual rows and the main page's entry rows, used as their forms
// use them.
[Collection("Dalratra settings")]
public class ScriptEditorMainSearchAndDataEntryTests
{
    static object Call(object On, Type Of, string Method, params object[] Args)
    {
        try
        {
            return Of.GetMethod(Method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(On, Args);
        }
        catch (TargetInvocationException ex)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
    }

    static FieldInfo Field(Type Of, string Name)
    {
        return Of.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
    }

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

    // The forms and grids take their theme from the main window.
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

    // The editor is closed as a user closes it: with Cancel (the close box) or with OK. Showing a dialog turns on the
    // program's catching of all errors, which is put back afterwards.
    static StringAndBool EditScript(bool Accept)
    {
        bool OldCatch = DatabaseVoids.CatchAllErrors;
        try
        {
            using (var Editor = new FrmJavascriptEditor())
            {
                Editor.Shown += (s, e) => Editor.BeginInvoke((Action)(() => { if (Accept) Editor.SetAccepted(); else Editor.Close(); }));
                return Editor.ShowMe("var a = 1;", "");
            }
        }
        finally
        {
            DatabaseVoids.CatchAllErrors = OldCatch;
        }
    }

    [Fact]
    public void TheScriptEditorHandsBackTheScriptOnlyWhenItIsAccepted()
    {
        WithMainWindow(() =>
        {
            Assert.False(EditScript(false).BoolValue);
            StringAndBool Accepted = EditScript(true);
            Assert.True(Accepted.BoolValue);
            Assert.Equal("var a = 1;", Accepted.StringValue);
        });
    }

    [Fact]
    public void TheMainSearchFindsACommandByItsTextOrItsName()
    {
        using (var Search = new FormMainSearch())
        {
            var Commands = new DataTable();
            Commands.Columns.Add("CommandName", typeof(string));
            Commands.Columns.Add("Text", typeof(string));
            Commands.Columns.Add("Type", typeof(Dalratra.Controls.Ribbon.CommandType));
            Commands.Columns.Add("Image", typeof(System.Drawing.Image));
            Commands.Columns.Add("Related", typeof(object));
            Commands.Rows.Add("Xtra.Bills.Sales", "Sales invoice", Dalratra.Controls.Ribbon.CommandType.None, null, null);
            Commands.Rows.Add("Xtra.Cards.Items", "Items", Dalratra.Controls.Ribbon.CommandType.None, null, null);
            Field(typeof(FormMainSearch), "commandsTable").SetValue(Search, Commands);
            Field(typeof(FormMainSearch), "isSearching").SetValue(Search, true);
            var Box = (Elegant.Ui.TextBox)Field(typeof(FormMainSearch), "searchBox").GetValue(Search);
            var Results = (System.Windows.Forms.ToolStrip)Field(typeof(FormMainSearch), "resultsMenu").GetValue(Search);

            Box.Text = "invoice";
            Call(Search, typeof(FormMainSearch), "SearchCommands");
            Assert.Single(Results.Items);
            Assert.Equal("Xtra.Bills.Sales", Results.Items[0].Name);

            Results.Items.Clear();
            Box.Text = "Cards";
            Call(Search, typeof(FormMainSearch), "SearchCommands");
            Assert.Single(Results.Items);
            Assert.Equal("Xtra.Cards.Items", Results.Items[0].Name);
        }
    }

    [Fact]
    public void TheDesignServersListingShowsItsDesigns()
    {
        using (var Import = new ImportDesignFromWeb())
        {
            string Page = "<ul><li><a href=\"Invoice.xml\">XML File Invoice<font>.xml</a>\n<li><a href=\"Invoice.html\">XML File Invoice<font>HTML.html</a>\n<li></ul>";
            var Found = (List<string>)Call(Import, typeof(ImportDesignFromWeb), "FindAll_XML", Page);
            Assert.Equal(2, Found.Count);
            Assert.Contains("Invoice<font>.xml", Found[0]);
        }
    }

    [Fact]
    public void AFractionalNumberIsSavedWithAPointWhateverTheCulture()
    {
        CultureInfo Old = Thread.CurrentThread.CurrentCulture;
        Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try
        {
            using (var Number = new XtrDataNumber())
            {
                Number.SaveInField = "Price";
                Number.AllowSaveData = true;
                Number.Value = 2.5;
                string Clause = (string)Call(null, typeof(Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods), "BuildNumberSaveClause", Number, null);
                Assert.EndsWith("2.5", Clause);
            }
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = Old;
        }
    }

    [Fact]
    public void DeletingARowAboveAManualPriceKeepsTheFlagOnThatPrice()
    {
        WithMainWindow(() =>
        {
            using (var Grid = new XtrEnterDataGrid())
            {
                var Prices = new PriceControler("", false, Grid, null, null, null, null, null, null, null);
                ((List<int>)Field(typeof(PriceControler), "manualPriceRows").GetValue(Prices)).Add(3);
                MethodInfo Deleted = typeof(PriceControler).GetMethod("OnRowDeleted", BindingFlags.Instance | BindingFlags.NonPublic);
                Deleted.Invoke(Prices, new object[] { Grid, Activator.CreateInstance(Deleted.GetParameters()[1].ParameterType, 1, "") });
                Assert.True((bool)Call(Prices, typeof(PriceControler), "IsManualRow", 2));
                Assert.False((bool)Call(Prices, typeof(PriceControler), "IsManualRow", 3));
            }
        });
    }

    // The main page's entry grid: a new row takes the page's currency in the currency column, and a credit card row
    // is saved as a bond that carries its amount, like a cheque row, before the row counts as saved.
    [Fact]
    public void ANewMainPageRowTakesThePagesCurrency()
    {
        WithMainWindow(() =>
        {
            using (var Page = new Dalratra.Forms.FrmMainPage(new System.Windows.Forms.MonthCalendar()))
            {
                string Currency = StringTable.StringTable.GetString2(11784);
                foreach (string Key in new[] { Dalratra.Forms.DProp.RowKey, Currency, Dalratra.Forms.DProp.nRate }) Page.EntryGrid.AddText(Key);
                Page.EntryGrid.Rows.Add();
                Field(typeof(Dalratra.Forms.FrmMainPage), "LocalCurrency").SetValue(Page, "USD");
                MethodInfo Changed = typeof(Dalratra.Forms.FrmMainPage).GetMethod("OnGridRowChanged", BindingFlags.Instance | BindingFlags.NonPublic);
                Call(Page, typeof(Dalratra.Forms.FrmMainPage), "OnGridRowChanged", Page.EntryGrid, Activator.CreateInstance(Changed.GetParameters()[1].ParameterType, 0, ""));
                Assert.Equal("USD", Page.EntryGrid[Currency, 0]);
            }
        });
    }

    [Fact]
    public void ACreditCardRowOfTheMainPageIsSavedAsABond()
    {
        WithMainWindow(() => RelatedFormsAndBillsToolsTests.WithStandIn(() =>
        {
            foreach (string S in new[] { "CREATE TABLE acEntries (ID int, acEntryDate float, acUserID float, acCurrencyID int, acCurrencyValue float, acNotes nvarchar(50), acProjectID int, acBranchID int, acCostCenterID int, EntryWeight float)",
                "INSERT INTO acEntries (ID) VALUES (0)",
                "CREATE TABLE acEntryDt (EntryID int, AccountID int, CurrencyID int, Debit float, CurrencyDebit float, Credit float, CurrencyCredit float, Notes nvarchar(50))" })
                new System.Data.SqlClient.SqlCommand(S, Statics.DataConnection).ExecuteNonQuery();
            // The day that the program reads from the server when it starts.
            DateTime? OldToday = Statics.TodayValue;
            Statics.TodayValue = DateTime.Today;
            try
            {
                using (var Page = new Dalratra.Forms.FrmMainPage(new System.Windows.Forms.MonthCalendar()))
                {
                    var Grid = Page.EntryGrid;
                    foreach (string Key in new[] { "colState", "colDebit", "colCredit", "colFCAmount", "colAccount", "colProfCenter", "colDocument", "colCurrency", "colSum", "colRate" }) Grid.AddText(Key);
                    Grid.Rows.Add();
                    Grid.Cells[0, "colState"].AuxValue = new Dalratra.Forms.BillSelection { Kind = Dalratra.Forms.BillAction.CreditCard, Text = "4", IsDirty = true };
                    Grid["colDebit", 0] = 50.0; Grid["colFCAmount", 0] = 1.0; Grid["colAccount", 0] = "12"; Grid["colProfCenter", 0] = "1";
                    Call(Page, typeof(Dalratra.Forms.FrmMainPage), "SaveRow", 0);
                    Assert.Equal("0", Grid.Rows[0].Tag);
                    Assert.Equal(50.0, Convert.ToDouble(new System.Data.SqlClient.SqlCommand("SELECT Credit FROM acEntryDt WHERE AccountID = 12", Statics.DataConnection).ExecuteScalar()));
                }
            }
            finally { Statics.TodayValue = OldToday; }
        }));
    }
}
