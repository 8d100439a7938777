/*
 * Shows a hierarchical table as an iGrid tree that loads one level at a time. ConfigureGrid adds
 * the columns, sets read-only single-row selection, hooks row expansion and, when AutoLoadData is
 * on, calls LoadData, which clears the grid and loads the root rows. Expanding a row runs
 * CheckAndLoad, which calls LoadChildren only when no deeper rows follow it yet. LoadChildren
 * queries either a user-group list or the table named by DataSource, and passes each result row to
 * AddDataRow, which places it under its parent key. Column keys, captions and image indexes are
 * shared state, set through the internal properties and setters before ConfigureGrid runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.ForProgram;

namespace Dalratra.Controls.ViewData
{
        /// <summary>
        /// Summary description for TreeGrid.
        /// </summary>
        public partial class TreeGrid : EGrid
        {
        public string[] SortingColumns { get; set; }
                private string _DataSource = "";
                /// <summary>
                /// Name of the table or view placed straight into the FROM clause of LoadChildren's
                /// queries; LoadData does nothing while it is empty.
                /// </summary>
                public string DataSource
                {
                        get { return _DataSource; }
                        set { _DataSource = value; }
                }

                /// <summary>
                /// _MainField is the column holding each row's parent key: root rows are those
                /// where it is null, children are rows where it equals the parent's key.
                /// </summary>
                private string _MainField = "";
                /// <summary>
                /// _ParentField names the column that LoadChildren reads as an integer; a value
                /// above zero makes AddDataRow show the row as expandable. It is also the key of
                /// the second grid column.
                /// </summary>
                private string _ParentField = "";
                /// <summary>
                /// _IDField gives each row's key, which is both its grid row key and the parent key
                /// of its children. It is also the key of the first grid column, which shows the
                /// caption text rather than the ID.
                /// </summary>
                private string _IDField = "";
                internal string ParentField
                {
                        get { return _ParentField; }
                        set { _ParentField = value; }
                }
                internal string MainField
                {
                        get { return _MainField; }
                        set { _MainField = value; }
                }
                internal string IDField
                {
                        get { return _IDField; }
                        set { _IDField = value; }
                }
                /// <summary>
                /// Fields whose values are joined into each row's caption; an empty name adds no
                /// value but still gets its separator.
                /// </summary>
                private string[] _Fields = new string[0];
                internal string[] DisplayFields
                {
                        get { return _Fields; }
                        set { _Fields = value; }
                }

                // The designer setters of the other trees, at the same places as ProjectsTree's (TreeGrid.Members.cs):
                // the view mode is the image of rows that have children (ImageColumn); right after IDField the field that
                // marks a row's children (the same field id in every tree: ParentField); before MainField the IDField
                // column's caption, after it the ParentField column's caption; then the image of rows without children
                // (TreeColumn) and last the fields that make each row's text (DisplayFields).
                internal void SetImageMode(int Vlu) { ImageColumn = Vlu; }
                internal void SetViewMode(int Vlu) { ImageColumn = Vlu; }
                internal void SetColumnCount(int Vlu) { ImageColumn = Vlu; }
                internal void SetImageField(string Fld) { ParentField = Fld; }
                internal void SetItemCodeTitle(string Fld) { ParentField = Fld; }
                internal void SetChildField(string Fld) { IDCaption = Fld; }
                internal void SetLevelField(string Fld) { IDCaption = Fld; }
                internal void SetNameTitle(string Fld) { IDCaption = Fld; }
                internal void SetDisplayField(string Fld) { MainCaption = Fld; }
                internal void SetCodeTitle(string Fld) { MainCaption = Fld; }
                internal void SetRootLevel(int Vlu) { TreeColumn = Vlu; }
                internal void SetRootID(int Vlu) { TreeColumn = Vlu; }
                internal void Columns_Width(int Vlu) { TreeColumn = Vlu; }
                internal void SetVisibleColumns(string[] Cls) { DisplayFields = Cls; }
                internal void SetSearchFields(string[] Cls) { DisplayFields = Cls; }
                internal void Header_Sort(string[] Cls) { DisplayFields = Cls; }

                /// <summary>
                /// 16x16 image list set as the grid's ImageList in InitializeComponent; every
                /// ImageIndex set below refers to it.
                /// </summary>
                public System.Windows.Forms.ImageList Img;
                private System.ComponentModel.IContainer components;
                /// <summary>
                /// When false, ConfigureGrid adds no columns, so the caller must add columns keyed
                /// by IDField, ParentField and each OFlds name before rows are loaded.
                /// </summary>
                public bool AutoLoadCols = true;
                /// <summary>
                /// Stays -1 unless ConfigureGrid reads it from GroupByUser; at -1 LoadChildren uses
                /// the plain table query.
                /// </summary>
                public int UserLevel = -1;
                public string CardNameForPremations = "";
                /// <summary>
                /// Extra field names, each added as a column captioned by its translated name and
                /// filled from the same-named field of every loaded data row.
                /// </summary>
                public List<string> OFlds = new List<string>();
                /// <summary>
                /// Placed unquoted after ORDER BY in both table queries, so it must name a column
                /// of DataSource.
                /// </summary>
                public string SortColumn = "ERROR";
                /// <summary>
                /// Together with UserLevel, FunNumber and QryNumber switch LoadChildren to
                /// DatabaseValues.UserGroupList, but only when all three are above -1.
                /// </summary>
                public int FunNumber = -1;
                public int QryNumber = -1;

                /// <summary>
                /// Column sizing and grid lines are set before InitializeComponent, which adds the
                /// image list, border, header height and tree-line colour.
                /// </summary>
                internal TreeGrid()
                {
                        AutoFillColumnSize = false;
                        this.GridLines.Mode = iGGridLinesMode.None;
                        // This call is required by the Windows Form Designer.
                        InitializeComponent();
                }

                /// <summary>
                /// Must run after the field, caption and image setters, since the columns it adds
                /// take their keys and captions from them and the load at the end fills rows into
                /// those columns.
                /// </summary>
                internal void ConfigureGrid()
                {
                        if (AutoLoadCols)
                        {
                                // Width 225 for the caption column and 75 for the ParentField
                                // column; the OFlds columns get the default width.
                                Cols.Add(_IDField, Translator.Term(_IDCaption), 225);
                                Cols.Add(_ParentField, Translator.Term(_MainCaption), 75);
                                for (int i = 0; i < OFlds.Count; i++)
                                {
                                        Cols.Add(OFlds[i], Translator.Term(OFlds[i]));
                                }
                        }
                        PositionFocusedCellOnMouseDown = true;
                        // The handler loads children lazily when a row is expanded or collapsed.
                        BeforeRowStateChanged += new iGBeforeRowStateChangedEventHandler(grd_BeforeRowStateChanged);
                        DefaultRow.Height = 21;
                        RowSelectionInCellMode = iGRowSelectionInCellModeTypes.SingleRow;
                        SelectRowOnMouseDown = true;
                        ReadOnly = true;
                        // Admins and grids without CardNameForPremations keep UserLevel at -1.
                        // Otherwise the level is the value in the GroupByUser column named after
                        // the current group, for the row whose CardName matches; quotes in the
                        // card name are doubled.
                        if (CardNameForPremations.Length > 0 && Classes.DatabaseValues.IsAdminGroup == false)
                        {
                                UserLevel = (int)Classes.Functions.GetNumber("SELECT [" + Classes.Statics.CurrentGroup + "] from GroupByUser where CardName='" + CardNameForPremations.Replace("'", "''") + "'", DataAccessingType.Scalar);
                        }

                        PrepareMe();
                        if (AutoLoadData == true)
                        {
                                LoadData();
                        }
                }
                private bool _AutoLoadData = true;

                public bool AutoLoadData
                {
                        get { return _AutoLoadData; }
                        set { _AutoLoadData = value; }
                }

                /// <summary>
                /// Loads a row's children only when none are shown yet, that is, when it is the
                /// last row or the next row is not deeper. Example: levels [0, 0] and Rw = 0 give a
                /// next level of 0 ≤ 0, so the children load and the levels become [0, 1, 1, 0];
                /// expanding row 0 again sees level 1 &gt; 0 and loads nothing. A row whose query
                /// returns nothing is queried again on each state change.
                /// </summary>
                public void CheckAndLoad(int Rw)
                {
                        if (Rw >= Rows.Count - 1)
                        {
                                LoadChildren(Rows[Rw]);
                        }
                        else if (Rows[Rw + 1].Level <= Rows[Rw].Level)
                        {
                                LoadChildren(Rows[Rw]);
                        }
                }

                private void grd_BeforeRowStateChanged(object sender, iGBeforeRowStateChangedEventArgs e)
                {
                        // With AutoLoadData off, expanding a row loads nothing, so callers fill in
                        // children themselves.
                        if (AutoLoadData == false) return;
                        CheckAndLoad(e.RowIndex);
                }

                /// <summary>
                /// _ImageColumn and _TreeColumn hold image indexes: _ImageColumn for rows whose
                /// ParentField value is above zero, _TreeColumn for the others. Both are -1 until
                /// set.
                /// </summary>
                private int _TreeColumn = -1;
                private int _ImageColumn = -1;

                /// <summary>
                /// Terms translated into the captions of the IDField and ParentField columns.
                /// </summary>
                private string _IDCaption = "";
                private string _MainCaption = "";

                internal int TreeColumn
                {
                        get { return _TreeColumn; }
                        set { _TreeColumn = value; }
                }

                internal int ImageColumn
                {
                        get { return _ImageColumn; }
                        set { _ImageColumn = value; }
                }

                internal string IDCaption
                {
                        get { return _IDCaption; }
                        set { _IDCaption = value; }
                }

                internal string MainCaption
                {
                        get { return _MainCaption; }
                        set { _MainCaption = value; }
                }

                /// <summary>
                /// Adds one row under ParentKey, or appends a root row when ParentKey is empty. The
                /// parent must already be in the grid, since its key is looked up for both position
                /// and level.
                /// </summary>
                internal void AddDataRow(string Key, string ParentKey, string caption, int val, string valPos, int bcka, System.Data.DataRow dr)
                {
                        int nParentRow = 0;
                        int nR = 0;
                        iGRow r;
                        if (ParentKey.Length > 0)
                        {
                                // Inserted directly under the parent, one level deeper: a parent
                                // at index 4, level 1 gives a row at index 5, level 2, pushing
                                // earlier children down.
                                nParentRow = Rows[ParentKey].Index + 1;
                                nR = Rows[ParentKey].Level + 1;
                                r = Rows.Insert(nParentRow);
                        }
                        else
                        {
                                r = Rows.Add();
                        }
                        r.Key = Key;
                        r.Level = nR;
                        r.Cells[_IDField].Value = caption;
                        r.Cells[_ParentField].Value = val;

                        // An explicit image index wins. Otherwise val > 0 marks a row with
                        // children, shown collapsed with its tree button, and val ≤ 0 marks a leaf
                        // with the tree button hidden.
                        if (bcka > -1)
                        {
                                r.Cells[0].ImageIndex = bcka;
                        }
                        else
                        {
                                if (val > 0)
                                {
                                        r.Cells[0].ImageIndex = _ImageColumn;
                                        r.Expanded = false;
                                }
                                else
                                {
                                        r.Cells[0].ImageIndex = _TreeColumn;
                                        r.TreeButton = iGTreeButtonState.Hidden;
                                }
                        }
                        // The first extra column repeats the row's image so it shows beside the
                        // first field; each value is copied from the data row, so dr must contain
                        // every OFlds field.
                        if (OFlds.Count > 0)
                        {
                                for (int i = 0; i < OFlds.Count; i++)
                                {
                                        if (i == 0)
                                        {
                                                r.Cells[OFlds[i]].ImageIndex = r.Cells[0].ImageIndex;
                                        }
                                        r.Cells[OFlds[i]].Value = dr[OFlds[i]];
                                }
                        }
                }

                /// <summary>
                /// Adds a caption-only row under ParentKey (or as a root) and returns it for the
                /// caller to fill. It never has a tree button and takes image 2 unless bcka is 0 or
                /// more; its caption goes in the first column rather than the IDField column.
                /// </summary>
                internal iGRow AddNode(string Key, string ParentKey, string caption, int bcka)
                {
                        int nParentRow = 0;
                        int nR = 0;
                        iGRow r;
                        if (ParentKey.Length > 0)
                        {
                                nParentRow = Rows[ParentKey].Index + 1;
                                nR = Rows[ParentKey].Level + 1;
                                r = Rows.Insert(nParentRow);
                        }
                        else
                        {
                                r = Rows.Add();
                        }
                        if (bcka > -1)
                        {
                                r.Cells[0].ImageIndex = bcka;
                        }
                        else
                        {
                                r.Cells[0].ImageIndex = 2;
                        }
                        r.TreeButton = iGTreeButtonState.Hidden;

                        r.Key = Key;
                        r.Level = nR;
                        r.Cells[0].Value = caption;
                        return r;
                }

                /// <summary>
                /// Doubles single quotes so a key can sit inside a quoted SQL literal; null gives
                /// an empty string.
                /// </summary>
                private static string SqlText(string value)
                {
                        return value == null ? "" : value.Replace("'", "''");
                }

                /// <summary>
                /// A null Node loads the root rows; otherwise the node's key is the parent code for
                /// both the query and AddDataRow.
                /// </summary>
                private void LoadChildren(TenTec.Windows.iGridLib.iGRow Node)
                {
                        string m_ParentCode = "";
                        DataTable dt;
                        string ConCat;
                        DataRow dr;
                        int i;
                        if (FunNumber > -1 && QryNumber > -1 && UserLevel > -1)
                        {
                                if (Node == null)
                                {
                                        // Passes null as the parent code for the root level.
                                        dt = DatabaseValues.UserGroupList(FunNumber, UserLevel, null, QryNumber);
                                        m_ParentCode = "";
                                }
                                else
                                {
                                        m_ParentCode = Node.Key;
                                        dt = DatabaseValues.UserGroupList(FunNumber, UserLevel, m_ParentCode, QryNumber);
                                }
                        }
                        else
                        {
                                if (Node == null)
                                {
                                        // Root rows are those whose MainField is null.
                                        dt = Functions.GetTable("Select * FROM  " + _DataSource + " where " + _MainField + " is null order by " + SortColumn, DataAccessingType.Table);
                                        m_ParentCode = "";
                                }
                                else
                                {
                                        m_ParentCode = Node.Key;
                                        dt = Functions.GetTable("Select * FROM  " + _DataSource + " where " + _MainField + "='" + SqlText(m_ParentCode) + "' order by " + SortColumn, DataAccessingType.Table);
                                }
                        }
                        ConCat = "";
                        // Child rows are each inserted right below the parent, so they are added in
                        // reverse to keep the query order; root rows are appended in order.
                        for (int n = 0; n < dt.Rows.Count; n++)
                        {
                                dr = dt.Rows[m_ParentCode.Length > 0 ? dt.Rows.Count - 1 - n : n];
                                ConCat = "";
                                // Example: DisplayFields {"Code", "Name"} and a row with Code 12
                                // and Name Cash give the caption "12 + Cash".
                                for (i = 0; i < _Fields.Length; i++)
                                {
                                        if (i > 0) ConCat = ConCat + " + ";
                                        if (_Fields[i].Length > 0) ConCat = ConCat + dr[_Fields[i]].ToString();
                                }
                                // The IDField value becomes the row key, and ParentField,
                                // converted by Functions.CInt, decides whether the row can expand.
                                AddDataRow(dr[_IDField].ToString(), m_ParentCode, ConCat, Functions.CInt(dr[_ParentField]), "", -1, dr);
                        }
                }

                /// <summary>
                /// Reads the current row's key, or "" when there is no current row. Setting ""
                /// leaves the selection alone; setting null throws on Length.
                /// </summary>
                public string SelectedKey
                {
                        get
                        {
                                if (this.CurRow != null)
                                {
                                        return this.CurRow.Key;
                                }
                                else
                                {
                                        return "";
                                }
                        }
                        set
                        {
                                if (value.Length > 0)
                                {
                                        this.CurRow = Rows[value];
                                }
                        }
                }

                private void ReloadRoot()
                {
                        // Clearing first drops every expanded branch, so the tree restarts
                        // collapsed at the root level.
                        this.Rows.Clear();
                        LoadChildren(null);
                }

                public void LoadData()
                {
                        // Without a data source, an ID field and a parent-key field there is
                        // nothing to query, so the grid is left as it is.
                        if (_DataSource.Length > 0 && _IDField.Length > 0 && _MainField.Length > 0)
                        {
                                ReloadRoot();
                        }
                }

                #region Component Designer generated code
                /// <summary> 
                /// Required method for Designer support - do not modify 
                /// the contents of this method with the code editor.
                /// </summary>
                private void InitializeComponent()
                {
                        this.components = new System.ComponentModel.Container();
                        this.Img = new System.Windows.Forms.ImageList(this.components);
                        ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
                        this.SuspendLayout();
                        //'Img
                        this.Img.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
                        this.Img.ImageSize = new System.Drawing.Size(16, 16);
                        this.Img.TransparentColor = System.Drawing.Color.Transparent;
                        //'TreeGrid
                        this.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.SingleFlat;
                        this.DefaultRow.TreeButton = TenTec.Windows.iGridLib.iGTreeButtonState.Visible;
                        this.Header.Height = 20;
                        this.ImageList = this.Img;
                        this.TreeLines.Color = System.Drawing.SystemColors.WindowText;
                        ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
                        this.ResumeLayout(false);
                }
                #endregion
        }
}
