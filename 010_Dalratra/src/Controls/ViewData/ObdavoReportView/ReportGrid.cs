/*
 * Extends the xGrid control with a report grid. After each grouping, it can total a positive and a
 * negative amount column per group, write a running balance into a balance column and show the
 * totals in each group row's text. The constructor hooks AfterContentsGrouped to OnShowingTotals,
 * which sets the column flags and resets a per-grouping cache. When ShowTotals and RecalcCol1 are
 * on, it has RecalcColoms walk the group rows while RecalBalance recurses into nested groups and
 * caches each group's sums. Separately, SaveStyle writes font, colours and each column's order,
 * visibility and width into the FrmStyles table, and LoadStyle reads font, row heights, column
 * order, visibility and widths back.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Controls.XtraControls.XtrGrid;
namespace Dalratra.Controls.ViewData.ObdavoReportView
{
    public partial class ReportGrid : xGrid
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public bool DisplayFilter { get; set; }
        public bool SearchOn { get; set; }
        public bool DrawXPGridLines { get; set; }
        public bool EnableHdrHoverStyle { get; set; }
        // The heights of the header row and of the rows (the stored style sets them).
        public int HeaderRowHeight { get { return Header.Height; } set { Header.Height = value; } }
        public int RowHeight { get { return DefaultRow.Height; } set { DefaultRow.Height = value; } }

        /// <summary>
        /// Set by OnShowingTotals from which amount columns are named; RecalBalance and
        /// RecalcColoms sum a column only when its flag is true.
        /// </summary>
        bool _recalcNegative=false; 
        bool _recalcPosetive = false;
        /// <summary>
        /// OnShowingTotals sets this when ReadRateField is on and RecalcCol.Rate is above zero.
        /// </summary>
        bool _recalcBalance = false;
        /// <summary>
        /// Cache of group totals keyed by the group row's index. It is created on first use and
        /// emptied after each grouping.
        /// </summary>
        GroupValueCollection _groupValueCollection = null;
        /// <summary>
        /// Gates the whole totals pass: OnShowingTotals calls RecalcColoms only when this is true,
        /// on top of ShowTotals.
        /// </summary>
        bool _recalcCol1 = false;
        public bool RecalcCol1 { get { return _recalcCol1; } set { _recalcCol1 = value; } }
        public bool ReadRateField = true;
        public string RecalcColFormate = "#0.00";
        /// <summary>
        /// Master switch checked first by OnShowingTotals; while false, group rows and balance
        /// cells are left untouched.
        /// </summary>
        public bool ShowTotals = false;
        
        void OnAfterAutoGridRowCreated(object o, iGAfterAutoGroupRowCreatedEventArgs e)
        {
        }
        /// <summary>
        /// Returns the positive (ValueIn) and negative (ValueOut) totals of the group whose header
        /// row is forRow. These cover its direct normal rows and, through recursion, every nested
        /// group beneath it. A cached result is returned as is. Otherwise the sums are computed,
        /// the running balance is written along the way, and the result is cached together with the
        /// group's value from FindRate.
        /// </summary>
        private ReportReturnValue RecalBalance(int forRow,int RateColIndex) 
        {
            int grLevel = (int)Rows[forRow].Level;
            double Sum_Positive = 0.0;
            double Sum_Negative = 0.0;
            bool Decimalbale = !Functions.NoText(RecalcCol.BalanceCol);
            GroupValue? grValue = _groupValueCollection.FindRow(forRow);
            if (!grValue.HasValue)
            {

                // The scan stops at the first row whose level is at or above the group's own,
                // except that the grid's final row never stops it.
                for (int i1 = forRow + 1; i1 < Rows.Count; i1++)
                {
                    if (Rows[i1].Level <= grLevel && i1 != Rows.Count-1) break;
                    // A nested group row adds its whole subtotal through recursion, which also
                    // caches it, so RecalcColoms later gets the same totals without rescanning.
                    if (Rows[i1].Type != iGRowType.Normal)
                    {
                        ReportReturnValue _Sum = RecalBalance(i1,RateColIndex);
                        Sum_Positive += _Sum.ValueIn;
                        Sum_Negative += _Sum.ValueOut;
                    }
                    else if ((Rows[i1].Level == grLevel + 1 || (i1 == Rows.Count - 1 && Rows[i1].Level <= grLevel + 1)) && Functions.CString(Rows[i1].Key) != Functions.CString(double.NaN))
                    {
                        // Only normal rows exactly one level deeper count directly, since deeper
                        // rows are already inside a nested subtotal. Rows whose key text equals
                        // that of double.NaN are skipped. Each amount is rounded to four decimals
                        // before it is added.
                        if(_recalcPosetive)Sum_Positive += Functions.CNumber(Cells[i1, RecalcCol.PosetiveCol].Value).Round(4);
                        if(_recalcNegative)Sum_Negative += Functions.CNumber(Cells[i1, RecalcCol.Necative].Value).Round(4);
                    }
                    // Writes the running balance (positive minus negative so far) into each row,
                    // normal or group, at most one level below this group. Example: child rows
                    // with positive 10, 0, 5 and negative 0, 3, 0 get balances 10, 7 and 12, and
                    // the group returns in 15, out 3.
                    if (Decimalbale && Rows[i1].Level <= grLevel + 1) Cells[i1, RecalcCol.BalanceCol].Value = Sum_Positive - Sum_Negative;
                }
                grValue=new GroupValue(grLevel,forRow, FindRate(RateColIndex,forRow), Sum_Positive, Sum_Negative);
                _groupValueCollection.Add(grValue.Value);
            }
            else return grValue.Value.GetTotals();
            return new ReportReturnValue(Sum_Positive, Sum_Negative);
        }
        /// <summary>
        /// Replaces each group row's text with the group value from FindRate followed by the
        /// totals. When both columns are summed it appends the difference in minus out; when only
        /// one is summed it appends that column's caption and its total. Numbers use
        /// DatabaseProperties.ValuesFormat. When neither column is summed, only the group value
        /// remains.
        /// </summary>
        private void RecalcColoms()
        {
            for (int r1 = 0; r1 < Rows.Count; r1++)
            {
                if (Rows[r1].Type == iGRowType.Normal) continue;
                // The column the grouping at this row's level is built on; its value in the
                // group's first normal row becomes the label.
                int RateColIndex = GroupObject[Rows[r1].Level].ColIndex;
                // Group rows are visited top to bottom, so a nested group reached here was already
                // cached by its parent's recursion and is not summed again.
                ReportReturnValue _Sum = RecalBalance(r1, RateColIndex);
                string BalanceStr = FindRate(RateColIndex, r1);
                if (_recalcPosetive && _recalcNegative)
                {
                    BalanceStr += "" + ProgramLanguage.Term("") + "" + (_Sum.ValueIn - _Sum.ValueOut).ToString(DatabaseProperties.ValuesFormat) + "";
                }
                else
                {
                    if (_recalcPosetive)
                    {
                        BalanceStr += "" + Cols[RecalcCol.PosetiveCol].Text + "" + _Sum.ValueIn.ToString(DatabaseProperties.ValuesFormat) + "";
                    }
                    else if (_recalcNegative)
                    {
                        BalanceStr += "" + Cols[RecalcCol.Necative].Text + "" + _Sum.ValueOut.ToString(DatabaseProperties.ValuesFormat) + "";
                    }
                }
                Rows[r1].RowTextCell.Value = BalanceStr;
            }

        }
        /// <summary>
        /// Returns the text in column CellIndex of the first normal row at or after ForRow, which
        /// for a group row is its first data row. Returns an empty string when no normal row
        /// follows.
        /// </summary>
        private string FindRate(int CellIndex,int ForRow)
        {
            for (int r1 = ForRow; r1 < Rows.Count; r1++)
            { 
                if(Rows[r1].Type==iGRowType.Normal)return Functions.CString(Cells[r1,CellIndex].Value);
            }
            return "";
        }
        /// <summary>
        /// Adds a menu item that saves the style for the current user, and hooks
        /// AfterContentsGrouped so totals are rebuilt each time the grid regroups.
        /// </summary>
        public ReportGrid():base()
        { 
            AddMenuItem("savestyle" ,ProgramLanguage.Term("SaveAllSettings")).Click += new System.EventHandler(this.OnSaveGridStyle);
            this.AutoGroupPrepare = false;
            this.AfterAutoGroupRowCreated +=new TenTec.Windows.iGridLib.iGAfterAutoGroupRowCreatedEventHandler(this.OnAfterAutoGridRowCreated);
            this.AfterContentsGrouped += new EventHandler(OnShowingTotals);
            this.Header.Visible = true;
            this.DefaultCol.ColHdrStyle.ContentAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            this.EditableMode = true;
        }
        void OnShowingTotals(object o, System.EventArgs e)
        {
            if (!ShowTotals) return;
            _recalcBalance = this.ReadRateField && RecalcCol.Rate>0;
            // If the balance column is unnamed, or neither the positive nor the negative column is
            // named, nothing is recalculated. The flags then keep their values from the previous run.
            if (Functions.NoText(RecalcCol.BalanceCol) || (Functions.NoText(RecalcCol.Necative) &&
                Functions.NoText(RecalcCol.PosetiveCol))) return;
            // Each amount column is summed only when its name is non-empty.
            _recalcNegative = !Functions.NoText(RecalcCol.Necative);
            _recalcPosetive = !Functions.NoText(RecalcCol.PosetiveCol);
            // The cache must be emptied before the pass because it is keyed by row index, and the
            // previous grouping's indices no longer match the rows.
            if (_groupValueCollection == null) _groupValueCollection = new GroupValueCollection(); else _groupValueCollection.Clear();
            if (_recalcCol1) RecalcColoms();
        }
        /// <summary>
        /// Saves under the current user, with the form name taken from the parent control.
        /// </summary>
        void OnSaveGridStyle(object o, System.EventArgs e) { SaveStyle(Statics.CurrentUser); }
        /// <summary>
        /// These overloads default the caption to the key, the width to 150 and the format to none.
        /// </summary>
        public iGCol AddColumn(string ClKey) { return AddColumn(ClKey, ClKey); }
        public iGCol AddColumn(string ClKey, string ClTRerm) { return AddColumn(ClKey, ClTRerm, 150); }
        public iGCol AddColumn(string ClKey, string ClTRerm, int Wdth) { return AddColumn(ClKey, ClTRerm, Wdth, ""); }
        /// <summary>
        /// A non-empty format is set on the column's cell style and also left-aligns its cells.
        /// Frmt must not be null, since its Length is read.
        /// </summary>
        public iGCol AddColumn(string ClKey, string ClTRerm, int Wdth, string Frmt)
        {
            iGCol Cl = Cols.Add(ClKey, ClTRerm, Wdth);
            if (Frmt.Length > 0)
            {
                Cl.CellStyle.ContentFormatString = "" + Frmt + ""; Cl.CellStyle.ContentAlignment = TenTec.Windows.iGridLib.iGContentAlignment.MiddleLeft;
            }
            return Cl;
        }
        /// <summary>
        /// Like AddColumn but inserts before index Bfore, and a format here does not change the
        /// alignment.
        /// </summary>
        public iGCol InsertColumn(int Bfore, string ClKey, string ClTRerm, int Wdth, string Frmt)
        {
            iGCol Cl = Cols.Insert(Bfore, ClKey, ClTRerm, Wdth);
            if( Frmt.Length > 0 )Cl.CellStyle.ContentFormatString = "" + Frmt + "";
            return Cl;
        }
        /// <summary>
        /// Doubles each single quote so the value can sit inside a single-quoted SQL literal; null
        /// becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }
        public void LoadStyle() { LoadStyle(""); }
        public void LoadStyle(string FrmName)
        {
            // With no form name the parent's name is used; with no parent nothing is loaded.
            if (Functions.NoText(FrmName)) { if (this.Parent != null) FrmName = this.Parent.Name; else return; }
            System.Data.DataTable dt = Functions.GetTable("select * from FrmStyles where FormNm='" + SqlText(FrmName) + "' and formobj='" + SqlText(this.Name) + "'", DataAccessingType.Programm);
            // When no rows are stored for this form and control, the grid is left as it is.
            if (System.Convert.ToInt32(dt.Rows.Count) == 0) return;
            System.Data.DataView DtView = new System.Data.DataView(dt);
            float FontSize = (float)EnCoding.Val(Functions.GetValueFromTable(dt, "StFontSize", "ID1", DtView));
            string FontFmly = Functions.CString(Functions.GetValueFromTable(dt, "StFontNm","ID1", DtView));
            string StHeaderRowHeight = Functions.CString(Functions.GetValueFromTable(dt, "StHeaderRowHeight", "ID1", DtView));
            string StRowHeight = Functions.CString(Functions.GetValueFromTable(dt, "StRowHeight", "ID1", DtView));
            // A stored height is applied only when its text is longer than two characters.
            if (StHeaderRowHeight.Length > 2) this.HeaderRowHeight = Functions.CInt(StHeaderRowHeight);
            if (StRowHeight.Length > 2) this.RowHeight = Functions.CInt(StRowHeight);
            // A zero or missing size and an empty font name fall back to the current font, so a
            // new Font is always built.
            if (FontSize == 0) { FontSize = this.Font.Size; }
            if (Functions.NoText(FontFmly)) { FontFmly = this.Font.Name; }
            this.Font = new Font(FontFmly, FontSize);
            foreach (iGCol Cl in Cols)
            {
                // Each column reads only its own rows: StColInd sets the display order and
                // StVisible the visibility, where any non-zero stored number means visible.
                DtView.RowFilter = "StColNm='" + Cl.Key + "'";
                bool WasVisible = Cl.Visible;
                foreach (System.Data.DataRow Dr in DtView.ToTable().Rows)
                {
                    string StKey = Dr["StKey"].ToString();
                    if (StKey == null) continue;
                    switch (StKey)
                    {
                        case "StColInd":
                            Cl.Order =(int) EnCoding.Val(Dr["StValue"]); break;
                        case "StVisible":
                            Cl.Visible = System.Convert.ToBoolean(EnCoding.Val(Dr["StValue"]));
                            break;
                    }
                }
                // ColVisibilityChanged is called only when the loaded visibility differs from the
                // column's earlier one.
                if (WasVisible != Cl.Visible) ColVisibilityChanged(Cl.Index);
            }
            // Width rows are those under StColNm 'allcols', sorted by StKey and applied last to
            // first. ID1 holds the column key and StValue the width.
            DtView.RowFilter = "StColNm='allcols'";
            DtView.Sort = "StKey";
            System.Data.DataTable Col = DtView.ToTable();
            int iCol1=0; 
            for (int iCol=System.Convert.ToInt32( Col.Rows.Count)-1; iCol>-1; iCol--)
            {
                iCol1 = System.Convert.ToInt32(Col.Rows[iCol]["StValue"]);
                // A failure while setting a width is ignored, but a StValue that fails conversion
                // throws before this guard.
                try
                {
                    if (iCol1 < Cols.Count && Cols.KeyExists(Col.Rows[iCol]["ID1"].ToString())) Cols[Functions.CString(Col.Rows[iCol]["ID1"])].Width = iCol1;

                }
                catch { }
            }
            // Sizes the header from the loaded font, which replaces any header height read from
            // the table above.
            this.Header.Height = this.Font.Height + 6;
        }
        public void SaveStyle(string ForUser)
        {
            SaveStyle(ForUser, "");
        }
        /// <summary>
        /// Replaces this control's stored style rows. It deletes them for every user when ForUser
        /// is empty, else only that user's. It then inserts the font size and name, the back and
        /// fore colours as ARGB numbers, and each column's order, visibility and width.
        /// </summary>
        public void SaveStyle(string ForUser, string FrmName)
        {
            if (Functions.NoText(FrmName))
                FrmName = this.Parent.Name;
            string SqlFrm = SqlText(FrmName);
            string SqlObj = SqlText(this.Name);
            string SqlUser = SqlText(ForUser);
            if (Functions.GetNumber("select count(*) from frmstyles where formnm='" + SqlFrm + "'", DataAccessingType.Programm) == 0)
                Functions.ExcuteThis("DELETE FROM FrmStyles WHERE FormNm='" + SqlFrm + "';");
            if (Functions.NoText(ForUser)) Functions.ExcuteThis("DELETE FROM FrmStyles WHERE FormNm='" + SqlFrm + "' and FormObj='" + SqlObj + "'");
            else Functions.ExcuteThis("DELETE FROM FrmStyles WHERE FormNm='" + SqlFrm + "' and FormObj='" + SqlObj + "' and ForUser='" + SqlUser + "'");
            // There are two insert headers, one with a ForUser column and one without; each insert
            // below picks one by whether ForUser is empty.
            string Fnm = "Insert into FrmStyles (LngID,FormNm,FormObj,Stkey,ForUser,StValue) ";
            string FnmNoUser = "Insert into FrmStyles (LngID,FormNm,FormObj,Stkey,StValue) ";
            if (Functions.NoText(ForUser))
                Functions.InsertValues(52, FnmNoUser, "'" + SqlFrm + "','" + SqlObj + "','StFontSize','" + this.Font.Size + "'", true);
            else
                Functions.InsertValues(52, Fnm, "'" + SqlFrm + "','" + SqlObj + "','StFontSize','" + SqlUser + "','" + this.Font.Size + "'", true);
            if (Functions.NoText(ForUser))
                Functions.InsertValues(52, FnmNoUser, "'" + SqlFrm + "','" + SqlObj + "','StFontNm','" + this.Font.Name + "'", true);
            else
                Functions.InsertValues(52, Fnm, "'" + SqlFrm + "','" + SqlObj + "','StFontNm','" + SqlUser + "','" + this.Font.Name + "'", true);
            // A colour is written only when its Name differs from "Binan".
            if (this.BackColor.Name != "Binan")
            {
                if (Functions.NoText(ForUser))
                    Functions.InsertValues(52, FnmNoUser, "'" + SqlFrm + "','" + SqlObj + "','','" + this.BackColor.ToArgb().ToString() + "'", true);
                else
                    Functions.InsertValues(52, Fnm, "'" + SqlFrm + "','" + SqlObj + "','','" + SqlUser + "','" + this.BackColor.ToArgb().ToString() + "'", true);
            }
            if (this.ForeColor.Name != "Binan")
            {
                if (Functions.NoText(ForUser))
                    Functions.InsertValues(52, FnmNoUser, "'" + SqlFrm + "','" + SqlObj + "','','" + this.ForeColor.ToArgb().ToString() + "'", true);
                else
                    Functions.InsertValues(52, Fnm, "'" + SqlFrm + "','" + SqlObj + "','','" + SqlUser + "','" + this.ForeColor.ToArgb().ToString() + "'", true);
            }
            foreach (iGCol Cl in this.Cols)
            {
                // Column rows add StColNm with the column key; ColUser supplies the user value
                // only when one is given, matching the optional ForUser column in the header.
                string ColFnm = "Insert into FrmStyles (LngID,FormNm,FormObj,Stkey" + (Functions.NoText(ForUser) ? "" : ",ForUser") + ",StColNm,StValue) ";
                string ColUser = Functions.NoText(ForUser) ? "" : ",'" + SqlUser + "'";
                Functions.InsertValues(52, ColFnm, "'" + SqlFrm + "','" + SqlObj + "','StColInd'" + ColUser + ",'" + SqlText(Cl.Key) + "','" + Cl.Order + "'", true);
                // Visibility is stored as 0 or 1, which LoadStyle reads back as a boolean.
                Functions.InsertValues(52, ColFnm, "'" + SqlFrm + "','" + SqlObj + "','StVisible'" + ColUser + ",'" + SqlText(Cl.Key) + "','" + System.Convert.ToByte(Cl.Visible).ToString() + "'", true);
                Functions.InsertValues(52, ColFnm, "'" + SqlFrm + "','" + SqlObj + "','StColWdth'" + ColUser + ",'" + SqlText(Cl.Key) + "','" + Cl.Width + "'", true);
            }

        }
    }
}
