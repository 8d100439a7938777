/*
 * Builds a report view from three grids in a horizontal split container: a header grid docked at
 * the top of the upper panel, a details grid filling the rest of it, and a footer grid in the
 * lower panel. Callers add columns and title rows, then call PrepareMe once to style the grids and
 * wire their events. Focus events record which grid is current, and ForeColor, CurrentGrid and the
 * footer's find/replace hand-off act on that grid. When the selection changes, the selected detail
 * cells are summed into PutSumIn or the footer's first cell. After grouping, each group row's text
 * is rebuilt from running counts and totals of the columns named in CalcCol1 and CalcCol2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using TenTec.Windows.iGridLib;
using System.Drawing;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Controls.VSControls;

namespace Dalratra.Controls.ViewData
{
    public partial class ObdavoReportGrid : ObdavoSplitContainer
    {
        /// <summary>
        /// When set, the double-valued AddFooterValue also passes each footer value, formatted,
        /// with its cell's row and column to this form's preview.
        /// </summary>
        public FinalReport MyReportForm = null;
        /// <summary>
        /// Starts at Details, so CurrentGrid returns the details grid until a GotFocus handler
        /// (wired in PrepareMe) changes it.
        /// </summary>
        private GridReportCurrentGrid currentGridType = GridReportCurrentGrid.Details;
        private bool footerVisible = true;

        public Dalratra.Controls.ViewData.ObdavoReportView.ReportHeader Header;
        public Dalratra.Controls.ViewData.ObdavoReportView.ReportFooter Footer;
        public Dalratra.Controls.ViewData.ObdavoReportView.ReportGrid Details;

        /// <summary>
        /// Gates the group-row styling in Details_AfterAutoGroupRowCreated and the ResetGrps call
        /// in Group.
        /// </summary>
        public bool AutoPrepareGroups = false;

        /// <summary>
        /// The getter reads the first selected row's style colour if any row is selected, otherwise
        /// the first selected cell's colour, and falls back to black. The setter writes the colour
        /// to every selected row and every selected cell of the current grid.
        /// </summary>
        public Color ForeColor
        {
            get
            {
                Color result = Color.Black;
                if (CurrentGrid != null)
                {
                    if (CurrentGrid.SelectedRows.Count > 0)
                        return CurrentGrid.SelectedRows[0].CellStyle.ForeColor;

                    if (CurrentGrid.SelectedCells.Count > 0)
                        return CurrentGrid.SelectedCells[0].ForeColor;
                }
                return result;
            }
            set
            {
                if (CurrentGrid != null)
                {
                    for (int i = 0; i < CurrentGrid.SelectedRows.Count; i++)
                        CurrentGrid.SelectedRows[i].CellStyle.ForeColor = value;
                    for (int i = 0; i < CurrentGrid.SelectedCells.Count; i++)
                        CurrentGrid.SelectedCells[i].ForeColor = value;
                }
            }
        }
        
        /// <summary>
        /// Maps the focus-tracked enum to its grid, and returns null for any other enum value.
        /// </summary>
        public iGrid CurrentGrid
        { 
            get
            {
                switch (currentGridType)
                {
                    case GridReportCurrentGrid.Header:
                        return Header;
                    case GridReportCurrentGrid.Details:
                        return Details;
                    case GridReportCurrentGrid.Footer:
                        return Footer;
                }
                return null;
            }
        }

        /// <summary>
        /// Shares Panel2 with ShowFooter but keeps its own flag and ignores ForbiddenShowFooter, so
        /// the two flags can disagree with the panel's actual state.
        /// </summary>
        public bool FooterVisible
        {
            get
            {
                return footerVisible;
            }
            set
            {
                footerVisible = value;
                Panel2Collapsed = !footerVisible;
            }
        }

        public bool WithF3 = false;

        /// <summary>
        /// Does nothing while ForbiddenShowFooter is true, so neither the flag nor the panel
        /// changes.
        /// </summary>
        public bool ShowFooter
        {
            get
            {
                return showFooter;
            }
            set
            {
                if (ForbiddenShowFooter) return;
                showFooter = value;
                Panel2Collapsed = !showFooter;
            }
        }
        bool showFooter = true;

        public bool ForbiddenShowFooter = false;

        /// <summary>
        /// TxAlType.Far right-aligns the column's cells. Any other value left-aligns them.
        /// </summary>
        public iGCol AddHeaderCol(string Ky, string Trm,TxAlType Wl)
        {
            iGCol result = AddHeaderCol(Ky, Trm);
            if (Wl == TxAlType.Far)
                result.CellStyle.ContentAlignment = iGContentAlignment.MiddleRight;
            else result.CellStyle.ContentAlignment = iGContentAlignment.MiddleLeft;
            return result;
        }

        public iGRow AddMainTitle(string Txt, string MainFld, Color FClr)
        {
            return AddMainTitle(Txt, MainFld, FClr, "");
        }

        /// <summary>
        /// An empty MainFld falls back to column "HeadTitle1". A non-empty MainValue is written to
        /// HeadTitle1 after Txt, so with MainFld empty it replaces Txt: AddMainTitle("A", "", c,
        /// "B") leaves "B" there. MainFld and MainValue must not be null, since Length is read.
        /// </summary>
        public iGRow AddMainTitle(string Txt, string MainFld, Color FClr,string MainValue)
        {
            if (MainFld.Length == 0)
                MainFld = "HeadTitle1";
            iGRow result = Details.Rows.Add();
            result.Cells[MainFld].Value = Txt;
            if (MainValue.Length > 0)             
                result.Cells["HeadTitle1"].Value = MainValue; 
            result.ForeColor = FClr;
            return result;
        }

        /// <summary>
        /// The column text is the translated term. Header column widths are recalculated after
        /// every add.
        /// </summary>
        public iGCol AddHeaderCol(string Ky, string Trm)
        {
            iGCol result = Header.Cols.Add(Ky, Translator.Term(Trm));
            Header.SetColsWidth();
            return result;
        }

        /// <summary>
        /// Header and Footer are created before the ProgramLoaded check, but Details and
        /// InitializeMe come after it. When the program is not loaded, Details stays null, which is
        /// why ShowTotals and RecalcThis test for that.
        /// </summary>
        private void CreateGrids()
        {
            Header = new Dalratra.Controls.ViewData.ObdavoReportView.ReportHeader();
            Footer = new Dalratra.Controls.ViewData.ObdavoReportView.ReportFooter();
            if (!Classes.ProgramProperties.ProgramLoaded) return;
            Details = new Controls.ViewData.ObdavoReportView.ReportGrid();
            Header.Name = "Header";
            Footer.Name = "Footer";
            Details.Name = "Details";
            InitializeMe();
        }

        /// <summary>
        /// Horizontal orientation stacks Panel1 above Panel2, placing the footer under the header
        /// and details.
        /// </summary>
        public ObdavoReportGrid()
        {
            this.Orientation = System.Windows.Forms.Orientation.Horizontal;
            CreateGrids();
        }
        /// <summary>
        /// Reads false and ignores writes while Details has not been created.
        /// </summary>
        public bool ShowTotals
        {
            get
            {
                if (Details != null)
                    return Details.ShowTotals;
                else return false;
            }
            set
            {
                if (Details != null)
                    Details.ShowTotals = value;
            }
        }

        public bool HeaderVisible
        {
            get
            {
                return Header.Visible;
            }
            set
            {
                Header.Visible = value;
            }
        }

        private int footerHeight = 40;
        /// <summary>
        /// Also resizes the footer grid, so the value takes effect after construction too.
        /// </summary>
        public int FooterHeight
        {
            get
            {
                return footerHeight;
            }
            set
            {
                footerHeight = value;
                Footer.Height = footerHeight;
            }
        }

        /// <summary>
        /// Header and Details share Panel1. WinForms docks controls in reverse z-order, so sending
        /// Header to the back lets its Top dock be laid out first, and Details then fills the space
        /// left below it.
        /// </summary>
        public void InitializeMe()
        {
            Header.Dock = System.Windows.Forms.DockStyle.Top;
            Header.Height = 50;
            Footer.Dock = System.Windows.Forms.DockStyle.Fill;
            Footer.Height = footerHeight;
            Details.Dock = System.Windows.Forms.DockStyle.Fill;
            Details.Header.Visible = true;
            Details.Header.Height = 15;

            this.Panel1.Controls.Add(this.Header);
            this.Panel2.Controls.Add(this.Footer);
            this.Panel1.Controls.Add(this.Details);

            Details.RecalcCol1 = true;
            Header.SendToBack();
            Footer.SendToBack();

            Details.AfterAutoGroupRowCreated += new iGAfterAutoGroupRowCreatedEventHandler(Details_AfterAutoGroupRowCreated);
        }

        /// <summary>
        /// Returns the default CalcCol and ignores writes until the program is loaded, because
        /// Details exists only then.
        /// </summary>
        public CalcCol RecalcThis
        {
            get
            {
                if (Classes.ProgramProperties.ProgramLoaded)
                    return Details.RecalcCol;
                else return default(CalcCol);
            }
            set
            {
                if (Classes.ProgramProperties.ProgramLoaded)
                    Details.RecalcCol = value;
            }
        }
        /// <summary>
        /// Runs for each auto-created group row. Level-0 rows turn black and level-1 rows blue, and
        /// deeper levels keep their colour. All of them get height 22.
        /// </summary>
        private void Details_AfterAutoGroupRowCreated(object c, iGAfterAutoGroupRowCreatedEventArgs e)
        {
                 if (!AutoPrepareGroups) return;
                Details.Rows[e.AutoGroupRowIndex].Height = 22;
                if (Details.Rows[e.AutoGroupRowIndex].Level == 0)
                    Details.Rows[e.AutoGroupRowIndex].ForeColor = Color.Black;
                if (Details.Rows[e.AutoGroupRowIndex].Level == 1)
                    Details.Rows[e.AutoGroupRowIndex].ForeColor = System.Drawing.Color.Blue;


        }
        /// <summary>
        /// Regroups the details grid and, when AutoPrepareGroups is on, restyles every group level
        /// afterwards.
        /// </summary>
        public void Group()
        {
            Details.Group();
            if (AutoPrepareGroups) ResetGrps();
        }

        /// <summary>
        /// Every group-level style takes the details grid's fore colour, centred content and custom
        /// foreground drawing.
        /// </summary>
        public void ResetGrps()
        {
            foreach (iGCellStyle st in Details.GroupRowLevelStyles)
            {
                st.ForeColor = Details.ForeColor;
                st.CustomDrawFlags = iGCustomDrawFlags.Foreground;
                st.ContentAlignment = iGContentAlignment.MiddleCenter;
            }

        }

        /// <summary>
        /// The shorter overloads default to an empty format and left alignment. All of them create
        /// the column through Details.AddColumn.
        /// </summary>
        public iGCol AddCol(string CKey, string Txt, int Wd)
        {
            return AddCol(CKey, Txt, Wd, "");    
        }
        public iGCol AddCol(string CKey, string Txt, int Wd, string Frmt)
        {
            return AddCol(CKey, Txt, Wd, iGContentAlignment.MiddleLeft, Frmt);
        }

        public iGCol AddCol(string CKey, string Txt, int Wd, iGContentAlignment ClAl, string Frmt)
        {
            iGCol result = Details.AddColumn(CKey, Txt, Wd, Frmt);
            result.CellStyle.ContentAlignment = ClAl;
            return result;
        }

        public System.Windows.Forms.Control AddMenu(string BName, string BText)
        {
            return Details.AddMenuItem(BName, BText, true);
        }

        private string countField = "";
        public string CountField
        {
            get
            {
                return countField;
            }
            set
            {
                countField = value;
            }
        }

        private string totalField1 = "";
        public string TotalField1
        {
            get
            {
                return totalField1;
            }
            set
            {
                totalField1 = value;
            }
        }

        /// <summary>
        /// Subscribes handlers with +=, so each further call adds duplicate subscriptions. Call it
        /// once, after construction has created Details.
        /// </summary>
        public void PrepareMe()
        {
            Details.DefaultRow.Height = 22;

            Header.PrepareMe();
            Header.AutoFillColumnSize = true;
            Header.SetColsWidth();
            Footer.PrepareMe();
            Footer.AutoFillColumnSize = true;
            Footer.SetColsWidth();
                        
            Details.PrepareMe();
            Header.ReadOnly = true;
            Details.ReadOnly = true;
            Details.SelectionMode = iGSelectionMode.MultiExtended;
            Footer.ReadOnly = true;
            Footer.GridLines.Mode = iGGridLinesMode.None;
            Footer.GridLines.Mode = iGGridLinesMode.None;
            
            Header.BackColor = Classes.ProgramProperties.StyleFormColor;
            Footer.BackColor = Classes.ProgramProperties.StyleFormColor;

            // This single column and the row added next form footer cell [0,0], where
            // Details_CommitIndex writes the selection sum.
            Footer.Cols.Add("Column0", 150);

            Footer.Rows .Add();
            // Group row texts are recomputed whenever the details contents are regrouped.
            Details.AfterContentsGrouped += new EventHandler(Details_AfterCommit);

            // Keeps the KeyDown delegate non-empty, so Grid_KeyDown can invoke it without a null
            // check.
            KeyDown += new KeyEventHandler(OnReportKeyDown);
            Footer.KeyDown += new KeyEventHandler(Grid_KeyDown);
            Header.KeyDown += new KeyEventHandler(Grid_KeyDown);
            Details.KeyDown += new KeyEventHandler(Grid_KeyDown);

            Footer.Height = footerHeight;
            // With no vertical scrollbar and a zero-height hidden header, the footer shows only
            // its value rows.
            Footer.VScrollBar.Visibility = iGScrollBarVisibility.Hide;
            Footer.Header.Visible = false;
            Footer.Header.Height = 0;

            Details.SelectionChanged += new EventHandler(Details_CommitIndex);

            FindReplace += new EventHandler(OnFindReplace);

            Header.GotFocus += new EventHandler(Header_GotFocus);
            Details.GotFocus += new EventHandler(Details_GotFocus);
            Footer.GotFocus += new EventHandler(Footer_GotFocus);

            Width = 450;
        }
        /// <summary>
        /// These three handlers set which grid CurrentGrid returns.
        /// </summary>
        private void Footer_GotFocus(object c, EventArgs e)
        {
            currentGridType = GridReportCurrentGrid.Footer;
        }

        private void Details_GotFocus(object c, EventArgs e)
        {
            currentGridType = GridReportCurrentGrid.Details;
        }

        private void Header_GotFocus(object c, EventArgs e)
        {
            currentGridType = GridReportCurrentGrid.Header;
        }

        /// <summary>
        /// Gives the footer whichever grid last had focus as its target.
        /// </summary>
        private void OnFindReplace(object c, EventArgs e)
        {
            Footer.CurrentGrid = this.CurrentGrid;
        }

        /// <summary>
        /// Declared with the same name as Control.KeyDown, so it hides the inherited event. Key
        /// presses from all three grids arrive here, with the grid as sender.
        /// </summary>
        public event KeyEventHandler KeyDown;

        // FindReplace (PrepareMe hands the footer the current grid on it): nothing in the tree raises it.
        public event EventHandler FindReplace;

        /// <summary>
        /// Left empty on purpose. Its subscription in PrepareMe is what keeps the event from being
        /// null.
        /// </summary>
        private void OnReportKeyDown(object c, KeyEventArgs e)
        {
        }


        private void Grid_KeyDown(object c, KeyEventArgs e)
        {
            KeyDown(c, e);
        }

        /// <summary>
        /// When set, selection counts and sums go to this control's Text instead of the footer.
        /// </summary>
        public Control PutSumIn = null;

        /// <summary>
        /// With PutSumIn set, only cells in visible columns that allow IncludeInSelect are counted
        /// and summed. For example, selected values 10, 20 and 5 give a count of 3 and a total of
        /// 35 in ValuesFormat. The method then returns, leaving CurCell alone. Otherwise the footer
        /// needs at least one column and row: all selected cells are summed, or zero is written
        /// when nothing is selected. Finally the current cell moves to the first selected cell.
        /// </summary>
        private void Details_CommitIndex(object c, EventArgs e)
        {
            if (PutSumIn != null)
            {
                if (Details.SelectedCells.Count > 0)
                {
                    int i = 0;
                    double n = 0;
                    foreach (iGCell cll in Details.SelectedCells)
                    {
                        if (cll.Col.Visible && cll.Col.IncludeInSelect)
                        {
                            n += Classes.EnCoding.Val(cll.Value);
                            i++;
                        }
                    }
                    PutSumIn.Text = Classes.ProgramLanguage.Term("عدد") + " " + i + " " + Classes.ProgramLanguage.Term("اجمالي") + " " + n.ToString(DatabaseProperties.ValuesFormat);
                }
                return;
            }

            if (Footer.Cols.Count > 0 && Footer.Rows.Count > 0)
            {
                if (Details.SelectedCells.Count > 0)
                {
                    double n = 0;
                    foreach (iGCell cll in Details.SelectedCells)
                    {
                        n += Classes.EnCoding.Val(cll.Value);
                    }
                    Footer.Cells[0, 0].Value = n.ToString(DatabaseProperties.ValuesFormat);
                }
                else Footer.Cells[0, 0].Value = 0.ToString(DatabaseProperties.ValuesFormat);
            } 

            if (Details.SelectedCells.Count > 0)
                Details.CurCell = Details.SelectedCells[0];
        }


        /// <summary>
        /// Leaves a single width-1 column under a literal key, read-only and unsortable. Freezing
        /// one column keeps it at the left edge while scrolling.
        /// </summary>
        public void ClearCols()
        {
            Details.Cols.Clear();
            iGCol c = Details.Cols.Add("دث", Classes.ProgramLanguage.Term("دث"), 1);
            c.SortType = iGSortType.None;
            c.CellStyle.ReadOnly = iGBool.True;
            Details.Rows.Clear();
            Details.FrozenArea.ColCount = 1;
        }

        /// <summary>
        /// Empties the group definition and regroups, which leaves the details grid ungrouped.
        /// Header and footer lose all rows and columns, but detail columns and rows are kept.
        /// </summary>
        public void NewPrepare()
        {
            this.Details.GroupObject.Clear();
            this.Details.Group();
            this.Header.Rows.Clear();
            this.Header.Cols.Clear();
            this.Footer.Rows.Clear();
            this.Footer.Cols.Clear();
        }

        /// <summary>
        /// Translates the term, then delegates with the arguments reordered.
        /// </summary>
        public iGCol AddFooterValue(string Trm, double Vlue, string Frmt)
        {
            return AddFooterValue(Vlue, Translator.Term(Trm), Frmt);
        }
        /// <summary>
        /// Wraps the value in a one-element list, so the list overload writes it once. Returns the
        /// column holding the value cell.
        /// </summary>
        public iGCol AddFooterValue(double Vlue, string Txt, string Frmt)
        {
            List<double > ld = new List<double>();
            ld.Add(Vlue);
            iGCell cll = AddFooterValue(Txt, ld, Frmt);
            if (MyReportForm != null) MyReportForm.AddPreviewFooterValue(Txt, Vlue.ToString(Frmt), cll.RowIndex, cll.ColIndex);
            return cll.Col;
        }

        /// <summary>
        /// The pair is recorded in TempFooterValues (created on first use) before placement, even
        /// when the type is None and null is returned.
        /// </summary>
        public iGCell AddFooterValue(string Trm, string Vlue)
        {
            if (TempFooterValues == null) TempFooterValues = new List<TowStringsValue>();
            TempFooterValues.Add(new TowStringsValue(Trm, Vlue));

            switch (footerValuesType)
            {
                // Footer has fewer than two rows (including the single row PrepareMe adds): it is
                // emptied of columns too and rebuilt with two rows. With CurFwIx at -1, each call
                // appends "Column0", "Column1" and so on. Otherwise the column at CurFwIx is
                // overwritten. The translated term goes to row CurFtr0 and the value to row
                // CurFtr1, with the value also copied to Tag.
                case ReportGridFooterValues.Row0TermRow1Value:
                    if (Footer.Rows.Count < 2)
                    {
                        Footer.Rows.Clear();
                        Footer.Cols.Clear();
                        Footer.Rows.Add();
                        Footer.Rows.Add();
                    }
                    iGCol clk;
                    if (CurFwIx <= -1)
                        clk = Footer.Cols.Add("Column" + Footer.Cols.Count.ToString(),
                            Trm);
                    else clk = Footer.Cols[CurFwIx];
                    clk.CellStyle.ContentAlignment = iGContentAlignment.MiddleCenter;
                    clk.Cells[CurFtr0].Value = Classes.ProgramLanguage.Term(Trm);
                    clk.Cells[CurFtr1].Value = Vlue;
                    clk.Cells[CurFtr1].Tag = Vlue;
                    return clk.Cells[CurFtr1];

                // Each call appends one row, with the translated term in column CurFtr0 and the
                // value in column 1.
                case ReportGridFooterValues.Col0TermCol1Value:
                    if (Footer.Rows.Count < 1)
                    {
                        Footer.Rows.Clear();
                        Footer.Cols.Clear();
                    }
                    // An empty footer gets two 200-wide columns.
                    if (Footer.Cols.Count < 1)
                    {
                        Footer.Cols.Add("Column" + Footer.Cols.Count.ToString("0")).Width = 200;
                        Footer.Cols.Add("Column" + Footer.Cols.Count.ToString("0")).Width = 200;
                    }
                    iGRow rw;

                    rw = Footer.Rows.Add();
                    rw.Cells[CurFtr0].Value = Classes.ProgramLanguage.Term(Trm);
                    // A footer that already had exactly one column, such as PrepareMe's Column0,
                    // gets a second so that column 1 exists.
                    if (2 > Footer.Cols.Count) Footer.Cols.Add();

                    rw.Cells[1].Value = Vlue;
                    rw.Cells[1].Tag = Vlue;
                    return rw.Cells[1];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Vlue must hold at least one element. Unlike the string overload, the term is written
        /// untranslated and nothing is recorded in TempFooterValues.
        /// </summary>
        public iGCell AddFooterValue(string Trm, List<double> Vlue, string Frmt)
        {
            switch (footerValuesType)
            {
                case ReportGridFooterValues.Row0TermRow1Value:
                    if (Footer.Rows.Count < 2)
                    {
                        Footer.Rows.Clear();
                        Footer.Cols.Clear();
                        Footer.Rows.Add();
                        Footer.Rows.Add();
                    }
                    iGCol clk;
                    if (CurFwIx <= -1)
                        clk = Footer.Cols.Add("Column" + Footer.Cols.Count.ToString(),
                            Trm);
                    else clk = Footer.Cols[CurFwIx];
                    clk.CellStyle.ContentAlignment = iGContentAlignment.MiddleCenter;
                    clk.Cells[CurFtr0].Value = Trm;
                    // In row mode CurFtr0 also selects the list element, falling back to element 0
                    // when it is out of range. With CurFtr0 = 0 and [7.5], Tag keeps 7.5 and Value
                    // shows it in Frmt.
                    int zx = CurFtr0 < Vlue.Count ? CurFtr0:0;
                    clk.Cells[CurFtr1].Tag = Vlue[zx  ];
                    clk.Cells[CurFtr1].Value = Vlue[zx].ToString(Frmt);
                    return clk.Cells[CurFtr1];
                // One row per call: the term goes in column 0 and value i in column 1+i, adding
                // columns as needed. For three values the footer grows to four columns, and the
                // returned cell is column 3, the last value.
                case ReportGridFooterValues.Col0TermCol1Value:
                    if (Footer.Rows.Count < 1)
                    {
                        Footer.Rows.Clear();
                        Footer.Cols.Clear();
                    }
                    if (Footer.Cols.Count < 1)
                    {
                        Footer.Cols.Add("Column" + Footer.Cols.Count.ToString("0")).Width = 200;
                        Footer.Cols.Add("Column" + Footer.Cols.Count.ToString("0")).Width = 200;
                    }
                    iGRow rw;

                    rw = Footer.Rows.Add();
                    rw.Cells[0].Value = Trm;
                    for (int i = 0; i < Vlue.Count; i++)
                    {
                        if (i + 2 > Footer.Cols.Count) Footer.Cols.Add();
                        rw.Cells[1 + i].Tag = Vlue[i];
                        rw.Cells[1 + i].Value = Vlue[i].ToString(Frmt);
                    }
                    return rw.Cells[Vlue.Count];
                default:
                    return null;
            }
        }

        /// <summary>
        /// The default None makes both placing overloads return null.
        /// </summary>
        private ReportGridFooterValues footerValuesType = ReportGridFooterValues.None;
        public ReportGridFooterValues FooterValuesType
        {
            get
            {
                return footerValuesType;
            }
            set
            {
                footerValuesType = value;
            }
        }

        public iGCol AddFooterCol(string nKy)
        {
            return Footer.Cols.Add(nKy);
        }

        public List<TowStringsValue> TempFooterValues = null;

        /// <summary>
        /// CurFtr0 and CurFtr1 are the footer row indexes for term and value in row mode. CurFwIx
        /// picks a column to reuse, and -1 appends a new one.
        /// </summary>
        public int CurFtr0 = 0;
        public int CurFtr1 = 1;
        public int CurFwIx = -1;


        private void Details_AfterCommit(object c, EventArgs e)
        {
            CalculateGroupFilters();
        }


        /// <summary>
        /// Value1 names the details column to total and Value2 is the number format for its total.
        /// withBalance shows Total1 minus Total2 instead of separate totals.
        /// </summary>
        private TowStringsValue calcCol1;
        private TowStringsValue calcCol2;
        private bool withBalance = false;

        public bool WithBalance
        {
            get
            {
                return withBalance;
            }
            set
            {
                withBalance = value;
            }
        }

        public TowStringsValue CalcCol1
        {
            get
            {
                return calcCol1;
            }
            set
            {
                calcCol1 = value;
            }
        }

        public TowStringsValue CalcCol2
        {
            get
            {
                return calcCol2;
            }
            set
            {
                calcCol2 = value;
            }
        }

        /// <summary>
        /// One entry per group level: the sums of the two calculated columns and the count of
        /// normal rows.
        /// </summary>
        private struct RunningTotals
        {
            public double Total1;
            public double Total2;
            public int Count;
        }

        /// <summary>
        /// Grows the list with zeroed entries until index c exists, then adds to every entry from c
        /// down to 0. Entry k therefore holds every normal row at level k or deeper since entry k
        /// was last reset.
        /// </summary>
        private void AddToTotals(int c, ref List<RunningTotals> e, double f, double g)
        {
            while (c + 1 > e.Count)
            {
                RunningTotals i;
                i.Total1 = 0;
                i.Total2 = 0;
                i.Count = 0;
                e.Add(i);
            }
            for (int j = c; j > -1; j--)
            {
                e[j] = CreateTotals(e[j].Total1 + f, e[j].Total2 + g, e[j].Count + 1);
            }
        }

        private RunningTotals CreateTotals(double c, double e, int f)
        {
            return new RunningTotals
            {
                Count = f,
                Total1 = c,
                Total2 = e
            };
        }

        /// <summary>
        /// Zeroes level c and every deeper level, leaving shallower running totals intact.
        /// </summary>
        private void ResetTotals(int c, ref List<RunningTotals> e)
        {
            for (int f = c; f < e.Count; f++)
            {
                e[f] = CreateTotals(0, 0, 0);
            }
        }

        /// <summary>
        /// Returns the column-c value of the first normal row at or after row e, or "" if none
        /// follows.
        /// </summary>
        private string GetGroupValue(int c, int e)
        {
            for (int f = e; f < Details.Rows.Count; f++)
            {
                if (Details.Rows[f].Type == iGRowType.Normal)
                    return Classes.Functions.CString(Details.Cells[f, c].Value);
            }
            return "";
        }

        /// <summary>
        /// Scans bottom-up, so the detail rows of a group are accumulated before its group row is
        /// reached. It does nothing unless the grid is grouped and a calculated column or the
        /// balance is requested.
        /// </summary>
        private void CalculateGroupFilters()
        {
            if (Details.GroupObject.Count == 0) return;
            List<RunningTotals> i = new List<RunningTotals>();
            bool j = !Classes.Functions.NoText(calcCol1.Value1);
            bool l = !Classes.Functions.NoText(calcCol2.Value1);
            bool m = withBalance;
            if (m || l || j)
            {
                double n = 0;
                double o = 0;
                for (int s = Details.Rows.Count - 1; s > -1; s--)
                {
                    // Only rows whose key equals this literal are visited, both normal rows and
                    // group rows.
                    if (Classes.Functions.CString(Details.Rows[s].Key) == "كل")
                    {
                        if (Details.Rows[s].Type == iGRowType.Normal)
                        {
                            // n and o carry over between rows, so an unnamed column contributes 0
                            // throughout.
                            if (j) n = Classes.Functions.CNumber(Details.Cells[s, calcCol1.Value1].Value);
                            if (l) o = Classes.Functions.CNumber(Details.Cells[s, calcCol2.Value1].Value);
                            AddToTotals(Details.Rows[s].Level, ref i, n, o);
                        }
                        else
                        {
                            // The text starts with the grouped column's Tag, followed by the value
                            // from the first normal row below.
                            string v = Classes.Functions.CString(Details.Cols[Details.GroupObject[Details.Rows[s].Level].ColIndex].Tag);
                            if (Details.Rows.Count > s + 1)
                            {
                                v += " " + GetGroupValue(Details.GroupObject[Details.Rows[s].Level].ColIndex, s + 1);
                                // The row directly below is either a subgroup row or a normal row,
                                // one level deeper, so Level - 1 is this group row's own level.
                                // For example, with two normal level-1 rows valued 10 and 15 under
                                // a level-0 group, entry 0 holds Count 2 and Total1 25, appending
                                // "=2".
                                if (i.Count > 0)
                                    if (i[Details.Rows[s + 1].Level - 1].Count > 0)
                                    {
                                        string x = v;
                                        int wa = i[Details.Rows[s + 1].Level - 1].Count;
                                        v = x + "=" + wa + "";
                                    }
                                // The balance uses the format of CalcCol1 and is not rounded. The
                                // separate totals are rounded to four places first.
                                if (m && i.Count > 0) v += " or TypeWord='كل' and " + Translator.Term("TypeVal") + "=" + (i[Details.Rows[s + 1].Level - 1].Total1 - i[Details.Rows[s + 1].Level - 1].Total2).ToString(calcCol1.Value2) + "";
                                else if (i.Count > 0)
                                {
                                    if (j) v = v + " or TypeWord='كل' and " + Details.Cols[calcCol1.Value1].Tag + "=" + Math.Round(i[Details.Rows[s + 1 ].Level - 1].Total1, 4).ToString(calcCol1.Value2) + "";
                                    if (l) v = v + " or TypeWord='كل' and " + Details.Cols[calcCol2.Value1].Tag + "=" + Math.Round(i[Details.Rows[s + 1].Level - 1].Total2, 4).ToString(calcCol2.Value2) + "";
                                }
                            }
                            Details.Rows[s].RowTextCell.Value = v;
                            // Clears this level and deeper ones, so the next group row above
                            // starts its own count.
                            ResetTotals(Details.Rows[s].Level, ref i);
                        }
                    }
                }
            }
        }

    }
}
