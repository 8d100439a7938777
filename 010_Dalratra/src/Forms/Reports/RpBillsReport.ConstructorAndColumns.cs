/*
 * Fills a bills report grid from a query and opens a bill when a row is double-clicked. Columns
 * are registered through a chain of helpers that both add a grid field and record its name.
 * LoadRows later copies only those recorded fields from the query result into the grid. Each row's
 * key carries the command that a double-click passes on.
 */
namespace Dalratra.Forms.Reports
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using TenTec.Windows.iGridLib;
    using Dalratra.Classes;
    using Dalratra.Controls.EnterDataXtra;
    using Dalratra.Forms.Inherits;

    public partial class RpBillsReport : FinalReport
    {
        public RpBillsReport()
        {
            this.components = null;
            this.addedFieldNames = null;
            this.fieldSpecs = null;
            this.InitializeComponent();
            base.ReportGrid.Details.CellDoubleClick += new iGCellDoubleClickEventHandler(this.OnDetailsDoubleClick);
            // Setup runs after InitializeComponent, so the three filter controls already exist
            // when they are handed over.
            ReportsTools.PrepareReportWithGroupRules(this, this.costCenterFilter, this.projectFilter, this.branchFilter);
        }

        private void OnDetailsDoubleClick(object c, iGCellDoubleClickEventArgs e)
        {
            string command = base.ReportGrid.Details.Rows[e.RowIndex].Key;
            // Rows without a key text are ignored, so double-clicking them does nothing.
            if (!Functions.NoText(command))
            {
                DatabaseVoids.RunCommand(ICardType.EntryBills, command);
            }
        }

        private void LoadRows(object sender, CancelEventArgs e)
        {
            string query = this.BuildReportDocument();
            TBReader reader = Functions.GetTBReader(query, DataAccessingType.ReadOnly);
            // The row count is set before reading so that each cell can be addressed directly by
            // the reader's current row index.
            base.ReportGrid.Details.Rows.Count = reader.Count;
            while (reader.Read())
            {
                foreach (string str2 in this.addedFieldNames)
                {
                    // The field name serves as both the grid column key and the reader column
                    // name.
                    base.ReportGrid.Details.Cells[reader.CurrentRowIndex, str2].Value = reader[str2];
                }
            }
        }

        private void AddColumn(string fieldName, string friendlyTxt, bool visible)
        {
            this.AddColumnWithFormat(fieldName, friendlyTxt, visible, "");
        }

        private void AddColumnWithFormat(string fieldName, string friendlyTxt, bool visible, string sourceName)
        {
            this.RegisterColumn(fieldName, friendlyTxt, visible, sourceName, true);
        }

        /// <summary>
        /// The name list is created on first use, and names are appended in call order, including
        /// repeats.
        /// </summary>
        private void RegisterColumn(string fieldName, string friendlyTxt, bool visible, string sourceName, bool active)
        {
            base.AddField(fieldName, friendlyTxt, visible, active, sourceName);
            if (this.addedFieldNames == null)
            {
                this.addedFieldNames = new List<string>();
            }
            this.addedFieldNames.Add(fieldName);
        }
    }
}
