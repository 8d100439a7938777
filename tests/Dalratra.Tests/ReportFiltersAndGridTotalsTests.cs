using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Threading;
using Dalratra;
using Dalratra.Classes;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Reports.DinamicReports;
using TenTec.Windows.iGridLib;
using Xunit;

// 010's report filters, its report field texts and the totals row of the report grids, used as the reports use them.
[Collection("Dalratra settings")]
public class ReportFiltersAndGridTotalsTests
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

    [Fact]
    public void AFractionalRateIsWrittenWithADotUnderACommaCulture()
    {
        CultureInfo Was = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            string Text = new GeneralReportFields().GetFieldStatament(0, "Bills", "", 1.5, false);
            Assert.Contains("1.5", Text);
            Assert.DoesNotContain("1,5", Text);
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = Was;
        }
    }

    [Fact]
    public void TheEmployeePlaceholderOfAPaymentFormulaTakesTheEmployee()
    {
        string Qry = ReportsTools.GetQuery("Sum(Amount) From Loans Where Employee = @IDemployee@", "E7", 0, 0, null);
        Assert.Equal("SELECT SUM(AMOUNT) FROM LOANS WHERE EMPLOYEE = 'E7'", Qry);
    }

    static iGrid GridOf(params double[] Values)
    {
        var Grid = new iGrid();
        Grid.Cols.Add("Amount");
        foreach (double V in Values)
            Grid.Rows.Add().Cells[0].Value = V;
        return Grid;
    }

    [Fact]
    public void TheLargestOfNegativeValuesIsTheOneNearestZero()
    {
        WithMainWindow(() =>
        {
            using (iGrid Grid = GridOf(-5, -2, -9))
            {
                var Totals = new GridTotalsClass(Grid);
                Totals.Visible = true;
                Assert.Equal(-2d, (double)Call(Totals, typeof(GridTotalsClass), "LargestValue", 0));
            }
        });
    }

    [Fact]
    public void ShowingLabelsAfterTheRowsWereReloadedKeepsWorking()
    {
        WithMainWindow(() =>
        {
            using (iGrid Grid = GridOf(3, 4))
            {
                var Totals = new GridTotalsClass(Grid);
                Totals.Visible = true;
                Grid.Rows.Clear();
                Grid.Rows.Add().Cells[0].Value = 6d;
                Totals.ShowLabels = true;
                Assert.True(Totals.ShowLabels);
            }
        });
    }

    [Fact]
    public void OnlyConfirmedNotesAreThoseWithACheckValue()
    {
        var Report = (DueNotePapers)FormatterServices.GetUninitializedObject(typeof(DueNotePapers));
        GC.SuppressFinalize(Report);
        WithLanguage(() =>
        {
            using (var Choices = new StyledCheckBoxes())
            {
                // The report's choices as its FormReady adds them, with NotConfirmed cleared.
                Choices.AddChoice("Checked", "CheckedNotes", true);
                Choices.AddChoice("EntrySide", "Confirmed", true);
                Choices.AddChoice("WithoutEntrySide", "NotConfirmed", false);
                typeof(Dalratra.Forms.Inherits.FinalReport).GetField("CheckBoxes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(Report, Choices);
                Assert.Contains("(NoteCheckValue <> 0)", (string)Call(Report, typeof(DueNotePapers), "StatusCondition"));
                Choices.Items["WithoutEntrySide"].Checked = true;
                Choices.Items["EntrySide"].Checked = false;
                Assert.Contains("(NoteCheckValue = 0)", (string)Call(Report, typeof(DueNotePapers), "StatusCondition"));
            }
        });
    }
}
