/*
 * Lists the installed Windows printers, makes a named one the system default and applies
 * orientation and paper size to it. WindowsPrinters loads the names on first read and keeps them,
 * so printers installed later are not seen. PrinterIndex searches that cached list ignoring case.
 * SetWindowsPrinter uses PrinterIndex to stop on unknown names, then calls SetDefaultPrinter and
 * SetPrinterDefualtPaperSize, which passes a PrinterData to yPrinterSettings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    public class PrintingTools
    {
        List<string> _printer;
        yPrinterSettings tt;
        List<SpPrinterSitings> uu;
        /// <summary>
        /// Win32 call from winspool that returns false on failure; because SetLastError is set, the
        /// error code can then be read with Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("winspool.Drv", EntryPoint = "SetDefaultPrinter", SetLastError = true, CharSet = CharSet.Auto)]
        public static extern bool SetDefaultPrinter(String Name);
        public List<string> WindowsPrinters
        {
            get
            {
                if (_printer == null) _printer = GetPrinter ();
                return _printer;
            }
        }
        List<string> GetPrinter()
        {
            List<string> prn = new List<string>();
            foreach (string s in PrinterSettings.InstalledPrinters)
            {
                prn.Add(s.ToString());
            }
            return prn;
        }
        public int PrinterIndex(string PrinterName)
        {
            PrinterName = PrinterName.ToUpper();
            // The loop condition reads WindowsPrinters before _printer is indexed, which fills the
            // cache on first use; no match returns -1.
            for (int i = 0; i < WindowsPrinters.Count; i++)
                if (_printer[i].ToUpper() == PrinterName)
                    return i;
            return -1;
        }
        public void SetPrinterDefualtPaperSize(string PrinterName,int Pp ,bool WidePage,int PageSizeIndex)
        {
            if (tt == null) tt = new yPrinterSettings();
            PrinterData pi = new PrinterData();
            pi.Size = PageSizeIndex;
            pi.Duplex = 3;
            pi.Orientation = WidePage ? PaperOrientation.Landscape : PaperOrientation.Portrait;
            pi.source = PaperSource.Default;
            tt.ChangePrinterSetting(PrinterName, pi);
        }
        public void SetWindowsPrinter(string PrinterName, bool WidePage,int PageSizeIndex)
        {
            if (PrinterIndex(PrinterName)<0) return;
            SetDefaultPrinter(PrinterName);
            SetPrinterDefualtPaperSize(PrinterName, 3, WidePage,PageSizeIndex);
        }
        public List<StringAndInt> GetPageSizes (string PrinterName)
        {
            if (uu== null) uu= new List<SpPrinterSitings>();
           return null ;
        }
    }
}
