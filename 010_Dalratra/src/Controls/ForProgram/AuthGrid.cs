/*
 * Builds a permission grid and loads and saves its rows against a database table. LoadCards
 * creates one row per MainTable record, keyed by the AuthGuide field. AddNameColumn,
 * AddAuthorityField and AddOkColumn add columns, and each column after the first carries a ColInfo
 * in UserData that tells LoadAthTable and SaveAthTable how to read or write its cells. Columns and
 * rows must exist before LoadAthTable runs, because it walks the current Rows and Cols. An
 * Authority cell keeps its level as the cell's image index, and the indexer and the commit-edit
 * handler keep that index in step with the shown text.
 */
using System;
using System.Data;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterData;
using Dalratra.Classes;
using Elegant.Ui;
using System.Windows.Forms;
using System.ComponentModel;

namespace Dalratra.Controls.ForProgram
{
    public partial class AuthGrid : EnterDataGrid
    {
        /// <summary>
        /// Key of the name column and of each row; the constructor sets it to "Value", and it is
        /// also the row-filter field and the second insert column.
        /// </summary>
        string _AuthGuide;
        private ImageList imageList1;
        string _mainTableDb;
        private IContainer components;

        public AuthGrid()
            : base()
        {
            #region "Standerd"
            AuthGuide = "Value";
            MainTable = "";
            AllowAddRows = false;
            AllowDeleteRow = false;
            AutoHeightRowMode = iGAutoHeightRowMode.Cell;
            SelectionMode = iGSelectionMode.MultiExtended;
            // Attached before InitializeComponent, so the handler is in place however the grid is
            // set up afterwards.
            DataLoaded += new EventHandler(AuthGrid_e_DataLoaded);
            ShowNumberCol = false;
            InitializeComponent();
            #endregion
        }

        /// <summary>
        /// Get returns the cell's image index, which for Authority columns is the level. Set takes
        /// the drop-down item at that position as the value and the same number as the image index;
        /// for example, 4 gives the "Full Auth" text and image 4.
        /// </summary>
        new public int this[bool Ath, int Rw, int Clw]
        {
            get
            {
                return Cells[Rw, Clw].ImageIndex;
            }
            set
            {
                Cells[Rw, Clw].Value = ((iGDropDownList)Cols[Clw].CellStyle.DropDownControl).Items[value];
                Cells[Rw, Clw].ImageIndex = value;
            }
        }

        public string AuthGuide
        {
            get { return _AuthGuide; }
            set { _AuthGuide = value; }
        }

