/*
 * Creates bill header rows by copying settings into numbered bill tables, drives a serial customer
 * display, and inserts grid rows from a DataSet into their tables. The two bill builders resolve a
 * table name from the order's Guid, shift existing codes up by one, then insert one row built from
 * the order or bill-type settings. OpenCustomerInterface fills the shared static ComPort, and
 * SendDisplayLines and PrintToCus do nothing until that has run with a configured port.
 * InsertBillRows either hands a table straight to NormalInsert or walks linked rows through
 * InsertUniqueRows so that each parent goes in before its children.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

using TenTec.Windows.iGridLib;

using System.Collections.Generic;

namespace Dalratra.Classes
{
    public static partial class DatabaseVoids
    {

        #region Create New Bills
        /// <summary>
        /// The bill table comes from the operation linked to the MkashOrdresIns row, while the
        /// bill's settings are read from the BillsTypes row with the same Guid.
        /// </summary>
        public static void BuildOperationBillsQry(string BGuide)
        {
            BGuide = EscapeSqlText(BGuide);

            int TableNumber = (int)Functions.GetNumber(@"Select sysOperations.Table from sysOperations
                                                         left outer join MkashOrdresIns on MkashOrdresIns.OperationCode = sysOperations.Guid
                                                         where MkashOrdresIns.Guid = '" + BGuide + @"'", DataAccessingType.MainData);

            // For example, a table number of 7 gives "Bl007".
            string BI = "Bl" + TableNumber.ToString("000");

            // When the table's highest Code is above zero, every existing row's Code rises by one
            // before the insert; an empty table or a zero max skips the shift.
            if (Functions.GetNumber(@"Select max(Code) from " + BI + "", DataAccessingType.MainData) > 0)
            {
                Functions.ExcuteThis(@"Update " + BI + @" set Code = Code + 1");
            }

            // The notes are read from the settings database, not the main one.
            string Notes = Functions.GetString(@"Select [Notes] from BillsTypes where Guid = '" + BGuide + @"'", DataAccessingType.SettingsData);
            if (Notes.LenInt() > 0)
            {
                Notes = EscapeSqlText(Notes);
                // The notes become an extra filter on the insert's source rows, matching the text
                // exactly or as a prefix; "Cash" gives isnull(Notes, '') = N'Cash' or Notes like
                // N'Cash%'. When the notes are empty the filter adds nothing. The insert then
                // starts Show, Posted, Credit, ShowRec and both move values at zero and fills the
                // account, title and receipt fields through lookups.
                Notes = " and (isnull(Notes, '') = N'" + Notes + "' or Notes like N'" + Notes + "%')";
            }

            //Insert Bill
            Functions.ExcuteThis(@"Insert into " + BI
                + @" ( GuidPVNo, Year, MoveDate, MoveMonth, MoveTime,  Notes, DateMan, TimeMan, Show, BackColor, Posted, Credit, ShowRec,Acc,Title, ReceiptsField,ReceiptBackColor,
            CallCount,ReTranse,ValueCredit,MoveValueCash,MoveValueCredit, PayDelay) 
            Select '" + BGuide + @"', Year(getdate()), Cast(getdate() As Date) As MoveDate, getdate() As MoveMonth, Cast(getdate() As Time) As MoveTime,
                [Notes], getdate(), Cast(getdate() As Time) As TimeMan, 0, BackColor, 0, 0, 0,
                (Select [Guide] from AccDaftarKols where Code = BillsTypes.AccountCode) As Acc,
                (Select [Text1] from clsBillLables where Guid = BillsTypes.ReceiptLableCode) As Title,
                (Select [Named] from clsReceiptsField where Code = BillsTypes.ReceiptShowerCode) As ReceiptsField,
                (Select [Color] from clsReceiptsField where Code = BillsTypes.ReceiptShowerCode) As ReceiptBackColor,
                (Select [CallCount] from clsReceiptsField where Code = BillsTypes.ReceiptShowerCode) As CallCount,
                ReTranse, ValueCredit, 0 As MoveValueCash,0 As MoveValueCredit, (Select ValueForPayDelay from RControlcs where RControlcs.RUnitcs = BillsTypes.Status) As PayDelay
                from BillsTypes Where 1 = 1" + Notes + @" and BillsTypes.Guid = '" + BGuide + @"'");
        }

        /// <summary>
        /// Works like BuildOperationBillsQry, but the table number, the prefix and every copied
        /// setting come from the MkashOrdresIns row itself.
        /// </summary>
        public static void BuildNewBillsQry(string BGuide)
        {
            BGuide = EscapeSqlText(BGuide);

            int TableNumber = (int)Functions.GetNumber(@"Select PVNoTypeFalsa from MkashOrdresIns
                                                    where Guid = '" + BGuide + @"'"
                , DataAccessingType.MainData);

            int OperationCode = (int)Functions.GetNumber(@"Select Active from MkashOrdresIns where Guid = '" + BGuide + @"'", DataAccessingType.MainData);

            // An Active value of 3 selects the "BI" tables and any other value the "Bl" tables;
            // Active 3 with PVNoTypeFalsa 12 gives "BI012".
            string BI = OperationCode == 3 ? "BI" + TableNumber.ToString("000") : "Bl" + TableNumber.ToString("000");

            if (Functions.GetNumber(@"Select max(Code) from " + BI + "", DataAccessingType.MainData) > 0)
            {
                Functions.ExcuteThis(@"Update " + BI + @" set Code = Code + 1");
            }

            // These notes filter on the order's own Notes column in the same exact-or-prefix way
            // as the settings notes.
            string Notes = Functions.GetString(@"Select [GhadimeNotes] from MkashOrdresIns where Guid = '" + BGuide + @"'", DataAccessingType.MainData);
            if (Notes.LenInt() > 0)
            {
                Notes = EscapeSqlText(Notes);
                Notes = " and (isnull(Notes, '') = N'" + Notes + "' or Notes like N'" + Notes + "%')";
            }

            //Insert Bill
            Functions.ExcuteThis(@"Insert into " + BI
                + @" ( GuidPVNo, Year, MoveDate, MoveMonth, MoveTime,  Notes, DateMan, TimeMan, Show, BackColor, Posted, Credit, ShowRec,Acc,Title, ReceiptsField,ReceiptBackColor,
            CallCount,ReTranse,ValueCredit,MoveValueCash,MoveValueCredit, PayDelay) 
            Select '" + BGuide + @"', Year(getdate()), Cast(getdate() As Date) As MoveDate, getdate() As MoveMonth, Cast(getdate() As Time) As MoveTime,
                [GhadimeNotes], getdate(), Cast(getdate() As Time) As TimeMan, 0, BackColor, 0, 0, 0,
                (Select [Guide] from AccDaftarKols where Code = A.AccountCode) As Acc,
                (Select [Text1] from clsBillLables where Guid = A.ReceiptLableCode) As Title,
                (Select [Named] from clsReceiptsField where Code = A.ReceiptShowerCode) As ReceiptsField,
                (Select [Color] from clsReceiptsField where Code = A.ReceiptShowerCode) As ReceiptBackColor,
                (Select [CallCount] from clsReceiptsField where Code = A.ReceiptShowerCode) As CallCount,
                ReTranse, ValueCredit, 0 As MoveValueCash,0 As MoveValueCredit, (Select ValueForPayDelay from RControlcs where RControlcs.RUnitcs = A.Status) As PayDelay
                from MkashOrdresIns As A Where 1 = 1" + Notes + @" and Guid = '" + BGuide + @"' 
             Select cast(count(*) as nvarchar(50)) from MkashOrdresIns where Guid = '" + BGuide + @"'");
        }
        #endregion

        /// <summary>
        /// Runs only when a customer display port is configured. A device with fewer than one data
        /// bit returns early and leaves ComPort as it was. The port is set up here but never
        /// opened; each send opens and closes it.
        /// </summary>
        public static void OpenCustomerInterface()
        {
            if(Statics.CustomerInterfacePort.LenInt() > 0)
            {
                Dalratra.Classes.Devices.SerialInfo Device = Dalratra.Classes.Devices.DevicesLibraries.GetDevice("CustomerInt");
                if (Device.DataBits < 1) return;
                ComPort = new SerialPort();
                ComPort.BaudRate = Device.BaudRate;
                ComPort.DataBits = Device.DataBits;
                // The device's own port name wins, and the configured port is used only when the
                // device gives none.
                ComPort.PortName = Device.PortName.NoText() ? Statics.CustomerInterfacePort : Device.PortName;
                ComPort.Parity = Device.Parity;
                ComPort.StopBits = Device.StopBits;
                ComPort.ReadTimeout = Device.TimeoutForReadAndWrite;
                ComPort.WriteTimeout = Device.TimeoutForReadAndWrite;
            }
        }
        /// <summary>
        /// Sends one display line of exactly 20 characters: text is cut to its first 19 and then
        /// padded with spaces. "Total 12.50" (11 characters) goes out followed by 9 spaces, and a
        /// 25-character text goes out as 19 characters and 1 space.
        /// </summary>
        static void SendDisplayLines(string Txt, bool IsUp)
        {
            if (Statics.CustomerInterfacePort.LenInt() > 0 && ComPort != null)
            {
                string PrintTxt = "";
                for (byte i = 0; i <= 20; i++)
                {
                    PrintTxt = Txt;
                    if (PrintTxt.LenInt() > 19) PrintTxt = PrintTxt.Remove(19);
                }
                // Any failure while opening or writing closes the port and is swallowed, so a
                // missing display does not stop the caller.
                try
                {
                    ComPort.Open();
                    ComPort.Write(PrintTxt);
                    for (int i = PrintTxt.LenInt(); i < 20; i++)
                    {
                        ComPort.Write(" ");
                    }
                    ComPort.Close();
                }
                catch (Exception) { ComPort.Close(); }

            }
        }
        /// <summary>
        /// Writes the first text and then the second, each as its own 20-character send.
        /// </summary>
        public static void PrintToCus(string Txt, string Txt2)
        {
            if (Statics.CustomerInterfacePort.LenInt() > 1)
            {
                SendDisplayLines(Txt, true);
                SendDisplayLines(Txt2, false);
            }
        }

        /// <summary>
        /// Does nothing when the DataSet has no "Ttbl" table for this number, e.g. "Ttbl005". A
        /// non-empty BGuide names the column that links a row to its parent, and the rows are then
        /// inserted parents first. Without one, the whole table goes to NormalInsert with the
        /// remaining arguments.
        /// </summary>
        static void InsertBillRows(int TableNumber, string BGuide, DataSet CDo, int GCode, string BGuide2, string BGuide3, string BGuide4,
            string BGuide5, int BGuide6, string BGuide7, int BGuide8, string BGuide9, bool IsHeader)
        {
            if (CDo.Tables.IndexOf("Ttbl" + TableNumber.ToString("000")) > -1)
            {
                if (BGuide.LenInt() > 0)
                {
                    List<string> CheckData = new List<string>();
                    DataView dv = new DataView(CDo.Tables["Ttbl" + TableNumber.ToString("000")]);
                    try
                    {
                        // The rows that link to no other row come first, with the rows linked to them.
                        dv.RowFilter = "IsNull(" + BGuide + ", '') = ''";
                        DataTable T2 = dv.ToTable();
                        if (T2.Rows.Count > 0)
                            InsertUniqueRows(0, TableNumber, T2, CDo.Tables["Ttbl" + TableNumber.ToString("000")], BGuide, ref CheckData);
                        else
                        {
                            // When every row has a parent, the distinct link values act as the
                            // starting groups; the collection serves only as a set of keys, so the
                            // stored 1 is never read.
                            StringAndDoubleCollection CountTransactions = new StringAndDoubleCollection();
                            foreach (DataRow Do in dv.Table.Rows)
                            {
                                CountTransactions[Do[BGuide].ToString()] = 1;
                            }

                            foreach (StringAndDouble Item in CountTransactions.Items)
                            {
                                dv.RowFilter = BGuide + " = '" + Item.Txt + "'";
                                InsertUniqueRows(0, TableNumber, dv.ToTable(), CDo.Tables["Ttbl" + TableNumber.ToString("000")], BGuide, ref CheckData);
                            }
                        }
                    }
                    finally
                    {
                        // The view is disposed even when an insert throws.
                        if (dv != null) dv.Dispose();
                    }
                }
                else NormalInsert(CDo, TableNumber, CDo.Tables["Ttbl" + TableNumber.ToString("000")], GCode, BGuide2, BGuide3, BGuide4, BGuide5, BGuide6, BGuide7, BGuide8, BGuide9, IsHeader);
            }
        }
        /// <summary>
        /// Inserts DtSource through NormalInsert, then for each row not yet seen it filters the
        /// full table to the rows whose link column equals that row's CGuid and recurses with them.
        /// CheckData records the CardGuideField values already expanded, so a repeated or circular
        /// link is not followed twice. Depth stops after level 25, giving at most 26 levels of
        /// inserts.
        /// </summary>
        static void InsertUniqueRows(int Level, int TableNumber, DataTable DtSource, DataTable DtTtbl, string BGuide, ref List<string> CheckData)
        {
            if (Level > 25) return;
            DataView DvTtbl = new DataView(DtTtbl);
            NormalInsert(null, TableNumber, DtSource, 0, "", "", "", "", 0, "", 0, "", true);
            for (int I = 0; I < DtSource.Rows.Count; I++)
            {
                if (CheckData.IndexOf(DtSource.Rows[I][CardGuideField].ToString()) < 0)
                {
                    DvTtbl.RowFilter = BGuide + " = '" + DtSource.Rows[I]["CGuid"].ToString() + "'";
                    CheckData.Add(DtSource.Rows[I][CardGuideField].ToString());
                    InsertUniqueRows(Level + 1, TableNumber, DvTtbl.ToTable(), DtTtbl, BGuide, ref CheckData);
                }
            }
        }
    }
}
