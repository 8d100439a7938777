/*
 * Lets the user pick an alternative for an item and returns it with a rescaled quantity.
 * GetAlternatives stores the caller's item, unit and quantity in a shared result object, presets
 * the search box to the item and shows the form as a dialog. The search box's ValueChanged event
 * refills the grid with the alternatives read for the chosen item, one row per record keyed by its
 * Irn. On acceptance the result is replaced with the selected row's key and the quantity
 * multiplied by that row's Attach value, and GetAlternatives returns whatever the result holds
 * when the dialog closes.
 */
using System;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Resources;
using Dalratra.Controls;
using Dalratra.Controls.Forms;
using Dalratra.Classes;
using EnterData = Dalratra.Controls.EnterDataXtra;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.XtraControls.XtrGrid;

namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public class FrmAlternativesItems : FormOKCancel
    {
        /// <summary>
        /// Result shared between GetAlternatives and the Accepted handler. It starts empty with a
        /// zero quantity and a false flag, and it is only replaced when a row is accepted, so a
        /// cancelled dialog hands back the values GetAlternatives stored.
        /// </summary>
        private StringBoolDoubleInt _DadninetyN = new StringBoolDoubleInt("", 0, false, 0);
        private IContainer components = null;
        private xGrid aldxDesc;
        private iGCellStyle iGCellStyleAlt;
        private iGColHdrStyle iGColHdrStyleAlt;
        private iGCellStyle iGCellStyleAlt2;
        private EnterData.XtrSearchData Search_alter;
        /// <summary>
        /// All controls are created in OnAddCustomizations, so Search_alter already exists when
        /// GetAlternatives writes to it.
        /// </summary>
        public FrmAlternativesItems()
        {
            this.OnAddCustomizations();
        }
        /// <summary>
        /// Blocks until the dialog closes. For example, calling it with quantity 4 and then
        /// accepting a row whose Attach is 2.5 returns that row's key with quantity 10, built with
        /// 1 as its last constructor argument.
        /// </summary>
        public StringBoolDoubleInt GetAlternatives(string Im, int Unt, double Qty)
        {

            _DadninetyN.NumberValue = Qty;
            _DadninetyN.IntValue = Unt;
            _DadninetyN.Text = Im;
            // Only the default is set here; the Load handler copies it into the search value when
            // the form opens.
            Search_alter.DefaultValue = Im;
            ShowMeAsDialog();
            return _DadninetyN;
        }
        void FrmAlternativesItems_Load(object sender, EventArgs e)
        {
            Search_alter.Value = Search_alter.DefaultValue;

        }

        /// <summary>
        /// Rebuilds the grid from scratch on every call. Rows are sized to the reader's count up
        /// front, and then each record is written to the row at the reader's current index.
        /// </summary>
        private void FormFillGrids()
        {
            aldxDesc.Rows.Clear();
            // With no item chosen the grid is left empty.
            if (Search_alter.IsEmpty) return;
            // A null search value is treated as empty, and single quotes in the item are doubled
            // before it is embedded in the lookup string.
            TBReader R = Dalratra.Classes.Functions.GetTBReader("ALTERN" + (Search_alter.Value ?? "").Replace("'", "''") + "ItemNo", DataAccessingType.Irn);
            aldxDesc.Rows.Count = R.Count;
            while (R.Read())
            {
                // The row key is the record's Irn, which the Accepted handler later returns as the
                // chosen alternative.
                aldxDesc.Rows[R.CurrentRowIndex].Key = R.GetString("Irn");
                aldxDesc.Cells[R.CurrentRowIndex, "Alternat"].Value = R["Alternat"];
                aldxDesc.Cells[R.CurrentRowIndex, "Description"].Value = R["Description"];
                aldxDesc.Cells[R.CurrentRowIndex, "Attach"].Value = R["Attach"];


            }
        }

        private void xFormSetGridEvents(object sender, EventArgs e)
        {
            FormFillGrids();
        }

        /// <summary>
        /// Runs on FormWillBeLoad. FormFillGrids and the Accepted handler address cells by these
        /// column keys, so renaming a key here means renaming it there too.
        /// </summary>
        private void FormCustomizations(object sender, EventArgs e)
        {
            aldxDesc.Cols.Add("Alternat", Term("AlternativeItem"), 100);
            aldxDesc.Cols.Add("Description", Term("AlternativeDescription"), 150);
            aldxDesc.Cols.Add("Attach", Term("Attach"), 100);
        }
        /// <summary>
        /// Accepting with no row selected cancels the close, so the dialog stays open until a row
        /// is picked or it is cancelled. Otherwise the result becomes the row's key and the stored
        /// quantity times the row's Attach value as converted by CNumber; for example, 3 times 4
        /// gives 12.
        /// </summary>
        private void FrmAlternativesItems_Accepted(object c, System.ComponentModel.CancelEventArgs e)
        {
            if (aldxDesc.CurRow == null)
            {
                e.Cancel = true;
            }
            else _DadninetyN = new StringBoolDoubleInt(aldxDesc.CurRow.Key, _DadninetyN.NumberValue * Dalratra.Classes.Functions.CNumber(aldxDesc.Cells[aldxDesc.CurRow.Index, "Attach"].Value), true, 1);
        }
        /// <summary>
        /// Releases the components container when disposing from code, then lets the base form
        /// dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void OnAddCustomizations()
        {
            aldxDesc = new xGrid();
            iGCellStyleAlt = new iGCellStyle(true);
            iGColHdrStyleAlt = new iGColHdrStyle(true);
            iGCellStyleAlt2 = new iGCellStyle(true);
            Search_alter = new EnterData.XtrSearchData();
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(aldxDesc)).BeginInit();
            // Layout is suspended while the properties are set and resumed at the end, and
            // BeginInit/EndInit bracket the grid and the inherited Errp in the same way.
            this.SuspendLayout();
            // 
            // aldxDesc
            // 
            this.aldxDesc.AllowUserToSortData = true;
            // Anchored on all four sides so the grid stretches with the dialog, while the search
            // box keeps its fixed size.
            this.aldxDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.aldxDesc.BorderStyle = TenTec.Windows.iGridLib.iGBorderStyle.Sunken;
            this.aldxDesc.DefaultCol.CellStyle = this.iGCellStyleAlt;
            this.aldxDesc.DefaultCol.ColHdrStyle = this.iGColHdrStyleAlt;
            this.aldxDesc.ForeColor = System.Drawing.SystemColors.WindowText;
            this.aldxDesc.Header.Height = 19;
            this.aldxDesc.Location = new System.Drawing.Point(6, 38);
            this.aldxDesc.Name = "aldxDesc";
            this.aldxDesc.RowTextCol.CellStyle = this.iGCellStyleAlt2;
            this.aldxDesc.Size = new System.Drawing.Size(494, 157);
            this.aldxDesc.TabIndex = 3;
            this.aldxDesc.TreeCol = null;
            this.aldxDesc.TreeLines.Color = System.Drawing.SystemColors.WindowText;
            this.aldxDesc.UseProgramStyle = true;
            this.aldxDesc.WindowKey = "";
            this.aldxDesc.Word = "";
            // 
            // Search_alter
            // 
            this.Search_alter.ClearOnNew = true;
            this.Search_alter.CostomFilter = Dalratra.Classes.CustomSecurityFilter.NeedToSet;
            this.Search_alter.DefaultValue = "";
            this.Search_alter.FieldTitle = "ITEM";
            this.Search_alter.IsNeeded = false;
            this.Search_alter.IsUnique = false;
            this.Search_alter.Location = new System.Drawing.Point(10, 9);
            this.Search_alter.MaxLength = 256;
            this.Search_alter.Name = "Search_alter";
            this.Search_alter.RelatedLabel = null;
            this.Search_alter.SaveInField = "";
            this.Search_alter.SearchAutoType = ICardType.Items;
            this.Search_alter.SearchCondition = "";
            this.Search_alter.Size = new System.Drawing.Size(357, 21);
            this.Search_alter.TabIndex = 4;
            this.Search_alter.Value = "";
            this.Search_alter.ValueEquation = "";
            this.Search_alter.Word = "ItemNo";
            // Every change of the chosen item reloads the alternatives grid.
            this.Search_alter.ValueChanged += new EventHandler(xFormSetGridEvents);
            //
            //FormOkCancel Controls
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(506, 239);
            this.Controls.Add(this.Search_alter);
            this.Controls.Add(this.aldxDesc);
            this.Font = new System.Drawing.Font("Tahoma", 8.5F);
            this.Name = "FrAlternItems";
            this.Text = "DescriptionAlternative";
            this.Word = "DescriptionAlternative";
            // FormWillBeLoad adds the grid columns, and Load copies the default item into the
            // search box.
            this.FormWillBeLoad += new EventHandler(FormCustomizations);
            this.Accepted += new System.ComponentModel.CancelEventHandler(FrmAlternativesItems_Accepted);
            this.Load += new EventHandler(this.FrmAlternativesItems_Load);
            // Both children are moved to index 0 in turn, so Search_alter, which is moved last,
            // ends up frontmost.
            this.Controls.SetChildIndex(this.aldxDesc, 0);
            this.Controls.SetChildIndex(this.Search_alter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Errp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(aldxDesc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
