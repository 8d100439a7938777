using System;
using System.Data;
using System.Globalization;
using System.IO;
using Dalratra.Classes;
using Dalratra.Classes.Database;
using Xunit;

// 010's offline cache files: a query's table written by SpOfflineTools.ExportToXml and read back by ImportFromXml.
public class OfflineCacheFileTests
{
    [Fact]
    public void ATableWithNumberDateAndDecimalColumnsComesBackFromItsFile()
    {
        CultureInfo Old = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        string File1 = Path.Combine(Path.GetTempPath(), "dalratra-offline-" + Guid.NewGuid().ToString("N") + ".xml");
        try
        {
            DataTable T = new DataTable();
            T.Columns.Add("Qty", typeof(int));
            T.Columns.Add("Day", typeof(DateTime));
            T.Columns.Add("Price", typeof(decimal));
            T.Columns.Add("Name", typeof(string));
            T.Rows.Add(7, new DateTime(2024, 3, 1, 12, 0, 0), 2.5m, "Pen");
            SpOfflineTools.ExportToXml(new TBReader(T), File1);
            DataTable R = SpOfflineTools.ImportFromXml(File1);
            Assert.Equal(4, R.Columns.Count);
            Assert.Equal(new object[] { 7, new DateTime(2024, 3, 1, 12, 0, 0), 2.5m, "Pen" }, R.Rows[0].ItemArray);
        }
        finally
        {
            CultureInfo.CurrentCulture = Old;
            File.Delete(File1);
        }
    }
}
