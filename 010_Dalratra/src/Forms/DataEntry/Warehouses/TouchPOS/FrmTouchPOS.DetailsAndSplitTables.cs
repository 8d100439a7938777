/*
 * Handles a touch point-of-sale screen: the bill's delivery and payment lines, a split-table mode
 * that moves item quantities between tables, a read-only mode that builds negative correction
 * rows, and bill printing. Mouse clicks on detail rows are routed by two flags. In read-only mode
 * a click adds a negative counterpart row. Otherwise, when splitCount is above one, a click moves
 * quantity into the active split table. Saving turns the payment rows in OrderItems into a
 * TBReader table that goes to DatabaseValues.SaveBillPayments under the bill's ID.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Dalratra.Classes;
using Dalratra.Controls.SpControls;
using Dalratra.Controls.XtraControls;
using Dalratra.Controls.XtraControls.XtrRibbon;
using Dalratra.Forms.DataEntry.Restaurant;
using Dalratra.Forms.DataEntry.Restaurant.RelatedObjetcs;
using Dalratra.Forms.Tools.HTMLPrint;

namespace Dalratra.Forms.DataEntry.Warehouses.TouchPOS
{
	public partial class FrmTouchPOS : Dalratra.Forms.InheritsDalratra.DataForm
	{
		#region AcceptToSave

        private bool SaveBillPaymentRows(string BillID)
        {
            // The first branch is taken when OrderItems is empty, or when it holds one row whose
            // DelvPrice equals the default delivery price and PriceNumber is positive; it writes
            // one ValueType -1 row with both the total and the paid value. Otherwise the ValueType
            // -1 row carries only PayValue, and each OrderItems row adds a ValueType 1 row. Both
            // branches return true.
            TBReader PayTable = GetScannerReader();
            DataRow Row;
            if (OrderItems.Controls.Count < 1 || (OrderItems.Controls.Count == 1 && ((SpDetailsView)OrderItems.Controls[0]).GetString("DelvPrice").ToString() == ExtraToSave["DefDelvPrice"].ToString() && PriceNumber.Value > 0))
            {
                Row = PayTable.NewRow();
                Row["ValueType"] = -1;
                Row["BillTotal"] = QuantityInput.Value;
                Row["PayValue"] = PriceNumber.Value;
                PayTable.Rows.Add(Row);
                DatabaseValues.SaveBillPayments(PayTable, BillID);
            }
            else
            {
                Row = PayTable.NewRow();
                Row["ValueType"] = -1;
                Row["PayValue"] = PriceNumber.Value;
                PayTable.Rows.Add(Row);
                foreach (SpDetailsView sv in OrderItems.Controls)
                {
                    Row = PayTable.NewRow();
                    Row["ValueType"] = 1;
                    // ToDbValue turns empty cell values into DBNull, so blank fields are stored as
                    // nulls rather than empty text.
                    Row["BillTotal"] = ToDbValue(sv["BillTotal"]);
                    Row["PayType"] = ToDbValue(sv["DelvPrice"]);
                    Row["AddValueP"] = ToDbValue(sv["DelvTime"]);
                    Row["AddValueX"] = ToDbValue(sv["DelvDate"]);
                    Row["_AddValueX"] = ToDbValue(sv["Total"]);
                    PayTable.Rows.Add(Row);
                }

                // Each branch passes its rows to SaveBillPayments before true is returned.
                DatabaseValues.SaveBillPayments(PayTable, BillID);
            }

            return true;
        }

        private object ToDbValue(object o)
        {
            if (o.NoText())
                return DBNull.Value;
            else
                return o;
        }

        private void PrepareObjectsToSave()
        {
            // Clearing first means repeated saves rebuild the list rather than appending duplicate
            // entries.
            ObjectsToSave.Clear();
            CurrentSecurity = 1;
            ObjectsToSave.Add(new ObjectValue(ValueType.Date, "Bill_Date", DateInput.Value));
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, "NormalValue", wSubTotalAll.GetDouble("DC")));
            ObjectsToSave.Add(new ObjectValue(ValueType.Number, "AddValue", wSubTotalAll.GetDouble("DC")));
        }
		#endregion

        #region Lock Split Tables

        private void OnToggleLockClick(object sender, EventArgs e)
        {
            SetLocked(!IsLocked());
        }

        /// <summary>
        /// The lock state is not kept in a field; the visibility of LowerSplitContainer is the
        /// state, so SetLocked must stay the only place that changes it.
        /// </summary>
        private bool IsLocked()
        {
            return LowerSplitContainer.Visible;
        }

        private void SetLocked(bool value)
        {
            // Locking shows the split panels and hides the main area and bottom buttons; unlocking
            // reverses each of those four visibilities and restores the confirm caption.
            LowerSplitContainer.Visible = value;
            RightGroup.Visible = value;
            if (value)
            {
                ConfirmButton.Text = Term("ConfirmSplit");
                MainSplitContainer.Visible = false;
                BottomButtonsGroup.Visible = false;
            }
            else
            {
                ConfirmButton.Text = Term("Confirm");
                MainSplitContainer.Visible = true;
                BottomButtonsGroup.Visible = true;
            }
        }
        #endregion

        #region Handle Details in Left Side

        private void OnAddPaymentMethodClick(object sender, EventArgs e)
        {
            AddDelvPaysToDetails(new FrmAddPaymentMethod().ShowMe());
        }

        private void AddDelvPaysToDetails(StringAndObjectCollection v)
        {
            if (v != null && v.GetBoolean("DelPrice"))
            {
                // Rows are keyed by currency, delivery person, time and date, so a second entry
                // with the same four values overwrites the existing row instead of adding one.
                string SV = DefCurrency + "-" + v.GetString("DelvBoyName") + "-" + v.GetString("DelvTime") + "-" + v.GetString("DelvDate");
                if (!OrderItems.RowExists(SV)) OrderItems.AddRow().Name = SV;

                double d = v.GetDouble("BillTotal");
                double old = OrderItems[SV].GetDouble("BillTotal");
                OrderItems[SV]["DelvPrice"] = DefCurrency;
                OrderItems[SV]["DelvBoyName"] = v["DelvBoyName"];
                OrderItems[SV]["BillTotal"] = d;
                OrderItems[SV]["DelvTime"] = v["DelvTime"];
                OrderItems[SV]["DelvDate"] = v["DelvDate"];
                // An overwritten row's earlier amount leaves the running total before the new one
                // is added, so it is not counted twice.
                Count_srt(AllBillTotal() - old + d);
                OrderItems[SV].ResitView();
            }
        }

        private SpDetailsView FindOrAddEmptyDetailsRow(SpDetailsView Template)
        {
            // A row is reused when it has the same ItemSerial and a count of zero or less, so
            // repeated corrections of one item gather in a single row.
            foreach (SpDetailsView sv in DetailsList.Controls)
                if (sv.GetString("ItemSerial").ToString() == Template.GetString("ItemSerial").ToString() && sv.GetDouble("ItemCount") <= 0)
                    return sv;

            SpDetailsView r = DetailsList.AddRow(true);

            foreach (SpDetailsCol c in DetailsList.Cols.DataCols)
            {
                string FieldName = c.Name.ToString();

                switch (FieldName)
                {
                    case "BillDate":
                    case "WaiterName":
                    case "TimeInOut":
                    case "OrderID":
                        // This continue applies to the foreach, so these four columns keep the new
                        // row's own values and are not copied from the template.
                        continue;
                }
                r[c] = Template[c];
            }

            // The yellow background marks rows created here as corrections.
            r.BackColor = Color.LightYellow;
            return r;
        }
		#endregion

		#region Details Views Operations

        private bool IsReadOnlyMode()
        {
            return isReadOnly;
        }

        private void SetReadOnlyMode(bool value)
        {
            isReadOnly = value;
            if (isReadOnly)
            {
                // The list's own read-only state is saved in isPrinting so leaving this mode puts
                // it back rather than forcing it writable.
                isPrinting = DetailsList.ReadOnly;
                DetailsList.ReadOnly = true;
                ExtraButton.Visible = false;
            }
            else
            {
                // Here isPrinting holds the list's earlier read-only flag, not a printing state.
                DetailsList.ReadOnly = isPrinting;
                ExtraButton.Visible = true;
            }
        }

        private void OnToggleReadOnlyClick(object sender, EventArgs e)
        {
            SetReadOnlyMode(!IsReadOnlyMode());
        }

        private void OnDetailsMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Read-only mode takes precedence; split transfers happen only outside it, and only
            // when splitCount is above one.
            if (IsReadOnlyMode())
                DecrementDetailRow((SpDetailsView)sender);
            else if (GetActiveControlIndex() > 1)
            {
                AddToSplitTable((SpDetailsView)sender);
            }
        }

        private void AddToSplitTable(SpDetailsView SelectDetail)
        {
            // The clone at the active index receives the rows, while the control at the same index
            // is cast to ExtraSplitTable to recompute its total after the transfer.
            Control c = TablePanel.GetClone(GetActiveControlIndex());
            if (c is DataListDetailsView)
            {
                TransferQuantity(SelectDetail, (DataListDetailsView)c);
                ((ExtraSplitTable)TablePanel.GetControlByIndex(GetActiveControlIndex())).SetTotal();
            }
        }

        private void TransferQuantity(SpDetailsView SelectDetail, DataListDetailsView c)
        {
            // At most one unit moves per click; a row holding 0.5 moves 0.5 and drops to 0. A row
            // with a count of zero or less moves nothing.
            double UsedCountValue = 1;
            if (UsedCountValue > SelectDetail.GetDouble("ItemCount"))
                UsedCountValue = SelectDetail.GetDouble("ItemCount");
            if (SelectDetail.GetDouble("ItemCount") > 0)
            {
                // The target row takes the source row's name, so later clicks on the same item add
                // to that one target row.
                SpDetailsView Row = c.FindOrAddRow(SelectDetail.Name);
                Row["ItemCount"] = Row.GetDouble("ItemCount") + UsedCountValue;
                CopyDetailFields(SelectDetail, Row);
                Row.Name = SelectDetail.Name;
                Row.ResitView();
                // The source loses exactly what the target gained, so the item's total across both
                // tables stays the same.
                SelectDetail["ItemCount"] = SelectDetail.GetDouble("ItemCount") - UsedCountValue;
                SelectDetail.ResitView();
            }
        }

        private void CopyDetailFields(SpDetailsView SelectDetail, SpDetailsView Voucherview)
        {
            Voucherview["ItemSerial"] = SelectDetail["ItemSerial"];
            Voucherview["ItemName"] = SelectDetail["ItemName"];
            Voucherview["SQty"] = SelectDetail["SQty"];
            Voucherview["SPrice"] = SelectDetail["SPrice"];
            Voucherview["SDis"] = SelectDetail["SDis"];
            Voucherview["AddValue"] = SelectDetail["AddValue"];
            Voucherview["Total"] = SelectDetail["Total"];
            Voucherview["SNotes"] = SelectDetail["SNotes"];
            // i runs from 1 to 5, copying ExtraKind1 to ExtraKind5 and ExtraValue1 to ExtraValue5;
            // both formats give the same single digit.
            for (int i = 1; i < 6; i++)
            {
                Voucherview["ExtraKind" + i.ToString("0")] = SelectDetail["ExtraKind" + i.ToString("0")];
                Voucherview["ExtraValue" + i.ToString()] = SelectDetail["ExtraValue" + i.ToString()];
            }
        }

        private void DecrementDetailRow(SpDetailsView c)
        {
            string SelectedValue = "";
            if (threeStringRows.Count > 0) SelectedValue = ShowValueSelector(threeStringRows[0]);
            SpDetailsView Sk = FindOrAddEmptyDetailsRow(c);
            // d is the size of the correction so far. With an original count of 3 the correction
            // row goes to -1, -2 and then -3; at -3, d equals 3 and further clicks leave it
            // unchanged.
            double d = Sk.GetDouble("ItemCount") * -1;

            if (d < c.GetDouble("ItemCount"))
                Sk["ItemCount"] = Sk.GetDouble("ItemCount") - 1;
            // The clicked original row turns pink to show it has a correction against it, even
            // when the limit stopped any further decrease.
            c.BackColor = Color.LightPink;
            Sk.ResitView();
        }
		#endregion

		#region Advanced Data Forms Functions (Select, Select Delivery, Handling Details)

        private string ShowValueSelector(ThreeStringsValues Value)
        {
            // The list is loaded only once. Later calls reuse it even when Value differs, so the
            // first Value2 decides its contents.
            if (twoStringRows == null)
            {
                twoStringRows = new List<TowStringsValue>();
                // Single quotes are doubled because the value is placed inside a quoted SQL
                // literal.
                string SafeValue = (Value.Value2 ?? "").Replace("'", "''");
                // The filter compares Bill_Type without its first six characters against Value2,
                // and the rows are listed by Number.
                TBReader GX3R = Functions.GetTBReader("SELECT Number,Bill_Type FROM My_Sales_Delv WHERE Right(Bill_Type,Len(Bill_Type) - 6)= '" + SafeValue + "' ORDER BY Number"
                    , DataAccessingType.Page);
                while (GX3R.Read()) twoStringRows.Add(new TowStringsValue(GX3R.GetString("Number"), GX3R.GetString("Bill_Type")));
            }
            string Result = "";

            FrmSelectFromValues f = new FrmSelectFromValues();
            Result = f.ShowMe(twoStringRows, Term("TableName4"));
            return Result;
        }

        private bool ValueExists(string value)
        {
            return FindValue(value).HasValue;
        }

        private TowStringsValue? FindValue(string value)
        {
            // Throws if twoStringRows is still null, that is if the selector has never been shown.
            foreach (TowStringsValue sv in twoStringRows)
            {
                // The first entry whose Value1 matches is returned; the second string is not
                // compared.
                if (Functions.IsEqualString(value, sv.Value1))
                    return sv;

            }
            return null;
        }

        #region  HTML Print

        private void OnPrintClick(object sender, EventArgs e)
        {
            // Printing needs a saved bill, so nothing happens until wResult holds a BillID.
            if (wResult["BillID"].NoText()) return;

            FrmHTMLPrintPreview frmHT = new FrmHTMLPrintPreview(this);
            // No grid is passed; the preview is built from the bill ID alone.
            frmHT.ShowMe(this, this.Text, (TenTec.Windows.iGridLib.iGrid)null, wResult.GetString("BillID"));
        }
        #endregion

		#endregion

		#region OnBeforeDocumentLeave - OnResultSelectedChange - Combine - Sep

        private void OnTabSelecting(int Direction, System.ComponentModel.CancelEventArgs e)
        {
            // Only direction 2 with an earlier selection is intercepted: the tab change is
            // cancelled and the tables picker opens at that selection.
            if (Direction == 2 && !lastSelection.NoText())
            {
                e.Cancel = true;
                RestaurantTablesViewValue r = GetRestaurantTablesView().ShowMe(lastSelection);
                if (r.Accepted)
                {
                    // An accepted choice is written into the table search text, so the lookup
                    // starts from the chosen table.
                    TableSearch.Srh.Text = r.Text;
                }
            }
        }

        private FrmRestaurantTablesView GetRestaurantTablesView()
        {
            // One picker form is created on first use and reused afterwards.
            if (tablesForm == null) tablesForm = new FrmRestaurantTablesView();
            return tablesForm;
        }

        private int GetActiveControlIndex()
        {
            // The active split table's index is splitCount itself, so values of zero or one mean
            // no split table is taking transfers.
            return splitCount;
        }

		#endregion
	}


}
