/*
 * Prints FastReport templates without a dialog, using one Report instance that is created on first
 * use and shared across calls. The array overload reads file, printer and query from argument
 * positions 1 to 3, and both overloads return a message instead of throwing.
 */
using System;
using FastReport;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace TransactionsController.Classes
{
    public static class FastReportClass
    {
        static Report _fReport = null;
        static FastReport.Report FastControl
        {
            get
            {
                if (_fReport == null) _fReport = new Report();
                return _fReport;
            }
        }

        /// <summary>
        /// Returns "" on success or the exception message. A blank PrinterName leaves the printer
        /// that the loaded report selects.
        /// </summary>
        public static string PrintTemplate(string FileLocation, string PrinterName, string CustomQuery)
        {
            try
            {
                FastControl.Load(FileLocation);
                
                FastControl.PrintSettings.ShowDialog = false;
                if (!PrinterName.NoValue()) FastControl.PrintSettings.Printer = PrinterName;
                FastControl.Print();
                return "";
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
        }
        /// <summary>
        /// Index 0 is skipped, so {"print", "a.frx", "P1"} gives file a.frx, printer P1 and an
        /// empty query. A missing file location returns a message without printing.
        /// </summary>
        public static string PrintTemplate(string[] Args)
        {
            string FileLocation = Args.Length > 1 ? Args[1] : "";
            string PrinterName = Args.Length > 2 ? Args[2] : "";
            string CustomQuery = Args.Length > 3 ? Args[3] : "";
            if (FileLocation.NoValue()) return "Can not do this job without a file location";
            return PrintTemplate(FileLocation, PrinterName, CustomQuery);
        }
    }
}
