/*
 * A button that owns a grid of rent rows (amount, date, notes) tied to a main record. LocalLoad
 * defines the grid's columns and target table and must run first; LoadData, SaveData and NewLoad
 * then fill, persist or clear the grid for a main ID. Clicking opens a RelatedRent dialog whose
 * grid gets the same columns and is seeded either from TotalControl and DateControl or from the
 * rows already held.
 */
using System;
using System.Windows.Forms;
using Dalratra.Controls.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterData.RatedForms;

namespace Dalratra.Controls.EnterData
{
    public class ObdavoEditRent : Elegant.Ui.Button
    {
        public ObdavoEditRent()
        {
            Word = "Rent";
            this.SaveInTable = "";
            this.MainField = "ID";
            MyGrid = new EnterDataGrid();
            this.Click += new EventHandler(this_Click);


        }
        public EnterDateData DateControl
        {
            get
            {
                return _DateControl;
            }
            set
            {
                _DateControl = value;
            }
        }
        EnterDateData _DateControl = null;
        public NumberView TotalControl
        {
            get
            {
                return _TotalControl;
            }
            set
            {
                _TotalControl = value;
            }
        }
        NumberView _TotalControl = null;
        public DateTime LastAddedDate()
        {
            // Starts at DateTime ticks 0, so with no dated rows the earliest representable date is
            // returned.
            DateTime MaxVal = new DateTime(0);
            foreach (iGRow MyRow in MyGrid.Rows)
            {
                // Cells that Functions.NoText flags are skipped before conversion.
                if (!Functions.NoText(MyRow.Cells["D_Date"].Value))
                    if (MaxVal < Convert.ToDateTime(MyRow.Cells["D_Date"].Value))
                        MaxVal = Convert.ToDateTime(MyRow.Cells["D_Date"].Value);

            }
            return MaxVal;
        }
        void this_Click(object sender, EventArgs e)
        {
            // Without a TotalControl the click does nothing.
            if (_TotalControl != null)
            {
                RelatedRent MyFrm = new RelatedRent();
                Voids.PrepareForLanguage(MyFrm);
                MyFrm.MyBtn = this;
                // These are the same three data columns LocalLoad builds, so values can be copied
                // across by column key below.
                MyFrm.Tv.AddNumber("Mazaya", true);
                MyFrm.Tv.AddDate(DatabaseFields.DDate, Translator.Term(DatabaseFields.DDate), true);
                MyFrm.Tv.AddText("Notices");
                MyFrm.Tv.Rows.Clear();
                MyFrm.Tv.SetRowsCount(1);
                // A zero amount total counts as having no rent rows yet, and the single row is
                // prefilled instead; DateControl must then be assigned. For example, a total of
                // 1500 is written as Mazaya text formatted with ValuesFormat, and the date is
                // written both as ShortDateFormat text and as the cell's DateTime Value.
                if (MyGrid.Total("Mazaya") == 0)
                {
                    MyFrm.Tv["Mazaya", 0] = _TotalControl.Number.ToString(DatabaseProperties.ValuesFormat);
                    MyFrm.Tv[DatabaseFields.DDate, 0] = _DateControl.Value.ToString(DatabaseProperties.ShortDateFormat);
                    MyFrm.Tv.Cells[0, DatabaseFields.DDate].Value = _DateControl.Value;
                }
                else
                {
                    MyFrm.Tv.SetRowsCount(MyGrid.Rows.Count);
                    for (int r = 0; r < MyGrid.Rows.Count; r++)
                    {
                        foreach (iGCol MyCol in MyGrid.Cols)
                        {
                            // Only columns with non-zero width are copied, both Value and
                            // AuxValue, row by row.
                            if (MyCol.Width > 0)
                            {
                                MyFrm.Tv.Rows[r].Cells[MyCol.Key].AuxValue = MyGrid.Rows[r].Cells[MyCol.Key].AuxValue;
                                MyFrm.Tv.Rows[r].Cells[MyCol.Key].Value = MyGrid.Rows[r].Cells[MyCol.Key].Value;
                            }
                        }
                    }
                }
                // This is modal: the click handler returns only after the dialog closes.
                MyFrm.ShowDialog();
            }
        }
        public string Word
        {
            get
            {
                return _Word;
            }
            set
            {
                _Word = value;
            }
        }
        string _Word = "";
        public string SaveInTable
        {
            get
            {
                return _SaveInTable;
            }
            set
            {
                _SaveInTable = value;
            }
        }
        string _SaveInTable = "";
        public string MainField
        {
            get
            {
                return _MainField;
            }
            set
            {
                _MainField = value;
            }
        }
        string _MainField = "";
        public EnterDataGrid MyGrid;
        public void LocalLoad()
        {
            // Rows are saved to RatedDataDetails; the button's own SaveInTable and MainField are
            // separate from these grid settings.
            MyGrid.SaveInTable = "RatedDataDetails";
            MyGrid.MainField = "ID";
            MyGrid.RowsCount = 0;
            MyGrid.Cols.Add("S", "S");
            MyGrid.AddNumber("Mazaya", true);
            MyGrid.AddDate(DatabaseFields.DDate, Translator.Term(DatabaseFields.DDate), true);
            MyGrid.AddText("Notices");
            // The caption is read from Word at this point, so changing Word later does not update
            // Text.
            this.Text = Translator.Term(_Word);
            MyGrid.AllowAddRows = false;

        }
        /// <summary>
        /// Loads the rows belonging to MainID into the grid that LocalLoad configured.
        /// </summary>
        public void LoadData(string MainID)
        {
            MyGrid.AllowAddRows = false;
            MyGrid.Load(MainID);
        }
        public void SaveData(String MainID)
        {
            MyGrid.SaveData(MainID);
        }
        public void NewLoad()
        {
            MyGrid.Rows.Clear();
        }
    }
}
