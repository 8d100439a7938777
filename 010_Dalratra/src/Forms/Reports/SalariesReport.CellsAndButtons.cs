using System;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.HR;

namespace Dalratra.Forms.Reports
{
    public partial class SalariesReport : Dalratra.Forms.Inherits.FinalReport
    {
        private string ResolveTerm(string tp)
        {
            // Matching ignores case and surrounding spaces. "full_name" passes the original string
            // to Term.
            string tp1 = tp.ToLower().Trim();
            if (tp1 != null)
            {
                switch (tp1)
                {
                    case "bookno": return Term("فرع الدفتر");
                    case "bookname": return Term("أسم الفرع");
                    case "bookauth": return Term("صاحب الدفتر");
                    case "booktrans": return Term("من فضلك إدخل الدفتر");
                    case "revno": return Term("المدقق");
                    case "revname": return Term("أسم المدقق");
                    case "revauth": return Term("من فضلك إدخل المدقق");
                    case "revtrans": return Term("ميزانية التحويل");
                    case "branchno": return Term("الكود");
                    case "branchname": return Term("الفرع");
                    case "branchauth": return Term("صاحب التوقيع");
                    case "branchtrans": return Term("ميزانية التحويل");
                    case "ssection_name": return Term("الأختصار");
                    case "sposition_name": return Term("الأختصار");
                    case "super_name": return Term("الأختصار");
                    case "flag_name": return Term("الأختصار");
                    case "privilege_name": return Term("الأختصار");
                    case "book_zone": return Term("المنطقة");
                    // These two headings are returned as written, without going through Term.
                    case "subject_name": return "الموضوع";
                    case "department_name": return "القسم";
                    case "ssection_initials": return Term("كود القسم");
                    case "sposition_initials": return Term("كود الوظيفة");
                    case "super_initials": return Term("كود الدرجة");
                    case "flag_initials": return Term("كود المتغيرات");
                    case "privilege_initials": return Term("كود الصلاحيات");
                    case "full_name": return Term(tp);
                }
            }
            // An empty result tells FillFieldDb to skip the column.
            return "";
        }
        private iGCell Fill(string f, int gR, object v, string m, bool isNum)
        {
            if (!v.NoText())
            {
                string f1 = f.ToLower();
                if (f1 != null)
                {
                    // Only the exact names "flag_" and "super_" are skipped. Names such as
                    // "flag_name" still pass.
                    if (f1 == "flag_" || f1 == "super_")
                        return null;
                }
                if (isNum)
                {
                    // A numeric field with no numeric value leaves the cell unset and returns
                    // null.
                    if (!v.NoNumber())
                        return FillFieldDb(f, gR, Functions.CNumber(v).ToString(DatabaseProperties.ValuesFormat), m, true);
                }
                else
                    return FillFieldDb(f, gR, v, m, false);
            }
            return null;
        }

        private string FormatDateTime(object v)
        {
            if (v is DateTime)
            {
                DateTime d = (DateTime)v;
                // Hours since the start of the month: (Day - 1) * 24 + Hour. Example: day 3 at
                // 05:40 gives 53, so the result is "00053.00040". Month, year and seconds are
                // dropped.
                int D = d.Hour + ((d.Day - 1) * 24);
                string date = D.ToString("D5");
                string time = ".";
                D = d.Minute;
                return date + time + D.ToString("D5");
            }
            return "";
        }
        private iGCell FillFieldDb(string n, int gr, object v, string m, bool dbl)
        {

            if (n.NoText()) return null;

            // The column is created only on first use. Later rows reuse it, so the heading and
            // format are fixed by the first call for that key.
            if (!ReportGrid.Details.Cols.KeyExists(n))
            {
                if (dbl)
                {
                    // Numeric fields are recorded once in columnKeys, and IsFieldSelected later
                    // checks against that list.
                    if (columnKeys.IndexOf(n) < 0)
                        columnKeys.Add(n);
                }

                // The caller's heading wins. When it is empty, the heading comes from ResolveTerm.
                // A field that resolves to no heading gets no column and returns null.
                string h = m.IsEmpty(ResolveTerm(n));

                if (h.Length > 0)
                {
                    string f = GetFormat(n);

                    // Numeric columns with no stored format fall back to the database values
                    // format.
                    if (f.NoText() && dbl)
                        f = DatabaseProperties.ValuesFormat;

                    AddField(n, h, true, f);
                }
                else
                    return null;
            }

            // Fields that FieldIsRTL reports are written as the hours-and-minutes text from
            // FormatDateTime instead of the raw value. A non-DateTime value there becomes an empty
            // cell.
            if (FieldIsRTL(n))
                ReportGrid.Details.Cells[gr, n].Value = FormatDateTime(v);
            else
                ReportGrid.Details.Cells[gr, n].Value = v;

            return ReportGrid.Details.Cells[gr, n];
        }
        private void OnOpeningInitializeButtons(object sender, System.ComponentModel.CancelEventArgs e)
        {
            reportFilterControl.Enabled = false;
            hasExtraFields = ExtraFields.Length > 0;

            string myQuery = GetExtraFielsStatement(GetReportQuery());

            LoadReportData();

            // The toolbar is built only once. Later openings just refresh the enabled state below.
            if (buttonsNeedBuild)
            {
                stoppingButton = this.AddRpButton("stopping_records");
                stoppingButton.Click+=OnStoppingButtonClick;
                stoppingButton.Enabled = false;

                this.AddRpButton("refinement_card").Click+=displayCardButtonClicked;

                TBReader myCard = Functions.GetTBReader("SELECT card_name, tables_view_name FROM tables_properties", DataAccessingType.HeaderCards);
                // One print button is added per row of tables_properties, and all of them share
                // PrintSalarySlips_Click.
                while (myCard.Read())
                {
                    this.AddRpButton(myCard.GetString("tables_view_name"), myCard.GetCardName("card_name", "card_name_en"), Dalratra.Properties.Resources.Pic101, Dalratra.Properties.Resources.Pic101, false).Click+=PrintSalarySlips_Click;
                }

                refinementButton = AddRpButton("new_refinement_card");
                refinementButton.Click+=OnRefineButtonClick;
                refinementButton.Enabled = false;
                buttonsNeedBuild = false;
            }

            // Both buttons need a chosen employee.
            refinementButton.Enabled = !employeeSearch.IsEmpty;
            stoppingButton.Enabled = !employeeSearch.IsEmpty;

        }

