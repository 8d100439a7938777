using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Tools;
using Xunit;

// 010's salaries report time cells, the renumbering tool's date filter and the ledger totals report's field list.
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
}
