// A printer's default paper settings (size, duplex, orientation, source) written to Windows' print spooler, as
// SetWindowsPrinter makes the chosen printer the default one beside them.
using System;
using System.Runtime.InteropServices;

namespace Dalratra.Forms.InheritsXtra.HTMLPrint
{
    /// <summary>Page orientation as the spooler stores it (DMORIENT_*).</summary>
    public enum PaperOrientation
    {
        Portrait = 1,
        Landscape = 2
    }

    /// <summary>The paper tray; Default leaves the printer's own tray as it is.</summary>
    public enum PaperSource
    {
        Default = 0
    }

    /// <summary>The settings PrintingTools hands over: Size is the spooler's paper size number (DMPAPER_*), Duplex its duplex
    /// mode (DMDUP_*: 1 simplex, 2 vertical, 3 horizontal).</summary>
    public class PrinterData
    {
        public int Size;
        public int Duplex;
        public PaperOrientation Orientation = PaperOrientation.Portrait;
        public PaperSource source = PaperSource.Default;
    }

    // The page sizes of one printer, as PrintingTools.GetPageSizes keeps them; nothing shows their members, so it has none.
    public class SpPrinterSitings
    {
    }

    /// <summary>Writes a printer's default settings through the spooler (OpenPrinter, GetPrinter/SetPrinter level 2).</summary>
    public class yPrinterSettings
    {
        const int PRINTER_ALL_ACCESS = 0x000F000C;
        const int DM_ORIENTATION = 0x1, DM_PAPERSIZE = 0x2, DM_DEFAULTSOURCE = 0x200, DM_DUPLEX = 0x1000;
        const int DM_IN_BUFFER = 8, DM_OUT_BUFFER = 2;
        // Offsets in DEVMODEW: after the 32-character device name come four shorts, then dmFields.
        const int OffFields = 72, OffOrientation = 76, OffPaperSize = 78, OffDefaultSource = 88, OffDuplex = 94;

        [StructLayout(LayoutKind.Sequential)]
        struct PRINTER_DEFAULTS
        {
            public IntPtr pDatatype;
            public IntPtr pDevMode;
            public int DesiredAccess;
        }

        [DllImport("winspool.Drv", EntryPoint = "OpenPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool OpenPrinter(string pPrinterName, out IntPtr phPrinter, ref PRINTER_DEFAULTS pDefault);
        [DllImport("winspool.Drv", SetLastError = true)]
        static extern bool ClosePrinter(IntPtr hPrinter);
        [DllImport("winspool.Drv", EntryPoint = "GetPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool GetPrinter(IntPtr hPrinter, int Level, IntPtr pPrinter, int cbBuf, out int pcbNeeded);
        [DllImport("winspool.Drv", EntryPoint = "SetPrinterW", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern bool SetPrinter(IntPtr hPrinter, int Level, IntPtr pPrinter, int Command);
        [DllImport("winspool.Drv", EntryPoint = "DocumentPropertiesW", SetLastError = true, CharSet = CharSet.Unicode)]
        static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);

        /// <summary>Sets the printer's default paper size, duplex mode, orientation and (unless Default) tray; true when the
        /// spooler took them.</summary>
        public bool ChangePrinterSetting(string PrinterName, PrinterData data)
        {
            PRINTER_DEFAULTS defaults = new PRINTER_DEFAULTS();
            defaults.DesiredAccess = PRINTER_ALL_ACCESS;
            IntPtr printer;
            if (!OpenPrinter(PrinterName, out printer, ref defaults)) return false;
            IntPtr info = IntPtr.Zero;
            try
            {
                int needed;
                GetPrinter(printer, 2, IntPtr.Zero, 0, out needed);
                if (needed <= 0) return false;
                info = Marshal.AllocHGlobal(needed);
                if (!GetPrinter(printer, 2, info, needed, out needed)) return false;
                // PRINTER_INFO_2: pDevMode is its 8th pointer, pSecurityDescriptor its 13th (left out, so it is not rewritten).
                IntPtr devMode = Marshal.ReadIntPtr(info, 7 * IntPtr.Size);
                if (devMode == IntPtr.Zero) return false;
                Marshal.WriteIntPtr(info, 12 * IntPtr.Size, IntPtr.Zero);

                int fields = Marshal.ReadInt32(devMode, OffFields) | DM_PAPERSIZE | DM_ORIENTATION | DM_DUPLEX;
                Marshal.WriteInt16(devMode, OffPaperSize, (short)data.Size);
                Marshal.WriteInt16(devMode, OffOrientation, (short)data.Orientation);
                Marshal.WriteInt16(devMode, OffDuplex, (short)data.Duplex);
                if (data.source != PaperSource.Default)
                {
                    Marshal.WriteInt16(devMode, OffDefaultSource, (short)data.source);
                    fields |= DM_DEFAULTSOURCE;
                }
                Marshal.WriteInt32(devMode, OffFields, fields);

                // The driver checks and completes the changed settings before they are stored.
                if (DocumentProperties(IntPtr.Zero, printer, PrinterName, devMode, devMode, DM_IN_BUFFER | DM_OUT_BUFFER) < 0) return false;
                return SetPrinter(printer, 2, info, 0);
            }
            finally
            {
                if (info != IntPtr.Zero) Marshal.FreeHGlobal(info);
                ClosePrinter(printer);
            }
        }
    }
}
