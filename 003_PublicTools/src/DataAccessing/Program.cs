/*
 * Entry point: fixes the number format of this thread, and the default for threads created later,
 * to a dot decimal separator and comma grouping, so numbers are formatted and parsed the same
 * under any regional setting, then hands the service to the service control manager.
 */
using System.Globalization;
using System.Threading;

namespace DataAccessing
{
    static class Program
    {
        private static DataAccessingService MainService;

        static void Main()
        {
            CultureInfo currentCulture = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            currentCulture.NumberFormat.NumberDecimalSeparator = ".";
            currentCulture.NumberFormat.NumberGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = currentCulture;
            CultureInfo.DefaultThreadCurrentCulture = currentCulture;

            MainService = new DataAccessingService();

            System.ServiceProcess.ServiceBase.Run(MainService);
        }
    }
}
