/*
 * Forces '.' decimals and ',' grouping on a clone of the thread's culture, makes it the default
 * for new threads too, then runs the jobs service held in a static field.
 */
using System.ServiceProcess;
using System.Globalization;
using System.Threading;

namespace JobsExecuting
{
    static class Program
    {
        public static JobsExecutingService MainService;
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        static void Main()
        {
            // Cloned because the current culture may be read-only.
            CultureInfo j = (CultureInfo)Thread.CurrentThread.CurrentCulture.Clone();
            j.NumberFormat.NumberDecimalSeparator = ".";
            j.NumberFormat.NumberGroupSeparator = ",";
            Thread.CurrentThread.CurrentCulture = j;
            CultureInfo.DefaultThreadCurrentCulture = j;
            MainService = new JobsExecutingService();
            ServiceBase.Run(MainService);
        }
    }
}
