/*
 * Builds a salaries report on the FinalReport base. At load it removes the currency controls from
 * their parent and then calls CustomizeReport, which adds a read-only check column, the report
 * fields, the option choices and the caption. The check column changes only through
 * ToggleRowCheck, which runs on a mouse-up or a Space key in the column whose key matches
 * string-table entry 10288. OnReportRefresh reads one record per call, and closing the form stops
 * refreshTimer. The helper methods sum a row's salary cells into a net salary and match lookup
 * keys against fixed string-table entries.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry.HR;
using Dalratra.Forms.Inherits;


namespace Dalratra.Forms.Reports
{
    public partial class SalariesReport : FinalReport
    {
        /// <summary>
        /// Adds up one amount per entry in salaryItems, reading the cell in row Row whose column
        /// key is that entry's StringValue, and passes the total to HRStaticsTools.NetSalary. With
        /// no entries the total stays 0.0; with items of 100 and 250 it calls NetSalary(350).
        /// </summary>
        private double CalculateNetSalary(int Row)
        {
            double S = 0.0;

            foreach (StringAndBool Sb in salaryItems)
            {
                // GetRowForCell supplies a d for the cell. When d.Value1 has no text, the cell's
                // own value is used instead of d.Number.
                Strings4Doubles3 d = GetRowForCell(ReportGrid.Details.Cells[Row, Sb.StringValue]);
                double CurrentSalary = Functions.NoText(d.Value1) ? Functions.CNumber(ReportGrid.Details.Cells[Row, Sb.StringValue].Value) : d.Number;

                S += CurrentSalary;
            }

            return HRStaticsTools.NetSalary(S);
        }

        private void OnFormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            // Stopping the timer here means refreshTimer raises no more ticks once the form has
            // closed.
            this.refreshTimer.Stop();
        }

        void OnReportRefresh(object sender, System.EventArgs e)
        {
            ReadNextRecord();
        }

        private void OnFormLoad(object sender, System.EventArgs e)
        {
            // The button, the exchange rate option and the currency option itself are taken out of
            // their shared parent. The CurrencySearch2 reference is still read here, so it is
            // removed last.
            this.CurrencySearch2.Parent.Controls.Remove(this.CurrencySearch2.mBt);
            this.CurrencySearch2.Parent.Controls.Remove(this.AmountField);
            this.CurrencySearch2.Parent.Controls.Remove(this.CurrencySearch2);
            // CustomizeReport runs only after the removals, so the fields and choices it adds are
            // laid out without those controls.
            CustomizeReport();
        }

        void OnGridCellMouseUp(object sender, TenTec.Windows.iGridLib.iGCellMouseUpEventArgs e)
        {
            // The column key is upper-cased before the comparison, so the grid key's case does not
            // matter. The string-table entry must itself be upper case for a click to match.
            if (Functions.CString(ReportGrid.Details.Cols[e.ColIndex].Key).ToUpper() == StringTable.StringTable.GetString2(10288))
                ToggleRowCheck(e.RowIndex);
        }

        private void OnGridKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Key presses with no current cell return here, before CurCell.Col is read.
            if (ReportGrid.Details.CurCell == null) return;

            if (e.KeyCode == System.Windows.Forms.Keys.Space && Functions.CString(ReportGrid.Details.CurCell.Col.Key).ToUpper() == StringTable.StringTable.GetString2(10288))
                ToggleRowCheck(ReportGrid.Details.CurCell.RowIndex);
        }


        void ToggleRowCheck(int Row)
        {
            int Minus = Functions.CInt(this.ReportGrid.Details.Cells[Row, StringTable.StringTable.GetString2(6306)].Value);
            // (Minus - 1) * -1 swaps 0 and 1: 0 gives 1 and 1 gives 0. Any other stored value,
            // such as 3, becomes -2.
            Minus = (Minus - 1) * -1;
            this.ReportGrid.Details.Cells[Row, StringTable.StringTable.GetString2(6306)].Value = Minus;
        }

        void CustomizeReport()
        {
            // The column is looked up by the same key right after AddField, so AddField must
            // create a column with exactly that key.
            this.AddField(StringTable.StringTable.GetString2(6306), true);
            TenTec.Windows.iGridLib.iGCol newCell7 = this.ReportGrid.Details.Cols[StringTable.StringTable.GetString2(6306)];

            newCell7.CellStyle.Type = TenTec.Windows.iGridLib.iGCellType.Check;
            newCell7.CellStyle.ImageAlign = TenTec.Windows.iGridLib.iGContentAlignment.MiddleCenter;
            // Because the cells are read-only, the grid does not change them on its own, and every
            // change goes through ToggleRowCheck.
            newCell7.CellStyle.ReadOnly = TenTec.Windows.iGridLib.iGBool.True;
            newCell7.Width = 50;
            // These handlers are attached on every call, so each call to CustomizeReport adds one
            // more subscription.
            this.ReportGrid.Details.CellMouseUp += new TenTec.Windows.iGridLib.iGCellMouseUpEventHandler(OnGridCellMouseUp);

            this.ReportGrid.Details.KeyDown += new System.Windows.Forms.KeyEventHandler(this.OnGridKeyDown);

            this.AddField(StringTable.StringTable.GetString2(19160), StringTable.StringTable.GetString2(150778), false, StringTable.StringTable.GetString2(10162));
            AddField(StringTable.StringTable.GetString2(145942), StringTable.StringTable.GetString2(112104), true);
            AddField(StringTable.StringTable.GetString2(146286), StringTable.StringTable.GetString2(146286), false);
            AddField(StringTable.StringTable.GetString2(45230), StringTable.StringTable.GetString2(155982), false);
            AddField(StringTable.StringTable.GetString2(85490), StringTable.StringTable.GetString2(85512), false);
            // The two fields marked true here are shown with DatabaseProperties.ShortDateFormat.
            AddField(StringTable.StringTable.GetString2(323740), StringTable.StringTable.GetString2(117932), true, DatabaseProperties.ShortDateFormat);
            AddField(StringTable.StringTable.GetString2(323760), StringTable.StringTable.GetString2(118146), true, DatabaseProperties.ShortDateFormat);
            AddField(StringTable.StringTable.GetString2(493730), StringTable.StringTable.GetString2(493730), false);
            AddField(StringTable.StringTable.GetString2(493756), StringTable.StringTable.GetString2(156100), false);
            AddField(StringTable.StringTable.GetString2(493806), StringTable.StringTable.GetString2(32698), false);
            AddField(StringTable.StringTable.GetString2(493838), StringTable.StringTable.GetString2(36596), false);
            AddField(StringTable.StringTable.GetString2(493864), StringTable.StringTable.GetString2(36484), false);
            AddField(StringTable.StringTable.GetString2(493888), StringTable.StringTable.GetString2(154612), false);
            AddField(StringTable.StringTable.GetString2(493920), StringTable.StringTable.GetString2(154494), false);
            AddField(StringTable.StringTable.GetString2(493952), StringTable.StringTable.GetString2(154376), false);
            AddField(StringTable.StringTable.GetString2(493984), StringTable.StringTable.GetString2(154258), false);
            AddField(StringTable.StringTable.GetString2(494016), StringTable.StringTable.GetString2(154140), false);
            AddField(StringTable.StringTable.GetString2(147102), StringTable.StringTable.GetString2(147102), false);
            AddField(StringTable.StringTable.GetString2(147136), StringTable.StringTable.GetString2(147160), false);
            AddField(StringTable.StringTable.GetString2(147354), StringTable.StringTable.GetString2(147354), false);
            AddField(StringTable.StringTable.GetString2(147366), StringTable.StringTable.GetString2(147366), false);
            AddField(StringTable.StringTable.GetString2(147264), StringTable.StringTable.GetString2(147264), false);

            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(140670), StringTable.StringTable.GetString2(140670), true);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(140698), StringTable.StringTable.GetString2(140730), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(494048), StringTable.StringTable.GetString2(494084), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(140830), StringTable.StringTable.GetString2(140870), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(140962), StringTable.StringTable.GetString2(141024), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(141132), StringTable.StringTable.GetString2(141166), false);
            CheckBoxes.AddChoice(StringTable.StringTable.GetString2(24972), StringTable.StringTable.GetString2(63316), false);
            // The handler is attached after all choices exist, so adding the choices does not run
            // it.
            CheckBoxes.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(OnChoiceItemChecked);



            SetReportCaption(StringTable.StringTable.GetString2(286226), StringTable.StringTable.GetString2(347572));
        }




        void OnChoiceItemChecked(object sender, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            // Checking the 140962 item forces the 140830 item on, and unchecking 140830 clears
            // 140962. Items are compared by Text but set by key, so both must hold the same
            // string. The IndexOfKey test requires 140962 to sit above position 0. If setting
            // Checked raises ItemChecked again, the nested call matches neither branch, so the
            // chain ends there.
            if (e.Item.Text == StringTable.StringTable.GetString2(140962) && e.Item.Checked)
                CheckBoxes[StringTable.StringTable.GetString2(140830)].Checked = true;
            else if (CheckBoxes.Items.IndexOfKey(StringTable.StringTable.GetString2(140962)) > 0 && e.Item.Text == StringTable.StringTable.GetString2(140830) && !e.Item.Checked)
                CheckBoxes[StringTable.StringTable.GetString2(140962)].Checked = false;
        }

        bool GetExpenses(string lkp)
        {
            // The value is trimmed and upper-cased before it is compared. A null lkp throws on
            // Trim.
            string Key = lkp.Trim().ToUpper();
            return Key == StringTable.StringTable.GetString2(494124)
                || Key == StringTable.StringTable.GetString2(494154)
                || Key == StringTable.StringTable.GetString2(494178)
                || Key == StringTable.StringTable.GetString2(494206)
                || Key == StringTable.StringTable.GetString2(494228)
                || Key == StringTable.StringTable.GetString2(494256);
        }

        string GetExValString(string lkp)
        {
            string Key = lkp.Trim().ToUpper();
            // Seven keys select DatabaseProperties.ValuesFormat. Like GetExpenses, the match is
            // made after trimming and upper-casing.
            if (Key == StringTable.StringTable.GetString2(144364)
                || Key == StringTable.StringTable.GetString2(494286)
                || Key == StringTable.StringTable.GetString2(144220)
                || Key == StringTable.StringTable.GetString2(144330)
                || Key == StringTable.StringTable.GetString2(144292)
                || Key == StringTable.StringTable.GetString2(144260)
                || Key == StringTable.StringTable.GetString2(494308))
                return DatabaseProperties.ValuesFormat;

            // Any other key gets no format string.
            return "";
        }
    }
}
