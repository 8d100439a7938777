/*
 * Fills a report grid of item movements from a query text that GetSQL builds out of the filter
 * controls and the checked title choices. When the form is ready, LocalLoad registers the grid
 * columns, the title checkboxes and the context menus. When the report is about to load, the query
 * runs through ThreadGetTbReader and each returned record is copied into the grid. Each row keeps
 * a key for OpenBill_Click and a ThreeStringsValues tag whose first value the transaction-list and
 * item-movement menus pass on, so these handlers find nothing to act on until a load has set them.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Dalratra.Forms.Reports;
using Dalratra.Forms.Inherits;
using Dalratra.Classes;
using Dalratra.Controls;

namespace Dalratra.Forms.Reports
{
    public partial class RpNegativeItemsMovements : Dalratra.Forms.Inherits.FinalReport
    {
        public RpNegativeItemsMovements()
        {
            InitializeComponent();
            ReportGrid.Details.GroupBox.Visible = true;
        }

        private void RpNegativeItemsMovements_ReportWillBeLoad(object sender, System.ComponentModel.CancelEventArgs e)
        {
            string sql = GetSQL ();
            // A null reader ends the handler and leaves the grid as it was; the Term text is
            // passed along with the query.
            Dalratra.Classes.TBReader tb = Dalratra.Classes.Functions.ThreadGetTbReader(sql, Term("SysaTix.Forms.Reports.RpNegativeItemsMovements"));
            if (tb == null)
                return;
            // Sizing the rows first lets the loop write to Rows[CurrentRowIndex] for every record
            // the reader returns.
            ReportGrid.Details.Rows.Count = tb.Count; 
            // Each name is both a reader column and a grid column; this list and the AddField
            // calls in LocalLoad hold the same 24 names, so a name added to one must be added to
            // the other.
            string[] fieldsNames = new string[] { "dCreatedTime", "cNotes", "Y5R2kRuWHB", "i3XLu9qJ81", "zQ32vIqbSX", 
            "iLocalNo", "cLocalArName", "iLocalNo2", "cLocalArName2",
            "cArName", "cBraName", "cprojName", "cVariant1Name", "cVariant2Name", "cVariant3Name", "cUD",
            "cTransType", "cTransCode", "cTransNo", "cStoreName", "cUserName",
            "iCredit", "cBarcode", "iQuantity" };
            while (tb.Read())
            {
                // The key is read back by OpenBill_Click through CurCell.RowKey, and Value1 of the
                // tag is what the transaction-list and item-movement menus send to RunCommand.
                ReportGrid.Details.Rows[tb.CurrentRowIndex].Key = tb.GetString("");
                ReportGrid.Details.Rows[tb.CurrentRowIndex].Tag = new ThreeStringsValues(tb.GetString ("iTransMatch_Head_ID"), "", "");

                foreach (string fieldName in fieldsNames)
                    ReportGrid.Details.Cells[tb.CurrentRowIndex, fieldName].Value = tb[fieldName];
            }
        }

        #region DesginControls

        private void RpNegativeItemsMovements_FormReady(object sender, System.EventArgs e)
        {
            LocalLoad();
        }

        public void LocalLoad()
        {
            // Each call gives a column name, a caption, a flag and, for the date and quantity
            // columns, a display format; the names must match fieldsNames in the load handler.
            AddField("dCreatedTime", "Date", true, Dalratra.DatabaseProperties.ShortDateFormat);
            AddField("cNotes", "Notes", true);
            AddField("Y5R2kRuWHB", "Y5R2kRuWHB", true);
            AddField("i3XLu9qJ81", "i3XLu9qJ81", true);
            AddField("zQ32vIqbSX", "zQ32vIqbSX", true);
            AddField("iCredit", "iCredit", true, Dalratra.DatabaseProperties.QuantityFormat);
            AddField("cBarcode", "cBarcode", true);
            AddField("iQuantity", "iQuantity", true, Dalratra.DatabaseProperties.QuantityFormat);

            AddField("iLocalNo", "iLocalNo", false);
            AddField("cLocalArName", "XH8i7oBLbY", true);
            AddField("iLocalNo2", "UAB19AhWAK", false);
            AddField("cLocalArName2", "wcIoxUWqot", true);

            AddField("cArName", "User", true);
            AddField("cBraName", "RcoMKN5GjZ", false);
            AddField("cprojName", "uWPKayxmsG", true);
            AddField("cVariant1Name", "Mn32QZoF0v", false);
            AddField("cVariant2Name", "Lu2t5bLK8S", true);
            AddField("cVariant3Name", "BxakA3g2HN", false);
            AddField("cUD", "Wl9vJYkdkS", false);
            AddField("cTransType", "Transaction Code", false);
            AddField("cTransCode", "Item Category", false);
            AddField("cTransNo", "Item MC. Second", false);
            AddField("cStoreName", "Item MC. Third", false);
            AddField("cUserName", "Item MC. Fourth", false);
            
            // These choices carry the same nine names that BuildTitleExpression tests through
            // this[field], and only cTransNo is created checked.
            CheckBoxes.AddChoice("cTransNo", true, Term("Document Numer") + " + ' ' + " + Term("Store"));
            CheckBoxes.AddChoice("cBarcode", false, Term("Document Numer") + " + ' ' + " + Term("Project"));
            CheckBoxes.AddChoice("cItemCode", false, Term("Document Numer") + " + ' ' + " + Term("Item Group"));
            CheckBoxes.AddChoice("cArName", false, Term("Document Numer") + " + ' ' + " + Term("Branch"));
            CheckBoxes.AddChoice("cIcCode", false, Term("Document Numer") + " + ' ' + " + Term("Transaction Code"));
            CheckBoxes.AddChoice("cIcName", false, Term("Document Numer") + " + ' ' + " + Term("Item Category"));
            CheckBoxes.AddChoice("cStoreName", false, Term("Document Numer") + " + ' ' + " + Term("Item MC. Second"));
            CheckBoxes.AddChoice("cVariant1Name", false, Term("Document Numer") + " + ' ' + " + Term("Item MC. Third"));
            CheckBoxes.AddChoice("cVariant2Name", false, Term("Document Numer") + " + ' ' + " + Term("Item MC. Fourth"));

            // The toolbar button and the first menu share OpenBill_Click, while the other two
            // menus open other reports for the selected row's tag value.
            AddRpButton("").Click += new EventHandler(OpenBill_Click);
            ReportGrid.AddMenu("r665LjgJBG", "").Click += new EventHandler(OpenBill_Click);
            ReportGrid.AddMenu("lrGZ7KsSeQ", "cTime").Click += new EventHandler(ItemMovement_Click);
            ReportGrid.AddMenu("EyzuzKmsK8", "cTransNo").Click += new EventHandler(TransactionsList_Click);
        }

        void TransactionsList_Click(object sender, System.EventArgs e)
        {
            // With no current cell no row is selected, so nothing is opened.
            if (ReportGrid.Details.CurCell == null)
                return;

            // ThreeStringsValues is a struct: the tag is tested with a type pattern instead of as/null.
            if (!(ReportGrid.Details.CurCell.Row.Tag is ThreeStringsValues obj))
                return;

            // An empty Value1, as on a row whose reader value was blank, stops here before
            // RpTransactionsList is run.
            if (Functions.NoText(obj.Value1))
                return;

            Dalratra.Classes.DatabaseVoids.RunCommand("RpTransactionsList", 0, obj.Value1, "");
        }

        void ItemMovement_Click(object sender, System.EventArgs e)
        {
            if (ReportGrid.Details.CurCell == null)
                return;

            // ThreeStringsValues is a struct: the tag is tested with a type pattern instead of as/null.
            if (!(ReportGrid.Details.CurCell.Row.Tag is ThreeStringsValues obj))
                return;

            if (Functions.NoText(obj.Value1))
                return;

            // Same guards as TransactionsList_Click, but the tag value is passed to
            // RpItemMovementProfile.
            Dalratra.Classes.DatabaseVoids.RunCommand("RpItemMovementProfile", 0, obj.Value1, "");
        }

        void OpenBill_Click(object sender, System.EventArgs e)
        {
            if (ReportGrid.Details.CurCell == null)
                return;

            // RowKey is the key the load handler stored for this row, so an empty key opens
            // nothing.
            string str = ReportGrid.Details.CurCell.RowKey;
            if (Functions.NoText(str))
                return;

            Dalratra.Classes.DatabaseVoids.OpenBill(str);
        }
        #endregion

        private string GetSQL()
        {
            // Parts are joined in this order; if this[...] is true only for cTransNo and no filter
            // is set, the text is " + '.' + No" followed by eight " + '.' " pieces, and both part
            // 2 calls add nothing.
            string sql =
                 BuildTitleExpression(1) + FindMore(1) + BuildTitleExpression(2) + FindMore(2)
                ;
            return sql;
        }

        #region FindSQLs

        private string BuildTitleExpression(int part)
        {
            string text = "";
            string title = "";

            string[] fields = new string[]{"cTransNo",
"cBarcode",
"cItemCode",
"cArName",
"cIcCode",
"cIcName",
"cStoreName",
"cVariant1Name",
"cVariant2Name" };
            foreach (string field in fields)
            {
                if (this[field])
                {
                    // Substring(6) drops the first six characters, so each listed name must be at
                    // least six long; cTransNo gives "No" and cStoreName gives "ame", which both
                    // fall to the default case.
                    title = field.Substring(6);
                    switch (part)
                    {
                        // Only part 1 adds text: for part 2 a checked field matches no case and an
                        // unchecked one skips the else branch, so the result is an empty string.
                        case 1:
                            switch (title)
                            {
                                case "Store":
                                    text += "";
                                    break;
                                case "":
                                    text += "";
                                    break;
                                case "Item Group":
                                case "Branch":
                                    text += title;
                                    break;
                                default :
                                    text += " + '.' + " + title;
                                    break ;
                            }
                            break;
                    }
                }
                else if (part == 1)
                    text += " + '.' ";

            }
            return text;
        }

        private string FindMore(int part)
        {
            string text = "";
            // Each condition is followed directly by AND with no space, and part 1 gets only the
            // item group, item and store filters.
            if (!itemGroupSearch.IsEmpty)
                text = text + DatabaseValues.GroupCondition(itemGroupSearch.Value, "GnL.cnelDLL") + "AND";

            // Doubling single quotes keeps a quote typed in the code inside the SQL string
            // literal.
            if (!itemSearch.IsEmpty)
                text = text + "(FundQs.i3XLu9qJ81 = '" + itemSearch.Value.Replace("'", "''") + "')AND";

            if (!storeSearch.IsEmpty)
                text = text + DatabaseValues.StoreCondition(storeSearch.Value, "vFDHmM9SnJ.iRCMv8CJz610") + "AND";

            string partOfText = "";
            switch (part)
            {
                // Part 2 adds the two value conditions and the user, cost center, project and
                // branch filters after the three shared ones.
                case 2:
                    partOfText = TransValues("dhH4TreHqg");
                    if (!Functions.NoText(partOfText))
                        text = text + partOfText + "AND";
                    partOfText = ApplyValues("vvB3CZBoJo");
                    if (!Functions.NoText(partOfText))
                        text = text + partOfText + "AND";
                    // The user value has its quotes doubled and is appended between quotes with a
                    // closing parenthesis and no trailing AND.
                    if (!userSearch.IsEmpty)
                        text = text + "'" + userSearch.Value.Replace("'", "''") + "')";
                    if (!costCenterSearch.IsEmpty)
                        text = text + DatabaseValues.CostCenterCondition(costCenterSearch.Value, "JXDSM6icqB.lLAl7C827q") + "AND";
                    if (!projectSearch.IsEmpty)
                        text = text + DatabaseValues.ProjectsCondition(projectSearch.Value, "xfwUoxzcUj.YCFsg1UyAN") + "AND";
                    if (!branchSearch.IsEmpty)
                        text = text + DatabaseValues.BranchsCondition(branchSearch.Value, "xGjsLdmLiB.v5tSkFWZar") + "AND";
                    break;
            }
            return text;
        }

        // A condition on a field, which part 2 of FindMore adds; nothing shows which values it reads, so it gives no condition.
        private string TransValues(string field)
        {
            return "";
        }

        // A second condition on a field, which part 2 of FindMore adds; nothing shows which values it reads, so it gives no condition.
        private string ApplyValues(string field)
        {
            return "";
        }

        #endregion

    }
}
