/*
 * Builds a general-journal report when the form loads: it stops the read timer, loads and
 * refreshes the data, then fills the report grid. FillReport writes the active filters into the
 * header and walks dataTable, merging consecutive rows that share a Title into one footer line of
 * debit, credit and balance. After the last group it adds a grand-total line. showNotes, set on
 * load, decides which title and name columns each line's label comes from.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Dalratra.Classes;
namespace Dalratra.Forms.Reports
{
    public partial class GeneralJournal : Dalratra.Forms.Inherits.FinalReport
    {
        

        
        /// <summary>
        /// FillReport runs last, after LoadData and RefreshView, so it sees the data as they leave
        /// it.
        /// </summary>
        void OnFormLoad(object sender, EventArgs e)
        {
            if (readTimer != null) readTimer.Stop();
            // When the second language is active, FillReport tries the second-language title
            // columns before the first-language ones.
            showNotes = ProgramLanguage.IsSecondLang;
            LoadData();
            RefreshView();
            FillReport();
        }
        

        void FillReport()
        {
            if (accountFilter.Value.Length > 0) AddHeaderText2(0, accountFilter.Text);
            if (filterCheckBox.IsChecked)
            {
                // The header row count is read once, so the minimum and maximum filter texts both
                // go to the same index.
                int i = ReportGrid.Header.Rows.Count;
                if (minNumber.Number > 0) AddHeaderText2(i, minNumber.Caption + " از " + minNumber.Text);
                if (maxNumber.Number > 0) AddHeaderText2(i, maxNumber.Caption + " از " + maxNumber.Text);
            }
            
            List<double> numbers = new List<double>();
            AddDateHeaders(false);
            ReportGrid.Header.SetColsWidth();
            double AllSectionDebit = 0d;
            double AllSectionCredit = 0d;
            for (int i = 0; i < dataTable.Rows.Count; i++)
            {
                numbers.Clear();
                string Title = "";
                // Label fallback: with notes on, the order is Title2, Title1, Name2, Name1, then
                // the translated fixed term. Otherwise it is Title1, Name1, then that term.
                if (showNotes)
                {
                    Title = Functions.CString(dataTable.Rows[i]["Title2"]);
                    if (Title.Length == 0) Title = Functions.CString(dataTable.Rows[i]["Title1"]);
                    if (Title.Length == 0) Title = Functions.CString(dataTable.Rows[i]["Name2"]);
                    if (Title.Length == 0) Title = Functions.CString(dataTable.Rows[i]["Name1"]);
                    if (Title.Length == 0) Title = Translator.Term("بدون حركة");
                }
                else
                {
                    Title = Functions.CString(dataTable.Rows[i]["Title1"]);
                    if (Title.Length == 0) Title = Functions.CString(dataTable.Rows[i]["Name1"]);
                    if (Title.Length == 0) Title = Translator.Term("بدون حركة");
                }
                // The group's first row adds its Debit and Credit as they are, without the
                // currency check applied to the rows merged after it.
                double D = 0;
                double C = 0;
                D += Functions.CNumber(dataTable.Rows[i]["Debit"]);
                C += Functions.CNumber(dataTable.Rows[i]["Credit"]);
                // Only consecutive rows with the same Title are merged, so the rows must arrive
                // grouped by Title; after the loop, i points at the group's last row.
                while (i + 1 < dataTable.Rows.Count && Equals(dataTable.Rows[i + 1]["Title"], dataTable.Rows[i]["Title"]))
                {
                    i++;
                    // Other-currency rows are converted from base amounts. For example, a
                    // BaseDebit of 500 with AmountField.Value 250 adds 2 to D.
                    if (dataTable.Rows[i]["Currency"].ToString() == CurrencySearch2.Value)
                    {
                        D += Functions.CNumber(dataTable.Rows[i]["Debit"]);
                        C += Functions.CNumber(dataTable.Rows[i]["Credit"]);
                    }
                    else
                    {
                        D += Functions.CNumber(dataTable.Rows[i]["BaseDebit"]) / AmountField.Value;
                        C += Functions.CNumber(dataTable.Rows[i]["BaseCredit"]) / AmountField.Value;
                    }
                }
                AllSectionCredit += C;
                AllSectionDebit += D;
                numbers.Add(D);
                numbers.Add(C);
                // The balance column is debit minus credit, so D 300 and C 120 give 180. A
                // negative result means credit exceeds debit.
                numbers.Add(D - C);
                ReportGrid.AddFooterValue(Title, numbers, DatabaseProperties.ValuesFormat);
            }
            // The grand totals sum every group's D and C, so their balance equals the sum of the
            // group balances.
            numbers.Clear();
            numbers.Add(AllSectionDebit);
            numbers.Add(AllSectionCredit);
            numbers.Add(AllSectionDebit - AllSectionCredit);
            ReportGrid.AddFooterValue(Translator.Term("المجموع"), numbers, DatabaseProperties.ValuesFormat);
            ReportGrid.Footer.ForEach(75);
            ReportGrid.Footer.SetColsWidth();
        }

        
        /// <summary>
        /// Stops the timer on close as well, matching the stop in OnFormLoad.
        /// </summary>
        void OnFormClosed(object sender, FormClosedEventArgs e)
        {
            if (readTimer != null) readTimer.Stop();
        }

        /// <summary>
        /// Disposes the designer's components container only on an explicit dispose, then lets the
        /// base report release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
