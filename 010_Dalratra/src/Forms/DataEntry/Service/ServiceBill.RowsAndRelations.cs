/*
 * Checks and fills the service bill's grids. ValidateRows checks each pack-sized bill row's serial
 * list, kept in its row Tag, against the quantity it needs. Exchange-rate validation rescales sell
 * prices from the previously stored rate. The relations drop-down hands back a bill code whose
 * BillDetail rows are copied into free DetailGrid rows. A new record is filled from the service
 * item tree through the shared rowIndex field, and several handlers end with CalculateTotals.
 */
using Dalratra.Classes;
namespace Dalratra.Forms.DataEntry.Service
{
  public partial class ServiceBill : InheritsDalratra.FormDataEntryDalratra
  {
    /// <summary>
    /// Returns false at the first failing row, after a message and moving the current cell to its
    /// Product cell. Only rows whose product code is longer than six characters, that match
    /// billView, and that have PackSize above zero are checked.
    /// </summary>
    private bool ValidateRows()
    {
      if (Classes.Functions.NoText(billView))
        return true;
      string productCode = "";

      for (int row = 0; row < BillGrid.Rows.Count; row++)
      {
        productCode = Classes.Functions.CString(BillGrid.Cells[row, "Product"].Value);

        if (productCode.Length > 6)
        {
          // Doubling single quotes keeps the code a single literal in both the RowFilter
          // expression and the SQL text below.
          string quotedCode = productCode.Replace("'", "''");
          billView.RowFilter = "ProductCode = '" + quotedCode + "'";

          if (billView.ToTable().Rows.Count > 0)
          {
            if (Classes.Functions.CInt(BillGrid.Cells[row, "PackSize"].Value) > 0)
            {
              // A checked row with no Tag skips the count tests and fails straight away.
              if (!Classes.Functions.NoText(BillGrid.Rows[row].Tag))
              {
                var serials = (System.Collections.Generic.List<string>)BillGrid.Rows[row].Tag;
                // Serials equal to the raw PackSize pass before any packing multiplier is applied.
                if (Classes.Functions.CInt(BillGrid.Cells[row, "PackSize"].Value) == serials.Count)
                  continue;
                // For example, PackSize 2 with PackingCubeCode 3 and GSPA_PackSize1 of 12 gives
                // 24. Any other code keeps required at the raw PackSize.
                double required = Classes.Functions.CInt(BillGrid.Cells[row, "PackSize"].Value);
                switch (Classes.Functions.CInt(BillGrid.Cells[row, "PackingCubeCode"].Value))
                {
                  case 3:
                    required *= Classes.Functions.GetNumber("SELECT GSPA_PackSize1 FROM Products WHERE ProductCode = '" + quotedCode + "'", DataAccessingType.Remote);
                    break;

                  case 2:
                    required *= Classes.Functions.GetNumber("SELECT GSPA_PackSize2 FROM Products WHERE ProductCode = '" + quotedCode + "'", DataAccessingType.Remote);
                    break;
                }

                if (serials.Count == (int)required)
                  continue;
              }

              Classes.Functions.MsgBox(Translator.Term("Service quantity is not equal to the number of items") + " - " + Classes.Functions.CString(BillGrid.Cells[row, "Product"].Text));
              BillGrid.SetCurrentCell(row, "Product");
              return false;
            }
          }
        }
      }
      return true;
    }
    private void OnRefreshRequested(object sender, System.EventArgs e)
    {
      CalculateTotals();
    }
    private void OnAmountValidating(object sender, System.EventArgs e)
    {
      if (Classes.Statics.InDesignMode)
        return;
      if (!InShowData && !addAgentAccount.InFind)
        RecalculateAmounts();
      // The field is updated only after RecalculateAmounts, so the rescale can use the old rate as
      // the previous value.
      exchangeRate = ExchangeRate.Value;
    }
    private void RecalculateAmounts()
    {
      // This early return also skips CalculateTotals.
      if (Classes.DatabaseVoids.InPastData)
        return;
      if (ExchangeRate.Value > 0 && Classes.Functions.BooleanMessege("Do you want increase all grid prices"))
      {
        var newRate = ExchangeRate.Value;
        var columnInfo = (TALNEVAN.EmployeeController.XtrColInformations)BillGrid.Cols["SellPrice"].Tag;
        for (int row = 0; row < BillGrid.Rows.Count; row++)
        {
          if (Classes.Functions.CNumber(BillGrid.Cells[row, "SellPrice"].Value) > 0)
          {
            // A missing or non-positive previous rate is treated as 1.
            if (!(exchangeRate > 0))
              exchangeRate = 1;
            // Prices are converted from the old rate to the new one. For example, an old rate of
            // 2, a new rate of 4 and a price of 100 give 100 * 2 / 4 = 50.
            BillGrid["SellPrice", row] = 
            Classes.Functions.CNumber(BillGrid.Cells[row, "SellPrice"].Value) *
                            exchangeRate / newRate;
                          // RecalcRow gets the SellPrice column's Tag cast as XtrColInformations,
                          // so that Tag must hold that type.
                          Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(row, columnInfo, BillGrid);
          }
        }
      }

      CalculateTotals();
    }
    private void OnCheckDeleted(object sender, System.EventArgs e)
    {
      Classes.DatabaseValues.CheckDeletedBill(CurrentGuide);
    }
    private void OnGridCellChanged(Dalratra.Controls.EnterDataXtra.XtrEnterDataGrid sender, Controls.EnterDataDalratra.RelatedClasses.CellEventArgs e)
    {
      if (InShowData)
        return;
      CalculateTotals();
    }
    private void OnRelationsClicked(object sender, System.EventArgs e)
    {
      var dropDown = new Controls.BillRelationsDropDown(billDropDown, this, BillGrid, BillReader.GetString("BillRelationDropDown"), false);
      dropDown.AddControl(ItemSearch);
      dropDown.AddControl(descriptionBox);
      // OnRelationCalculated receives the chosen bill code as its sender.
      dropDown.Calculated += OnRelationCalculated;
    }
    private void OnRelationCalculated(object sender, System.EventArgs e)
    {
      // The sender object is read as the bill code string used in the BillDetail query.
      if (!Classes.Functions.NoText(sender))
      {
        var billCode = Classes.Functions.CString(sender);
        var reader =
        Classes.Functions.GetTBReader("SELECT * FROM BillDetail WHERE BillCode IN ('" +
                     billCode.Replace("'", "''") + "')", DataAccessingType.Remote);
        while (reader.Read())
        {
          var freeRow = GetFreeRowIndex();
          DetailGrid["ProductCode", freeRow] = reader["ProductCode"];
          DetailGrid["CountFirst", freeRow] = reader["CountFirst"];
          DetailGrid["CountCurrent", freeRow] = reader["CountCurrent"];
          DetailGrid["OfficeCode", freeRow] = reader["OfficeCode"];
          DetailGrid["GeneralPrice", freeRow] = reader["GeneralPrice"];
          DetailGrid["CustomerCode", freeRow] = reader["CustomerCode"];
          DetailGrid["ProStoreCode", freeRow] = reader["ProStoreCode"];
          // The average is total arrive plus expense price over both counts. For example, (90 +
          // 10) / (3 + 2) = 20.
          DetailGrid["AveragePrice", freeRow] = ((reader.GetDouble("ArriveRowsPrice") + reader.GetDouble("ExpenseRowsPrice")) / (reader.GetDouble("CountCurrent") + reader.GetDouble("CountFirst")));
          DetailGrid["ArriveRowsPrice", freeRow] = reader.GetDouble("ArriveRowsPrice");
          DetailGrid["ExpenseRowsPrice", freeRow] = reader.GetDouble("ExpenseRowsPrice");
        }
      }
      CalculateTotals();
    }
    /// <summary>
    /// Each call claims one row. An empty grid skips the loop, so row 0 is added and returned.
    /// </summary>
    private int GetFreeRowIndex()
    {
      var index = 0;
      // The last row is checked after the loop; one row is appended (keeping the rows' data), so
      // the grid still ends with an empty row when the old last row is taken.
      for (index = 0; index < DetailGrid.Rows.Count - 1; index++)
      {
        if (Classes.Functions.NoText(DetailGrid.Cells[index, "ProductCode"].Value))
          return index;
      }

      DetailGrid.AddRow();

      // A filled last row keeps its data and the newly added row is used.
      return Classes.Functions.NoText(DetailGrid.Cells[index, "ProductCode"].Value) ? index : index + 1;
    }
    private void OnAddTab(object sender, System.EventArgs e)
    {
      servicesViewer.AddTab();
    }
    private void OnNewRecord(object sender, System.EventArgs e)
    {
      BillGrid.NewRecord();
      // LoadServiceItem writes from rowIndex and advances it, so it must start at 0 for a new
      // record.
      rowIndex = 0;
      LoadServiceItem(servicesViewer.Value);
    }
    /// <summary>
    /// Walks the tree depth first, so a parent's values fill rows before its children's. Each
    /// ServiceValue fills one row, and only properties whose name matches a column key are written.
    /// For example, an item with two values and a child with one value fills rows 0, 1 and 2.
    /// </summary>
    private void LoadServiceItem(Forms.DataEntry.Service.Components.ServiceItem item)
    {
      if (item == null)
        return;
      if (item.Values != null && item.Values.Count > 0)
      {
        foreach (Forms.DataEntry.Service.Components.ServiceValue value in item.Values)
        {
          foreach (StringAndObject property in value.Properties.Items)
          {
            if (BillGrid.Cols.KeyExists(property.Name))
            {
              BillGrid[property.Name, rowIndex] = property.Value;
              // Only columns whose Tag is XtrColInformations recalculate the row.
              if (BillGrid.Cols[property.Name].Tag is TALNEVAN.EmployeeController.XtrColInformations)
                Dalratra.Controls.EnterDataXtra.RelatedClasses.XtrGridTools.RecalcRow(rowIndex, (TALNEVAN.EmployeeController.XtrColInformations)BillGrid.Cols[property.Name].Tag, BillGrid);
            }
          }

          rowIndex++;
        }
      }

      if (item.Items != null && item.Items.Count > 0)
      {
        foreach (Forms.DataEntry.Service.Components.ServiceItem child in item.Items)
        {
          LoadServiceItem(child);
        }
      }
    }
  }
}
