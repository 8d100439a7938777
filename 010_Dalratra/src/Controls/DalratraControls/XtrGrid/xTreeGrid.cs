/*
 * Shows hierarchical records from a database table as a tree in an iGrid, loading top-level rows
 * first and inserting each row's children directly beneath it on demand. PrepareMe must run first:
 * InitializeCols fills the columns and the SELECT and ORDER BY text that LoadTree and LoadDetails
 * append WHERE clauses to. Each grid row's Key holds its record's Statics.Cd value, and children
 * are found by matching MnField against that key. With FullLoadOnStart, one query is kept in
 * _treeReader and filtered per level; otherwise each level runs its own query. Expanding a row
 * loads the next level, and SelectThisRow walks a record's ancestors to reveal it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Data.Common;
using System.ComponentModel;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using System.Windows.Forms.Design;
using TenTec.Windows.iGridLib;
using Dalratra;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Controls.DalratraControls.XtrGrid
{
    public class xTreeGrid : xGrid
    {
        /// <summary>
        /// When true, LoadTree reads all qualifying rows once into _treeReader and LoadDetails
        /// filters that reader instead of querying again; ExtraloadCondition is then not applied.
        /// </summary>
        private bool _fullLoadOnStart;
        /// <summary>
        /// Passed to RunRow for top-level rows so their cell values go through Translator.Term.
        /// </summary>
        public bool MainISTerm = false;

        //Theproperties
        public string ShowStatament;
        public string OrderStatement;

        public string TableName;
        public string FieldList;
        public string dataCondition = "";
        /// <summary>
        /// Name of a data column; when its numeric value is positive, every cell of the row gets
        /// image index 2 and the Statics.Nd cell shows that value.
        /// </summary>
        public string ColImage2 = "";
        public string ExtraloadCondition = "";

        private ICardType _cardType;

        public ImageList Imgs;
        public List<ThreeStringsValues> LoadCols;
        public string MnField;
        /// <summary>
        /// Set by LoadTree; in full-load mode LoadDetails draws children from it, so LoadTree must
        /// run before any LoadDetails.
        /// </summary>
        private TBReader _treeReader;
        public bool AutoLoadGroupDetails;

        public bool FullLoadOnStart
        {
            get { return _fullLoadOnStart; }
            set { _fullLoadOnStart = value; }
        }

        public string DataCondition
        {
            get { return dataCondition; }
            set { dataCondition = value; }
        }


        public ICardType CardType
        {
            get { return _cardType; }
            set { _cardType = value; }
        }



        public event RowEventHandler SelectedRowChanged;



        /// <summary>
        /// Order matters: InitializeCols must set columns, MnField and ShowStatament before
        /// LoadTree builds its query from them.
        /// </summary>
        public void PrepareMe()
        {
            InitializeCols();
            base.PrepareMe();
            DatabaseValues.AddtreeGeneralTools(this);
            LoadTree();
        }


        /// <summary>
        /// Key of the selected row, else of the current row, else an empty string.
        /// </summary>
        public string CurrentValue
        {
            get
            {
                int ix = -1;

                if (SelectedRow != null)
                    ix = SelectedRow.RowIndex;
                else if (CurrentRow != null)
                {
                    ix = CurrentRow.Index;
                }

                if (ix > -1)
                    return Rows[ix].Key;
                else
                    return "";
            }
        }


        /// <summary>
        /// Does nothing when no card type is set, keeping any existing columns. Fills a missing
        /// TableName and MnField from the card type, maps any table ending in _trash (any case) to
        /// trashs, then rebuilds the columns; ShowStatament is derived only if still empty.
        /// </summary>
        public void InitializeCols()
        {
            if (_cardType == ICardType.None)
                return;

            if (Functions.NoText(TableName))
                TableName = DatabaseValues.DefaultSearchSource(_cardType);

            if (Functions.RightChars(TableName, 6).ToLower() == "_trash")
                TableName = "trashs";

            if (Functions.NoText(MnField))
                MnField = DatabaseValues.GetMainField(_cardType);

            Cols.Clear();
            if (LoadCols == null)
                LoadCols = DatabaseValues.TreeLoadCols(_cardType);
            {
                // The column loop runs whether LoadCols was given or defaulted; each entry adds a
                // 250-wide column keyed by Value1 and captioned by Value3, and only the first
                // (index 0) can be resized.
                foreach (ThreeStringsValues S in LoadCols)
                {
                    iGCol c = Cols.Add(S.Value1, S.Value3, 250);
                    c.AllowSizing = (c.Index < 1);
                }

                // The Statics.Nd column is always last; RunRow reads its value to decide whether a
                // row gets a tree button.
                Cols.Add(Statics.Nd, Translator.Term(Statics.MnFld), 100);
            }

            if (Functions.NoText(ShowStatament))
            {
                TowStringsValue SO = DatabaseValues.GetTreeShowStatement(GetTable(), MnField, LoadCols);
                ShowStatament = SO.Value1;
                OrderStatement = SO.Value2;
            }
        }


        void xTreeGrid_RowLoaded(object value, RowEventArgs e)
        { }


        private iGRow RunRow(int I, DataRow Dr, int ip)
        {
            return RunRow(I, Dr, ip, false);
        }

        private iGRow RunRow(int I, DataRow Dr, int ip, bool AutoOpen)
        {
            iGRow CN;

            if (ip < 0)
                CN = Rows.Add();
            else
                if (ip < Rows.Count)
                    CN = Rows.Insert(ip);
                else
                    CN = Rows.Add();
            
            CN.TreeButton = iGTreeButtonState.Hidden;
            CN.Key = Functions.CString(Dr[Statics.Cd]);

            CN.Level = I;

            foreach (iGCol C in Cols)
            {
                if (AutoOpen)
                    CN.Cells[C.Index].Value = Translator.Term(Functions.CString(Dr[C.Key.Trim()]));
                else
                    CN.Cells[C.Index].Value = Dr[C.Key.Trim()];

                // A positive ColImage2 value takes precedence, so such rows get image 2 and never
                // a visible tree button.
                if (ColImage2.Length > 0 && Functions.CNumber(Dr[ColImage2]) > 0)
                {
                    CN.Cells[C.Index].ImageIndex = 2;
                }
                else if (C.Key == Statics.Nd)
                {
                    if (Functions.CNumber(Dr[Statics.Nd]) > 0)
                    {
                        CN.TreeButton = iGTreeButtonState.Visible;
                        // Images 0 and 1 are the two images the constructor adds to Imgs.
                        CN.Cells[C.Index].ImageIndex = 0;
                    }
                    else
                    {
                        CN.Cells[C.Index].ImageIndex = 1;
                    }
                }
            }

            if (ColImage2.Length > 0 && Functions.CNumber(Dr[ColImage2]) > 0)
            {
                CN.Cells[Statics.Nd].Value = Dr[ColImage2];
            }


            return CN;
        }


        /// <summary>
        /// Adds a row not backed by data, with the same insertion rule as RunRow; only the first
        /// cell gets text and image.
        /// </summary>
        public iGRow AddRow(int Lvl, string Gd, string Txt, int Idx, int ImgIx)
        {
            iGRow CN;

            if (Idx < 0)
                CN = Rows.Add();
            else
                if (Idx < Rows.Count)
                    CN = Rows.Insert(Idx);
                else
                    CN = Rows.Add();

            CN.TreeButton = iGTreeButtonState.Hidden;
            CN.Key = Gd;
            CN.Level = Lvl;
            CN.Cells[0].Value = Txt;
            CN.Cells[0].ImageIndex = ImgIx;


            return CN;
        }

        /// <summary>
        /// The card type's default source wins over TableName, so after the _trash mapping
        /// TableName may differ from the table returned here.
        /// </summary>
        string GetTable()
        {
            string s = DatabaseValues.DefaultSearchSource(_cardType);
            if (Functions.NoText(s))
                s = TableName;
            return s;
        }


        /// <summary>
        /// Rebuilds the grid from scratch. Conditions are joined with AND in order: DataCondition,
        /// then the MnField subquery and ExtraloadCondition (only without full load), then the
        /// ObservingMan exclusion for non-admin users on card types other than None and DesignForm.
        /// </summary>
        public void LoadTree()
        {
            if (Functions.NoText(GetTable()))
                return;

            Rows.Clear();

            string st = DataCondition;

            TBReader TBR;

            if (!_fullLoadOnStart)
            {
                if (st.Length > 0) st = st + " AND ";

                st = st + GetTable() + "." + MnField + " NOT IN (select " + Statics.Wm + " from " + TableName + " where isnull(" + Statics.Nd + ",0) = 1)";

                if (!Functions.NoText(ExtraloadCondition))
                {
                    if (st.Length > 0) st = st + " AND ";
                    st = st + "(" + ExtraloadCondition + ")";
                }
            }
            if ( Statics.IsAdminGroup == false && (_cardType != ICardType.DesignForm) && (_cardType != ICardType.None) )
            {
                if (!Functions.NoText(st)) st = st + " AND ";

                st = st + GetTable() + "." + Statics.Cd + " NOT IN (select iid  from ObservingMan where filet = " + DatabaseValues.CardSecurityLevel(_cardType).ToString() + ")";
            }

            if (!Functions.NoText(st))
                st = " WHERE " + st;

            _treeReader = Functions.GetTBReader(ShowStatament + st + " ORDER BY " + OrderStatement, DataAccessingType.ReadOnly);
            // In full-load mode _treeReader keeps every qualifying row for LoadDetails, and the
            // MnField subquery is applied, without the table prefix, only to this derived reader
            // for the top level.
            TBR = _fullLoadOnStart ? _treeReader.GetTBReader(MnField + " NOT IN (select " + Statics.Wm + " from " + TableName + " where isnull(" + Statics.Nd + ",0) = 1)") : _treeReader;
            while (TBR != null && TBR.Read())
            {
                // Skips keys already in the grid, such as rows LoadDetails already inserted under
                // an earlier top-level row.
                if (!Rows.KeyExists(TBR.GetString(Statics.Cd)))
                    LoadDetails(RunRow(0, TBR.CurrentRow, -1, MainISTerm), (int)Functions.CNumber(TBR[Statics.Nd]));
            }
        }

        public void ReLoad(string Nd)
        {
            LoadTree();
            SelectThisRow(Nd);
        }

        /// <summary>
        /// If the key Nd is not in the grid, reads the whole table and follows MnField upward from
        /// that record to build its ancestor keys root first, capped at 255 steps so a cycle cannot
        /// loop forever. Example: record C with MnField B, B with A, A with none gives path [A, B].
        /// </summary>
        public void SelectThisRow(string Nd)
        {
            if (!Rows.KeyExists(Nd))
            {
                List<string> path = new List<string>();
                DataTable table = Functions.GetTable("SELECT *, " + MnField + " FROM " + TableName, DataAccessingType.ReadOnly);
                DataView view = new DataView(table);
                view.RowFilter = Statics.Cd + " = '" + Functions.CString(Nd).Replace("'", "''") + "'";

                while (path.Count < 255 && view.ToTable().Rows.Count > 0 && !Functions.NoText(view.ToTable().Rows[0][MnField]))
                {
                    path.Insert(0, Functions.CString(view.ToTable().Rows[0][MnField]));
                    view.RowFilter = Statics.Cd + " = '" + path[0].Replace("'", "''") + "'";
                }

                // Root first, so each load inserts the next ancestor before it is looked up. An
                // ancestor whose next row is deeper already has children and is just expanded;
                // otherwise LoadDetails is forced with 1 and AutoOpen true so it stays expanded.
                for (int i = 0; i < path.Count; i++)
                {
                    if (Rows.KeyExists(path[i]))
                    {
                        iGRow pr = Rows[path[i]];
                        if (pr.Index < Rows.Count - 1 && Rows[pr.Index + 1].Level > pr.Level)
                            pr.Expanded = true;
                        else
                            LoadDetails(pr, 1, true);
                    }
                }
            }

            if (Rows.KeyExists(Nd))
            {
                int ix = Rows[Nd].Index;
                if (ix > -1)
                    CurrentRow = Rows[ix];
            }
        }

        /// <summary>
        /// When a row expands, finds the run of its direct children and loads children for each
        /// that has none loaded yet. It walks backwards so rows inserted below index i never shift
        /// rows still to be visited. Example: expanded row 3 at level 0, children 4 and 5, sibling
        /// 6: last stops at 6, which is skipped for its level, then 5 and 4 load.
        /// </summary>
        void xTreeGrid_AfterRowStateChanged(object sender, iGAfterRowStateChangedEventArgs e)
        {
            if (!AutoLoadGroupDetails)
                return;

            if (e.Expanded)
            {
                int lvl = Rows[e.RowIndex].Level;
                int last = e.RowIndex + 1;
                while (last < Rows.Count - 1 && Rows[last].Level == lvl + 1)
                    last++;

                if (last > Rows.Count - 1)
                    last = Rows.Count - 1;

                int i = last;
                while (i > e.RowIndex)
                {
                    if (Rows[i].Level > lvl)
                    {
                        // A row followed by a deeper row already has children loaded; the last
                        // grid row is always loaded.
                        if (!(i < Rows.Count - 1 && Rows[i].Level < Rows[i + 1].Level))
                            LoadDetails(Rows[i], Functions.CInt(Cells[i, Statics.Nd].Value));
                    }
                    i--;
                }
            }
        }

        private void LoadDetails(iGRow R, int Nd)
        {
            LoadDetails(R, Nd, false);
        }

        public event RowEventHandler RowLoaded;

        /// <summary>
        /// With Nd positive, fetches rows whose MnField equals R's key and inserts them right after
        /// R, one level deeper, in query order. RowLoaded then gets the index of the last inserted
        /// row, or R's own index when Nd is not positive. R ends expanded only when AutoOpen is
        /// true.
        /// </summary>
        private void LoadDetails(iGRow R, int Nd, bool AutoOpen)
        {
            if (Nd > 0)
            {
                // No table prefix in full-load mode, since the condition goes to
                // _treeReader.GetTBReader rather than into a new SQL query.
                string s = (_fullLoadOnStart == true) ? "" : GetTable() + ".";

                R.Expanded = true;

                string st = dataCondition;
                if (st.Length > 0) st = st + " AND ";

                // The key is quoted with its single quotes doubled.
                st = st + s + MnField + " = '" + Functions.CString(R.Key).Replace("'", "''") + "'";

                if (!Statics.IsAdminGroup && _cardType != ICardType.None && _cardType != ICardType.DesignForm)
                {
                    st = st + " AND " + s + Statics.Cd + " NOT IN (select iid  from ObservingMan where filet = " + DatabaseValues.CardSecurityLevel(_cardType).ToString() + ")";
                }

                TBReader RD;
                if (!_fullLoadOnStart)
                    RD = Functions.GetTBReader(ShowStatament + " WHERE " + st + " ORDER BY " + OrderStatement, DataAccessingType.ReadOnly);
                else
                    RD = _treeReader.GetTBReader(st);

                int count = 0;
                while (RD != null && RD.Read())
                {
                    count++;
                    RunRow(R.Level + 1, RD.CurrentRow, R.Index + count);
                }

                // The constructor subscribes a handler, so RowLoaded is not null when raised here.
                RowLoaded(null, new RowEventArgs(R.Index + count, Functions.CString(R.Key)));
                R.Expanded = AutoOpen;
            }
            else
            {
                RowLoaded(null, new RowEventArgs(R.Index, Functions.CString(R.Key)));
            }
        }



        /// <summary>
        /// Sets empty defaults and turns on AutoLoadGroupDetails; the handlers hooked here keep
        /// SelectedRowChanged and RowLoaded non-null when this class raises them.
        /// </summary>
        public xTreeGrid()
            : base()
        {
            _fullLoadOnStart = false;
            ShowStatament = "";
            OrderStatement = "";
            FieldList = "";

            TableName = "";
            dataCondition = "";
            ColImage2 = "";
            _cardType = ICardType.None;
            Imgs = new ImageList();
            MnField = "";
            _treeReader = null;
            AutoLoadGroupDetails = true;

            DefaultCol.GridLinesMode = iGGridLinesMode.None;
            SelectedRowChanged += new RowEventHandler(xTreeGrid_RowEvent);
            this.Disposed += new EventHandler(xTreeGrid_GridDispose);
            Imgs.Images.Add(ProgramResource.Group1);
            Imgs.Images.Add(ProgramResource.EmptyCard);
            this.ImageList = Imgs;
            AfterRowStateChanged += new iGAfterRowStateChangedEventHandler(xTreeGrid_AfterRowStateChanged);
            KeyUp += new KeyEventHandler(xxTreeGrid_KeyUp);
            RowLoaded += new RowEventHandler(xTreeGrid_RowLoaded);
        }

        /// <summary>
        /// Escape deselects every row; the loop keeps unselecting the first entry until
        /// SelectedRows is empty.
        /// </summary>
        void xxTreeGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                while (SelectedRows.Count > 0)
                    SelectedRows[0].Selected = false;
        }

        void xTreeGrid_RowEvent(object sender, RowEventArgs e)
        { }

        /// <summary>
        /// On dispose, reports the selected row's index and key through SelectedRowChanged.
        /// </summary>
        void xTreeGrid_GridDispose(object sender, EventArgs e)
        {
            if(SelectedRow != null)
                SelectedRowChanged(sender, new RowEventArgs(SelectedRow.RowIndex, Functions.CString(SelectedRow.Row.Key)));
        }
    }
}
