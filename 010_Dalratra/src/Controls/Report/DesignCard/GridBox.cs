using System;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Drawing.Design;
using TenTec.Windows.iGridLib;

using Dalratra.Classes;
using Dalratra.Forms.Tools;
using Dalratra.Forms.Tools.Messages;
using Dalratra.Controls.ForProgram;
using Dalratra.Controls.DalratraControls.XtrGrid;
using Dalratra.Controls.XtraControls.XtrGrid;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.Report.DesignCard
{
    #region Grid box

    /// <summary>
    /// Control whose MyCols list drives both painting and the layout editor. Most members branch on
    /// whether MyGrid or MyXtrGrid is set.
    /// </summary>
    public class GridBox : Control
    {
        public bool ImageHorizontal = false; //تمثل الصور بوضعية افقيه      
        public string DataSource = "";
        public string ConditionFormola = "";

        public Pen RoundPen = new Pen(Color.Black);
        public Pen InternalPen = new Pen(Color.Black);

        public BorderLines MyBorder = BorderLines.LeftRightAndBottomBorders;

        public bool AutoHeight = true;
        public Font DetailsFont = new Font("Arial", 8);

        /// <summary>
        /// Source grid for the EGrid variant, set by the EGrid constructor.
        /// </summary>
        public EGrid MyGrid;
        /// <summary>
        /// Source grid for the xGrid variant. When both grids are set, Grid returns this one, while
        /// GridName and LoadCols use MyGrid.
        /// </summary>
        public xGrid MyXtrGrid;

        public int ImageHight = 21;

        /// <summary>
        /// Ordered column entries. Each ClWidth is a weight against the sum of all weights, so only
        /// ratios matter, and a weight of zero keeps the column's caption from being drawn.
        /// </summary>
        public List<eColInfo> MyCols = new List<eColInfo>();
        public bool HideHeader = false;

        /// <summary>
        /// Parent surface that hosts the editing grid and raises the two events that commit it.
        /// </summary>
        private nUnderControl MainCrsl;
        /// <summary>
        /// Editing grids built on double-click; their ellipsis and commit events feed changes back
        /// into MyCols.
        /// </summary>
        private EGrid EditGrid;
        private xGrid EditXtrGrid;

        #region HeadersValues

        private Color _HeaderFontColor = Color.White;
        public Color HeaderFontColor
        {
            get { return _HeaderFontColor; }
            set { _HeaderFontColor = value; Invalidate(); }
        }

        private Font _HeaderFont = new Font("Arial", 8);
        public Font HeaderFont
        {
            get { return _HeaderFont; }
            set { _HeaderFont = value; Invalidate(); }
        }
        /// <summary>
        /// Set to centered alignment in PrepareMe and used for every header caption.
        /// </summary>
        StringFormat _HeaderStringForat = new StringFormat();

        private Color _LineColor = Color.White;
        public Color LineColor
        {
            get { return _LineColor; }
            set
            {
                _LineColor = value;
                // LinePen is rebuilt so divider lines use the new color on the next paint.
                LinePen = new Pen(new SolidBrush(_LineColor));
                Invalidate();
            }
        }
        public Pen LinePen = new Pen(new SolidBrush(Color.White));

        private Color _HeaderBackColor = Color.FromArgb(93, 122, 160);
        public Color HeaderBackColor
        {
            get { return _HeaderBackColor; }
            set { _HeaderBackColor = value; Invalidate(); }
        }
        #endregion

        /// <summary>
        /// When true, columns are laid out from the last entry to the first, so MyCols[Count-1] is
        /// drawn at the left edge.
        /// </summary>
        public bool RightStart = false;

        public iGrid Grid
        {
            get
            {
                if (MyXtrGrid != null) return MyXtrGrid; else return MyGrid;
            }
        }

        public string GridName
        {
            get
            {
                if (MyGrid != null) return MyGrid.Name; else return MyXtrGrid.Name;
            }
        }

        /// <summary>
        /// Wraps a source grid column as an eColInfo with the given weight and appends it to
        /// MyCols. The header font falls back to Arial 8. The value type is mapped from an
        /// XtrColInformations tag, and other column types keep the default ValueType.
        /// </summary>
        public eColInfo AddCol(iGCol Cl, int Wdth)
        {
            eColInfo c = new eColInfo();
            c.ClKey = Cl.Key;
            c.ClWidth = Wdth;
            c.HeaderTxt = Functions.CString(Cl.Text);
            // Uses the column's cell font when present, otherwise a new Arial 8.
            c.ClFont = Functions.IfNullFont(Cl.CellStyle.Font, new Font("Arial", 8));
            c.ValueCol = false;
            if (Cl.Tag is XtrColInformations)
            {
                switch (((XtrColInformations)Cl.Tag).ColType)
                {
                    case XtrColType.Image:
                        c.ValueType = ValueColType.Image;
                        break;
                    case XtrColType.Number:
                    case XtrColType.NumberView:
                        c.ValueType = ValueColType.Number;
                        break;
                    case XtrColType.CheckBox:
                        c.ValueType = ValueColType.CheckBox;
                        break;
                }
            }
            MyCols.Add(c);
            return c;
        }

        /// <summary>
        /// Appends an extra computed column with ValueCol set. It takes the control's own Font
        /// rather than a cell font and carries the function name and main parameter column.
        /// </summary>
        public eColInfo AddCol(ValueCol Cl, int Wdth)
        {
            eColInfo c = new eColInfo();
            c.ClKey = Cl.ColName;
            c.ClWidth = Wdth;
            c.HeaderTxt = Functions.CString(Cl.ColText);
            c.ClFont = Functions.IfNullFont(Font, new Font("Arial", 8));
            c.ValueCol = true;
            c.FunName = Cl.ColFunction;
            c.MainParamtrCol = Cl.MainColParameter;
            MyCols.Add(c);
            return c;
        }

        /// <summary>
        /// Builds a box with no source grid. MainCrsl is assigned before PrepareMe because
        /// PrepareMe subscribes to its events.
        /// </summary>
        public GridBox(nUnderControl MainCr)
        {
            MainCrsl = MainCr;
            PrepareMe();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// LoadCols runs before MainCrsl is assigned, which works because it only reads the source
        /// grid. Unlike the other two constructors, this one does not make the background
        /// transparent.
        /// </summary>
        public GridBox(EGrid Cr, int x, int y, int Wdth, int Hgt, nUnderControl MainCr)
        {
            MyGrid = Cr;
            LoadCols();
            Location = new Point(x, y);
            MainCrsl = MainCr;
            Size = new Size(Wdth, Hgt);
            PrepareMe();
        }

        public GridBox(xGrid Cr, int x, int y, int Wdth, int Hgt, nUnderControl MainCr)
        {
            MyXtrGrid = Cr;
            LoadCols();
            Location = new Point(x, y);
            MainCrsl = MainCr;
            Size = new Size(Wdth, Hgt);
            PrepareMe();
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
        }

        /// <summary>
        /// Commits whichever editor exists back into MyCols. EditGrid is checked first, and a null
        /// EditXtrGrid makes LoadMaingrp return at once.
        /// </summary>
        private void BackgroundLoaded(object c, EventArgs e)
        {
            if (EditGrid != null) LoadMaingrp(EditGrid); else LoadMaingrp(EditXtrGrid);
        }

        private void ImageSizeRefeshed(object c, EventArgs e)
        {
            if (EditGrid != null) LoadMaingrp(EditGrid); else LoadMaingrp(EditXtrGrid);
        }
        /// <summary>
        /// Wires painting, the double-click that opens the editor, and the two parent events that
        /// close it.
        /// </summary>
        private void PrepareMe()
        {
            Paint += new PaintEventHandler(CustomPaintMe);
            _HeaderStringForat.Alignment = StringAlignment.Center;
            DoubleClick += new EventHandler(AfterLoad);
            MainCrsl.BackgroundLoaded += new EventHandler(BackgroundLoaded);
            MainCrsl.ImageSizeRefeshed += new EventHandler(ImageSizeRefeshed);
        }
        #region Get extra cols Infos

        /// <summary>
        /// Opens the xGrid editor with three rows: rows 0 and 1 hold the number-format and ledger
        /// settings, and row 2 holds the alignment drop-down. Its columns are sized in proportion
        /// to the box width.
        /// </summary>
        private void LoadMoreColinmf_Grp()
        {
            #region
            Dalratra.Controls.XtraControls.XtrGrid.xGrid ret = new xGrid();

            ret.Header.BackColor = Color.FromArgb(93, 122, 160);
            ret.BackColor = Color.FromArgb(93, 122, 160);
            ret.Location = Location;
            ret.Size = new System.Drawing.Size(Width + 1, Height);
            ret.Rows.Count = 3;
            ret.AutoScroll = false;
            ret.DefaultCol.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit | iGCellTypeFlags.HasEllipsisButton;
            // The box hides itself so the editor, placed at the same Location, appears in its
            // place.
            Hide();
            if (RightStart) ret.RightToLeft = RightToLeft.Yes; else ret.RightToLeft = RightToLeft.No;

            int totWidth1 = 0;
            foreach (eColInfo ee in MyCols)
            {
                eColInfo e = ee;
                totWidth1 += e.ClWidth;
            }

            // With every weight zero, no editor is built and the box is shown again.
            if (totWidth1 == 0) { Show(); return; }

            TenTec.Windows.iGridLib.iGDropDownList gg = new iGDropDownList();

            // Item values 0, 1 and 2 match the TextAlign codes kept in MyCols: center, left and
            // right.
            gg.Items.Add(0, ProgramLanguage.Term("Center"));
            gg.Items.Add(1, ProgramLanguage.Term("Left"));
            gg.Items.Add(2, ProgramLanguage.Term("Right"));

            ret.Rows[2].CellStyle.DropDownControl = gg;
            ret.Rows[2].CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;
            ret.Rows[2].CellStyle.SingleClickEdit = iGBool.True;

            foreach (eColInfo ee in MyCols)
            {
                eColInfo e = ee;

                iGCol cc = ret.Cols.Add();

                // The stored TextAlign code becomes the column's ImageAlign, so UpdateCellAlign
                // can show it and LoadMaingrp can read it back.
                switch (e.TextAlign)
                {
                    case 1:
                        cc.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;
                        break;
                    case 2:
                        cc.CellStyle.ImageAlign = iGContentAlignment.MiddleRight;
                        break;

                    default:
                        cc.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;
                }
                cc.Key = e.ClKey;
                cc.Text = e.HeaderTxt;
                // Pixel width is the weight's share of Width, truncated. For example, weights 25,
                // 100 and 100 (sum 225) on a 450-pixel box give 50, 200 and 200.
                double WidthRatio = 0;
                WidthRatio = e.ClWidth;
                WidthRatio /= totWidth1;
                WidthRatio *= Width;
                cc.Width = (int)WidthRatio;
                // Row 2 gets the alignment caption; number columns also get their format and
                // ledger rows.
                NumColSity(e, cc, 2);
            }

            ret.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(xGridclick);
            ret.AfterCommitEdit += new iGAfterCommitEditEventHandler(xGridAfterCommit);
            ret.PrepareMe();

            // Added to the parent rather than to this control, because this control is now hidden.
            MainCrsl.Controls.Add(ret);
            ret.BringToFront();
            ret.Select();

            EditXtrGrid = ret;
            #endregion
        }

        /// <summary>
        /// Opens the EGrid editor with a single row that serves as the alignment drop-down. Sizing
        /// and column mapping follow the xGrid editor.
        /// </summary>
        private void LoadMoreColinm_Ex()
        {
            EGrid ret = new EGrid();
            ret.Header.BackColor = Color.FromArgb(93, 122, 160);
            ret.BackColor = Color.FromArgb(93, 122, 160);
            ret.Location = Location;
            ret.Size = Size;
            ret.Rows.Count = 1;
            ret.AutoScroll = false;
            ret.DefaultCol.CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit | iGCellTypeFlags.HasEllipsisButton;

            TenTec.Windows.iGridLib.iGDropDownList gg = new iGDropDownList();

            gg.Items.Add(0, ProgramLanguage.Term("Center"));
            gg.Items.Add(1, ProgramLanguage.Term("Left"));
            gg.Items.Add(2, ProgramLanguage.Term("Right"));

            ret.Rows[0].CellStyle.DropDownControl = gg;
            ret.Rows[0].CellStyle.TypeFlags = iGCellTypeFlags.NoTextEdit;
            ret.Rows[0].CellStyle.SingleClickEdit = iGBool.True;

            Hide();
            if (RightStart) ret.RightToLeft = RightToLeft.Yes; else ret.RightToLeft = RightToLeft.No;

            int totWidth1 = 0;
            foreach (eColInfo ee in MyCols)
            {
                eColInfo e = ee;
                totWidth1 += e.ClWidth;
            }

            if (totWidth1 == 0) { Show(); return; }

            foreach (eColInfo ee in MyCols)
            {
                eColInfo e = ee;

                iGCol cc = ret.Cols.Add();

                switch (e.TextAlign)
                {
                    case 1:
                        cc.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;
                        break;
                    case 2:
                        cc.CellStyle.ImageAlign = iGContentAlignment.MiddleRight;
                        break;

                    default:
                        cc.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                        break;
                }
                cc.Key = e.ClKey;
                cc.Text = e.HeaderTxt;
                double WidthRatio = 0;
                WidthRatio = e.ClWidth;
                WidthRatio /= totWidth1;
                WidthRatio *= Width;
                cc.Width = (int)WidthRatio;
                // In this editor the alignment caption goes into row 0.
                NumColSity(e, cc, 0);
            }

            ret.PrepareMe();
            ret.EllipsisButtonClick += new iGEllipsisButtonClickEventHandler(xGridclick);
            ret.AfterCommitEdit += new iGAfterCommitEditEventHandler(xGridAfterCommit);
            MainCrsl.Controls.Add(ret);
            ret.BringToFront();
            ret.Select();
            EditGrid = ret;
        }
        /// <summary>
        /// Handles a committed alignment choice. For an xGrid, only row 2 is treated as the
        /// alignment row. For an EGrid, any commit is treated as one and the caption is rewritten
        /// in row 0. The chosen 0/1/2 value sets ImageAlign, then UpdateCellAlign replaces the cell
        /// value with the readable caption.
        /// </summary>
        private void xGridAfterCommit(object sender, iGAfterCommitEditEventArgs e)
        {
            int g = e.RowIndex;
            int Cellx = 2;
            if (sender is EGrid)
            {
                g = 2;
                Cellx = 0;
            }
            switch (g)
            {
                #region Update Align

                case 2:
                    {
                        iGrid Gridx = (iGrid)sender;
                        iGCol cc11 = Gridx.Cols[e.ColIndex];
                        switch (Functions.CInt(Gridx.Cells[e.RowIndex, e.ColIndex].Value))
                        {
                            case 1:
                                cc11.CellStyle.ImageAlign = iGContentAlignment.MiddleLeft;
                                break;
                            case 2:
                                cc11.CellStyle.ImageAlign = iGContentAlignment.MiddleRight;
                                break;
                            default:
                                cc11.CellStyle.ImageAlign = iGContentAlignment.MiddleCenter;
                                break;
                        }
                        UpdateCellAlign(cc11, Cellx);
                        break;
                    }
                    #endregion
            }
        }

        /// <summary>
        /// Ellipsis handler for number columns, seeded with the cell's Tag as the default text. On
        /// confirmation, row 0 stores ClFormat and row 1 stores StringOption1. Other value types
        /// ignore the click.
        /// </summary>
        private void xGridclick(object sender, iGEllipsisButtonClickEventArgs e)
        {
            iGCol cc = ((xGrid)sender).Cols[e.ColIndex];
            eColInfo ee = GetColInfo(Functions.CString(cc.Key));
            switch (ee.ValueType)
            {
                case ValueColType.Number:
                    StringAndBool cl = Functions.InpuBox(
                        "Details", "",
                        (Functions.CString(cc.Cells[e.RowIndex].Tag)),
                        Dalratra.Forms.Tools.Messages.ValueType.String, true);
                    if (cl.BoolValue)
                    {
                        switch (e.RowIndex)
                        {
                            case 0:
                                ee.ClFormat = cl.StringValue;
                                break;
                            case 1:
                                ee.StringOption1 = cl.StringValue;
                                break;
                        }
                        // The updated entry is stored at the index whose key matches, and the
                        // column's cells are then redrawn from it.
                        for (int i = 0; i < MyCols.Count; i++)
                        {
                            if (MyCols[i].ClKey == ee.ClKey)
                            {
                                MyCols[i] = ee;
                                NumColSity(MyCols[i], cc, e.RowIndex);
                                break;
                            }
                        }
                    }
                    break;
            }
        }
        /// <summary>
        /// Turns the column's ImageAlign into a code (left 1, right 2, anything else 0) and writes
        /// "Align" plus the localized side into row i. If Functions.NoText flags the style, Center
        /// is shown.
        /// </summary>
        private void UpdateCellAlign(iGCol cl, int i)
        {
            int AlignTyp = 0;
            if (!(Functions.NoText(cl.CellStyle)))
            {
                switch (cl.CellStyle.ImageAlign)
                {
                    case iGContentAlignment.TopLeft:
                    case iGContentAlignment.MiddleLeft:
                    case iGContentAlignment.BottomLeft:
                        AlignTyp = 1;
                        break;
                    case iGContentAlignment.TopRight:
                    case iGContentAlignment.MiddleRight:
                    case iGContentAlignment.BottomRight:
                        AlignTyp = 2;
                        break;
                }
            }

            string tt = ProgramLanguage.Term("Align") + "\r\n";
            switch (AlignTyp)
            {
                case 1:
                    tt = tt + ProgramLanguage.Term("Left");
                    break;
                case 2:
                    tt = tt + ProgramLanguage.Term("Right");
                    break;
                default:
                    tt = tt + ProgramLanguage.Term("Center");
                    break;
            }
            cl.Cells[i].Value = tt;
        }
        /// <summary>
        /// Sets up one editor column with the alignment caption in Row. Number columns become
        /// read-only; row 0 shows the format and row 1 the ledger option, each showing the "×" term
        /// when empty. The raw values go into the cell Tags, which xGridclick uses as input
        /// defaults.
        /// </summary>
        private void NumColSity(eColInfo c, iGCol cc, int Row)
        {
            UpdateCellAlign(cc, Row);
            switch (c.ValueType)
            {
                case ValueColType.Number:
                    cc.CellStyle.ReadOnly = iGBool.True;
                    if (Functions.NoText(c.ClFormat)) cc.Cells[0].Value = Translator.Term("Format") + "\r\n" + Translator.Term("×"); else cc.Cells[0].Value = Translator.Term("Format") + "\r\n" + c.ClFormat;
                    cc.Cells[0].Tag = c.ClFormat;
                    if (Functions.NoText(c.StringOption1)) cc.Cells[1].Value = Translator.Term("Ledger") + "\r\n" + Translator.Term("×"); else cc.Cells[1].Value = Translator.Term("Ledger") + "\r\n" + c.StringOption1;
                    cc.Cells[1].Tag = c.StringOption1;
                    break;
                default:
                    cc.CellStyle.ReadOnly = iGBool.False;
                    break;
            }
        }

        /// <summary>
        /// Closes an xGrid editor and rebuilds MyCols from it, returning without change when the
        /// editor is null or not visible. Each column's weight becomes its share of the total
        /// visible editor width, scaled to this box's Width. For example, visible widths 100 and
        /// 300 on an 800-pixel box give weights 200 and 600.
        /// </summary>
        private void LoadMaingrp(xGrid c)
        {
            List<eColInfo> tt = new List<eColInfo>();
            if (c == null) return;
            if (!c.Visible) return;
            Show();
            c.SuspendLayout();
            int TotalWidth = 0;
            foreach (iGCol cg in c.Cols)
            {
                iGCol cr = cg;
                // Only visible columns count toward the total, so hidden ones do not shrink the
                // others.
                if (cr.Visible) TotalWidth += cr.Width;
            }
            for (int i = 0; i < c.Cols.Count; i++)
            {
                iGCol cg = c.Cols[i];
                // Entries are looked up by key, so a key missing from MyCols falls back to the
                // first entry.
                eColInfo w = GetColInfo(c.Cols[i].Key);
                w.ClWidth = ComputeWidth(c.Cols[i].Width, TotalWidth);
                // Hidden editor columns get weight 0, which drops their captions from the painted
                // header.
                if (!c.Cols[i].Visible) { w.ClWidth = 0; }
                // Alignment is only read when Functions.NoText does not flag the column's style;
                // otherwise the entry keeps its existing TextAlign.
                if (!Functions.NoText(cg.CellStyle))
                {
                    switch (cg.CellStyle.ImageAlign)
                    {
                        case iGContentAlignment.TopLeft:
                        case iGContentAlignment.MiddleLeft:
                        case iGContentAlignment.BottomLeft:
                            w.TextAlign = 1;
                            break;
                        case iGContentAlignment.TopRight:
                        case iGContentAlignment.MiddleRight:
                        case iGContentAlignment.BottomRight:
                            w.TextAlign = 2;
                            break;
                        default:
                            w.TextAlign = 0;
                            break;
                    }
                }
                tt.Add(w);
            }
            // MyCols is replaced by the list built in editor column order, and the editor is taken
            // off the parent.
            MyCols.Clear();
            MyCols = tt;
            MainCrsl.Controls.Remove(c);
        }

        /// <summary>
        /// Same as the xGrid overload, applied to the EGrid editor.
        /// </summary>
        private void LoadMaingrp(EGrid c)
        {
            List<eColInfo> tt = new List<eColInfo>();
            if (c == null) return;
            if (!c.Visible) return;
            Show();
            c.SuspendLayout();
            int TotalWidth = 0;
            foreach (iGCol cg in c.Cols)
            {
                iGCol cr = cg;
                if (cr.Visible) TotalWidth += cr.Width;
            }
            for (int i = 0; i < c.Cols.Count; i++)
            {
                iGCol cg = c.Cols[i];
                eColInfo w = GetColInfo(c.Cols[i].Key);
                w.ClWidth = ComputeWidth(c.Cols[i].Width, TotalWidth);
                if (!c.Cols[i].Visible) { w.ClWidth = 0; }
                if (!Functions.NoText(cg.CellStyle))
                {
                    switch (cg.CellStyle.ImageAlign)
                    {
                        case iGContentAlignment.TopLeft:
                        case iGContentAlignment.MiddleLeft:
                        case iGContentAlignment.BottomLeft:
                            w.TextAlign = 1;
                            break;
                        case iGContentAlignment.TopRight:
                        case iGContentAlignment.MiddleRight:
                        case iGContentAlignment.BottomRight:
                            w.TextAlign = 2;
                            break;
                        default:
                            w.TextAlign = 0;
                            break;
                    }
                }
                tt.Add(w);
            }
            MyCols.Clear();
            MyCols = tt;
            MainCrsl.Controls.Remove(c);
        }


        /// <summary>
        /// Linear search by ClKey. When nothing matches, the first entry is returned, so callers
        /// need a non-empty MyCols.
        /// </summary>
        private eColInfo GetColInfo(string c)
        {
            foreach (eColInfo ee in MyCols) { eColInfo e = ee; if (e.ClKey == c) return e; }
            return MyCols[0];
        }
        #endregion

        /// <summary>
        /// Double-click handler that opens the editor matching the source grid type.
        /// </summary>
        private void AfterLoad(object c, EventArgs e)
        {
            if (MyGrid != null) LoadMoreColinm_Ex(); else LoadMoreColinmf_Grp();
        }
        /// <summary>
        /// Fills MyCols with default weights. For an EGrid, every extra and grid column gets 100.
        /// Entries are appended to whatever MyCols already holds, and RightStart then follows the
        /// grid's RightToLeft.
        /// </summary>
        public void LoadCols()
        {

            if (MyGrid != null)
            {
                for (int i = 0; i < MyGrid.ExstraCols.Count; i++)
                {
                    AddCol(MyGrid.ExstraCols[i], 100);
                }
                for (int i = 0; i < MyGrid.Cols.Count; i++)
                {
                    AddCol(MyGrid.Cols[i], 100);

                }
                RightStart = MyGrid.RightToLeft == RightToLeft.Yes;
            }
            else
            {
                for (int i = 0; i < MyXtrGrid.ExstraCols.Count; i++)
                {
                    AddCol(MyXtrGrid.ExstraCols[i], 0);
                }
                for (int i = 0; i < MyXtrGrid.Cols.Count; i++)
                {
                    // In the xGrid case, extra columns and hidden columns get 0, column 0 gets 25
                    // and the rest 100. Weights 25, 100, 100 on a 450-pixel box paint as 50, 200,
                    // 200.
                    AddCol(MyXtrGrid.Cols[i], MyXtrGrid.Cols[i].Visible ? (i > 0 ? 100 : 25) : 0);
                }
                RightStart = MyXtrGrid.RightToLeft == RightToLeft.Yes;

            }
        }
        /// <summary>
        /// Finds an extra column by name in the active source grid. When none matches, a new
        /// ValueCol is returned, and callers test its ColName with Functions.NoText to skip it.
        /// </summary>
        private ValueCol GetextraCol(string c)
        {
            if (MyGrid != null)
            {
                for (int i = 0; i < MyGrid.ExstraCols.Count; i++)
                {
                    if (MyGrid.ExstraCols[i].ColName == c) return MyGrid.ExstraCols[i];
                }
            }
            else
            {
                for (int i = 0; i < MyXtrGrid.ExstraCols.Count; i++)
                {
                    if (MyXtrGrid.ExstraCols[i].ColName == c) return MyXtrGrid.ExstraCols[i];
                }
            }
            return new ValueCol();
        }
        /// <summary>
        /// Rebuilds columns from the saved properties of owner CID. Allc starts with every column
        /// name, flagged true for extra columns. Each saved row takes its name out of Allc and adds
        /// that column with the saved weight, so saved columns come first. Names still left in Allc
        /// are appended afterwards with weight 0, which hides them.
        /// </summary>
        public void LoadCols(int CID)
        {
            StringAndBoolCollection Allc = new StringAndBoolCollection();
            if (MyGrid != null)
            {
                for (int i = 0; i < MyGrid.ExstraCols.Count; i++) Allc.AddItem(MyGrid.ExstraCols[i].ColName, true);
                for (int i = 0; i < MyGrid.Cols.Count; i++) Allc.AddItem(MyGrid.Cols[i].Key.ToString(), false);
            }
            else
            {
                for (int i = 0; i < MyXtrGrid.ExstraCols.Count; i++) Allc.AddItem(MyXtrGrid.ExstraCols[i].ColName, true);
                for (int i = 0; i < MyXtrGrid.Cols.Count; i++)
                {
                    if (!Functions.NoText(MyXtrGrid.Cols[i].Key))
                        Allc.AddItem(Functions.CString(MyXtrGrid.Cols[i].Key), false);
                }
            }
            DataTable tt = Functions.GetTable("Select PropertyId,PropertyName,PropertyValue from Characters where OwnerType=4 And OwnerId =" + CID + " Order by PropertyOrder", DataAccessingType.LocalMem);
            DataView tt1 = new DataView(tt);
            // The rows are re-sorted by PropertyId, so saved columns follow PropertyId order
            // rather than the query's PropertyOrder.
            tt1.Sort = "PropertyId asc";
            DataTable DX = tt1.ToTable();
            DataView DX1 = new DataView(DX);
            int rr = 0;
            for (int ik = 0; ik < DX.Rows.Count; ik++)
            {
                // Taking the name out of Allc keeps the later loop from adding the same column a
                // second time.
                StringAndBool Ck = Allc.GetAndRemove(DX.Rows[ik]["PropertyName"].ToString());
                if (Ck.BoolValue)
                {
                    ValueCol Mycrr = GetextraCol(Ck.StringValue);
                    if (!Functions.NoText(Mycrr.ColName))
                    {
                        DX1.RowFilter = "PropertyName= '" + Mycrr.ColName + "'";
                        int ww = 100;
                        if (DX1.ToTable().Rows.Count > 0) ww = (int)Convert.ToDouble(DX1.ToTable().Rows[0]["PropertyValue"]);
                        AddCol(Mycrr, ww);
                    }
                }
                else
                {
                    if (!Functions.NoText(Ck.StringValue))
                    {
                        DX1.RowFilter = "PropertyName= '" + Ck.StringValue + "'";
                        int ww = 100;
                        if (DX1.ToTable().Rows.Count > 0) ww = (int)Functions.CNumber(DX1.ToTable().Rows[0]["PropertyValue"]);
                        if (MyGrid != null) AddCol(MyGrid.Cols[Ck.StringValue], ww);
                        else AddCol(MyXtrGrid.Cols[Ck.StringValue], ww);
                    }
                }
            }
            for (rr = 0; rr < Allc.Items.Count; rr++)
            {
                StringAndBool Ck = Allc.Items[rr];
                if (Ck.BoolValue)
                {
                    ValueCol Mycrr = GetextraCol(Ck.StringValue);
                    if (!Functions.NoText(Mycrr.ColName)) AddCol(Mycrr, 0);
                }
                else
                {
                    if (MyXtrGrid != null) AddCol(MyXtrGrid.Cols[Ck.StringValue], 0);
                    else AddCol(MyGrid.Cols[Ck.StringValue], 0);
                }
            } 
            // Scans, for each entry, the property rows whose PropertyName equals its key; the
            // trimmed value chooses which setting is filled. Each entry is then stored back at its
            // own index.
            for (int i = 0; i < MyCols.Count; i++)
            {
                eColInfo cl = MyCols[i];
                DX1.RowFilter = "PropertyName= '" + cl.ClKey + "'";
                if (DX1.Count > 0)
                {
                    foreach (DataRow rrr in DX1.ToTable().Rows)
                    {
                        string PName = (Functions.CString(rrr["PropertyValue"])).Trim();
                        switch (PName)
                        {
                            case "DropFormat_":
                                cl.ClFormat = Functions.CString(rrr["PropertyValue"]);
                                break;
                            case "DropDown_":
                                cl.StringOption1 = Functions.CString(rrr["PropertyValue"]);
                                break;
                            case "TileAlign_":
                                cl.TextAlign = Functions.CInt(rrr["PropertyValue"]);
                                break;
                        }
                    }
                }
                MyCols[i] = cl;
            }
            if (MyGrid != null) RightStart = MyGrid.RightToLeft == RightToLeft.Yes; else RightStart = MyXtrGrid.RightToLeft == RightToLeft.Yes;
        }
        /// <summary>
        /// Scales a weight to pixels against the box Width; ComputeWidth(100, 225) on a 450-pixel
        /// box gives 200. A zero total returns 0 instead of dividing.
        /// </summary>
        public int ComputeWidth(int Wdt, int TotWdt)
        {
            if (TotWdt == 0) return 0;
            else
            {
                double ww = 0;
                ww = Wdt;
                ww /= TotWdt;
                ww *= Width;
                return (int)ww;
            }
        }
        /// <summary>
        /// Draws the header band and the column lines. Weights are summed once, and every column's
        /// pixel width is ComputeWidth of its weight against that sum.
        /// </summary>
        private void CustomPaintMe(object c, PaintEventArgs e)
        {
            int MaxheigthHeader = 0;
            int WidthTot = 0;

            foreach (eColInfo cc in MyCols)
            {
                eColInfo w = cc;
                WidthTot += w.ClWidth;
            }
            int TempHeaderHig = 0;

            // Header height is the tallest caption when each caption is wrapped to its own column
            // width.
            foreach (eColInfo cc in MyCols)
            {
                eColInfo w = cc;
                SizeF szf2 = e.Graphics.MeasureString(w.HeaderTxt, HeaderFont, ComputeWidth(w.ClWidth, WidthTot));
                TempHeaderHig = (int)szf2.Height;
                if (TempHeaderHig > MaxheigthHeader) MaxheigthHeader = TempHeaderHig;
            }

            e.Graphics.FillRectangle(new SolidBrush(HeaderBackColor), 1, 1, Width - 2, MaxheigthHeader);
            e.Graphics.DrawLine(LinePen, 1, 1, Width - 2, 1);
            int tempMove = 0;
            // Zero-width columns are skipped for captions. In RightStart mode the list is walked
            // backwards, so the last entry lands at x = 0.
            if (!RightStart)
            {
                for (int i = 0; i < MyCols.Count; i++)
                {
                    if (MyCols[i].ClWidth > 0)
                    {
                        e.Graphics.DrawString(MyCols[i].HeaderTxt, HeaderFont, new SolidBrush(HeaderFontColor), new RectangleF(tempMove, 1, ComputeWidth(MyCols[i].ClWidth, WidthTot), MaxheigthHeader), _HeaderStringForat);
                        tempMove += ComputeWidth(MyCols[i].ClWidth, WidthTot);
                    }
                }
            }
            else
            {
                for (int i = MyCols.Count - 1; i > -1; i--)
                {
                    if (MyCols[i].ClWidth > 0)
                    {
                        e.Graphics.DrawString(MyCols[i].HeaderTxt, HeaderFont, new SolidBrush(HeaderFontColor), new RectangleF(tempMove, 1, ComputeWidth(MyCols[i].ClWidth, WidthTot), MaxheigthHeader), _HeaderStringForat);
                        tempMove += ComputeWidth(MyCols[i].ClWidth, WidthTot);
                    }
                }
            }
            // Dividers restart at x = 0 and are drawn at every column's left edge, including
            // zero-width columns, whose lines fall on the next column's line.
            tempMove = 0;
            if (!RightStart)
            {
                for (int i = 0; i < MyCols.Count; i++)
                {
                    e.Graphics.DrawLine(LinePen, tempMove, 1, tempMove, Height - 2);
                    tempMove += ComputeWidth(MyCols[i].ClWidth, WidthTot);
                }
            }
            else
            {
                for (int i = MyCols.Count - 1; i > -1; i--)
                {
                    e.Graphics.DrawLine(LinePen, tempMove, 1, tempMove, Height - 2);
                    tempMove += ComputeWidth(MyCols[i].ClWidth, WidthTot);
                }
            }
            // Closes the last column on its right edge.
            e.Graphics.DrawLine(LinePen, tempMove, 1, tempMove, Height - 2);

            // Bottom border first, then the line under the header band.
            e.Graphics.DrawLine(LinePen, 1, Height - 2, Width - 2, Height - 2);
            e.Graphics.DrawLine(LinePen, 1, MaxheigthHeader + 1, Width - 2, MaxheigthHeader + 1);

        }
    }
    #endregion
}