        private void OnStoppingButtonClick(object sender, EventArgs e)
        {
            StoppingCards c = (StoppingCards)DatabaseVoids.RunCommand("*stopping_cards");
            if (c == null)
                return;
            // With no current row, the stopping cards form stays open without a preset agent.
            if (ReportGrid.Details.CurRow == null)
                return;
            c.SrhAgent.DefaultValue = ReportGrid.Details.CurRow.Key;
        }


        private void OnRefineButtonClick(object sender, EventArgs e)
        {
            refinementCards = (RefinementCards)DatabaseVoids.RunCommand("refinement_cards");
            if (refinementCards == null)
                return;

            // The employee is filled in only when a new record is started in the opened form.
            refinementCards.DataRecordNew += new EventHandler(OnRefinementRecordNew);
        }

        private void OnRefinementRecordNew(object sender, EventArgs e)
        {
            refinementCards.SrhAgent.Value = employeeSearch.Value;
        }
        private bool IsFieldSelected(string f)
        {
            f = f.ToLower();
            foreach (string myStr in columnKeys)
            {
                if(myStr.ToLower()==f)
                    return true;
            }
            return false;
        }

        // The stored number format of a field; none is stored, so numeric fields take the values format (Fill's fallback).
        private string GetFormat(string field)
        {
            return "";
        }

        // Whether a field holds a time written as hours and minutes; nothing shows which fields do, so none does.
        private bool FieldIsRTL(string field)
        {
            return false;
        }

        // The period hours GetExtraValuesOfEmployee takes, from the last row's time: a time gives its hours of the day.
        private double AsDate(object value)
        {
            if (value is DateTime) return ((DateTime)value).TimeOfDay.TotalHours;
            return Functions.CNumber(value);
        }

        // The placeholder/column pairs the extra-field queries replace; nothing shows any, so there are none.
        private System.Collections.Generic.List<TowStringsValue> EnableManyItems()
        {
            return new System.Collections.Generic.List<TowStringsValue>();
        }

        // Called after the report options reload; nothing shows what it positions, so it does nothing.
        private void PositionnThe()
        {
        }

        // Called last in the form's setup with two keys; nothing shows what it sets, so it does nothing.
        private void SetReportCaption(string key, string text)
        {
        }

        // The cell Fill returns for an amount in another currency, with the foreign and local amounts and the currency; nothing
        // shows what it changes on the cell, so it does nothing.
        private void SetCurrencyValue(iGCell cell, double foreignAmount, double amount, string currency)
        {
        }

        // The "refinement_card" button's click; nothing shows which card it opens, so it does nothing.
        private void displayCardButtonClicked(object sender, EventArgs e)
        {
        }

        // The placeholder/column pairs the report's extra-field statement replaces: EnableManyItems' pairs, which the
        // extra-field queries take too.
        private System.Collections.Generic.List<TowStringsValue> GetReportQuery()
        {
            return EnableManyItems();
        }

        // The account a salary column posts to for an employee; nothing shows where it is kept, so none (the caller falls
        // back to the column's dictionary entry, then the wallet).
        private string Crypto(string column, string employee)
        {
            return "";
        }
    }
}
