// XtraGridTools
//--------------------------------

using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;


namespace Dalratra.Controls.EnterDataXtra.RelatedClasses
{
    public static partial class XtrGridTools
    {
        // The bill grid's column keys and the Customers/Items table columns that ExportBillItems reads; their declarations are
        // not in the tree, so each key and column name is its own name.
        private static class Items
        {
            public const string Code1 = "Code1";
            public const string ItemCode = "ItemCode";
            public const string Price = "Price";
            public const string Quant = "Quant";
            public const string RecordStatus = "RecordStatus";
            public const string SoldQuant = "SoldQuant";
            public const string WarehouseCode = "WarehouseCode";
        }

        /// <summary>
        /// Wraps one database column name; ExportBillItems reads CName to index a TBReader row, so
        /// the field must match the column name exactly.
        /// </summary>
        private sealed class TableColumn
        {
            public readonly string CName;
            public TableColumn(string name) { CName = name; }
        }

        private static class TableDefinitions
        {
            /// <summary>
            /// Columns read from the Customers row found for the currency code, which supplies the
            /// bill header in the export.
            /// </summary>
            public static class CustomersColumns
            {
                public static readonly TableColumn Balance = new TableColumn("Balance");
                public static readonly TableColumn CustomerCode = new TableColumn("CustomerCode");
                public static readonly TableColumn CustomerName = new TableColumn("CustomerName");
                public static readonly TableColumn CustomerNickName = new TableColumn("CustomerNickName");
                public static readonly TableColumn CustomerNotes = new TableColumn("CustomerNotes");
                public static readonly TableColumn NoteByCompany = new TableColumn("NoteByCompany");
            }
            /// <summary>
            /// Columns read from each Items row matched to a grid line; several are written under
            /// different keys in the item entry, such as ItemName1 as CName, CaptionInEnglish as
            /// EName and InitialPrice as Price.
            /// </summary>
            public static class ItemsColumns
            {
                public static readonly TableColumn BarCode = new TableColumn("BarCode");
                public static readonly TableColumn CaptionInEnglish = new TableColumn("CaptionInEnglish");
                public static readonly TableColumn CardinalityMax = new TableColumn("CardinalityMax");
                public static readonly TableColumn CardinalityMin = new TableColumn("CardinalityMin");
                public static readonly TableColumn Country = new TableColumn("Country");
                public static readonly TableColumn FobPrice1 = new TableColumn("FobPrice1");
                public static readonly TableColumn FobPrice2 = new TableColumn("FobPrice2");
                public static readonly TableColumn InitialPrice = new TableColumn("InitialPrice");
                public static readonly TableColumn IsActive = new TableColumn("IsActive");
                public static readonly TableColumn ItemCaption = new TableColumn("ItemCaption");
                public static readonly TableColumn ItemMeasure = new TableColumn("ItemMeasure");
                public static readonly TableColumn ItemName1 = new TableColumn("ItemName1");
                public static readonly TableColumn ItemNotes = new TableColumn("ItemNotes");
                public static readonly TableColumn ItemSize = new TableColumn("ItemSize");
                public static readonly TableColumn ItemType = new TableColumn("ItemType");
                public static readonly TableColumn MaterialGroup = new TableColumn("MaterialGroup");
                public static readonly TableColumn MaximumQuant = new TableColumn("MaximumQuant");
                public static readonly TableColumn MinimumQuant = new TableColumn("MinimumQuant");
                public static readonly TableColumn OrderPointQuant = new TableColumn("OrderPointQuant");
                public static readonly TableColumn Percent1Cost = new TableColumn("Percent1Cost");
                public static readonly TableColumn Percent2Cost = new TableColumn("Percent2Cost");
                public static readonly TableColumn PowerLimit = new TableColumn("PowerLimit");
                public static readonly TableColumn Producer = new TableColumn("Producer");
                public static readonly TableColumn SellableQuant = new TableColumn("SellableQuant");
                public static readonly TableColumn SiteQuantMax1 = new TableColumn("SiteQuantMax1");
                public static readonly TableColumn SiteQuantMax2 = new TableColumn("SiteQuantMax2");
                public static readonly TableColumn SiteQuantMax3 = new TableColumn("SiteQuantMax3");
                public static readonly TableColumn SiteQuantMax4 = new TableColumn("SiteQuantMax4");
                public static readonly TableColumn SiteQuantMax5 = new TableColumn("SiteQuantMax5");
                public static readonly TableColumn Val3 = new TableColumn("Val3");
            }
        }

        // ============================================================
        //      Export items
        // ============================================================

