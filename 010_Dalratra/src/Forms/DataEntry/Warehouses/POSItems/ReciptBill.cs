/*
 * Shows a dialog listing bill rows for one parent POS id in a read-only grid and runs a command on
 * the row the user picks. ShowMe stores the id and opens the dialog. FormWillBeLoad defines the
 * grid columns, and Load fills them through tbExecReader, which queries the SQL built by GetSql
 * and GetFinalSql. Toggling either checkbox rebuilds that query and reloads the grid. Picking a
 * row copies its amount into numPaid, and numRemaining shows numPaid minus that amount.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;

namespace Dalratra.Forms.DataEntry.Warehouses.POSItems
{
    public partial class ReciptBill : XtrForm
    {
        public ReciptBill()
        {
            // Strings must be ready before InitializeComponent, because the designer code calls
            // Str for control Ids and the form Name.
            Localization.StringTable.InitializeStrings();
            InitializeComponent();
        }


        public void ShowMe(string _posID)
        {
            // Set before the dialog opens so that the query run from Load can use it; an empty id
            // adds no id filter.
            parentPosid = _posID;
            ShowMeAsDialog();
        }



        string parentPosid = string.Empty;

        private static string Str(int id)
        {
            return Localization.StringTable.GetString2(id);
        }

        /// <summary>
        /// Doubling single quotes lets the value sit inside a quoted SQL literal; null is returned
        /// unchanged.
        /// </summary>
        private static string SqlQuote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        string GetSql()
        {
            // Each condition is appended to the base text, and each unchecked box adds one more
            // fragment.
            string where = Str(1223640);
            if (!Functions.NoText(parentPosid))
                where = where + Str(1223664) + SqlQuote(parentPosid) + Str(1378);

            if (!chkInvoiceDocs.Checked)
                where = where + Str(1223702);
            if (!chkReceiptDocs.Checked)
                where = where + Str(1223782);
            return Str(18716) + where;
        }



        string GetFinalSql()
        {
            string sql = Str(1223830) + GetSql() + Str(1224110);

            return sql;
        }


        /// <summary>
        /// Sizes the grid to the reader's count, then fills row CurrentRowIndex per record; the row
        /// key set here is what btnApply sends.
        /// </summary>
        void tbExecReader()
        {
            TBReader tbReader = Functions.GetTBReader(GetFinalSql(), DataAccessingType.Secondery);
            gridBills.Rows.Clear();

            XtrGridTools.SetRowsCount(tbReader.Count, gridBills);
            while (tbReader.Read())
            {
                gridBills.Rows[tbReader.CurrentRowIndex].Key = tbReader.GetString(Str(6330));
                gridBills[Str(31634), tbReader.CurrentRowIndex] = tbReader[Str(31634)];
                gridBills[Str(31484), tbReader.CurrentRowIndex] = tbReader[Str(31484)];
                gridBills[Str(33040), tbReader.CurrentRowIndex] = tbReader[Str(33040)];
                gridBills[Str(22266), tbReader.CurrentRowIndex] = tbReader[Str(22266)];
                gridBills[Str(182958), tbReader.CurrentRowIndex] = tbReader[Str(182958)];
                gridBills[Str(22354), tbReader.CurrentRowIndex] = tbReader[Str(22354)];
            }
        }






        private void ReciptBill_FormWillBeLoad(object sender, EventArgs e)
        {
            // These column names must match the ones tbExecReader writes into.
            gridBills.AddDateColumn(Str(31634), Str(31606), 200, false, DatabaseProperties.ShortDateFormat + Str(8186) + DatabaseProperties.TimeFormat);
            gridBills.AddNumber(Str(22354), Str(12134), false, "", "", DatabaseProperties.ValuesFormat);
            gridBills.AddNumber(Str(31484), Str(31426), false, "", "", Str(10162));
            gridBills.AddNumber(Str(33040), Str(32980), false, "", "", Str(10162));
            gridBills.AddTextColumn(Str(22266), Str(33142), 100, false);
            gridBills.AddTextColumn(Str(182958), Str(112104), 100, false);
        }



        private void ReciptBill_Load(object sender, EventArgs e)
        {
            tbExecReader();
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // With no selection nothing runs; otherwise the grid reloads after the command.
            if (gridBills.SelectedRow == null) return;

            string uniqname = gridBills.SelectedRow.RowKey;
            Functions.ExcuteThis(Str(1082082) + SqlQuote(uniqname) + Str(1378));
            tbExecReader();
        }

        private void gridBills_AfterHeaderClickEvent(object sender, EventArgs e)
        {

            if (gridBills.SelectedRow == null) return;
            // Setting Value raises ValueChanged, so numPaid_ChangedState recomputes numRemaining.
            numPaid.Value = Functions.CNumber(gridBills[Str(22354), gridBills.SelectedRow.RowIndex]);
        }

        private void numPaid_ChangedState(object sender, EventArgs e)
        {
            if (gridBills.SelectedRow == null)
            {
                numRemaining.Value = 0;
                return;
            }
            // For example, paid 150,000 against a row amount of 100,000 gives 50,000; a shortfall
            // gives a negative value, which AllowNegative permits.
            numRemaining.Value = numPaid.Value -
                Functions.CNumber(gridBills[Str(22354), gridBills.SelectedRow.RowIndex]);

        }

        private void chkInvoiceDocs_CheckedChanged(object sender, EventArgs e)
        {
            tbExecReader();
        }

        private void chkReceiptDocs_CheckedChanged(object sender, EventArgs e)
        {
            tbExecReader();
        }

    }
}
