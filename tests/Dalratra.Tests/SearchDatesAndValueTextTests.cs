using System;
using System.Data;
using System.Globalization;
using System.Reflection;
using System.Threading;
using Dalratra.Classes;
using TALNEVAN.EmployeeController;
using Xunit;

// What the search boxes, the date and number boxes and the statements make of plain input.
public class SearchDatesAndValueTextTests
{
    [Fact]
    public void SearchConditionsFindTheTypedWordsInAnyField()
    {
        DataTable T = new DataTable();
        T.Columns.Add("Name");
        T.Columns.Add("Code");
        T.Rows.Add("Blue pen", "P1");
        T.Rows.Add("Paper", "pen-2");
        T.Rows.Add("Ink", "I1");
        Assert.Equal(2, T.Select(Functions.SearchRandomFields("pen", new[] { "Name", "Code" })).Length);
        Assert.Equal(1, T.Select(Functions.SearchStatement("blue pen", "Name,Code", " ")).Length);
        Assert.Equal(" ( Code = N'P1' ) ", Functions.FindKeyCondition("P1", "Code"));
    }

    [Fact]
    public void DatesAreReadAndSavedAsTyped()
    {
        Assert.Equal(new DateTime(2024, 2, 29), Functions.GetDateFromFormatText("29/02/2024", "dd/mm/yyyy"));
        Assert.Equal(new DateTime(2024, 3, 25, 10, 20, 30), Functions.GetMiladiDate("10:20:30 2024/03/25"));
        Assert.Equal("Cast('2024-3-5T14:30:15:0.0' As DateTime)", Functions.GetDateSaveValue(new DateTime(2024, 3, 5, 14, 30, 15)));
    }

    [Fact]
    public void NumbersKeepTheirSignPointAndStepAndBytesTheirTwoDigits()
    {
        MethodInfo Val = typeof(EnCoding).GetMethod("Val", BindingFlags.Static | BindingFlags.NonPublic, null, new[] { typeof(string) }, null);
        Assert.Equal(-5d, Val.Invoke(null, new object[] { "-5" }));
        Assert.Equal(12.5d, Val.Invoke(null, new object[] { "12.5" }));
        Assert.Equal(-15d, Functions.GetRound(-17, 5, RoundType.RoundUP));
        CultureInfo Was = Thread.CurrentThread.CurrentCulture;
        try
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Assert.Equal("1.5", Functions.ValueToSQLText(1.5, XtrColType.Number));
        }
        finally
        {
            Thread.CurrentThread.CurrentCulture = Was;
        }
        Assert.Equal("0x01ff", Functions.ConvertBytesToString(new byte[] { 1, 255 }));
    }

    [Fact]
    public void ANumberedTreeGrowsFromItsRootsAndEventsAreKnownByName()
    {
        DataTable T = new DataTable();
        T.Columns.Add("ID", typeof(int));
        T.Columns.Add("MainID", typeof(int));
        T.Rows.Add(1, DBNull.Value);
        T.Rows.Add(2, 1);
        var Tree = Functions.GetObjectsTree(T, "ID", "MainID", "", true);
        Assert.Single(Tree);
        Assert.Equal(1, Tree[0].Count);
        Assert.Equal(EventType.AfterInsert, Functions.StringToEvent("AfterInsert"));
    }
}
