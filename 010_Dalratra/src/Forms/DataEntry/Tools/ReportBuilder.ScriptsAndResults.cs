/*
 * Configures report grids from row value types, derives column names and keywords from the script
 * editor, and runs stored text pairs. ApplyRowTypes resets each ComboGrid row by type, then loads
 * keywords and the saved script into ScriptEditor. RunResultPairs hands each filled linksGrid row
 * to ExecuteResultPair, which runs any formula stored for a matching Administration title before
 * the paired text.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.EnterDataDalratra.RelatedClasses;
using Dalratra.Forms.InheritsDalratra;

using TenTec.Windows.iGridLib;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedClasses;
using TALNEVAN.EmployeeController;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : FormDataEntryDalratra

    {

        private void ApplyRowTypes()
        {
            for (int i = 0; i < ComboGrid.Rows.Count; i++)
            {
                // Every row is reset before the switch, so types not listed below keep only this
                // reset.
                ResetRowCells(i, false);
                switch (ReadComboValue(i))
                {
                    case ValueType.Search:
                        FillRowDetails(i, Classes.Functions.CString(ComboGrid.Cells[i, "SearchField"].Value));
                        break;
                    case ValueType.Text:
                    case ValueType.Number:
                    case ValueType.Date:
                        // Plain value types need no lookup, so the three search-related cells are
                        // emptied and their read-only flag returned to NotSet.
                        ComboGrid["AvailableValue",i] = null;
                        ComboGrid["Search", i] = null;
                        ComboGrid["SearchField", i] = null;
                        ComboGrid.Cells[i, "AvailableValue"].ReadOnly = iGBool.NotSet;
                        ComboGrid.Cells[i, "Search"].ReadOnly = iGBool.NotSet;
                        ComboGrid.Cells[i, "SearchField"].ReadOnly = iGBool.NotSet;
                        
                        break;
                }
            }
            
            ScriptEditor.SetKeyWords(BuildKeyWords());
            
            // The saved script is read after the keywords are set, from the field that SaveInField
            // names.
            ScriptEditor.Value = MyReader.GetString( ScriptEditor.SaveInField);
            
        }



        private void OnGridRowEvent(XtrEnterDataGrid DataGridDalratra, RowEventArgs e)
        {
        }

        private void LoadColumnsFromScript(object sender, System.EventArgs e)
        {
            DetailGrid.Rows.Clear();
            
            // The editor's condition becomes the WHERE clause, and only the result's column names
            // are used, not its rows.
            TBReader Reader=Classes.Functions.GetTBReader("SELECT*FROM PrintedColumns WHERE " + ScriptEditor.GetEmptyScript(), (DataAccessingType)2);
            
            if (Reader != null && Reader.Columns.Count > 0)
            {
                // Rows are sized first so each index has a row to write to; three columns yield
                // rows 0 to 2, each holding one name.
                XtrGridTools.SetRowsCount(Reader.Columns.Count, DetailGrid);
                for (int i = 0; i < Reader.Columns.Count; i++)
                {
                    DetailGrid["Fields", i] = Reader.Columns[i].ColumnName;


                }
                
            }
            
        }
        
        private void OnSummaryEvent(object sender, System.EventArgs e)
        {
            
        }



        private void StoreKeywordsInColumn(XtrEnterDataGrid sender, DataTable e)
        {
            
            iGCol cAL = summaryGrid.Cols["AvailableValue"];
            // The keyword list goes into the AvailableValue column's tag object, which is then
            // reassigned to the column.
            XtrColInformations HH = (XtrColInformations)cAL.Tag ;
            HH.ObjectValue1 = BuildKeyWords();
            cAL.Tag = HH;
            
        }



        private void RunResultPairs(object sender, System.EventArgs e)
        {
            
            for (int i = 0; i < linksGrid.Rows.Count; i++)
            {
                // A row runs only when both cells have text; Fields set but AvailableValue blank
                // runs nothing.
                if (!linksGrid["Fields", i].NoText() && !linksGrid["AvailableValue", i].NoText()) ExecuteResultPair(linksGrid["Fields", i].CString(), linksGrid["AvailableValue", i].CString());
                
            }
            
            Classes.Functions.MsgBox("تم النسخ");
        }



        private void ExecuteResultPair( string AdministrationText, string ReportText)
        {
            // Quotes are doubled so the title fits inside the quoted literal: a'b becomes a''b.
            string safeTitle = AdministrationText == null ? null : AdministrationText.Replace("'", "''");
            if (Classes.Functions.GetNumber("SELECT Count(*) from Administration where  Title = '" + safeTitle + "'", (DataAccessingType)3) > 0)
            {
                string _DalraTraStringFormula1_ = Classes.Functions.GetString(string.Concat(new string[]{"Select TheDalraTraStringFormula1 from Administration where 1=1 and  Title = '", safeTitle, "' and ( TheDalraTraStringFormula1 is not null or  TheDalraTraStringFormula1 <> '')"}), (DataAccessingType)0);
                // The stored formula runs before the report text, which runs whether or not a
                // title matched.
                if (!_DalraTraStringFormula1_.NoText()) _DalraTraStringFormula1_.ExcuteThis();
            }
            ReportText.ExcuteThis();
        }

        
        private void ProcessAdministrationRecord(string Text)
        {

            // Blank text skips the insert, but the newest-record check below runs either way.
            if (!Text.NoText())    Classes.DatabaseValues.InsertAdministrationData("", Text);

            int LastRecord = (int)(Classes.Functions.GetNumber ( "select Max(TheCREATIONDATE) from Administration ", (DataAccessingType)1));
            // Navigation happens only when the maximum exceeds lastRecordNumber; 42 against 41
            // goes to record 42.
            if (LastRecord > lastRecordNumber) Dalratra.Forms.InheritsXtra.RelatedClasses.DataEntryMethods.GotoRecord(LastRecord, this);
         }
    }
}
