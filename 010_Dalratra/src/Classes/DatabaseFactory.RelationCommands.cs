/*
 * Writes relation records between numbered nodes as command text built from table strings and
 * passed to ExecuteCommand. WriteRelation, reached through CreateRelation, and MadePhoneConection
 * each build a main command. When TrackRelations is set, they first ask RelationExists whether a
 * matching row is present and skip the write if it is. Afterwards, under TrackRelations, both ends
 * of the link go through EnsureRelationRecord. That method shares the ReportedErrors list and two
 * readers across calls: the first call creates them, and later calls use the list to skip node and
 * text pairs already handled.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Dalratra.Classes
{
    public partial class DatabaseFactory
    {
        /// <summary>
        /// Joins the fixed table strings with rowIndex as text, tel and name into one command, and
        /// returns the integer ExecuteCommand gives back.
        /// </summary>
        private int ExecuteRelationCommand(int rowIndex, string tel, string name) => ExecuteCommand(PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1630444), NumberFormatter.Format(ref rowIndex, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1402), tel, StringTable.StringTable.GetString2(209602), name, StringTable.StringTable.GetString2(8254) }, PrinterSetup.Concat));
        /// <summary>
        /// An empty extension makes WriteRelation build its default extension from rowIndex and
        /// parent.
        /// </summary>
        private void CreateRelation(int parent, int rowIndex, string tel, string name, ErrorLevel waitConn) => WriteRelation(parent, rowIndex, tel, name, waitConn, "");
        /// <summary>
        /// Returns true as soon as one lookup counts above zero. The first looks up num alone, and
        /// when it finds something the second query never runs. Callers fill the slots differently:
        /// MadePhoneConection sends name as extension and number as tel, while WriteRelation sends
        /// tel as extension, name as tel and its extension text as num.
        /// </summary>
        private bool RelationExists(int node, string extension, string tel, string num)
        {
            // Built the same way as dialCodeNumber in EnsureRelationRecord, so both methods key
            // rows by the same formatted node.
            string nodeExtension = UploadLimiter.MergeText(StringTable.StringTable.GetString2(281030), NumberFormatter.Format(ref node, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat);
            
            if (Functions.GetNumber(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(1129218), num, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.Default) > 0d) return true;
            else if (Functions.GetNumber(PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(549670), nodeExtension, StringTable.StringTable.GetString2(3081492), extension, StringTable.StringTable.GetString2(1661152), tel, StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat), DataAccessingType.Default) > 0d) return true;
            else return false;
        }
        private void MadePhoneConection(int parent, int nodeID, string name, string number, ErrorLevel waitConn, int callID)
        {
            try
            {
                // num combines nodeID, parent and callID. It is both the key for the first lookup
                // in RelationExists and a value inside the written command, so two calls that
                // differ only in callID are not matched as duplicates by that lookup.
                string num = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1630220), NumberFormatter.Format(ref nodeID, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1630236), NumberFormatter.Format(ref parent, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(8192), FileScanner.Format(ref callID, FileScanner.ToStringCall) }, PrinterSetup.Concat);
                string strNum;

                // With TrackRelations off the command is always written; with it on, it is written
                // only when RelationExists finds no match.
                if (!(TrackRelations && RelationExists(nodeID, name, number, num)))
                {
                    strNum = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1414470), NumberFormatter.Format(ref nodeID, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1630248), num, StringTable.StringTable.GetString2(1630290), number, StringTable.StringTable.GetString2(1630322), NumberFormatter.Format(ref parent, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1630358), name, StringTable.StringTable.GetString2(751680) }, PrinterSetup.Concat);

                    // Only WhenConnect appends the extra suffix; every other ErrorLevel leaves the
                    // command as built.
                    if (waitConn == ErrorLevel.WhenConnect) strNum = UploadLimiter.MergeText(strNum, StringTable.StringTable.GetString2(1630368), UploadLimiter.Concat);

                    ExecuteCommand(strNum);
                }

                // Endpoint records are checked even when the write was skipped; parent is paired
                // with name and nodeID with number.
                if (TrackRelations)
                {
                    EnsureRelationRecord(parent, name);
                    EnsureRelationRecord(nodeID, number);
                }
            }
            catch (Exception)
            {
                // Any exception from the lookup, the write or the endpoint records lands here, so
                // a failure in the first EnsureRelationRecord call also skips the second.
                ReportError(-1);
            }
        }
        /// <summary>
        /// Ensures a record exists for one node and text, running at most one command per pair that
        /// reaches the write step while the cache lives.
        /// </summary>
        private void EnsureRelationRecord(int node, string num)
        {
            // The upper-cased copy serves only as the cache key, so cache matches ignore case
            // while the queries below use num unchanged.
            string tel = TextCase.ToUpperText(num, TextCase.ToUpper);

            // A null ReportedErrors is the only trigger for creating both readers; the queries
            // below depend on them being set here.
            if (ReportedErrors == null)
            {
                ReportedErrors = new List<StringAndInt>();
                PrimaryReader = GetDataReader(StringTable.StringTable.GetString2(3081532));
                SecondaryReader = GetDataReader(StringTable.StringTable.GetString2(3081616));
            }


            // For example, after node 7 with "AB" was stored, a call with node 7 and "ab" returns
            // here without querying.
            foreach (StringAndInt par in ReportedErrors)
            {
                if (par.Value == node && StringMatcher.MatchesText(par.Txt, tel, StringMatcher.EqualsOperation))
                    return;
            }

            string dialCodeNumber = UploadLimiter.MergeText(StringTable.StringTable.GetString2(281030), NumberFormatter.Format(ref node, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), UploadLimiter.Concat);

            DataTable question = PrimaryReader.GetTable(PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(3082182), dialCodeNumber, StringTable.StringTable.GetString2(3082208), num, StringTable.StringTable.GetString2(1378) }, PrinterSetup.Concat));

            // A row from the primary query means the record already exists. This return adds no
            // cache entry, so the same pair is queried again next time.
            if (question != null && ProductCategories.Compare(SlotHolder02.GetRows(question, SlotHolder02.RowsName), ProductCategories.Count) > 0) return;


            DataTable DBTable = SecondaryReader.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(3082182), dialCodeNumber, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat));

            // With no node row there is nothing to copy from, and again no cache entry is added.
            if (DBTable == null || ProductCategories.Compare(SlotHolder02.GetRows(DBTable, SlotHolder02.RowsName), ProductCategories.Count) == 0) return;

            // Reads one named column from the first node row only, even when several rows match.
            string txt = Functions.CString(RhoTwoStateHolder.GetRowValue(NavigationBar.GetRow(SlotHolder02.GetRows(DBTable, SlotHolder02.RowsName), 0, NavigationBar.Item), StringTable.StringTable.GetString2(3082242), RhoTwoStateHolder.Item));

            if (Functions.NoText(txt)) return;

            string addToFour;

            // When the stored text equals num, or num equals one fixed table string, the shorter
            // command carries num alone; otherwise txt is written alongside num.
            if (Functions.IsEqualString(txt, num) || Functions.IsEqualString(StringTable.StringTable.GetString2(5704), num))
            {
                addToFour = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(3082272), dialCodeNumber, StringTable.StringTable.GetString2(8192), num, StringTable.StringTable.GetString2(3082310), dialCodeNumber, StringTable.StringTable.GetString2(129678), num, StringTable.StringTable.GetString2(8254) }, PrinterSetup.Concat);
            }
            else
            {
                addToFour = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(3082272), dialCodeNumber, StringTable.StringTable.GetString2(8192), txt, StringTable.StringTable.GetString2(8192), num, StringTable.StringTable.GetString2(3082310), dialCodeNumber, StringTable.StringTable.GetString2(129678), num, StringTable.StringTable.GetString2(5004), txt, StringTable.StringTable.GetString2(8254) }, PrinterSetup.Concat);
            }

            // The pair is cached before executing, so a failing command is not retried for it.
            ReportedErrors.Add(new StringAndInt(tel, node));

            try
            {
                // InShowError is true only around this execution and is reset on both paths; the
                // exception itself is dropped.
                DatabaseVoids.InShowError = true;
                ExecuteCommand(addToFour);
                DatabaseVoids.InShowError = false;
            }

            catch (Exception)
            {
                DatabaseVoids.InShowError = false;
            }

        }
        /// <summary>
        /// Runs two commands for one link: st first, with failures shown through ShowError, then
        /// strNum, with failures dropped silently. strNum still runs when st fails.
        /// </summary>
        private void WriteRelation(int parent, int rowIndex, string tel, string name, ErrorLevel waitConn, string extension)
        {
            // An empty extension is replaced by text built from rowIndex and parent, the same
            // pieces MadePhoneConection uses for num but without a call id.
            if (ProductCategories.Compare(extension, ProductCategories.Length) == 0) extension = SlotHolderD.Combine(StringTable.StringTable.GetString2(1630220), NumberFormatter.Format(ref rowIndex, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1630236), NumberFormatter.Format(ref parent, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), SlotHolderD.ConcatOperation);

            if (!(TrackRelations && RelationExists(rowIndex, tel, name, extension)))
            {
                string st;
                string strNum = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(1414470), NumberFormatter.Format(ref rowIndex, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1630248), extension, StringTable.StringTable.GetString2(1630290), name, StringTable.StringTable.GetString2(1630322), NumberFormatter.Format(ref parent, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(1630358), tel, StringTable.StringTable.GetString2(751680) }, PrinterSetup.Concat);

                // WhenConnect adds the suffix to strNum and picks a different opening for st. In
                // the other branch, name also appears right after the opening string. Both
                // variants end with the same rowIndex, parent, name and tel pieces.
                if (waitConn == ErrorLevel.WhenConnect)
                {
                    strNum = UploadLimiter.MergeText(strNum, StringTable.StringTable.GetString2(1630368), UploadLimiter.Concat);
                    st = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(3082322), NumberFormatter.Format(ref rowIndex, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(3082360), NumberFormatter.Format(ref parent, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(950542), name, StringTable.StringTable.GetString2(418084), tel, StringTable.StringTable.GetString2(3082396), name, StringTable.StringTable.GetString2(3082420), tel, StringTable.StringTable.GetString2(805422) }, PrinterSetup.Concat);
                }

                else
                {
                    st = PrinterSetup.Join(new string[] { StringTable.StringTable.GetString2(3082462), name, StringTable.StringTable.GetString2(3082492), NumberFormatter.Format(ref rowIndex, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(3082360), NumberFormatter.Format(ref parent, StringTable.StringTable.GetString2(3008), NumberFormatter.ToStringCall), StringTable.StringTable.GetString2(950542), name, StringTable.StringTable.GetString2(418084), tel, StringTable.StringTable.GetString2(3082396), name, StringTable.StringTable.GetString2(3082420), tel, StringTable.StringTable.GetString2(805422) }, PrinterSetup.Concat);
                }
                
                try
                {
                    ExecuteCommand(st);
                }
                catch (Exception ex)
                {
                    DatabaseVoids.ShowError(ex, InstanceHolder20.GetMessage(ex, InstanceHolder20.Message));
                }

                try
                {
                    DatabaseVoids.InShowError = true;
                    ExecuteCommand(strNum);
                    DatabaseVoids.InShowError = false;
                }
                catch (Exception)
                {
                    DatabaseVoids.InShowError = false;
                }
            }

            // Endpoint records follow whether or not the commands ran; here parent is paired with
            // tel and rowIndex with name.
            if (TrackRelations)
            {
                EnsureRelationRecord(parent, tel);
                EnsureRelationRecord(rowIndex, name);
            }

        }
        /// <summary>
        /// Both forward c: RegisterRelation passes false and ActivateRelation passes true as the
        /// second argument.
        /// </summary>
        private void RegisterRelation(int c) => AddRelation(c, false);
        private void ActivateRelation(int c) => ExecuteStatement(c, true);
    }
}
