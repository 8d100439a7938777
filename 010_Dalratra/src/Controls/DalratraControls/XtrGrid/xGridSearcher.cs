/*
 * A search dialog for an xGrid: the user picks a match mode, checks the columns to look in, types
 * text, then steps forward or backward to the next matching cell or filters rows. Every button
 * handler first calls PrepCols, which copies the dialog's choices into shared fields (match mode,
 * column indexes, row count). The search loops then read those fields through SearchOne and
 * GreatEquation. StartLocation and ColNo are fields rather than locals, so they keep their values
 * between calls. PrepareMe must run after construction to fill the match-mode list and tie this
 * dialog's lifetime to the grid's form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.XtraControls.XtrGrid;


namespace Dalratra.Controls.DalratraControls.XtrGrid
{
    public class xGridSearcher : Forms.XtrForm
    {
        private xGrid Grd;
        private XtrGridSearcherClass GrdSrc = null;
        /// <summary>
        /// Match mode taken from the combo's selected index: 0 is exact equality, while 1, 2 and 3
        /// pick the cases in GreatEquation.
        /// </summary>
        private byte EquationType = 0;
        /// <summary>
        /// Grid column indexes to test, in the order the checked items appear.
        /// </summary>
        private List<int> ColsToSearch = new List<int>();
        private int CountInGrid = 0;
        private int ColNo = 0;
        /// <summary>
        /// Row index where the next forward or backward scan begins.
        /// </summary>
        private int StartLocation = 0;
        private System.ComponentModel.IContainer components = null;
        public XtrRibbon.XtrToggleButton BtClose;
        public XtrRibbon.XtrToggleButton BtFields;
        public EnterDataDalratra.XtrDataText Txt;
        public XtrRibbon.XtrButton PreviousButton;
        public XtrRibbon.XtrButton BtFilter;
        public EnterDataDalratra.XtrComboBox SearchTypeCombo;
        public XtrRibbon.XtrButton BtNext;
        public Explorer.StyledCheckBoxes TvCols;
        public xGridSearcher(xGrid Grd)
            : base()
        {
            GrdSrc = null;
            EquationType = 0;
            CountInGrid = 0;
            ColNo = 0;
            StartLocation = 0;

            this.Grd = Grd;
            GrdSrc = new XtrGridSearcherClass(this.Grd);
            this.InitializeComponent();
        }

        /// <summary>
        /// Returns false when no column is checked, and every click handler then does nothing.
        /// Otherwise it rebuilds ColsToSearch by looking up each non-blank checked caption in
        /// Grd.Cols. It also takes a snapshot of the row count that the loops use as their bound.
        /// </summary>
        private bool PrepCols()
        {
            if (TvCols.CheckedItems.Count > 0)
            {
                EquationType = (byte)SearchTypeCombo.SelectedIndex;
                ColsToSearch.Clear();
                for (int i = 0; i < TvCols.CheckedItems.Count; i++)
                {
                    if (!Dalratra.Classes.Functions.NoText(TvCols.CheckedItems[i].Text))
                        ColsToSearch.Add(Grd.Cols[TvCols.CheckedItems[i].Text].Index);
                }

                CountInGrid = Grd.Rows.Count;
                return true;
            }
            return false;
        }

        private bool SearchInAll(string TxtLine)
        {
            // Scans rows from StartLocation to the end and stops at the first row that has a
            // match; the matched cell becomes current.
            for (int StartSc = StartLocation; StartSc < CountInGrid; StartSc++)
            {
                if (SearchOne(TxtLine, StartSc, false))
                    return true;
            }
            return false;
        }

        private void FilterInAll(string TxtLine)
        {
            for (int StartSc = 0; StartSc < CountInGrid; StartSc++)
            {
                // Every row is shown or hidden by its own result, so a row hidden by an earlier
                // filter reappears once it matches. No cell is highlighted.
                Grd.Rows[StartSc].Visible = SearchOne(TxtLine, StartSc, false, false);
            }
        }


        private bool SearchInAllOpposite(string TxtLine)
        {
            // Walks rows from StartLocation down to 0, testing columns left to right within each
            // row.
            for (int StartSc = StartLocation; StartSc >= 0; StartSc--)
            {
                if (SearchOne(TxtLine, StartSc, false))
                    return true;
            }
            return false;
        }

        private bool SearchOne(string TxtLine, int StartSc, bool Opposite)
        {
            return SearchOne(TxtLine, StartSc, Opposite, true);
        }

        /// <summary>
        /// ColNo is the shared field used as the loop counter, so after a match it holds the
        /// position in ColsToSearch of the matching column. The cell text is upper-cased here and
        /// lower-cased again in GreatEquation, so matching ignores case.
        /// </summary>
        private bool SearchOne(string TxtLine, int StartSc, bool Opposite, bool PutHighLight)
        {
            if (Opposite)
            {
                for (ColNo = ColsToSearch.Count - 1; ColNo >= 0; ColNo--)
                {
                    if (GreatEquation(TxtLine, Dalratra.Classes.Functions.CString(Grd.Cells[StartSc, ColsToSearch[ColNo]].Value).ToUpper()))
                    {
                        if (PutHighLight)
                            Grd.CurCell = Grd.Cells[StartSc, ColsToSearch[ColNo]];
                        return true;
                    }
                }
            }
            else
            {
                for (ColNo = 0; ColNo < ColsToSearch.Count; ColNo++)
                {
                    if (GreatEquation(TxtLine, Dalratra.Classes.Functions.CString(Grd.Cells[StartSc, ColsToSearch[ColNo]].Value).ToUpper()))
                    {
                        if (PutHighLight)
                            Grd.CurCell = Grd.Cells[StartSc, ColsToSearch[ColNo]];
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// X is the typed text and Y the cell text. For modes 1 to 3 the cell must be strictly
        /// longer than X. For example, in mode 1 with X "ab", a cell "ABC" matches, but a cell "AB"
        /// does not because its length is equal.
        /// </summary>
        private bool GreatEquation(string X, string Y)
        {
            switch (EquationType)
            {
                case 1:
                    {
                        if (Y.Length > X.Length)
                            return Y.ToLower().StartsWith(X.ToLower());
                        return false;
                    }
                case 2:
                    {
                        if (Y.Length > X.Length)
                            return Y.ToLower().EndsWith(X.ToLower());
                        return false;
                    }
                case 3:
                    {
                        if (Y.Length > X.Length)
                            return Y.ToLower().Contains(X.ToLower());
                        return false;
                    }
                default:
                    return Y.ToLower().Equals(X.ToLower());
            }
        }

        private void Next_Click(object sender, EventArgs e)
        {
            if (!PrepCols())
                return;
            // With rows 0 to 4, a current row of 2 starts the scan at 3, and a current row of 4
            // wraps the start to 0.
            if (Grd.CurRow == null)
                Grd.CurCell = Grd.Cells[0, ColsToSearch[0]];
            else if (Grd.CurRow.Index < Grd.Rows.Count - 1)
                StartLocation = Grd.CurRow.Index + 1;
            else
                StartLocation = 0;

            // If nothing matches from the start point to the end, selection jumps to the first row
            // and the scan runs again from row 0, so the search wraps around once.
            if (!SearchInAll(Txt.Text))
            {
                Grd.CurCell = Grd.Cells[0, ColsToSearch[0]];
                StartLocation = 0;
                SearchInAll(Txt.Text);
            }
        }

        private void Prv_Click(object sender, EventArgs e)
        {
            if (!PrepCols())
                return;

            // This is the mirror of Next_Click: it starts one row above the current row, or at the
            // last row when the current row is 0.
            if (Grd.CurRow == null)
                Grd.CurCell = Grd.Cells[Grd.Rows.Count - 1, ColsToSearch[ColsToSearch.Count - 1]];
            else if (Grd.CurRow.Index > 0)
                StartLocation = Grd.CurRow.Index - 1;
            else
                StartLocation = Grd.Rows.Count - 1;

            // If the backward scan finds nothing, selection moves to the last row and the scan
            // repeats from there.
            if (!SearchInAllOpposite(Txt.Text))
            {
                Grd.CurCell = Grd.Cells[Grd.Rows.Count - 1, ColsToSearch[ColsToSearch.Count - 1]];
                StartLocation = Grd.Rows.Count - 1;
                SearchInAllOpposite(Txt.Text);
            }
        }

        private void ViewFields_Click(object sender, EventArgs e)
        {
            TvCols.Visible = BtFields.Pressed;
            // Size and MinimumSize are set together, so the form can't be shrunk below the height
            // that fits the column list when it is shown.
            if (BtFields.Pressed)
                this.Size = this.MinimumSize = new System.Drawing.Size(595, 302);
            else
                this.Size = this.MinimumSize = new System.Drawing.Size(595, 140);
        }

        public void PrepareMe()
        {
            this.BackColor = ProgramProperties.StyleFormColor;
            PrepareForm();
            // Item order fixes the meaning of each index, because the selected index is cast
            // straight into EquationType.
            SearchTypeCombo.Items.Add(Translator.Term("Search for strings who equal the written string"));
            SearchTypeCombo.Items.Add(Translator.Term("Search for strings who starts with the written string"));
            SearchTypeCombo.Items.Add(Translator.Term("Search for strings who starts with the written string ."));
            SearchTypeCombo.Items.Add(Translator.Term("Search for any string that contains the written string"));

            SearchTypeCombo.SelectedIndex = 0;
            // Closing the form that hosts the grid also closes this dialog.
            Grd.FindForm().FormClosed += new FormClosedEventHandler(IDisposeForm);
        }


        private void IDisposeForm(object sender, FormClosedEventArgs e)
        {
            this.Close();
        }
        private void Filter_Click(object sender, EventArgs e)
        {
            if (!PrepCols())
                return;
            FilterInAll(Txt.Text);
        }

        private void CloseBtn_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// BtFields starts pressed, so the column list is visible at first. AcceptButton makes
        /// Enter act as Next.
        /// </summary>
        private void InitializeComponent()
        {
            this.BtClose = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.BtFields = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrToggleButton();
            this.Txt = new Dalratra.Controls.EnterDataDalratra.XtrDataText();
            this.PreviousButton = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.BtFilter = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.SearchTypeCombo = new Dalratra.Controls.EnterDataDalratra.XtrComboBox();
            this.BtNext = new Dalratra.Controls.DalratraControls.XtrRibbon.XtrButton();
            this.TvCols = new Dalratra.Controls.Explorer.StyledCheckBoxes();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            this.SuspendLayout();
            // 
            // BtClose
            // 
            this.BtClose.Location = new System.Drawing.Point(388, 71);
            this.BtClose.Name = "BtClose";
            this.BtClose.Size = new System.Drawing.Size(186, 23);
            this.BtClose.TabIndex = 6;
            this.BtClose.Text = "&Close";
            this.BtClose.Word = "&Close";
            this.BtClose.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // BtFields
            // 
            this.BtFields.Location = new System.Drawing.Point(183, 71);
            this.BtFields.Name = "BtFields";
            this.BtFields.Pressed = true;
            this.BtFields.Size = new System.Drawing.Size(193, 23);
            this.BtFields.TabIndex = 3;
            this.BtFields.Text = "Choose &Fields";
            this.BtFields.Word = "Choose &Fields";
            this.BtFields.Click += new System.EventHandler(this.ViewFields_Click);
            // 
            // Txt
            // 
            this.Txt.ClearOnNew = true;
            this.Txt.IsNeeded = false;
            this.Txt.IsUnique = false;
            this.Txt.LabelText = "&Find";
            this.Txt.Location = new System.Drawing.Point(5, 39);
            this.Txt.MaxLength = 256;
            this.Txt.Name = "Txt";
            this.Txt.RelatedLabel = null;
            this.Txt.ReserveWord = "";
            this.Txt.SaveInField = "";
            this.Txt.Size = new System.Drawing.Size(281, 21);
            this.Txt.TabIndex = 0;
            this.Txt.TextEditorWidth = 176;
            this.Txt.ValueEquation = "";
            this.Txt.Word = "&Find";
            // 
            // PreviousButton
            // 
            this.PreviousButton.Location = new System.Drawing.Point(388, 39);
            this.PreviousButton.MyCommand = FormCommand.None;
            this.PreviousButton.Name = "BtPrv";
            this.PreviousButton.Size = new System.Drawing.Size(186, 20);
            this.PreviousButton.TabIndex = 5;
            this.PreviousButton.Text = "&Previous";
            this.PreviousButton.Word = "&Previous";
            this.PreviousButton.Click += new System.EventHandler(this.Prv_Click);
            // 
            // BtFilter
            // 
            this.BtFilter.Location = new System.Drawing.Point(5, 71);
            this.BtFilter.MyCommand = FormCommand.None;
            this.BtFilter.Name = "BtFilter";
            this.BtFilter.Size = new System.Drawing.Size(167, 23);
            this.BtFilter.TabIndex = 2;
            this.BtFilter.Text = "&Filter";
            this.BtFilter.Word = "&Filter";
            this.BtFilter.Click += new System.EventHandler(this.Filter_Click);
            // 
            // SearchTypeCombo
            // 
            this.SearchTypeCombo.DrawMode = System.Windows.Forms.DrawMode.Normal;
            this.SearchTypeCombo.FormatInfo = null;
            this.SearchTypeCombo.FormatString = "";
            this.SearchTypeCombo.FormattingEnabled = false;
            this.SearchTypeCombo.LabelText = "";
            this.SearchTypeCombo.Location = new System.Drawing.Point(5, 6);
            this.SearchTypeCombo.Name = "CmbTp";
            this.SearchTypeCombo.Size = new System.Drawing.Size(281, 21);
            this.SearchTypeCombo.Sorted = false;
            this.SearchTypeCombo.TabIndex = 1;
            this.SearchTypeCombo.TextEditorWidth = 262;
            this.SearchTypeCombo.Word = "";
            // 
            // BtNext
            // 
            this.BtNext.Location = new System.Drawing.Point(388, 7);
            this.BtNext.MyCommand = FormCommand.None;
            this.BtNext.Name = "BtNext";
            this.BtNext.Size = new System.Drawing.Size(186, 20);
            this.BtNext.TabIndex = 4;
            this.BtNext.Text = "Ne&xt";
            this.BtNext.Word = "Ne&xt";
            this.BtNext.Click += new System.EventHandler(this.Next_Click);
            // 
            // TvCols
            // 
            this.TvCols.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TvCols.CheckBoxes = true;
            this.TvCols.DefaultValue = new string[0];
            this.TvCols.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.TvCols.Location = new System.Drawing.Point(5, 97);
            this.TvCols.Name = "TvCols";
            this.TvCols.OwnerDraw = true;
            this.TvCols.SaveInField = "";
            this.TvCols.Size = new System.Drawing.Size(569, 162);
            this.TvCols.TabIndex = 7;
            this.TvCols.UseCompatibleStateImageBehavior = false;
            this.TvCols.Value = "";
            this.TvCols.ValueType = Dalratra.Controls.Explorer.IValueType.String;
            this.TvCols.View = System.Windows.Forms.View.List;
            // 
            // frGridSearcher
            // 
            this.AcceptButton = this.BtNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(579, 264);
            this.Controls.Add(this.TvCols);
            this.Controls.Add(this.BtClose);
            this.Controls.Add(this.BtFields);
            this.Controls.Add(this.Txt);
            this.Controls.Add(this.PreviousButton);
            this.Controls.Add(this.BtFilter);
            this.Controls.Add(this.SearchTypeCombo);
            this.Controls.Add(this.BtNext);
            this.Name = "frGridSearcher";
            this.Text = "Search";
            this.Word = "Search";
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
