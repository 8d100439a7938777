using System;
using System.Collections.Generic;
using Microsoft.Office.Interop.Excel;
using System.Reflection;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Dalratra.Classes
{
    /// <summary>
    /// Opens one workbook through a private Excel instance and reads the first MaxCols columns of
    /// each sheet into yDataTable objects, caching both the sheet list and the tables read.
    /// </summary>
    public class ExcelFileLoader
    {
        #region Attributes

        /// <summary>
        /// Location Value of Loaded File.
        /// </summary>
        public string LoadedFileLocation;

        /// <summary>
        /// Has File Been Loaded.
        /// </summary>
        public bool FileLoaded;

        /// <summary>
        /// Excel Application Temp File.
        /// </summary>
        private Microsoft.Office.Interop.Excel.Application oXLap = null;

        /// <summary>
        /// List of Excel Books.
        /// </summary>
        private Workbooks oXLWkBks;

        /// <summary>
        /// Excel Book.
        /// </summary>
        private Workbook oXLWkBk;

        /// <summary>
        /// Missing Values.
        /// </summary>
        private object oMissing;

        /// <summary>
        /// List of Sheets.
        /// </summary>
        private List<Worksheet> oSheets;

        /// <summary>
        /// List of Sheets.
        /// </summary>
        private List<yDataTable> yDataSheets;

        /// <summary>
        /// Control Label to Show Status.
        /// </summary>
        public Control MyLabel;

        /// <summary>
        /// Maximum Number of Columns to Load.
        /// </summary>
        private int MaxCols = 40;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor of Class.
        /// </summary>
        public ExcelFileLoader()
        {
            //Set Local Attributes Defaults.
            LoadedFileLocation = "";
            FileLoaded = false;
            oMissing = System.Reflection.Missing.Value;
            oSheets = null;
            yDataSheets = null;
            MyLabel = null;
            MaxCols = 40;
        }

        /// <summary>
        /// Constructor of Class - with file location.
        /// </summary>
        public ExcelFileLoader(string Lc)
        {
            //Set Local Attributes Defaults.
            LoadedFileLocation = "";
            FileLoaded = false;
            oMissing = System.Reflection.Missing.Value;
            oSheets = null;
            yDataSheets = null;
            MyLabel = null;
            MaxCols = 40;
            LoadFromFileLocation(Lc);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves all opened Excel Books.
        /// </summary>
        public void SaveBooks()
        {

            // Needs LoadFromFileLocation to have run first, because oXLWkBks is assigned only
            // there. A book that fails to save is skipped so the rest are still saved.
            if (oXLWkBks != null && oXLWkBks.Count > 0)
            {
                foreach (Workbook xCWB in oXLWkBks)
                {
                    try { xCWB.Save(); }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Closes All Opened Books.
        /// </summary>
        public void CloseBook()
        {
            if (oXLWkBks != null && oXLWkBks.Count > 0)
            {
                foreach (Workbook xCWB in oXLWkBks)
                {
                    try
                    {
                        // Passing false closes without saving, so unsaved changes are lost unless
                        // SaveBooks ran first.
                        xCWB.Close(false, oMissing, oMissing);
                        Marshal.ReleaseComObject(xCWB);
                    }
                    catch { }
                }
                // Released only after every book in it has been closed and released.
                Marshal.ReleaseComObject(oXLWkBks);
                oXLWkBks = null;
            }
            if (oXLap != null)
            {
                oXLap.Quit();
                Marshal.ReleaseComObject(oXLap);
                oXLap = null;
            }

            // Ends the process of the instance this object started, if it is still running.
            // Other processes with this name are left running.
            Process[] AllProcesses = Process.GetProcessesByName(SysFuncs.OfficeExcelExe());
            foreach (Process ProcEach in AllProcesses) 
            { if (oXLPid != 0 && ProcEach.Id == oXLPid) { try { ProcEach.Kill(); } catch { } } }
        }

        /// <summary>
        /// Process Id of the Excel instance started by this object.
        /// </summary>
        private int oXLPid = 0;

        [DllImport("user32.dll")]
        private static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);

        /// <summary>
        /// Shows the Excel Window.
        /// </summary>
        public void Show()
        {
            // Does nothing until a workbook has been loaded.
            if (oXLap == null) return;
            oXLap.Visible = true;
            oXLap.WindowState = XlWindowState.xlMaximized;
        }

        /// <summary>
        /// Loads the Excel Workbook from File.
        /// </summary>
        /// <param name="FileLc">File Location</param>
        public void LoadFromFileLocation(string FileLc)
        {
            LoadedFileLocation = FileLc;
            // Each call starts a new Excel instance and replaces oXLap and oXLWkBks with it.
            oXLap = new Microsoft.Office.Interop.Excel.ApplicationClass();
            oXLWkBks = oXLap.Workbooks;
            try { GetWindowThreadProcessId((IntPtr)oXLap.Hwnd, out oXLPid); } catch { }
            try
            {
                oXLWkBk = oXLWkBks.Open(LoadedFileLocation,
                    oMissing, oMissing, oMissing, oMissing, oMissing,
                    oMissing, oMissing, oMissing, oMissing, oMissing,
                    oMissing, oMissing, oMissing, oMissing);
                FileLoaded = true;
            }
            catch (Exception)
            {
                // A failed open closes the books and quits the instance instead of passing the
                // exception on.
                FileLoaded = false;
                CloseBook();
            }
        }

        #endregion

        #region Getters

        /// <summary>
        /// Gets List of Sheet Names.
        /// </summary>
        public List<string> MySheetsNames
        {
            get
            {
                List<Worksheet> Shs = Sheets;
                if (Shs == null) return null;
                List<string> MyL = new List<string>();
                foreach (Worksheet Sh in Shs)
                    MyL.Add(Sh.Name);
                return MyL;
            }
        }

        /// <summary>
        /// Gets List of Sheets.
        /// </summary>
        public List<Worksheet> Sheets
        {
            get
            {
                if (oXLWkBk == null)
                    return null;
                // The list is built once and reused, so sheets added to the workbook later are not
                // seen.
                if (oSheets == null)
                {
                    oSheets = new List<Worksheet>();
                    foreach (object Sh in oXLWkBk.Worksheets)
                        oSheets.Add((Worksheet)Sh);
                }
                return oSheets;
            }
        }

        /// <summary>
        /// Returns the cached table whose ID equals Sh. Otherwise it reads Sheets[Sh], where Sh is
        /// a zero-based position in the sheet list, and caches the result.
        /// </summary>
        public yDataTable GetSheetData(int Sh)
        {
            if (yDataSheets == null)
                yDataSheets = new List<yDataTable>();
            foreach (yDataTable sh in yDataSheets)
                if (sh.ID == Sh) return sh;

            yDataTable oDT = GetSheetData(Sheets[Sh]);
            oDT.ID = Sh;
            yDataSheets.Add(oDT);
            return oDT;
        }

        /// <summary>
        /// Gets Excel Sheet as a .Net DataTable.
        /// </summary>
        /// <param name="Sh">Sheet</param>
        /// <returns>DataTable</returns>
        public yDataTable GetSheetData(Worksheet Sh)
        {
            //Create a New DataTable
            yDataTable oRet = new yDataTable();

            // Always adds MaxCols columns, whatever the sheet holds. The "00" format keeps names
            // two digits wide, so the seventh column is "Var07".
            while (oRet.ColsCount < MaxCols)
            {
                string CN = "Var" + (oRet.ColsCount + 1).ToString("00");
                oRet.AddColumn(CN, CN, OptionType.None);
            }
            // Counts empty rows that may be skipped. The counter is never reset, so reading stops
            // after 10 empty rows in total, not 10 in a row.
            int MaxRows = 10;
            System.Collections.Generic.List<object> ArRow = null;
            int R = 1;

            // Reads the fixed block A1 to row 100, column MaxCols, in one call. Value2 of a
            // multi-cell range is a 1-based 2-D array, which is why R starts at 1.
            Range oRg = (Range)Sh.Range[Sh.Cells[1, 1], Sh.Cells[100, MaxCols]];
            object[,] oVals = (object[,])oRg.Value2;
            while (MaxRows > 0 && R <= oVals.GetUpperBound(0))
            {
                ArRow = ReadRowValues(oVals, R);
                if (ArRow == null) MaxRows--;
                else
                {
                    yDataRow oYRow = oRet.AddRow();
                    // ArRow always holds exactly MaxCols entries, so every column index is in
                    // range.
                    for (int c = 0; c < MaxCols; c++)
                        oYRow[c] = ArRow[c];
                }
                R++;
            }
            
            return oRet;
        }

        /// <summary>
        /// Returns null when every cell in the row is flagged by Functions.NoText. Otherwise it
        /// returns MaxCols values with null in place of the flagged cells.
        /// </summary>
        private List<object> ReadRowValues(object[,] oVals, int Row)
        {
            List<object> oRet = new List<object>();
            int ItmsCount = 0;
            object ItmValue = null;
            for (int col = 1; col <= MaxCols; col++)
            {
                ItmValue = oVals[Row, col];
                if (Functions.NoText(ItmValue)) oRet.Add(null);
                else
                {
                    oRet.Add(ItmValue);
                    ItmsCount++;
                }
            }
            if (ItmsCount > 0) return oRet;
            else return null;
        }

        #endregion

    }
}
