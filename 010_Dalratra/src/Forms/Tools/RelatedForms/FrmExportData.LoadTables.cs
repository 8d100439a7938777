/*
 * Builds the DataTables that the export form collects. Each loader runs a SQL query through
 * Functions.GetTable and tags the result with CommandHolder.Apply under a "TBL: ..." name. Most
 * loaders first check the form's check boxes or choiceList entries and return null when their part
 * is not selected, so null means that table has nothing to export. The subject-based loaders share
 * one pattern: a filter fragment is prefixed with a resource string and spliced between fixed
 * query parts, and an empty fragment ends the method with null. Two fields carry state between
 * calls: exportTable, which LoadMainDataTable resets, and bondsTable, which LoadCombinedTable
 * reuses once filled.
 */
using System;
using System.Data;

using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.Explorer;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;


namespace Dalratra.Forms.Tools.RelatedForms
{
   public partial class FrmExportData : XtrForm
   {
      #region Methods
      /// <summary>
      /// Clears the cached personnel table first, so an early null return never leaves the previous
      /// export's table in exportTable.
      /// </summary>
      private DataTable LoadMainDataTable()
      {
         exportTable = null;

         // The nested ifs mean the query always runs when this choiceList entry is checked. When
         // the entry is unchecked, the query runs only if selectAllCheckBox or selectNoneCheckBox
         // is checked; with neither checked the method returns null.
         if (!choiceList[StringResources.StringTable.GetString2(1238480)].Checked)
            if (!selectAllCheckBox.IsChecked && !selectNoneCheckBox.IsChecked) return null;

         // A Personnel row is returned only when at least one of the six selected columns is
         // non-null. The AS aliases become the DataTable's column names.
         exportTable = Functions.GetTable("SELECT Personnel.GP_VapEffect As عناصر_تحت_پوشش, Personnel.GP_VapNotes As توضیحات_عناصر_تحت_نظارت, Personnel.OP_VapEffect As عناصر_تحت_پوشش_فعالیت_های_پشتیبان, Personnel.OP_VapNotes As توضیحات_فعالیت_های_پشتیبان, Personnel.PR_VapEffect As عناصر_تحت_پوشش_فعالیت_های_ارزیابی, Personnel.PR_VapNotes As توضیحات_فعالیت_های_ارزیابی FROM     Personnel WHERE  (Personnel.GP_VapEffect IS NOT NULL) OR (Personnel.GP_VapNotes IS NOT NULL) OR (Personnel.OP_VapEffect IS NOT NULL) OR (Personnel.OP_VapNotes IS NOT NULL) OR (Personnel.PR_VapEffect IS NOT NULL) OR (Personnel.PR_VapNotes IS NOT NULL) ORDER BY ID", DataAccessingType.Dynamic);
         // Tagging happens after a successful load so the table carries its "TBL: Personnel" name
         // for the caller.
         CommandHolder.Apply(exportTable, "TBL: Personnel", CommandHolder.TableName);
         return exportTable;
      }
      private DataTable LoadCombinedTable()
      {
         // A loaded table is cached in bondsTable and returned as the same instance on later
         // calls. A null result leaves bondsTable null, so the next call queries again.
         if (bondsTable != null) return bondsTable;

         DataTable dtbTmp = null;
         string sqlTmp = "";
         
         if (choiceList[StringResources.StringTable.GetString2(1238578)].Checked)
         {
            // Admin-group users get one fixed query with no security clause. Other users get the
            // Agents security level spliced between two fixed parts.
            if (Statics.IsAdminGroup) sqlTmp = StringResources.StringTable.GetString2(1249626); 
            else
            {
               sqlTmp = StringResources.StringTable.GetString2(1249738) + DatabaseValues.SecurityLevel(SearchControlType.Agents) +
                  StringResources.StringTable.GetString2(1249816);
            }
         }
         else
         {
            string subTmp = "";
            // Select-all with the header radio uses BuildFilter, and select-all alone uses
            // BuildSimpleFilter. With select-all unchecked, subTmp stays empty and the method
            // returns null below.
            if (selectAllCheckBox.IsChecked && includeHeaderRadioButton.IsChecked)
               subTmp = BuildFilter("EmployeeSubjects", "", "EmployeeSubjects.SubjectID", "");
            else if (selectAllCheckBox.IsChecked) subTmp = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), "EmployeeSubjects.SubjectID", "");

