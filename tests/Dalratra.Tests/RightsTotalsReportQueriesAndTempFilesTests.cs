using System;
using System.IO;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Xunit;

// Plain jobs of 010 that need no database: a user's rights on a card (AccessLevel), the ledger reports' running
// totals (String2Double6Collection), the POS reports' query text (SecriptGenerator) and the temporary file that a
// stored Excel export opens in (spFilesTools.OpenInTemp).
public class RightsTotalsReportQueriesAndTempFilesTests
{
    [Fact]
    public void RevokingAllRightsClearsTheItemEditAndCardNumberRights()
    {
        AccessLevel L = new AccessLevel();
        L.SetAll(4);
        L.SetAll(0);
        Assert.Equal(new object[] { 0, 0, false }, new object[] { L.EditItemsForPosted, L.EditItemsForUnPosted, L.ChangeCardNumber });
    }

    [Fact]
    public void TotalsOfALabelWithALeadingSpaceAddUpInOneRow()
    {
        String2Double6Collection C = new String2Double6Collection();
        C.AddValues(" Cash", "USD", 1, 2, 0, 0, 0, 0);
        C.AddValues(" Cash", "USD", 1, 2, 0, 0, 0, 0);
        Assert.Single(C);
        Assert.Equal(new[] { 2.0, 4.0 }, new[] { C[0].Number1, C[0].Number2 });
    }

    [Fact]
    public void AReportQueryKeepsItsWhereAndGroupByApart()
    {
        SecriptGenerator G = new SecriptGenerator();
        G.SelectStatement = "SELECT WH_NO, SUM(AMOUNT) AS AMOUNT FROM Receipts";
        G.GroupByFields = "WH_NO";
        Assert.Matches(@"FROM Receipts\s+Group By WH_NO$", G.ToString());
        G.AddCondition("WH_NO", "3", ValueType.Number);
        Assert.Matches(@"FROM Receipts\s+Where\s+WH_NO = 3\s+Group By WH_NO$", G.ToString());
    }

    [Fact]
    public void AStoredFileOpensInTempAgainWithItsNewExtension()
    {
        spFilesTools T = new spFilesTools();
        string First = T.OpenInTemp(new byte[] { 1 }, "xls");
        string Second = null;
        try
        {
            Second = T.OpenInTemp(new byte[] { 2 }, "csv");
            Assert.True(File.Exists(Second));
            Assert.EndsWith(".csv", Second);
            Assert.Equal(new byte[] { 2 }, File.ReadAllBytes(Second));
        }
        finally
        {
            File.Delete(First);
            if (Second != null) File.Delete(Second);
        }
    }
}
