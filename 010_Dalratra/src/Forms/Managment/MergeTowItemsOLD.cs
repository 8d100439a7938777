/*
 * Merges one item into another from a form where the user picks an old item, a new item, and
 * optional store, agent, date-range and source filters. On load, the source list is filled from
 * the Vendor table and a delete option is added. On submit, the input check and a confirmation
 * prompt must both pass. ExecuteOnRunning then builds one statement from string-table fragments,
 * the escaped picks, DataSourceCondition and DateCondition, and runs it. It can then run a second
 * statement on the old item.
 */
using System;
using System.Data;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;
using Elegant.Ui;
using FastColoredTextBoxNS;
using Microsoft.Win32;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.ForProgram;
using Dalratra.ObdavoReport;
using Dalratra.Forms.Reports;
using XPExplorerBar;
using Dalratra.Controls.Ribbon;
using System.Data.OleDb;
using Elegant.LicenseSystem;

namespace Dalratra.Forms.Managment
{
    public partial class MergeTowItemsOLD : ObdavoRibbonForm
    {
        public MergeTowItemsOLD()
            : base()
        {
    	
            InitializeComponent();
        }

        internal void LoadReportSources()
        {
            // Rows whose L_NAME equals 'CLIENT' are excluded. Each remaining row's first column
            // becomes a choice key, and DatabaseValues.BillName of that key is its label.
            DataTable VendorT = Functions.GetTable("Select * from Vendor Where L_NAME<>'CLIENT' ");
            DataRow Vrow;

            foreach (System.Data.DataRow rVendor in VendorT.Rows)
            {
                Vrow = rVendor;
                ChkReportSources.AddChoice(Vrow[0].ToString(), true, DatabaseValues.BillName(Vrow[0].ToString()));
            }

        }


        private void MergeTowItemsOLD_Load(object sender, EventArgs e)
        {
            
            LoadReportSources();

           

            ChkOptions.AddChoice("UF_DELETE", true, Translator.Term("FN_DELETE"));
            
            // Both dates start cleared, so the user must pick a range before DateCondition adds
            // any clause.
            EDFDate.Value = null;
            EDToDate.Value = null;
            ContextMenuStrip = new ContextMenuStrip();
            DatabaseVoids.AddTabViewItem(this);
          
           
        }

        /// <summary>
        /// MergeItems
        /// </summary>
        private void ExecuteOnRunning()
        {
            //MergOldValus From [Items] to NewValues  Condition 
            string sqlCode = StringTable.StringTable.GetString2(1313496) + SqlValue(EDNewItem.Value) + StringTable.StringTable.GetString2(1313568) + SqlValue(EDOldItem.Value) + StringTable.StringTable.GetString2(1313616) + DataSourceCondition + StringTable.StringTable.GetString2(8254);

            // A store or agent value only filters the statement when it is longer than 10
            // characters; an empty or shorter value adds no clause for that field.
            if (EDStore.Value.Length > 10)
                sqlCode = sqlCode + StringTable.StringTable.GetString2(1313632) + SqlValue(EDStore.Value) + StringTable.StringTable.GetString2(1378);
            if (EDAgent.Value.Length > 10)
                sqlCode = sqlCode + StringTable.StringTable.GetString2(1313660) + SqlValue(EDAgent.Value) + StringTable.StringTable.GetString2(1378);
            // The date clause is trimmed and joined with " AND " only when it is non-empty.
            string DC = DateCondition.Trim();

            if (DC.Length > 0)
                sqlCode = sqlCode + " AND " + DC + StringTable.StringTable.GetString2(8254);

            // The main statement runs first. The delete runs only afterwards and only when
            // UF_DELETE is checked. An error in the delete is caught and shown in a message box,
            // but an error here is not caught in this method.
            Functions.ExcuteThis(sqlCode);


            if (ChkOptions["UF_DELETE"] == true)
            {
                try
                {
                    Functions.ExcuteThis(StringTable.StringTable.GetString2(1313698) + SqlValue(EDOldItem.Value) + StringTable.StringTable.GetString2(1378));
                }
                catch
                {
                    Functions.MsgBox(StringTable.StringTable.GetString2(210860));
                }

            } 
        }

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil; null passes through as null.
        /// </summary>
        private static string SqlValue(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        public string DateCondition
        {
            get
            {
                string conditions="";

                // Only positive DateValue values count. From alone or To alone each gives one
                // fragment. Both together give the From fragment, then a joining fragment, then
                // the To value.
                if (EDFDate.DateValue > 0)
                {
                    conditions = StringTable.StringTable.GetString2(1313774) + EDFDate.DateValue.ToString();
                    
                }

                if (EDToDate.DateValue > 0)
                {
                    if (conditions.Length > 0)
                    {
                        conditions = conditions + StringTable.StringTable.GetString2(1313798) + EDToDate.DateValue.ToString();
                    }
                    else
                    { 
                        conditions = StringTable.StringTable.GetString2(1313834) + EDToDate.DateValue.ToString(); 
                    }
                }

                return conditions;
                    
            }
        }



        public string DataSourceCondition
        {
            get
            {
                string conditions="";

                // Each checked source adds one fragment, joined with " OR ", so two checked
                // sources give "A OR B". With none checked this returns an empty string.
                for (int i = 0; i < ChkReportSources.MyView.CheckedItems.Length; i++)
                {
                    if (i > 0) conditions = conditions +" OR ";
                    conditions = conditions + StringTable.StringTable.GetString2(1313860) + SqlValue(ChkReportSources.MyView.CheckedItems[i].ToString()) + StringTable.StringTable.GetString2(1378);
                }
                return conditions;

            }

        }

        private void EDSubmit_Click(object sender, EventArgs e)
        {
            // Nothing runs unless the input check passes and the user confirms the prompt.
            if (DataNotReady()) return;

            if (Functions.BooleanMessege(StringTable.StringTable.GetString2(1313886)))
            {
                ExecuteOnRunning();
            }


        }
    }
}
