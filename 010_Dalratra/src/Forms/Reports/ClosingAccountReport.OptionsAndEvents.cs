/*
 * Sets up the option lists and price selector of a closing-account report form, reacts to option
 * changes and input validation, builds the SQL text for the report's transactions, and places
 * entries into the details grid. The load handler fills the choices first; validation then stores
 * the highlight colour and option flag, refreshes the report and adds header values. Row placement
 * shares the rowIndex and columnIndex counters and the isExport flag, so NextRowLocation and
 * ReleaseRow have to be used as a pair to keep the counters matching the grid.
 */
using System;
using System.Data;
using Dalratra.Classes;
using Dalratra.Controls.EnterData;
using Dalratra.Forms.Inherits;

namespace Dalratra.Forms.Reports
{
    public partial class ClosingAccountReport : FinalReport
    {
        /// <summary>
        /// Called from the load handler. It adds the field and statement choices, sets each
        /// account-type option from its stored boolean in GeneralProperties, and subscribes
        /// OnItemChecked, so the grid columns are rebuilt after every check change.
        /// </summary>
        private void PopulateChoices()
        {
            ChkFields.AddChoice("Details", "Details", true);
            ChkFields.AddChoice("Apply Opening Balance To Accounts History", "ApplyOBalanceToAccts", false);
            ChkFields.AddChoice("Apply Opening Balance To Accounts Transactions", "ApplyBalanceToDetails", false);
            ChkFields.AddChoice("Increase inventory At Expenses And Revenues Accounts", "AshtamUpdate", false);
            CheckBoxes.AddChoice("Income Statement", "The Debit To A/Cs Of Type Expense And The Credit To A/Cs Of Type Income", false);
            CheckBoxes.AddChoice("Balance Sheet", "The Debit To A/Cs Of Type Asset And The Credit To A/Cs Of Type Liabilities", true);
            CheckBoxes.AddChoice("Retained Earnings Statement", "The Debit To A/Cs Of Type Expense And The Credit To A/Cs Of Type Income and Liabilities and Owners Equities", true);
            CheckBoxes.AddChoice("Additional Statement", "Additional Statement", false);
            ReportOptions.AddItem(App.Names.AccountTypes.Assets, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.Assets));
            ReportOptions.AddItem(App.Names.AccountTypes.Expenses, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.Expenses));
            ReportOptions.AddItem(App.Names.AccountTypes.Income, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.Income));
            ReportOptions.AddItem(App.Names.AccountTypes.Equity, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.Equity));
            ReportOptions.AddItem(App.Names.AccountTypes.OtherAssets, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.OtherAssets));
            ReportOptions.AddItem(App.Names.AccountTypes.OtherExpenses, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.OtherExpenses));
            ReportOptions.AddItem(App.Names.AccountTypes.OtherIncome, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.OtherIncome));
            ReportOptions.AddItem(App.Names.AccountTypes.Liabilities, DatabaseProperties.GeneralProperties.GetBoolean(App.Names.AccountTypes.Liabilities));
            CheckBoxes.AddChoice("Income Statement With Opening Equities", "", false);
            CheckBoxes.AddChoice("Opening Balance", "Only Opening Balances", true);
            CheckBoxes.AddChoice("Income Statements (Cur & Last)", "Compare Income Statements Of Current Year With Last Year", true);
            CheckBoxes.AddChoice("Closing Balance", "", false);
            CheckBoxes.AddChoice("Accumulated Depreciation", "", false);
            CheckBoxes.AddChoice("Compare Periods", "Compare Between Two Periods", false);
            CheckBoxes.ItemChecked += OnItemChecked;
            ConfigureColumns(ReportGrid.Details);
            // The prices table gets an extra "Id" column holding each type name passed through
            // Translator.Term; the combo shows that column and keeps the PriceType column as its
            // value.
            DataTable dataTable = DatabaseValues.PricesTable(false);
            dataTable.Columns.Add("Id", typeof(string));
            DataRow dataRow;
            foreach (DataRow rowLoopVariable in dataTable.Rows)
            {
                dataRow = rowLoopVariable;
                dataRow["Id"] = Translator.Term((string)dataRow[App.Names.Type.Name]);
            }
            priceCombo.DisplayMember = "Id";
            priceCombo.ValueMember = App.Names.Prices.PriceType;
            priceCombo.DataSource = dataTable;
            // Any exception from selecting the first entry is swallowed, for example when the
            // table has no rows.
            try
            {
                priceCombo.SelectedIndex = 0;
            }
            catch
            {
            }
            // The fourth entry becomes the default only when more than three prices exist;
            // otherwise the first entry stays selected.
            if (priceCombo.Items.Count > 3) priceCombo.SelectedIndex = 3;
            // The details grid is left editable.
            ReportGrid.Details.ReadOnly = false;
        }

        /// <summary>
        /// Returns SQL text, not a filter. Both branches build the same first SELECT over
        /// Transactions joined to Accounts, Currencies and Users, leaving out groups listed in
        /// Members. They differ only in the fourth fragment: rateValue in the first case,
        /// CurrencySearch2.Value in the second.
        /// </summary>
        private string BuildFilterText()
        {
            string query;
            string[] sourceQ2;
            string sourceQ3;
            // Uses rateValue when the currency is the default one or when RateByDate is off.
            if (IsDefaultCurrency() || !RateByDate)
            {
                sourceQ2 = new string[5];
                sourceQ2[0] = "SELECT  T.TransactionGroupId,  T.TransactionId,  T.AccountId AccountId,  T.CustomerId AccountNo,  T.TDate TransDate,  T.Title Title,  C.Name AccountName,  T.AmountCur,  T.Rate,  T.Debit,  T.Credit,  T.Balance,  T.DebitCur,  T.CreditCur,  T.BalanceCur,  T.Notes DetailsNo,  N.Name AS CurName,  T.CurrencyId,  T.KeyId As RefNo,  C.Type,  T.UserId,  U.Name AS UserName,  T.CostCenterId,  T.CC1Id,  T.CC2Id,  T.CC3Id,  T.CC4Id,  T.CC5Id  , T.CustomerTypeId, T.AccountTypeId FROM  Accounts AS C  Inner JOIN  Currencies As N  On C.CurrencyId=N.CurrencyId  Inner JOIN  Transactions AS T  ON  C.AccountId=T.AccountId  Left JOIN  Users AS U  ON  T.UserId=U.UserId WHERE  T.TransactionGroupId Not In Select GeneralGroupId From Members ";
                sourceQ2[1] = CurrencySearch2.Value;
                sourceQ2[2] = ",'','', ForAccountId, '', Debit*";
                // Invariant culture keeps '.' as the decimal separator in the SQL on any locale,
                // so a rate of 1.5 is written as "1.5" and not "1,5".
                sourceQ2[3] = rateValue.ToString(System.Globalization.CultureInfo.InvariantCulture);
                sourceQ2[4] = ", ForCurrencyId, '', IIf(IsNull(RateCur),0,RateCur)";
            }
            else
            {
                sourceQ2 = new string[5];
                sourceQ2[0] = "SELECT  T.TransactionGroupId,  T.TransactionId,  T.AccountId AccountId,  T.CustomerId AccountNo,  T.TDate TransDate,  T.Title Title,  C.Name AccountName,  T.AmountCur,  T.Rate,  T.Debit,  T.Credit,  T.Balance,  T.DebitCur,  T.CreditCur,  T.BalanceCur,  T.Notes DetailsNo,  N.Name AS CurName,  T.CurrencyId,  T.KeyId As RefNo,  C.Type,  T.UserId,  U.Name AS UserName,  T.CostCenterId,  T.CC1Id,  T.CC2Id,  T.CC3Id,  T.CC4Id,  T.CC5Id  , T.CustomerTypeId, T.AccountTypeId FROM  Accounts AS C  Inner JOIN  Currencies As N  On C.CurrencyId=N.CurrencyId  Inner JOIN  Transactions AS T  ON  C.AccountId=T.AccountId  Left JOIN  Users AS U  ON  T.UserId=U.UserId WHERE  T.TransactionGroupId Not In Select GeneralGroupId From Members ";
                sourceQ2[1] = CurrencySearch2.Value;
                sourceQ2[2] = ",'','', ForAccountId, '', Debit*";
                sourceQ2[3] = CurrencySearch2.Value;
                sourceQ2[4] = ", ForCurrencyId, '', IIf(IsNull(RateCur),0,RateCur)";
            }
            query = string.Concat(sourceQ2);
            sourceQ3 = query;
            // Puts FinalReport.eYkXkjKf024 first, then the transaction SELECT, then a UNION ALL
            // with rows from View_Transactions. Those rows take 0 as group, transaction,
            // customer-type and account-type ids and empty user fields, so the two column lists
            // line up.
            query = string.Concat(FinalReport.eYkXkjKf024, sourceQ3, " Union All " + "SELECT  0 as TransactionGroupId,  0 as TransactionId,  T.AccountId,  C.Code AccountNo,  T.TransDate,  T.Notes Title,  C.Name AccountName,  T.AmountCur,  T.Rate,  T.Debit,  T.Credit,  T.Balance,  T.DebitCur,  T.CreditCur,  T.BalanceCur,  T.PrId DetailsNo,  N.Name AS CurName,  T.CurrencyId,  T.TransNo RefNo,  C.Type,  '' UserId,  '' UserName,  T.CostCenterId,  T.CC1Id,  T.CC2Id,  T.CC3Id,  T.CC4Id,  T.CC5Id, 0 CustomerTypeId, 0 AccountTypeId  FROM  Accounts AS C  Inner JOIN  Currencies As N  ON  C.CurrencyId=N.CurrencyId  Inner JOIN  View_Transactions AS T  ON  C.AccountId=T.AccountId");
            return query;
        }

        /// <summary>
        /// Checking the item whose ImageKey is "Balance Sheet" fixes the quantity at 3 and locks
        /// it. Unchecking sets it back to 1 and unlocks it. Columns are reconfigured for any item.
        /// </summary>
        private void OnItemChecked(object c, System.Windows.Forms.ItemCheckedEventArgs e)
        {
            if (e.Item.ImageKey == "Balance Sheet")
            {
                if (e.Item.Checked)
                {
                    quantityBox.Value = new decimal(3);
                    quantityBox.ReadOnly = true;
                }
                else
                {
                    quantityBox.Value = new decimal(1);
                    quantityBox.ReadOnly = false;
                }
            }
            ConfigureColumns(ReportGrid.Details);
        }

        private void OnLoadRequested(object c, EventArgs e)
        {
            PopulateChoices();
        }

        /// <summary>
        /// Maps the combo's PriceType value to the enum. A null value or any text not listed
        /// returns StanderCost, while an empty string returns None.
        /// </summary>
        private PriceType PriceMode
        {
            get
            {
                string c = Functions.CString(priceCombo.Value);
                if (c != null)
                {
                    switch (c)
                    {
                        case "Agent Price":
                            {
                                return PriceType.AgentPrice;
                            }

                        case "Whole Sales Price":
                            {
                                return PriceType.WholePrice;
                            }

                        case "End User Price":
                            {
                                return PriceType.EndUserPrice;
                            }

                        case "Last Purchase Price":
                            {
                                return PriceType.LastPurchasePrice;
                            }

                        case "Cost Average":
                            {
                                return PriceType.CostAverage;
                            }

                        case "Cost By Date":
                            {
                                return PriceType.CostByDate;
                            }

                        case "FIFO":
                            {
                                return PriceType.FIFO;
                            }

                        case "Price 5":
                            {
                                return PriceType.Price5;
                            }

                        case "Price 6":
                            {
                                return PriceType.Price6;
                            }

                        case "":
                            {
                                return PriceType.None;
                            }
                    }
                }

                return PriceType.StanderCost;
            }
        }

        /// <summary>
        /// A refresh only rebuilds the grid columns.
        /// </summary>
        private void OnRefreshRequested(object c, EventArgs e)
        {
            ConfigureColumns(ReportGrid.Details);
        }

        /// <summary>
        /// Stores the inputs the report reads and then runs it. RefreshReport runs before
        /// AddHeaderValues, so the header values are added after the report is rebuilt.
        /// </summary>
        private void OnValidatingInputs(object c, System.ComponentModel.CancelEventArgs e)
        {
            highlightColor = null;
            // Yellow, LightYellow and LightGoldenrodYellow leave highlightColor null. Any other
            // colour is kept.
            if (colorPicker.Value != System.Drawing.Color.Yellow && colorPicker.Value != System.Drawing.Color.LightYellow && colorPicker.Value != System.Drawing.Color.LightGoldenrodYellow) highlightColor = colorPicker.Value;
            isCheckedOption = optionCheckBox.Checked;
            // With the option checked, a quantity of 1 or 2 becomes 2. A quantity of 3, as set for
            // the balance sheet, is left as it is.
            if (isCheckedOption && (quantityBox.Value == 2 || quantityBox.Value == 1)) quantityBox.Value = 2;
            RefreshReport();
            AddHeaderValues();
        }

        /// <summary>
        /// Adds the current values of the account, date, department, category and project inputs to
        /// the report header.
        /// </summary>
        private void AddHeaderValues()
        {
            AddValueToHeader(primarySearch);
            AddValueToHeader(FromDate2);
            AddValueToHeader(ClosingDate);
            AddValueToHeader(DepartmentSearch);
            AddValueToHeader(CategorySearch);
            AddValueToHeader(ProjectSearch);
        }

        /// <summary>
        /// Undoes a NextRowLocation call. A negative Index marks a row that was appended, so that
        /// row is removed from the grid. iType 1 (debit-side reuse) gives back one step of
        /// rowIndex, and iType 0 (credit-side reuse) gives back one step of columnIndex.
        /// </summary>
        private void ReleaseRow(RowAndInt c)
        {
            if (c.Index < 0) ReportGrid.Details.Rows.RemoveAt(c.Row.Index);
            switch (c.iType)
            {
                case 1:
                    --rowIndex;
                    break;
                case 0:
                    --columnIndex;
                    break;
            }
        }

        /// <summary>
        /// The debit side advances rowIndex and the other side advances columnIndex. Either side
        /// reuses a row the other side has already reached; otherwise it appends a new row and
        /// returns index -1.
        /// </summary>
        private RowAndInt NextRowLocation(ClosingAccountReport.BalanceSide c)
        {
            // In export mode both counters move together and every entry gets its own new row.
            if (isExport)
            {
                ++rowIndex;
                ++columnIndex;
                return new RowAndInt(ReportGrid.Details.Rows.Add(), -1);
            }

            if (c == BalanceSide.MakeDebitToCreditOutComes)
            {
                ++rowIndex;
                // Example: with rowIndex 2 and columnIndex 4, rowIndex becomes 3, which is not
                // past 4, so row 3 is reused. With both at 4, rowIndex becomes 5, which is past 4,
                // so a row is appended.
                if (rowIndex > columnIndex || rowIndex < 0)
                {
                    return new RowAndInt(ReportGrid.Details.Rows.Add(), -1);
                }

                while (rowIndex >= ReportGrid.Details.Rows.Count) ReportGrid.Details.Rows.Add();
                return new RowAndInt(ReportGrid.Details.Rows[rowIndex], rowIndex, 1);
            }

            ++columnIndex;
            // Unlike the debit branch, the grid is not padded here. A columnIndex past the last
            // row falls back to appending a row.
            if (columnIndex > rowIndex || columnIndex < 0 || columnIndex >= ReportGrid.Details.Rows.Count)
            {
                return new RowAndInt(ReportGrid.Details.Rows.Add(), -1);
            }

            return new RowAndInt(ReportGrid.Details.Rows[columnIndex], columnIndex, 0);
        }
    }
}
