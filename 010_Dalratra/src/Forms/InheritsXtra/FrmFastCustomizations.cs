/*
 * Lets the user edit the tabid<0 rows of a per-form parameters table for the DataForm passed to
 * CustomizeForm, in an editable grid. CustomizeForm must run first, because it stores that
 * DataForm before showing the dialog and every handler reads it. On load the grid columns are
 * built, then the stored rows are read into the grid, and on OK those rows are deleted and rebuilt
 * from the grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.InheritsXtra
{
    public partial class FrmFastCustomizations : Dalratra.Controls.Forms.FormOKCancel
    {
        /// <summary>
        /// Set only by CustomizeForm; until then every handler that reads it would throw.
        /// </summary>
        DataForm DataF;
        public FrmFastCustomizations()
        {
            InitializeComponent();
        }

        private void frmUsersParameters_FormWillBeLoad(object c, EventArgs e)
        {
            // The checkbox shows only when xTable's string form equals MainTable.
            chkDontstoreFmb.Visible = DataF.xTable.ToString() == DataF.MainTable;
            Initialize_DataGrid();
        }

        private void FillRows()
        {
            var readerinsert = Functions.GetTBReader(
                "Select * from " + DataF.xTable.ToString() + "." + DataF.MainTable + "parameters where tabid<0",
                DataAccessingType.Function);
            // Adds five spare rows for new entries, e.g. three stored rows give an eight-row grid.
            XtrGridTools.SetRowsCount(readerinsert.Count + 5, XtraEnterDataGrid1);
            while (readerinsert.Read())
            {
                XtraEnterDataGrid1["ColName", readerinsert.CurrentRowIndex] = readerinsert["Name"];
                XtraEnterDataGrid1["userid", readerinsert.CurrentRowIndex] = readerinsert["userid"];
                XtraEnterDataGrid1["DefWidth", readerinsert.CurrentRowIndex] = readerinsert["DefWidth"];
                XtraEnterDataGrid1["Visibled", readerinsert.CurrentRowIndex] = readerinsert["Visibled"];
                XtraEnterDataGrid1["Printer", readerinsert.CurrentRowIndex] = readerinsert["Printer"];
                XtraEnterDataGrid1["UserGroup", readerinsert.CurrentRowIndex] = readerinsert["UserGroup"];
            }
        }

        private void Initialize_DataGrid()
        {
            XtraEnterDataGrid1.AddSearchColumn("ColName", "Column name", true, ICardType.FastTemplate);
            XtraEnterDataGrid1.AddNumber("DefWidth", "DefWidth", false, "", "", "0");
            XtraEnterDataGrid1.AddSearchColumn("userid", "User", false, ICardType.Users);
            XtraEnterDataGrid1.AddSearchColumn("UserGroup", "User group", false, ICardType.UsersGroups);
            List<TowStringsValue> items = new List<TowStringsValue>();
            // Each image name serves as both the value and the shown text of the Visibled
            // dropdown.
            TBReader imagesReader = Functions.GetTBReader("SELECT Name FROM Imagetable ", DataAccessingType.Function);
            while (imagesReader.Read()) items.Add(new TowStringsValue(imagesReader.GetString(0), imagesReader.GetString(0)));
            XtrGridTools.AddComo(XtraEnterDataGrid1, "Visibled", "User", 100, items, false);

            // The Printer dropdown lists the printers installed on this machine when the form
            // loads.
            items = new List<TowStringsValue>(); foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters) items.Add(new TowStringsValue(printerName, printerName));
            XtrGridTools.AddComo(XtraEnterDataGrid1, "Printer", "Printer", 100, items, false);
        }
        public void CustomizeForm(DataForm _frm)
        {
            DataF = _frm;
            // The form is shown only after DataF is set, so FormWillBeLoad can read it.
            ShowMeAsDialog();
        }

        private void frmUsersParameters_Accepted_1(object c, System.ComponentModel.CancelEventArgs e)
        {
            SaveThis();
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; a null result leaves an empty literal.
        /// </summary>
        private static string SqlText(object value)
        {
            string text = Functions.CString(value);
            return text == null ? null : text.Replace("'", "''");
        }

        /// <summary>
        /// Parses with the user's culture and writes with the invariant one, so 12,5 under a
        /// comma-decimal culture becomes 12.5; Convert.ToDecimal throws on non-numeric text.
        /// </summary>
        private static string SqlNumber(object value)
        {
            decimal number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
            return number.ToString(CultureInfo.InvariantCulture);
        }

        private void SaveThis()
        {
            // All tabid<0 rows are deleted first, so the inserts below replace the whole set
            // rather than merge with it.
            Functions.ExcuteThis("Delete From " + DataF.xTable.ToString() + "." + DataF.MainTable + "parameters where tabid<0");
            for (int i = 0; i < XtraEnterDataGrid1.Rows.Count; i++)
            {
                // Rows with no column name are skipped, which drops the blank spare rows.
                if (!Functions.NoText(XtraEnterDataGrid1["ColName", i]))
                {
                    // Each optional cell adds its column name and its value together, keeping both
                    // lists aligned; e.g. Price with width 80 gives Name, Othername and
                    // 'Price',80.
                    string SaveQuery = "Name";
                    string ValuesQuery = "'" + SqlText(XtraEnterDataGrid1["ColName", i]) + "'";
                    if (!Functions.NoText(XtraEnterDataGrid1["DefWidth", i]))
                    {
                        SaveQuery += ", Othername";
                        ValuesQuery += "," + SqlNumber(XtraEnterDataGrid1["DefWidth", i]);
                    }
                    if (!Functions.NoText(XtraEnterDataGrid1["userid", i]))
                    {
                        SaveQuery += ", UpadteTime";
                        ValuesQuery += ",'" + SqlText(XtraEnterDataGrid1["userid", i]) + "'";
                    }
                    if (!Functions.NoText(XtraEnterDataGrid1["Visibled", i]))
                    {
                        SaveQuery += ", Printer";
                        ValuesQuery += ",'" + SqlText(XtraEnterDataGrid1["Visibled", i]) + "'";
                    }
                    if (!Functions.NoText(XtraEnterDataGrid1["Printer", i]))
                    {
                        SaveQuery += ", BarcodeSchema";
                        ValuesQuery += ",'" + SqlText(XtraEnterDataGrid1["Printer", i]) + "'";
                    }
                    if (!Functions.NoText(XtraEnterDataGrid1["UserGroup", i]))
                    {
                        SaveQuery += ", ControlParams";
                        ValuesQuery += ",'" + SqlText(XtraEnterDataGrid1["UserGroup", i]) + "'";
                    }
                    Functions.InsertValues(161, SaveQuery, ValuesQuery);
                }
            }
        }

        private void frmUsersParameters_FormLoaded(object c, EventArgs e)
        {
            // Called before FillRows so the stored rows are written into a fresh record.
            XtraEnterDataGrid1.NewRecord();
          FillRows();
        }
    }
}
