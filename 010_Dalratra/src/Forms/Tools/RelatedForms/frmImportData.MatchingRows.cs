/*
 * Looks up grid rows and drop-down items, and reconciles imported account rows with the form's
 * working tables. LoadImportTables2 gets a mode from GetImportMode and rebuilds accountTable from
 * an empty copy of a dataset table. In mode 0 it fills that copy through repeated
 * MergeMatchingRows calls against seven working tables. It then walks the account rows and, for
 * each row whose replacement column has text, passes that text to ReplaceTableValue for the same
 * seven tables before overwriting the row's own key. The state these methods share is the form's
 * DataTable fields, which they change in place.
 */
using System;
using System.Data;

namespace Dalratra.Forms.Tools.RelatedForms {
    public partial class FrmImportData : Dalratra.Controls.Forms.XtrForm {

        /// <summary>
        /// Scans the grid in order for the first row whose key, uppercased, equals a string built
        /// from c and returns that row's index together with a flag.
        /// </summary>
        private BoolAndInt FindMatchingRow(int c) {
            BoolAndInt Rangnew = new BoolAndInt(false);
            Rangnew.Number = -1;
            // Grid keys are uppercased before the comparison, so this built string matches only in
            // its upper-case form.
            string Fi = string.Concat(StringTable.StringTable.GetString2(763216), c.ToString(StringTable.StringTable.GetString2(3008)));
            for (int i = 0; i < this.grid.Rows.Count; i++) {
                if (Dalratra.Classes.Functions.CString(this.grid.Rows[i].Key).ToUpper() == Fi) {
                    Rangnew.Number = i;
                    // The flag is true when the next row has a Level above zero; a match on the
                    // last row leaves it false.
                    if (i < this.grid.Rows.Count - 1) Rangnew.Bool = this.grid.Rows[i + 1].Level > 0;
                    return Rangnew;
                 }
            }
            // With no match, Number stays -1 and Bool stays false.
            return Rangnew;
        }

        /// <summary>
        /// Returns -1 when the cell has no drop-down or no value, otherwise the index of the first
        /// list item whose Value equals the cell's displayed text.
        /// </summary>
        private int GetDropDownIndex(TenTec.Windows.iGridLib.iGCell c) {
            if (c.DropDownControl == null) {
                return -1;
            } else if (c.Value == null) {
                return -1;
            } else {
                TenTec.Windows.iGridLib.iGDropDownList dbox = (TenTec.Windows.iGridLib.iGDropDownList)c.DropDownControl;
                string value = c.Text;
                for (int i = 0; i < dbox.Items.Count; i++) {
                    // object.Equals defers to string equality here, so only an item whose Value is
                    // a string with the same characters matches.
                    if (object.Equals(value, dbox.Items[i].Value)) {
                        return i;
                    }
                }
                return -1;
            }
        }

        /// <summary>
        /// Adds to ubah each import row whose key is not yet in ubah but does appear among dTb's
        /// values in column Kolom, and returns how many rows it added. A null or empty dTb adds
        /// nothing and returns 0.
        /// </summary>
        private int MergeMatchingRows(ref DataTable ubah, DataTable dTb, DataTable dImp, string Kolom, string Kunci) {
            int res = 0;
            if (dTb == null) { return 0; }
            if (dTb.Rows.Count == 0) { return 0; }

            DataView dvUbah = new DataView(ubah);
            DataView dvData = new DataView(dTb);
            // Holds only the distinct values of Kolom, so the second filter checks whether a value
            // exists, not how many rows carry it.
            DataTable dtLoop = dvData.ToTable(true, Kolom);

            try {
                DataView dvLoop = new DataView(dtLoop);
                for (int i = 0; i < dImp.Rows.Count; i++) {
                    dvUbah.RowFilter = Kunci + StringTable.StringTable.GetString2(18708) + dImp.Rows[i][Kunci].ToString() + StringTable.StringTable.GetString2(1378);
                    // dvUbah views ubah itself, so rows added earlier in this loop count here. For
                    // import keys A, A, B with only A present in dTb, the first A is added, the
                    // second A is skipped, B finds no match, and the method returns 1.
                    if (dvUbah.ToTable().Rows.Count == 0) {
                        dvLoop.RowFilter = Kolom + StringTable.StringTable.GetString2(18708) + dImp.Rows[i][Kunci].ToString() + StringTable.StringTable.GetString2(1378);
                        if (dvLoop.ToTable().Rows.Count > 0) {
                            res = res + 1;
                            // ItemArray copies values by position, so ubah needs the same column
                            // layout as dImp; the caller makes ubah by cloning that table.
                            ubah.Rows.Add(dImp.Rows[i].ItemArray);
                        }
                    }
                }
            } finally {
                if (dtLoop != null) dtLoop.Dispose();
            }

            return res;
        }

