#pragma warning disable 1591

using System;
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Forms.Inherits
{
    /// <summary>
    /// Final Report form for printing reports with customizable fields and filters
    /// </summary>
    public partial class FinalReport : Dalratra.Controls.Forms.XtraForm
    {
        /// <summary>
        /// Fills the selection checkboxes with the available card types
        /// </summary>
        internal void FillSelectionList()
        {
            DataTable MyTable;
            string Cond = PrintFooter;
            
            // The footer condition is appended to the where clause, so it must be a bare
            // predicate; an empty one adds no filter.
            if (!string.IsNullOrEmpty(Cond))
                Cond = " and " + Cond;
            
            if (DatabaseValues.IsAdminGroup)
                MyTable = Functions.GetTable("select CardType,HeadTitle,TrmId=CardType,hid from LoClDefT where hid<=4000 " + Cond + " order by hid", DataAccessingType.BiminiSystem);
            else 
                MyTable = Functions.GetTable("select " + DatabaseValues.GroupOperations.GetViewName(25) + ",CardType + ': ' + HeadTitle,TrmId=CardType,hid from LoClDefF where hid<=4000 " + Cond + " order by hid", DataAccessingType.BiminiSystem);
                
            foreach (DataRow MyRow in MyTable.Rows)
            {
                // The first selected column is the choice key, and the second-language caption
                // falls back to TrmId when trml2 is null or not selected.
                if (ProgramLanguage.IsSecondLang) 
                    BillSourceCheckBoxes.AddChoice(MyRow[0].ToString(), SourceChecked(MyRow[0].ToString(), 2), Functions.CString(Functions.IsNull(MyTable.Columns.Contains("trml2") ? MyRow["trml2"] : MyRow["TrmId"], MyRow["TrmId"]))).Tag = ICardType.EntryBonds;
                else 
                    BillSourceCheckBoxes.AddChoice(MyRow[0].ToString(), SourceChecked(MyRow[0].ToString(), 2), Functions.CString(MyRow["TrmId"])).Tag = ICardType.EntryBonds;
            }
        }
        
        /// <summary>
        /// Adds the date range lines to the report header
        /// </summary>
        /// <param name="Shift">Whether the end date goes to the next header column</param>
        internal void AddDateHeaders(bool Shift)
        {
            int Casted = 0;
            DateTime DateValue;
            
            if (FromDate2.DateValue > 0) 
            {
                DateValue = FromDate2.Value;
                AddHeaderText2(Casted, FromDate2.Text + " And '" + DateValue.ToString(DatabaseProperties.DateFormat));
            }
            
            if (ClosingDate.DateValue > 0) 
            {
                // With Shift, the closing date starts a second header column; without it, both
                // dates stack in column 0.
                if (Shift)
                    Casted = Casted + 1;
                
                DateValue = ClosingDate.Value;
                AddHeaderText2(Casted, ClosingDate.Text + " And '" + DateValue.ToString(DatabaseProperties.DateFormat));
            }
            
            // The zero-width Key column is added only once, so repeated calls do not duplicate it.
            if (!ReportGrid.Header.Cols.KeyExists("Key"))
                ReportGrid.Header.Cols.Add("Key", "Key").Width = 0;
        }

        /// <summary>
        /// Adds a text line to the report header in the specified column
        /// </summary>
        /// <param name="Index">Column index</param>
        /// <param name="ParametersID">Value to set</param>
        internal void AddHeaderText2(int Index, string ParametersID)
        {
            EnsureColumns(Index);
            // The column Tag counts the lines already written to that column, so the new line goes
            // one row below them. With a Tag of 2, the text lands in row index 2 and the Tag
            // becomes 3.
            int Adding = (int)(Functions.CNumber(ReportGrid.Header.Cols[Index].Tag)) + 1;
            
            // Header rows are shared by all columns, so rows are added only when this column
            // outgrows the current row count.
            while (Adding > ReportGrid.Header.Rows.Count)
                ReportGrid.Header.Rows.Add();
            
            ReportGrid.Header.Cells[Adding - 1, Index].Value = ParametersID;
            ReportGrid.Header.Cols[Index].Tag = Adding;
            
            // Lines go on the right side only when the form is explicitly right-to-left; Inherit
            // and No both give the left side.
            PrintView.AddHeaderText(
                ParametersID, 
                this.RightToLeft == System.Windows.Forms.RightToLeft.Yes ? Dalratra.Controls.ViewData.SideControl.Right : Dalratra.Controls.ViewData.SideControl.Left, 
                ReportGrid.Header.Font, 
                ReportGrid.Header.ForeColor
            );
            
            ReportGrid.Header.SetColsWidth();
        }

        /// <summary>
        /// Ensures grid has enough columns
        /// </summary>
        /// <param name="Index">Minimum column count needed</param>
        private void EnsureColumns(int Index)
        {
            while (ReportGrid.Header.Cols.Count < Index + 1) 
            {
                // The key uses the current count, so keys run Element0, Element1 and so on,
                // matching each column's position, while the caption numbers from 1.
                int ColCount = ReportGrid.Header.Cols.Count;
                ReportGrid.Header.Cols.Add(
                    "Element" + ColCount.ToString()
                    , 
                    Translator.Term("Element") + " And '" + (ReportGrid.Header.Cols.Count + 1).ToString()
                );
                ReportGrid.Header.SetColsWidth();
            }
        }

        /// <summary>
        /// Arranges the preview pages according to the page number control
        /// </summary>
        private void ApplyPageLayout()
        {
            int Pages = (int)PageNumber.Value;
            PrintView.AutoZoom = true;
            switch (Pages) 
            {
                case 1:
                case 2:
                case 3:
                    PrintView.Rows = 1;
                    PrintView.Columns = Pages;
                    break;
                case 4:
                case 5:
                case 6:
                    PrintView.Rows = 2;
                    // Four to six pages use two rows, with columns rounded up: 4 gives 2 columns,
                    // and 5 or 6 give 3.
                    PrintView.Columns = (Pages - 1) / 2 + 1;
                    break;
                default:
                    PrintView.Rows = 3;
                    // Seven or more pages use three rows, with columns rounded up, so 7 to 9 give
                    // 3 columns and 10 gives 4. A value of zero also lands here and gives one
                    // column.
                    PrintView.Columns = (Pages - 1) / 3 + 1;
                    break;
            }
        }

        /// <summary>
        /// Handles page number control value changes
        /// </summary>
        private void OnPageLayoutChanged(object sender, EventArgs @e)
        {
            ApplyPageLayout();
        }

        /// <summary>
        /// Handles print request
        /// </summary>
        private void OnPrintRequested(object sender, EventArgs @e)
        {
            createTextHeaders();
        }

        /// <summary>
        /// Handles print options checkbox selection
        /// </summary>
        private void OnPrintOptionsChanged(object sender, EventArgs @e)
        {
            if (ChkPrintOptions.Items.Count == 0)
                return;
        }

        /// <summary>
        /// Handles report loading
        /// </summary>
        private void OnReportLoaded(object sender, EventArgs @e)
        {
        }

        /// <summary>
        /// Handles form closing
        /// </summary>
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs @e)
        {
        }

        /// <summary>
        /// Handles report closing
        /// </summary>
        private void OnReportClosed(object sender, EventArgs @e)
        {
        }

        /// <summary>
        /// Gets the command from database (cached)
        /// </summary>
        private int AccessLevel
        {
            get
            {
                // Only values of 1 or more are kept, so a zero result is queried again on every
                // read. If MyCommand does not parse, the query runs with HID 0.
                if (cachedAccessLevel < 1)
                {
                    long CommandId;
                    long.TryParse(MyCommand, out CommandId);
                    cachedAccessLevel = (int)(Functions.GetNumber("select ListcardCommand from KcoClDefF where HID=" + CommandId + " ", DataAccessingType.BiminiSystem));
                }
                return cachedAccessLevel;
            }
        }

        /// <summary>
        /// Gets the description used for event records (cached)
        /// </summary>
        private string EventDescription
        {
            get
            {
                if (string.IsNullOrEmpty(ReportFileName))
                {
                    // The Tag is stored only when an access level exists; otherwise the form text
                    // is returned each time without being stored.
                    if (AccessLevel > 0)
                        ReportFileName = Convert.ToString(Tag);
                    else
                        return Text;
                }

                return ReportFileName;
            }
        }

        /// <summary>
        /// Records an event in the database
        /// </summary>
        /// <param name="TestCase">Event test case code</param>
        private void LogEventData(int TestCase)
        {
            DatabaseVoids.AddEventToData(LoadCurrentGuide, "", TestCase, AccessLevel, EventDescription, "");
        }

        /// <summary>
        /// Updates field checkboxes based on column visibility
        /// </summary>
        private void RestoreFieldChecks(object sender, EventArgs @e)
        {
            for (int Cycle = 0; Cycle < ReportRows.Count; Cycle += 1)
            {
                // Checkboxes are keyed by KeyField and grid columns by Properties; AddField sets
                // both to the same key.
                ChkFields[ReportRows[Cycle].KeyField].Checked = ReportGrid.Details.Cols[ReportRows[Cycle].Properties].Visible;
            }
        }

        /// <summary>
        /// Adds a field to the report with visibility control
        /// </summary>
        /// <param name="KeyField">Unique field key/identifier</param>
        /// <param name="Chk">Whether the field should be initially checked</param>
        public void AddField(string KeyField, bool Chk)
        {
            // The key doubles as the display term.
            AddField(KeyField, KeyField, Chk);
        }

        /// <summary>
        /// Adds a field to the report with formatting options
        /// </summary>
        /// <param name="KeyField">Unique field key/identifier</param>
        /// <param name="Trm">Display text/term</param>
        /// <param name="Chk">Whether the field should be initially checked</param>
        /// <param name="Frmt">Format string for the field</param>
        /// <returns>The ListViewItem representing this field in the UI</returns>
        public System.Windows.Forms.ListViewItem AddField(string KeyField, string Trm, bool Chk, string Frmt)
        {
            return AddField(KeyField, Trm, "", "", Chk, Frmt);
        }

        /// <summary>
        /// Adds a field with term display option
        /// </summary>
        public System.Windows.Forms.ListViewItem AddField(string KeyField, string Trm, bool Chk, bool IsTrm)
        {
            return AddField(KeyField, Trm, Chk, IsTrm, "");
        }

        /// <summary>
        /// Adds a field with term display option and formatting
        /// </summary>
        public System.Windows.Forms.ListViewItem AddField(string KeyField, string Trm, bool Chk, bool IsTrm, string Frmt)
        {
            return AddField(KeyField, Trm, "", "", Chk, Frmt, IsTrm);
        }

        /// <summary>
        /// Convenience method to add a field with default values
        /// </summary>
        public System.Windows.Forms.ListViewItem AddField(string KeyField, string Trm, bool Chk)
        {
            return AddField(KeyField, Trm, "", "", Chk, "");
        }

        /// <summary>
        /// Adds a field with additional column values
        /// </summary>
        public System.Windows.Forms.ListViewItem AddField(string KeyField, string Trm, string Col2, string Col3, bool Chk, string Frmt)
        {
            // This overload always translates the term.
            return AddField(KeyField, Trm, Col2, Col3, Chk, Frmt, true);
        }

        /// <summary>
        /// Core method for adding a field to the report
        /// </summary>
        /// <param name="KeyField">Unique field key/identifier</param>
        /// <param name="Trm">Display text/term</param>
        /// <param name="Col2">Value for column 2 (stored but not displayed)</param>
        /// <param name="Col3">Value for column 3 (stored but not displayed)</param>  
        /// <param name="Chk">Whether the field should be initially checked</param>
        /// <param name="Frmt">Format string for the field</param>
        /// <param name="IsTrm">Whether to translate the term</param>
        /// <returns>The ListViewItem representing this field in the UI</returns>
        public System.Windows.Forms.ListViewItem AddField(string KeyField, string Trm, string Col2, string Col3, bool Chk, string Frmt, bool IsTrm)
        {
            string Tarrm = IsTrm ? Translator.Term(Trm) : Trm;
            
            // Add column if it doesn't exist
            if (!ReportGrid.Details.Cols.KeyExists(KeyField))
            {
                // Chk sets visibility only when the column is new; an existing column keeps its
                // current visibility.
                ReportGrid.Details.AddColumn(KeyField, Tarrm, 150, Frmt).Visible = Chk;
            }
            
            // Track field configuration
            FieldDescriptor Newfield = new FieldDescriptor
            {
                KeyField = KeyField,
                Properties = KeyField,
                HelpItem = Col2,
                TempVal = Col3
            };
            
            // A descriptor is added on every call, even when the key already exists, while the
            // grid column and checkbox are reused.
            ReportRows.Add(Newfield);
            
            // Add to UI
            if (ChkFields.Items.IndexOfKey(KeyField) < 0)
                return ChkFields.AddChoice(KeyField, Chk, Tarrm);
            else
                return ChkFields[KeyField];
        }

        /// <summary>
        /// Adds a column definition to the report grid
        /// </summary>
        public TenTec.Windows.iGridLib.iGCol AddColumn(string cKey, string cText, int Wdth, string cFormat)
        {
            return ReportGrid.Details.AddColumn(cKey, cText, Wdth, cFormat);
        }

        /// <summary>
        /// Handles checkbox selection changes in the report
        /// </summary>
        private void OnFieldItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // This column is inserted at position 0 before the guard check, so it is added even
            // while another change is in progress, but only once.
            if (string.Equals(e.Item.Text, "ActualCostT"))
            {
                if (!ReportGrid.Details.Cols.KeyExists("ActualCostT"))
                    ReportGrid.Details.Cols.Insert(0, "ActualCostT", ProgramLanguage.Term("ActualCostT"), 50);
            }

            if (IsHtmlPreview)
                return;

            string CName = Functions.CString(e.Item.Text);
            
            // Update visibility of corresponding grid columns
            for (int Cycle = 0; Cycle < ReportRows.Count; Cycle++)
            {
                if (string.Equals(CName, ReportRows[Cycle].KeyField) && ReportGrid.Details.Cols.KeyExists(ReportRows[Cycle].Properties))
                {
                    // This flag guards against re-entry: while it is set, item-check events raised
                    // by the visibility change return early above.
                    IsHtmlPreview = true;
                    
                    // Any exception from the visibility change is dropped, so the flag below is
                    // reset on every path.
                    try
                    {
                        // Set visibility of the column to match the checkbox state
                        ReportGrid.Details.Cols[ReportRows[Cycle].Properties].Visible = e.Item.Checked;
                    }
                    catch
                    {
                    }
                    
                    IsHtmlPreview = false;
                    // Only the first descriptor matching the key is applied.
                    return;
                }
            }
        }
    }
}
