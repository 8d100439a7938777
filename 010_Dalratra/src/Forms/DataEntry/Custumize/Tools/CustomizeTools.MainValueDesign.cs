/*
 * Stores a designed data-entry form's settings as entries and rebuilds a design from two query
 * results. SaveMainValueFormSettings reads the designer's card type, key map and option flags, and
 * hands each value that needs storing to Functions.InsertValues under the identifier passed in as
 * Data. QuickLoadDesign queries two tables for one design identifier, turns the sorted rows of the
 * first into configured controls, and wraps them with header values read from the second. Both
 * methods use the same closing string when building their text.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Dalratra;
using Dalratra.Classes;

namespace Dalratra.Forms.DataEntry.Custumize.Tools
{
    public static partial class CustomizeTools
    {
        /// <summary>
        /// Writes one entry per setting through Functions.InsertValues, always with table argument
        /// 35 and flag true. Each entry's text comes from Data, a setting-specific string, the
        /// value and the shared closing string. Settings left at an empty or unset state are mostly
        /// skipped, so fewer entries are written than there are settings.
        /// </summary>
        private static void SaveMainValueFormSettings(string Data, XtrDataEntryDesigner DED)
        {
            // Only the card types listed below store key entries; any other CardType writes none
            // and goes straight on to the view options.
            switch (DED.CardType)
            {
                // Each keyed case follows one pattern: look up a KeysToSave entry, skip it when
                // Functions.NoText reports no text, else store it converted with
                // Functions.CString.
                case ICardType.Users:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(18150)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924904), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(18150)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                // ArchiveCards is the only case with several keys: three are checked and stored
                // like the others.
                case ICardType.ArchiveCards:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(30210)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924742), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(30210)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(36596)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924776), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(36596)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(36484)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924804), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(36484)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    // This fourth ArchiveCards entry has no NoText check, so it is written even
                    // when its KeysToSave value is empty.
                    Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924830), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(279382)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    break;

                case ICardType.AgentsCards:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(145844)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924862), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(145844)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.Stores:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(183210)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924938), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(183210)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.NormalAccounts:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(180074)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(924978), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(180074)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.CostCenters:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(182198)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925014), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(182198)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.Projects:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(182932)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925056), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(182932)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.Branches:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(183076)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925092), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(183076)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.Category:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(279892)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925126), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(279892)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                case ICardType.Items:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(173672)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925164), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(173672)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                // These three card types share one body and read the same key, so they produce
                // identical entries.
                case ICardType.ItemsGroups:
                case ICardType.EntryBills:
                case ICardType.StockTransfer:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(13880)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925196), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(13880)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;

                // EntryBonds repeats the body of the three cases above with the same key and the
                // same setting string. Its entry is therefore indistinguishable from theirs.
                case ICardType.EntryBonds:
                    if (!Functions.NoText(DED.KeysToSave[StringTable.StringTable.GetString2(13880)]))
                    {
                        Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925196), Functions.CString(DED.KeysToSave[StringTable.StringTable.GetString2(13880)]), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
                    }
                    break;
            }

            // A SingleForm view writes nothing here, so only other view types leave an entry.
            if (DED.ViewType != DataViewType.SingleForm)
            {
                // The enum is cast to int and then formatted by reference, so the stored text is
                // the enum's number rather than its name.
                int viewType = (int) DED.ViewType;
                // The entries holding numbers (view type, image loading, auto save, recalculation)
                // pass a second argument to InsertValues that differs from the one the text
                // entries pass.
                Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925228), FileScanner.Reference(ref viewType, FileScanner.ToStringCall), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            }
            // DataCondition is written only when ProductCategories.Compare returns more than 1 for
            // it. Before it is embedded, the condition text goes through
            // PublisherHolder.FormatText with the closing string and one more string.
            if (ProductCategories.Compare(DED.DataCondition, ProductCategories.Length) > 1)
            {
                Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925260), PublisherHolder.FormatText(DED.DataCondition, StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            }
            // Written only when AutoLoadImages is false, so the byte always comes from a false
            // value; true leaves no entry.
            if (!DED.AutoLoadImages)
            {
                byte autoLoadImages = AlphaThreeStateHolder.ToByte(DED.AutoLoadImages, AlphaThreeStateHolder.ToByteOperation);
                Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925302), PhiTwoStateHolder.FormatByRef(ref autoLoadImages, PhiTwoStateHolder.ToStringCall), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            }
            // The focus setting is written only when it has text, and it goes through the same
            // FormatText step as DataCondition.
            if (!Functions.NoText(DED.AutoSetControlFocus))
            {
                Functions.InsertValues(35, StringTable.StringTable.GetString2(137362), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925346), PublisherHolder.FormatText(DED.AutoSetControlFocus, StringTable.StringTable.GetString2(1378), StringTable.StringTable.GetString2(8178), PublisherHolder.ReplaceCall), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            }
            // Written only when AutoSaveData is true, with Functions.CInt turning the flag into an
            // int.
            if (DED.AutoSaveData)
            {
                int autoSaveData = Functions.CInt(DED.AutoSaveData);
                // This entry is joined by InstanceHolder26.Concatenate from just Data, the setting
                // string and the number. The closing string appended to every other entry is left
                // off here.
                Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), InstanceHolder26.Concatenate(Data, StringTable.StringTable.GetString2(925400), FileScanner.Reference(ref autoSaveData, FileScanner.ToStringCall), InstanceHolder26.Concat), true);
            }
            // Written only when RecalcAllValuesInForm is true, so false leaves no entry. The byte
            // conversion and formatting match the AutoLoadImages entry.
            if (DED.RecalcAllValuesInForm)
            {
                byte recalcAllValues = AlphaThreeStateHolder.ToByte(DED.RecalcAllValuesInForm, AlphaThreeStateHolder.ToByteOperation);
                Functions.InsertValues(35, StringTable.StringTable.GetString2(206454), SlotHolderD.Concatenate(Data, StringTable.StringTable.GetString2(925428), PhiTwoStateHolder.FormatByRef(ref recalcAllValues, PhiTwoStateHolder.ToStringCall), StringTable.StringTable.GetString2(1378), SlotHolderD.ConcatOperation), true);
            }
        }

        /// <summary>
        /// Returns null when the second query fails the row check. Otherwise it returns a
        /// DesignMainValue holding three values from the second table's first row and the controls
        /// built from the first table. Control order follows the sort applied to the first table,
        /// and rows that yield no control are left out.
        /// </summary>
        public static DesignMainValue QuickLoadDesign(string GD)
        {
            // Both queries are built the same way, with a query prefix, then GD, then the closing
            // string, and both run as SQL text.
            DataTable first = Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(7126), GD, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.QuerySqlText);
            DataTable second = Functions.GetTable(InstanceHolder26.Concatenate(StringTable.StringTable.GetString2(342378), GD, StringTable.StringTable.GetString2(1378), InstanceHolder26.Concat), DataAccessingType.QuerySqlText);
            // This check runs before any control is created. It is also the only guard before the
            // row-0 reads at the end of the method.
            if (ProductCategories.Compare(SlotHolder02.GetRows(second, SlotHolder02.RowsName), ProductCategories.Count) < 1)
            {
                return null;
            }
            // Sorting goes through a DataView so the first table keeps its own row order. The
            // sorted order decides the order of the returned control list.
            DataView dataView = new DataView(first);
            CommandHolder.Apply(dataView, StringTable.StringTable.GetString2(925462), CommandHolder.SortSetter);
            List<Control> collection = new List<Control>();
            // The enumerator walks the rows of the view's table, and the finally block below
            // disposes it even when building a control throws.
            IEnumerator enumerator = SlotHolderAD.GetEnumerator2(SlotHolder02.GetRows(SlotHolder06.GetTable2(dataView, SlotHolder06.Table), SlotHolder02.RowsName), SlotHolderAD.GetEnumerator);
            try
            {
                while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextMethod))
                {
                    DataRow Dr = (DataRow) SlotHolderA.ReadCurrent(enumerator, SlotHolderA.CurrentProperty);
                    // The second table is passed in so each control can be created with the data
                    // that table holds. The null argument means no parent or existing control is
                    // supplied.
                    LoadDesignInfo info = CreateDesignControl(Dr, null, second);
                    // Rows for which CreateDesignControl gives no control are skipped, so they are
                    // neither configured nor added.
                    if (info.Control != null)
                    {
                        // Configures the new control from both tables, an int and a string column
                        // read from the current row, and the kind that CreateDesignControl
                        // reported. Because this runs before the control is added, only configured
                        // controls reach the list.
                        LoadControlDesign(info.Control, first, second, Functions.CInt(RhoTwoStateHolder.GetRowValue(Dr, StringTable.StringTable.GetString2(5704), RhoTwoStateHolder.Item)), Functions.CString(RhoTwoStateHolder.GetRowValue(Dr, StringTable.StringTable.GetString2(7278), RhoTwoStateHolder.Item)), info.ControlKind, null, false);
                        collection.Add(info.Control);
                    }
                }
            }
            finally
            {
                // Dispose is called only when the enumerator implements IDisposable; otherwise
                // nothing more is needed.
                IDisposable disposable = enumerator as IDisposable;
                if (disposable != null)
                {
                    DisposeHolder.Apply(disposable, DisposeHolder.DisposeAction);
                }
            }
            // Row 0 of the second table is read three times: a string, an int and another string
            // column, converted with CString and CInt. Each read looks the row up again rather
            // than reusing it.
            DesignMainValue value3 = new DesignMainValue(Functions.CString(RhoTwoStateHolder.GetRowValue(NavigationBar.GetItem2(SlotHolder02.GetRows(second, SlotHolder02.RowsName), 0, NavigationBar.Item), StringTable.StringTable.GetString2(14038), RhoTwoStateHolder.Item)), Functions.CInt(RhoTwoStateHolder.GetRowValue(NavigationBar.GetItem2(SlotHolder02.GetRows(second, SlotHolder02.RowsName), 0, NavigationBar.Item), StringTable.StringTable.GetString2(272346), RhoTwoStateHolder.Item)), Functions.CString(RhoTwoStateHolder.GetRowValue(NavigationBar.GetItem2(SlotHolder02.GetRows(second, SlotHolder02.RowsName), 0, NavigationBar.Item), StringTable.StringTable.GetString2(7012), RhoTwoStateHolder.Item)), collection);
            return value3;
        }
    }
}