        private void ReplaceTableValue(ref DataTable Tb, string Field, object NewValue, string FilterData) {
            Dalratra.Classes.DatabaseVoids.ReplaceValue(ref Tb, Field, NewValue, FilterData);
        }

        /// <summary>
        /// Where a row's Urut value equals Idx without regard to case, sets that row's Kolom to
        /// Desc. An empty Desc changes nothing, and Desc must not be null.
        /// </summary>
        private void CheckDuplicateRows(DataTable Tb, string Kolom, string Urut, string Idx, string Desc) {
            if (Desc.Length > 0) {
                int i = Tb.Rows.Count;
                Idx = Idx.ToUpper();
                for (int j = 0; j < i; j++) {
                    if (Tb.Rows[j][Urut].ToString().ToUpper() == Idx) {
                        Tb.Rows[j][Kolom] = Desc;
                    }
                }
            }
        }

        private void LoadImportTables2() {
            var r = this.GetImportMode(1);
            // Any IntKey other than 0 or 1 leaves accountTable as it was before this call.
            switch (r.IntKey) {
                case 0:
                    // Clone gives an empty table with the import table's schema, which is what
                    // lets MergeMatchingRows add rows by ItemArray.
                    this.accountTable = this.dataSet.Tables[StringTable.StringTable.GetString2(180188)].Clone();
                    // The merges run in sequence against one accountTable, so a key added for an
                    // earlier table is skipped for later ones. ResultTable is matched on a
                    // different column from the other six.
                    this.MergeMatchingRows(ref this.accountTable, this.DetailTable, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(6330));
                    this.MergeMatchingRows(ref this.accountTable, this.addressTable, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(6330));
                    this.MergeMatchingRows(ref this.accountTable, this.SummaryTable2, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(6330));
                    this.MergeMatchingRows(ref this.accountTable, this.groupTable, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(6330));
                    this.MergeMatchingRows(ref this.accountTable, this.AddressTable, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(6330));
                    this.MergeMatchingRows(ref this.accountTable, this.ContactTable, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(11784), StringTable.StringTable.GetString2(6330));
                    this.MergeMatchingRows(ref this.accountTable, this.ResultTable, this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], StringTable.StringTable.GetString2(24432), StringTable.StringTable.GetString2(6330));
                    break;
                case 1:
                    this.accountTable = this.dataSet.Tables[StringTable.StringTable.GetString2(180188)].Clone();
                    // Mode 1 fills the copy through MergeDistinctRows instead of the per-table
                    // merges.
                    this.MergeDistinctRows(this.dataSet.Tables[StringTable.StringTable.GetString2(180188)], ref this.accountTable);
                    break;
            }
            foreach (System.Data.DataRow dr in this.accountTable.Rows) {
                // Rows whose replacement column has no text keep their key and trigger no
                // replacements.
                if (Dalratra.Classes.Functions.NoText(dr[StringTable.StringTable.GetString2(761968)])) {
                    // Kosong
                } else {
                    // Each call passes the row's current key as the filter argument.
                    this.ReplaceTableValue(ref this.DetailTable, StringTable.StringTable.GetString2(11784), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    this.ReplaceTableValue(ref this.addressTable, StringTable.StringTable.GetString2(11784), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    this.ReplaceTableValue(ref this.SummaryTable2, StringTable.StringTable.GetString2(11784), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    this.ReplaceTableValue(ref this.groupTable, StringTable.StringTable.GetString2(11784), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    this.ReplaceTableValue(ref this.AddressTable, StringTable.StringTable.GetString2(11784), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    this.ReplaceTableValue(ref this.ContactTable, StringTable.StringTable.GetString2(11784), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    this.ReplaceTableValue(ref this.ResultTable, StringTable.StringTable.GetString2(24432), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(761968)]), Dalratra.Classes.Functions.CString(dr[StringTable.StringTable.GetString2(6330)]));
                    // The key is overwritten only after all seven replacements, because those
                    // calls take the old key as their filter.
                    dr[StringTable.StringTable.GetString2(6330)] = dr[StringTable.StringTable.GetString2(761968)];
                }
            }
            // Gives the rebuilt table the same name as the dataset table it was cloned from.
            this.accountTable.TableName = StringTable.StringTable.GetString2(180188);
        }
    }
}