        public static void ExportBillItems(XtrEnterDataGrid EGDetails, string Crr, double Rate)
        {
            // An empty currency code falls back to the database default currency, and the rate is
            // forced to 1. That is why the rate lookup below only applies when the caller names a
            // currency itself.
            if (Crr.Length == 0)
            {
                Crr = DatabaseProperties.DefaultCurrency;
                Rate = 1;
            }

            // The currency code is matched against Customers.Code, so the currency row is also the
            // company record exported in the header. Single quotes are doubled so that the code
            // stays inside the N'...' literal.
            TBReader tb = Functions.GetTBReader($"SELECT B.* FROM Customers B WHERE Code=N'{Crr.Replace("'", "''")}'", DataAccessingType.RetrieveFirstFoundData);
            // With no matching currency row the method returns before the save dialog opens, and
            // no file is written.
            if (!tb.Read()) return;
            // The test !(Rate > 0) is true for zero, negative and NaN rates, so each of these is
            // replaced by the row's CustomerRate. A rate of 2.5 is kept, while 0 becomes
            // CustomerRate.
            if (!(Rate > 0)) Rate = Functions.CNumber(tb["CustomerRate"]);

            // warehouseCodes is handed to CollectWarehouseCodes with the warehouse text. itemCodes
            // holds upper-cased item codes so that each item is written to the items section once.
            List<string> warehouseCodes = new List<string>();
            List<string> itemCodes = new List<string>();

            SaveFileDialog SFD = new SaveFileDialog();
            Dalratra.Classes.Voids.PrepareFileDialog(SFD, "XDT Files|*.xdt", ".xdt");
            // Everything from building the text to writing the file happens only when the user
            // confirms the dialog; cancelling leaves no file.
            if (SFD.ShowDialog() == DialogResult.OK)
            {
                // The header comes first in the file. It is a brace-wrapped set of single-quoted
                // keys built from the currency row, and only Notes and Description go through
                // FixDBString.
                string bill = $"{{'currency code': '{Crr}', 'companyCode': '{Functions.CString(tb[TableDefinitions.CustomersColumns.CustomerNickName.CName])}', 'companyName': '{Functions.CString(tb[TableDefinitions.CustomersColumns.CustomerName.CName])}', 'currency value': {Rate}, 'CustomerCode': '{Functions.CString(tb[TableDefinitions.CustomersColumns.CustomerCode.CName])}', 'Balance': {Functions.CNumber(tb[TableDefinitions.CustomersColumns.Balance.CName])}, 'Notes': '{Functions.CString(tb[TableDefinitions.CustomersColumns.CustomerNotes.CName]).FixDBString()}', 'Description': '{Functions.CString(tb[TableDefinitions.CustomersColumns.NoteByCompany.CName]).FixDBString()}'}}";
                // items and rows gather entries that each begin with ", ". warehouse is filled by
                // CollectWarehouseCodes through ref. The three are appended after the header in
                // the order warehouse, items, rows.
                string items = "", warehouse = "", rows = "";
                string FC;
                // Every grid row is visited by index, but only rows that pass IsNotEmptyRow and
                // have a non-empty ItemCode reach the lookups.
                for (int row = 0; row < EGDetails.RowsCount; row++)
                {
                    if (IsNotEmptyRow(row, EGDetails))
                    {
                        FC = Functions.CString(EGDetails.GetValue(row, Items.ItemCode));
                        if (FC.Length > 0)
                        {
                            // Each grid row runs its own Items query, even when an earlier row
                            // already loaded the same code.
                            TBReader ItemTBReader = Functions.GetTBReader($"SELECT B.* FROM Items B WHERE Code = N'{FC.Replace("'", "''")}'", DataAccessingType.RetrieveFirstFoundData);
                            // A code with no Items row adds nothing: no item entry, no row entry
                            // and no warehouse call.
                            if (ItemTBReader.Read())
                            {
                                // The item's ItemSize, after FixDBString, selects a Sizes row, and
                                // that reader goes to CollectWarehouseCodes. This call comes
                                // before the duplicate check, so it runs once per matching grid
                                // row and not once per distinct item.
                                CollectWarehouseCodes(ref warehouse, Functions.GetTBReader($"SELECT * FROM Sizes WHERE Code = N'{ItemTBReader[TableDefinitions.ItemsColumns.ItemSize.CName].FixDBString()}'", DataAccessingType.RetrieveFirstFoundData), warehouseCodes);
                                // The duplicate check ignores case by upper-casing. If rows hold
                                // "ab1" and then "AB1", only the first adds an item entry, keeping
                                // the spelling "ab1", but both rows still add row entries.
                                if (itemCodes.IndexOf(FC.ToUpper()) < 0)
                                {
                                    itemCodes.Add(FC.ToUpper());
                                    // One item entry is written per distinct code. ItemSize
                                    // appears twice, as Size and SizeCode. Active is reduced to 1
                                    // when IsActive is above zero and 0 otherwise, so 5 becomes 1
                                    // and -1 becomes 0. Code1 here comes from the Items table, not
                                    // from the grid.
                                    items += $@", {{'Code': '{FC}',
                                            'CName': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemName1.CName])}', 'EName': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.CaptionInEnglish.CName])}',
                                            'Size': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemSize.CName])}', 'Notes': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemNotes.CName])}',
                                            'Measure': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemMeasure.CName])}',
                                            'MaterialGroup': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.MaterialGroup.CName])}',
                                            'Code1': '{Functions.CString(ItemTBReader[Items.Code1])}',
                                            'BarCode': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.BarCode.CName])}', 'Price': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.InitialPrice.CName])},
                                            'Val3': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.Val3.CName])}',
                                            'Min': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.MinimumQuant.CName])}, 'Max': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.MaximumQuant.CName])},
                                            'CardinalityMin': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.CardinalityMin.CName])},
                                            'CardinalityMax': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.CardinalityMax.CName])},
                                            'SiteQuantMax1': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.SiteQuantMax1.CName])},
                                            'SiteQuantMax2': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.SiteQuantMax2.CName])},
                                            'SiteQuantMax3': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.SiteQuantMax3.CName])},
                                            'SiteQuantMax4': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.SiteQuantMax4.CName])},
                                            'SiteQuantMax5': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.SiteQuantMax5.CName])},
                                            'PowerLimit': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.PowerLimit.CName])}, 'SellableQuant': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.SellableQuant.CName])},
                                            'OrderPointQuant': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.OrderPointQuant.CName])},
                                            'Percent1Cost': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.Percent1Cost.CName])},
                                            'Percent2Cost': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.Percent2Cost.CName])},
                                            'FobPrice1': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.FobPrice1.CName])}, 'FobPrice2': {Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.FobPrice2.CName])},
                                            'SizeCode': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemSize.CName])}',
                                            'Active': {(Functions.CNumber(ItemTBReader[TableDefinitions.ItemsColumns.IsActive.CName]) > 0 ? "1" : "0")},
                                            'Description': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemCaption.CName])}', 'Country': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.Country.CName])}',
                                            'Producer': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.Producer.CName])}', 'ItemType': '{Functions.CString(ItemTBReader[TableDefinitions.ItemsColumns.ItemType.CName])}'
                                        }}";
                                }
                                // One row entry is written for every grid line that matched an
                                // item, duplicates included. The grid's Price is written as both
                                // Price and Val2, and SoldQuant as both Val1 and Val3. SDate,
                                // Warranty, Percent1, Percent2, CashDif and Notes are written as
                                // fixed empty or zero values.
                                rows += $@", {{'Code': '{FC}',
                                            'RecordStatus': {Functions.CNumber(EGDetails.GetValue(row, Items.RecordStatus))},
                                            'Code1': {Functions.CInt(EGDetails.GetValue(row, Items.Code1))},
                                            'Quant1': {Functions.CNumber(EGDetails.GetValue(row, Items.Quant))}, 'Price': {Functions.CNumber(EGDetails.GetValue(row, Items.Price))},
                                            'Val1': {Functions.CNumber(EGDetails.GetValue(row, Items.SoldQuant))}, 'SDate': '', 'Warranty': 0, 'Percent1': 0, 'Percent2': 0, 'CashDif': 0,
                                            'Store1': '{Functions.CString(EGDetails.GetValue(row, Items.WarehouseCode))}', 'Notes': '',
                                            'Val2': {Functions.CNumber(EGDetails.GetValue(row, Items.Price))},
                                            'Val3': {Functions.CNumber(EGDetails.GetValue(row, Items.SoldQuant))}";
                            }
                        }
                    }
                }
                string filePath = SFD.FileName;
                // The writer below opens in append mode, so deleting an existing file first makes
                // the export replace it rather than add to its end.
                if (File.Exists(filePath)) File.Delete(filePath);
                // The target folder is created when it is missing; if it already exists, this call
                // does nothing.
                Directory.CreateDirectory(Path.GetDirectoryName(filePath));
                // A StreamWriter with Encoding.UTF8 writes a UTF-8 byte order mark at the start of
                // the new file.
                StreamWriter writer = new StreamWriter(filePath, true, Encoding.UTF8);
                // The whole export is one string written in a single call: the header, then
                // warehouse text, then item entries, then row entries.
                writer.Write(string.Concat(bill, warehouse, items, rows));
                // Closing the writer flushes the buffered text to disk; the file is not complete
                // until this line runs.
                writer.Close();
            }
        }
    }
}
