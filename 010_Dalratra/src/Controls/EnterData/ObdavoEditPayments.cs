/*
 * A button that keeps a grid of rated payment rows (Total, Maturity, Num) and opens a payments
 * form to edit them when clicked. LocalLoad builds MyGrid's columns and binds it to its table, so
 * call it before LoadData, SaveData or a click. LoadData and SaveData move the rows to and from
 * storage by a main ID, and NewLoad empties them. The form gets this button through MyBtn.
 */
using System;

namespace Dalratra.Controls.EnterData
{
    public class ObdavoEditPayments : Elegant.Ui.Button
    {

        NumberView v;
        EnterNumberData n1;
        EnterDateData d1;
        String t;
        String u;
        String f;

        public EnterDataGrid MyGrid;


        public ObdavoEditPayments()
        {

            t = "Payments";
            u = "";
            f = "Num";
            MyGrid = new Dalratra.Controls.EnterData.EnterDataGrid();
            Click += new EventHandler(v_Click);

        }

        public EnterNumberData FirstPayment
        {
            get
            {
                return n1;
            }
            set
            {
                n1 = value;
            }
        }

        public EnterDateData DateControl
        {
            get
            {
                return d1;
            }
            set
            {
                d1 = value;
            }
        }


        public NumberView TotalControl
        {
            get
            {
                return v;
            }
            set
            {
                v = value;
            }
        }


        /// <summary>
        /// Gives the latest Maturity among rows whose cell has text. It starts at zero ticks, so an
        /// empty grid or all-blank dates return DateTime.MinValue. A cell that DateTime.Parse
        /// cannot read throws.
        /// </summary>
        public DateTime LastAddedDate()
        {
            DateTime result = new DateTime(0);
            foreach (TenTec.Windows.iGridLib.iGRow r in MyGrid.Rows)
            {
                if (!Dalratra.Classes.Functions.NoText(r.Cells["Maturity"].Value))
                {
                    if (result < DateTime.Parse(r.Cells["Maturity"].Value.ToString()))
                        result = DateTime.Parse(r.Cells["Maturity"].Value.ToString());

                }

            }

            return result;


        }


        /// <summary>
        /// Does nothing unless TotalControl is set. The form's columns are added before its rows
        /// are cleared and set to one row, so the branches below fill an empty grid.
        /// </summary>
        void v_Click(object sender, EventArgs e)
        {

            if (v != null)
            {

                Dalratra.Controls.EnterData.RatedForms.FrmRatedPayments frm = new Dalratra.Controls.EnterData.RatedForms.FrmRatedPayments();
                Classes.Voids.PrepareForLanguage(frm);
                frm.MyBtn = this;
                frm.DataGrid.AddNumber("Total", true, DatabaseProperties.ValuesFormat, "", "", "");
                frm.DataGrid.AddDate("Maturity", Translator.Term("Maturity"), true);
                frm.DataGrid.AddText("Num");
                frm.DataGrid.Rows.Clear();

                frm.DataGrid.SetRowsCount(1);

                // When MyGrid's Total column sums to zero, one row is offered for the whole amount
                // left to pay.
                if (MyGrid.Total("Total") == 0)
                {

                    // If the total is 1000 and FirstPayment is 200, the row's Total is 800.
                    // Without FirstPayment the full 1000 is used.
                    double nv = v.Number;
                    if (n1 != null)
                        nv -= n1.Number;


                    frm.DataGrid["Total", 0] = nv.ToString(DatabaseProperties.ValuesFormat);

                    // DateControl is read here with no null check, so it must be set whenever this
                    // branch can run.
                    frm.DataGrid["Maturity", 0] = d1.Value;

                    frm.DataGrid.Cells[0, "Maturity"].Value = d1.Value;

                    frm.NeedRecalc = true;
                }
                else
                {
                    // Otherwise every MyGrid row is copied into the form in order.
                    frm.DataGrid.SetRowsCount(MyGrid.Rows.Count);
                    for (int i = 0; i < MyGrid.Rows.Count; i++)
                        foreach (TenTec.Windows.iGridLib.iGCol cl in MyGrid.Cols)
                        {
                            // Column 0 is skipped. After LocalLoad it is the Delete column, which
                            // the form grid lacks. The others are matched by key, so both grids
                            // must share key names.
                            if (cl.Index > 0)
                            {
                                frm.DataGrid.Rows[i].Cells[cl.Key].AuxValue = MyGrid.Rows[i].Cells[cl.Key].AuxValue;
                                frm.DataGrid.Rows[i].Cells[cl.Key].Value = MyGrid.Rows[i].Cells[cl.Key].Value;

                            }
                        }

                    // InLoad is held true only while UdZoom takes the copied row count.
                    frm.InLoad = true;
                    frm.UdZoom.Value = MyGrid.Rows.Count;
                    frm.InLoad = false;

                }
                frm.Show();
            }


        }

        public String Word
        {
            get
            {
                return t;
            }
            set
            {
                t = value;
            }
        }



        public String SaveInTable
        {
            get
            {
                return u;
            }
            set
            {
                u = value;
            }
        }

        public String MainField
        {
            get
            {
                return f;
            }
            set
            {
                f = value;
            }
        }

        public void LocalLoad()
        {

            MyGrid.SaveInTable = "c_rated_payments";
            MyGrid.MainField = "Num";

            // Rows are set to zero before the columns are added, so Delete becomes column 0.
            MyGrid.RowsCount = 0;

            MyGrid.Cols.Add("Delete", "Delete");
            MyGrid.AddNumber("Total", true, DatabaseProperties.ValuesFormat, "", "", "");
            MyGrid.AddDate("Maturity", Translator.Term("Maturity"), true);
            MyGrid.AddText("Num");

            // The caption is translated once here, so changing Word later leaves the text as it
            // was.
            Text = Translator.Term(t);

            MyGrid.AllowAddRows = false;

        }


        public void LoadData(String MainID)
        {
            // Row adding is turned off again before each load.
            MyGrid.AllowAddRows = false;
            MyGrid.Load(MainID);
        }


        public void SaveData(String MainID)
        {

            MyGrid.SaveData(MainID);
        }

        /// <summary>
        /// Only the rows are cleared, and the columns set up by LocalLoad stay.
        /// </summary>
        public void NewLoad()
        {
            MyGrid.Rows.Clear();
        }

    }
}
