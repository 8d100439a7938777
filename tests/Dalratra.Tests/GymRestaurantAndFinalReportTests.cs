using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Gym;
using Dalratra.Forms.DataEntry.Manufacture;
using Dalratra.Forms.DataEntry.Restaurant;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Xunit;

// 010's gym employees' cards and attendance subscriptions, the manufacturing form's item rows and the restaurant's
// value list and administration, used as their forms use them.
[Collection("Dalratra settings")]
public class GymRestaurantAndFinalReportTests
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

    // The forms' grids take their theme from the main window.
    static void WithMainWindow(Action Job)
    {
        WithLanguage(() => WithMain(Job));
    }

    static void WithMain(Action Job)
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
    }

    static T Field<T>(object On, string Name)
    {
        return (T)On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(On);
    }

    [Fact]
    public void EnteringAnEmployeesCardNumberAfterTheFormLoadedAddsTheSuffixOnce()
    {
        using (var Card = new GymEmployeesCards())
        {
            Call(Card, typeof(GymEmployeesCards), "OnFormLoaded", Card, EventArgs.Empty);
            var Number = Field<XtrDataText>(Card, "cardNumberText");
            Number.Value = "12";
            Call(Number, typeof(Control), "OnEnter", EventArgs.Empty);
            // The stand-in's hidden strings are the ids' digits: the suffix is "6458".
            Assert.Equal("126458", Number.Value);
        }
    }

    [Fact]
    public void AnAttendanceSubscriptionsCoachAndProjectAreFoundByTheirOwnFields()
    {
        WithMainWindow(() =>
        {
            using (var Subscription = new FrmGymAttendancesSubscription())
            {
                var Coach = Field<XtrSearchData>(Subscription, "srhEndDate");
                var Project = Field<XtrSearchData>(Subscription, "srhBranch");
                Assert.Same(Coach, Functions.FindControlBySaveInField(Coach.SaveInField, Subscription));
                Assert.Same(Project, Functions.FindControlBySaveInField(Project.SaveInField, Subscription));
            }
        });
    }

    [Fact]
    public void AnItemGoesIntoTheEmptyLastRowAndTheEnteredRowsStay()
    {
        var Form = (ManufacturingForm)FormatterServices.GetUninitializedObject(typeof(ManufacturingForm));
        GC.SuppressFinalize(Form);
        WithMainWindow(() =>
        {
            using (var Grid = new XtrEnterDataGrid())
            {
                Grid.AddSearchColumn("ItemCode", "ItemCode", false, ICardType.Items);
                // One item entered, and the empty row for the next one.
                Grid.Rows.Count = 2;
                Grid.Cells[0, 0].Value = "PEN";
                int Row = (int)Call(Form, typeof(ManufacturingForm), "GetNextRowIndex", Grid, "ItemCode");
                Assert.Equal(1, Row);
                Assert.Equal("PEN", Grid.Cells[0, 0].Value);
                Assert.Equal(3, Grid.Rows.Count);
            }
        });
    }

    [Fact]
    public void TheValueListShowsOnlyTheGivenValues()
    {
        WithLanguage(() =>
        {
            using (var Select = new FrmSelectFromValues())
            {
                typeof(FrmSelectFromValues).GetField("TheList", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(Select, new List<TowStringsValue> { new TowStringsValue("T1", "Table 1"), new TowStringsValue("T2", "Table 2") });
                Call(Select, typeof(FrmSelectFromValues), "FrmSelectFromValues_FormWillBeLoad", Select, EventArgs.Empty);
                var Grid = Field<TenTec.Windows.iGridLib.iGrid>(Select, "theGrid");
                Assert.Equal(2, Grid.Rows.Count);
                Assert.Equal("T1", Grid.Rows[0].Key);
            }
        });
    }

    // The restaurant administration's currency field searches the currencies.
    [Fact]
    public void TheRestaurantAdministrationsCurrencySearchesTheCurrencies()
    {
        WithMainWindow(() =>
        {
            using (var Administration = new RestaurantAdministration())
            {
                var Currency = (XtrSearchData)Functions.FindControlBySaveInField("CURRENCY_NO", Administration);
                Assert.Equal(ICardType.Currency, Currency.SearchAutoType);
            }
        });
    }
}
