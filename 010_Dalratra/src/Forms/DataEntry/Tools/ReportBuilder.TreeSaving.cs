/*
 * Turns the rows of ReportGrid into an ObjectsTree, writes it out through Functions, and reads
 * saved rows back. SaveData() runs a statement for CurrentGuide, builds the tree from row 0,
 * inserts one head record, then reads a number and passes it to the recursive SaveData overload
 * for each top-level node. Each node's insert carries its parent's number, and after a node is
 * inserted a fresh number is read for its own children. MatchesSkipPattern decides which
 * properties get written and caches its list in reportNames.
 */
using System;
using System.Collections.Generic;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Tools
{
    public partial class ReportBuilder : Dalratra.Forms.InheritsDalratra.FormDataEntryDalratra
    {
        private List<TowStringsValue> CreateColumnDefinitions(int RowIndex)
        {
            List<TowStringsValue> rt = new List<TowStringsValue>();
            rt.Add(new TowStringsValue("Allow Update Person Date", "السماح بتحديث بيانات حساب المستخدم"));
            rt.Add(new TowStringsValue("User Add Data", "المستخدم يضيف بيانات"));
            rt.Add(new TowStringsValue("Permission Track User", "صلاحيات متابعة مستخدم"));
            return rt;
        }


        private void OnRunReportClick(object sender, EventArgs e)
        {
            // The column for this key is shown only while sortingData is checked; the same
            // checkbox decides in SaveData whether matching values are written as integers.
            ReportGrid.Cols[StringTable.StringTable.GetString2(8452)].Visible = sortingData.Checked;
        }

        /// <summary>
        /// Builds the subtree under grid row Col recursively, returning null when nothing under it
        /// was kept.
        /// </summary>
        private Classes.ObjectsTree BuildTree(int Col)
        {
            Classes.ObjectsTree Tree = new Classes.ObjectsTree();
            Classes.ObjectsTree x, Mt;
            int i, s;
            if (ReportGrid.Rows[Col].Tag is Classes.StringAndObjectCollection)
            {
                for (i = Col + 1; i < ReportGrid.Rows.Count; i++)
                {
                    // Rows after Col belong to its subtree while their Level is greater; the first
                    // row at Col's level or above ends the scan.
                    if (ReportGrid.Rows[i].Level - ReportGrid.Rows[Col].Level > 0)
                    {
                        switch (ReportGrid.Rows[i].Level - ReportGrid.Rows[Col].Level)
                        {
                            // Example: with Col at level 0 and following levels 1,2,3,2,0, row 1
                            // is a leaf, row 2 recurses and takes row 3 as its leaf, row 3 is
                            // ignored here, row 4 recurses, and row 5 stops the loop.
                            case 2:
                                if (Tree != null)
                                {
                                    x = BuildTree(i);
                                    if (x != null)
                                    {
                                        if (Tree.Items == null) Tree.Items = new List<Classes.ObjectsTree>();
                                        Tree.Items.Add(x);
                                    }
                                }
                                break;
                            case 1:
                                Mt = new Classes.ObjectsTree();
                                // A direct child is kept only if one of the two cells read with
                                // CBoolean is true or one of the three other cells has text; then
                                // every non-empty cell is copied under its column key.
                                if (Functions.CBoolean(ReportGrid.Cells[i, StringTable.StringTable.GetString2(8476)].Value) || Functions.CBoolean(ReportGrid.Cells[i, StringTable.StringTable.GetString2(8594)].Value)
                                    || !Functions.NoText(ReportGrid.Cells[i, StringTable.StringTable.GetString2(8452)].Value) || !Functions.NoText(ReportGrid.Cells[i, StringTable.StringTable.GetString2(8678)].Value)
                                    || !Functions.NoText(ReportGrid.Cells[i, StringTable.StringTable.GetString2(8500)].Value))
                                {
                                    for (s = 0; s < ReportGrid.Cols.Count; s++)
                                    {
                                        if (!Functions.NoText(ReportGrid.Cells[i, s].Value)) Mt.Properties[ReportGrid.Cols[s].Key] = ReportGrid.Cells[i, s].Value;
                                    }
                                    Tree.AddItem(Mt);
                                }
                                break;
                        }
                    }
                    else break;
                }
            }
            // This runs before the Tag's pairs are copied in, so a node that still has no
            // properties and gathered no items returns null and the caller drops it.
            if (Tree.Properties.Count < 1)
            {
                if (Tree.Items == null || Tree.Items.Count < 1) return null;
            }
            Classes.StringAndObjectCollection stringAndObjectCollection = (Classes.StringAndObjectCollection)ReportGrid.Rows[Col].Tag;
            foreach (StringAndObject Item in stringAndObjectCollection.Items) Tree.Properties[Item.Name] = Item.Value;
            return Tree;
        }

        private bool IsValid()
        {
            return true;
        }

        private bool MatchesSkipPattern(string ParemeterName)
        {
            // The list is filled once from GetList("VIRP") with RP_ applied to each entry, and
            // later calls reuse it.
            if (reportNames == null)
            {
                reportNames = new List<string>();
                foreach (string x in Functions.GetList("VIRP"))
                {
                    reportNames.Add(x.RP_());
                }
            }
            // The parameter gets RP_ and then LP_, and each cached entry is tested with Like
            // against it; the first hit returns true.
            ParemeterName = (ParemeterName.RP_()).LP_();
            foreach (string LP in reportNames)
            {
                if (LP.Like(ParemeterName)) return true;
            }
            return false;
        }

        private void SaveData()
        {
            Functions.ExcuteThis(StringTable.StringTable.GetString2(733988) + CurrentGuide + StringTable.StringTable.GetString2(736816));
            // The tree root is grid row 0; only its Items are saved, under the number read after
            // the head record is inserted.
            Classes.ObjectsTree OTM = BuildTree(0);
            Functions.InsertValues(StringTable.StringTable.GetString2(326050), StringTable.StringTable.GetString2(1128604), string.Concat(new string[] { StringTable.StringTable.GetString2(1378), CurrentGuide, StringTable.StringTable.GetString2(3056), FindTableName(0), StringTable.StringTable.GetString2(1378) }));
            // Read straight after the head insert and before any child is saved, so every
            // top-level node receives the same MID.
            int i = (int)Functions.GetNumber(StringTable.StringTable.GetString2(1128650), DataAccessingType.DA_SInt32);
            if (OTM != null && OTM.Items != null)
            {
                foreach (Classes.ObjectsTree InTM in OTM.Items) SaveData(InTM, i);
            }
        }

        private void SaveData(Classes.ObjectsTree Db, int MID)
        {
            object xv = null;
            // A node with no properties writes nothing and its Items are never visited, so its
            // whole subtree is skipped.
            if (Db.Properties != null && Db.Properties.Count > 0)
            {
                string sql1 = StringTable.StringTable.GetString2(1128706), sql2 = StringTable.StringTable.GetString2(1378) + CurrentGuide + StringTable.StringTable.GetString2(4984) + MID;
                foreach (StringAndObject x in Db.Properties.Items)
                {
                    xv = x.Value;
                    // Drop-down cells are unwrapped to their underlying Value before being
                    // written.
                    if (xv is TenTec.Windows.iGridLib.iGDropDownListItem) xv = ((TenTec.Windows.iGridLib.iGDropDownListItem)xv).Value;
                    // Only names accepted by MatchesSkipPattern are written, and emptiness is
                    // checked on the raw x.Value, not the unwrapped one.
                    if (MatchesSkipPattern(x.Name) && !Functions.NoText(x.Value))
                    {
                        // sql1 collects names and sql2 the values in the same order; sql2 starts
                        // with CurrentGuide and MID.
                        sql1 += StringTable.StringTable.GetString2(5004) + x.Name;
                        string Xs = x.Name.RP_();
                        if (Xs != null)
                        {
                            // Names matching this pattern store an integer only while sortingData
                            // is checked, otherwise a fixed text; continue skips the text path
                            // below.
                            if (Xs.Like(StringTable.StringTable.GetString2(1126852)))
                            {
                                if (sortingData.Checked) sql2 += StringTable.StringTable.GetString2(5004) + Functions.CInt(xv);
                                else sql2 += StringTable.StringTable.GetString2(145730);
                                continue;
                            }
                            if (Xs.Like(StringTable.StringTable.GetString2(1128742)))
                            {
                                sql2 += StringTable.StringTable.GetString2(5004) + Functions.CInt(xv);
                                continue;
                            }
                        }
                        // Any other value is written as text between the same delimiter, with that
                        // delimiter replaced inside the text.
                        sql2 += StringTable.StringTable.GetString2(5010) + (Functions.CString(xv).Replace(StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178))) + StringTable.StringTable.GetString2(1378);
                    }
                }
                // When this boolean property is set, two more names and their save values are
                // appended in matching order.
                if (Db.Properties.GetBoolean(StringTable.StringTable.GetString2(1127204)))
                {
                    sql1 += StringTable.StringTable.GetString2(1128766);
                    sql2 += StringTable.StringTable.GetString2(5004) + Db.Properties.GetSaveValueForString(StringTable.StringTable.GetString2(1127240)) + StringTable.StringTable.GetString2(5004) + Db.Properties.GetSaveValueForString(StringTable.StringTable.GetString2(1127222));
                }
                Functions.InsertValues(114, sql1, sql2);
                if (Db.Items != null && Db.Items.Count > 0)
                {
                    // Read after this node's insert and before its children are saved, so all of
                    // its children get the same value v as their MID.
                    int v = (int)Functions.GetNumber(StringTable.StringTable.GetString2(1128650), DataAccessingType.DA_SInt32);
                    for (int i = 0; i < Db.Items.Count; i++)
                    {
                        SaveData(Db.Items[i], v);
                    }
                }
            }
            else
            {
            }
        }

        private void OpenReader()
        {
            // The form's load handler is rerun first, then DataReader is opened for CurrentGuide
            // and LoadRows starts from the level table for -1 at index 0.
            ReportBuilder_Load(null, null);
            DataReader = Functions.GetTBReader(StringTable.StringTable.GetString2(1128818) + CurrentGuide + StringTable.StringTable.GetString2(1129034), DataAccessingType.DA_SInt32);
            LoadRows(GetLevelTable(-1), 0);
        }

        private void ResetState(int Index)
        {
        }
    }
}
