/*
 * Builds the SQL text that lists the source form's records for searching, and adds columns to
 * resultGrid for a joined grid. It resets resultCount, then walks sourceForm's controls so
 * BuildSearchFilter can extend the join text, the field list and the table name by reference. Key
 * values, extra conditions and the data condition are then gathered into one filter clause. When
 * JoinGrid has a show statement, main field and save table, the statement is wrapped with that
 * grid's own select and resultGrid gains one column per described join column. The result is
 * stored in searchText and returned.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.DataEntry;
using Dalratra.Controls.XtraControls.XtrGrid;
using Dalratra.Classes.Database;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using statics_Class = Dalratra.Classes.Statics;
using Dalratra.Controls;
using TALNEVAN.EmployeeController;
namespace Dalratra.Forms.Tools
{
    /// <summary>
    /// For Search
    /// </summary>
    public partial class FormSearcher : Dalratra.Controls.Forms.XtrForm
    {
        #region Shows
        public string GetShowStatementOfForm()
        {
            resultCount = 0;
            // Starts as the view table but is passed by ref to BuildSearchFilter, so every later
            // use takes whatever name the controls leave in it.
            string primaryTableNameToUse = sourceForm.ViewFromTable;
            //שדות התצוגה
            string ShowStields = "";
            //שמות המקורות
            string JoinForThisForm = primaryTableNameToUse + StringResources.StringTable.GetString2(1565270) + primaryTableNameToUse + "." + sourceForm.GuideField + StringResources.StringTable.GetString2(1565304) + sourceForm.GuideField;
            string tables, sqlStatement;
            // Runs from the last control index down to zero, so the join and field texts grow in
            // reverse control order.
            for (int controlIndex = sourceForm.Controls.Count - 1; controlIndex > -1; controlIndex--)
            {
                BuildSearchFilter(sourceForm.Controls[controlIndex], ref JoinForThisForm, ref ShowStields, ref primaryTableNameToUse, StringResources.StringTable.GetString2(1394680), CustomSecurityFilter.None);
            }

            // Collects filter parts separated by ", "; a KeysToSave item with Value1 "Id" and
            // Value2 "a'b" adds "Table.Id= 'a''b'".
            string keysToshowInGrid = "";
            foreach (TowStringsValue KeyTOSave in sourceForm.KeysToSave.Items)
            {
                if (keysToshowInGrid.Length > 0)
                    keysToshowInGrid += ", ";
                keysToshowInGrid += primaryTableNameToUse + "." + KeyTOSave.Value1 + "= '" + EscapeSqlText(KeyTOSave.Value2) + "'";
            }
            // Extra conditions are joined with " And " and added as a single brace-opened part, so
            // they count as one entry in the list built above.
            if (sourceForm.ExtraConditions != null)
            {
                string keysFilterToSave = "";
                foreach (TowStringsValue KeyTOSave in sourceForm.ExtraConditions)
                {
                    TowStringsValue FilterKey = KeyTOSave;
                    if (!Functions.NoText(keysFilterToSave))
                        keysFilterToSave += " And ";
                    keysFilterToSave += primaryTableNameToUse + "." + FilterKey.Value1 + "= '" + EscapeSqlText(FilterKey.Value2) + "'";
                }

                if (!Functions.NoText(keysFilterToSave))
                {
                    if (keysToshowInGrid.Length > 0)
                        keysToshowInGrid += ", ";
                    keysToshowInGrid += "{" + keysFilterToSave + StringResources.StringTable.GetString2(8254);
                }

            }
            // The condition is trimmed and upper-cased before [GROUP] and [USER] are replaced, so
            // the tokens match in any case, but every literal in the condition also ends up
            // upper-case.
            if (!Functions.NoText(sourceForm.DataCondition))
            {
                string StaticVariable = sourceForm.DataCondition.Trim().ToUpper().Replace("[GROUP]", "'" + EscapeSqlText(Statics.CurrentGroup) + "'").Replace("[USER]", "'" + EscapeSqlText(Statics.CurrentUser) + "'");
                // A brace at position 0 or 1 does not trigger GetCommand; the later check at index
                // >= 0 still sees it.
                if (StaticVariable.IndexOf("{") > 1)
                    StaticVariable = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.GetCommand(StaticVariable, sourceForm);
                bool GoToNext = true;
                if (StaticVariable.ToUpper().IndexOf("{") >= 0)
                {
                    // Each current-user item replaces its "User."-named token with its value, or a
                    // default text when the value is empty; GoToNext is then cleared so no table
                    // prefix is added below.
                    foreach (TowStringsValue userData in Dalratra.Classes.Database.UserProperties.Group.CurrenctUserData.Items)
                    {
                        TowStringsValue sv = userData;
                        StaticVariable = Dalratra.Forms.DataEntry.Custumize.Tools.StatementsTools.Replace(StaticVariable, "User." + sv.Value1 + StringResources.StringTable.GetString2(6358), Functions.IsEmpty(sv.Value2, StringResources.StringTable.GetString2(4992)));
                    }
                    GoToNext = false;
                }
                // Conditions holding "@" or "?" are appended as they are, without a separator;
                // those still holding a brace get their own " Where " part.
                if (StaticVariable.IndexOf("@") >= 0 || StaticVariable.IndexOf("?") >= 0)
                    keysToshowInGrid += StaticVariable;
                else if (StaticVariable.IndexOf("{") >= 0)
                {
                    if (!Functions.NoText(keysToshowInGrid))
                        keysToshowInGrid += ", ";
                    keysToshowInGrid += " Where " + StaticVariable + StringResources.StringTable.GetString2(15662);
                }
                else
                {
                    if (keysToshowInGrid.Length > 0)
                        keysToshowInGrid += ", ";
                    // A plain condition without a dot is qualified with the table name: "active =
                    // 1" becomes "ACTIVE = 1" and is written as "Table.ACTIVE = 1" after the
                    // resource text.
                    if (GoToNext && StaticVariable.IndexOf("{") < 0 && StaticVariable.IndexOf(".") < 0)
                        keysToshowInGrid += StringResources.StringTable.GetString2(8186) + primaryTableNameToUse + "." + StaticVariable;
                    else
                        keysToshowInGrid += StringResources.StringTable.GetString2(8186) + StaticVariable;
                }
            }

            // The clause is prefixed with " Where " only when it holds more than three characters.
            if (keysToshowInGrid.Length > 3)
                keysToshowInGrid = " Where " + keysToshowInGrid;
            sqlStatement = "Select " + primaryTableNameToUse + ShowStields + keysToshowInGrid;
            // The final text holds the select twice: once passed through FormatStoredNumber before
            // the join text, and once as it is after it.
            sqlStatement = StringResources.StringTable.GetString2(6482) + FormatStoredNumber(sqlStatement) + JoinForThisForm + sqlStatement;
            if (!Functions.NoText(JoinGrid))
            {
                if (Functions.NoText(JoinGrid.ShowStatement) != true && Functions.NoText(JoinGrid.MainField) != true && Functions.NoText(JoinGrid.SaveinTable) != true)
                {
                    tables = "";
                    string From_Extra = "";
                    // MainField is split on commas and blank pieces are skipped; each field adds
                    // one equality to From_Extra and one column aliased as the guide field to
                    // tables.
                    foreach (string SaveToSbMainFormField in JoinGrid.MainField.Split(char.Parse(",")))
                    {
                        if (SaveToSbMainFormField.Trim().Length > 0)
                        {
                            if (From_Extra.Length > 0)
                                From_Extra += StringResources.StringTable.GetString2(92828);
                            if (tables.Length > 0)
                                tables += StringResources.StringTable.GetString2(950910);

                            From_Extra += JoinGrid.SaveinTable + "." + SaveToSbMainFormField + "= " + SaveToSbMainFormField;
                            tables += StringResources.StringTable.GetString2(1565384) + SaveToSbMainFormField + " As " + sourceForm.GuideField;

                        }
                    }
                    string SpecialForEntry = JoinGrid.ShowStatement.Replace("{0}", StringResources.StringTable.GetString2(8186));
                    // When the upper-cased show statement contains the resource text, its first
                    // seven characters are dropped and the join conditions are put in front; a
                    // statement shorter than seven characters would make Substring throw.
                    if (SpecialForEntry.ToUpper().Contains(StringResources.StringTable.GetString2(6464)))
                        SpecialForEntry = StringResources.StringTable.GetString2(6482) + From_Extra + StringResources.StringTable.GetString2(937624) + SpecialForEntry.Substring(7);

                    string keys = "";
                    foreach (TowStringsValue Ditem in JoinGrid.KeysToSave)
                    {

                        if (keys.Length > 0)
                            keys += ", ";
                        keys += JoinGrid.SaveinTable + "." + Ditem.Value1 + "= '" + EscapeSqlText(Ditem.Value2) + "'";
                    }
                    // Number values are written bare, so Name "Qty" with value 5 gives
                    // "SaveTable.Qty= 5"; every other type is quoted after its quotes are doubled.
                    foreach (ObjectValue OValue in JoinGrid.ExtraValuesToSave)
                    {
                        if (keys.Length > 0)
                            keys += ", ";
                        switch (OValue.ValueType)
                        {
                            case global::ValueType.Number:
                                keys += JoinGrid.SaveinTable + "." + OValue.Name + "= " + Functions.CString(OValue.Value) + "";
                                break;
                            default:
                                keys += JoinGrid.SaveinTable + "." + OValue.Name + "= '" + EscapeSqlText(Functions.CString(OValue.Value)) + "'";
                                break;

                        }
                    }
                    if (keys.Length > 0)
                        keys = " Where " + keys;
                    SpecialForEntry += StringResources.StringTable.GetString2(8186) + keys;
                    // Wraps the built search statement inside the join grid's statement, with the
                    // aliased main-field columns last.
                    sqlStatement = StringResources.StringTable.GetString2(1565448) + SpecialForEntry + StringResources.StringTable.GetString2(1565494) + sqlStatement + StringResources.StringTable.GetString2(1565538) + tables;

                    // Every added column caption starts with the translated term and a dot.
                    string captionPrefix = ProgramLanguage.Term(StringResources.StringTable.GetString2(197106)) + ".";
                    string columnKey = "";
                    // Columns with no tag, an empty key or the reserved key are skipped, and only
                    // tags of type XtrColInformations add a column, 125 wide and carrying the same
                    // tag.
                    foreach (iGCol joinColumn in JoinGrid.Cols)
                    {
                        if (joinColumn.Tag == null || Functions.NoText(joinColumn.Key))
                            continue;
                        columnKey = Functions.CString(joinColumn.Key);
                        if (joinColumn.Key.ToUpper() == StringResources.StringTable.GetString2(178634))
                            continue;
                        if (!Functions.NoText(joinColumn.Tag) && joinColumn.Tag is XtrColInformations)
                        {
                            XtrColInformations columnInformations = (XtrColInformations)joinColumn.Tag;
                            // Item-unit columns put the source name in front of the key; other
                            // columns with a source name get a resource suffix after the key
                            // instead.
                            if (columnInformations.ColType == XtrColType.ItemUnit)
                            {
                                if (!Functions.NoText(columnInformations.SourceNameInShowStatement))
                                    columnKey = columnInformations.SourceNameInShowStatement + Functions.CString(joinColumn.Key);
                            }
                            else if (!Functions.NoText(columnInformations.SourceNameInShowStatement))
                                columnKey = Functions.CString(joinColumn.Key) + StringResources.StringTable.GetString2(937644);
                            else
                                columnKey = Functions.CString(joinColumn.Key);
                            resultGrid.Cols.Add(columnKey, captionPrefix + joinColumn.Text, 125).Tag = joinColumn.Tag;
                        }
                    }
                }
            }

            // Kept in searchText so other members of the form can read the last statement built.
            searchText = sqlStatement;
            return sqlStatement;
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside one quoted SQL literal, for example
        /// "a'b" becomes "a''b"; null is returned as null.
        /// </summary>
        private static string EscapeSqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion
    }
}
