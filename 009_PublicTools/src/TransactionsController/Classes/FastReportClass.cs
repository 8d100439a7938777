/*
 * Prints FastReport templates with no print dialog, using one Report that is created on first use
 * and reused after that. The array overload reads the file, printer and query from fixed positions
 * and passes them on. Failures come back as the exception message, and success comes back as an
 * empty string.
 */
using FastReport;
using System;
using PublicTools;
namespace TransactionsController.Classes
{
    public static class FastReportClass
    {
        private static Report _fReport;

        private static Report FastControl
        {
            get
            {
                if (_fReport == null)
                {
                    _fReport = new Report();
                }
                return _fReport;
            }
        }

        public static string PrintTemplate(string FileLocation, string PrinterName, string CustomQuery)
        {
            try
            {
                FastControl.Load(FileLocation);
                FastControl.PrintSettings.ShowDialog = false;
                // When the printer name has no value, Printer keeps whatever value the shared
                // instance already holds.
                if (!Functions.NoValue(PrinterName))
                {
                    FastControl.PrintSettings.Printer = PrinterName;
                }
                FastControl.Print();
                return "";
            }
            catch (Exception e)
            {

                return e.Message;
            }
        }
        public static string PrintTemplate(string[] Args)
        {
            // Index 0 is not read. For example, {"x", "a.frx"} gives FileLocation "a.frx" and an
            // empty printer and query.
            string FileLocation = Args.Length > 1 ? Args[1] : "";
            string PrinterName = Args.Length > 2 ? Args[2] : "";
            string CustomQuery = Args.Length > 3 ? Args[3] : "";
            if (Functions.NoValue(FileLocation))
            {
                return "Can not do this job without a file location";
            }
            else
            {
                return PrintTemplate(FileLocation, PrinterName, CustomQuery);
            }
        }
    }
}
