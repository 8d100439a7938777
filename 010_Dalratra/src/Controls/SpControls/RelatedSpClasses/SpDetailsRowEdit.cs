/*
 * Edits one data row as a two-column grid of title and value pairs, with one grid row per
 * editable, visible column. ShowMe stores the row, the column list and the quantity column name,
 * shows the dialog modally and returns the same row object. On load the grid is filled, and each
 * value passes through the private indexer. The indexer converts the value by column type, redraws
 * its cell through ValueChanged, and then recalculates dependent columns unless the updateing flag
 * is set. Clicking a numeric cell opens a number entry form, and the two side image buttons step
 * the quantity column by one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Resources;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

using TenTec.Windows.iGridLib;

using Dalratra.Properties;
using Dalratra.Classes;
using Dalratra.Forms;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.SpControls.RelatedSpClasses
{
    public class SpDetailsRowEdit : Dalratra.Controls.Forms.FormOKCancel
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string ReferenceCode { get; set; }

        private IContainer components;
        private xGrid Gr;
        private yDataRow Dr;
        private List<SpDetailsCol> DataCols;
        /// <summary>
        /// An empty name makes both quantity buttons do nothing.
        /// </summary>
        private string qtyCol = "";
        /// <summary>
        /// While true, indexer writes skip Recalc, so initial loading and recalculated values do
        /// not cascade.
        /// </summary>
        private bool updateing = false;

        public SpDetailsRowEdit()
        {
            components = null; InitializeComponent();
        }

        /// <summary>
        /// No copy is taken: edits are written straight into the passed row while the dialog is
        /// open, and that same reference is returned.
        /// </summary>
        public yDataRow ShowMe(yDataRow Dr, List<SpDetailsCol> _DataCols, string _qtyCol)
        {
            qtyCol = _qtyCol;
            this.Dr = Dr;
            DataCols = _DataCols;
            this.ShowMeAsDialog();
            return this.Dr;
        }

        private void SpDetailsRowEdit_Accepted(object sender, CancelEventArgs e)
        {
        }

        private void SpDetailsRowEdit_FormWillBeLoad(object sender, EventArgs e)
        {
            Load();
        }

        // Load --------------------------------------------------------------------
        private void Load()
        {
            // The keys "Title" and "Value" are the ones SearchCell and Load look up.
            Gr.Cols.Add("Title", Dalratra.Classes.ProgramLanguage.Term("Title"), 150);
            Gr.Cols.Add("Value", Dalratra.Classes.ProgramLanguage.Term("Value"), 275);
            foreach (SpDetailsCol Col in DataCols)
            {
                // Read-only or hidden columns get no grid row, so SearchCell returns null for them
                // and ValueChanged skips display.
                if (Col.ReadOnly == false && Col.Visible == true)
                {
                    iGRow newRow = Gr.Rows.Add();
                    newRow.Key = Col.Name;
                    newRow.Cells["Title"].Value = Col.Text;
                    // The flag stops loaded values from triggering recalculation.
                    updateing = true;
                    this[Col.Name] = Dr[Col.Name];
                    updateing = false;
                }
            }
        }

        // this -------------------------------------------------------------
        private object this[object ClKey]
        {
            // The setter clears both row and cell, stores the converted value, redraws the cell,
            // and then recalculates dependents.
            set
            {
                // 1
                SpDetailsCol Col = GetCol(ClKey);
                // Clearing first means an empty search value leaves the field null rather than
                // keeping its old value.
                Dr[Col.Name] = null;
                ValueChanged(Col.Name, null, Col);
                // 2
                switch (Col.ColType)
                {
                    case XtrColType.Number:
                    case XtrColType.NumberView:
                        // Numeric input, including text returned by the number entry form or a
                        // calculation statement, is evaluated through CalcThis.
                        Dr[Col.Name] = Dalratra.Classes.Methods.SpMath.CalcThis(value);
                        break;
                    case XtrColType.SearshData:
                        if (!Functions.NoText(value))
                        {
                            Dr[Col.Name] = value;
                        }
                        break;
                    default:
                        Dr[Col.Name] = value;
                        break;
                }
                // 3
                ValueChanged(Col.Name, Dr[Col.Name], Col);
                // 4
                if (updateing == false) Recalc(Col);
            }

            get
            {
                // A column object is reduced to its name; any other key goes to the row unchanged.
                if (ClKey is SpDetailsCol) ClKey = ((SpDetailsCol)ClKey).Name;
                return Dr[ClKey];
            }
        }
        private void ValueChanged(string c, object e, SpDetailsCol Col)
        {
            iGCell _Cell = SearchCell(c);
            if (_Cell == null) return;
            // AuxValue keeps the raw value and Value keeps the display text; both stay null when
            // the value is empty.
            _Cell.AuxValue = null;
            _Cell.Value = null;
            TBReader Rd;
            switch (Col.ColType)
            {
                case XtrColType.Number:
                case XtrColType.NumberView:
                    if (Functions.NoNumber(e) == false)
                    {
                        _Cell.AuxValue = e;
                        // The column's MaxRound property is used as the numeric format string.
                        _Cell.Value = Dalratra.Classes.Functions.CNumber(e).ToString(Col.Properties.GetString("MaxRound"));
                    }
                    break;
                case XtrColType.SearshData:
                    if ((Functions.NoText(e) == false) & (Functions.NoText(Col.Properties.GetString("BeginStatement")) == false))
                    {
                        // SearchValueIn is replaced before SearchValue because the shorter
                        // placeholder is a prefix of the longer one. Single quotes are doubled so
                        // the value stays inside its SQL literal.
                        Rd = Functions.GetTBReader(Col.Properties.GetString("BeginStatement").Replace("SearchFld", Col.Properties.GetString("SearchFld")).Replace("SearchValueIn", Col.Properties.GetString("SearchValueIn")).Replace("SearchValue", Functions.CString(e).Replace("'", "''")), DataAccessingType.SQL);
                        if (Rd.Read())
                        {
                            _Cell.AuxValue = e;
                            _Cell.Value = Rd[0];
                        }                        
                    }
                    break;
                default:
                    if (Functions.NoText(e) == false)
                    {
                        _Cell.Value = _Cell.AuxValue = e;
                    }                       
                    break;
            }
        }
        private iGCell SearchCell(string c)
        {
            // Row keys are matched without regard to case.
            c = c.ToLower();
            foreach (iGRow v in Gr.Rows)
            {
                if (v.Key.ToLower() == c) return v.Cells["Value"];
            }
            return null;
        }
        private SpDetailsCol GetCol(object c)
        {
            // A column can be given as an object, a list index or a name. An unknown name yields a
            // fresh default column rather than null, so callers never get a null column.
            if (c is SpDetailsCol) return (SpDetailsCol)c;
            if (c is int) return DataCols[(int)c];
            string _c = Functions.CString(c).ToLower();
            foreach (SpDetailsCol m in DataCols)
            {
                if (m.Name.ToLower() == _c) return m;
            }
            return new SpDetailsCol();
        }

        // Headers ---------------------------------------------------------
        private void PlusButton_MouseClick(object sender, EventArgs e)
        {
            if (Functions.NoText(qtyCol)) return;
            this[qtyCol] = Functions.CNumber(this[qtyCol]) + 1;
        }

        private void MinsButton_MouseClick(object sender, EventArgs e)
        {
            if (Functions.NoText(qtyCol)) return;
            double _p = Functions.CNumber(this[qtyCol]) - 1;
            // The result is clamped at zero, for example 0.5 minus 1 gives -0.5, which is stored
            // as 0.
            if (_p > 0) this[qtyCol] = _p; else this[qtyCol] = 0;
        }

        // Grid Events--------------------------------------------------------
        private void Gr_CellMouseUp(object sender, iGCellMouseUpEventArgs e)
        {
            // A mouse-up anywhere in the row, including the title cell, opens the editor.
            ShowInput(e.RowIndex);
        }

        private void ShowInput(int row)
        {
            string c = Gr.Rows[row].Key;
            SpDetailsCol Col = GetCol(c);
            switch (Col.ColType)
            {
                case XtrColType.Number:
                case XtrColType.NumberView:
                    // Only numeric columns get an editor, which starts from the cell's current
                    // display text.
                    StringAndBool Rs = new Dalratra.Forms.DataEntry.Tools.RelatedForm.EnterNumber().ShowMe(SearchCell(Col.Name).Text, '\0');
                    // The value is written only when the entry is confirmed.
                    if (Rs.BoolValue) this[Col] = Rs.StringValue;
                    break;
            }
        }

        // recalc ---------------------------------------------------------------
        private void Recalc(SpDetailsCol Col)
        {
            // Only the changed column's direct dependents are recalculated, because writes made
            // here do not start a further Recalc.
            updateing = true;
            foreach (string c in Col.RecalcCols)
            {
                if (Functions.NoText(c)) continue;
                SpDetailsCol _c = GetCol(c);
                if (Functions.NoText(_c.CalcStatement)) continue;
                // The column's template is filled from the current row. A select statement is run
                // and its result stored; any other text is stored as is.
                String Statment = DataListDetailsViewTools.GetCalcStatement(_c.CalcStatement, DataCols, Dr);
                if (StatementsTools.IsSelectStatement(Statment) == true)
                    this[c] = Functions.GetObject(Statment, DataAccessingType.SQL);
                else
                    this[c] = Statment;                
            }
            // The flag is cleared even when Recalc was entered with it already set.
            updateing = false;
        }

        // Disposal Code --------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Places the grid between two full-height image buttons and hooks the grid mouse-up,
        /// button click, FormWillBeLoad and Accepted handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpDetailsRowEdit));
            this.Gr = new xGrid();
            this.iGCellStyleDesign1 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.iGColHdrStyle1 = new TenTec.Windows.iGridLib.iGColHdrStyle(true);
            this.iGCellStyleDesign2 = new TenTec.Windows.iGridLib.iGCellStyle(true);
            this.MinsButton = new SpPictureBox();
            this.PlusButton = new SpPictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinsButton)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlusButton)).BeginInit();
            this.SuspendLayout();
            // 
            // Gr
            // 
            this.Gr.AllowUserToSortData = true;
            this.Gr.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Gr.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Office2007GrayThin;
            this.Gr.DefaultCol.CellStyle = this.iGCellStyleDesign1;
            this.Gr.DefaultCol.ColHdrStyle = this.iGColHdrStyle1;
            this.Gr.Font = new System.Drawing.Font("Tahoma", 14F);
            this.Gr.Header.Height = 28;
            this.Gr.Location = new System.Drawing.Point(66, 7);
            this.Gr.Name = "Gr";
            this.Gr.Options.FilterRowCellStyle = this.iGCellStyleDesign2;
            this.Gr.Size = new System.Drawing.Size(465, 495);
            this.Gr.TabIndex = 3;
            this.Gr.TreeCol = null;
            this.Gr.UseProgramStyle = true;
            this.Gr.WindowKey = "";
            this.Gr.Word = "";
            this.Gr.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(this.Gr_CellMouseUp);
            // 
            // MinsButton
            // 
            this.MinsButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.MinsButton.BackColor = System.Drawing.Color.Transparent;
            this.MinsButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.MinsButton.Image = ((System.Drawing.Image)(resources.GetObject("MinsButton.Image")));
            this.MinsButton.Location = new System.Drawing.Point(538, 7);
            this.MinsButton.Name = "MinsButton";
            this.MinsButton.Size = new System.Drawing.Size(51, 495);
            this.MinsButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.MinsButton.TabIndex = 4;
            this.MinsButton.TabStop = false;
            this.MinsButton.Click += new System.EventHandler(this.PlusButton_MouseClick);
            // 
            // PlusButton
            // 
            this.PlusButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.PlusButton.BackColor = System.Drawing.Color.Transparent;
            this.PlusButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.PlusButton.Image = global::Dalratra.Properties.Resources.Pic058;
            this.PlusButton.Location = new System.Drawing.Point(9, 7);
            this.PlusButton.Name = "PlusButton";
            this.PlusButton.Size = new System.Drawing.Size(51, 495);
            this.PlusButton.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PlusButton.TabIndex = 4;
            this.PlusButton.TabStop = false;
            this.PlusButton.Click += new System.EventHandler(this.MinsButton_MouseClick);
            // 
            // SpDetailsRowEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(598, 551);
            this.Controls.Add(this.PlusButton);
            this.Controls.Add(this.MinsButton);
            this.Controls.Add(this.Gr);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.ReferenceCode = "SP_00_00_SpEditRow";
            this.Text = "Edit Row";
            this.Word = "Edit Row";
            this.FormWillBeLoad += new System.EventHandler(this.SpDetailsRowEdit_FormWillBeLoad);
            this.Accepted += new System.ComponentModel.CancelEventHandler(this.SpDetailsRowEdit_Accepted);
            this.Controls.SetChildIndex(this.Gr, 0);
            this.Controls.SetChildIndex(this.MinsButton, 0);
            this.Controls.SetChildIndex(this.PlusButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Gr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinsButton)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PlusButton)).EndInit();
            this.ResumeLayout(false);

        }
        #region " Design Code "
        /// <summary>
        /// These are the default cell, header and filter-row styles assigned to the grid.
        /// </summary>
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyleDesign1;
        private TenTec.Windows.iGridLib.iGColHdrStyle iGColHdrStyle1;
        private TenTec.Windows.iGridLib.iGCellStyle iGCellStyleDesign2;
        #endregion
        private SpPictureBox MinsButton;
        private SpPictureBox PlusButton;

    }
}
