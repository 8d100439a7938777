/*
 * Turns on-screen controls and grids into DataTables and DataSets for reports, and builds a report
 * design string from grid column layouts. GetTableFromControls walks a control tree recursively
 * and flattens each value control into one column of a single-row table. Any grid or payments
 * button it meets becomes a separate table that AddGridData appends to GridsData. GetReportData
 * copies grid cells into tables, giving repeated column names a numbered suffix. GetFastDesign
 * takes column geometry from GetGridColInfos, which scales widths to ColumnsWidth and lays the
 * columns out left to right, then joins string-table fragments around names, positions and sizes,
 * counting objects in the shared Intervals field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using System.Runtime.CompilerServices;
using System.Xml;
using Dalratra.Controls.EnterData;
using System.IO;
using Dalratra.Forms.DataEntry.Warehouses.RelatedTools;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.ForFastReport
{
    public class FastReportTools
    {
        /// <summary>
        /// Tables collected for multi-table reports. It stays null until AddGridData receives its
        /// first non-null table, and NameIsUsed checks these table names so a grid is not added
        /// twice under one name.
        /// </summary>
        public List<DataTable> GridsData;
        /// <summary>
        /// Object counter for GetFastDesign. Each call resets it and writes it into the result, so
        /// afterwards it holds the count from the most recent call.
        /// </summary>
        int Intervals = 0;
        /// <summary>
        /// Target total width: ColumnsWidth returns it, and GetGridColInfos passes it to SetWidth
        /// when scaling columns.
        /// </summary>
        int EndWidth=720;

        private int ColumnsWidth
        {
            get { return EndWidth; }
        }

        /// <summary>
        /// Fixed height written for every data cell and into each design, regardless of the grid's
        /// actual row heights.
        /// </summary>
        private double RowHeight
        {
            get { return 19; }
        }

        /// <summary>
        /// بحولل الداتا سيت اكس إم ال الى داتا سيت
        /// </summary>
        /// <param name="xmlData"></param>
        /// <returns></returns>
        public DataSet ConvertXMLToDataSet(string xmlData)
        {
            // Both readers are declared outside the try so the finally block can reach them; only
            // the XmlTextReader is closed there.
            StringReader stream = null;
            XmlTextReader reader = null;
            try
            {
                DataSet xmlDS = new DataSet();
                stream = new StringReader(xmlData);
                // Load the XmlTextReader from the stream
                reader = new XmlTextReader(stream);
                // With DTDs prohibited, any DTD in the input makes ReadXml throw, and the catch
                // below turns that into a null result.
                reader.DtdProcessing = DtdProcessing.Prohibit;
                xmlDS.ReadXml(reader);
                return xmlDS;
            }
            catch (Exception)
            {
                // Any failure, including null xmlData (the StringReader constructor throws
                // ArgumentNullException), returns null instead of an exception, so callers have to
                // check for null.
                return null;
            }
            finally
            {
                if (reader != null) reader.Close();
            }
        }

        /// <summary>
        /// بحولل الداتا سيت الى داتا سيت اكس إم ال
        /// </summary>
        /// <param name="xmlDS"></param>
        /// <returns></returns> 
        public string ConvertDataSetToXML(DataSet xmlDS)
        {
            MemoryStream stream = null;
            XmlTextWriter writer = null;
            try
            {
                stream = new MemoryStream();
                writer = new XmlTextWriter(stream, System.Text.Encoding.Unicode);
                xmlDS.WriteXml(writer);
                // The whole stream is copied into one array, and the int cast assumes the output
                // is smaller than int.MaxValue bytes.
                var count = (int)stream.Length;
                var arr = new byte[count];
                // Writing leaves the position at the end, so without this rewind the Read call
                // would copy nothing.
                stream.Seek(0, SeekOrigin.Begin);
                stream.Read(arr, 0, count);
                var utf = new System.Text.UnicodeEncoding();
                return utf.GetString(arr).Trim();
            }
            catch
            {
                // Any failure, including a null DataSet, returns an empty string instead of
                // throwing.
                return string.Empty;
            }
            finally
            {
                if (writer != null) writer.Close();
            }
        }

        /// <summary>
        /// Compares the name with every collected table name through IsEqualString. While no list
        /// exists yet, no name counts as used.
        /// </summary>
        bool NameIsUsed(string name)
        {
            if (GridsData == null) return false;
            foreach (DataTable dt in GridsData)
            {
                if (dt.TableName.IsEqualString(name)) return true;
            }
            return false;
        }
        /// <summary>
        /// Picks a table name that is not taken yet. It tries the translated grid word, or a
        /// translated default term if that is empty. If that name is already in GridsData it uses
        /// the grid's Text, and if that is taken too the grid is silently skipped. Example: the
        /// word translates to "Items" and "Items" is already collected, so Tv.Text becomes the
        /// name. Row 0 is treated as data, not as headers.
        /// </summary>
        public void AddGridData(xGrid Tv)
        {
            var temp = ProgramLanguage.Term(Tv.Word);
            if (temp.NoText()) temp = ProgramLanguage.MainTerm("First grid");
            if (NameIsUsed(temp)) temp = Tv.Text;
            if (NameIsUsed(temp)) return;
            var Dt = GetReportData(Tv, temp, false);
            AddGridData(Dt);
        }
        /// <summary>
        /// Null tables are ignored, and the list is created on the first real add. This overload
        /// does not check names; only the grid overload does.
        /// </summary>
        public void AddGridData(DataTable Dt)
        {
            if (Dt == null) return;
            if (GridsData == null) GridsData = new List<DataTable>();
            GridsData.Add(Dt);
        }

        /// <summary>
        /// Returns a table with at most one row, where each value control becomes a column named by
        /// its caption and holding its Text. Containers recurse into their children and merge the
        /// child tables. A grid adds no column and goes to GridsData instead. A payments button
        /// adds one column and also puts its rows into GridsData.
        /// </summary>
        public DataTable GetTableFromControls(Control MainCr)
        {
            DataTable dt = new DataTable();
            DataTable dtt = null;
            string RpName = "";
            // For text-box based controls the name comes from the translated Word. When that is
            // empty, the fallbacks below depend on the concrete type and end with the control's
            // own Text.
            if (MainCr is Elegant.Ui.TextBox)
            {
                if (MainCr is XtrDataText) RpName = ProgramLanguage.MainTerm(((XtrDataText)MainCr).Word);
                else if (MainCr is XtrSearchData) RpName = ProgramLanguage.MainTerm(((XtrSearchData)MainCr).Word);
                else if (MainCr is XtrDataDate) RpName = ProgramLanguage.MainTerm(((XtrDataDate)MainCr).Word);
                else RpName = ((Elegant.Ui.TextBox)MainCr).Text;
                if (RpName.NoText())
                {
                    if (MainCr is XtrSearchData)
                    {
                        if (((XtrSearchData)MainCr).RelatedLabel != null) RpName = ProgramLanguage.MainTerm(((XtrSearchData)MainCr).RelatedLabel.Word);
                        else RpName = ((XtrSearchData)MainCr).Text;
                    }
                    else if (MainCr is XtrDataNumber)
                    {
                        // A number field tries its related label, then its ReserveWord, then its
                        // Text. Each step runs only when the earlier ones left the name empty.
                        if (((XtrDataNumber)MainCr).RelatedLabel != null) RpName = ProgramLanguage.MainTerm(((XtrDataNumber)MainCr).RelatedLabel.Word);
                        if (RpName.NoText())
                             RpName = ProgramLanguage.MainTerm(((XtrDataNumber)MainCr).ReserveWord);
                        if (RpName.NoText()) RpName = ((XtrDataNumber)MainCr).Text;
                    }
                    else if (MainCr is XtrDataText)
                    {
                        // A text field tries its related label first, then its ReserveWord, then
                        // its Text.
                        if (((XtrDataText)MainCr).RelatedLabel != null) RpName = ProgramLanguage.MainTerm(((XtrDataText)MainCr).RelatedLabel.Word);
                        ProgramLanguage.MainTerm(((XtrDataText)MainCr).ReserveWord);
                        if (RpName.NoText())
                        {
                             RpName = ProgramLanguage.MainTerm(((XtrDataText)MainCr).ReserveWord);
                            if (RpName.NoText()) RpName = ((XtrDataText)MainCr).Text;
                        }
                    }
                    else if (MainCr is XtrDataDate) RpName = ((XtrDataDate)MainCr).Text;
                }

            }
            else if(MainCr is XtrDataCombo)
            {
                // A combo uses its translated Word and falls back to its displayed Text.
                RpName = ProgramLanguage.MainTerm(((XtrDataCombo)MainCr).Word);
                if (RpName.NoText()) RpName = ((XtrDataCombo)MainCr).Text;
            }
            else if (MainCr is Elegant.Ui.NumericUpDown) RpName = ((Elegant.Ui.NumericUpDown)MainCr).Text;
            else if (MainCr is Elegant.Ui.ComboBox) RpName = ((Elegant.Ui.ComboBox)MainCr).Text!=null?((Elegant.Ui.ComboBox)MainCr).Text:"";
            else if (MainCr is EnterImageData)
            {
                RpName = ProgramLanguage.MainTerm(((EnterImageData)MainCr).Word);
                if (RpName.NoText()) RpName = ((EnterImageData)MainCr).Text;
            }
            else if (MainCr is xGrid) AddGridData((xGrid)MainCr);
            else
            {
                // Panel1 is searched before Panel2, so when both panels produce a column of the
                // same name, the Panel1 value is kept.
                if (MainCr is SplitContainer)
                {
                    foreach(Control crt0 in ((SplitContainer)MainCr).Panel1.Controls)
                    {
                        dtt = GetTableFromControls(crt0);
                        // Only the first row of a child table is read, and only names not yet
                        // present are added. Example: children yielding {Name} and then {Name,
                        // Date} give columns Name and Date, with the first child's Name value.
                        if (dtt != null && dtt.Rows.Count > 0 && dtt.Columns.Count > 0)
                        foreach(DataColumn dc in dtt.Columns) 
                        {
                            if (dt.Columns.IndexOf(dc.ColumnName) < 0)
                            {
                                dt.Columns.Add(dc.ColumnName);
                                // The single row is created only when the first column arrives. A
                                // container with no values therefore returns a table with no rows
                                // and no columns, and the Rows.Count check in the parent skips it.
                                if(dt.Rows.Count < 1) dt.Rows.Add(dt.NewRow());
                                // The column just added is always the last one, so Columns.Count -
                                // 1 indexes it.
                                dt.Rows[0][dt.Columns.Count - 1] = dtt.Rows[0][dc];
                            }
                        }
                    }
                    foreach(Control crt0 in ((SplitContainer)MainCr).Panel2.Controls)
                    {
                        dtt = GetTableFromControls(crt0);
                        if (dtt != null && dtt.Rows.Count > 0 && dtt.Columns.Count > 0)
                        foreach(DataColumn dc in dtt.Columns) 
                        {
                            if (dt.Columns.IndexOf(dc.ColumnName) < 0)
                            {
                                dt.Columns.Add(dc.ColumnName);
                                if(dt.Rows.Count < 1)  dt.Rows.Add(dt.NewRow());
                                dt.Rows[0][dt.Columns.Count - 1] = dtt.Rows[0][dc];
                            }
                        }
                    }
                    // Returning here keeps the split container itself from being added as a
                    // column.
                    return dt;
                }
                else if(MainCr is PaymentsDetailsButton)
                {
                    RpName = ProgramLanguage.Term(StringTable.StringTable.GetString2(71766));
                    // A null result is replaced with an empty table so that the pruning and
                    // caption steps below still run.
                    dtt =((Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton)MainCr).MyData.GetTable("");
                    if(dtt == null) dtt = new DataTable();
                    dtt.TableName = ProgramLanguage.Term(StringTable.StringTable.GetString2(31902));
                    List<string> lstGenHedCols = new List<string>();
                    foreach(TowStringsValue item in ((Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton)MainCr).GetGeneralFields)
                    {
                        lstGenHedCols.Add(item.Value1.ToString());
                    }
                    // Columns are removed from the end backwards so that a removal does not shift
                    // the indexes still to visit. Any column not listed in GetGeneralFields is
                    // dropped.
                    for(int X = dtt.Columns.Count-1;X >= 0;X--)
                    {
                        if(lstGenHedCols.IndexOf(dtt.Columns[X].ColumnName.ToString())<0)
                            dtt.Columns.Remove(dtt.Columns[X]);
                    }
                    lstGenHedCols.Remove("payment");
                    DataColumn dcDes = dtt.Columns.Add(ProgramLanguage.Term(StringTable.StringTable.GetString2(302492)));
                    DataColumn dcVal = dtt.Columns.Add(ProgramLanguage.Term(StringTable.StringTable.GetString2(180100)));
                    // Each row holding a numeric payment serial is looked up, and the two fields
                    // read are copied into the new columns. Rows with an empty or non-numeric
                    // serial, or with no matching record, keep those cells empty.
                    if (dtt.Columns.IndexOf("payment") >= 0)
                    {
                        for(int r=0;r<dtt.Rows.Count;r++)
                        {
                            if (!dtt.Rows[r]["payment"].ToString().NoText())
                            {
                                long paymentSerial;
                                if (long.TryParse(dtt.Rows[r]["payment"].CString(), out paymentSerial))
                                {
                                    TBReader P = Functions.GetTBReader("select DescKind,KindValue from payment where AutoSerial=" + paymentSerial + StringTable.StringTable.GetString2(1378), (DataAccessingType)1);
                                    if (P.Read())
                                    {
                                        dtt.Rows[r][dcDes] = P[0];
                                        dtt.Rows[r][dcVal] = P[1];
                                    }
                                }
                            }
                        }
                        // Once resolved, the raw serial column is removed. If the data had no such
                        // column, the two added columns stay empty.
                        dtt.Columns.Remove("payment");
                    }
                    // Every remaining general field gets a column, created here if the data lacked
                    // it, and a caption taken from Value2. Listed fields therefore always appear
                    // in the table.
                    foreach(TowStringsValue item in ((Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton)MainCr).GetGeneralFields)
                    {
                        if (lstGenHedCols.IndexOf(item.Value1.ToString()) >= 0)
                        {
                            if (dtt.Columns.IndexOf(item.Value1.ToString()) < 0) dtt.Columns.Add(item.Value1.ToString());
                            dtt.Columns[item.Value1.ToString()].Caption = item.Value2.ToString();
                        }
                    }
                    // This add goes through the DataTable overload, so the table name is not
                    // checked against names already collected.
                    AddGridData(dtt);
                }
                else
                {
                    // Any control not matched above, including plain panels, is treated as a
                    // container. Its children are merged as in the split-container case, and the
                    // control's own Text is not used.
                    foreach (Control Crt in MainCr.Controls)
                    {
                        dtt = GetTableFromControls(Crt);
                        if (dtt != null && dtt.Rows.Count > 0 && dtt.Columns.Count > 0)
                            foreach (DataColumn dc in dtt.Columns)
                            {
                                if (dt.Columns.IndexOf(dc.ColumnName) < 0)
                                {
                                    dt.Columns.Add(dc.ColumnName);
                                    if (dt.Rows.Count < 1) dt.Rows.Add(dt.NewRow());
                                    dt.Rows[0][dt.Columns.Count - 1] = dtt.Rows[0][dc];
                                }
                            }
                    }
                    return dt;
                }
            }
            // Reached by value controls, by grids and by the payments button. A grid leaves RpName
            // empty, so its caller gets an empty table here.
            if (!RpName.NoText() && dt.Columns.IndexOf(RpName) < 0)
            {
                dt.Columns.Add(RpName);
                if (dt.Rows.Count < 1) dt.Rows.Add(dt.NewRow());
                // The payments button exports its formatted Value instead of its Text; every other
                // control exports Text.
                if(MainCr is PaymentsDetailsButton) dt.Rows[dt.Rows.Count-1][RpName] =((Dalratra.Forms.DataEntry.Warehouses.RelatedTools.PaymentsDetailsButton)MainCr).Value.ToString(DatabaseProperties.ValuesFormat);
                else dt.Rows[dt.Rows.Count - 1][RpName] = MainCr.Text;
            }
            return dt;
        }
        /// <summary>
        /// Builds a one-row table with one column per item, named by Name and holding Value. Null
        /// or empty input gives null. Two items with the same name make Columns.Add throw
        /// DuplicateNameException.
        /// </summary>
        public DataTable GetTableFromList(StringAndObjectCollection Lst)
        {
            if (Lst == null || Lst.Count == 0) return null;
            DataTable dt = new DataTable();
            foreach (StringAndObject Sv in Lst.Items)
            {
                dt.Columns.Add(Sv.Name);
                if (dt.Rows.Count < 1) dt.Rows.Add(dt.NewRow());
                dt.Rows[0][Sv.Name] = Sv.Value;
            }
            // Setting an empty Namespace keeps a namespace out of the table's XML output.
            dt.Namespace = "";
            return dt;
        }
        /// <summary>
        /// Same one-row layout as the overload above, with Value1 as the column name and Value2 as
        /// the cell; the same duplicate-name rule applies.
        /// </summary>
        public DataTable GetTableFromList(List<TowStringsValue> Lst)
        {
            if (Lst == null || Lst.Count == 0) return null;
            DataTable dt = new DataTable();
            foreach (TowStringsValue Sv in Lst)
            {
                dt.Columns.Add(Sv.Value1);
                if (dt.Rows.Count < 1) dt.Rows.Add(dt.NewRow());
                dt.Rows[0][Sv.Value1] = Sv.Value2;
            }
            dt.Namespace = "";
            return dt;
        }
        /// <summary>
        /// Copies every column and row of the grid as text into a DataSet named "ds" holding
        /// "DetailTable". It adds a second one-row table holding the current user's name, looked up
        /// by Statics.CurrentUser.
        /// </summary>
        public DataSet GetReportData(xGrid Tv)
        {
            DataTable dt = new DataTable("DetailTable");
            string ColName = "";
            int RepeatedTimes = 0;
            for (int X = 0; X < Tv.Cols.Count; X++)
            {
                RepeatedTimes = 1;
                // RepeatedTimes starts at 1, so the first candidate never gets a suffix. Repeated
                // headers are numbered: Qty, Qty, Qty become Qty, Qty(2), Qty(3).
                ColName = Tv.Cols[X].Text.CString() + (RepeatedTimes > 1 ? ("(" + RepeatedTimes.ToString() + ")") : "");
                while (dt.Columns.IndexOf(ColName) > -1)
                {
                    RepeatedTimes++;
                    ColName = Tv.Cols[X].Text.CString() + (RepeatedTimes > 1 ? ("(" + RepeatedTimes.ToString() + ")") : "");
                }
                dt.Columns.Add(ColName);
                for (int R = 0; R < Tv.Rows.Count; R++)
                {
                    // Rows are created only while the first column is filled, and later columns
                    // write into them by index. A grid with no columns therefore yields no rows.
                    if (X == 0)
                    {
                        var Dr = dt.NewRow();
                        dt.Rows.Add(Dr);
                    }
                    dt.Rows[R][X] = Tv.Cells[R, X].Text;
                }
            }
            DataSet ds = new DataSet("ds");
            ds.Tables.Add(dt);
            DataTable dt2 = new DataTable();
            dt2.TableName = ProgramLanguage.Term(StringTable.StringTable.GetString2(151406));
            DataColumn dcUser = dt2.Columns.Add(ProgramLanguage.Term(StringTable.StringTable.GetString2(134174)), typeof(System.String));
            dt2.Rows.Add(dt2.NewRow());
            dt2.Rows[0][dcUser] = Functions.GetString("select UserName from poss_11 where UserNo=" + Statics.CurrentUser + StringTable.StringTable.GetString2(1378), (DataAccessingType)4);
            ds.Tables.Add(dt2);

            return ds;
        }
        /// <summary>
        /// Returns, in ascending order, the indexes of the rows that XtrGridTools.IsNotEmptyRow
        /// reports as not empty, so editable grids export without blank rows.
        /// </summary>
        private List<int> UsedRowsIndexes(XtrEditableGrid c)
        {
            List<int> ls=new List<int>();
            for (int X = 0; X < c.Rows.Count; X++)
            {
                if(XtrGridTools.IsNotEmptyRow(X,c))
                    ls.Add(X);
            }
            return ls;
        }
        /// <summary>
        /// Builds a table named RpName. Column names come from a translated XtrColInformations
        /// Term, or else from the column text. When Rw0IsHdrs is set, they come from the row 0
        /// cells instead, and non-editable grids then skip row 0 as data. Empty cells are left as
        /// DBNull.
        /// </summary>
        public DataTable GetReportData(iGrid Tv,string RpName,bool Rw0IsHdrs)
        {
            bool iS = Tv is XtrEditableGrid;
            List<int> UsedRows = new List<int>();
            if (iS) UsedRows = UsedRowsIndexes((XtrEditableGrid)Tv);
            // With headers expected in row 0, an empty grid has nowhere to take them from, so null
            // is returned. Without that flag an empty grid yields columns but no rows.
            if (Rw0IsHdrs && Tv.Rows.Count < 1) return null;
            DataTable dt = new DataTable(RpName);
            string ColName = "";
            int RepeatedTimes = 0;
            bool noText = false;
            for (int X = 0; X < Tv.Cols.Count; X++)
            {
                RepeatedTimes = 1;
                ColName = (!Rw0IsHdrs ? (Tv.Cols[X].Tag is XtrColInformations ? ProgramLanguage.MainTerm(((XtrColInformations)Tv.Cols[X].Tag).Term) : Tv.Cols[X].Text) : Tv.Cells[0, X].Text).CString()
                    + (RepeatedTimes > 1 ? ("(" + RepeatedTimes.ToString() + ")") : "");
                // An empty header is passed to Columns.Add, which gives the column a default name,
                // and noText then leaves every cell in that column empty.
                noText = ColName.NoText();
                while (dt.Columns.IndexOf(ColName) > -1)
                {
                    RepeatedTimes++;
                    ColName = (!Rw0IsHdrs ? (Tv.Cols[X].Tag is XtrColInformations ? ProgramLanguage.MainTerm(((XtrColInformations)Tv.Cols[X].Tag).Term) : Tv.Cols[X].Text) : Tv.Cells[0, X].Text).CString()
                        + (RepeatedTimes > 1 ? ("(" + RepeatedTimes.ToString() + ")") : "");
                }
                dt.Columns.Add(ColName);
                var tt =0;
                int Stp;
                DataRow Dr;
                if (iS)
                {
                    foreach (int I in UsedRows)
                    {
                        // tt counts output rows separately from the grid index Stp, so skipped
                        // rows leave no gaps: grid rows 0, 3 and 4 become table rows 0, 1 and 2.
                        Stp = I;
                        if (X == 0)
                        {
                            Dr = dt.NewRow();
                            dt.Rows.Add(Dr);
                        }
                        if (!noText && !Dalratra.Classes.Functions.NoText(Tv.Cells[Stp, X].Text))
                            dt.Rows[tt][X] = Tv.Cells[Stp, X].Text;
                            
                        tt++;
                    }
                }
                else
                {
                    // Starting at 1 skips the header row. tt still starts at 0, so table row 0
                    // holds grid row 1.
                    Stp = Rw0IsHdrs ? 1 : 0;
                    tt = 0;
                    for (int R = Stp; R < Tv.Rows.Count; R++)
                    {
                        if (X == 0)
                        {
                            Dr = dt.NewRow();
                            dt.Rows.Add(Dr);
                        }
                        if (!noText && !Dalratra.Classes.Functions.NoText(Tv.Cells[R, X].Text))
                            dt.Rows[tt][X] = Tv.Cells[R, X].Text;
                        
                        tt++;
                    }
                }
            }
            return dt;
        }
        /// <summary>
        /// Builds the design with FullLoad off, so only the data-field fragments are generated for
        /// the form's entries.
        /// </summary>
        public string GetFastDesign(XtrForm Fv)
        {
            string mRet = GetFastDesign(GetGridColInfos(Fv), Fv.Text,false);
            return mRet;
        }
        /// <summary>
        /// The first entry, at index 0, pairs a translated label with the form's Text.
        /// GetSubControlsInfo returns an empty list, so this entry is the only one.
        /// </summary>
        private FastGridColInfoCollection GetGridColInfos(XtrForm c)
        {
            FastGridColInfoCollection NewCol = new FastGridColInfoCollection();
            NewCol.Add(new FastGridColInfo(NewCol, 0, ProgramLanguage.Term(StringTable.StringTable.GetString2(19210)), c.Text, "", 0 ));
            List<FastGridColInfo> lst = GetSubControlsInfo(c);
            foreach (FastGridColInfo Ax in lst)
            {
                NewCol.Add(Ax);
            }
                        
            return NewCol;
        }
        /// <summary>
        /// Keeps visible columns wider than 1 pixel, with their header texts and spans. It scales
        /// widths to ColumnsWidth, widens each group header by its child columns, reverses the
        /// order for right-to-left languages, and then assigns left offsets.
        /// </summary>
        private FastGridColInfoCollection GetGridColInfos(xGrid Tv)
        {
            FastGridColInfoCollection NewCol = new FastGridColInfoCollection();
            NewCol.HeaderHieght = Tv.Header.Height;
            int W = 0;
            FastGridColInfo FGi;
            for (int X = 0; X < Tv.Cols.Count; X++)
            {
                iGCol Col = Tv.Cols[X];
                if (Col.Visible && Col.Width > 1)
                {
                    FGi = new FastGridColInfo(NewCol, Col.Index, Col.Key, Col.Text.CString(), Col.CellStyle.FormatString, Col.Width);
                    // HeaderRowsCount is a running maximum of the row-0 spans. Each column reads
                    // as many header rows as the largest span met so far, its own included.
                    if (Tv.Header.Cells[0, Col.Index].SpanRows > NewCol.HeaderRowsCount)
                        NewCol.HeaderRowsCount = Tv.Header.Cells[0, Col.Index].SpanRows;
                    for (int R = 0; R < NewCol.HeaderRowsCount; R++)
                    {
                        if (Tv.Header.Cells[R, Col.Index].Bounds.Height >= NewCol.MainHeaderHieght)
                            NewCol.MainHeaderHieght = Tv.Header.Cells[R, Col.Index].Bounds.Height;
                        // SpinCols ends up holding the column span of the last header row read for
                        // this column.
                        FGi.SpinCols = Tv.Header.Cells[R, Col.Index].SpanCols;
                        if (!Functions.NoText(Tv.Header.Cells[R, Col.Index].Text))
                        {
                            if (FGi.Headers == null) FGi.Headers = new List<string>();
                            FGi.Headers.Add(Tv.Header.Cells[R, Col.Index].Text.CString());
                        }
                    }
                    // CornerX finds a header cell to the left whose span covers this column. A
                    // result of 0 or -1 leaves MainCol unset.
                    int MainCol = CornerX(FGi, Tv);
                    if (MainCol > 0) FGi.MainCol = NewCol.FindByName(Tv.Cols[MainCol].Key);
                    NewCol.Add(FGi);
                    W += Col.Width;
                }
            }
            // Every width is set from W, the summed original width of all kept columns, together
            // with the target ColumnsWidth. Changed entries are stored back by index.
            for (int X = 0; X < NewCol.Count; X++)
            {
                FGi = NewCol[X];
                FGi.SetWidth(W, ColumnsWidth);
                if (FGi.MainCol > -1)
                {
                    // For a child column, the group entry's HeadWidth starts from its own Width
                    // and Left if unset, then grows by this child's scaled width.
                    int iA = NewCol.FindByChidlIndex(X);
                    if (iA > -1)
                    {
                        FastGridColInfo FA = NewCol[iA];
                        if (FA.HeadWidth == 0) FA.HeadWidth = FA.Width;
                        if (FA.HeadLeft == 0) FA.HeadLeft = FA.Left;
                        FA.HeadWidth += FGi.Width;
                        NewCol[iA] = FA;
                    }
                }
                NewCol[X] = FGi;
            }
            // For right-to-left languages the entries are copied in reverse order into a new
            // collection, and NewCol.CloneProperties(Fx) is called before the swap. The former
            // last column therefore gets left offset 0 below.
            if (ProgramLanguage.CurrentLanguage.IsRightToLeft)
            {
                FastGridColInfoCollection Fx = new FastGridColInfoCollection();
                for (int B = NewCol.Count - 1; B >= 0; B--)
                {
                    Fx.Add(NewCol[B]);
                }
                NewCol.CloneProperties(Fx);
                NewCol = Fx;
            }
            // Left offsets accumulate with a 1-unit gap: widths 100, 200 and 150 give lefts 0, 101
            // and 302.
            int Lf = 0;
            for (int X = 0; X < NewCol.Count; X++)
            {
                FGi = NewCol[X];
                FGi.SetLeft(Lf);
                Lf += FGi.Width + 1;
                NewCol[X] = FGi;
            }

            return NewCol;
        }

        private List<FastGridColInfo> GetSubControlsInfo(Control c)
        {
            return new List<FastGridColInfo>();
        }
        #region GetRectangles
        /// <summary>
        /// Walks left from the column before col, skipping header cells that span more than one
        /// row. At the first cell spanning one row or less, it returns that index if the cell's
        /// SpanCols is at least col.Index - x, otherwise -1. Index 0 is never examined. Example:
        /// col.Index 5 and cell 3 spanning 3 columns gives 3 &gt;= 2, so 3 is returned.
        /// </summary>
        private int CornerX(FastGridColInfo col, xGrid tv)
        {
            for (int x = col.Index - 1; x > 0; x--)
            {
                if (tv.Header.Cells[0, x].SpanRows <= 1)
                {
                    if(tv.Header.Cells[0, x].SpanCols >= 
                        col.Index-x) return x;
                    else return -1;
                }
                
            }
            return -1;
        }
        #endregion
        /// <summary>
        /// Produces the full grid design, with header and data-cell fragments, from the layout
        /// computed by GetGridColInfos.
        /// </summary>
        public string GetFastDesign(xGrid Tv,string RpName)
        {
           return GetFastDesign(GetGridColInfos(Tv), RpName, true);
        }
        /// <summary>
        /// Intervals is reset on each call and counts emitted objects: one per header text, one per
        /// column whether or not FullLoad is set, and one more at the end. The final count is
        /// written twice. With FullLoad an entry whose Headers list is null emits no header text.
        /// </summary>
        public string GetFastDesign(FastGridColInfoCollection FGi, string RpName,bool FullLoad)
        {
            Intervals = 0;
            string HCols = "";
            string DCols = "";
            string FCols = "";
            // PDH is the vertical position of the next header text. For each column it starts at
            // HeaderTop and moves down by HeaderHieght after each header.
            double PDH = 0, PDW = 0, PDL = 0;
            foreach (FastGridColInfo Fi in FGi)
            {
                DCols = DCols + StringTable.StringTable.GetString2(754544) + Fi.Name +
                    StringTable.StringTable.GetString2(754594) + Fi.Text +
                    StringTable.StringTable.GetString2(754614);
                if (FullLoad)
                {
                    PDH = Fi.HeaderTop;
                    // Headers are emitted from last to first. With HeaderTop 0, HeaderHieght 20
                    // and Headers [Group, Qty], Qty is placed at 0 and Group at 20.
                    for (int Bi = (Fi.Headers == null ? -1 : Fi.Headers.Count-1); Bi >= 0; Bi--)
                    {
                        PDW = Fi.Width;
                        PDL = Fi.Left;
                        string rss = Fi.Headers[Bi];
                        // When PDH is 0 the position fragment is left out, so the topmost header
                        // carries no explicit top.
                        HCols = HCols +
                            StringTable.StringTable.GetString2(754674) + Intervals.ToString() +
                            StringTable.StringTable.GetString2(754746) + PDL.ToString() +
                            StringTable.StringTable.GetString2(754872) + PDW.ToString() +
                            StringTable.StringTable.GetString2(754894) +
                            (PDH > 0 ? StringTable.StringTable.GetString2(754902) + PDH.ToString() + StringTable.StringTable.GetString2(749806) : "") +
                            StringTable.StringTable.GetString2(754916) + Fi.HeaderHieght.ToString() +
                            StringTable.StringTable.GetString2(754594) + rss +
                            StringTable.StringTable.GetString2(754938);
                        Intervals++;
                        PDH = PDH + Fi.HeaderHieght;
                    }
                    // The data cell takes the Intervals value that follows its headers. With two
                    // columns of one header each, the ids are header 0, cell 1, header 2, cell 3,
                    // and the final count is 5. Right-to-left languages add one extra fragment.
                    FCols = FCols +
                        StringTable.StringTable.GetString2(754674) + Intervals.ToString() +
                        StringTable.StringTable.GetString2(755010) + Fi.Left.ToString() +
                        StringTable.StringTable.GetString2(755030) + Fi.Width.ToString() +
                        StringTable.StringTable.GetString2(749806) +
                        (ProgramLanguage.CurrentLanguage.IsRightToLeft ? StringTable.StringTable.GetString2(755082) : "") +
                        StringTable.StringTable.GetString2(754916) + RowHeight.ToString() +
                        StringTable.StringTable.GetString2(755122) + Fi.Name +
                        StringTable.StringTable.GetString2(755158);
                }
                Intervals++;
            }
            Intervals++;
            // The fragments are joined in a fixed order: data fields, count, report name, headers,
            // row height, cells, count again and a closing piece.
            return string.Concat(new object[] {
                StringTable.StringTable.GetString2(755208),
                DCols,
                StringTable.StringTable.GetString2(756820),
                Intervals,
                StringTable.StringTable.GetString2(757616),
                RpName,
                StringTable.StringTable.GetString2(757716),
                HCols,
                StringTable.StringTable.GetString2(758102),
                RowHeight.ToString(),
                StringTable.StringTable.GetString2(758306),
                FCols,
                StringTable.StringTable.GetString2(758396),
                Intervals,
                StringTable.StringTable.GetString2(758652)
            });
        }
    }
}
