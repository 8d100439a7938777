/*
 * Manages saved report templates for this report form. It fills two combos from SpReports rows
 * keyed by the form's Name, and when the template selection changes it reads that template's
 * REPORTS rows and pushes them into the option controls, the result grid, the field list and the
 * condition builder. Saving asks for a title, inserts an SpReports row under a fresh code,
 * rewrites the REPORTS rows for that code through the same controls, then reloads the combos and
 * reselects the new entry. The file also paints the selected grid rows or cells with a chosen
 * color and exposes a hook that sees the loaded table before any control reads it.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Dalratra.Controls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.GenaralControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Forms.Reports.Controls;
using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport : Controls.Forms.XtraForm
    {
        #region alefbabChange

        /// <summary>
        /// Colors every cell of each selected row, then each selected cell; a cell in both sets
        /// just gets the same color twice, and nothing happens when no grid is current.
        /// </summary>
        private void ApplyHighlightColor(object sender, EventArgs e)
        {
            TenTec.Windows.iGridLib.iGrid g = ReportGrid.CurrentGrid;
            // The color is read once, so all cells in one click get the same value.
            Color k = BackColorHelper.Value;
            if(g != null)
            {
                if (g.SelectedRows.Count > 0)
                {
                    for (int d = 0; d < g.SelectedRows.Count; d++)
                    {
                        for (int f = 0; f < g.SelectedRows[d].Cells.Count; f++)
                            g.SelectedRows[d].Cells[f].BackColor = k;
                    }
                }
                if (g.SelectedCells.Count > 0)
                {
                    for (int h = 0; h < g.SelectedCells.Count; h++)
                        g.SelectedCells[h].BackColor = k;
                }
            }
        }

        #endregion

        #region sayawakheskewstykardinwatatarhakardin

        /// <summary>
        /// LoadTemplateCombo filters on FieldCombo's current value, which at this point is still
        /// whatever FieldCombo held before LoadFieldCombo refills it.
        /// </summary>
        internal void LoadComboData() { LoadTemplateCombo(); LoadFieldCombo(); }

        private void LoadFieldCombo()
        {
            // The fixed first entry keeps index 0 after every reload; saved titles follow in
            // IndexID order, and blank titles are skipped.
            FieldCombo.Items.Clear(); FieldCombo.AddItem(ProgramLanguage.Term("گزارش بدون استاندارد"));
            foreach (string Query in Dalratra.Classes.Functions.GetList("SELECT Title FROM SpReports WHERE FormName = '" + Name + "' ORDER BY IndexID;"))
                if (!Functions.NoText(Query)) FieldCombo.AddItem(Query);
            FieldCombo.SelectItemIndex(0);
        }

        private void LoadTemplateCombo()
        {
            SelectionCombo.Items.Clear();
            SelectionCombo.AddItem("گزارش عادی");
            // Only rows for this form with ReportType 0 are listed, narrowed to the chosen title
            // with apostrophes doubled; each row passes its Title and StringValue to the combo.
            string QueryR = "SELECT * FROM SpReports WHERE FormName = '" + Name + "'";
            if (FieldCombo.Count > 0) QueryR = QueryR + " AND COALESCE(Title,'') = '" + Functions.CString(FieldCombo.Value).Replace("'", "''") + "'";
            QueryR = QueryR + " AND CAST(ReportType AS INTEGER) = 0";
            TBReader DataReader = Functions.GetTBReader(QueryR);
            while (DataReader.Read()) SelectionCombo.AddItem(DataReader["Title"], DataReader["StringValue"].ToString(), null);
            SelectionCombo.SelectItemIndex(0);
        }

        #endregion

        #region bargozariguzareshat

        /// <summary>
        /// Both accessors lock on the form instance; the combined delegate in OptionsLoadHandler is
        /// invoked by LoadReportOptions.
        /// </summary>
        public event Forms.Reports.BeforeOptionsLoadHandler BeforeOptionsLoad
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { OptionsLoadHandler = (Forms.Reports.BeforeOptionsLoadHandler)Delegate.Combine(OptionsLoadHandler, value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { OptionsLoadHandler = (Forms.Reports.BeforeOptionsLoadHandler)Delegate.Remove(OptionsLoadHandler, value); }
        }

        #endregion

        #region bargirikardnizikgzaresh

        /// <summary>
        /// Re-applies the cached ReportData to the grid alone; it returns early when no template
        /// has been loaded yet or the combo is empty.
        /// </summary>
        public void ReloadReportOptions() { if (ReportData == null || SelectionCombo.Count < 1) return; LoadControlOption(ReportGrid, ReportData); }
        #endregion

        #region barnamayishgzaresh

        private void LoadReportOptions(string comHandle)
        {
            // The combo value is spliced unquoted into an integer comparison, so it must be
            // numeric text; LIMIT 1 keeps the table to at most one row, and the table is cached
            // for ReloadReportOptions.
            DataTable Table = (ReportData = Functions.GetTable("SELECT * FROM REPORTS WHERE CAST(ReportHandle AS INTEGER) = " + comHandle + " LIMIT 1;"));
            // Subscribers run before any control reads the table, so they see the data first.
            if(OptionsLoadHandler != null) OptionsLoadHandler(Table);
            // Only the direct children of these three containers are restored.
            foreach (Control C in TbConsts.Controls) LoadControlOption(C, Table);
            foreach (Control C in TbMoreOptions.Controls) LoadControlOption(C, Table);
            foreach (Control C in AdvancedPanel.Controls) LoadControlOption(C, Table);
            // Replays the click handler for the restored dropdown selection so the line style
            // matches it.
            if (ConditionDropDown.SelectedItem is Control) OnLineStyleClicked(ConditionDropDown.SelectedItem, null);
            ////////<controls>
            LoadControlOption(ChkFields, Table);
            LoadControlOption(CheckBoxes, Table);
            LoadControlOption(BillSourceCheckBoxes, Table);
            LoadControlOption(ReportGrid, Table);
            // Runs after ChkFields is restored, so only names not already listed are added.
            AddNewFields(Table);
            LoadControlOption(ChkPrintOptions, Table);
            LoadControlOption(TitleText, Table);
            LoadControlOption(SubtitleText, Table);
            LoadControlOption(FooterText, Table);
            LoadControlOption(NotesText, Table);
            LoadControlOption(LandscapeCheckBox, Table);
            ConditionBuilder.LoadStyle(Table);
            ////////</controls>
        }

        private void AddNewFields(DataTable c)
        {
            // Rows are walked in IndexID order; a PropertyName matching an existing item name,
            // ignoring case, is skipped.
            DataView view = new DataView(c);
            view.Sort = "IndexID";
            List<string> names = new List<string>();
            foreach (ListViewItem item in ChkFields.Items) names.Add(item.Name.ToUpper());
            foreach (DataRowView row in view)
                if (names.IndexOf(Functions.CString(row["PropertyName"]).ToUpper()) < 0)
                {
                    int count = ChkFields.Items.Count;
                    // The title is numbered by the current item count, so with 12 items the suffix
                    // is 12; CodeTable goes into Tag, which SaveExtraFields later checks.
                    AddField("عنوان سفارشی فیلد " + count.ToString(), Functions.CString(row["PropertyName"]), true, false, Functions.CString(row["PropertyValue"])).Tag = row["CodeTable"];
                }
        }

        private void LoadControlOption(Control C, DataTable c)
        {
            DataEntryMethods.LoadControlOptions(C, c);
        }
        #endregion

        #region defsgzarish

        private void OnSaveTemplateClicked(object sender, System.EventArgs e)
        {
            int count = SelectionCombo.Items.Count;
            // The default title is the form Text plus "1" plus the item count, e.g. Text "Sales"
            // with 3 items gives "Sales13"; an empty answer cancels.
            string TheNewTitle = Functions.InpuBox("عنوان گزارش جدید", "نام گذاری", Text + "1" + count.ToString()).StringValue;
            if (TheNewTitle.Length <= 0) return;
            // One fresh code serves as both the SpReports IndexID and the REPORTS handle.
            string IndexID = Functions.GetNewCode().ToString();
            Functions.InsertValues(33, "SpReports", "'" + IndexID + "', '" + Name + "', '" + TheNewTitle.Replace("'", "''") + "'", false);
            SaveReportOptions(IndexID);
            LoadComboData();
            // If no item text matches the new code, the selection stays at index 0 as set by the
            // reload.
            for(int I = 0; I < SelectionCombo.Items.Count; I++)
                if(Functions.CString(SelectionCombo.Items[I]).ToUpper() == IndexID.ToUpper())
                {
                    SelectionCombo.SelectItemIndex(I);
                    return;
                }
        }

        private void SaveReportOptions(string c)
        {
            // An empty handle saves nothing; otherwise old rows are deleted first, so a save
            // replaces rather than appends.
            if (Functions.NoText(c)) return;
            Functions.ExcuteThis("DELETE FROM REPORTS WHERE ReportHandle = '" + c.Replace("'", "''") + "'");
            foreach (Control C in this.TbConsts.Controls) SaveControlOption(C, c);
            foreach (Control C in this.TbMoreOptions.Controls) SaveControlOption(C, c);
            foreach (Control C in this.AdvancedPanel.Controls) SaveControlOption(C, c);
            ////////<controls>
            SaveControlOption(ChkFields, c);
            SaveControlOption(CheckBoxes, c);
            SaveControlOption(BillSourceCheckBoxes, c);
            SaveControlOption(ReportGrid, c);
            // Sits at the same point in the sequence as AddNewFields does when loading.
            SaveExtraFields(c);
            SaveControlOption(ChkPrintOptions, c);
            SaveControlOption(TitleText, c);
            SaveControlOption(SubtitleText, c);
            SaveControlOption(FooterText, c);
            SaveControlOption(NotesText, c);
            SaveControlOption(LandscapeCheckBox, c);
            ConditionBuilder.SaveStyle(c);
            ////////</controls>
            ReportGrid.Details.SaveStyle("", c);
        }

        private void SaveExtraFields(string c)
        {
            // ExtraFields is refreshed on every save, even when no rows end up written.
            ExtraFields = GetCheckedFields().ToArray();
            if (ExtraFields.Length > 0)
            {
                foreach (ListViewItem Item in ChkFields.CheckedItems)
                {
                    // Only checked items carrying the custom title prefix and a non-empty Tag get
                    // a SpReportsFields row of handle, item Name and Tag.
                    if (Item.Text.StartsWith("عنوان سفارشی فیلد ") && !Functions.NoText(Item.Tag)) Functions.InsertValues(34, "SpReportsFields", "'" + c.Replace("'", "''") + "', '" + Item.Name.Replace("'", "''") + "', '" + Functions.CString(Item.Tag).Replace("'", "''") + "'", true);
                }
            }
        }

        private void SaveControlOption(Control C, string c)
        {
            DataEntryMethods.SaveControlOption(C, c);
        }
        #endregion

        #region guareshaddendk
        private void OnDeleteTemplateClicked(object sender, System.EventArgs e)
        {
            if (Functions.BooleanMessege("آیا از پاک شدن پیکربندی گزارش فعلی اطمینان دارید ؟"))
            {
                // Removes the template row keyed by the combo's value, then reloads the combos and
                // returns to the first entry.
                Functions.ExcuteThis("DELETE FROM SpReports WHERE IndexID = '" + Functions.CString(SelectionCombo.Value).Replace("'", "''") + "'");
                LoadComboData(); SelectionCombo.SelectItemIndex(0);
            }
        }

        private void OnTemplateChanged(object sender, System.EventArgs e)
        {
            // Every selection change reloads options from the database, including a change to the
            // first, fixed entry.
            LoadReportOptions(SelectionCombo.Value);
        }

        private void OnSortDirectionChanged(object sender, System.EventArgs e)
        {
            // Visibility follows IsFiltered, not anything read from the sender.
            SortCombo.Visible = IsFiltered;
        }
        #endregion
    }
}
