/*
 * Links a search window to a data-entry form. The constructor adds a fixed, narrow, read-only
 * column keyed "Views5" and two grid menu items. ShowMe(form) then hooks the source form's record
 * and close events, builds the list of searchable columns, fills the optional extra-field and
 * saved-selection lists, and calls the parameterless ShowMe. An extra field that the user checks
 * later becomes a new grid column, filled by running one scalar query per row.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.InheritsXtra;
using TenTec.Windows.iGridLib;
using Dalratra.Forms.InheritsDalratra;
namespace Dalratra.Forms.Tools
{
    public partial class FormSearcher : Dalratra.Controls.Forms.XtrForm
    {
        #region Public
        #endregion
        #region Private
        /// <summary>
        /// The data-entry form being searched. ShowMe(form) sets it and reads its title, name,
        /// extra field functions and events from it.
        /// </summary>
        private FormDataEntryDalratra sourceForm;
        #endregion
        #region public
        #endregion
        public FormSearcher()
            : base()
        {
            InitializeComponent();
            // The "Views5" column is skipped when searchable and visible columns are gathered.
            iGCol CCol = resultGrid.Cols.Add("Views5", "", 50);
            CCol.CellStyle.ReadOnly = iGBool.True;
            CCol.CellStyle.ForeColor = ProgramProperties.StyleFormColor;
            CCol.AllowSizing = false;
            resultGrid.SelectionChanged += new EventHandler(HandleNoAction);
            this.FormClosed += new FormClosedEventHandler(OnSearcherClosed);
            this.resultGrid.AddMenuItem("mnuShowTrn0", ProgramLanguage.Term("ShowTrn0")).Click += new EventHandler(CollapseAll);
            this.resultGrid.AddMenuItem("mnuShowTrn1", ProgramLanguage.Term("ShowTrn1")).Click += new EventHandler(ExpandAll);
        }
        private void OnSearcherClosed(object c, System.Windows.Forms.FormClosedEventArgs e)
        {
            // The timer may never have been created, so it is only disposed when present.
            if (delayTimer != null) delayTimer.Dispose();
        }
        private void HandleNoAction(object c, EventArgs e)
        {
        }
        private void OnUserEdited(object c, EventArgs e)
        {
            // While isPositioningForm is set, moves are ignored, so only other moves set
            // hasChanges.
            if (!isPositioningForm) hasChanges = true;
        }
        public void ShowMe(Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra ForForm)
        {
            // autoRefresh is the inverse of the "form searcher only record found" general setting.
            autoRefresh = !DatabaseProperties.GeneralProperties.GetBoolean("form searcher only record found");
            sourceForm = ForForm; this.Text = sourceForm.Text + "   ..."; resultGrid.Header.Visible = true;
            resultGrid.CurRowChanged += new EventHandler(OnRecordChanged); fullLoadStatement = GetShowStatementOfForm();
            sourceForm.DataRecordNew += new EventHandler(OnFormDeactivate); sourceForm.DataRecordLoaded += new EventHandler(OnFormActivated);
            this.FormName = sourceForm.FormName;
            sourceForm.FormClosed += new FormClosedEventHandler(OnFormClosed2); this.GotFocus += new EventHandler(OnFormLoad);
            // Every column except "Views5", excludedColumns entries and check-box columns is
            // searchable. A numeric column also adds a "ShowByText" key, so "Price" yields "Price"
            // and "PriceShowByText".
            for (int i = 0; i < resultGrid.Cols.Count; i++)
            {
                iGCol col = resultGrid.Cols[i];
                string key = Functions.CString(col.Key);
                if (key != "Views5" && excludedColumns.IndexOf(key) < 0)
                {
                    if (col.CellStyle.Type != iGCellType.Check)
                    {
                        SearchableColumns.Add(key);
                        if (col.Tag is Dalratra.Forms.Cells2.DataValueHolder && ((Dalratra.Forms.Cells2.DataValueHolder)col.Tag).Value == ValueType.Number)
                            SearchableColumns.Add(key + "ShowByText");
                    }
                }
            }
            // The extra-field dropdown is enabled only when the list has items, and every item
            // starts unchecked.
            if (!Functions.NoText(sourceForm.ExtraFieldsFunctions))
            {
                if (sourceForm.ExtraFieldsFunctions.Count > 0)
                {
                    ddbFilter3.Enabled = true;
                    foreach (TowStringsValue TVal in sourceForm.ExtraFieldsFunctions) lstFilter3.Items.Add(TVal.Value1, TVal.Value2, 0).Checked = false;
                    lstFilter3.ItemChecked += new ItemCheckedEventHandler(OnFieldItemChecked);
                }
            }
            resultGrid.DefaultRow.Height = 22;
            // Saved selections for this form, with quotes in the title doubled. When any exist,
            // the combo is filled from Value1/Pos1, its first item is selected and its button
            // starts polling.
            TBReader one = Functions.GetTBReader("Records Statement" + sourceForm.Text.Replace("'", "''") + "RecId=", DataAccessingType.Reader);
            if (one.Count > 0)
            {
                cmbSelection.Enabled = (btnSelectionList.Enabled = true);
                cmbSelection.ValueType = Dalratra.Controls.EnterDataDalratra.XtrComboValueType.ValueMember;
                cmbSelection.ValueMemberType = Dalratra.Controls.EnterDataDalratra.XtrValueMemberType.String;
                while (one.Read()) this.cmbSelection.AddItem(one["Value1"], one.GetString("Pos1"), (Image)null);
                this.cmbSelection.SelectedIndex = 0;
                this.cmbSelection.AutoSearch = false;
                btnSelectionList.Click += new EventHandler(StartPolling);
            }
            // The Move handler is attached only after this load, so moves made during it never set
            // hasChanges.
            ShowMe();
            this.Move += new EventHandler(OnUserEdited);
            this.gotoOnSelect = true;
        }
        private void OnFieldItemChecked(object c, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Unchecking an item keeps its column. An empty Tag means the column has not been
            // added yet, and stamping Tag with the time stops a later re-check from adding it
            // again.
            if (!e.Item.Checked) return;
            if (Functions.NoText(e.Item.Tag))
            {
                string PowerStart = DatabaseProperties.ValuesFormat;
                iGCol CCol = resultGrid.Cols.Add(e.Item.Name, e.Item.Text);
                if (PowerStart.Length > 0)
                {
                    CCol.CellStyle.FormatString = " <" + PowerStart + ">";
                    CCol.CellStyle.TextAlign = iGContentAlignment.MiddleLeft;
                }
                // When chkTaskOrders is checked, the last row gets no value. For every other row,
                // "Pos1" in the item name is replaced by that row's key, with quotes doubled, and
                // the result runs as a scalar query.
                int s = CCol.Index; int f = resultGrid.Rows.Count; if (chkTaskOrders.Checked)
                    f--;
                for (int i = 0; i < f; i++)
                {
                    resultGrid.Cells[i, s].Value = Functions.GetObject(e.Item.Name.Replace("Pos1", "RecId=" + Functions.CString(resultGrid.Rows[i].Key).Replace("'", "''") + "RecId="), DataAccessingType.Scalar);
                }
                e.Item.Tag = DateTime.Now;
            }
        }
        /// <summary>
        /// Returns the visible columns in grid order, leaving out "Views5".
        /// </summary>
        private List<iGCol> GetVisibleColumns()
        {
            List<iGCol> toR = new List<iGCol>();
            foreach (iGCol CCo in resultGrid.Cols)
            {
                string cch = Functions.CString(CCo.Key).Trim(); if ((object)cch != null)
                { if (cch == "Views5") continue; }
                if (CCo.Visible) toR.Add(CCo);
            }
            return toR;
        }
    }
}
