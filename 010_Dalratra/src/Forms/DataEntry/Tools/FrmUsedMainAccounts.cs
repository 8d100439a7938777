/*
 * Shows a read-only dialog that lists accounts from a DataTable supplied by the caller. ShowMe
 * adds five grid columns and copies four fields straight across for each row. It builds the fifth
 * column from a chain of fallbacks over main and parent account names, then opens the form
 * modally. The grid's columns are created in ShowMe rather than in the designer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Elegant.Ui;

using Dalratra.Classes;



namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class FrmUsedMainAccounts : Dalratra.Controls.Forms.XtrForm
    {
        
        public FrmUsedMainAccounts()
        {
            InitializeComponent();
         
        }

        /// <summary>
        /// The designer also makes this button the form's CancelButton with DialogResult Cancel, so
        /// Escape closes the form the same way.
        /// </summary>
        private void BtnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Dt must contain the four plain columns plus the MainAccount and ParentAccount name and
        /// ID columns read below, because reading a DataRow column that does not exist throws.
        /// </summary>
        public void ShowMe(DataTable Dt)
        {
            m_EGrid.AddColumn("AccountID", Translator.Term("Account Number"));
            m_EGrid.AddColumn("AccountName", Translator.Term("Account Name"));
            m_EGrid.AddColumn("AccountType", Translator.Term("Account Type"));
            m_EGrid.AddColumn("Currency", Translator.Term("Currency"));
            // Only this column is given an explicit width, 200.
            m_EGrid.AddColumn("AccountNameOther", Translator.Term("Other Account Name"),200);
            
            for(int i = 0; i < Dt.Rows.Count; i++)
            {
                TenTec.Windows.iGridLib.iGRow Row = m_EGrid.Rows.Add();
                Row.Cells["AccountID"].Value = Dt.Rows[i]["AccountID"];
                Row.Cells["AccountName"].Value = Dt.Rows[i]["AccountName"];
                Row.Cells["AccountType"].Value = Dt.Rows[i]["AccountType"];
                Row.Cells["Currency"].Value = Dt.Rows[i]["Currency"];

                // In second-language mode the translated name is tried before the plain name at
                // each level. The main account is always preferred over the parent, and the chosen
                // name gets its own account's ID appended.
                if (Dalratra.Classes.ProgramLanguage.IsSecondLang)
                {
                    Row.Cells["AccountNameOther"].Value = Dt.Rows[i]["MainAccountNameOther"];
                    
                    // Emptiness is judged on the cell's displayed Text after assignment, not on
                    // the raw DataRow value.
                    if (Dalratra.Classes.Functions.NoText(Row.Cells["AccountNameOther"].Text))
                        Row.Cells["AccountNameOther"].Value = Dt.Rows[i]["MainAccountName"];

                    if (Dalratra.Classes.Functions.NoText(Row.Cells["AccountNameOther"].Text))
                    {
                        Row.Cells["AccountNameOther"].Value = Dt.Rows[i]["ParentAccountNameOther"];

                        if (Dalratra.Classes.Functions.NoText(Row.Cells["AccountNameOther"].Text))
                            Row.Cells["AccountNameOther"].Value = Dt.Rows[i]["ParentAccountName"];

                        // The ID suffix is added only when a name was found, so a row with no
                        // names at either level gets no suffix. For example, ParentAccountName
                        // "Cash" with ParentAccountID 12 gives "Cash - 12".
                        if (!Dalratra.Classes.Functions.NoText(Row.Cells["AccountNameOther"].Text))
                            Row.Cells["AccountNameOther"].Value = Dalratra.Classes.Functions.CString(Row.Cells["AccountNameOther"].Text) + " - " + Dalratra.Classes.Functions.CString(Dt.Rows[i]["ParentAccountID"]);
                    }
                    else
                        Row.Cells["AccountNameOther"].Value = Dalratra.Classes.Functions.CString(Row.Cells["AccountNameOther"].Text) + " - " + Dalratra.Classes.Functions.CString(Dt.Rows[i]["MainAccountID"]);
                }
                else
                {
                    // This is the same fallback without translated names: the main name with the
                    // main ID, or else the parent name with the parent ID.
                    Row.Cells["AccountNameOther"].Value = Dt.Rows[i]["MainAccountName"];

                    if (Dalratra.Classes.Functions.NoText(Row.Cells["AccountNameOther"].Text))
                    {
                        Row.Cells["AccountNameOther"].Value = Dt.Rows[i]["ParentAccountName"];

                        if (!Dalratra.Classes.Functions.NoText(Row.Cells["AccountNameOther"].Text))
                            Row.Cells["AccountNameOther"].Value = Dalratra.Classes.Functions.CString(Row.Cells["AccountNameOther"].Text) + " - " + Dalratra.Classes.Functions.CString(Dt.Rows[i]["ParentAccountID"]);
                    }
                    else
                        Row.Cells["AccountNameOther"].Value = Dalratra.Classes.Functions.CString(Row.Cells["AccountNameOther"].Text) + " - " + Dalratra.Classes.Functions.CString(Dt.Rows[i]["MainAccountID"]);

                }
            }

            this.ShowMeAsDialog();
        }

     
    }

}
