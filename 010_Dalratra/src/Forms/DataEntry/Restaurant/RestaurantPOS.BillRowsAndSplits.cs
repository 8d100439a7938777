/*
 * Saves a restaurant bill's payment rows and handles the point-of-sale screen's clicks for
 * splitting and voiding item units. SaveBillRows builds one payment table and sends it to
 * DatabaseValues.SaveBillPayments. That table holds either a single summary row or a
 * remaining-value row plus one row per entry in ExtraTable, which AddPaymentMethodRow fills from a
 * dialog while adding each amount to PaymentsTotal. A mouse-down on an item row takes one unit off
 * through a pink void row when ReadOnlyMode is on, or moves one unit into the active split table
 * when ActiveSplitIndex is above 1.
 */
using Elegant.Ui;
using FastReport;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls;
using Dalratra.Controls.SpControls;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.Tools.HTMLPrint;
using Strings = StringTable.StringTable;

namespace Dalratra.Forms.DataEntry.Restaurant
{
    public partial class RestaurantPOS : Dalratra.Forms.InheritsDalratra.DataForm
    {


        #region Private Functions

        /// <summary>
        /// Builds the payment table and sends it to the database once, by one of two branches;
        /// either way the result is true.
        /// </summary>
        private bool SaveBillRows(string billNumber)
        {
            var dt = GetSaveTable();

            // The summary branch runs when there are no payment rows. It also runs when there is
            // exactly one row whose field that AddPaymentMethodRow fills with DefCurrency matches,
            // case-insensitively, the ExtraToSave entry, and remainingBox is above zero.
            if (ExtraTable.Controls.Count < 1
                || (ExtraTable.Controls.Count == 1
                    && ((SpDetailsView)ExtraTable.Controls[0]).GetString(Strings.GetString2(30860)).ToUpper() == ExtraToSave[Strings.GetString2(470912)].ToUpper()
                    && remainingBox.Value > 0))
            {
                DataRow newRow = dt.NewRow();
                // ValueType -1 marks the summary row; rows copied from ExtraTable get 1.
                newRow["ValueType"] = -1;
                newRow[Strings.GetString2(11838)] = amountBox.Value;
                newRow[Strings.GetString2(511968)] = remainingBox.Value;
                dt.Rows.Add(newRow);
                DatabaseValues.SaveBillPayments(dt, billNumber);
            }
            else
            {
                // Even with several payment rows, a -1 row is written first, carrying only the
                // remaining value.
                DataRow newRow = dt.NewRow();
                newRow["ValueType"] = -1;
                newRow[Strings.GetString2(511968)] = remainingBox.Value;
                dt.Rows.Add(newRow);

                foreach (SpDetailsView extra in ExtraTable.Controls)
                {
                    newRow = dt.NewRow();
                    newRow["ValueType"] = 1;
                    // Blank cells go to the database as DBNull rather than as empty values.
                    newRow[Strings.GetString2(11838)] = NullIfEmpty(extra[Strings.GetString2(11838)]);
                    newRow[Strings.GetString2(11784)] = NullIfEmpty(extra[Strings.GetString2(30860)]);
                    newRow[Strings.GetString2(83526)] = NullIfEmpty(extra[Strings.GetString2(12554)]);
                    newRow[Strings.GetString2(519326)] = NullIfEmpty(extra[Strings.GetString2(32598)]);
                    newRow[Strings.GetString2(13206)] = NullIfEmpty(extra[Strings.GetString2(12624)]);
                    dt.Rows.Add(newRow);
                }
                DatabaseValues.SaveBillPayments(dt, billNumber);
            }
            return true;
        }

        private object NullIfEmpty(object obj)
        {
            // Whatever Functions.NoText treats as empty becomes DBNull.Value; any other value is
            // returned unchanged.
            return Functions.NoText(obj) ? DBNull.Value : obj;
        }

