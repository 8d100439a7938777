using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text.RegularExpressions;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Reports.SP.Education;
using Xunit;

// 010's out-of-stock and negative-movements reports build their queries from the ticked choices, the daily activity
// report shows each item row in its unit, the check list fills a bill once per new record, and the course attendance
// view puts its date columns in order; each is run the way its form runs it.
[Collection("Dalratra settings")]
public class StockAndMovementQueriesAndAttendanceTests
{
    static object Call(object On, Type Of, string Method, params object[] Args)
    {
        try
        {
            return Of.GetMethod(Method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(On, Args);
        }
        catch (TargetInvocationException ex)
        {
            System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
            throw;
        }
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

    // The reports' grids take their theme from the main window.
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

    static T Field<T>(object On, string Name)
    {
        return (T)On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(On);
    }

    // A report as its load finds it: the grouping choices in its CheckBoxes and its search boxes empty.
    static T Report<T>(params string[] Ticked)
    {
        var Made = (T)FormatterServices.GetUninitializedObject(typeof(T));
        GC.SuppressFinalize(Made);
        var Choices = new StyledCheckBoxes();
        foreach (string Key in Ticked) Choices.AddChoice(Key, true, Key);
        typeof(FinalReport).GetField("CheckBoxes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Made, Choices);
        foreach (FieldInfo Box in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            if (Box.FieldType == typeof(XtrSearchData)) Box.SetValue(Made, new XtrSearchData());
        return Made;
    }

    [Fact]
    public void GroupingTheOutOfStockReportByWarehouseBuildsItsQueryParts()
    {
        WithMainWindow(() =>
        {
            var Stock = Report<RpOutOfStockPeriod>("Whs");
            Assert.Contains("Whs", (string)Call(Stock, typeof(RpOutOfStockPeriod), "BuildGroupFields", 1));
            Assert.Contains("[Whs] [", (string)Call(Stock, typeof(RpOutOfStockPeriod), "BuildCaseFields", 0));
        });
    }

    [Fact]
    public void TheNegativeMovementsQueryForAnItemHasClosedLiteralsAndJoinedConditions()
    {
        WithMainWindow(() =>
        {
            // The first title choice is the one ticked by default.
            var Movements = Report<RpNegativeItemsMovements>("cTransNo");
            // The item the user picked in the item box; the box's own lookup needs the database.
            typeof(XtrSearchData).GetField("_value", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Field<XtrSearchData>(Movements, "itemSearch"), "PEN");
            string Query = (string)Call(Movements, typeof(RpNegativeItemsMovements), "GetSQL");
            Assert.True(Query.Split('\'').Length % 2 == 1, Query);
            Assert.Contains("(FundQs.i3XLu9qJ81 = 'PEN')AND", Query);
            Assert.DoesNotContain(")(", Query);
        });
    }

    [Fact]
    public void ADailyActivityRowShowsItsPriceInItsOwnUnit()
    {
        WithMainWindow(() =>
        {
            var Activity = (DailyActivity)FormatterServices.GetUninitializedObject(typeof(DailyActivity));
            GC.SuppressFinalize(Activity);
            using (var Grid = new ObdavoReportGrid { Details = new Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid() })
            {
                // The report's rows and cells take the names that the form's code reads and writes.
                var Table = new DataTable();
                string Code = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../010_Dalratra/src/Forms/Reports/DailyActivity.Designer.cs"));
                foreach (string Name in Regex.Matches(Code, @"GetString2\((\d+)\)").Cast<Match>().Select(M => M.Groups[1].Value).Distinct())
                {
                    Table.Columns.Add(Name);
                    Grid.Details.Cols.Add(Name);
                }
                // An item priced 5 a piece, shown in its second unit of 12 pieces.
                DataRow Row = Table.Rows.Add();
                Row["180686"] = 12;
                Row["299360"] = 5;
                typeof(FinalReport).GetField("ReportGrid", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Activity, Grid);
                typeof(DailyActivity).GetField("languageIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Activity, (byte)2);
                typeof(DailyActivity).GetField("showSubtotals", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Activity, true);
                Call(Activity, typeof(DailyActivity), "ComputeActivityTotals", "", Table, Color.White, 1, null, false, "");
                Assert.Equal(60.0, Grid.Details.Rows[0].Cells["27520"].Value);
            }
        });
    }

    [Fact]
    public void ABillOpenedFromTheCheckListIsFilledOncePerNewRecord()
    {
        WithMainWindow(() =>
        {
            var CheckList = (InventoryCheckListXtra)FormatterServices.GetUninitializedObject(typeof(InventoryCheckListXtra));
            var Bill = (FrmBill)FormatterServices.GetUninitializedObject(typeof(FrmBill));
            GC.SuppressFinalize(CheckList);
            GC.SuppressFinalize(Bill);
            using (var Grid = new ObdavoReportGrid { Details = new Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid() })
            using (var Items = new XtrEnterDataGrid())
            {
                typeof(FinalReport).GetField("ReportGrid", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(CheckList, Grid);
                typeof(FrmBill).GetField("GridItems", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Bill, Items);
                Bill.Tag = new TowStringsIntBoolean("Stock", "1", false, 0);
                // The check list hooks the bill it opens once.
                Bill.DataRecordNew += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), CheckList, "OnBillRecordNew");
                Bill.SetDataNew();
                Bill.SetDataNew();
                var Handlers = (Delegate)typeof(Dalratra.Forms.InheritsDalratra.DataForm).GetField("DataRecordNew", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Bill);
                Assert.Single(Handlers.GetInvocationList());
            }
        });
    }

    [Fact]
    public void AttendanceDatesOfASavedFilterAreSortedByDate()
    {
        // With a saved filter the dates come from the attendance alone, in a table of one column.
        var Dates = new DataTable();
        Dates.Columns.Add("Date", typeof(DateTime));
        Dates.Rows.Add(new DateTime(2024, 3, 5));
        Dates.Rows.Add(new DateTime(2024, 3, 2));
        var View = (FrmCourseAttendanceView)FormatterServices.GetUninitializedObject(typeof(FrmCourseAttendanceView));
        GC.SuppressFinalize(View);
        Call(View, typeof(FrmCourseAttendanceView), "SortByDate", Dates);
        Assert.Equal(new DateTime(2024, 3, 2), Dates.Rows[0][0]);
        Assert.Equal(new DateTime(2024, 3, 5), Dates.Rows[1][0]);
    }
}
