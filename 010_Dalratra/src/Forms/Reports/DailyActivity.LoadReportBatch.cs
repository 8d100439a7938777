/*
 * Loads the report's records from primaryReader in batches of at most ten per call. For each
 * record it counts the record under its group column in values, picks OtherUnion from the sign of
 * the quantity column, and builds PosName. When isExportEnabled is set, it also adds and fills a
 * ReportGrid.Details row, computes totals from that row and adds money amounts into RowData.
 * Otherwise it computes totals from the reader's current row instead. When Read returns false, it
 * disables refreshTimer, hides the progress bar and calls BuildFooter, so the footer is built only
 * after every record has been added to the shared totals.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Dalratra.Classes;
using TenTec.Windows.iGridLib;

namespace Dalratra.Forms.Reports
{
    public partial class DailyActivity : Dalratra.Forms.Inherits.FinalReport
    {
        /// <summary>
        /// Event handler that does one batch per call. Because the totals are only added to and
        /// never reset here, values and RowData must already be set up before the first batch and
        /// must not be reset between calls, or the footer totals come out short.
        /// </summary>
        private void LoadReportBatch(object sender, EventArgs e)
        {
            // A call that arrives while a batch is in progress returns at once, so two batches
            // never read from primaryReader at the same time or add the same record twice.
            if (isRunning)
                return;

            isRunning = true;
            // Ten reads per call keeps each call short. With 25 records, the first two calls read
            // 10 each, and the third reads 5, sees Read fail at the sixth try and builds the
            // footer. With exactly 20 records, the third call reads nothing and only builds the
            // footer.
            for (int i = 0; i < 10; i++)
            {
                if(primaryReader.Read())
                {
                    // Stays null when export is off. Every later use of grNew is inside an
                    // isExportEnabled check, so no null row is ever written to.
                    TenTec.Windows.iGridLib.iGRow grNew = null;

                    // freq refers to the same collection as values, so the increment changes
                    // values itself and gives a record count for each group. Three records with
                    // the same group key leave that key at 3.
                    StringAndDoubleCollection freq = values;
                    {
                        string key = primaryReader.GetString(StringTable.StringTable.GetString2(13880));
                        freq[key] += 1;
                    }

                    // A quantity above zero picks the positive color. Zero or a negative quantity
                    // picks the negative one. The chosen value is passed on to
                    // ComputeActivityTotals.
                    if (primaryReader.GetInt(StringTable.StringTable.GetString2(24814)) > 0)
                        OtherUnion = ColorResolver.Invoke(ColorResolver.Positive);
                    else
                        OtherUnion = ColorResolver.Invoke(ColorResolver.Negative);

                    if (isExportEnabled)
                    {
                        // The new row is appended to the grid's details, and all the cell writes
                        // below go into it.
                        grNew = ReportGrid.Details.Rows.Add();
                        SlotHolderBB.Invoke(grNew, 0, SlotHolderBB.Slot07);
                        
                        CommandHolder.Invoke(grNew, primaryReader.GetString(StringTable.StringTable.GetString2(6330)), CommandHolder.Key);
                        
                        // With subtotals shown, the detail row gets the hover theme value and a
                        // hidden tree button, so it can't be expanded like a group row.
                        if (showSubtotals)
                        {
                            SlotHolderAC.Invoke(grNew, ThemeSlotRegistry.Invoke(ThemeSlotRegistry.Hover), SlotHolderAC.Slot03);
                            grNew.TreeButton = TenTec.Windows.iGridLib.iGTreeButtonState.Hidden;
                            InstanceHolder67.Invoke(grNew, true, InstanceHolder67.Visible);
                        }
                        grNew.Cells[StringTable.StringTable.GetString2(31606)].Value = primaryReader[StringTable.StringTable.GetString2(31634)];
                    }
                    
                    // In second-language mode, PosName is the second-language column plus the
                    // column 25270 value, as long as that first column is not empty. If it is
                    // empty, and always outside second-language mode, PosName is the column 66242
                    // value, a separator string and the column 25270 value.
                    if (isSecondLang)
                    {
                        PosName = primaryReader.GetString(StringTable.StringTable.GetString2(19232));
                        if (PosName.Length > 0)
                            PosName = PosName + primaryReader.GetString(StringTable.StringTable.GetString2(25270));
                        else
                            PosName = primaryReader.GetString(StringTable.StringTable.GetString2(66242)) + StringTable.StringTable.GetString2(8186) + primaryReader.GetString(StringTable.StringTable.GetString2(25270));
                    }
                    else
                        PosName = primaryReader.GetString(StringTable.StringTable.GetString2(66242)) + StringTable.StringTable.GetString2(8186) + primaryReader.GetString(StringTable.StringTable.GetString2(25270));

                    // Runs for every record, with or without export, and sets a text built from
                    // the record's column 6330 value between two fixed strings on activityView.
                    CommandHolder.Invoke(activityView, StringTable.StringTable.GetString2(299018) + primaryReader.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1378), CommandHolder.KeyTip);
                    if (isExportEnabled)
                    {
                        // FillRowFromDataRow runs before the fixed assignments below. Any cell
                        // that both of them set ends up with the value written below.
                        if (hasExtraFields)
                            FillRowFromDataRow(grNew, primaryReader.CurrentRow);

                        // Most cells copy the reader column with the same key. A few take a
                        // different source column, and one takes the PosName built above.
                        grNew.Cells[StringTable.StringTable.GetString2(1283248)].Value = primaryReader[StringTable.StringTable.GetString2(1283248)];
                        grNew.Cells[StringTable.StringTable.GetString2(25644)].Value = PosName;
                        grNew.Cells[StringTable.StringTable.GetString2(12554)].Value = primaryReader[StringTable.StringTable.GetString2(12554)];
                        grNew.Cells[StringTable.StringTable.GetString2(30860)].Value = primaryReader[StringTable.StringTable.GetString2(12672)];
                        grNew.Cells[StringTable.StringTable.GetString2(12572)].Value = primaryReader[StringTable.StringTable.GetString2(12572)];
                        grNew.Cells[StringTable.StringTable.GetString2(12598)].Value = primaryReader[StringTable.StringTable.GetString2(12598)];
                        grNew.Cells[StringTable.StringTable.GetString2(420588)].Value = primaryReader[StringTable.StringTable.GetString2(420588)];
                        grNew.Cells[StringTable.StringTable.GetString2(33522)].Value = primaryReader[StringTable.StringTable.GetString2(145942)];
                        grNew.Cells[StringTable.StringTable.GetString2(25270)].Value = primaryReader[StringTable.StringTable.GetString2(25270)];
                        grNew.Cells[StringTable.StringTable.GetString2(502740)].Value = primaryReader[StringTable.StringTable.GetString2(66242)];
                        grNew.Cells[StringTable.StringTable.GetString2(31484)].Value = primaryReader[StringTable.StringTable.GetString2(31484)];
                        // This cell shows the ValuePairs entry found by the text of column 32882,
                        // not the raw column value.
                        grNew.Cells[StringTable.StringTable.GetString2(420664)].Value = ValuePairs[primaryReader.GetString(StringTable.StringTable.GetString2(32882))];
                        grNew.Cells[StringTable.StringTable.GetString2(420694)].Value = primaryReader[StringTable.StringTable.GetString2(13206)];
                        grNew.Cells[StringTable.StringTable.GetString2(32190)].Value = primaryReader[StringTable.StringTable.GetString2(32190)];
                        grNew.Cells[StringTable.StringTable.GetString2(32044)].Value = primaryReader[StringTable.StringTable.GetString2(32044)];
                        grNew.Cells[StringTable.StringTable.GetString2(163362)].Value = primaryReader[StringTable.StringTable.GetString2(163362)];
                        grNew.Cells[StringTable.StringTable.GetString2(163216)].Value = primaryReader[StringTable.StringTable.GetString2(163216)];
                        grNew.Cells[StringTable.StringTable.GetString2(146304)].Value = primaryReader[StringTable.StringTable.GetString2(146304)];
                        grNew.Cells[StringTable.StringTable.GetString2(146352)].Value = primaryReader[StringTable.StringTable.GetString2(146352)];
                        grNew.Cells[StringTable.StringTable.GetString2(301268)].Value = primaryReader[StringTable.StringTable.GetString2(542392)];
                        grNew.Cells[StringTable.StringTable.GetString2(285020)].Value = primaryReader[StringTable.StringTable.GetString2(285020)];
                        grNew.Cells[StringTable.StringTable.GetString2(285052)].Value = primaryReader[StringTable.StringTable.GetString2(285052)];
                        grNew.Cells[StringTable.StringTable.GetString2(285084)].Value = primaryReader[StringTable.StringTable.GetString2(285084)];
                        grNew.Cells[StringTable.StringTable.GetString2(285116)].Value = primaryReader[StringTable.StringTable.GetString2(285116)];
                        grNew.Cells[StringTable.StringTable.GetString2(285148)].Value = primaryReader[StringTable.StringTable.GetString2(285148)];
                        grNew.Cells[StringTable.StringTable.GetString2(1283462)].Value = primaryReader[StringTable.StringTable.GetString2(1283462)];
                        grNew.Cells[StringTable.StringTable.GetString2(1283494)].Value = primaryReader[StringTable.StringTable.GetString2(1283494)];
                        grNew.Cells[StringTable.StringTable.GetString2(1283526)].Value = primaryReader[StringTable.StringTable.GetString2(1283526)];
                        grNew.Cells[StringTable.StringTable.GetString2(1283558)].Value = primaryReader[StringTable.StringTable.GetString2(1283558)];
                        // The three cells in each of these blocks are filled only when
                        // Functions.NoText rejects the tested column. Otherwise they keep whatever
                        // value they already had, such as one written by FillRowFromDataRow.
                        if (!Functions.NoText(primaryReader[StringTable.StringTable.GetString2(36596)]))
                        {
                            grNew.Cells[StringTable.StringTable.GetString2(302870)].Value = primaryReader[StringTable.StringTable.GetString2(302870)];
                            grNew.Cells[StringTable.StringTable.GetString2(182958)].Value = primaryReader[StringTable.StringTable.GetString2(182958)];
                            grNew.Cells[StringTable.StringTable.GetString2(36596)].Value = primaryReader[StringTable.StringTable.GetString2(768190)];
                        }
                        if (!Functions.NoText(primaryReader[StringTable.StringTable.GetString2(36484)]))
                        {
                            grNew.Cells[StringTable.StringTable.GetString2(302924)].Value = primaryReader[StringTable.StringTable.GetString2(302924)];
                            grNew.Cells[StringTable.StringTable.GetString2(302974)].Value = primaryReader[StringTable.StringTable.GetString2(302974)];
                            grNew.Cells[StringTable.StringTable.GetString2(36484)].Value = primaryReader[StringTable.StringTable.GetString2(768216)];
                        }
                        grNew.Cells[StringTable.StringTable.GetString2(190856)].Value = primaryReader[StringTable.StringTable.GetString2(190856)];
                        grNew.Cells[StringTable.StringTable.GetString2(190878)].Value = primaryReader[StringTable.StringTable.GetString2(190878)];
                        grNew.Cells[StringTable.StringTable.GetString2(1283280)].Value = primaryReader[StringTable.StringTable.GetString2(1283280)];
                        grNew.Cells[StringTable.StringTable.GetString2(302734)].Value = primaryReader[StringTable.StringTable.GetString2(302734)];
                        grNew.Cells[StringTable.StringTable.GetString2(302802)].Value = primaryReader[StringTable.StringTable.GetString2(302802)];

                        // In export mode, the totals are computed with a quantity of 1, no data
                        // row and the record's column 6330 value. The flag argument is true when
                        // column 536136 is zero or more.
                        activityTotals = ComputeActivityTotals(primaryReader.GetString(StringTable.StringTable.GetString2(13880)), SlotHolder06.Invoke(activityView, SlotHolder06.Table), OtherUnion, 1, null, primaryReader.GetInt(StringTable.StringTable.GetString2(536136)) >= 0, primaryReader.GetString(StringTable.StringTable.GetString2(6330)));

                        // Six of the computed values go into cells. The first cell set here is
                        // read back below to build the group amounts.
                        grNew.Cells[StringTable.StringTable.GetString2(22416)].Value = activityTotals.Value1;
                        grNew.Cells[StringTable.StringTable.GetString2(427692)].Value = activityTotals.Value3;
                        grNew.Cells[StringTable.StringTable.GetString2(284572)].Value = activityTotals.Value7;
                        grNew.Cells[StringTable.StringTable.GetString2(978894)].Value = activityTotals.Value4;
                        grNew.Cells[StringTable.StringTable.GetString2(978960)].Value = activityTotals.Value5;
                        grNew.Cells[StringTable.StringTable.GetString2(1283208)].Value = activityTotals.Value6;

                        // When column 32882 is 1, the whole cell amount times the quantity goes to
                        // the key made of group, separator and column 32882.
                        if (primaryReader.GetInt(StringTable.StringTable.GetString2(32882)) == 1)
                        {
                            StringAndDouble6Collection total = RowData;
                            total[primaryReader.GetString(StringTable.StringTable.GetString2(13880)) + StringTable.StringTable.GetString2(8192) + primaryReader.GetString(StringTable.StringTable.GetString2(32882))] += Functions.CNumber(grNew.Cells[StringTable.StringTable.GetString2(22416)].Value) * primaryReader.GetDouble(StringTable.StringTable.GetString2(24814));
                        }
                        else
                        {
                            StringAndDouble6Collection total = RowData;
                            // Otherwise the amount is split in two. For a cell amount of 10,
                            // column 35348 at 2 and a quantity of 3, the first key gets (10 − 2) ×
                            // 3 = 24 and the second key gets 2 × 3 = 6. Together they make 30, the
                            // same as 10 × 3.
                            total[primaryReader.GetString(StringTable.StringTable.GetString2(13880)) + StringTable.StringTable.GetString2(8192) + primaryReader.GetString(StringTable.StringTable.GetString2(32882))] += (Functions.CNumber(grNew.Cells[StringTable.StringTable.GetString2(22416)].Value) - primaryReader.GetDouble(StringTable.StringTable.GetString2(35348))) * primaryReader.GetDouble(StringTable.StringTable.GetString2(24814));
                            total[primaryReader.GetString(StringTable.StringTable.GetString2(13880)) + StringTable.StringTable.GetString2(514894)] += primaryReader.GetDouble(StringTable.StringTable.GetString2(35348)) * primaryReader.GetDouble(StringTable.StringTable.GetString2(24814));
                        }
                    }
                    else
                    {
                        // Without export there is no grid row. The real quantity and the current
                        // row are passed instead, with an empty string for the last argument.
                        activityTotals = ComputeActivityTotals(primaryReader.GetString(StringTable.StringTable.GetString2(13880)), SlotHolder06.Invoke(activityView, SlotHolder06.Table), OtherUnion, primaryReader.GetInt(StringTable.StringTable.GetString2(24814)), primaryReader.CurrentRow, primaryReader.GetInt(StringTable.StringTable.GetString2(536136)) >= 0, "");

                        StringAndDouble6Collection total = RowData;
                        // Value1 is added as it comes back, with no multiplication by the quantity
                        // here, because the quantity has already been passed into the calculation.
                        total[primaryReader.GetString(StringTable.StringTable.GetString2(13880)) + StringTable.StringTable.GetString2(8192) + primaryReader.GetString(StringTable.StringTable.GetString2(32882))] += activityTotals.Value1;
                    }

                    // This adds the record's quantity to slot 4 of the group, so the group holds
                    // the total quantity of its records.
                    RowData[primaryReader.GetString(StringTable.StringTable.GetString2(13880)), 4] += primaryReader.GetInt(StringTable.StringTable.GetString2(24814));
                    
                    // Goes up by one for each record read. The bar's Maximum must be at least the
                    // number of records, because a ProgressBar throws ArgumentOutOfRangeException
                    // when Value is set past Maximum.
                    LoadingProgressBar.Value = LoadingProgressBar.Value + 1;
                }
                else
                {
                    // Once the reader is exhausted, disabling refreshTimer stops further batches
                    // from being scheduled through it. break then leaves the loop before the next
                    // read is tried.
                    refreshTimer.Enabled = false;
                    LoadingProgressBar.Visible = false;
                    BuildFooter();
                    break;
                }
            }

            // Clears the guard so the next call can run its batch.
            isRunning = false;

        }

    }
}
