/*
 * Builds the column layout of the authority grids on this form and fills their rows from database
 * queries and lookups. Most grids follow the same pattern. First comes a name column. Then each
 * source record adds one row, keyed by an identifier from that record. The authority, number,
 * check-box and combo columns come after the rows. Three value lists built near the start are
 * shared by the combo columns of several grids: the status list, the four-state list and the
 * groups list. AfterCommitEdit handlers defined elsewhere in the class are attached to the
 * secondary and admin grids, and LoadStyle is applied at the end.
 */
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using TenTec.Windows.iGridLib;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.DataEntry.Tools {
    public partial class UsersGroupsAdministrationOLD : FormDataEntry {
        /// <summary>
        /// Run this once per form instance. Each call adds more rows through Rows.Add to the grids.
        /// It also subscribes ClampSecondaryGridValue and ClampPrimaryGridValue to AfterCommitEdit
        /// again, so a second call would add duplicate rows and make each handler fire twice per
        /// commit.
        /// </summary>
        void BuildGridsAndLoadData() {
            // Status list: two entries, value 1 and value 0, each labeled with a term looked up
            // through ProgramLanguage.Term. The secondary and admin grids use it for their status
            // combo column.
            List<IntAndString> StatusList = new List<IntAndString>();

            StatusList.Add(new IntAndString(1, ProgramLanguage.Term(StringLookup.StringPool.GetString2(248898))));
            StatusList.Add(new IntAndString(0, ProgramLanguage.Term(StringLookup.StringPool.GetString2(249018))));

            // This grid gets no rows from a query here. Its rows come from LoadCards, which runs
            // after its four OK columns exist. The headers are passed as pooled strings directly,
            // without a Term call. The menu grid's OK columns, which share two of these keys, do
            // translate their headers.
            groupAuthGrid.AddNameColumn();
            groupAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(6582), StringLookup.StringPool.GetString2(534356));
            groupAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(534372), StringLookup.StringPool.GetString2(322552));
            groupAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(534394), StringLookup.StringPool.GetString2(322568));
            groupAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(6618), StringLookup.StringPool.GetString2(115336));
            groupAuthGrid.LoadCards();

            // One row per record of the query. The row key is the record's first column as text,
            // and the visible name comes from DatabaseValues.EntryName for that same key, so key
            // and label always refer to the same record.
            formAuthGrid.AddNameColumn();
            DataTable DT = Functions.GetTable(StringLookup.StringPool.GetString2(785854), DataAccessingType.Normal);
            foreach (DataRow DR in DT.Rows) {
                iGRow R = formAuthGrid.Rows.Add();
                R.Key = DR[0].ToString();
                R.Cells[StringLookup.StringPool.GetString2(6330)].Value = DatabaseValues.EntryName(DR[0].ToString());
            }
            // The authority columns are added after all rows exist. The same key and header pairs
            // come back in the secondary, admin and ribbon grids, so changing a key here without
            // the matching lines there makes the grids disagree on that column.
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534810), Translator.Term(StringLookup.StringPool.GetString2(534842)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534872), Translator.Term(StringLookup.StringPool.GetString2(534906)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534936), Translator.Term(StringLookup.StringPool.GetString2(534968)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534998), Translator.Term(StringLookup.StringPool.GetString2(535030)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535060), Translator.Term(StringLookup.StringPool.GetString2(535092)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535156), Translator.Term(StringLookup.StringPool.GetString2(535192)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535226), Translator.Term(StringLookup.StringPool.GetString2(535264)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535298), Translator.Term(StringLookup.StringPool.GetString2(535334)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535368), Translator.Term(StringLookup.StringPool.GetString2(535404)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535438), Translator.Term(StringLookup.StringPool.GetString2(535474)));
            // A single check-box column sits among the authority fields. The same key and header
            // appear as a check box in the secondary, admin and ribbon grids as well.
            formAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(535524), Translator.Term(StringLookup.StringPool.GetString2(535558)));
            // These four authority fields close the form, secondary, admin, ribbon and report
            // grids with the same keys and headers in the same order.
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534556), Translator.Term(StringLookup.StringPool.GetString2(534580)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534618), Translator.Term(StringLookup.StringPool.GetString2(534638)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534678), Translator.Term(StringLookup.StringPool.GetString2(534704)));
            formAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534744), Translator.Term(StringLookup.StringPool.GetString2(534770)));
            // Groups list: one entry per record, with the integer column as value and the name
            // column passed through ProgramLanguage.Term as text. It feeds the two group combo
            // columns of the secondary, admin and ribbon grids. The tool grid later loads its rows
            // from the same query text.
            List<IntAndString> GroupsList = new List<IntAndString>();
            // The reader is read to its end by the loop on the next line. An empty result leaves
            // GroupsList empty, so the group combo columns are then built with an empty list.
            TBReader DR2 = Functions.GetTBReader(StringLookup.StringPool.GetString2(420014), DataAccessingType.SearchSql);
            while (DR2.Read()) GroupsList.Add(new IntAndString(DR2.GetInt(StringLookup.StringPool.GetString2(5704)), ProgramLanguage.Term(DR2.GetString(StringLookup.StringPool.GetString2(59164)))));
            // Four-state list: the first two entries repeat the status list's values 1 and 0 with
            // the same terms, then add values 2 and 3. It is passed with true as the fourth
            // argument of AddComboBox, while the status and groups lists are passed with false.
            List<IntAndString> BitList = new List<IntAndString>();
            BitList.Add(new IntAndString(1, ProgramLanguage.Term(StringLookup.StringPool.GetString2(248898))));
            BitList.Add(new IntAndString(0, ProgramLanguage.Term(StringLookup.StringPool.GetString2(249018))));
            BitList.Add(new IntAndString(2, ProgramLanguage.Term(StringLookup.StringPool.GetString2(535630))));
            BitList.Add(new IntAndString(3, ProgramLanguage.Term(StringLookup.StringPool.GetString2(535660))));

            // The secondary and admin grids read different queries but filter rows the same way,
            // except for the sign test on BillType 2. BillType 5 records are skipped. BillType 2
            // records are kept only when the pooled numeric column passes the test, and such a row
            // gets a fixed translated label instead of a bill name. Every other BillType becomes a
            // row named by DatabaseValues.BillName.
            secondaryAuthGrid.AddNameColumn();
            DT = Functions.GetTable(StringLookup.StringPool.GetString2(785938), DataAccessingType.Normal);
            foreach (DataRow DR in DT.Rows) {
                // CNumber turns the cell into a number, which is cast to int before the switch, so
                // the case labels compare whole values.
                switch ((int)Functions.CNumber(DR["BillType"])) {
                    case 5:
                        continue;
                    case 2:
                        // Example: a BillType 2 record with -1 in that column becomes a row here.
                        // With 1 it is dropped here. With 0 it fails both this test and the admin
                        // grid's above-zero test.
                        if (Functions.CNumber(DR[StringLookup.StringPool.GetString2(24814)]) < 0)
                        {
                            iGRow R = secondaryAuthGrid.Rows.Add();
                            R.Key = DR[0].ToString();
                            R.Cells[StringLookup.StringPool.GetString2(6330)].Value = Translator.Term(StringLookup.StringPool.GetString2(47662));
                        } continue;
                    default:
                        {
                            iGRow R = secondaryAuthGrid.Rows.Add();
                            R.Key = DR[0].ToString();
                            // Default rows are keyed and labeled from the record's first column,
                            // like the form grid, but the label comes from DatabaseValues.BillName
                            // instead of EntryName.
                            R.Cells[StringLookup.StringPool.GetString2(6330)].Value = DatabaseValues.BillName(DR[0].ToString());
                            continue;
                        }
                }
            }
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534810), Translator.Term(StringLookup.StringPool.GetString2(534842)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534872), Translator.Term(StringLookup.StringPool.GetString2(534906)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534936), Translator.Term(StringLookup.StringPool.GetString2(534968)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534998), Translator.Term(StringLookup.StringPool.GetString2(535030)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535060), Translator.Term(StringLookup.StringPool.GetString2(535092)));
            // All view-only number columns use width 150, DatabaseProperties.RatioFormat and the
            // same trailing arguments. These four return under the same keys in the admin grid,
            // and the first two also appear in the ribbon grid.
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535684), Translator.Term(StringLookup.StringPool.GetString2(535726)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535800), Translator.Term(StringLookup.StringPool.GetString2(535836)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535904), Translator.Term(StringLookup.StringPool.GetString2(535954)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536026), Translator.Term(StringLookup.StringPool.GetString2(536070)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            // This column's header term is looked up with the same pooled string that serves as
            // its key, unlike its neighbours, which use separate header strings.
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535138), Translator.Term(StringLookup.StringPool.GetString2(535138)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(536136), Translator.Term(StringLookup.StringPool.GetString2(536164)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535156), Translator.Term(StringLookup.StringPool.GetString2(535192)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535226), Translator.Term(StringLookup.StringPool.GetString2(535264)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535298), Translator.Term(StringLookup.StringPool.GetString2(535334)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535368), Translator.Term(StringLookup.StringPool.GetString2(535404)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535438), Translator.Term(StringLookup.StringPool.GetString2(535474)));
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536410), Translator.Term(StringLookup.StringPool.GetString2(536456)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536534), Translator.Term(StringLookup.StringPool.GetString2(536574)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536646), Translator.Term(StringLookup.StringPool.GetString2(536700)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            secondaryAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536788), Translator.Term(StringLookup.StringPool.GetString2(536836)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            // Status combo with width 150, bound to StatusList and passed false as the fourth
            // argument, the same as the admin grid's status column.
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(536918), ProgramLanguage.Term(StringLookup.StringPool.GetString2(536952)), StatusList, false, 150);
            secondaryAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(537000), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537032)));
            // Four combo columns bound to the four-state list. The admin grid has the same four
            // under the same keys. The ribbon grid turns the last two into check boxes.
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537076), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537110)), BitList, true, 150);
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537148), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537186)), BitList, true, 150);
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537228), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537274)), BitList, true, 150);
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537326), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537376)), BitList, true, 150);
            secondaryAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(535524), Translator.Term(StringLookup.StringPool.GetString2(535558)));
            // The handler is attached to the grid as a whole, so it also receives commits from the
            // group combos and authority fields added after this line.
            secondaryAuthGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(ClampSecondaryGridValue);
            // Two group combo columns of width 100 are bound to GroupsList. The admin and ribbon
            // grids repeat them with the same keys, headers and width.
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537432), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537460)), GroupsList, false, 100);
            secondaryAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537490), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537518)), GroupsList, false, 100);
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534556), Translator.Term(StringLookup.StringPool.GetString2(534580)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534618), Translator.Term(StringLookup.StringPool.GetString2(534638)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534678), Translator.Term(StringLookup.StringPool.GetString2(534704)));
            secondaryAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534744), Translator.Term(StringLookup.StringPool.GetString2(534770)));

            // The admin grid is built like the secondary grid up to the status combo. After that
            // it adds its own check boxes and a block of suffixed columns before the group combos.
            adminAuthGrid.AddNameColumn();
            DT = Functions.GetTable(StringLookup.StringPool.GetString2(786080), DataAccessingType.Normal);
            foreach (DataRow DR in DT.Rows) {
                switch ((int)Functions.CNumber(DR["BillType"])) {
                    case 5:
                        continue;
                    case 2:
                        // Here the test is above zero, the opposite of the secondary grid. Where
                        // both queries return the same BillType 2 record, a negative value puts it
                        // in the secondary grid and a positive one puts it in this grid.
                        if (Functions.CNumber(DR[StringLookup.StringPool.GetString2(24814)]) > 0)
                        {
                            iGRow R = adminAuthGrid.Rows.Add();
                            R.Key = DR[0].ToString();
                            R.Cells[StringLookup.StringPool.GetString2(6330)].Value = Translator.Term(StringLookup.StringPool.GetString2(47662));
                        } continue;
                    default:
                        {
                            iGRow R = adminAuthGrid.Rows.Add();
                            R.Key = DR[0].ToString();
                            R.Cells[StringLookup.StringPool.GetString2(6330)].Value = DatabaseValues.BillName(DR[0].ToString());
                            continue;
                        }
                }
            }
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534810), Translator.Term(StringLookup.StringPool.GetString2(534842)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534872), Translator.Term(StringLookup.StringPool.GetString2(534906)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534936), Translator.Term(StringLookup.StringPool.GetString2(534968)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534998), Translator.Term(StringLookup.StringPool.GetString2(535030)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535060), Translator.Term(StringLookup.StringPool.GetString2(535092)));
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535684), Translator.Term(StringLookup.StringPool.GetString2(535726)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535800), Translator.Term(StringLookup.StringPool.GetString2(535836)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535904), Translator.Term(StringLookup.StringPool.GetString2(535954)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536026), Translator.Term(StringLookup.StringPool.GetString2(536070)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535138), Translator.Term(StringLookup.StringPool.GetString2(535138)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(536136), Translator.Term(StringLookup.StringPool.GetString2(536164)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535156), Translator.Term(StringLookup.StringPool.GetString2(535192)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535226), Translator.Term(StringLookup.StringPool.GetString2(535264)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535298), Translator.Term(StringLookup.StringPool.GetString2(535334)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535368), Translator.Term(StringLookup.StringPool.GetString2(535404)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535438), Translator.Term(StringLookup.StringPool.GetString2(535474)));
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536410), Translator.Term(StringLookup.StringPool.GetString2(536456)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536534), Translator.Term(StringLookup.StringPool.GetString2(536574)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536646), Translator.Term(StringLookup.StringPool.GetString2(536700)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536788), Translator.Term(StringLookup.StringPool.GetString2(536836)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(536918), ProgramLanguage.Term(StringLookup.StringPool.GetString2(536952)), StatusList, false, 150);
            // The same check box the secondary grid adds after its four-state combos comes before
            // them here.
            adminAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(535524), Translator.Term(StringLookup.StringPool.GetString2(535558)));
            adminAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(537000), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537032)));
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537076), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537110)), BitList, true, 150);
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537148), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537186)), BitList, true, 150);
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537228), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537274)), BitList, true, 150);
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537326), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537376)), BitList, true, 150);
            // These two check boxes appear only in this grid.
            adminAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(537548), Translator.Term(StringLookup.StringPool.GetString2(22798)));
            adminAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(262804), Translator.Term(StringLookup.StringPool.GetString2(22850)));
            // From here on, headers of earlier columns are repeated under new keys. Each header is
            // the translated term followed by the same untranslated pooled suffix. For example,
            // this column reuses the header term of the second authority column but has its own
            // key, so the two hold separate values.
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(537576), Translator.Term(StringLookup.StringPool.GetString2(534906)) + StringLookup.StringPool.GetString2(90050));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(537612), Translator.Term(StringLookup.StringPool.GetString2(534968)) + StringLookup.StringPool.GetString2(90050));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(537646), Translator.Term(StringLookup.StringPool.GetString2(535030)) + StringLookup.StringPool.GetString2(90050));
            // Two of the view-only number columns are repeated the same way, with new keys and
            // suffixed headers but the same width and RatioFormat.
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(537680), Translator.Term(StringLookup.StringPool.GetString2(535726)) + StringLookup.StringPool.GetString2(90050), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(537724), Translator.Term(StringLookup.StringPool.GetString2(535836)) + StringLookup.StringPool.GetString2(90050), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(537762), Translator.Term(StringLookup.StringPool.GetString2(535264)) + StringLookup.StringPool.GetString2(90050));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(537802), Translator.Term(StringLookup.StringPool.GetString2(535334)) + StringLookup.StringPool.GetString2(90050));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(537840), Translator.Term(StringLookup.StringPool.GetString2(535404)) + StringLookup.StringPool.GetString2(90050));
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(537878), Translator.Term(StringLookup.StringPool.GetString2(536456)) + StringLookup.StringPool.GetString2(90050), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            adminAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(537926), Translator.Term(StringLookup.StringPool.GetString2(536574)) + StringLookup.StringPool.GetString2(90050), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            // Two check boxes reuse the headers of the last two four-state combos with the suffix
            // added. They are check boxes rather than combos, so they hold a plain on/off value.
            adminAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(537968), Translator.Term(StringLookup.StringPool.GetString2(537274)) + StringLookup.StringPool.GetString2(90050));
            adminAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(538016), Translator.Term(StringLookup.StringPool.GetString2(537376)) + StringLookup.StringPool.GetString2(90050));
            // ClampPrimaryGridValue handles commits for every column of this grid, including the
            // group combos and authority fields added after this line.
            adminAuthGrid.AfterCommitEdit += new iGAfterCommitEditEventHandler(ClampPrimaryGridValue);
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537432), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537460)), GroupsList, false, 100);
            adminAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537490), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537518)), GroupsList, false, 100);
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534556), Translator.Term(StringLookup.StringPool.GetString2(534580)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534618), Translator.Term(StringLookup.StringPool.GetString2(534638)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534678), Translator.Term(StringLookup.StringPool.GetString2(534704)));
            adminAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534744), Translator.Term(StringLookup.StringPool.GetString2(534770)));

            // The reader is opened inside a using block, so it is disposed when the loop finishes
            // or throws.
            ribbonAuthGrid.AddNameColumn();
            using (TBReader DR3 = Functions.GetTBReader(StringLookup.StringPool.GetString2(534062), DataAccessingType.SearchSql)) {
                while (DR3.Read()) {
                    iGRow R = ribbonAuthGrid.Rows.Add();
                    // The row key is the record's column named by the same pooled key that names
                    // the grid's name column.
                    R.Key = DR3[StringLookup.StringPool.GetString2(6330)].ToString();
                    // In right-to-left languages the first text column is always shown. Otherwise
                    // the second is shown unless Functions.NoText reports it empty, in which case
                    // the first is used. Example: in a left-to-right language, a record whose
                    // second column is empty shows the first column's text.
                    if (ProgramLanguage.IsRightToLeft) R.Cells[StringLookup.StringPool.GetString2(6330)].Value = DR3[StringLookup.StringPool.GetString2(58828)].ToString(); else {
                        if (Functions.NoText(DR3[StringLookup.StringPool.GetString2(58986)])) R.Cells[StringLookup.StringPool.GetString2(6330)].Value = DR3[StringLookup.StringPool.GetString2(58828)].ToString(); else R.Cells[StringLookup.StringPool.GetString2(6330)].Value = DR3[StringLookup.StringPool.GetString2(58986)].ToString();
                    }
                }
            }
            // The ribbon grid repeats the first five authority fields and two number columns of
            // the secondary and admin grids, with the same keys and headers.
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534810), Translator.Term(StringLookup.StringPool.GetString2(534842)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534872), Translator.Term(StringLookup.StringPool.GetString2(534906)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534936), Translator.Term(StringLookup.StringPool.GetString2(534968)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534998), Translator.Term(StringLookup.StringPool.GetString2(535030)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535060), Translator.Term(StringLookup.StringPool.GetString2(535092)));
            ribbonAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535684), Translator.Term(StringLookup.StringPool.GetString2(535726)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            ribbonAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(535800), Translator.Term(StringLookup.StringPool.GetString2(535836)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535156), Translator.Term(StringLookup.StringPool.GetString2(535192)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535226), Translator.Term(StringLookup.StringPool.GetString2(535264)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535298), Translator.Term(StringLookup.StringPool.GetString2(535334)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535368), Translator.Term(StringLookup.StringPool.GetString2(535404)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(535438), Translator.Term(StringLookup.StringPool.GetString2(535474)));
            ribbonAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536410), Translator.Term(StringLookup.StringPool.GetString2(536456)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            ribbonAuthGrid.AddNumberViewOnly(StringLookup.StringPool.GetString2(536534), Translator.Term(StringLookup.StringPool.GetString2(536574)), 150, DatabaseProperties.RatioFormat, "", "", "", "", null, true);
            // Two check boxes appear only in this grid. The next two use keys that are four-state
            // combos in the secondary and admin grids, but here they are check boxes with
            // Translator.Term headers.
            ribbonAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(538068), Translator.Term(StringLookup.StringPool.GetString2(538100)));
            ribbonAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(538134), Translator.Term(StringLookup.StringPool.GetString2(538168)));
            ribbonAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(537228), Translator.Term(StringLookup.StringPool.GetString2(537274)));
            ribbonAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(537326), Translator.Term(StringLookup.StringPool.GetString2(537376)));
            ribbonAuthGrid.AddCheckBox(StringLookup.StringPool.GetString2(535524), Translator.Term(StringLookup.StringPool.GetString2(535558)));
            // The group combos and the closing four authority fields match the secondary and admin
            // grids.
            ribbonAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537432), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537460)), GroupsList, false, 100);
            ribbonAuthGrid.AddComboBox(StringLookup.StringPool.GetString2(537490), ProgramLanguage.Term(StringLookup.StringPool.GetString2(537518)), GroupsList, false, 100);
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534556), Translator.Term(StringLookup.StringPool.GetString2(534580)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534618), Translator.Term(StringLookup.StringPool.GetString2(534638)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534678), Translator.Term(StringLookup.StringPool.GetString2(534704)));
            ribbonAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534744), Translator.Term(StringLookup.StringPool.GetString2(534770)));

            // Report rows are keyed by the column named with the name-column key, and the visible
            // label is another column passed through Translator.Term. The menu grid builds its
            // rows the same way from its own query.
            reportAuthGrid.AddNameColumn();
            DT = Functions.GetTable(StringLookup.StringPool.GetString2(532496), DataAccessingType.Normal);
            foreach (DataRow DR in DT.Rows) {
                iGRow R = reportAuthGrid.Rows.Add();
                R.Key = DR[StringLookup.StringPool.GetString2(6330)].ToString();
                R.Cells[StringLookup.StringPool.GetString2(6330)].Value = Translator.Term(DR[StringLookup.StringPool.GetString2(322688)].ToString());
            }
            // The first four keys and header strings are the ones groupAuthGrid uses for its OK
            // columns, added here as authority fields instead. Two more fields follow, then the
            // closing four shared with the other grids.
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(6582), Translator.Term(StringLookup.StringPool.GetString2(534356)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534372), Translator.Term(StringLookup.StringPool.GetString2(322552)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534394), Translator.Term(StringLookup.StringPool.GetString2(322568)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(6618), Translator.Term(StringLookup.StringPool.GetString2(115336)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534450), Translator.Term(StringLookup.StringPool.GetString2(534476)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534504), Translator.Term(StringLookup.StringPool.GetString2(534524)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534556), Translator.Term(StringLookup.StringPool.GetString2(534580)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534618), Translator.Term(StringLookup.StringPool.GetString2(534638)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534678), Translator.Term(StringLookup.StringPool.GetString2(534704)));
            reportAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(534744), Translator.Term(StringLookup.StringPool.GetString2(534770)));

            menuAuthGrid.AddNameColumn();
            DT = Functions.GetTable(StringLookup.StringPool.GetString2(322620), DataAccessingType.Normal);
            foreach (DataRow DR in DT.Rows) {
                iGRow R = menuAuthGrid.Rows.Add();
                R.Key = DR[StringLookup.StringPool.GetString2(6330)].ToString();
                R.Cells[StringLookup.StringPool.GetString2(6330)].Value = Translator.Term(DR[StringLookup.StringPool.GetString2(322688)].ToString());
            }
            // This grid uses OK columns rather than authority fields. Two of its keys match the
            // group grid's columns, and two others appear only here.
            menuAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(6582), Translator.Term(StringLookup.StringPool.GetString2(534356)));
            menuAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(6602), Translator.Term(StringLookup.StringPool.GetString2(21520)));
            menuAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(6638), Translator.Term(StringLookup.StringPool.GetString2(660)));
            menuAuthGrid.AddOkColumn(StringLookup.StringPool.GetString2(6618), Translator.Term(StringLookup.StringPool.GetString2(115336)));

            // The tool grid's only authority column is added before any rows, and AuthGuide is set
            // before the rows are added.
            toolAuthGrid.AddNameColumn();
            toolAuthGrid.AddAuthorityField(StringLookup.StringPool.GetString2(538206), Translator.Term(StringLookup.StringPool.GetString2(538230)));
            // The query text is the same one GroupsList was read from, but it is fetched as a
            // table with DataAccessingType.Normal rather than through a reader with SearchSql.
            DT = Functions.GetTable(StringLookup.StringPool.GetString2(420014), DataAccessingType.Normal);
            toolAuthGrid.AuthGuide = "PriceType";
            foreach (DataRow DR in DT.Rows) {
                iGRow R = toolAuthGrid.Rows.Add();
                // Rows are keyed by the integer column as text. Labels go through Translator.Term
                // here, while GroupsList labels the same column through ProgramLanguage.Term.
                R.Key = DR[StringLookup.StringPool.GetString2(5704)].ToString();
                R.Cells[StringLookup.StringPool.GetString2(6330)].Value = Translator.Term(DR[StringLookup.StringPool.GetString2(59164)].ToString());
            }
            // LoadStyle runs last, after every column and row above is in place, once for each
            // grid listed here.
            menuAuthGrid.LoadStyle();
            reportAuthGrid.LoadStyle();
            secondaryAuthGrid.LoadStyle();
            formAuthGrid.LoadStyle();
            toolAuthGrid.LoadStyle();
            adminAuthGrid.LoadStyle();
            groupAuthGrid.LoadStyle();
        }
    }
}
