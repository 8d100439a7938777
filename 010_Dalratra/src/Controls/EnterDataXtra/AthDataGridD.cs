/*
 * Shows one grid row per item read from a TBReader and edits that row's permissions for one group,
 * identified by CurGuide. Column 0 holds the item text, and the other columns are added by type:
 * check boxes, combos, capped numbers, search columns and access-level columns. The caller adds
 * the columns, then calls PrepareIDField to fill the rows and each row's own level list, then
 * LoadData or SaveData. SetLevel turns one number into values for every column type, and LoadData
 * and the admin shortcut both rely on it.
 */
namespace Dalratra.Controls.EnterDataXtra {
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataXtra.RelatedClasses;
    using Dalratra.Forms.DataEntry.Tools.RelatedForm;
    using Dalratra.Forms.InheritsXtra;
    using Dalratra.Properties;
    public partial class AthDataGridD : XtrEnterDataGrid {
        /// <summary>
        /// Images at indices 0 to 4 line up with levels 0 to 4, because GetLevelDrp uses each level
        /// as its own image index.
        /// </summary>
        private ImageList imageList1;
        private iGDropDownList levelDrpList;
        /// <summary>
        /// Names of the check box columns; SetLevel writes 1 to them when the level is above zero,
        /// else 0.
        /// </summary>
        private List<string> chkLst;
        /// <summary>
        /// Combo columns, each with its two values stored in the order MxItm, LwItm; SetLevel
        /// writes FirstNumber when the level is above zero, else SecondNumber.
        /// </summary>
        private List<TowIntAndString> comLst;
        /// <summary>
        /// Number columns, each with its cap; SetLevel writes the smaller of the level and the cap.
        /// </summary>
        private List<StringAndDouble> numLst;
        /// <summary>
        /// Search columns; they are set to null on SetLevel and before each row is loaded.
        /// </summary>
        private List<string> slctFld;
        /// <summary>
        /// Access-level columns; their values are capped by the row's maximum level.
        /// </summary>
        private List<string> idFld;
        /// <summary>
        /// Rebuilt by each call to GetColNames.
        /// </summary>
        private List<string> oList;
        public AthDataGridD() {
            imageList1 = null;
            levelDrpList = null;
            slctFld = null;
            idFld = null;
            // Loading, saving and row counts are driven by this class, not by the base grid.
            AutoSaveData = AutoLoadData = AllowDeleteRows = AllowAddRows = false;
            AfectRowSaveEvent = true;
            imageList1 = new ImageList();
            ImageList = imageList1;
            imageList1.Images.Add(Resources.Ix);
            imageList1.Images.Add(Resources.I1);
            imageList1.Images.Add(Resources.I2);
            imageList1.Images.Add(Resources.I3);
            imageList1.Images.Add(Resources.I4);
            }
        public void PrepareMe() {
            base.PrepareMe();
            }
        /// <summary>
        /// Builds the shared level list on first use; each item's value and image index are the
        /// same number, 0 to 4.
        /// </summary>
        private iGDropDownList GetLevelDrp() {
            if (levelDrpList == null) {
                levelDrpList = new iGDropDownList();
                levelDrpList.Items.Add(0, ProgramLanguage.Term("No Access"), 0);
                levelDrpList.Items.Add(1, ProgramLanguage.Term("Read"), 1);
                levelDrpList.Items.Add(2, ProgramLanguage.Term("Add"), 2);
                levelDrpList.Items.Add(3, ProgramLanguage.Term("Edit"), 3);
                levelDrpList.Items.Add(4, ProgramLanguage.Term("Delete"), 4);
                levelDrpList.ImageList = imageList1;
                }
            return levelDrpList;
            }
        public void AddCheckBox(string FldName, string Trm) {
            AddCheckBox(FldName, Trm, false);
            }
        /// <summary>
        /// With R90 the header text is drawn vertically and the column shrinks to 25 pixels, which
        /// fits many narrow check box columns.
        /// </summary>
        public void AddCheckBox(string FldName, string Trm, bool R90) {
            if (chkLst == null) {
                chkLst = new List<string>();
                }
            iGCol nCol = AddBoolean(FldName, Trm);
            if (R90) {
                iGColHdrStyle
                nStyle = new iGColHdrStyle();
                nStyle.TextFormatFlags = iGStringFormatFlags.DirectionVertical | iGStringFormatFlags.WordWrap;
                nStyle.TextAlign = iGContentAlignment.MiddleCenter;
                nCol.CellStyle.TypeFlags = (iGCellTypeFlags)44;
                nCol.ColHdrStyle = nStyle;
                nCol.Width = 25;
                }
            chkLst.Add(FldName);
            }
        /// <summary>
        /// The integer item values are turned into strings because XtrGridTools.AddComo takes
        /// string pairs; for example, item 3 "Edit" becomes ("3", "Edit").
        /// </summary>
        public void AddCombo(string FldName, string Trm, List<IntAndString> nLst, int MxItm, int LwItm) {
            if (comLst == null) {
                comLst = new List<TowIntAndString>();
                }
            List<TowStringsValue> Lst = new List<TowStringsValue>();
            foreach (IntAndString n in nLst) {
                int i = n.IntValue;
                Lst.Add(new TowStringsValue(Convert.ToString(i), n.StringValue));
                }
            XtrGridTools.AddComo(this, FldName, Trm, 120, Lst, false);
            comLst.Add(new TowIntAndString(MxItm, LwItm, FldName));
            }
        /// <summary>
        /// MaxDf caps what SetLevel can write here: with MaxDf 2, level 4 writes 2 and level 1
        /// writes 1.
        /// </summary>
        public void AddNumber(string FldName, string Trm, string Frmt, double MaxDf) {
            if (numLst == null) {
                numLst = new List<StringAndDouble>();
                }
            AddNumber(FldName, Trm, false, "", "", Frmt);
            numLst.Add(new StringAndDouble(FldName, MaxDf));
            }
        /// <summary>
        /// The column is also listed in slctFld, so it is cleared on SetLevel and before each load,
        /// and it is read back by GetColNames.
        /// </summary>
        public iGCol AddFindColumn(string FldName, string Trm, ICardType cTP) {
            if (slctFld == null) {
                slctFld = new List<string>();
                }
            slctFld.Add(FldName);
            return AddSearchColumn(FldName, Trm, false, cTP);
            }
        /// <summary>
        /// Uses the shared 0 to 4 level list; PrepareIDField may later set a narrower list on a
        /// row's cell style.
        /// </summary>
        public iGCol AddSecurityField(string FldName, string Trm) {
            iGCol nCol = XtrGridTools.AddComo(this, FldName, Trm, 100, null, false);
            nCol.CellStyle.ValueList = GetLevelDrp();
            GetLevelCol().Add(FldName);
            return nCol;
            }
        /// <summary>
        /// Fills one row per record, keyed by IDFld, so LoadData and SaveData can match rows by
        /// key; it also builds each row's level list from the security levels of its card type.
        /// </summary>
        public void PrepareIDField(TBReader Rd, string IDFld, string TxFld, string TxFld2, bool IsTrm, bool WithCardType, ICardType Tp, string CrdID) {
            Cols[0].Width = 150;
            XtrGridTools.SetRowsCount(Rd.Count, this);
            ShowNumbers = false;
            string EqID = "";
            // Keeps the current cell off the text column.
            CurCellChanged += AthDataGridD_CurCellChanged;
            while (Rd.Read()) {
                // With IsTrm the text is translated; with no TxFld2 it is TxFld as is; otherwise
                // both fields go to Functions.IsNull, with TxFld2 first in the second language and
                // TxFld first otherwise.
                Cells[Rd.CurrentRowIndex, 0].Value = IsTrm ? ProgramLanguage.Term(Rd.GetString(TxFld)) : Functions.NoText(TxFld2) ? Rd[TxFld] : ProgramLanguage.IsSecondLang ? Functions.IsNull(Rd[TxFld2], Rd[TxFld]) : Functions.IsNull(Rd[TxFld], Rd[TxFld2]);
                Rows[Rd.CurrentRowIndex].Key = Rd.GetString(IDFld);
                EqID = "";
                // With WithCardType, Tp is read per row and EqID stays empty; otherwise Tp keeps
                // the passed value and EqID is the row's id.
                if (WithCardType)
                    Tp = DatabaseValues.GetTypeBySourceIndex(Rd.GetInt(CrdID));
                else if (!Functions.NoText(IDFld)) {
                    EqID = Rd.GetString(IDFld);
                    }
                // Every row ends with a RowScInfo tag, either from CreateNewSecurity or from
                // AddEmptyRow, so GetMaxLevel reads its limit from the tag.
                if (Tp != ICardType.None) {
                    SecurityItemCoolection slLst = PermissionsStaticTools.FormSecurityLevels(Tp, EqID);
                    if (slLst.Count > 0) {
                        CreateNewSecurity(Rd.CurrentRowIndex, slLst);
                        }
                    else {
                        AddEmptyRow(Rd.CurrentRowIndex);
                        }
                    }
                else {
                    AddEmptyRow(Rd.CurrentRowIndex);
                    }
                }
            }
        private void AddEmptyRow(int rIndx) {
            Rows[rIndx].Tag = new RowScInfo(null);
            }
        /// <summary>
        /// SetLevel always passes an empty FldName, so for rows without a RowScInfo tag the limit
        /// is 1 there; a named dropdown column gives 4.
        /// </summary>
        private int GetMaxLevel(int rIndx, string FldName) {
            if (Rows[rIndx].Tag is RowScInfo) {
                return ((RowScInfo)Rows[rIndx].Tag).MaxLevel;
                }
            else if (!Functions.NoText(FldName) && Cols[FldName].CellStyle.ValueList is iGDropDownList) {
                return 4;
                }
            else {
                return 1;
                }
            }
        /// <summary>
        /// Lowers Lvl to the row's maximum before writing; with a maximum of 2, asking for 4 writes
        /// 2.
        /// </summary>
        public void SetLevel(int Rw, string Fd, int Lvl) {
            int MnLvl = GetMaxLevel(Rw, "");
            if (MnLvl < Lvl) {
                Lvl = MnLvl;
                }
            this[Fd, Rw] = Lvl;
            }
        /// <summary>
        /// Order matters: check boxes, combos and numbers get the raw Lvl, and only the level
        /// columns get it capped by the row maximum. For example, Lvl 1000 with number cap 5 and
        /// row maximum 3 writes 5 to the number and 3 to the level columns.
        /// </summary>
        public void SetLevel(int Rw, int Lvl) {
            if (chkLst != null) {
                foreach (string ci in chkLst) {
                    string n = ci;
                    this[n, Rw] = Lvl > 0 ? 1 : 0;
                    }
                }
            if (comLst != null) {
                foreach (TowIntAndString
n in comLst) this[n.Text, Rw] = Lvl > 0 ? n.FirstNumber : n.SecondNumber;
                }
            if (numLst != null) {
                foreach (StringAndDouble g in numLst) this[g.Txt, Rw] = Lvl > g.Value ? g.Value : Lvl;
                }
            if (GetOtFlList() != null) {
                foreach (string ci in GetOtFlList()) {
                    string k = ci;
                    this[k, Rw] = null;
                    }
                }
            int MhLvl = GetMaxLevel(Rw, "");
            if (MhLvl < Lvl) {
                Lvl = MhLvl;
                }
            foreach (string n in GetLevelCol()) {
                this[n, Rw] = Lvl;
                }
            }
        /// <summary>
        /// Applies SetLevel to each row; LoadData uses it with 1000 for admin groups and 0 when
        /// nothing is stored.
        /// </summary>
        public void SetAllLevel(int Lvl) {
            for (int r = 0; r < Rows.Count; r++) SetLevel(r, Lvl);
            }
        /// <summary>
        /// Item 0 is always "No Access" with image 0. Each security item then gets its colour
        /// image, or, with no colour, I1 to I4 by position. An item without an image gets -1, and i
        /// counts only added images so indices stay packed. For example, with items uncoloured,
        /// red, uncoloured: I1 gets 1, red gets 2, I3 gets 3.
        /// </summary>
        private void CreateNewSecurity(int rIndx, SecurityItemCoolection slLst) {
            ImageList imageList2 = new ImageList();
            imageList2.Images.Add(Resources.Ix);
            iGDropDownList NlistC = new iGDropDownList();
            NlistC.ImageList = imageList2;
            NlistC.Items.Add(0, ProgramLanguage.Term("No Access"), 0);
            int i = 0;
            Rows[rIndx].Tag = imageList2;
            for (int j = 0; j < slLst.Count; j++) {
                SecurityItem sI = slLst[j];
                System.Drawing.Image nIm = null;
                if (sI.Color != 0) {
                    nIm = PermissionsStaticTools.IGlColor(System.Drawing.Color.FromArgb(sI.Color));
                    }
                else {
                    // Only the first four positions have built-in images; an uncoloured fifth item
                    // gets none.
                    switch(j + 1) {
                    case 1:
                        nIm = Resources.I1;
                        break;
                    case 2:
                        nIm = Resources.I2;
                        break;
                    case 3:
                        nIm = Resources.I3;
                        break;
                    case 4:
                        nIm = Resources.I4;
                        break;
                    }
                    }
                if (nIm != null) {
                    i++;
                    imageList2.Images.Add(nIm);
                    }
                NlistC.Items.Add(sI.Level, sI.Name, (nIm != null ? i : -1));
                }
            Rows[rIndx].CellStyle.ValueList = NlistC;
            // The RowScInfo tag replaces the image list tag set above; GetMaxLevel reads this tag.
            Rows[rIndx].Tag = new RowScInfo(slLst);
            }
        /// <summary>
        /// Creates the list on first use, so callers get a list and not null.
        /// </summary>
        private List<string> GetOtFlList() {
            if (slctFld == null) {
                slctFld = new List<string>();
                }
            return slctFld;
            }
        /// <summary>
        /// An empty list is swapped for a new empty one; the result is never null.
        /// </summary>
        private List<string> GetLevelCol() {
            if (idFld == null || idFld.Count == 0) {
                idFld = new List<string>();
                }
            return idFld;
            }
        /// <summary>
        /// Doubles single quotes so the value stays inside a quoted SQL literal: a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value) {
            return value == null ? "" : value.Replace("'", "''");
            }
        public void SaveData(string CurGuide) {
            SaveData(CurGuide, "");
            }
        /// <summary>
        /// Admin groups are skipped, matching LoadData, which gives them full levels. Existing
        /// records for the group are deleted before each row is written, so saving twice leaves one
        /// set of records. DeleteStatement, if given, replaces the default delete.
        /// </summary>
        public void SaveData(string CurGuide, string DeleteStatement) {
            if (DatabaseValues.GroupIsAdmin(CurGuide))
                return;
            string ExStatement = "";
            if (Functions.NoText(DeleteStatement)) {
                ExStatement = "Delete from " + SaveinTable + " Where " + MainField + " = '" + SqlText(CurGuide) + "'";
                }
            else
                ExStatement = DeleteStatement;
            Functions.ExcuteThis(ExStatement);
            // One statement per row, built from the row's key and CurGuide.
            for (int i = 0; i < Rows.Count; i++) {
                ExStatement = XtrGridTools.GetSaveStatement(this, i, CurGuide, Rows[i].Key, false);
                Functions.ExcuteThis(ExStatement);
                }
            }
        /// <summary>
        /// Returns check boxes, combos, numbers, level columns and then search columns; LoadData
        /// reads these names from each stored record.
        /// </summary>
        private List<string> GetColNames() {
            oList = new List<string>();
            if (chkLst != null) {
                foreach (string ci in chkLst) {
                    string g = ci;
                    oList.Add(g);
                    }
                }
            if (comLst != null) {
                foreach (TowIntAndString n in comLst) oList.Add(n.Text);
                }
            if (numLst != null) {
                foreach (StringAndDouble n in numLst) oList.Add(n.Txt);
                }
            if (GetLevelCol() != null) {
                foreach (string n in GetLevelCol()) {
                    string g = n;
                    oList.Add(g);
                    }
                }
            if (GetOtFlList() != null) {
                foreach (string ci in GetOtFlList()) {
                    string g = ci;
                    oList.Add(g);
                    }
                }
            return oList;
            }
        private bool IsIdField(string Col) {
            return GetLevelCol().IndexOf(Col) > -1;
            }
        /// <summary>
        /// Matches stored records to rows by RecordGuideField against each row's key. A row with no
        /// match keeps its values, except that its search columns are cleared.
        /// </summary>
        public void LoadData(string CurGuide) {
            if (DatabaseValues.GroupIsAdmin(CurGuide)) {
                SetAllLevel(1000);
                return;
                }
            TBReader Rd = Functions.GetTBReader("Select * From " + SaveinTable + " Where " + MainField + " = '" + SqlText(CurGuide) + "'", DataAccessingType.DataBase);
            if (!Rd.Read()) {
                SetAllLevel(0);
                }
            else {
                foreach (iGRow row in Rows) {
                    if (GetOtFlList() != null) {
                        foreach (string ci in GetOtFlList()) {
                            string cl = ci;
                            this[cl, row.Index] = null;
                            }
                        }
                    DataTable dTble = Rd.GetTable(RecordGuideField + " = '" + row.Key + "'");
                    if (dTble != null && dTble.Rows.Count > 0) {
                        DataRow dr = dTble.Rows[0];
                        foreach (string ci in GetColNames()) {
                            string cl = ci;
                            // Level columns go through SetLevel so a stored level cannot pass the
                            // row's maximum; other columns take the stored value as is.
                            if (IsIdField(cl))
                                SetLevel(row.Index, cl, Functions.CInt(dr[cl]));
                            else
                                this[cl, row.Index] = dr[cl];
                            }
                        }
                    }
                }
            }
        /// <summary>
        /// Column 0 holds only the item text, so the current cell moves to column 1 of the same
        /// row.
        /// </summary>
        private void AthDataGridD_CurCellChanged(object sender, EventArgs e) {
            if (CurCell != null) {
                if (CurCell.ColIndex < 1) CurCell = Cells[CurCell.RowIndex, 1];
                }
            }
        }
}
