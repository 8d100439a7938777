/*
 * Runs batch actions over the items checked in three list views, and separately walks a data
 * reader one row per timer tick to reprocess bills. ProcessCheckedItems either hands off to
 * SlotHolderAS when ApplyMode() is true, or asks for confirmation and then, by the ModeCombo
 * index, runs commands or helper methods for each checked item, using date-filter text from
 * BuildDateFilterText. StartTransfer stores the report kind and starts a timer. Its OnTransferTick
 * handler updates a progress bar and, at the end of a kind-22 pass in mode 4, chains into kind 27
 * through LoadReport.
 */
using System;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
namespace Dalratra.Forms.Tools
{
    public partial class FrmEnumerateAgain : XtrForm
    {
        /// <summary>
        /// All per-item work uses the same ModeCombo index, so the loops below act in one mode.
        /// Nothing after the early return runs when ApplyMode() is true.
        /// </summary>
        private void ProcessCheckedItems(object c, EventArgs e)
        {
            if (ApplyMode())
            {
                SlotHolderAS.Invoke(ReportTemplate.Invoke(ReportTemplate.Fallback), SlotHolderAS.Target);
                return;
            }
            // selectedPriceIndex is assigned before the confirmation prompt, so it changes even
            // when the user answers no.
            selectedPriceIndex = Functions.ServerVersion();
            // The backup option is acted on before the yes/no prompt, so a backup is taken even if
            // the run is then declined.
            if (modeChoices[StringTable.StringTable.GetString2(280554)].Checked == true)
            {
                Functions.QuiqeBackUP(true);
            }
            if (Functions.BooleanMessegeYesNo(StringTable.StringTable.GetString2(2836)))
            {
                string Details = "";
                DatabaseVoids.AddEventToData(12, 0, "");
                foreach (ListViewItem item in mainCheckBoxes.CheckedItems)
                {
                    // The mode test sits inside the loop, so with any mode other than 3 every
                    // checked item is visited but LoadBillEntries is called for none.
                    int ID = ModeCombo.SelectedIndex;
                    if (ID != 3) continue;
                    LoadBillEntries(item);
                }
                // Details is the date filter appended to the cost-center commands and passed to
                // DeleteProduction. It is rebuilt further down with a different first argument for
                // the product loop.
                Details = BuildDateFilterText(StringTable.StringTable.GetString2(31634), StringTable.StringTable.GetString2(157156));
                string B = "";
                foreach (ListViewItem item in CostCenterCheckBoxes.CheckedItems)
                {
                    // k is looked up for every item, though only modes 1 and 2 read its Value3.
                    var k = FindBillByValue1(item.Name);
                    switch (ModeCombo.SelectedIndex)
                    {
                        case 0:
                            Functions.ExcuteThis(StringTable.StringTable.GetString2(280856) + item.Name + StringTable.StringTable.GetString2(4984) + sourceCombo.Value, 600);
                            break;
                        case 1:
                            B = StringTable.StringTable.GetString2(166876) + item.Name + StringTable.StringTable.GetString2(1378);
                            // The Value3 clause is added only when Value3 has text. If Value3 is
                            // empty, the command is prefix + name clause + Details.
                            if (!Functions.NoText(k.Value3)) B = B + StringTable.StringTable.GetString2(1342114) + k.Value3 + StringTable.StringTable.GetString2(1378);
                            Functions.ExcuteThis(StringTable.StringTable.GetString2(1342148) + B + Details, 600);
                            break;
                        // Mode 2 builds the same B as mode 1 and differs only in the command
                        // prefix.
                        case 2:
                            B = StringTable.StringTable.GetString2(166876) + item.Name + StringTable.StringTable.GetString2(1378);
                            if (!Functions.NoText(k.Value3)) B = B + StringTable.StringTable.GetString2(1342114) + k.Value3 + StringTable.StringTable.GetString2(1378);
                            Functions.ExcuteThis(StringTable.StringTable.GetString2(1342220) + B + Details, 600);
                            break;
                        case 3:
                            DeleteProduction(item.Name, Details);
                            break;
                    }
                }
                Details = BuildDateFilterText(StringTable.StringTable.GetString2(242566), StringTable.StringTable.GetString2(157156));
                foreach (ListViewItem item in ProductCheckBoxes.CheckedItems)
                {
                    switch (ModeCombo.SelectedIndex)
                    {
                        case 0:
                            RunOwnerCommand(item.Name);
                            break;
                        case 1:
                            // One product name, matched by upper-casing item.Name, gets its own
                            // command with its own date filter instead of the per-name command
                            // with Details.
                            if (item.Name.ToUpper() == StringTable.StringTable.GetString2(130298)) Functions.ExcuteThis(StringTable.StringTable.GetString2(1342292) + BuildDateFilterText(StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(927436)), 600);
                            else Functions.ExcuteThis(StringTable.StringTable.GetString2(1342352) + item.Name + StringTable.StringTable.GetString2(1378) + Details, 600);
                            break;
                        case 2:
                            if (item.Name.ToUpper() == StringTable.StringTable.GetString2(130298)) Functions.ExcuteThis(StringTable.StringTable.GetString2(1342446) + BuildDateFilterText(StringTable.StringTable.GetString2(12650), StringTable.StringTable.GetString2(927436)), 600);
                            else Functions.ExcuteThis(StringTable.StringTable.GetString2(1342506) + item.Name + StringTable.StringTable.GetString2(1378) + Details, 600);
                            break;
                        case 3:
                            // In mode 3 that special product name is skipped entirely.
                            if (item.Name.ToUpper() != StringTable.StringTable.GetString2(130298)) DeleteProductionReceipt(item.Name, Details);
                            break;
                    }
                }
                // This command runs once, after all checked items in every list have been handled.
                if (modeChoices[StringTable.StringTable.GetString2(280604)].Checked == true)
                {
                    DatabaseVoids.RunCommand(StringTable.StringTable.GetString2(280968));
                }
                // The completion message shows even when no item was checked.
                Functions.MsgBox(StringTable.StringTable.GetString2(93550));
            }
        }
        private void StartTransfer(int c)
        {
            // ReportKind is stored even when reader is null, and in that case nothing else
            // happens.
            ReportKind = c;
            if (reader == null) return;
            // The timer is created once and reused, so the Tick handler is attached only once
            // across repeated calls.
            if (pollTimer == null)
            {
                pollTimer = new Timer();
                pollTimer.Tick += OnTransferTick;
                pollTimer.Interval = 10;
            }
            transferProgress.Value = 0;
            // The bar's maximum is the reader's count, and each row read adds one.
            transferProgress.Maximum = reader.Count;
            transferProgress.Visible = true;
            pollTimer.Start();
        }
        private void OnTransferTick(object c, EventArgs e)
        {
            // isBusy is true while an earlier tick is still handling a row. Such a tick does no
            // work and only lengthens the interval by 10 ms, up to 500 (480, 490, 500, then
            // unchanged).
            if (isBusy == true)
            {
                if (pollTimer.Interval < 500)
                {
                    pollTimer.Interval = pollTimer.Interval + 10;
                }
            }
            else
            {
                // An idle tick shortens the interval by 10 ms, back down to a floor of 10.
                if (pollTimer.Interval > 10)
                {
                    pollTimer.Interval = pollTimer.Interval - 10;
                }
                // The flag is set before reading so that overlapping ticks fall into the busy
                // branch. Every path below clears it.
                isBusy = true;
                if (reader.Read())
                {
                    // Row work is dispatched only when RunReport() is true and CurrentMode is 4.
                    // Other rows just advance the progress bar.
                    if (RunReport())
                        switch (CurrentMode)
                        {
                            case 4:
                                switch (ReportKind)
                                {
                                    case 22:
                                        // For BillType 2, CurrentGuide is passed rather than the
                                        // row's value. Type 8 copies items, and every other type
                                        // goes to CheckBill with fixed flags and 0.
                                        switch (reader.GetInt("BillType"))
                                        {
                                            case 2:
                                                DatabaseValues.CheckTransfareBill(CurrentGuide, StringTable.StringTable.GetString2(46280), true);
                                                break;
                                            case 8:
                                                DatabaseValues.CopyItems(reader.GetString(StringTable.StringTable.GetString2(6330)));
                                                break;
                                            default:
                                                DatabaseValues.CheckBill(reader.GetString(StringTable.StringTable.GetString2(6330)), false, false, 0d);
                                                break;
                                        }
                                        break;
                                    case 27:
                                        Functions.ExcuteThis(StringTable.StringTable.GetString2(1342600) + reader.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1378));
                                        // When skipCheckBox is checked, a second command runs for
                                        // the same row value before CheckManufactureBill.
                                        if (skipCheckBox.Checked == true)
                                        {
                                            Functions.ExcuteThis(StringTable.StringTable.GetString2(1342638) + reader.GetString(StringTable.StringTable.GetString2(6330)) + StringTable.StringTable.GetString2(1378));
                                        }
                                        DatabaseValues.CheckManufactureBill(reader.GetString(StringTable.StringTable.GetString2(6330)), false);
                                        break;
                                }
                                break;
                        }
                    transferProgress.Value = transferProgress.Value + 1;
                }
                else
                {
                    switch (CurrentMode)
                    {
                        case 4:
                            // The end of a kind-22 pass chains into kind 27 through LoadReport.
                            // The return leaves the timer running and skips the stop and reset
                            // below.
                            if (LastReportKind == 22)
                            {
                                LoadReport(27, StringTable.StringTable.GetString2(31618), StringTable.StringTable.GetString2(13880));
                                isBusy = false;
                                return;
                            }
                            break;
                    }
                    // The reader is cleared at the end, so StartTransfer returns early until a new
                    // reader is assigned.
                    pollTimer.Stop();
                    Functions.MsgBox(StringTable.StringTable.GetString2(93550));
                    transferProgress.Visible = false;
                    reader = null;
                }
                isBusy = false;
            }
        }
    }
}