        /// <summary>
        /// MainFld and SaveInTable are concatenated straight after "Select * ", so SaveInTable must
        /// supply the rest of the clause and MainFld must already be a valid SQL literal.
        /// </summary>
        public void LoadAthTable(string MainFld)
        {
            DataTable orig = Functions.GetTable("Select * " + SaveInTable
                + " Where " + KeyField + "=" + MainFld);
            DataView d = new DataView(orig);

            foreach (iGRow r in Rows)
            {
                // Matches each grid row's key against the AuthGuide field; when several records
                // match, only the first is used.
                d.RowFilter = AuthGuide + "=" + Functions.CString(r.Key);
                if (d.ToTable().Rows.Count > 0)
                {
                    DataRow s = d.ToTable().Rows[0];
                    foreach (iGCol c in Cols)
                    {
                        // Column 0 holds the names and has no ColInfo, so only later columns are
                        // read.
                        if (c.Index > 0)
                        {
                            ColInfo ci = (ColInfo)c.UserData;
                            switch (ci.ColType)
                            {
                                // Compares the stored integer with each item's Tag and copies that
                                // item's text and tag; if no tag matches, the cell keeps whatever
                                // it already held.
                                case ColType.ComboBox: 
                                    int xx = Functions.CInt(s[c.Key]);
                                    foreach (iGDropDownListItem ii in ((iGDropDownList)c.CellStyle.DropDownControl).Items)
                                    {
                                        if (Functions.CInt(ii.Tag) == xx)
                                        {
                                            r.Cells[c.Index].Value = ii.Text;
                                            r.Cells[c.Index].Tag = ii.Tag;
                                            break;
                                        }
                                    }
                                    break;

                                case ColType.Authority:
                                    // Goes through the indexer so the text and the icon are both
                                    // set from one number.
                                    this[true, r.Index, c.Index] = Convert.ToInt32(s[c.Key]);
                                    break;

                                case ColType.CheckBoxes:
                                    r.Cells[c.Index].Value = Convert.ToInt32(s[c.Key]);
                                    break;

                                case ColType.NumberViewOnly:
                                    r.Cells[c.Index].Value = Convert.ToDecimal(s[c.Key]);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    // Row with no stored record: Authority, check and number cells reset to 0,
                    // while combo cells keep their current content.
                    foreach (iGCol c in Cols)
                    {
                        if (c.Index > 0)
                        {
                            ColInfo ci = (ColInfo)c.UserData;
                            switch(ci.ColType)
                            {
                                case ColType.Authority:
                                    this[true, r.Index, c.Index] = 0;
                                    break;
                                case ColType.CheckBoxes :
                                    r.Cells[c.Index].Value = 0;
                                    break;
                                case ColType.NumberViewOnly:
                                    r.Cells[c.Index].Value = 0;
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs DeleteStmnt when it is non-empty, otherwise deletes every record for MainFld, then
        /// inserts one record per grid row. For key 7, row key 3 and one Authority column "Ath" at
        /// level 2, the insert lists "CompAuth , Value , Ath" with "7,3 , 2".
        /// </summary>
        public void SaveAthTable(string MainFld , string DeleteStmnt)
        {
            string cp = "";
            string vv = "";
            if (DeleteStmnt.Length > 0) Functions.ExcuteThis(DeleteStmnt);
            else Functions.ExcuteThis("Delete From " + SaveInTable + " Where " + KeyField + "=" + MainFld);
            foreach (iGRow r in Rows)
            {
                cp = "CompAuth , " + AuthGuide;
                vv = MainFld + "," + r.Key;
                foreach (iGCol c in Cols)
                {
                    if (c.Index > 0)
                    {
                        // Separators are added before the type check, so each column past index 0
                        // needs one of the four types below to keep the field and value lists the
                        // same length.
                        cp = cp + " , ";
                        vv = vv + " , ";
                        ColInfo ci = (ColInfo)c.UserData;
                        switch (ci.ColType)
                        {
                            case ColType.ComboBox:
                                cp = cp + c.Key;
                                // Saves the Tag set during load or commit, not the displayed text.
                                vv = vv + Functions.CInt(r.Cells[c.Index].Tag);
                                break;

                            case ColType.NumberViewOnly:
                                cp = cp + c.Key;
                                vv = vv + Classes.EnCoding.Val(r.Cells[c.Index].Value);
                                break;

                            case ColType.CheckBoxes:
                                cp = cp + c.Key;
                                vv += Convert.ToInt32(r.Cells[c.Index].Value).ToString();
                                break;

                            case ColType.Authority:
                                cp = cp + c.Key;
                                // The image index is the level number stored for Authority cells.
                                vv += r.Cells[c.Index].ImageIndex.ToString();
                                break;
                        }
                    }
                }
                Functions.ExcuteThis("Insert Into " + SaveInTable + "( " + cp + ") Values (" + vv + ")");
            }

        }

        /// <summary>
        /// Item order matches the image list positions 0 to 4 and the numbers saved, so a level,
        /// its text and its icon share one index.
        /// </summary>
        public new iGCol AddAuthorityField(string Ky, string Txt)
        {
            ColInfo ci = new ColInfo();
            ci.ColType = ColType.Authority;
            iGDropDownList combo = new iGDropDownList();
            combo.ImageList = imageList1;
            combo.Items.Add(Translator.Term("No Auth"), 0);
            combo.Items.Add(Translator.Term("View Only"), 1);
            combo.Items.Add(Translator.Term("Add Only"), 2);
            combo.Items.Add(Translator.Term("Add and Ask Del"), 3);
            combo.Items.Add(Translator.Term("Full Auth"), 4);
            iGColHdrStyle hs = new iGColHdrStyle();

            iGCol c = Cols.Add(Ky, Txt, 125);
            c.CellStyle.TypeFlags = iGCellTypeFlags.Text | iGCellTypeFlags.DropDown;
            c.CellStyle.DropDownControl = combo;
            c.CellStyle.ImageList = imageList1;
            c.HdrStyle = hs;
            AfterCommitEdit += new iGAfterCommitEditEventHandler(AuthGrid_e_AfterCommitEdit);

            c.UserData = ci;
            return c;

        }

        void AuthGrid_e_AfterCommitEdit(object sender, iGAfterCommitEditEventArgs e)
        {
            // Columns without UserData, such as the name column, are ignored.
            if (Functions.NoText(Cols[e.ColIndex].UserData) == false)
            {
                ColInfo ci = (ColInfo)Cols[e.ColIndex].UserData;
                switch (ci.ColType)
                {
                    case ColType.ComboBox:
                        iGDropDownList d = (iGDropDownList)Cols[e.ColIndex].CellStyle.DropDownControl;
                        // Maps the committed text back to its item so that the Tag, which is what
                        // gets saved, follows the visible choice.
                        string Val = Cells[e.RowIndex, e.ColIndex].Text;
                        foreach (iGDropDownListItem g in d.Items)
                        {
                            if (g.Text == Val)
                            {
                                Cells[e.RowIndex, e.ColIndex].Value = g.Text;
                                Cells[e.RowIndex, e.ColIndex].Tag = g.Tag;
                                break;
                            }
                        }
                        break;

                    case ColType.Authority:
                        iGDropDownList ad = (iGDropDownList)Cols[e.ColIndex].CellStyle.DropDownControl;
                        string AVal = Cells[e.RowIndex, e.ColIndex].Text;
                        // The item's position becomes the image index, which is the level later
                        // saved.
                        for (int i = 0; i < ad.Items.Count; i++)
                        {
                            if (ad.Items[i].Text == AVal)
                            {
                                Cells[e.RowIndex, e.ColIndex].ImageIndex = i;
                                break;
                            }
                        }
                        break;
                }
            }
        }
        
        void AuthGrid_e_DataLoaded(object sender, EventArgs e)
        {
            // Does nothing when no cell is current.
            if (CurCell == null) return;
            // When loading leaves the current cell in the read-only name column, moves it one
            // column right.
            if (CurCell.ColKey == AuthGuide) CurCell = Cells[CurCell.RowIndex, CurCell.ColIndex + 1];
        }

        public void AthPrepare()
        {
            Prepare();
        }

        public string MainTable
        {
            get { return _mainTableDb; }
            set { _mainTableDb = value; }
        }
        
        public void AddNameColumn()
        {
            iGCol c = Cols.Add(AuthGuide, Translator.Term("Authority For Doing"), 200);
            c.Sortable = false;
            c.CellStyle.ReadOnly = iGBool.True;
            c.HdrStyle.TextAlign = iGContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// Clears all rows, then adds one 23-pixel row per MainTable record in Seq order. Each
        /// row's key comes from the AuthGuide field and its shown name is the translated "Name"
        /// field; MainTable is appended after "Select * " the same way SaveInTable is.
        /// </summary>
        public void LoadCards()
        {
            Rows.Count = 0;
            DataTable d = Functions.GetTable("Select * " + MainTable + " Order By Seq");
            foreach (DataRow r in d.Rows)
            {
                iGRow rw = Rows.Add();
                rw.Height = 23;
                rw.Key = r[AuthGuide].ToString();
                rw.Cells[AuthGuide].Value = Translator.Term(r["Name"].ToString());
            }
        }

        /// <summary>
        /// Adds a 21-pixel check column with vertical, wrapped header text, tagged CheckBoxes so
        /// loading and saving store it as an integer.
        /// </summary>
        public void AddOkColumn(string ClName, string ClTrm)
        {
            ColInfo ci = new ColInfo();
            ci.ColType = ColType.CheckBoxes;
            iGCol c = Cols.Add(ClName, Translator.Term(ClTrm) , 21);
            c.CellStyle.Type = iGCellType.Check;
            iGColHdrStyle hs = new iGColHdrStyle();
            hs.FormatFlags = iGStringFormatFlags.DirectionVertical | iGStringFormatFlags.WordWrap;
            hs.TextAlign = iGContentAlignment.MiddleCenter;
            c.CellStyle.TypeFlags = iGCellTypeFlags.FireSelectableKeys | iGCellTypeFlags.SelectableKeysOnMouseUp;
            c.HdrStyle = hs;
            c.UserData = ci;
            c.CellStyle.TextAlign = iGContentAlignment.MiddleCenter;
        }
    }
}
