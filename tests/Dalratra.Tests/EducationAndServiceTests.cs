using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Service;
using Dalratra.Forms.DataEntry.Service.Components;
using Dalratra.Forms.DataEntry.SP.Education;
using TenTec.Windows.iGridLib;
using Xunit;

// 010's education lessons (the sessions a school's week makes) and service forms (a service's loaded areas, the plan
// selector's accepted items, a service bill's free detail row). The forms' grids take their terms from the language
// pack and their colours from the main window, which are put back afterwards.
[Collection("Dalratra settings")]
public class EducationAndServiceTests
{
    const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

    static void Set(object On, string Field, object Value) { On.GetType().GetField(Field, Any).SetValue(On, Value); }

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

    [Fact]
    public void LessonsAreMadeOnTheSchoolsDaysOnly()
    {
        WithMainWindow(() =>
        {
            var Form = new FrmCustomizeLessons();
            // A school that teaches on Saturdays only, over the week from Saturday 6 June 2026 at 09:00.
            Set(Form, "SATURDAY", true);
            Set(Form, "workTime", new DateTime(2026, 6, 6, 9, 0, 0));
            Set(Form, "start_workTime", new DateTime(2026, 6, 12));
            var Grid = (iGrid)Form.GetType().GetField("DataGrid", Any).GetValue(Form);
            Grid.Cols.Add("FromTime");
            typeof(FrmCustomizeLessons).GetMethod("FormLoaded_Event", Any).Invoke(Form, new object[] { null, EventArgs.Empty });
            var Days = Grid.Rows.Cast<iGRow>().Select(R => R.Cells["FromTime"].Value).OfType<DateTime>().ToList();
            Form.Dispose();
            Assert.Equal(new[] { new DateTime(2026, 6, 6, 9, 0, 0) }, Days);
        });
    }

    [Fact]
    public void AServicesNestedAreasKeepTheirOwnCodes()
    {
        // Services already loaded: plan 3 holds area 7, which holds nothing.
        object Area = new ServieForLoad("7", "");
        Set(Area, "Loaded", true);
        Set(Area, "ChildItems", new List<ServieForLoad>());
        object Plan = new ServieForLoad("3", "");
        Set(Plan, "Loaded", true);
        Set(Plan, "ChildItems", new List<ServieForLoad> { (ServieForLoad)Area });
        var Item = new ServiceItem(new List<ServieForLoad> { (ServieForLoad)Plan });
        Assert.Equal(new[] { "7" }, Item.Items.Select(x => x.ServiceID));
    }

    [Fact]
    public void AnAreaAcceptedInItsDetailsIsListedOnceOnAccept()
    {
        using (var Selector = new PlanSelector())
        {
            var Accepted = new ServiceItem("3");
            var Area = new ServiceControl();
            Area.MyData = new ServiceItem("7") { ChangedAccepted = true };
            Accepted.Items = new List<ServiceItem> { Area.MyData };
            Set(Selector, "acceptedService", Accepted);
            ((System.Windows.Forms.Control)Selector.GetType().GetField("pictureBox", Any).GetValue(Selector)).Controls.Add(Area);
            typeof(PlanSelector).GetMethod("CollectAcceptedItems", Any).Invoke(Selector, null);
            Assert.Equal(new[] { "7" }, Accepted.Items.Select(x => x.ServiceID));
        }
    }

    [Fact]
    public void ABillsRelatedLinesFillTheFreeRowsAndKeepTheFilledOnes()
    {
        WithMainWindow(() =>
        {
            var Bill = new ServiceBill();
            var Grid = (XtrEnterDataGrid)Bill.GetType().GetField("DetailGrid", Any).GetValue(Bill);
            // Both detail rows hold a product: the free row is a new third one, and the two keep their products.
            Grid.Cols.Add("ProductCode");
            Grid.Rows.Count = 2;
            Grid.Cells[0, "ProductCode"].Value = "PEN";
            Grid.Cells[1, "ProductCode"].Value = "INK";
            MethodInfo Free = typeof(ServiceBill).GetMethod("GetFreeRowIndex", Any);
            Assert.Equal(2, (int)Free.Invoke(Bill, null));
            Assert.Equal(new object[] { "PEN", "INK" }, new[] { Grid.Cells[0, "ProductCode"].Value, Grid.Cells[1, "ProductCode"].Value });
            Bill.Dispose();
        });
    }

    [Fact]
    public void AReceiptsDetailsLandInTheJournalColumnsOfTheSameName()
    {
        WithMainWindow(() =>
        {
            var Form = new Receipt();
            typeof(Receipt).GetMethod("ConfigureGrids", Any).Invoke(Form, null);
            var Details = (EnterDataGrid)Form.GetType().GetField("grdDetails", Any).GetValue(Form);
            var Journal = (EnterDataGrid)Form.GetType().GetField("grdJournalDetails", Any).GetValue(Form);
            // One detail row, checked, with a note: the journal row takes both in its own check and note columns.
            Details.Rows.Count = 1;
            Details.Cells[0, 1].Value = true;
            Details.Cells[0, 2].Value = "Paid";
            Journal.Rows.Count = 0;
            typeof(Receipt).GetMethod("SyncGridFromSource", Any).Invoke(Form, null);
            var Row = new[] { Journal.Cells[0, Details.Cols[1].Key].Value, Journal.Cells[0, Details.Cols[2].Key].Value, Journal.Cells[0, 1].Value };
            Form.Dispose();
            Assert.Equal(new object[] { "1", "Paid", null }, Row);
        });
    }
}
