/*
 * Pastes the table in ProgramProperties.CopiedTable into the grid, anchored at the current cell,
 * and converts each value according to the target column's ColInfo type. LoadCopiedData raises
 * BeforePasteData and lets a handler cancel. Otherwise PasteCopiedTable writes the cells, adds
 * rows when allowAddRows is set, recalculates nonzero numbers and raises OnValueChanged for each
 * cell. It then raises DataPasted at the end. The file also declares the column-description types
 * and loads the grid's image list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Controls.EnterData
{
    public partial class EnterDataGrid : ForProgram.EGridAutoNumber
    {
        public string IDField { get; set; }
        public event CancelEventHandler BeforePasteData;
        public event EventHandler DataPasted;
        /// <summary>
        /// A BeforePasteData handler can set Cancel to skip the paste; with no handler attached the
        /// paste always runs.
        /// </summary>
        public void LoadCopiedData()
        {
            CancelEventArgs e2 = new CancelEventArgs();
            if (BeforePasteData != null)
                BeforePasteData(this, e2);
            if (!e2.Cancel)
            {
                PasteCopiedTable();
            }
        }
        private void PasteCopiedTable()
        {
            double value = 0;            
            #region Paste Part:
            DataTable tbl = ProgramProperties.CopiedTable;
            // With no current cell there is no anchor, so nothing is pasted and DataPasted is not
            // raised.
            if (CurrentCell == null) return;
            int currentrow, currentcol, i, m;
            currentrow = CurrentCell.RowIndex;
            currentcol = CurrentCell.ColIndex;
            for (i = 0; i < tbl.Columns.Count; i++)
            {
                              
                // Source columns past the grid's last column are dropped: with currentcol 3, five
                // grid columns and four source columns, sources 0 and 1 fill columns 3 and 4, and
                // sources 2 and 3 are skipped.
                if (i + currentcol < Cols.Count)
                {
                    ColInfo colinfo;
                    object dt= Cols[currentcol + i].Tag;
                    // When NoText reports the Tag empty the column is treated as Text; otherwise
                    // the Tag must hold a ColInfo or the cast throws.
                    if (Functions.NoText(dt))
                    {
                        colinfo = new ColInfo();
                        colinfo.ColType = ColType.Text;
                    }
                    else
                    {
                        colinfo = (ColInfo)dt;
                    }
                    if (Cols.Count > currentcol + i)
                    {
                        for (m = 0; m < tbl.Rows.Count; m++)
                        {
                            // Source row m lands on grid row currentrow+m. With currentrow 8 and
                            // 10 rows, m=2 needs row 10, so one row is added, or the column's
                            // remaining rows are skipped if adding is not allowed.
                            if (Rows.Count < m + currentrow+1)
                            {
                                if (allowAddRows)
                                    Rows.Add();
                                else
                                {
                                    break;
                                }
                            }
                            switch (colinfo.ColType)
                            {
                                case ColType.BySearch:
                                        // Each '-' separated part is upper-cased and looked up;
                                        // the first non-empty key found is written. If no part
                                        // matches, the cell keeps its old value, but
                                        // OnValueChanged still fires.
                                        string[] Ss = Functions.CString(tbl.Rows[m][i]).Split(new Char[] { '-' });
                                        string SS="";
                                        foreach (string s in Ss)
                                        {
                                            SS= Functions.FindKey(colinfo.IDField, colinfo.SearchSource, colinfo.SearchInFields, s.ToUpper());
                                            if (SS.Length > 0)
                                            {
                                                this[currentcol + i, currentrow + m] = SS;
                                                break;
                                            }
                                        }
                                    break;
                                case ColType.Number:
                                case ColType.NumberViewOnly:
                                        value = Classes.EnCoding.Val(tbl.Rows[m][i]);
                                        // Rounding to five places turns 1.2345678 into 1.23457; a
                                        // zero result is written but triggers no RecalcAll.
                                        value = Math.Round(value, 5);
                                        Cells[currentrow + m, i + currentcol].Value = value;
                                        if (value != 0) RecalcAll(i + currentcol, currentrow + m, false,false);
                                    break;
                                default:
                                        Cells[currentrow + m, i + currentcol].Value = tbl.Rows[m][i];
                                    break;
                            }
                            // Passes the cell's value as read back from the grid, so it reflects
                            // any conversion done above.
                            OnValueChanged(this, GetValue(currentrow + m, i + currentcol), currentrow + m, i + currentcol);
                        }
                    }
                }
                // Runs once per source column, including skipped ones, because it sits inside the
                // outer loop.
                RenumberRows();
            }
            if (DataPasted != null)
                DataPasted(this, new EventArgs());
            #endregion  
        }
        #region Setup
        /// <summary>
        /// Loads the image stream from the grid's resources and gives image 0 the key
        /// "_search.bmp".
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EnterDataGrid));
            this.gridImageList = new System.Windows.Forms.ImageList(this.components);
            this.ImageList = this.gridImageList;

            this.gridImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.gridImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.gridImageList.Images.SetKeyName(0, "_search.bmp");
        }
        #endregion
        #region AdditionalStructures
        #region Classes
        /// <summary>
        /// Stored boxed in a column's Tag; unboxing yields a copy, so changing the local colinfo
        /// never alters the Tag.
        /// </summary>
        public struct ColInfo
        {
            public ColType ColType; //processing type
            public bool Needed;//values must received
            public string[] GetFields; //for combobox Acceptable values
            public bool AllowMines;//for number.
            public bool AllowParts; //for number.
            public string SearchSource;//for search control.
            public string SearchInFields;//for search control.
            public string ReturnFields;//for search control.
            public EnterNumberData DefaultNumber;
            public XtrDataNumber DefaultNumberXtr;
            //Default Conditions
            public string OrNeeded; //BySearch Order needed
            public string IDField;//For numbersFormat.
            public bool IsRatio;
            public bool SearchAnyWay;
            public string CalculateString;
            public EnterBySearch DefaultKey;
            public XtrSearchData DefaultKeyXtr;
            public string ReCalcFields;
            public string Parameters;
            public bool UniqueText;
            public string CalcParameters;
            public string ViewStatement;
            public string TableKey;
            public string OrderByColumn;
            public int SecurityLevel;//0 main position, >0 Gets minimum security
            public bool InitializeSecurity;//for xtrsearch control, shows all the admins to choose.
            //NewSearchParameters:
            public SearchControlType CardTp;
            public bool ReadOnly;
        }
        /// <summary>
        /// None is -1, so Text is 0 and each later member counts up from there.
        /// </summary>
        public enum ColType
        {
            None = -1,
            Text,
            Number,
            BySearch,
            NumberViewOnly,
            CheckBoxes,
            Authority,
            Date,
            SearchOnly,
            BalanceCol,
            TowValues,
            XtrSearch,
            ComboBox
        }
        /// <summary>
        /// Pairs a grid row index with a message describing that row's error.
        /// </summary>
        public struct ErrorRow
        {
            public int RowIndex;
            public string ErrorStatement;
        }
        #endregion  
        #endregion
    }
}
