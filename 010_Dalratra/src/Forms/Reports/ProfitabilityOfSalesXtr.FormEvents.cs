/*
 * Runs a sales profitability report form: loading sets up the grid, the field choices and a
 * category list taken from the prices table. Refresh runs a command, picks a prefix from a
 * checkbox, then reads report rows into the grid and adds footer totals. Two search fields clear
 * each other, so usually only one holds a value. BuildSelectionFilter wraps a query with a column
 * list and a grouping part built from the header names.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using DV=Dalratra.Classes.DatabaseValues;
using STR=StringTable.StringTable;

namespace Dalratra.Forms.Reports
{
    public partial class ProfitabilityOfSalesXtr:Inherits.FinalReport
    {
        private string BuildSelectionFilter(string query)
        {
            // If any of these four fields is selected, the query is returned unwrapped, with no
            // column list or grouping.
            if (IsSelected(STR.GetString2(25644)) || IsSelected(STR.GetString2(49400)) || IsSelected(STR.GetString2(49440)) || IsSelected(STR.GetString2(146286))) return query;
            string columns="";
            string groups="";
            string part;
            // Each header name maps to a select part and a group part, and blank parts are
            // skipped. For example, headers mapping to "x" and "" give columns "x" and no groups.
            // The separator goes only between entries, never before the first.
            foreach (string field in GetHeaderNames())
            {
                part=MapColumnName(field);
                if (!Functions.NoText(part))
                {
                    if (columns.Length>0) columns+=STR.GetString2(5004);
                    columns+=part;
                }
                part=MapColumnNameOrBlank(field);
                if (!Functions.NoText(part))
                {
                    if (groups.Length>0) groups+=STR.GetString2(5004);
                    groups+=part;
                }
            }
            // The grouping prefix is added only when at least one group part exists, so an empty
            // grouping leaves no bare prefix behind.
            if (groups.Length>0) groups=STR.GetString2(562600)+groups;
            // The original query is placed between fixed fragments: first the column list, then
            // the query, then the grouping text.
            return string.Concat(new string[]{STR.GetString2(562624),columns,STR.GetString2(416232),query,STR.GetString2(562646),groups});
        }

        private void OnGroupSearchChanged(object sender, EventArgs e)
        {
            // The length check means this field is cleared only when the other one has text.
            if (GroupSearch2.Value.Length>0) GroupSearch.Value="";
        }
        
        private void OnItemSearchChanged(object sender, EventArgs e)
        {
            if (GroupSearch.Value.Length>0) GroupSearch2.Value="";
        }
        
        private void AddReportHeader(object sender, EventArgs e)
        {
            // A new bold 12-point font is created on each call, using the form's font family.
            Font fnt=new Font(this.Font.Name,12,FontStyle.Bold);
            PrintView.AddHeaderText(base.Text,Dalratra.Controls.ViewData.SideControl.Middle,fnt,Color.Black);
        }

        private void OnFormClosing(object sender,CancelEventArgs e)
        {
        }

        private void OnFormLoad(object sender,EventArgs e)
        {
            igProfitabilityOfSales();
            AddFieldChoices();
            ChkFields.ItemChecked+=OnItemChecked;
            CategoryCombo.Memorize=false;
            int n1=0;
            foreach (System.Data.DataRow dr1 in DV.PricesTable().Rows)
            {
                n1=Functions.CInt(dr1[STR.GetString2(5704)]);
                // Only price types below 8, except 5, plus type 17 are offered. For example, 3 and
                // 17 are added, while 5 and 9 are skipped.
                if (n1 != 5 && (n1<8 || n1==17)) CategoryCombo.AddItem(dr1[STR.GetString2(217602)],Functions.CString(dr1[STR.GetString2(59164)]));
            }
            // The first entry is selected only when the list is not empty, which avoids an invalid
            // index.
            if (CategoryCombo.Items.Count>0) CategoryCombo.SelectedIndex=0;
        }

        private void OnPrintClick(object sender,EventArgs e)
        {
            ReportGrid.Details.Header.Height=44;
        }
        
        private void OnRefreshClick(object sender,EventArgs e)
        {
            Classes.Functions.ExcuteThis(STR.GetString2(420082));
            // The prefix is set before loading, so the load uses the current checkbox state.
            PrefixText=CheckBoxes[STR.GetString2(285846)].Checked?STR.GetString2(292450):STR.GetString2(292434);
            LoadReportData();
        }
        
        private void LoadReportData()
        {
            // The running totals are reset so that a refresh does not add to the previous results.
            totalQuantity=0;
            totalProfit=0;
            ReportGrid.Details.Rows.Clear();
            SqlDataReader dr=BuildReportReader();
            // If there is no reader, the grid stays cleared and no footers are added.
            if (dr==null) return;
            while (dr.Read()) FillProfitabilityRow(dr,ReportGrid.Details);
            double f1=0;
            double f2=0;
            double f3=0;
            // These three column sums are taken from the filled grid rows, not from the reader.
            foreach (iGRow row in ReportGrid.Details.Rows)
            {
                f1+=EnCoding.Val(row.Cells[STR.GetString2(420928)].Value);
                f2+=EnCoding.Val(row.Cells[STR.GetString2(235154)].Value);
                f3+=EnCoding.Val(row.Cells[STR.GetString2(235212)].Value);
            }
            // The reader is closed before the scalar query below runs.
            dr.Close();
            ReportGrid.AddFooterValue(STR.GetString2(381158),totalQuantity,DatabaseProperties.QuantityFormat).Width=150;
            ReportGrid.AddFooterValue(STR.GetString2(562656),f2,DatabaseProperties.ValuesFormat).Width=150;
            ReportGrid.AddFooterValue(STR.GetString2(381172),totalProfit,DatabaseProperties.QuantityFormat).Width=150;
            ReportGrid.AddFooterValue(STR.GetString2(562682),f3,DatabaseProperties.ValuesFormat).Width=150;
            // The difference footers subtract the second total from the first. For example, totals
            // of 10 and 4 show 6.
            ReportGrid.AddFooterValue(STR.GetString2(92778),totalQuantity-totalProfit,DatabaseProperties.QuantityFormat).Width=150;
            ReportGrid.AddFooterValue(STR.GetString2(562710),f2-f3,DatabaseProperties.ValuesFormat).Width=150;
            ReportGrid.AddFooterValue(STR.GetString2(235318),f1,DatabaseProperties.ValuesFormat).Width=150;
            // This footer value comes from a separate scalar query built around the current filter
            // condition.
            ReportGrid.AddFooterValue(STR.GetString2(562748),Functions.GetNumber(string.Concat(STR.GetString2(562774),BuildFilterCondition(),STR.GetString2(562884)),DataAccessingType.Scalar),STR.GetString2(10162)).Width=150;
            // With a two-row header, each extra field's header cell spans both rows.
            if (twoRowHeader) foreach (TowStringsValue tsv in ExtraFields) ReportGrid.Details.Header.Cells[0,tsv.Value1].SpanRows=2;
        }

        private void AddSearchParameters(object sender,EventArgs e)
        {
            // Registers the search inputs: one date field, a number field, a text field, and
            // several search fields, each tied to a card type.
            AddField2(STR.GetString2(31634),Translator.Term(STR.GetString2(31606)),ValueType.Date);
            AddFieldWithCardType(STR.GetString2(21854),Translator.Term(STR.GetString2(25644)),ValueType.Search,0,ICardType.Items);
            AddFieldWithCardType(STR.GetString2(173672),Translator.Term(STR.GetString2(90058)),ValueType.Search,0,ICardType.ItemsGroups);
            AddFieldWithCardType(STR.GetString2(31776),Translator.Term(STR.GetString2(31742)),ValueType.Search,0,ICardType.ItemsGroups);
            AddFieldWithCardType(STR.GetString2(145844),Translator.Term(STR.GetString2(74226)),ValueType.Search,0,ICardType.AgentsGroups);
            AddFieldWithCardType(STR.GetString2(30210),Translator.Term(STR.GetString2(32698)),ValueType.Search,0,ICardType.ItemsGroups);
            AddField2(STR.GetString2(25270),Translator.Term(STR.GetString2(31426)),ValueType.Number);
            AddField2(STR.GetString2(381134),Translator.Term(STR.GetString2(173422)),ValueType.Text);
            AddFieldWithCardType(STR.GetString2(562936),Translator.Term(STR.GetString2(220770)),ValueType.Search,0,ICardType.Category);
            AddFieldWithCardType(STR.GetString2(562978),Translator.Term(STR.GetString2(220606)),ValueType.Search,0,ICardType.Category);
        }
    }
}
