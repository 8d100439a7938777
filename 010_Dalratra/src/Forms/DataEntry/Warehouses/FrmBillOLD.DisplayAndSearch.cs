/*
 * Runs the bill form's customer-display output and the items grid's barcode handling.
 * InitializeSerialPort reads the port name and builds scalePort, which SendMessageLines needs, so
 * it must run first. The constructor resizes the add button and wires the grid's context menu,
 * ellipsis buttons and two search hooks. Before a search, a scanned barcode can be swapped for a
 * code stored in TblGoods. When the search starts, a barcode carrying the scan prefix is split
 * into the code and a trailing rate. Menu handlers pass the current row's barcode to database
 * commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Threading;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.Reports;
using Dalratra.Properties;
using TenTec.Windows.iGridLib;
using DataTable = System.Data.DataTable;
using Functions = Dalratra.Classes.Functions;

namespace Dalratra.Forms.DataEntry.Warehouses
{
    public partial class FrmBillOLD : FormDataEntry
    {
        private void InitializeSerialPort()
        {
            // An empty port name after trimming leaves scalePort unset, so no display output is
            // prepared.
            CustomerInterfacePort = DatabaseProperties.CustomerInterfacePort.Trim();
            if (CustomerInterfacePort.Length > 0)
            {
                scalePort = new SerialPort();
                scalePort.BaudRate = 9600;
                scalePort.DataBits = 8;
                scalePort.PortName = CustomerInterfacePort;
                scalePort.Parity = Parity.Even;
                scalePort.StopBits = StopBits.One;
                // Both timeouts are 1 ms, so a read or write that cannot finish at once throws
                // instead of waiting.
                scalePort.ReadTimeout = 1;
                scalePort.WriteTimeout = 1;
            }
        }

        private void SendMessageLines(string firstLine, string secondLine)
        {
            // Writes only when the port name has more than one character.
            if (CustomerInterfacePort.Length > 1)
            {
                WritePaddedLine(firstLine);
                WritePaddedLine(secondLine);
            }
        }

        /// <summary>
        /// Builds exactly 20 characters: "Total" gets 15 trailing spaces, and a 25-character text
        /// loses its last 5.
        /// </summary>
        private void WritePaddedLine(string text)
        {
            string line = "";
            for (byte i = 0; i < 20; i++)
            {
                if (i < text.Length)
                    line = string.Concat(line, text.Substring(i, 1));
                else
                    line = string.Concat(line, " ");
            }
            // The port is opened and closed for each line, with a 50 ms pause after opening. Any
            // exception closes the port and is swallowed, so a display fault never reaches the
            // caller.
            try
            {
                scalePort.Open();
                Thread.Sleep(50);
                scalePort.Write(line);
                scalePort.Close();
            }
            catch (Exception)
            {
                scalePort.Close();
            }
        }

        public FrmBillOLD()
        {
            InitializeComponents();
            addButton.Location = new Point(430, 453);
            addButton.Size = new System.Drawing.Size(200, 33);
            addButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            addButton.Image = Resources.BTPrint;
            addButton.BackgroundImage = Resources.BTPrint;
            // "PrintBarcodesStanderd" and "HistoryCount" both call RunCellCommand, so they run the
            // same command.
            GridItems.AddMenuItem("PrintItem", "چاپ برچسب").Click += new System.EventHandler(RunDefaultCommand);
            GridItems.AddMenuItem("PrintBarcodesStanderd", "چاپ برچسب کالا").Click += new System.EventHandler(RunCellCommand);
            GridItems.AddMenuItem("ShowCart", "نمایش کارت").Click += new System.EventHandler(MnShowCard);
            GridItems.AddMenuItem("HistoryCount", "تاریخچه").Click += new System.EventHandler(RunCellCommand);
            GridItems.EllipsisButtonClick += new TenTec.Windows.iGridLib.iGEllipsisButtonClickEventHandler(OnEllipsisButtonClick);
            // SearchStart is assigned rather than added to, so it replaces any earlier handler.
            GridItems.SearchStart = new DataGridViewCellEventHandler(HandleSearchStart);
            GridItems.SearshWillBeStart += new System.ComponentModel.CancelEventHandler(OnSearchWillBeStart);
        }

        /// <summary>
        /// Sender is read as the scanned barcode. AmparPart is checked first and xRimpeh second. A
        /// value longer than five characters cancels the search, overwrites the barcode cell and
        /// sets LastOpNo to 2 or 3 depending on which field matched.
        /// </summary>
        private void OnSearchWillBeStart(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (GridItems.CurrentCell == null) return;
            string LastBarCode = Functions.CString(sender).Trim();
            if (LastBarCode.Length > 0)
            {
                // Single quotes are doubled because the barcode is joined into the SQL string
                // literals below.
                string safeBarCode = LastBarCode.Replace("'", "''");
                string LastSerial = Functions.GetString("select AmparPart from TblGoods where pbarcod = '" + safeBarCode + "'", DataAccessingType.Main);
                if (LastSerial.Length > 5)
                {
                    e.Cancel = true;
                    GridItems.CancelAll = true;
                    LastOpNo = 2;
                    GridItems[IndexPBarcode, GridItems.CurrentCell.RowIndex] = LastSerial;
                }
                else
                {
                    LastSerial = Functions.GetString("select xRimpeh from TblGoods where pbarcod = '" + safeBarCode + "'", DataAccessingType.Main);
                    if (LastSerial.Length > 5)
                    {
                        e.Cancel = true;
                        GridItems.CancelAll = true;
                        LastOpNo = 3;
                        GridItems[IndexPBarcode, GridItems.CurrentCell.RowIndex] = LastSerial;
                    }
                }
            }
        }

        private void HandleSearchStart(object sender, DataGridViewCellEventArgs e)
        {
            string tmp;
            string rText = Functions.CString((object)GridItems.Cols[e.ColumnIndex].Key);
            if (rText != null)
            {
                // Only the barcode column is handled; edits in any other column return here.
                if (!rText.Equals(IndexPBarcode)) return;
                if (LastScanCmd.Length > 0 && Functions.CString(GridItems.Cells[e.RowIndex, IndexPBarcode].Value).StartsWith(LastScanCmd))
                {
                    tmp = Functions.CString(GridItems.Cells[e.RowIndex, IndexPBarcode].Value);
                    // The text must be longer than the prefix plus six characters, so at least one
                    // barcode character stays. With LastScanCmd "S" and "S12345000150", "000150"
                    // gives 150 divided by 1000 into pendingRate, and the cell becomes "12345".
                    if (tmp.Length > 6 + LastScanCmd.Length)
                    {
                        pendingRate = EnCoding.Val(tmp.Substring(tmp.Length - 6)) / 1000;
                        GridItems.Cells[e.RowIndex, IndexPBarcode].Value = tmp.Substring(LastScanCmd.Length, tmp.Length - (LastScanCmd.Length + 6));
                    }
                }
            }
        }

        private void RunCellCommand(object sender, EventArgs e)
        {
            if (GridItems.CurrentCell != null)
            {
                // Rows with an empty barcode are skipped.
                string barCode = Functions.CString(GridItems[IndexPBarcode, GridItems.CurrentCell.RowIndex]);
                if (barCode.Length > 0) DatabaseVoids.RunCommand("TblPs.BackHis", 0, barCode, "");
            }
        }

        private void OnDeleteClick(object sender, EventArgs e)
        {
            if (GridItems.CurrentCell != null) GridItems.DeleteRow(GridItems.CurrentCell.RowIndex);
        }

        private void MnShowCard(object sender, System.EventArgs e)
        {
            if (GridItems.CurrentCell == null) return;
            // Does nothing when the current row's barcode cell has no text.
            if (Functions.NoText(GridItems[IndexPBarcode, GridItems.CurrentCell.RowIndex])) return;
            DatabaseVoids.RunCommand(FixedCommand.ShowPBarcodeCard, 0, GridItems[IndexPBarcode, GridItems.CurrentCell.RowIndex].ToString(), "");
        }

        private void OnEllipsisButtonClick(object c, TenTec.Windows.iGridLib.iGEllipsisButtonClickEventArgs e)
        {
            // An ellipsis click in the amount column goes to ProcessEditedRow. Any other column
            // goes through the after-commit handler, as if an edit had just been committed in that
            // cell.
            if (Functions.CString((object)GridItems.Cols[e.ColIndex].Key).Equals(IndexAmount))
                ProcessEditedRow(GridItems.Rows[e.RowIndex]);
            else
                OnItemsGridAfterCommit(c, new TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs(e.RowIndex, e.ColIndex));
        }

        private void ProcessEditedRow(iGRow r)
        {
        }

        private void RunDefaultCommand(object sender, EventArgs e)
        {
            // Runs the barcode card command with an empty barcode, without looking at the selected
            // row.
            DatabaseVoids.RunCommand(FixedCommand.ShowPBarcodeCard, 0, "", "");
        }
    }
}