            sqlTmp = StringResources.StringTable.GetString2(1249886);

            if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;
            else return null;

            sqlTmp = sqlTmp + subTmp + StringResources.StringTable.GetString2(1250026);

            // For non-admins, the Accounts security clause is appended before the closing part at
            // the next step, so that closing part must stay last.
            if (!Statics.IsAdminGroup)
               sqlTmp += StringResources.StringTable.GetString2(1250192) + DatabaseValues.SecurityLevel(SearchControlType.Accounts);
               
            sqlTmp += StringResources.StringTable.GetString2(1250244);
         }

         if (sqlTmp.Length > 0) dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: Subjects", CommandHolder.TableName);
         // The result is stored even when it is null, which keeps the caching rule above.
         bondsTable = dtbTmp;
         return dtbTmp;
      }
      private DataTable LoadStructureTable()
      {
         DataTable dtbTmp = null;

         // This loader runs only under select-all. Unlike LoadCombinedTable, the header radio
         // alone chooses between BuildFilter and BuildSimpleFilter.
         if (!selectAllCheckBox.IsChecked) return dtbTmp;

         string sqlTmp = "", subTmp = "";
         if (includeHeaderRadioButton.IsChecked)
            subTmp = BuildFilter("EmployeeSubjects", "", "EmployeeSubjects.SubjectID", "");
         else subTmp = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), "EmployeeSubjects.SubjectID", "");

         sqlTmp = StringResources.StringTable.GetString2(1250356);
         // An empty filter returns null, so this query is never issued without a subject filter.
         if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;
         else return null;
         sqlTmp = sqlTmp + subTmp + StringResources.StringTable.GetString2(1250494);

         // This is the same Accounts security clause as in LoadCombinedTable. It sits between the
         // filter and the closing part.
         if (!Statics.IsAdminGroup)
         {
            sqlTmp += StringResources.StringTable.GetString2(1250192) + DatabaseValues.SecurityLevel(SearchControlType.Accounts);
         }

         sqlTmp += StringResources.StringTable.GetString2(1250656);

         if (sqlTmp.Length > 0)
         {
            dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         }
         // The numbered tag tells this EmployeeSubjects table apart from those built by
         // LoadSummaryTable, LoadDetailTable and LoadHistoryTable.
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: EmployeeSubjects 1", CommandHolder.TableName);
         return dtbTmp;
      }
      private DataTable LoadSummaryTable()
      {
         DataTable dtbTmp = null;

         // This loader follows LoadStructureTable's gating and filter rules but adds no security
         // clause. Only its query parts and its tag number differ.
         if (!selectAllCheckBox.IsChecked) return dtbTmp;

         string sqlTmp = "", subTmp = "";
         if (includeHeaderRadioButton.IsChecked)
            subTmp = BuildFilter("EmployeeSubjects", "", "EmployeeSubjects.SubjectID", "");
         else subTmp = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), "EmployeeSubjects.SubjectID", "");

         sqlTmp = StringResources.StringTable.GetString2(1250698);
         if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;
         else return null;
         
         sqlTmp += subTmp;
         sqlTmp += StringResources.StringTable.GetString2(1250742);

         if (sqlTmp.Length > 0)
         {
            dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         }
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: EmployeeSubjects 2", CommandHolder.TableName);
         return dtbTmp;
      }
      private DataTable LoadDetailTable()
      {
         DataTable dtbTmp = null;

         // This loader has the same select-all gate and empty-filter null return as
         // LoadSummaryTable, with its own query parts and tag "EmployeeSubjects 3".
         if (!selectAllCheckBox.IsChecked) return dtbTmp;

         string sqlTmp = "", subTmp = "";
         if (includeHeaderRadioButton.IsChecked)
            subTmp = BuildFilter("EmployeeSubjects", "", "EmployeeSubjects.SubjectID", "");
         else subTmp = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), "EmployeeSubjects.SubjectID", "");

         sqlTmp = StringResources.StringTable.GetString2(1250800);
         if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;
         else return null;
         sqlTmp = sqlTmp + subTmp;
         sqlTmp += StringResources.StringTable.GetString2(1250970);

         if (sqlTmp.Length > 0)
         {
            dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         }
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: EmployeeSubjects 3", CommandHolder.TableName);
         return dtbTmp;
      }
      private DataTable LoadHistoryTable()
      {
         DataTable dtbTmp = null;

         // This loader has the same pattern again, tagged "EmployeeSubjects 4". A change to the
         // shared filter logic has to be repeated in all four EmployeeSubjects loaders.
         if (!selectAllCheckBox.IsChecked) return dtbTmp;

         string sqlTmp = "", subTmp = "";
         if (includeHeaderRadioButton.IsChecked)
            subTmp = BuildFilter("EmployeeSubjects", "", "EmployeeSubjects.SubjectID", "");
         else subTmp = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), "EmployeeSubjects.SubjectID", "");

         sqlTmp = StringResources.StringTable.GetString2(1251014);
         if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;
         else return null;
         
         sqlTmp += subTmp;
         sqlTmp += StringResources.StringTable.GetString2(1251184);

         if (sqlTmp.Length > 0)
         {
            dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         }
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: EmployeeSubjects 4", CommandHolder.TableName);
         return dtbTmp;
      }
      private DataTable LoadFirstNonEmptyTable()
      {
         DataTable dtbTmp = null;

         // The Users table is returned only when it has at least one row. A null or empty result
         // gives null and is not tagged.
         dtbTmp = Functions.GetTable("SELECT * FROM Users", DataAccessingType.Dynamic);
         if (dtbTmp != null)
            if (dtbTmp.Rows.Count > 0)
            {
               CommandHolder.Apply(dtbTmp, "TBL: Users", CommandHolder.TableName);
               return dtbTmp;
            }
         return null;
      }
      private DataTable LoadSecondaryTable()
      {
         DataTable dtbTmp = null;

         // The LEFT OUTER JOIN keeps CSNCData rows that have no matching subject; for those rows
         // the subject columns are null. As with Users, an empty result returns null.
         dtbTmp = Functions.GetTable("SELECT CSNCData.*, Subjects.Surname, Subjects.FirstName As  Name, Subjects.EmployeeNumberStr, Subjects.AliasName, Subjects.FaceID FROM CSNCData LEFT OUTER JOIN Subjects ON CSNCData.SubjectID = Subjects.ID ORDER BY ID", DataAccessingType.Dynamic);
         if (dtbTmp != null)
            if (dtbTmp.Rows.Count > 0)
            {
               CommandHolder.Apply(dtbTmp, "TBL: CSNCData", CommandHolder.TableName);
               return dtbTmp;
            }
         return null;
      }
      private DataTable LoadOptionTableOne()
      {
         DataTable dtbTmp = null;
         // LoadOptionTableOne, Two and Three test the same choiceList entry, so checking that one
         // entry loads all three tables. LoadOptionTableFour tests a different entry.
         if (choiceList[StringResources.StringTable.GetString2(1239152)].Checked)
         {
            dtbTmp = Functions.GetTable("SELECT * FROM Sessions", DataAccessingType.Dynamic);
            CommandHolder.Apply(dtbTmp, "TBL: Sessions", CommandHolder.TableName);
         }
         return dtbTmp;
      }
      private DataTable LoadOptionTableTwo()
      {
         DataTable dtbTmp = null;
         if (choiceList[StringResources.StringTable.GetString2(1239152)].Checked)
         {
            dtbTmp = Functions.GetTable("SELECT * FROM VAPChecks", DataAccessingType.Dynamic);
            CommandHolder.Apply(dtbTmp, "TBL: VAPChecks", CommandHolder.TableName);
         }
         return dtbTmp;
      }
      private DataTable LoadOptionTableThree()
      {
         DataTable dtbTmp = null;
         if (choiceList[StringResources.StringTable.GetString2(1239152)].Checked)
         {
            dtbTmp = Functions.GetTable("SELECT * FROM VAPGroupMembers", DataAccessingType.Dynamic);
            CommandHolder.Apply(dtbTmp, "TBL: VAPGroupMembers", CommandHolder.TableName);
         }
         return dtbTmp;
      }
      private DataTable LoadOptionTableFour()
      {
         DataTable dtbTmp = null;
         if (choiceList[StringResources.StringTable.GetString2(1239472)].Checked)
         {
            dtbTmp = Functions.GetTable("SELECT * FROM VAPMonitoringElementChecks", DataAccessingType.Dynamic);
            CommandHolder.Apply(dtbTmp, "TBL: VAPMonitoringElementChecks", CommandHolder.TableName);
         }
         return dtbTmp;
      }
      private DataTable LoadFilteredTable()
      {
         DataTable dtbTmp = null;
         string sqlTmp = "", subTmp = "";
         // This loader has no check-box gate. Its filter comes from CombineFilters, and the header
         // radio picks which code column is compared with Reports.Code.
         if (includeHeaderRadioButton.IsChecked)
            subTmp = CombineFilters("", StringResources.StringTable.GetString2(1240678), "", "Reports.Code", false);
         else subTmp = CombineFilters("", "ReportStructures.Code", "", "Reports.Code", false);

         // Unlike the other filtered loaders, an empty fragment does not end the method here. The
         // query is still assembled from its fixed parts, just without the prefix and filter.
         if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;

         sqlTmp = StringResources.StringTable.GetString2(1251636) + subTmp + StringResources.StringTable.GetString2(1251738);
         sqlTmp += StringResources.StringTable.GetString2(1251878);

         if (sqlTmp.Length > 0) dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: Reports", CommandHolder.TableName);
         return dtbTmp;
      }
      private DataTable LoadAlternateTable()
      {
         DataTable dtbTmp = null;

         // This loader runs only when selectNoneCheckBox is checked, the opposite gate from the
         // EmployeeSubjects loaders.
         if (!selectNoneCheckBox.IsChecked) return dtbTmp;

         string sqlTmp = "", subTmp = "";
         if (includeHeaderRadioButton.IsChecked)
            subTmp = CombineFilters("", StringResources.StringTable.GetString2(1240678), "", "Reports.Code", false);
         else subTmp = CombineFilters("", "ReportStructures.Code", "", "Reports.Code", false);

         sqlTmp = StringResources.StringTable.GetString2(1251922);
         // Here an empty CombineFilters result returns null, unlike LoadFilteredTable, which
         // builds the same fragment.
         if (subTmp.Length > 0) subTmp = StringResources.StringTable.GetString2(18716) + subTmp;
         else return null;
         sqlTmp = sqlTmp + subTmp;

         sqlTmp += StringResources.StringTable.GetString2(1252092);

         if (sqlTmp.Length > 0)
         {
            dtbTmp = Functions.GetTable(sqlTmp, DataAccessingType.Dynamic);
         }
         if (dtbTmp != null) CommandHolder.Apply(dtbTmp, "TBL: ReportDetails", CommandHolder.TableName);
         return dtbTmp;
      }
      private string BuildPrefixedValue(string value, string suffix)
      {
         // A non-empty value gets a separator resource and the suffix appended. For example, value
         // "A" with suffix "B" gives "A", the separator, then "B". An empty value gives the same
         // prefix resource used before filters, followed by the suffix. A null value throws before
         // either branch.
         if (value.ToUpper().Length > 0) return value + StringResources.StringTable.GetString2(8702) + suffix;
         else return StringResources.StringTable.GetString2(18716) + suffix;
      }
      #endregion
   }
}
