/*
 * Fills a tool strip combo box from a query: FillData runs DataStatement through
 * Functions.GetTable, keeps the table in DataSource and lists DisplayMember of every row, and
 * SelectedValue maps the chosen index back to that row's ValueMember. CurID picks the item to
 * select after each fill.
 */
using System;
using System.Windows.Forms;
using System.Data;

using Dalratra.Controls;
using Dalratra.Classes;

namespace Dalratra.Controls.VSControls
{
    public class ObdavoToolStripComboBox : System.Windows.Forms.ToolStripComboBox 
    {
        private string dataStatement;
        private string displayMember;
        private string valueMember;
        public DataTable DataSource;
        public string CurID;

        public string DataStatement
        {
            get { return dataStatement; }
            set { dataStatement = value; }
        }

        public string DisplayMember
        {
            get { return displayMember; }
            set { displayMember = value; }
        }

        public string ValueMember
        {
            get { return valueMember; }
            set { valueMember = value; }
        }

        public object SelectedValue
        {
            get
            {
                // Item i stands for row i because FillData adds one item per row in row order, so
                // Items must only be filled through FillData.
                if(Items.Count > 0 && SelectedIndex >= 0) return DataSource.Rows[SelectedIndex][valueMember];
                else return null;
            }
        }

        public void FillData()
        {
            this.Items.Clear();
            DataSource = Functions.GetTable(dataStatement, DataAccessingType.Normal);
            foreach(DataRow row in DataSource.Rows)
            {
                this.Items.Add(row[displayMember]);
            }
            if(Items.Count > 0)
            {
                // CurID must not be null. A non-empty CurID selects the first row whose
                // ValueMember text equals it ignoring case, e.g. "ab1" matches AB1; with no match
                // the selection stays as Clear left it. An empty CurID selects the first item.
                if(CurID.Length > 0)
                {
                    for(int i = 0;i < Items.Count;i++)
                    {
                        if(DataSource.Rows[i][valueMember].ToString().ToUpper() == CurID.ToUpper())
                        {
                            this.SelectedIndex = i;
                            return;
                        }
                    }
                }
                else this.SelectedIndex = 0;
            }
        }

        public void FillData(string Stmnt)
        {
            this.dataStatement = Stmnt; 
            FillData();
        }

        public ObdavoToolStripComboBox()
        {
            this.dataStatement = "";
            this.displayMember = "";
            this.valueMember = "";
            this.CurID = "";;
        }
    }
}
