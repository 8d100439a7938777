/*
 * Runs a touch point-of-sale form. Group buttons fill a panel of item buttons from a definitions
 * query, and a click on an item adds a row to the details list or raises the quantity of a
 * matching row. A number pad builds a pending number one digit at a time. TmpQty1 sends that
 * number to TableID while the form is locked and to TmpQty otherwise, and both setters rebuild a
 * caption from terms cached by Term. SaveData writes the main record first, then the split tables,
 * then any bill payment rows, so the later steps rely on CurrentGuide being set.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;


using Dalratra.Classes;

using Dalratra.Controls.SpControls;
using Dalratra.Controls.EnterDataXtra;


using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.InheritsXtra.RelatedClasses;


using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Forms.InheritsDalratra;

namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
    
    public partial class FrmTouchPOS : DataForm
    {
        /// <summary>
        /// Builds one button per row of a definitions query filtered by groupCode and wires each
        /// one to ItemButton_MouseClick. backColor is used for any row whose colour column is zero.
        /// </summary>
        private void LoadItemButtons(string groupCode, System.Drawing.Color backColor)
        {
            // Returns early in the designer so that no database reads run while the form is being
            // designed.
            if (Statics.InDesignMode)
                return;
            ControlInitializer.Invoke(RightButtonsGroup.Controls, ControlInitializer.X9NwpK7a5g);
            string query;
            bool useSecondLanguage;
            TBReader reader;
            // Reads a numeric per-form setting from the definitions database and formats it into
            // the item query on the next line, together with the group code.
            double number = Functions.GetNumber(InstanceHolder26.Concatenate(Localization.StringTable.SL01wrY8xuP(205742), StringConversions.ToUpperText(this, StringConversions.Slot03), Localization.StringTable.SL01wrY8xuP(1378), InstanceHolder26.Concat), DataAccessingType.Definitions);
            query = string.Concat(Localization.StringTable.SL01wrY8xuP(205698), NumberFormatter2.Invoke(ref number, Localization.StringTable.SL01wrY8xuP(3008), NumberFormatter2.ToStringCall), Localization.StringTable.SL01wrY8xuP(46080), groupCode, Localization.StringTable.SL01wrY8xuP(205824));
            // The second-language layout is used only when the program runs in its second language
            // and a per-form boolean setting is false.
            useSecondLanguage = ProgramLanguage.IsSecondLang && !Functions.GetBoolean(InstanceHolder26.Concatenate(Localization.StringTable.SL01wrY8xuP(205468), StringConversions.ToUpperText(this, StringConversions.Slot03), Localization.StringTable.SL01wrY8xuP(1378), InstanceHolder26.Concat), DataAccessingType.Definitions);
            reader = Functions.GetTBReader(query, DataAccessingType.Definitions);
            // The two loops are the same except for which of the two name columns is passed first
            // to Functions.IsEmpty, with the other as the fallback argument.
            if (useSecondLanguage)
            {
                while (reader.Read())
                {
                    XtrButtonsGroup group = this.RightButtonsGroup;
                    string code = StringConversions.ToUpperText(reader[Localization.StringTable.SL01wrY8xuP(6330)], StringConversions.ToStringCall);
                    string caption = Functions.IsEmpty(StringConversions.ToUpperText(reader[Localization.StringTable.SL01wrY8xuP(45174)], StringConversions.ToStringCall), StringConversions.ToUpperText(reader[Localization.StringTable.SL01wrY8xuP(46156)], StringConversions.ToStringCall));
                    string priceText;
                    // When ShowItemPrice is off, the caption is the item name alone. When it is
                    // on, a separator and the price, formatted with
                    // DatabaseProperties.ValuesFormat, are appended.
                    if (!this.ShowItemPrice)
                    {
                        priceText = string.Empty;
                    }
                    else
                    {
                        string separator = Localization.StringTable.SL01wrY8xuP(205880);
                        number = Functions.CNumber(reader[Localization.StringTable.SL01wrY8xuP(181256)]);
                        priceText = string.Concat(separator, NumberFormatter2.Invoke(ref number, DatabaseProperties.ValuesFormat, NumberFormatter2.ToStringCall));
                    }
                    // A colour column of 0 means the button takes backColor from the clicked
                    // group. Any other value is passed to ArgbColor as an ARGB integer, which
                    // gives rows their own colours.
                    StreamHolder.Invoke(group.AddButton(code, string.Concat(caption, priceText), Functions.CInt(reader[Localization.StringTable.SL01wrY8xuP(46182)]) == 0 ? backColor : ArgbColor.Invoke(Functions.CInt(reader[Localization.StringTable.SL01wrY8xuP(46182)]), ArgbColor.FromArgb)), new global::System.Windows.Forms.MouseEventHandler(ItemButton_MouseClick), StreamHolder.Epsilon);
                }
            }
            else
            {
                while (reader.Read())
                {
                    XtrButtonsGroup group = this.RightButtonsGroup;
                    string code = StringConversions.ToUpperText(reader[Localization.StringTable.SL01wrY8xuP(6330)], StringConversions.ToStringCall);
                    string caption = Functions.IsEmpty(StringConversions.ToUpperText(reader[Localization.StringTable.SL01wrY8xuP(46156)], StringConversions.ToStringCall), StringConversions.ToUpperText(reader[Localization.StringTable.SL01wrY8xuP(45174)], StringConversions.ToStringCall));
                    string priceText;
                    if (!this.ShowItemPrice)
                    {
                        priceText = string.Empty;
                    }
                    else
                    {
                        string separator = Localization.StringTable.SL01wrY8xuP(205880);
                        number = Functions.CNumber(reader[Localization.StringTable.SL01wrY8xuP(181256)]);
                        priceText = string.Concat(separator, NumberFormatter2.Invoke(ref number, DatabaseProperties.ValuesFormat, NumberFormatter2.ToStringCall));
                    }
                    StreamHolder.Invoke(group.AddButton(code, string.Concat(caption, priceText), Functions.CInt(reader[Localization.StringTable.SL01wrY8xuP(46182)]) == 0 ? backColor : ArgbColor.Invoke(Functions.CInt(reader[Localization.StringTable.SL01wrY8xuP(46182)]), ArgbColor.FromArgb)), new global::System.Windows.Forms.MouseEventHandler(ItemButton_MouseClick), StreamHolder.Epsilon);
                }
            }
        }
        /// <summary>
        /// Adds the clicked item using the pending quantity, and afterwards resets that quantity.
        /// </summary>
        private void ItemButton_MouseClick(object sender, MouseEventArgs e)
        {
            // The quantity is -1 only when the boolean setting is false and the click is not with
            // the left button. Otherwise it is TmpQty when that is positive, else 1. For example,
            // with TmpQty 3 a left click adds 3. A right click with the setting off passes -1,
            // which lowers a merged row by one.
            this.AddItem(StringConversions.ToUpperText((Control)sender, StringConversions.Slot02), !(!Reader.GetBoolean(Localization.StringTable.SL01wrY8xuP(22594)) && SharedStateH.Invoke(e, SharedStateH.Button) != MouseButtons.Left) ? (this.TmpQty > 0) ? this.TmpQty : 1 : -1);
            // Resetting the pending quantity here means the next click adds 1 unless the number
            // pad is used again.
            TmpQty = 0;
        }
        /// <summary>
        /// Stores the clicked group's key in SelectedGuide. It rebuilds the ribbon buttons only
        /// when a definitions count for this form and group is positive, then loads the group's
        /// items using a colour read from the clicked button.
        /// </summary>
        private void GroupButton_Click(object sender, EventArgs e)
        {
            SelectedGuide = StringConversions.ToUpperText((Control)sender, StringConversions.Slot02);
            if (Functions.GetNumber(Localization.StringTable.SL01wrY8xuP(205604) + StringConversions.ToUpperText(this, StringConversions.Slot03) + Localization.StringTable.SL01wrY8xuP(45894) + SelectedGuide + Localization.StringTable.SL01wrY8xuP(1378), DataAccessingType.Definitions) > 0d)
                BuildRibbonButtons(SelectedGuide);
            LoadItemButtons(SelectedGuide, SlotHolder40.Invoke((Control)sender, SlotHolder40.Slot4));
        }
        /// <summary>
        /// Each call adds one more subscription, so calling this more than once would run
        /// NumberButtons_ButtonClicked once for each time it was attached on every click.
        /// </summary>
        private void AttachNumberButtons(object sender, EventArgs e)
        {
            NumberPad.ButtonClicked += new ButtonEventHandler(NumberButtons_ButtonClicked);
        }
        private void NumberButtons_ButtonClicked(NumberSingleButton sender, ButtonEventArgs e)
        {
        }
        /// <summary>
        /// Looks up the item price once, for quantity 1 at price level MnPrice. When the merge
        /// setting is on, it first searches the existing detail rows.
        /// </summary>
        private void AddItem(string IKy, float Qty)
        {
            double Pr = DatabaseValues.ItemPrice(IKy, 1, this.MnPrice);
            SpDetailsView Dv;
            int nR;
            // When this setting is false, every click appends a new row, even for an item already
            // in the list.
            if (Reader.GetBoolean(Localization.StringTable.SL01wrY8xuP(25656)))
            {
                IEnumerator enumerator = SlotHolderAD.GetEnumerator2(DetailsList.Controls, SlotHolderAD.GetEnumeratorCall);
                try
                {
                    while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextCall))
                    {
                        Dv = (SpDetailsView)ColumnInfoResolver.ReadCurrent(enumerator, ColumnInfoResolver.Current);
                        // Item keys are compared after upper-casing both sides, so keys that
                        // differ only in case count as the same item.
                        if (StringMatcher.MatchesText(StringConversions.ToUpperText(Functions.CString(Dv[Localization.StringTable.SL01wrY8xuP(21854)]), StringConversions.ToUpper), StringConversions.ToUpperText(IKy, StringConversions.ToUpper), StringMatcher.RNqa7IuZfU))
                        {
                            // A negative Qty, such as -1 from a non-left click, lowers the
                            // existing row's quantity. No lower bound is applied here.
                            Dv[Localization.StringTable.SL01wrY8xuP(22378)] = ((Dv.GetDouble(Localization.StringTable.SL01wrY8xuP(22378)) + Qty));
                            Dv.ResitView();
                            // Returning here skips the new-row step below, so a matched item is
                            // never added twice.
                            return;
                        }
                    }
                }
                finally
                {
                    // The enumerator is disposed in finally, so it is released on the early return
                    // as well.
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        CloseDisposer.Apply(disposable, CloseDisposer.Dispose);
                }
            }
            // The new row gets the item key, the quantity and the price looked up above, and is
            // then refreshed with ResitView.
            nR = DetailsList.AddRow().Index;
            DetailsList[(object)nR][Localization.StringTable.SL01wrY8xuP(21854)] = IKy;
            DetailsList[(object)nR][Localization.StringTable.SL01wrY8xuP(22378)] = ((object)Qty);
            DetailsList[(object)nR][Localization.StringTable.SL01wrY8xuP(27558)] = ((object)Pr);
            DetailsList[(object)nR].ResitView();
        }
        /// <summary>
        /// Returns the translated text for a term. Any cached entry that Functions.NoText rejects
        /// is fetched from ProgramLanguage.Term and stored, so repeated calls with the same term
        /// reuse that text.
        /// </summary>
        private string Term(string Trm)
        {
            string text = termCache[Trm];
            if (Functions.NoText(text))
                termCache[Trm] = text = ProgramLanguage.Term(Trm);
            return text;
        }
        /// <summary>
        /// Stored in guestCount. The setter rewrites PriceGroup's caption: it starts from the
        /// translated term, and for values above zero it appends the number between two fixed
        /// strings. Zero leaves only the term.
        /// </summary>
        int TableID
        {
            get
            {
                return this.guestCount;
            }
            set
            {
                this.guestCount = value;
                CommandHolder.Invoke(PriceGroup, Term(Localization.StringTable.SL01wrY8xuP(511832)), CommandHolder.Text);
                if (this.guestCount > 0)
                {
                    ObdavoGroupBox groupBox = PriceGroup;
                    CommandHolder.Invoke(groupBox, TextBuilder.Invoke(StringConversions.ToUpperText(groupBox, StringConversions.Text), Localization.StringTable.SL01wrY8xuP(15652), FileScanner.Invoke(ref this.guestCount, FileScanner.ToStringCall), Localization.StringTable.SL01wrY8xuP(15662), TextBuilder.Concat), CommandHolder.Text);
                }
            }
        }
        /// <summary>
        /// Stored in quantityValue. The setter rebuilds ReferenceLabel's text in a fixed order: the
        /// translated term, the number in its fixed wrapping strings when it is above zero, a
        /// suffix that depends on reading direction, and a final term. Changing the order changes
        /// the displayed caption.
        /// </summary>
        private int TmpQty
        {
            get
            {
                return this.quantityValue;
            }
            set
            {
                quantityValue = value;
                CommandHolder.Invoke(ReferenceLabel, Term(Localization.StringTable.SL01wrY8xuP(22378)), CommandHolder.Text);
                if (this.quantityValue > 0)
                {
                    Elegant.Ui.Label countLabel = ReferenceLabel;
                    CommandHolder.Invoke(countLabel, TextBuilder.Invoke(StringConversions.ToUpperText(countLabel, StringConversions.Text), Localization.StringTable.SL01wrY8xuP(15652), FileScanner.Invoke(ref this.quantityValue, FileScanner.ToStringCall), Localization.StringTable.SL01wrY8xuP(15662), TextBuilder.Concat), CommandHolder.Text);
                }
                // The suffix is chosen from ProgramProperties.RightToLeft, so right-to-left and
                // left-to-right layouts get different text at this position.
                if (ProgramProperties.RightToLeft == RightToLeft.Yes)
                {
                    Elegant.Ui.Label rightLabel = ReferenceLabel;
                    CommandHolder.Invoke(rightLabel, string.Concat(StringConversions.ToUpperText(rightLabel, StringConversions.Text), Localization.StringTable.SL01wrY8xuP(17498)), CommandHolder.Text);
                }
                else
                {
                    Elegant.Ui.Label leftLabel = ReferenceLabel;
                    CommandHolder.Invoke(leftLabel, string.Concat(StringConversions.ToUpperText(leftLabel, StringConversions.Text), Localization.StringTable.SL01wrY8xuP(518608)), CommandHolder.Text);
                }
                Elegant.Ui.Label termLabel = ReferenceLabel;
                CommandHolder.Invoke(termLabel, string.Concat(StringConversions.ToUpperText(termLabel, StringConversions.Text), Term(Localization.StringTable.SL01wrY8xuP(25644))), CommandHolder.Text);
            }
        }
        /// <summary>
        /// Routes number-pad input by lock state. While IsLocked() is true, reads and writes go to
        /// TableID; otherwise they go to TmpQty, the quantity used for the next item click.
        /// </summary>
        private int TmpQty1
        {
            get
            {
                if (this.IsLocked())
                    return this.TableID;
                else
                    return this.TmpQty;
            }
            set
            {
                if (this.IsLocked())
                    TableID = value;
                else
                    TmpQty = value;
            }
        }
        /// <summary>
        /// Turns a number-pad key into an edit of TmpQty1. Keys missing from the lookup are
        /// ignored, and a null key skips the lookup altogether.
        /// </summary>
        private void NumberPad_ButtonClicked(NumberSingleButton sender, ButtonEventArgs e)
        {
            string key = StringConversions.ToUpperText(e.Value, StringConversions.ToUpper);
            int index;
            if (key != null)
            {
                // The twelve-entry key map is built once and stored in the static CodeLookup.dp,
                // so every form instance shares it afterwards.
                if (CodeLookup.dp == null)
                {
                    Dictionary<string, int> keys = new Dictionary<string,int>(12);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(10162), 0);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(31510), 1);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(74660), 2);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(74550), 3);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(74440), 4);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(74330), 5);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(61292), 6);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(178552), 7);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(178558), 8);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(178564), 9);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(518618), 10);
                    keys.Add(Localization.StringTable.SL01wrY8xuP(518630), 11);
                    CodeLookup.dp = keys;
                }
                if (CodeLookup.dp.TryGetValue(key, out index))
                {
                    switch (index)
                    {
                        case 0:
                        case 1:
                        case 2:
                        case 3:
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                        case 8:
                        case 9:
                            // Appends a digit on the right. The digit comes from converting
                            // e.Value with CNumber, not from the map index. For example, a current
                            // value of 12 and key 3 give 12*10+3 = 123.
                            int current = TmpQty1;
                            int digit = (int)Functions.CNumber(e.Value);
                            TmpQty1 = (int)((current * 10)+digit);
                            break;
                        case 10:
                            // Integer division removes the last digit. For example, 123 becomes
                            // 12, and a single digit becomes 0.
                            int reduced =(int) TmpQty1/10;
                            TmpQty1 = reduced;
                            break;
                        case 11:
                            // Clears the pending number. Through the setters, this also resets the
                            // caption to the bare term.
                            TmpQty1 = 0;
                            break;
                    }
                }
            }
            // While hasFocus is set, a pad click also turns off QuantityInput.AutoSetOnLostFocus.
            if (this.hasFocus)
                QuantityInput.AutoSetOnLostFocus = false;
        }

        /// <summary>
        /// Clears the pending-change flag and moves to a blank record. It then fills the default
        /// customer from the general properties and sets the date and time to now.
        /// </summary>
        private void NewRecord()
        {
            SetPendingChange(false);
            DataEntryMethods.GotoRecordForNormalForm(FormCommand.RecordNew, this);
            CustomerSearch.Value = DatabaseProperties.GeneralProperties.GetText(Localization.StringTable.SL01wrY8xuP(518644));
            DateInput.Value = Dalratra.Classes.Functions.Now();
            // The time field takes the same value as the date field, so both show the same moment.
            TimeInput.Value = new DateTime?(DateInput.Value);
            // isDirty becomes true only at the end of the form's load, so the call from the first
            // load skips UpdateTotals.
            if (this.isDirty)
                UpdateTotals();
        }
        private void FrmTouchPOS_Load(object sender, EventArgs e)
        {
            // A new record is started only when no CurrentGuide is set, so a form opened on an
            // existing record keeps that record.
            if (Dalratra.Classes.Functions.NoText(CurrentGuide))
                NewRecord();
            LoadSettings();
            if (DatabaseProperties.IsUsingBlockCards)
                Dalratra.Classes.FormOperations.StaticForms.LoadBlockRules(this);
            isDirty = true;
        }
        private void NewButton_Click(object sender, EventArgs e)
        {
            // With unsaved changes, the user must confirm before the current entry is replaced.
            // Declining leaves the record as it is.
            if (GetPendingChange())
            {
                if (!Dalratra.Classes.Functions.BooleanMessege(Localization.StringTable.SL01wrY8xuP(518662)))
                    return;
            }
            NewRecord();
        }
        private void SaveButton_Click(object sender, EventArgs e)
        {
            SaveData();
        }
        /// <summary>
        /// Saves each split table that holds a DataListDetailsView, but only when the quantity
        /// total on TablePanel is positive. It always returns true.
        /// </summary>
        private bool SaveSplitTables()
        {
            if (this.TablePanel.GetTotal(Localization.StringTable.SL01wrY8xuP(22378)) > 0d)
            {
                // Each split-table save inserts a record, so CurrentGuide is saved before the loop
                // and restored afterwards. This keeps the bill lookup in SaveData on the main
                // record.
                string savedGuide = CurrentGuide;
                // Setting isEditing here is what makes SaveData run the ClosePrice action at its
                // end. That happens only when split quantities existed.
                this.isEditing = true;
                IEnumerator enumerator = SlotHolderAD.GetEnumerator2(TablePanel.Controls, SlotHolderAD.GetEnumeratorCall);
                try
                {
                    while (WorkbookHolder.MoveNext(enumerator, WorkbookHolder.MoveNextCall))
                    {
                        Control control = (Control)ColumnInfoResolver.ReadCurrent(enumerator, ColumnInfoResolver.Current);
                        if (control is ExtraSplitTable && ((ExtraSplitTable)control).MyControl is DataListDetailsView)
                            SaveSplitTable((ExtraSplitTable)control);
                    }
                }
                finally
                {
                    IDisposable disposable = enumerator as IDisposable;
                    if (disposable != null)
                        CloseDisposer.Apply(disposable, CloseDisposer.Dispose);
                }
                CurrentGuide = savedGuide;
            }
            return true;
        }
        /// <summary>
        /// Sets h7putIZern, inserts a record without the flag that SaveData passes as true, and
        /// then saves the table's rows under the CurrentGuide that is current after that insert.
        /// </summary>
        private void SaveSplitTable(ExtraSplitTable table)
        {
            if (table.MyControl is DataListDetailsView)
            {
                h7putIZern = true;
                DataEntryMethods.DataRecordInsert(this, false);
                ((DataListDetailsView)table.MyControl).SaveData(CurrentGuide);
            }
        }
        /// <summary>
        /// Clears isEditing and prepares the form objects. It then inserts the record when no
        /// CurrentGuide is set and updates it otherwise. The split tables and bill rows are saved
        /// only after that. It always returns true.
        /// </summary>
        private bool SaveData()
        {
            isEditing = false;
            PrepareObjectsToSave();
            if (Dalratra.Classes.Functions.NoText(CurrentGuide))
                DataEntryMethods.DataRecordInsert(this, true);
            else
                DataEntryMethods.DataRecordUpdate(this, true);
            SaveSplitTables();
            // Looks up the bill for the saved record. Payment rows are written only when a bill
            // guide comes back, and the per-row commands run only when SaveBillPaymentRows
            // succeeds.
            string billGuide = DatabaseValues.CheckPOSBill(CurrentGuide, null);
            if (!Functions.NoText(billGuide))
            {
                if (SaveBillPaymentRows(billGuide))
                {
                    // Reads rows for the current record from the transactions database. For each
                    // row, it runs one command built from the row's first column and two
                    // translated terms.
                    TBReader rowsReader = Functions.GetTBReader(InstanceHolder26.Concatenate(Localization.StringTable.SL01wrY8xuP(518690), CurrentGuide, Localization.StringTable.SL01wrY8xuP(518944), InstanceHolder26.Concat), DataAccessingType.Transactions);
                    while (rowsReader.Read())
                    {
                        Functions.ExcuteThis(Localization.StringTable.SL01wrY8xuP(519028) + rowsReader.GetString(0) + Localization.StringTable.SL01wrY8xuP(3056) + Translator.Term(Localization.StringTable.SL01wrY8xuP(34644)) + Localization.StringTable.SL01wrY8xuP(3056) + Translator.Term(Localization.StringTable.SL01wrY8xuP(519146)) + Localization.StringTable.SL01wrY8xuP(519174));
                    }
                }
            }
            // isEditing is true at this point only if SaveSplitTables found split quantities, and
            // only then does the ClosePrice action run.
            if (this.isEditing)
                CloseDisposer.Apply(this, CloseDisposer.ClosePrice);
            return true;
        }
        /// <summary>
        /// The definitions reader is created once and kept in scannerReader, with an int column
        /// "ValueType" and a float column added to it. Every later call reuses the cached reader
        /// and returns a new reader taken from it.
        /// </summary>
        private TBReader GetScannerReader()
        {
            if (scannerReader == null)
            {
                scannerReader = Functions.GetTBReader(Localization.StringTable.SL01wrY8xuP(519270), DataAccessingType.Definitions);
                ColumnAdder.Add(scannerReader.Columns, "ValueType", ScoreBoard2.Call(typeof(int).TypeHandle, ScoreBoard2.GetTypeFromHandle), ColumnAdder.AddColumn);
                ColumnAdder.Add(scannerReader.Columns, Localization.StringTable.SL01wrY8xuP(511968), ScoreBoard2.Call(typeof(float).TypeHandle, ScoreBoard2.GetTypeFromHandle), ColumnAdder.AddColumn);
            }
            return scannerReader.GetTBReader("");
        }
    }
    
}