        private void PrepareObjectsToSave()
        {
            // Clears any earlier list, so each call starts from only these three values.
            ObjectsToSave.Clear();
            CurrentSecurity = SecurityCodes.New;

            ObjectsToSave.Add(new ObjectValue(ValueType.Date, Strings.GetString2(454638), readingDateBox.Value));
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, Strings.GetString2(470500), TotalNetTB.GetDouble("AsNumber")));
            // The same TotalNetTB number is stored under a second key.
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, Strings.GetString2(519360), TotalNetTB.GetDouble("AsNumber")));
        }

        private void OnToggleRibbonClick(object sender, EventArgs e)
        {
            this.RibbonExpanded = !RibbonExpanded;
        }

        /// <summary>
        /// The getter reflects paymentSplit.Visible. The setter shows the payment panels and hides
        /// the item panels, or the reverse, and swaps amountButton's caption to match.
        /// </summary>
        private bool RibbonExpanded
        {
            get { return this.paymentSplit.Visible; }
            set
            {
                this.paymentSplit.Visible = value;
                this.paymentsGroup.Visible = value;
                if (value)
                {
                    this.amountButton.Text = Term("lbllEdit");
                    this.itemsSplit.Visible = false;
                    this.optionsGroup.Visible = false;
                }
                else
                {
                    this.amountButton.Text = Term("ReadOnly");
                    this.itemsSplit.Visible = true;
                    this.optionsGroup.Visible = true;
                }
            }
        }

        private void OnAddPaymentMethodClick(object sender, EventArgs e)
        {
            AddPaymentMethodRow(new FrmAddPaymentMethod().ShowMe());
        }

        private void AddPaymentMethodRow(StringAndObjectCollection col)
        {
            // A null result, or one without the addRow flag, such as a cancelled dialog, leaves
            // the table and PaymentsTotal untouched.
            if (col != null && col.GetBoolean("addRow"))
            {
                // The row key joins DefCurrency and three dialog values with '#', so the same
                // combination reuses one row instead of adding another.
                string key = DefCurrency + "#" +
                    col.GetString(Strings.GetString2(32882)) + "#" +
                    col.GetString(Strings.GetString2(12554)) + "#" +
                    col.GetString(Strings.GetString2(32598));
                if (!ExtraTable.RowExists(key)) ExtraTable.AddRow().Name = key;

                double payment = col.GetDouble(Strings.GetString2(11838));
                ExtraTable[key][Strings.GetString2(30860)] = DefCurrency;
                ExtraTable[key][Strings.GetString2(32882)] = col[Strings.GetString2(32882)];
                // The amount is overwritten, not added. Entering the same method twice with 10 and
                // then 15 leaves the row at 15, while PaymentsTotal grows by 25.
                ExtraTable[key][Strings.GetString2(11838)] = payment;
                ExtraTable[key][Strings.GetString2(12554)] = col[Strings.GetString2(12554)];
                ExtraTable[key][Strings.GetString2(32598)] = col[Strings.GetString2(32598)];

                PaymentsTotal = PaymentsTotal + payment;

                ExtraTable[key].ResitView();
            }
        }

        private SpDetailsView FindOrCreateBlankRow(SpDetailsView source)
        {
            // First reuses a row for the same item (compared case-insensitively) whose quantity
            // field is zero or below, so repeated voids of one item gather in a single row.
            foreach (SpDetailsView row in itemsGrid.Controls)
            {
                if (row.GetString(Strings.GetString2(21854)).ToUpper() == source.GetString(Strings.GetString2(21854)).ToUpper()
                    && row.GetDouble(Strings.GetString2(22378)) <= 0)
                    return row;
            }

            SpDetailsView newRow = itemsGrid.AddRow(true);
            foreach (SpDetailsCol col in itemsGrid.Cols.DataCols)
            {
                string colName = col.Name.ToUpper();
                // These four columns are left at their defaults on the new row; every other data
                // column is copied from the source.
                if (colName == Strings.GetString2(12222)
                    || colName == Strings.GetString2(211320)
                    || colName == Strings.GetString2(519404)
                    || colName == Strings.GetString2(519432))
                    continue;
                newRow[col] = source[col];
            }
            // Pink sets the void row apart in the grid.
            newRow.BackColor = System.Drawing.Color.LightPink;
            return newRow;
        }

        private bool ReadOnlyMode
        {
            get { return readOnlyMode; }
            set
            {
                readOnlyMode = value;
                // Turning the mode on remembers the grid's own ReadOnly setting so that turning it
                // off restores it rather than forcing the grid editable.
                if (readOnlyMode)
                {
                    savedGridReadOnly = itemsGrid.ReadOnly;
                    itemsGrid.ReadOnly = true;
                    readOnlyToggleButton.Enabled = false;
                }
                else
                {
                    itemsGrid.ReadOnly = savedGridReadOnly;
                    readOnlyToggleButton.Enabled = true;
                }
            }
        }

        private void OnReadOnlyToggleClick(object sender, EventArgs e)
        {
            this.ReadOnlyMode = !ReadOnlyMode;
        }

        private void OnDetailsMouseDown(object sender, MouseEventArgs e)
        {
            // Read-only mode takes precedence: clicks then void a unit and never move it into a
            // split.
            if (ReadOnlyMode) RemoveOneUnit((SpDetailsView)sender);
            else if (ActiveSplitIndex > 1)
            {
                CloneIntoSplitTable((SpDetailsView)sender);
            }
        }

        private void CloneIntoSplitTable(SpDetailsView row)
        {
            // Only a DataListDetailsView clone receives the unit; after the move, the split
            // table's total is refreshed.
            System.Windows.Forms.Control target = splitTables.GetClone(ActiveSplitIndex);
            if (target is DataListDetailsView)
            {
                MoveOneUnitToList(row, (DataListDetailsView)target);
                ((ExtraSplitTable)splitTables.GetControlByIndex(ActiveSplitIndex)).SetTotal();
            }
        }

        private void MoveOneUnitToList(SpDetailsView row, DataListDetailsView list)
        {
            double quantity = 1;
            // The move is capped at the row's quantity: a row holding 0.5 moves 0.5 and drops to
            // 0, and a row at 0 moves nothing.
            if (quantity > row.GetDouble(Strings.GetString2(22378))) quantity = row.GetDouble(Strings.GetString2(22378));
            if (row.GetDouble(Strings.GetString2(22378)) > 0)
            {
                // The target row is looked up by the source row's name, so repeated clicks on one
                // item accumulate in one row of the split.
                SpDetailsView target = list.FindOrAddRow(row.Name);
                target[Strings.GetString2(22378)] = target.GetDouble(Strings.GetString2(22378)) + quantity;
                CopyRowFields(row, target);
                target.Name = row.Name;
                target.ResitView();
                row[Strings.GetString2(22378)] = row.GetDouble(Strings.GetString2(22378)) - quantity;
                row.ResitView();
            }
        }

        private void CopyRowFields(SpDetailsView source, SpDetailsView target)
        {
            target[Strings.GetString2(21854)] = source[Strings.GetString2(21854)];
            target[Strings.GetString2(27558)] = source[Strings.GetString2(27558)];
            target[Strings.GetString2(21970)] = source[Strings.GetString2(21970)];
            target[Strings.GetString2(22000)] = source[Strings.GetString2(22000)];
            target[Strings.GetString2(22024)] = source[Strings.GetString2(22024)];
            target[Strings.GetString2(29916)] = source[Strings.GetString2(29916)];
            target[Strings.GetString2(12624)] = source[Strings.GetString2(12624)];
            target[Strings.GetString2(29954)] = source[Strings.GetString2(29954)];
            // Copies five numbered pairs of fields, indexes 1 through 5; one name's suffix is
            // formatted with a format string, the other with plain ToString.
            for (int index = 1; index < 6; index++)
            {
                target[Strings.GetString2(5798) + index.ToString(Strings.GetString2(45252))] = source[Strings.GetString2(5798) + index.ToString(Strings.GetString2(45252))];
                target[Strings.GetString2(519452) + index.ToString()] = source[Strings.GetString2(519452) + index.ToString()];
            }
        }

        private void RemoveOneUnit(SpDetailsView row)
        {
            string reason = "";
            // A reason is asked for only when at least one void reason list exists, and then
            // always from the first list.
            if (voidReasonLists.Count > 0) reason = SelectValueFromList(voidReasonLists[0]);
            SpDetailsView voidRow = FindOrCreateBlankRow(row);
            // Units already voided are the void row's negative quantity turned positive.
            double removed = voidRow.GetDouble(Strings.GetString2(22378)) * -1;
            // Takes one more unit only while fewer units are voided than the row holds. For a row
            // of 2, the void row goes 0, -1, -2 and then stays at -2.
            if (removed < row.GetDouble(Strings.GetString2(22378)))
                voidRow[Strings.GetString2(22378)] = voidRow.GetDouble(Strings.GetString2(22378)) - 1;
            // The source row is greyed on every click, even when nothing more is voided.
            row.BackColor = System.Drawing.Color.LightGray;
            voidRow.ResitView();
        }

        private string SelectValueFromList(ThreeStringsValues source)
        {
            TBReader reader;
            // The database is read only on the first call; later calls reuse the cached pairs.
            if (cachedValues == null)
            {
                cachedValues = new List<TowStringsValue>();
                reader = Functions.GetTBReader(Strings.GetString2(45652) + source.Value2 + Strings.GetString2(1378), DataAccessingType.Direct);
                while (reader.Read())
                    cachedValues.Add(new TowStringsValue(reader.GetString(Strings.GetString2(6330)), reader.GetString(Strings.GetString2(7012))));
            }
            string selected = "";
            FrmSelectFromValues selectForm = new FrmSelectFromValues();
            // Returns whatever string the selection dialog gives back.
            selected = selectForm.ShowMe(cachedValues, Term(Strings.GetString2(519476)));
            return selected;
        }

        private bool HasMatchingValue(string value)
        {
            return FindMatchingValue(value).HasValue;
        }

        /// <summary>
        /// Scans cachedValues for the first item whose Value1 matches by Functions.IsEqualString,
        /// or returns null. It relies on SelectValueFromList having filled the cache first.
        /// </summary>
        private TowStringsValue? FindMatchingValue(string value)
        {
            foreach (TowStringsValue item in cachedValues)
            {
                if (Functions.IsEqualString(value, item.Value1)) return item;
            }
            return null;
        }

        private void OnPrintPreviewClick(object sender, EventArgs e)
        {
            // No preview opens when the reader's field is empty; otherwise that string is shown
            // with the form's text as the title.
            if (Functions.NoText(MyReader[Strings.GetString2(22688)])) return;
            new FrmHTMLPrintPreview(this).ShowMe(this, this.Text, null, MyReader.GetString(Strings.GetString2(22688)));
        }

        private void OnTableSelectionChanging(int Type, CancelEventArgs e)
        {
            // Only type 2 with a document id is taken over: the default selection is cancelled and
            // the tables view opens instead. Other types pass through unchanged.
            if (Type == 2 && !Functions.NoText(DocIDByIndex))
            {
                e.Cancel = true;
                RestaurantTablesViewValue tablesViewValue = RestaurantTablesView.ShowMe(DocIDByIndex);
                if (tablesViewValue.Accepted)
                {
                    // The chosen table's text is placed in the search box only when the view
                    // reports it as accepted.
                    TableSearch.Srh.Text = tablesViewValue.Text;
                }

            }
        }

        private FrmRestaurantTablesView RestaurantTablesView
        {
            get
            {
                // The tables view is created on first use and the same instance is reused
                // afterwards.
                if (_FrmTablesView == null) _FrmTablesView = new FrmRestaurantTablesView();
                return _FrmTablesView;
            }
        }

        private int ActiveSplitIndex
        {
            // splitCount doubles as the index used with splitTables for clones and totals.
            get { return splitCount; }
        }


        #endregion
    }


}
