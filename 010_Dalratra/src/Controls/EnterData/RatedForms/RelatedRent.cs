/*
 * A dialog that fills the grid Tv with an installment schedule built from MyBtn's total and start
 * date, and hands the grid back to MyBtn on Save. On load, CBKind is filled with period kinds from
 * GenerData and GenerDataSec in the current language. Add reads the chosen kind's GDS_Numeric and
 * writes NMCount rows, each with the same amount and a stepped date. NMPay shows the PayValue
 * total, refreshed on show, after each committed edit and after a schedule is built.
 */
using System;
using System.Windows.Forms; 
using System.Data;
using Dalratra.Classes;

namespace Dalratra.Controls.EnterData.RatedForms
{
    public partial class RelatedRent : Dalratra.Controls.Forms.ObdavoRibbonForm
    {
        // Set by the forms (mostly in their designer code) and missing here; a width or caption goes to the control's editor or label, the rest is kept with the control.
        public string CommandToExecute { get; set; }

        /// <summary>
        /// Supplies the amount and start date and receives the grid; it is dereferenced unchecked,
        /// so it must be set before Add or Save.
        /// </summary>
        public ObdavoEditRent MyBtn { get; set; }
        public RelatedRent()
        {
            InitializeComponent();
            // Keeps NMPay in step with manual edits in the grid.
            Tv.AfterCommitEdit += new TenTec.Windows.iGridLib.iGAfterCommitEditEventHandler(Tv_AfterCommitEdit);
        }

        void  Tv_AfterCommitEdit(object c,TenTec.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            NMPay.Number =  Tv.Total("PayValue");
        }
        private void RelatedRent_Load(object sender, EventArgs e)
        {
        }

        private void BTCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void BTOK_Click(object sender, EventArgs e)
        {
            // Only Save passes the grid back; Cancel leaves MyBtn.MyGrid unchanged.
            MyBtn.MyGrid = Tv;
            this.Close();
        }
        private void RelatedRent_Shown(object sender, EventArgs e)
        {
            NMPay.Number =  Tv.Total("PayValue");
        }
        private void RelatedRent_Load_1(object sender, EventArgs e)
        {
            NMCount.ValueChanged += new System.EventHandler(RelatedRent_Load);
            DataTable dt = Classes.Functions.GetTable("Select dbo.GetGenerTableData(1009812)", DataAccessingType.SqlServer);
            CBKind.SetComboBoxFromTable("MyID");
            // The two queries differ only in the word column: GDS_WordSec for the second language,
            // GDS_Word otherwise.
            if (Classes.ProgramLanguage.IsSecondLang)
                CBKind.SetComboBoxFromSqlCommand("Select GenerDataSec.GDS_Numeric, GenerDataSec.GDS_WordSec from GenerData inner join  GenerDataSec on GenerDataSec.GDS_Data = GenerData.GD_IntrnalID  where GenerData.GD_GenerID=1009856 order by GDS_Numeric");
            else
                CBKind.SetComboBoxFromSqlCommand("Select GenerDataSec.GDS_Numeric, GenerDataSec.GDS_Word from GenerData inner join  GenerDataSec on GenerDataSec.GDS_Data = GenerData.GD_IntrnalID  where GenerData.GD_GenerID=1009856 order by GDS_Numeric");
            CBKind.LoadTable(dt); 
        }

        private void NMCount_ValueChanged()
        {
            if (NMCount.IntValue > 0)
          {
                long dataId;
                // A blank or non-numeric selection leaves the grid untouched.
                if (!long.TryParse(CBKind.Value + "", out dataId))
                    return;
                DataTable dt = Classes.Functions.GetTable("Select * from GenerDataSec where GDS_Data=" + dataId, DataAccessingType.SqlServer); 
                if (dt.Rows.Count ==0 )
                    return;
                int days = (int)Classes.Functions.CNumber(dt.Rows[0]["GDS_Numeric"]);
                // Existing rows are discarded, so pressing Add again replaces the schedule instead
                // of appending to it.
                Tv.Rows.Clear();
                Tv.SetRowsCount(0);
                
                var mpay = MyBtn.TotalControl.Number;
                // DateControl must be an ObdavoDateTimePicker; any other control makes the cast null
                // and this line throws.
                var mdate =( MyBtn.DateControl as ObdavoDateTimePicker).Value;
                // T and days read the same field, so one value picks both unit and step: 1 adds 1
                // day, 2 adds 2 years, 3 adds 3 months, anything else keeps every date equal.
                int T = (int)Classes.Functions.CNumber(dt.Rows[0]["GDS_Numeric"]);
                for (int Ai = 0; Ai < NMCount.IntValue; Ai++)
                {
                    // Each row gets the full amount; 3 installments of 100 give three rows of 100.
                    Tv["PayValue", Tv.Rows.Count - 1] = mpay.ToString(DatabaseProperties.ValuesFormat);

                    Tv["PayDate", Tv.Rows.Count - 1] = mdate.ToString(DatabaseProperties.ShortDateFormat);
                    // Set after the text, so the cell keeps the DateTime itself.
                    Tv.Cells[Tv.Rows.Count - 1, "PayDate"].Value = mdate;
                    switch (T)
                    {
                        case 1:// Days
                            mdate = mdate.AddDays(days);
                            break;
                        case 2:
                            mdate = mdate.AddYears(days);
                            break;
                        case 3:// Monm
                            mdate = mdate.AddMonths(days);
                            break;
                    }
                    Tv.SetRowsCount(Tv.Rows.Count);
                }
                NMPay.Number = Tv.Total("PayValue");
            }
        }


        private void ObdavoButton1_Click(object sender, EventArgs e)
        {
            // Add is the only caller of the schedule builder.
            NMCount_ValueChanged();
        }
    }
}
