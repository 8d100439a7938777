/*
 * Builds the catalogs of importable fields for two kinds of import, bonds and bills. Each entry
 * pairs a numeric id with a looked-up label, and some entries are also marked ValueType.Number.
 * Each catalog is built on the first call and kept in an instance field, so repeated calls on the
 * same instance return the same list object. ExternalValues.GetImportFieldType makes a new
 * instance per call, so every call through it builds a fresh list.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using XPExplorerBar;
using TenTec.Windows.iGridLib;
using System.Data.OleDb;
using Dalratra.Classes.Database;
using Elegant.Ui;
namespace Dalratra.Classes.Database
{
    public class ImportExportInfo
    {
        /// <summary>
        /// Null until BondsFieldsTypes first runs, then holds that list for this instance only.
        /// </summary>
        private List<ImportFieldType> bondsFields;
        /// <summary>
        /// Null until BillsFieldsTypes first runs, then holds that list for this instance only.
        /// </summary>
        private List<ImportFieldType> billsFields;
        /// <summary>
        /// Returns 26 entries with ids 1 through 26 in order. Ids 1, 5, 6, 23, 24 and 25 are marked
        /// Number. The rest use the two-argument constructor and take whatever type ImportFieldType
        /// gives by default.
        /// </summary>
        public List<ImportFieldType> BondsFieldsTypes()
        {
            // The list is built only once per instance, so a caller that changes the returned list
            // changes what later calls on this instance return.
            if (bondsFields == null)
            {
                bondsFields = new List<ImportFieldType>();
                // Ids here follow insertion order, so list index i holds id i + 1 (index 0 is id
                // 1, index 25 is id 26).
                bondsFields.Add(new ImportFieldType(1, Resources2.ResourceLookup.GetString2(252842), ValueType.Number));
                bondsFields.Add(new ImportFieldType(2, Resources2.ResourceLookup.GetString2(31606)));
                bondsFields.Add(new ImportFieldType(3, Resources2.ResourceLookup.GetString2(302492)));
                bondsFields.Add(new ImportFieldType(4, Resources2.ResourceLookup.GetString2(180100)));
                bondsFields.Add(new ImportFieldType(5, Resources2.ResourceLookup.GetString2(12478), ValueType.Number));
                bondsFields.Add(new ImportFieldType(6, Resources2.ResourceLookup.GetString2(12514), ValueType.Number));
                bondsFields.Add(new ImportFieldType(7, Resources2.ResourceLookup.GetString2(12624)));
                bondsFields.Add(new ImportFieldType(8, Resources2.ResourceLookup.GetString2(6924)));
                bondsFields.Add(new ImportFieldType(9, Resources2.ResourceLookup.GetString2(648134)));
                bondsFields.Add(new ImportFieldType(10, Resources2.ResourceLookup.GetString2(648216)));
                bondsFields.Add(new ImportFieldType(11, Resources2.ResourceLookup.GetString2(648298)));
                bondsFields.Add(new ImportFieldType(12, Resources2.ResourceLookup.GetString2(648380)));
                bondsFields.Add(new ImportFieldType(13, Resources2.ResourceLookup.GetString2(302558)));
                bondsFields.Add(new ImportFieldType(14, Resources2.ResourceLookup.GetString2(302638)));
                bondsFields.Add(new ImportFieldType(15, Resources2.ResourceLookup.GetString2(302766)));
                bondsFields.Add(new ImportFieldType(16, Resources2.ResourceLookup.GetString2(302834)));
                bondsFields.Add(new ImportFieldType(17, Resources2.ResourceLookup.GetString2(302948)));
                bondsFields.Add(new ImportFieldType(18, Resources2.ResourceLookup.GetString2(183124)));
                bondsFields.Add(new ImportFieldType(19, Resources2.ResourceLookup.GetString2(302896)));
                bondsFields.Add(new ImportFieldType(20, Resources2.ResourceLookup.GetString2(182984)));
                bondsFields.Add(new ImportFieldType(21, Resources2.ResourceLookup.GetString2(145964)));
                bondsFields.Add(new ImportFieldType(22, Resources2.ResourceLookup.GetString2(625372)));
                bondsFields.Add(new ImportFieldType(23, Resources2.ResourceLookup.GetString2(31012), ValueType.Number));
                bondsFields.Add(new ImportFieldType(24, Resources2.ResourceLookup.GetString2(176228), ValueType.Number));
                bondsFields.Add(new ImportFieldType(25, Resources2.ResourceLookup.GetString2(176284), ValueType.Number));
                bondsFields.Add(new ImportFieldType(26, Resources2.ResourceLookup.GetString2(13206)));
            }
            return bondsFields;
        }
        /// <summary>
        /// Returns 38 entries: ids 1 to 23, then 31 to 45. Ids 24 to 30 are not used. Ids 1, 4, 5
        /// and 6 are marked Number.
        /// </summary>
        public List<ImportFieldType> BillsFieldsTypes()
        {
            if (billsFields == null)
            {
                billsFields = new List<ImportFieldType>();
                billsFields.Add(new ImportFieldType(1, Resources2.ResourceLookup.GetString2(31426), ValueType.Number));
                billsFields.Add(new ImportFieldType(2, Resources2.ResourceLookup.GetString2(567638)));
                billsFields.Add(new ImportFieldType(3, Resources2.ResourceLookup.GetString2(66098)));
                billsFields.Add(new ImportFieldType(4, Resources2.ResourceLookup.GetString2(22378), ValueType.Number));
                billsFields.Add(new ImportFieldType(5, Resources2.ResourceLookup.GetString2(90522), ValueType.Number));
                billsFields.Add(new ImportFieldType(6, Resources2.ResourceLookup.GetString2(61682), ValueType.Number));
                // A label key can appear in both catalogs under different ids; this one is id 21
                // for bonds and id 7 here. Ids are only meaningful within a single catalog.
                billsFields.Add(new ImportFieldType(7, Resources2.ResourceLookup.GetString2(145964)));
                billsFields.Add(new ImportFieldType(8, Resources2.ResourceLookup.GetString2(49460)));
                billsFields.Add(new ImportFieldType(9, Resources2.ResourceLookup.GetString2(49482)));
                billsFields.Add(new ImportFieldType(10, Resources2.ResourceLookup.GetString2(302492)));
                billsFields.Add(new ImportFieldType(11, Resources2.ResourceLookup.GetString2(180100)));
                billsFields.Add(new ImportFieldType(12, Resources2.ResourceLookup.GetString2(381086)));
                billsFields.Add(new ImportFieldType(13, Resources2.ResourceLookup.GetString2(381110)));
                billsFields.Add(new ImportFieldType(14, Resources2.ResourceLookup.GetString2(302766)));
                billsFields.Add(new ImportFieldType(15, Resources2.ResourceLookup.GetString2(302834)));
                billsFields.Add(new ImportFieldType(16, Resources2.ResourceLookup.GetString2(302896)));
                billsFields.Add(new ImportFieldType(17, Resources2.ResourceLookup.GetString2(182984)));
                billsFields.Add(new ImportFieldType(18, Resources2.ResourceLookup.GetString2(302948)));
                billsFields.Add(new ImportFieldType(19, Resources2.ResourceLookup.GetString2(183124)));
                billsFields.Add(new ImportFieldType(20, Resources2.ResourceLookup.GetString2(32830)));
                billsFields.Add(new ImportFieldType(21, Resources2.ResourceLookup.GetString2(26258)));
                billsFields.Add(new ImportFieldType(22, Resources2.ResourceLookup.GetString2(30860)));
                billsFields.Add(new ImportFieldType(23, Resources2.ResourceLookup.GetString2(31012)));
                // Ids jump from 23 to 31 here, so index and id stop lining up: index 22 holds id
                // 23, but index 23 holds id 31. Look entries up by id, not by position.
                billsFields.Add(new ImportFieldType(31, Resources2.ResourceLookup.GetString2(60344)));
                billsFields.Add(new ImportFieldType(32, Resources2.ResourceLookup.GetString2(60188)));
                billsFields.Add(new ImportFieldType(33, Resources2.ResourceLookup.GetString2(60032)));
                billsFields.Add(new ImportFieldType(34, Resources2.ResourceLookup.GetString2(59876)));
                billsFields.Add(new ImportFieldType(35, Resources2.ResourceLookup.GetString2(59720)));
                // Same label key as bonds id 26, but here it is id 36.
                billsFields.Add(new ImportFieldType(36, Resources2.ResourceLookup.GetString2(13206)));
                billsFields.Add(new ImportFieldType(37, Resources2.ResourceLookup.GetString2(12624)));
                billsFields.Add(new ImportFieldType(38, Resources2.ResourceLookup.GetString2(766364)));
                billsFields.Add(new ImportFieldType(39, Resources2.ResourceLookup.GetString2(766394)));
                billsFields.Add(new ImportFieldType(40, Resources2.ResourceLookup.GetString2(766418)));
                billsFields.Add(new ImportFieldType(41, Resources2.ResourceLookup.GetString2(1109748)));
                billsFields.Add(new ImportFieldType(42, Resources2.ResourceLookup.GetString2(32144)));
                billsFields.Add(new ImportFieldType(43, Resources2.ResourceLookup.GetString2(31998)));
                billsFields.Add(new ImportFieldType(44, Resources2.ResourceLookup.GetString2(381318)));
                // Last entry: id 45, at index 37.
                billsFields.Add(new ImportFieldType(45, Resources2.ResourceLookup.GetString2(47912)));
            }
            return billsFields;
        }
    }
}
