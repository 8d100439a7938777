  /*
   * Builds the filter text and runs the queries behind the general journal report, then starts a
   * timed load of the results. BuildCriteria turns the form's filter controls into one condition
   * string that begins with "And ". LoadData places that string, the currency choice and an
   * optional branch-lock join into three SQL statements, which fill dataReader, dataReader2 and
   * dataTable. RefreshView must run after LoadData because it reads both readers, resets the debit
   * and credit totals and starts readTimer, whose OnTimerTick handler is given the rows.
   */
  using System;
  using System.Data;
  using System.Windows.Forms;
  using Dalratra.Forms.Inherits;
  using Dalratra.Classes;
  using static Dalratra.Classes.DatabaseValues;
  using Dalratra.Controls;
  using Dalratra.Controls.EnterData;
  using Dalratra.Controls.Ribbon;
  using System.Drawing.Drawing2D;
  using Dalratra.Controls.EnterDataDalratra;
  using TenTec.Windows.iGridLib;

  namespace Dalratra.Forms.Reports {
    public partial class GeneralJournal : FinalReport {

        /// <summary>
        /// Each part is added through the same pattern: the first non-empty part is wrapped with
        /// StringTable texts 1402 and 8254, and later parts with 432402 and 8254. No filters set
        /// gives an empty string.
        /// </summary>
        private string BuildCriteria() {
            string FINALQRY = GetFinYearsCondition();
            string Condtxt = "";
            // An empty financial-years part leaves Condtxt empty, so the next non-empty part takes
            // the opening wrapper instead.
            if (FINALQRY.Length > 0)
                Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            FINALQRY = DateCondition;
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }
            FINALQRY = TransCodeCondition();
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }
            FINALQRY = BrarnchesReportCondition();
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }

            // The account value has its single quotes doubled before it goes between the quote
            // texts, so a value such as O'Neil stays inside one SQL literal.
            if (accountFilter.Value.Length > 0)
                FINALQRY = (StringTable.StringTable.GetString2(780720) + accountFilter.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378));
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }

            if (branchSearch.Value.Length > 0)
                FINALQRY = (StringTable.StringTable.GetString2(1192158) + branchSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378));
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }

            if (supplierSearch.Value.Length > 0)
                FINALQRY = (StringTable.StringTable.GetString2(1192190) + supplierSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378));
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }

            if (customerSearch.Value.Length > 0)
                FINALQRY = (StringTable.StringTable.GetString2(339030) + customerSearch.Value.Replace("'", "''") + StringTable.StringTable.GetString2(1378));
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }

            // FINALQRY is cleared here so the number range starts empty and is built only from the
            // two number boxes.
            FINALQRY = "";
            if (filterCheckBox.Checked) {
                // A bound counts only when it is above zero, so zero means unset; with the
                // checkbox cleared, neither bound is used.
                if (minNumber.Number > 0)
                    FINALQRY = StringTable.StringTable.GetString2(1192220) + minNumber.Number.ToString();
                // With min 10 and max 50, FINALQRY becomes text 1192220 + "10 And " + text 1192250
                // + "50". With only max 50, the " And " is skipped and only the second half
                // remains.
                if (maxNumber.Number > 0) {
                    if (FINALQRY.Length > 0)
                        FINALQRY += " And ";
                    FINALQRY += (StringTable.StringTable.GetString2(1192250) + maxNumber.Number.ToString());
                }
            }
            if (FINALQRY.Length > 0) {
                if (Condtxt.Length > 0)
                    Condtxt += (StringTable.StringTable.GetString2(432402) + FINALQRY + StringTable.StringTable.GetString2(8254));
                else
                    Condtxt = (StringTable.StringTable.GetString2(1402) + FINALQRY + StringTable.StringTable.GetString2(8254));
            }
            // The leading "And " lets the caller append the result straight after a WHERE clause
            // that already has its own conditions.
            if (Condtxt.Length > 0)
                Condtxt = ("And " + Condtxt);
            return Condtxt;
        }

        private void LoadData() {
            string extraQuery = "";
            // With LockAccounts on, a branch view aliased CSBRA00 is added to the FROM list, and
            // extraQuery1 joins each row's ACBRAN_NU to it. Otherwise, both strings are empty and
            // no branch limit applies.
            if (DatabaseProperties.CurrentUser.LockAccounts)
                extraQuery = ("[CSBRA00]." + DatabaseValues.GroupOperations.GetViewName(3) + " As CSBRA00,");
            string extraQuery1 = DatabaseProperties.CurrentUser.LockAccounts ? " And [TRANSDT].[ACBRAN_NU] = CSBRA00.[CSBRAN_NU]" : "";
            // A null currency becomes empty, and quotes are doubled, because the value is placed
            // inside quoted SQL text several times below.
            string currency = (CurrencySearch2.Value ?? "").Replace("'", "''");
            string SQL;
            // For the default currency, or when rates are not taken by date, the fragment embeds
            // the number from GetAmount(). Otherwise, it names the currency a second time instead
            // of a fixed amount.
            if (IsDefaultCurrency() || !RateByDate)
                SQL = StringTable.StringTable.GetString2(286946) + currency + StringTable.StringTable.GetString2(1193160) + GetAmount().ToString() + StringTable.StringTable.GetString2(15814);
            else
                SQL = StringTable.StringTable.GetString2(286946) + currency + StringTable.StringTable.GetString2(1193202) + currency + StringTable.StringTable.GetString2(503140);
            // ClientCodes keeps the currency fragment because SQL is reused. The fragment is
            // inserted into the second and third queries.
            string ClientCodes = SQL;
            // BuildCriteria is called once for each query. Each call reads the controls again, so
            // all three queries get the same conditions only if nothing changes between them.
            SQL = extraQuery + StringTable.StringTable.GetString2(1193268) + BuildCriteria() + StringTable.StringTable.GetString2(1195048) + extraQuery1 + StringTable.StringTable.GetString2(1195060);
            dataReader = Functions.GetTBReader(SQL, DataAccessingType.OpenReader);
            SQL = StringTable.StringTable.GetString2(90890) + ClientCodes + StringTable.StringTable.GetString2(1195812) + BuildCriteria();
            SQL = extraQuery + StringTable.StringTable.GetString2(286414) + currency + StringTable.StringTable.GetString2(286484) + currency + StringTable.StringTable.GetString2(286684) + SQL + StringTable.StringTable.GetString2(286848) + extraQuery1 + StringTable.StringTable.GetString2(236032);
            dataReader2 = Functions.GetTBReader(SQL, DataAccessingType.OpenReader);
            SQL = StringTable.StringTable.GetString2(1196078) + currency + StringTable.StringTable.GetString2(286484) + currency + StringTable.StringTable.GetString2(1196528) + ClientCodes + StringTable.StringTable.GetString2(1196710) + BuildCriteria() + StringTable.StringTable.GetString2(1196738);
            dataTable = Functions.GetTable(SQL, DataAccessingType.FillTable);
        }

        private void RefreshView() {
            // Column 0 is hidden on every refresh, even when there are no rows.
            ReportGrid.Details.Cols[0].Visible = false;
            // The view over dataReader2 is built, and both totals are reset before the early
            // return. An empty result therefore still leaves zero totals and a fresh view.
            dataView = new DataView(dataReader2.Data); debitTotal = 0; creditTotal = 0;
            // With no rows in dataReader, the method returns before the progress bar is shown or
            // the timer is started.
            if (dataReader.Count < 1)
                return;
            hasRows = this[StringTable.StringTable.GetString2(946190)];
            // The timer is created and wired only once. Later refreshes reuse it, so OnTimerTick
            // is never attached twice.
            if (readTimer == null) {
                readTimer = new Timer();
                readTimer.Interval = 5; 
                readTimer.Tick += new EventHandler(OnTimerTick);
            }
            LoadingProgressBar.Value = 0;
            // The bar's maximum is the row count of dataReader, so the bar measures progress
            // through that reader.
            LoadingProgressBar.Maximum = dataReader.Count;
            LoadingProgressBar.Visible = true;
            readTimer.Enabled = true;
            readTimer.Start();
        }

        // GeneralJournal's condition builders that BuildCriteria (GeneralJournal.QueryCriteria.cs) puts around the date condition and no piece declares.
        // The financial-years part; the form shows no years choice and the column is not shown, so it gives no condition.
        private string GetFinYearsCondition()
        {
            // Returning an empty string means that the date condition becomes the first wrapped
            // part in BuildCriteria.
            return "";
        }

        // The transaction-code part; nothing on the form supplies a code, so it gives no condition.
        private string TransCodeCondition()
        {
            // An empty return adds nothing to the criteria, and the filter after it sees FINALQRY
            // still empty.
            return "";
        }

        // The branches part; branchSearch is read by BuildCriteria itself and nothing else shows a branch choice, so it gives no condition.
        private string BrarnchesReportCondition()
        {
            // The empty result leaves FINALQRY empty when BuildCriteria moves on to the account
            // filter.
            return "";
        }
    }
  }
