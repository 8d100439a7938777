/*
 * Builds text from string-table pieces, form inputs and row values, then runs it through
 * Functions.GetTBReader or Functions.ExcuteThis. ApplyMode records the chosen mode and calls
 * LoadReport, which fills the shared reader field for report kind 22, or for kind 27 when mode 4
 * has no cost centers checked. RunReport reads values from reader's current row and from
 * OtherFilter, which also reads reader. LoadReport must therefore run before RunReport or
 * OtherFilter. In mode 4, RunReport works out an amount for each source row and runs one or two
 * more commands for that row. In mode 5, it runs a single command.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using Dalratra.Controls;

namespace Dalratra.Forms.Tools
{
    public partial class FrmEnumerateAgain
    {
        /// <summary>
        /// Returns whether the mode produced any work: mode 4 reports whether its source had rows,
        /// mode 5 whether ExcuteThis returned a positive number, and any other mode returns false.
        /// </summary>
        private bool RunReport() {
            switch (CurrentMode) {
                case 4:
                    // Only ReportKind values 22 and 27 assign a source here; both append
                    // OtherFilter and read with FromFilerXtra.
                    TBReader tbReader = null;
                    switch (ReportKind) {
                        case 22:
                            tbReader = Functions.GetTBReader(StringTable.StringTable.GetString2(1343428) + OtherFilter(), DataAccessingType.FromFilerXtra);
                            break;
                        case 27:
                            tbReader = Functions.GetTBReader(StringTable.StringTable.GetString2(1344324) + OtherFilter(), DataAccessingType.FromFilerXtra);
                            break;
                    }
                    // Each source row gets its own amount, dblA1, which feeds the commands run for
                    // that row.
                    while (tbReader.Read()) {
                        double dblA1 = 0;
                        // With a typed quantity, the amount is that quantity times the row's 22378
                        // column, so a quantity of 4 and a column value of 2.5 give 10.
                        if (QuantityInput.HasInput) {
                            dblA1 = QuantityInput.Value * tbReader.GetDouble(StringTable.StringTable.GetString2(22378));
                            // A 26258 value above 1 scales the amount again by a number looked up
                            // through text built from that value and the row's 21854 column.
                            if (tbReader.GetInt(StringTable.StringTable.GetString2(26258)) > 1) {
                                int unitId = tbReader.GetInt(StringTable.StringTable.GetString2(26258));
                                dblA1 = dblA1 * Functions.GetNumber(StringTable.StringTable.GetString2(1101034)
                                    + unitId.ToString(StringTable.StringTable.GetString2(10162))
                                    + StringTable.StringTable.GetString2(1101064)
                                    + tbReader.GetString(StringTable.StringTable.GetString2(21854))
                                    + StringTable.StringTable.GetString2(1378), DataAccessingType.FromFilerXtra);
                            }
                        } else {
                            // With no typed quantity, the amount is DatabaseValues.ItemPrice times
                            // the 22378 column. Each of HasConstant(11) to HasConstant(14) picks
                            // the matching reader column, and GetConstantText(1) to (4) is used
                            // otherwise.
                            if (PriceMethod == PriceType.FIFO) {
                                dblA1 = DatabaseValues.ItemPrice(tbReader.GetString(StringTable.StringTable.GetString2(21854)), reader.GetString("Stores_Code"),
                                    tbReader.GetInt(StringTable.StringTable.GetString2(26258)), PriceMethod, reader.GetString("RowExport"), reader.GetDouble("Quntity"), Functions.GetDateValue(reader.GetDate("DocumentDate")),
                                    HasConstant(11) ? reader.GetString("ProductionDate") : GetConstantText(1), HasConstant(12) ? reader.GetString("Ex_Date") : GetConstantText(2),
                                    HasConstant(13) ? reader.GetString("NumOfLot") : GetConstantText(3), HasConstant(14) ? reader.GetString("NumOfPallet") : GetConstantText(4), false) * tbReader.GetDouble(StringTable.StringTable.GetString2(22378));
                            } else {
                                dblA1 = DatabaseValues.ItemPrice(tbReader.GetString(StringTable.StringTable.GetString2(21854)), reader.GetString("Stores_Code"),
                                    tbReader.GetInt(StringTable.StringTable.GetString2(26258)), PriceMethod, reader.GetString("RowExport"), reader.GetDouble("Quntity"), Functions.GetDateValue(reader.GetDate("DocumentDate")),
                                    HasConstant(11) ? reader.GetString("ProductionDate") : GetConstantText(1), HasConstant(12) ? reader.GetString("Ex_Date") : GetConstantText(2),
                                    HasConstant(13) ? reader.GetString("NumOfLot") : GetConstantText(3), HasConstant(14) ? reader.GetString("NumOfPallet") : GetConstantText(4), false) * tbReader.GetDouble(StringTable.StringTable.GetString2(22378));
                            }
                        }
                        // With amount A and row columns a (21970), b (22000) and c (22024), the
                        // command carries A, a·A, b·A and c·(A + b·A − a·A). For example, A=10,
                        // a=0.1, b=0.2 and c=0.05 give 10, 1, 2 and 0.55, keyed by the row's 5704
                        // column.
                        switch (ReportKind) {
                            case 22:
                                Functions.ExcuteThis(StringTable.StringTable.GetString2(1345220) + dblA1.ToString()
                                    + StringTable.StringTable.GetString2(1345284) + (tbReader.GetDouble(StringTable.StringTable.GetString2(21970)) * dblA1).ToString()
                                    + StringTable.StringTable.GetString2(1345322) + (tbReader.GetDouble(StringTable.StringTable.GetString2(22000)) * dblA1).ToString()
                                    + StringTable.StringTable.GetString2(1345354) + (tbReader.GetDouble(StringTable.StringTable.GetString2(22024)) * (dblA1 + tbReader.GetDouble(StringTable.StringTable.GetString2(22000)) * dblA1 - tbReader.GetDouble(StringTable.StringTable.GetString2(21970)) * dblA1)).ToString()
                                    + StringTable.StringTable.GetString2(137974) + tbReader.GetString(StringTable.StringTable.GetString2(5704)));
                                // The extra export command runs only when the box is checked, once
                                // per row, after the main command for that row.
                                if (ExportCheckBox.IsChecked) {
                                    Functions.ExcuteThis(StringTable.StringTable.GetString2(1345382) + tbReader.GetString(StringTable.StringTable.GetString2(5704)) + StringTable.StringTable.GetString2(1345434));
                                }
                                break;
                            case 27:
                                Functions.ExcuteThis(StringTable.StringTable.GetString2(1347534) + dblA1.ToString()
                                    + StringTable.StringTable.GetString2(1345284) + (tbReader.GetDouble(StringTable.StringTable.GetString2(21970)) * dblA1).ToString()
                                    + StringTable.StringTable.GetString2(1345322) + (tbReader.GetDouble(StringTable.StringTable.GetString2(22000)) * dblA1).ToString()
                                    + StringTable.StringTable.GetString2(1345354) + (tbReader.GetDouble(StringTable.StringTable.GetString2(22024)) * (dblA1 + tbReader.GetDouble(StringTable.StringTable.GetString2(22000)) * dblA1 - tbReader.GetDouble(StringTable.StringTable.GetString2(21970)) * dblA1)).ToString()
                                    + StringTable.StringTable.GetString2(137974) + tbReader.GetString(StringTable.StringTable.GetString2(5704)));
                                // Kind 27 uses its own closing text here, unlike kind 22.
                                if (ExportCheckBox.IsChecked) {
                                    Functions.ExcuteThis(StringTable.StringTable.GetString2(1345382) + tbReader.GetString(StringTable.StringTable.GetString2(5704)) + StringTable.StringTable.GetString2(1347598));
                                }
                                break;
                        }
                    }
                    // The result depends on how many source rows there were, not on whether the
                    // commands succeeded.
                    return tbReader.Count > 0;
                case 5:
                    string dateText;
                    // A positive date is written as its number; zero or less uses a fixed
                    // string-table text instead.
                    if (DateInput.DateValue > 0) {
                        dateText = DateInput.DateValue.ToString();
                    } else {
                        dateText = StringTable.StringTable.GetString2(4992);
                    }
                    // Mode 5 does not loop; it runs one command built from the date text and
                    // OtherFilter.
                    return Functions.ExcuteThis(StringTable.StringTable.GetString2(1349674) + dateText + StringTable.StringTable.GetString2(8186) + OtherFilter()) > 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the filter text appended in RunReport. It starts from reader's 6330 column and
        /// adds a primary-search clause and a group clause only when each search box has a value.
        /// </summary>
        private string OtherFilter() {
            string st1 = StringTable.StringTable.GetString2(166876) + reader.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1378);
            if (!PrimarySearch.IsEmpty) {
                st1 = st1 + StringTable.StringTable.GetString2(1102450) + PrimarySearch.Value + StringTable.StringTable.GetString2(1378);
            }
            if (!GroupSearch.IsEmpty) {
                st1 = st1 + StringTable.StringTable.GetString2(19388) + DatabaseValues.GroupCondition(GroupSearch.Value, StringTable.StringTable.GetString2(418330)) + StringTable.StringTable.GetString2(8254);
            }
            // The leading text is added only when something was built, so an empty result stays
            // empty.
            if (st1.Length > 0) st1 = StringTable.StringTable.GetString2(18716) + st1;
            return st1;
        }

        /// <summary>
        /// Loads the shared reader for the given type. The type decides the checked-box
        /// precondition, the select, join, group and order text, and the value passed to
        /// StampStoreProcedure.
        /// </summary>
        private void LoadReport(int type, string filed, string cond) {
            switch (type) {
                case 10:
                    // A type with nothing checked returns early, leaving reader and LastReportKind
                    // unchanged.
                    if (ProductCheckBoxes.CheckedItems.Count == 0) return;
                    break;
                case 22:
                    if (CostCenterCheckBoxes.CheckedItems.Count == 0) {
                        // In mode 4, kind 22 with no cost centers checked falls over to kind 27
                        // with its own field and condition; that call does its own warehouse
                        // check.
                        if (CurrentMode == 4) LoadReport(27, StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(13880));
                        return;
                    }
                    break;
                case 27:
                    if (WarehouseCheckBoxes.CheckedItems.Count == 0) return;
                    break;
            }
            // Set only after the precondition passes, so it names the type whose text is built
            // below.
            LastReportKind = type;
            // The table name is the string-table prefix plus the type formatted with a fixed
            // pattern; str2 starts equal to it and is rebuilt on the next lines.
            string tableName = StringTable.StringTable.GetString2(281030) + type.ToString(StringTable.StringTable.GetString2(3008));
            string str2 = StringTable.StringTable.GetString2(281030) + type.ToString(StringTable.StringTable.GetString2(3008));
            string joinText = "";
            string selectText = "";
            if (type == 22) {
                selectText = StringTable.StringTable.GetString2(1349738);
                joinText = StringTable.StringTable.GetString2(1350058);
            } else if (type == 27) {
                selectText = StringTable.StringTable.GetString2(1350402);
                joinText = StringTable.StringTable.GetString2(1350850);
            }
            // Only types 22 and 27 get select and join text; any other type leaves both empty.
            str2 = StringTable.StringTable.GetString2(6482) + tableName + StringTable.StringTable.GetString2(1129816) + tableName
                + StringTable.StringTable.GetString2(8414) + filed + selectText + StringTable.StringTable.GetString2(157600) + str2 + joinText;
            string str3 = BuildCheckedItemsFilter(tableName + StringTable.StringTable.GetString2(8414) + cond, type);
            if (Functions.NoText(str3.Length)) {
                str3 = StringTable.StringTable.GetString2(1402) + str3 + StringTable.StringTable.GetString2(8254);
            }
            // Each further filter that yields text is joined to str3, and whatever str3 already
            // holds is wrapped first, so earlier parts are grouped before the new one is added.
            string part = getChekedDates(tableName + StringTable.StringTable.GetString2(8414) + filed);
            if (!Functions.NoText(part)) {
                if (!Functions.NoText(str3)) str3 = StringTable.StringTable.GetString2(1402) + str3 + StringTable.StringTable.GetString2(1351080);
                str3 = str3 + StringTable.StringTable.GetString2(1402) + part + StringTable.StringTable.GetString2(8254);
            }
            part = BuildSearchFilter(tableName);
            if (!Functions.NoText(part)) {
                if (!Functions.NoText(str3)) str3 = StringTable.StringTable.GetString2(1402) + str3 + StringTable.StringTable.GetString2(1351080);
                str3 = str3 + StringTable.StringTable.GetString2(1402) + part + StringTable.StringTable.GetString2(8254);
            }
            // The leading text is added only when at least one filter produced text.
            if (!Functions.NoText(str3)) str3 = StringTable.StringTable.GetString2(18716) + str3;
            string orderText = "";
            string groupText = "";
            // Grouping and ordering depend on the type and use the same table and field as the
            // select.
            if (type == 22) {
                orderText = StringTable.StringTable.GetString2(1351092);
                groupText = StringTable.StringTable.GetString2(8268) + tableName + StringTable.StringTable.GetString2(1129816) + tableName
                    + StringTable.StringTable.GetString2(8414) + filed + StringTable.StringTable.GetString2(1351182);
            } else if (type == 27) {
                orderText = StringTable.StringTable.GetString2(1351450);
                groupText = StringTable.StringTable.GetString2(8268) + tableName + StringTable.StringTable.GetString2(1129816) + tableName
                    + StringTable.StringTable.GetString2(8414) + filed + StringTable.StringTable.GetString2(1351536);
            }
            // This replaces reader, which RunReport and OtherFilter then read; StampStoreProcedure
            // runs only when rows came back.
            reader = Functions.GetTBReader(str2 + str3 + groupText + orderText, DataAccessingType.Default);
            if (reader.Count > 0) StampStoreProcedure(type);
        }

        /// <summary>
        /// Accepts every mode, so ApplyMode always goes on to the switch.
        /// </summary>
        private bool IsModeValid() {
            return true;
        }

        /// <summary>
        /// Returns true for modes 4, 5 and 6 after starting their work, and false for any other
        /// index.
        /// </summary>
        private bool ApplyMode()
        {
            CurrentMode = ModeCombo.SelectedIndex;
            if (!IsModeValid()) return true;
            {
                switch (CurrentMode)
                {
                    case 4:
                        // PriceMethod is set only in mode 4, before the load, so RunReport's price
                        // lookups use the value chosen here.
                        PriceMethod = (PriceType)Functions.CInt(amountCombo.Value);
                        LoadReport(22, "DocumentDate", StringTable.StringTable.GetString2(13880));
                        return true;
                    case 5:
                        LoadReport(22, "DocumentDate", StringTable.StringTable.GetString2(13880));
                        return true;
                    // Mode 6 does not load reader. It sends one pair of texts with the combo's
                    // SourceStatement to Functions.ThreadExcute.
                    case 6:
                        List<TowStringsValue> lisSh = new List<TowStringsValue>();
                        lisSh.Add(new TowStringsValue(StringTable.StringTable.GetString2(1351784), Term(StringTable.StringTable.GetString2(1341878))));
                        Functions.ThreadExcute(lisSh, ModeCombo.SourceStatement);
                        return true;
                }
                // Unhandled indexes reach here and report false.
                return false;
            }
        }
    }
}
