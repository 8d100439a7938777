using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.ViewData;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Tools;
using Xunit;

// 010's salaries report time cells, the renumbering tool's date filter, the ledger totals report's field list and the
// general journal's footer totals.
[Collection("Dalratra settings")]
public class SalariesRenumberingAndLedgerTests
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

    static void SetField(object On, string Name, object Value)
    {
        On.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(On, Value);
    }

    // The reports read their terms from the language pack that the program's start loads, which is put back afterwards.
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

    [Fact]
    public void TheSalariesReportShowsTheHoursAndMinutesOfATime()
    {
        var Report = (SalariesReport)FormatterServices.GetUninitializedObject(typeof(SalariesReport));
        // Day 2 at 03:05 is 27 hours and 5 minutes.
        var Text = (string)Call(Report, typeof(SalariesReport), "TimeText", new DateTime(2024, 1, 2, 3, 5, 0));
        Assert.Contains("27", Text);
        Assert.EndsWith("5", Text);
    }

    [Fact]
    public void TheRenumberingDateFilterKeepsRecordsUpToTheEndDate()
    {
        var Tool = (FrmEnumerateAgain)FormatterServices.GetUninitializedObject(typeof(FrmEnumerateAgain));
        var From = new XtrDataDate();
        var To = new XtrDataDate();
        From.PrepareMe();
        To.PrepareMe();
        SetField(Tool, "startDate", From);
        SetField(Tool, "endDate", To);
        From.Value = new DateTime(2024, 1, 1);
        To.Value = new DateTime(2024, 1, 31);
        Assert.Equal(" WHERE (EntryDate>=" + From.DateValue + " AND EntryDate<" + (To.DateValue + 1d) + ")", (string)Call(Tool, typeof(FrmEnumerateAgain), "BuildDateFilterText", "EntryDate", " WHERE "));
    }

    [Fact]
    public void TheLedgerTotalsQueryShowsTheTitleAndTheTypeColumnsAfterTheDate()
    {
        var Report = (TotalsGeneralLedger)FormatterServices.GetUninitializedObject(typeof(TotalsGeneralLedger));
        var Fields = new Dalratra.Controls.Explorer.StyledCheckBoxes();
        foreach (string Tag in new[] { "Date", "Title", "Type" })
            Fields.Items.Add(new ListViewItem(Tag) { Tag = Tag });
        var Company = new XtrSearchData();
        Company.Value = "1";
        SetField(Report, "ChkFields", Fields);
        SetField(Report, "CurrencySearch2", Company);
        var Query = (string)Call(Report, typeof(TotalsGeneralLedger), "BuildFieldSummary", "");
        Assert.Contains("`a`.`Title` AS 'Title'", Query);
        Assert.Contains("AS 'Type/Branch/User'", Query);
    }

    [Fact]
    public void TheJournalFooterAddsTheRowsOfOneTitleTogether()
    {
        var Journal = (GeneralJournal)FormatterServices.GetUninitializedObject(typeof(GeneralJournal));
        GC.SuppressFinalize(Journal);
        var Table = new DataTable();
        foreach (string Name in new[] { "Title", "Title1", "Debit", "Credit", "Currency" }) Table.Columns.Add(Name);
        // Two entries of one title, each read from the database as its own text.
        Table.Rows.Add(new string("Cash".ToCharArray()), "Cash", "10", "0", "");
        Table.Rows.Add(new string("Cash".ToCharArray()), "Cash", "20", "0", "");
        Table.Rows.Add("Bank", "Bank", "0", "5", "");
        WithLanguage(() =>
        {
            using (var Grid = new ObdavoReportGrid { FooterValuesType = ReportGridFooterValues.Col0TermCol1Value })
            {
                SetField(Journal, "dataTable", Table);
                SetField(Journal, "ReportGrid", Grid);
                SetField(Journal, "accountFilter", new XtrSearchData());
                SetField(Journal, "filterCheckBox", new Dalratra.Controls.Ribbon.XtrCheckBox());
                SetField(Journal, "CurrencySearch2", new XtrSearchData());
                // No dates chosen.
                SetField(Journal, "FromDate2", new XtrDataDate());
                SetField(Journal, "ClosingDate", new XtrDataDate());
                Call(Journal, typeof(GeneralJournal), "FillReport");
                Assert.Equal(3, Grid.Footer.Rows.Count);
                Assert.Equal(new object[] { "Cash", 30.0, "Bank", 5.0, 25.0 },
                    new[] { Grid.Footer.Rows[0].Cells[0].Value, Grid.Footer.Rows[0].Cells[1].Tag, Grid.Footer.Rows[1].Cells[0].Value, Grid.Footer.Rows[1].Cells[2].Tag, Grid.Footer.Rows[2].Cells[3].Tag });
            }
        });
    }
}
