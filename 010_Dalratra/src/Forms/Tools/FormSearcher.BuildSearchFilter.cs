/*
 * Turns one data-entry control, and recursively the controls inside it, into parts of a SQL query
 * for the search result grid. Each control that is handled adds column expressions to selectList,
 * left joins to fromClause, and a matching column to resultGrid. Both strings are passed by ref,
 * so every recursive call writes into the same buffers, and tableAlias qualifies the main table's
 * columns. Lookup-style controls join their source under the alias "ss" + prefix + control name
 * and also select an Active flag. A related window builds its own select and from lists through
 * nested calls with prefix "R", then is joined as a numbered subquery that re-selects the child
 * columns by the aliases those calls return.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dalratra.Controls.Forms;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.EnterDataDalratra;
using iGrid = TenTec.Windows.iGridLib.iGrid;
using TenTec.Windows.iGridLib;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterData;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.Cells2;

namespace Dalratra.Forms.Tools
{
    public partial class FormSearcher : XtrForm
    {

        /// <summary>
        /// selectList and fromClause build up across calls. The caller's selectList ending in a
        /// line break or not decides whether this call returns a column alias. namePrefix goes in
        /// front of every alias and grid column key, so nested sets of controls do not collide.
        /// </summary>
        private string BuildSearchFilter(Control controlInUse, ref string selectList, ref string fromClause, ref string tableAlias, string namePrefix, CustomSecurityFilter externalCond)
        {
            // Nothing assigns strRet before the final block, so the return value comes only from
            // that block or from an early return of "".
            string strRet = "";
            string sTemp = "";
            string sActive = "";
            // Set only by number and date controls. It holds the alias of the raw-value column
            // that goes next to the formatted text column, and the final block adds it to the
            // returned aliases.
            string sValueColumn = "";
            string sTemp1 = "";
            string sField;
            EnterImageData img;
            XtrDataCombo cb;
            string str;
            bool bAny;
            XtrSearchData txt;
            DataValueHolder nbrcll;
            XtrDataNumber nbr;
            iGCol nbrats;
            DataValueHolder txcall;
            XtrDataText txt1;
            DataValueHolder dd1cll;
            DataDateSelector dd1;
            iGCol dd1ats;
            DataValueHolder dtcll;
            XtrDataDate asd;
            string dt1, dt2, dt3;
            List<string> subsL3;
            string ss;
            string ctl;
            XtrRelatedWindow rw;
            XtrDataTime tim;
            EnterCheckBoxData ecb;
            SpSplitSearshButton sp;
            ThreeStringsValues tps;

            // The switch matches the runtime type name as a string. A type not listed here falls
            // to default and only has its child controls visited.
            switch (controlInUse.GetType().Name)
            {
                case "EnterImageData":
                    img = (EnterImageData)controlInUse;
                    // Image controls are added only when they load their data automatically and
                    // name a field.
                    if (img.AutoLoadData && !Functions.NoText(img.SaveInField))
                    {
                        resultGrid.Cols.Add(img.Name, Functions.IsEmpty(ProgramLanguage.Term(img.Word), img.SaveInField), 150).Tag = ValueType.Image;
                        // Selects a translated Yes or No, based on whether the image column is
                        // null, instead of the image data itself.
                        selectList = selectList + ", case when " + tableAlias + "." + img.SaveInField + " is null then '" + Translator.Term("No") + "' else '" + Translator.Term("Yes") + "' end as " + img.Name;
                    }
                    break;

                case "XtrDataCombo":
                    cb = (XtrDataCombo)controlInUse;
                    if (cb.SaveInField.Length > 0 && cb.Text.Length > 0)
                    {
                        // ValueMember combos store a key, so the display text has to come from a
                        // joined source.
                        if (cb.ValueType == XtrComboValueType.ValueMember)
                        {
                            // With no source statement, the combo's own items become an inline
                            // VALUES table.
                            if (cb.SourceStatement.Length < 1)
                            {
                                // Nothing is added when there are no items or the server version
                                // is below 10. This branch needs the VALUES row-constructor
                                // syntax.
                                if (cb.Items.Count == 0 || cb.ValueType == XtrComboValueType.Text || DatabaseProperties.ServerVersion < 10) return "";
                                sTemp = "ss" + namePrefix + controlInUse.Name;
                                str = "(values ";
                                bAny = false;
                                foreach (object it in cb.Items)
                                {
                                    // Items that are not XtrComboboxItem, or that have no value,
                                    // are skipped. bAny records whether any row was written.
                                    if (it is XtrComboboxItem && !Functions.NoValue(((XtrComboboxItem)it).Value))
                                    {
                                        if (bAny) str = str + ",";
                                        bAny = true;
                                        str = str + "(";
                                        switch (cb.ValueMemberType)
                                        {
                                            case XtrValueMemberType.Number:
                                                str = str + Functions.CString(((XtrComboboxItem)it).Value);
                                                break;
                                            default:
                                                // Text keys are quoted and their single quotes
                                                // doubled. Number keys are written as they stand.
                                                str = str + "'" + Functions.CString(((XtrComboboxItem)it).Value).Replace("'", "''") + "'";
                                                break;
                                        }
                                        // Example: items 1 "Red" and 2 "Blue" with a Number type
                                        // give "(values (1, 'Red'),(2, 'Blue')", which is then
                                        // closed as "... as ssCbo(Value, Text)".
                                        str = str + ", '" + (((XtrComboboxItem)it).Text ?? "").Replace("'", "''") + "')";
                                    }
                                }
                                // The grid column, select column and join are added only if at
                                // least one row was written. An empty VALUES list would not be
                                // valid SQL.
                                if (bAny)
                                {
                                    resultGrid.Cols.Add(namePrefix + controlInUse.Name, cb.Text, 150);
                                    str = str + ") as " + sTemp + "(Value, Text)";
                                    selectList = selectList + "," + sTemp + ".Text as " + namePrefix + controlInUse.Name;
                                    fromClause = fromClause + " left join " + str + " on " + tableAlias + "." + cb.SaveInField + " = " + sTemp + ".Value";
                                }
                                else
                                {
                                    sTemp = "";
                                }
                            }

                            else
                            {
                                // Source-statement combos select the stored key under namePrefix +
                                // SaveInField as well as the display text aliased by control name.
                                resultGrid.Cols.Add(namePrefix + controlInUse.Name, cb.Text, 150);
                                sTemp1 = "";
                                sTemp = "ss" + namePrefix + controlInUse.Name;
                                if (selectList.Length > 0) selectList = selectList + ",";
                                selectList = selectList + tableAlias + "." + cb.SaveInField + " as " + namePrefix + cb.SaveInField;
                                if (Functions.NoText(cb.MyDisplayField))
                                {
                                    // Each DisplayMember field becomes a separate qualified column
                                    // on its own line. The control-name alias after the loop
                                    // applies only to the last one.
                                    foreach (var s in cb.DisplayMember.Split(','))
                                    {
                                        sField = s;
                                        if (sTemp1.Length > 0) sTemp1 += "," + Environment.NewLine;
                                        sTemp1 = sTemp1 + sTemp + "." + sField;
                                    }
                                }
                                else
                                {
                                    sTemp1 = sTemp + "." + cb.MyDisplayField.Replace(",", "," + Environment.NewLine + sTemp + ".").Replace(",", "," + sTemp + ".");
                                }

                                selectList = selectList + "," + sTemp1 + " as " + namePrefix + controlInUse.Name;

                                // The Active column is read from the joined source only when a
                                // default security condition exists for that source type.
                                // Otherwise the constant below keeps the same alias present.
                                sActive = DatabaseValues.DefaultSearchSecurityCondition(DatabaseValues.GetSourceType(cb.SourceStatement), externalCond);
                                if (sActive.Length > 0)
                                {
                                    selectList = selectList + ", " + sTemp + ".Active as " + namePrefix + sTemp + "Active";
                                }
                                else
                                {
                                    selectList = selectList + ", CAST(0 as bit) as " + namePrefix + sTemp + "Active";
                                }

                                // A full SELECT is wrapped as a derived table in parentheses.
                                // Anything else is joined directly as a table or view name.
                                if (StatementsTools.IsSelectStatement(cb.SourceStatement))
                                {
                                    fromClause = fromClause + " left join (" + cb.SourceStatement + ") as " + sTemp + " on " + tableAlias + "." + cb.SaveInField + " = " + sTemp + "." + cb.ValueMember;
                                }
                                else
                                {
                                    fromClause = fromClause + " left join " + cb.SourceStatement + " " + sTemp + " on " + tableAlias + "." + cb.SaveInField + " = " + sTemp + "." + cb.ValueMember;
                                }
                            }
                        }
                        else
                        {
                            // Combos that store their text select the column directly. The grid
                            // column here is keyed by SaveInField without namePrefix.
                            resultGrid.Cols.Add(cb.SaveInField, cb.Text, 150).Tag = ValueType.Search;
                            selectList = selectList + "," + tableAlias + "." + cb.SaveInField;
                        }
                    }
                    else return "";
                    break;

                case "XtrSearchData":
                    txt = (XtrSearchData)controlInUse;
                    if (txt.SaveInField.Length > 0 && txt.Text.Length > 0)
                    {
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, txt.Text, 150).Tag = ValueType.Search;
                        sTemp = "ss" + namePrefix + controlInUse.Name;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + tableAlias + "." + txt.SaveInField + " as " + namePrefix + txt.SaveInField;

                        // Each return field is wrapped in isnull(..., ''), so an unmatched join
                        // shows empty text rather than NULL.
                        foreach (var s in txt._retFlds.Split(','))
                        {
                            sField = s;
                            if (sTemp1.Length > 0) sTemp1 += "," + Environment.NewLine;
                            sTemp1 = sTemp1 + "isnull(" + sTemp + "." + sField + ", '')";
                        }

                        selectList = selectList + "," + sTemp1 + " as " + namePrefix + controlInUse.Name;
                        // When the saved field has the same name as the control, the display alias
                        // would repeat the key alias from the line above. Adding "_Text" to the
                        // end of selectList renames the display column.
                        if (Functions.IsEqualString(txt.SaveInField, controlInUse.Name)) selectList = selectList + "_Text";

                        sActive = DatabaseValues.DefaultSearchSecurityCondition(txt.SearchAutoType, externalCond);
                        if (sActive.Length > 0)
                        {
                            selectList = selectList + ", " + sTemp + ".Active as " + namePrefix + sTemp + "Active";
                        }
                        else
                        {
                            selectList = selectList + ", CAST(0 as bit) as " + namePrefix + sTemp + "Active";
                        }
                        // The search source is joined on its id field, matched against the stored
                        // key.
                        fromClause = fromClause + " left join " + txt._srhsource + " " + sTemp + " on " + tableAlias + "." + txt.SaveInField + " = " + sTemp + "." + txt._idField;
                    }
                    else return "";
                    break;

                case "XtrDataNumber":
                    // The DataValueHolder becomes the grid column's Tag further down and marks the
                    // column as a number.
                    nbrcll = new DataValueHolder(ValueType.Number);
                    nbr = (XtrDataNumber)controlInUse;
                    nbrats = null;
                    if (nbr.SaveInField.Length > 0 && nbr.Text.Length > 0)
                    {
                        nbrats = resultGrid.Cols.Add(namePrefix + controlInUse.Name, nbr.Text, 150);
                        if (selectList.Length > 0) selectList = selectList + ",";
                        // Two columns are selected: a varchar(50) text form for display, and the
                        // raw value under the _Value suffix.
                        selectList = selectList + "convert(varchar(50), " + tableAlias + "." + nbr.SaveInField + ") as " + namePrefix + controlInUse.Name
                            + "," + tableAlias + "." + nbr.SaveInField + " as " + namePrefix + controlInUse.Name + "_Value";
                    }
                    else if (checkNullFields && nbr.ValueEquation.Length > 0 && nbr.Text.Length > 0)
                    {
                        nbrats = resultGrid.Cols.Add(namePrefix + controlInUse.Name, nbr.Text, 150);
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + "convert(varchar(50), (" + Functions.ToSQLSelect(nbr.ValueEquation, tableAlias) + ")) as " + namePrefix + controlInUse.Name
                            + "," + Functions.ToSQLSelect(nbr.ValueEquation, tableAlias) + " as " + namePrefix + controlInUse.Name + "_Value";
                    }
                    else return "";
                    // The return string then names both columns. For example, prefix "R" and name
                    // "nbrQty" give "RnbrQty,RnbrQty_Value".
                    sValueColumn = namePrefix + controlInUse.Name + "_Value";
                    nbrats.Tag = nbrcll;
                    // Sorting by value makes the column order numerically rather than as text.
                    nbrats.SortType = iGSortType.ByValue;
                    break;

                case "XtrDataText":
                    txcall = new DataValueHolder(ValueType.Text);
                    txt1 = (XtrDataText)controlInUse;
                    if (txt1.SaveInField.Length > 0 && txt1.Text.Length > 0)
                    {
                        // Text controls select the column as it stands, with the grid Tag marking
                        // it as text.
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, txt1.Text, 150).Tag = txcall;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + tableAlias + "." + txt1.SaveInField + " as " + namePrefix + controlInUse.Name;
                    }
                    else if (checkNullFields && txt1.ValueEquation.Length > 0 && txt1.Text.Length > 0)
                    {
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, txt1.Text, 150).Tag = txcall;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + "(" + Functions.ToSQLSelect(txt1.ValueEquation, tableAlias) + ") as " + namePrefix + controlInUse.Name;
                    }
                    else return "";
                    break;

                case "DataDateSelector":
                    dd1cll = new DataValueHolder(ValueType.Date);
                    dd1 = (DataDateSelector)controlInUse;
                    // Unlike the other controls, this one needs no caption. The header is always
                    // the translated word "Date".
                    if (dd1.SaveInField.Length > 0)
                    {
                        dd1ats = resultGrid.Cols.Add(namePrefix + controlInUse.Name, ProgramLanguage.Term("Date"), 150);
                        dd1ats.Tag = ValueType.Date;
                        dd1ats.SortType = iGSortType.ByValue;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        // CONVERT style 103 gives dd/mm/yyyy text for display, and the raw column
                        // is kept as _Value for sorting.
                        selectList = selectList + "convert(varchar(10), " + tableAlias + "." + dd1.SaveInField + ", 103) as " + namePrefix + controlInUse.Name
                            + "," + tableAlias + "." + dd1.SaveInField + " as " + namePrefix + controlInUse.Name + "_Value";
                        sValueColumn = namePrefix + controlInUse.Name + "_Value";
                        // This replaces the ValueType.Date tag set above, so the column ends up
                        // tagged with the DataValueHolder.
                        dd1ats.Tag = dd1cll;
                    }
                    break;

                case "XtrDataDate":
                    dtcll = new DataValueHolder(ValueType.Date);
                    asd = (XtrDataDate)controlInUse;
                    if (asd.SaveInField.Length > 0 && asd.Text.Length > 0)
                    {
                        dd1ats = resultGrid.Cols.Add(namePrefix + controlInUse.Name, asd.Text, 150);
                        dd1ats.SortType = iGSortType.ByValue;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + "convert(varchar(10), " + tableAlias + "." + asd.SaveInField + ", 103) as " + namePrefix + controlInUse.Name
                            + "," + tableAlias + "." + asd.SaveInField + " as " + namePrefix + controlInUse.Name + "_Value";
                        sValueColumn = namePrefix + controlInUse.Name + "_Value";
                        dd1ats.Tag = dtcll;
                    }
                    else if (checkNullFields && asd.ValueEquation.Length > 0 && asd.Text.Length > 0)
                    {
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, asd.Text, 150).Tag = dtcll;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + "convert(varchar(10), (" + Functions.ToSQLSelect(asd.ValueEquation, tableAlias) + "), 103) as " + namePrefix + controlInUse.Name
                            + ", (" + Functions.ToSQLSelect(asd.ValueEquation, tableAlias) + ") as " + namePrefix + controlInUse.Name + "_Value";
                        sValueColumn = namePrefix + controlInUse.Name + "_Value";
                    }
                    break;

                case "EnterMoiDataRelationN1":
                    dt2 = "";
                    dt1 = "";
                    rw = (XtrRelatedWindow)controlInUse;
                    dt3 = rw.SaveInTable;
                    // The counter gives each related window its own subquery alias, for example
                    // tt1 and then tt2 within the same form.
                    relationCounter++;
                    ss = "tt" + relationCounter.ToString("0");
                    subsL3 = new List<string>();
                    ctl = "";
                    foreach (Control ctl2 in controlInUse.Controls)
                    {
                        // Child controls write into local buffers. dt2 collects the select list,
                        // dt1 collects joins, and dt3 starts as the related table name, which is
                        // used as the alias for the child columns.
                        ctl = BuildSearchFilter(ctl2, ref dt2, ref dt1, ref dt3, "R", CustomSecurityFilter.None);
                        // Only child calls that returned an alias are kept. These are the columns
                        // the outer query re-selects from the subquery.
                        if (ctl.Length > 1) subsL3.Add(ctl);
                    }
                    foreach (string s in subsL3)
                    {
                        if (s.Trim().Length > 0)
                        {
                            if (selectList.Length > 0) selectList = selectList + ",";
                            // Each returned alias is qualified with the subquery alias in the
                            // outer select list.
                            selectList = selectList + ss + "." + s;
                        }
                    }
                    if (dt2.Length > 0) dt2 = dt2 + ",";
                    // The guide field is always added to the subquery's select list so the join
                    // below has a key to match on.
                    dt2 = dt2 + dt3 + "." + rw.DataMainGuideField;
                    // Result shape: "left join (select <child columns>, T.Guide from T <child
                    // joins>) as tt1 on <alias>.ID = tt1.Guide".
                    fromClause = fromClause + " left join (select " + dt2 + " from " + dt3 + " " + dt1 + ") as " + ss
                        + " on " + tableAlias + ".ID = " + ss + "." + rw.DataMainGuideField;
                    // Returns "" whatever the children added, so this window's columns are not
                    // passed further up.
                    return "";

                case "XtrDataTime":
                    tim = (XtrDataTime)controlInUse;
                    if (tim.SaveInField.Length > 0 && tim.Text.Length > 0)
                    {
                        // CONVERT style 108 yields hh:mi:ss, and varchar(5) keeps only hh:mi.
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, tim.Text, 150).CellStyle.FormatString = "{0:HH:mm}";
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + "convert(varchar(5), " + tableAlias + "." + tim.SaveInField + ", 108) as " + namePrefix + controlInUse.Name;
                    }
                    // A linked date control adds a second column with the same control name plus
                    // "_Date".
                    if (tim.RelatedDateValue != null)
                    {
                        if (tim.RelatedDateValue.Text.Length > 0)
                        {
                            resultGrid.Cols.Add(namePrefix + controlInUse.Name + "_Date", tim.RelatedDateValue.Text, 150).CellStyle.FormatString = "{0:" + DatabaseProperties.ShortDateFormat + "}";

                            if (selectList.Length > 0) selectList = selectList + ",";
                            // The date part is read from the same field as the time, formatted
                            // with style 103.
                            selectList = selectList + "convert(varchar(10), " + tableAlias + "." + tim.SaveInField + ", 103) as "
                                + namePrefix + controlInUse.Name + "_Date";
                        }
                    }
                    break;

                case "EnterCheckBoxData":
                    ecb = (EnterCheckBoxData)controlInUse;
                    if (ecb.SaveInField.Length > 0 && ecb.CheckBoxText.Length > 0)
                    {
                        // The column is shown as a check box cell holding the selected field's
                        // value.
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, ecb.CheckBoxText, 150).CellStyle.Type = iGCellType.Check;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + tableAlias + "." + ecb.SaveInField + " as " + namePrefix + controlInUse.Name;
                    }
                    else return "";
                    break;

                case "EnterMoiDataGroupBox":
                    // A group box directly inside a related window adds nothing here, and its
                    // children are not visited through it.
                    if (controlInUse.Parent is XtrRelatedWindow)
                    {
                        return "";
                    }
                    // Any other group box only passes its children through, using the same buffers
                    // and prefix.
                    foreach (Control ctl2 in controlInUse.Controls)
                    {
                        BuildSearchFilter(ctl2, ref selectList, ref fromClause, ref tableAlias, namePrefix, CustomSecurityFilter.None);
                    }
                    break;

                case "XtrDataLabel":
                    // Labels contribute nothing.
                    break;

                case "SpSplitSearshButton":
                    sp = (SpSplitSearshButton)controlInUse;
                    tps = Functions.GetSearchInformation(sp.SearchAutoType);
                    // sTemp1 starts with the type's field list, so the isnull-wrapped return
                    // fields are added after those fields in the same column list.
                    sTemp1 = Statics.GetTypeFields(sp.SearchAutoType);
                    if (sp.SaveInField1.Length > 0 && sp.Word1.Length > 0)
                    {
                        // The caption comes from Word1 translated through Term, and the stored key
                        // comes from SaveInField1.
                        resultGrid.Cols.Add(namePrefix + controlInUse.Name, Term(sp.Word1), 150).Tag = ValueType.Search;
                        sTemp = "ss" + namePrefix + controlInUse.Name;
                        if (selectList.Length > 0) selectList = selectList + ",";
                        selectList = selectList + tableAlias + "." + sp.SaveInField1 + " as " + namePrefix + sp.SaveInField1;

                        foreach (var s in tps.Value1.Split(','))
                        {
                            sField = s;
                            if (sTemp1.Length > 0) sTemp1 += "," + Environment.NewLine;
                            sTemp1 = sTemp1 + "isnull(" + sTemp + "." + sField + ", '')";
                        }

                        selectList = selectList + "," + sTemp1 + " as " + namePrefix + controlInUse.Name;

                        sActive = DatabaseValues.DefaultSearchSecurityCondition(sp.SearchAutoType, externalCond);
                        if (sActive.Length > 0)
                        {
                            selectList = selectList + ", " + sTemp + ".Active as " + namePrefix + sTemp + "Active";
                        }
                        else
                        {
                            selectList = selectList + ", CAST(0 as bit) as " + namePrefix + sTemp + "Active";
                        }
                        // The default search source for the type is joined on its ID column.
                        fromClause = fromClause + " left join " + DatabaseValues.DefaultSearchSource(sp.SearchAutoType) + " " + sTemp + " on " + tableAlias + "." + sp.SaveInField1 + " = " + sTemp + ".ID";
                    }
                    else return "";
                    break;

                default:
                    // Unknown containers pass their children through with the same buffers and
                    // prefix. Child controls can then be found at any depth.
                    foreach (Control ctl2 in controlInUse.Controls)
                    {
                        BuildSearchFilter(ctl2, ref selectList, ref fromClause, ref tableAlias, namePrefix, CustomSecurityFilter.None);
                    }
                    break;
            }

            // Adding the line break marks this call's columns as ended. A later call whose own
            // branch added nothing then sees the line break and returns "".
            if (selectList.Trim().Length > 0 && !selectList.EndsWith(Environment.NewLine))
            {
                selectList = selectList + Environment.NewLine;
                if (!Functions.NoText(sValueColumn)) sValueColumn = "," + sValueColumn;
                // The returned aliases are this control's prefixed name, plus ",<name>_Value" when
                // a value column was recorded.
                if (strRet.Length < 1) strRet = namePrefix + controlInUse.Name + sValueColumn;
            }

            // fromClause is ended with a line break in the same way, so each join sits on its own
            // line.
            if (fromClause.Trim().Length > 0 && !fromClause.EndsWith(Environment.NewLine)) fromClause = fromClause + Environment.NewLine;
            return strRet;
        }

    }
}
