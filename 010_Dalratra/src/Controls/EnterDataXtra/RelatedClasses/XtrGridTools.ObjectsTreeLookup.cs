/*
 * Converts between grid rows and an ObjectsTree, finds rows by cell value, and builds key strings
 * from column lists. GetObjectsTree packs each non-empty row into an "R" child holding one
 * column-key/value item per filled column. FindGridInTree locates that subtree again by the grid's
 * save-table or name, and SetFromObjectsTree writes it back row by row. IndexOf and IndexOfKey
 * search one column, treating SearshData columns separately.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dalratra.Classes;
using System.Windows.Forms.Design;
using TALNEVAN.EmployeeController;

namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        /// <summary>
        /// The branch is picked by the first separator tested that KeyCols contains, but the text
        /// is then split on a different character. For example, "A-B^" takes the "^" branch, splits
        /// on '-' into "A" and "B^", and returns both resolved parts joined by "^". KeyValue is
        /// only used when KeyCols names a single existing column; whitespace-only input returns "".
        /// </summary>
        private static string GetReplacedKey(XtrEnterDataGrid c, string KeyCols, string KeyValue)
        {
            string Q = "";
            string[] Ar;
            if (KeyCols.IndexOf("\\") > -1)
            {
                Ar = KeyCols.Split('/');
                foreach (string s in Ar)
                {
                    // A separator is added only when Q already holds text other than the marker
                    // literal; an empty Q or the marker becomes "" before the next part is
                    // appended.
                    if (Q.Length > 0 && Q != "\u03f1") Q = Q + "\\";
                    else Q = "";
                    Q = Q + ResolveSaveTable(c, s);
                }
                // This branch's result always ends with a trailing backslash.
                Q = Q + "\\";
            }
            else if (KeyCols.IndexOf("^") > -1)
            {
                Ar = KeyCols.Split('-');
                foreach (string s in Ar)
                {
                    if (Q.Length > 0) Q = Q + "^";
                    Q = Q + ResolveSaveTable(c, s);
                }
            }
            else if (KeyCols.IndexOf("_") > -1)
            {
                Ar = KeyCols.Split('+');
                foreach (string s in Ar)
                {
                    if (Q.Length > 0) Q = Q + "_";
                    Q = Q + ResolveSaveTable(c, s);
                }
            }
            else if (KeyCols.IndexOf("@") > -1)
            {
                Ar = KeyCols.Split('!');
                foreach (string s in Ar)
                {
                    if (Q.Length > 0) Q = Q + "*";
                    Q = Q + ResolveSaveTable(c, s);
                }
            }
            else if (KeyCols.IndexOf("*") > -1)
            {
                Ar = KeyCols.Split('*');
                foreach (string s in Ar)
                {
                    if (Q.Length > 0) Q = Q + "*";
                    Q = Q + ResolveSaveTable(c, s);
                }
            }
            else if (KeyCols.Trim().Length > 0)
            {
                // KeyValue is prefixed only when the trimmed name is a real column key, and the
                // untrimmed KeyCols is kept after the marker.
                if (c.Cols.KeyExists(KeyCols.Trim())) return KeyValue + "≠" + KeyCols;
                return KeyCols;
            }
            return Q;
        }

        #region "Grid to objects tree"
        /// <summary>
        /// Depth-first, pre-order search that returns the first node whose Name equals the value
        /// Functions.IsEmpty picks from SaveinTable and the grid name, or null if none matches.
        /// </summary>
        public static ObjectsTree FindGridInTree(XtrEnterDataGrid Tv, ObjectsTree Oj)
        {
            string ST1 = Functions.IsEmpty(Tv.SaveinTable, Tv.Name) + "";
            if (Oj.Name + "" == ST1) return Oj;
            else
            {
                if (Oj.Count > 0)
                {
                    foreach (Dalratra.Classes.ObjectsTree ot in Oj.Items)
                    {
                        Dalratra.Classes.ObjectsTree LOt = FindGridInTree(Tv, ot);
                        if (LOt != null) return LOt;
                    }
                }
                return null;
            }
        }
        public static void SetFromObjectsTree(XtrEnterDataGrid Tv, ObjectsTree LOj)
        {
            ObjectsTree LC = FindGridInTree(Tv, LOj);
            if (LC == null) return;
            // Grows the grid with five spare rows when the tree holds more rows than the grid has.
            if (LC.Count > Tv.Rows.Count) SetRowsCount(LC.Count + 5, Tv);
            // Rows are filled in child order, not by the "R" index in each child's name. Because
            // GetObjectsTree skips empty rows, rows saved from positions 0 and 3 come back in rows
            // 0 and 1.
            int i = 0;
            foreach (Dalratra.Classes.ObjectsTree ot in LC.Items)
            {
                foreach (Dalratra.Classes.ObjectsTree ot2 in ot.Items) Tv[ot2.Name, i] = ot2.Value;
                i = i + 1;
            }
        }
        public static Dalratra.Classes.ObjectsTree GetObjectsTree(XtrEnterDataGrid Tv)
        {
            Dalratra.Classes.ObjectsTree Oj = new Dalratra.Classes.ObjectsTree();
            for (int i = 0; i < Tv.Rows.Count; i++)
            {
                Dalratra.Classes.ObjectsTree LOj = new Dalratra.Classes.ObjectsTree();
                if (IsNotEmptyRow(i, Tv))
                {
                    for (int j = 0; j < Tv.Cols.Count; j++)
                    {
                        // Only columns tagged with XtrColInformations are saved; cells without
                        // text are skipped.
                        if (Tv.Cols[j].Tag is XtrColInformations)
                        {
                            string LSt = Functions.CString(Tv[j, i]);
                            if (!Functions.NoText(LSt))
                            {
                                Dalratra.Classes.ObjectsTree LOjt = new Dalratra.Classes.ObjectsTree();
                                LOjt.Name = Functions.CString((object)Tv.Cols[j].Key);
                                LOjt.Value = Functions.CString(Tv[j, i]);
                                LOj.AddItem(LOjt);
                            }
                        }
                    }
                    if (LOj.Count > 0)
                    {
                        LOj.Name = "R" + i.ToString();
                        Oj.AddItem(LOj);
                    }
                }
            }
            // The root gets a name only when at least one row was added, so an empty grid yields
            // an unnamed, empty tree.
            if (Oj.Count > 0) Oj.Name = Functions.IsEmpty(Tv.SaveinTable, Tv.Name);
            return Oj;
        }
        #endregion

        #region "indexOf"
        /// <summary>
        /// Returns the first row IsNotEmptyRow reports as empty; when there is none, a new row is
        /// appended and its index returned.
        /// </summary>
        public static int FirstAvaiableRow(XtrEnterDataGrid Tv)
        {
            for (int i = 0; i < Tv.Rows.Count; i++)
            {
                if (!XtrGridTools.IsNotEmptyRow(i, Tv)) return i;
            }
            Tv.Rows.Add();
            return Tv.Rows.Count - 1;
        }
        
        public static int IndexOf(XtrEnterDataGrid Tv, string ClKey, object IValue)
        {
            string lS = Functions.CString(IValue);
            int i1 = Tv.Cols[ClKey].Index;
            // A column whose Tag holds no text is not searchable and gives -1.
            if (Functions.NoText(Tv.Cols[ClKey].Tag)) return -1;
            XtrColInformations LT = (XtrColInformations)Tv.Cols[ClKey].Tag;
            switch (LT.ColType)
            {
                case XtrColType.SearshData:
                    return XtrGridTools.IndexOfKey(Tv, i1, lS);
                default:
                    for (int i = 0; i < Tv.Rows.Count; i++)
                    {
                        // Cells are compared by their string form, so the number 5 and the text
                        // "5" match.
                        if (Functions.CString(Tv.Cells[i, i1].Value) == lS) return i;
                    }
                    break;
            }
            return -1;
        }
        /// <summary>
        /// Resolves the column key to its index and forwards to the integer overload.
        /// </summary>
        public static int IndexOfKey(XtrEnterDataGrid Tv, string ClKey, string IValue)
        {
            return XtrGridTools.IndexOfKey(Tv, Tv.Cols[ClKey].Index, IValue);
        }
        #endregion
    }
}
