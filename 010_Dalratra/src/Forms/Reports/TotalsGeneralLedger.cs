using System;

namespace Dalratra.Forms.Reports
{
    public partial class TotalsGeneralLedger : Inherits.FinalReport
    {
        /// <summary>
        /// Debit, credit and net running totals. OnGridOpening sets all three to zero before
        /// LoadReport runs and reads them afterwards to build the footer, so values never carry
        /// over from a previous opening.
        /// </summary>
        private double DebitTotal;
        private double CreditTotal;
        private double netTotal;
        private double ExchangeRate;
        /// <summary>
        /// Replaced on every grid opening: r.s102 for the admin group, otherwise r.s101.
        /// </summary>
        private string SelectedAccount = "";

        /// <summary>
        /// Passed to InstanceHolder67 with Slot04 after LoadReport, so it takes effect on the grid
        /// already loaded.
        /// </summary>
        private bool IsSummaryOnly;
        private bool IncludeOpenBalances = true;
        // The by-date rate choice (CheckBoxes 129522, read in LoadReport); without it, or in the default currency, the fixed rate is used.
        private bool ratesByDate;
        private bool _show_totals;
        private bool hasExtraFields;
        private string title = "";
        // The grid column keys of the report; the code does not show their values, so each holds its own name.
        private const string CurrDate = "CurrDate";
        private const string AccountNameCol = "AccountNameCol";
        private const string AccountNumberCol = "AccountNumberCol";
        private const string ModyukNumberCol = "ModyukNumberCol";
        private const string DebitCol = "DebitCol";
        private const string CreditCol = "CreditCol";
        private const string NotesCol = "NotesCol";
        private const string AttachCol = "AttachCol";
        private const string BalanceCol = "BalanceCol";
        private const string CurrencyCol = "CurrencyCol";
        private const string RefCol = "RefCol";
        private const string NoCol = "NoCol";
        private const string DescriptionCol = "DescriptionCol";
        private const string AccountCodeCol = "AccountCodeCol";
        private const string RateCol = "RateCol";
        private const string DebitCurrCol = "DebitCurrCol";
        private const string CreditCurrCol = "CreditCurrCol";
        private const string DebitOrgnCol = "DebitOrgnCol";
        private const string CreditOrgnCol = "CreditOrgnCol";
        private const string ChequeCol = "ChequeCol";
        private const string AccountDataCol = "AccountDataCol";
        private const string DebitTermCol = "DebitTermCol";
        private const string CreditTermCol = "CreditTermCol";
        private const string DebitReferCol = "DebitReferCol";
        private const string CreditReferCol = "CreditReferCol";
        private const string DebitChkCol = "DebitChkCol";
        private const string CreditChkCol = "CreditChkCol";

        private System.ComponentModel.IContainer components;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData ProjectSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData BranchSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData AccountSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel costCenterLabel;
        private Dalratra.Controls.Ribbon.ObdavoLabel accountLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData LevelSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel agentLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData agentSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel category5Label;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData balanceSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel category4Label;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CustomerSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel balanceLabel;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData SupplierSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel category3Label;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CurrencySearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel category2Label;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData ReferenceSearch;
        private Dalratra.Controls.Ribbon.ObdavoLabel category1Label;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData CostCentreSearch;

        /// <summary>
        /// Builds the layout and applies the advanced panel setting. Group reporting rules are
        /// added only when the user's group keeps financial reports separate. Fields are not added
        /// here but later, in the load handler.
        /// </summary>
        public TotalsGeneralLedger()
        {
            BuildLayout();
            SlotHolderV.Apply(AdvancedPanel, false, SlotHolderV.Visible);
            // Only the account, project and branch searches are handed to the group rules; the
            // other search boxes are left as they are.
            if (Dalratra.Classes.Database.UserProperties.Group.SeparateFinancialReports)
                ReportsTools.PrepareReportWithGroupRules(this, AccountSearch, ProjectSearch, BranchSearch);
        }

        #region intialize extra methods
        /// <summary>
        /// Registers the 32 grid fields in a fixed order, and the trailing comments record each
        /// one's position (0 to 31). The boolean third argument is true only for the account name,
        /// debit, credit and notes fields. Date, value and rate fields get the matching
        /// DatabaseProperties format.
        /// </summary>
        private void AddReportFields()
        {
            AddField(CurrDate, r.s158,false, DatabaseProperties.DateFormat);//0
            AddField(AccountNameCol, r.s159, true);//1
            AddField(AccountNumberCol, r.s8,false);//2
            AddField(ModyukNumberCol, r.s9, false);//3
            AddField(DebitCol, r.s160, true, DatabaseProperties.ValuesFormat);//4
            AddField(CreditCol, r.s161, true, DatabaseProperties.ValuesFormat);//5
            AddField(NotesCol, r.s162, true);//6
            AddField(AttachCol, r.s163, false);//7
            AddField(BalanceCol, r.s17, false, DatabaseProperties.ValuesFormat);//8
            AddField(CurrencyCol, r.s158, false);//9
            AddField(RefCol, r.s11, false);//10
            AddField(NoCol, r.s5, false);//11
            AddField(DescriptionCol, r.s12, false);//12
            AddField(AccountCodeCol, r.s2115, false);//13
            AddField(RateCol, r.s156, false, DatabaseProperties.RateFormat);//14
            AddField(DebitCurrCol, r.s160, false, DatabaseProperties.ValuesFormat);//15
            AddField(CreditCurrCol, r.s161, false, DatabaseProperties.ValuesFormat);//16
            AddField(DebitOrgnCol, r.s1003, false, DatabaseProperties.ValuesFormat);//17
            AddField(CreditOrgnCol, r.s1004, false, DatabaseProperties.ValuesFormat);//18
            AddField(ChequeCol, r.s1625, false);//19
            AddField(AccountDataCol, r.s103, false);//20
            AddField(DebitTermCol, r.s835, false);//21
            AddField(CreditTermCol, r.s836, false);//22
            AddField(DebitReferCol, r.s841, false);//23
            AddField(CreditReferCol, r.s842, false);//24
            AddField(DebitChkCol, r.s843, false);//25
            AddField(CreditChkCol, r.s844, false);//26
            // The last five fields take both their key and caption from the string table instead
            // of the key constants above.
            AddField(StringTable.StringTable.GetString2(301098), StringTable.StringTable.GetString2(302998), false);//27
            AddField(StringTable.StringTable.GetString2(301178), StringTable.StringTable.GetString2(303046), false);//28
            AddField(StringTable.StringTable.GetString2(303094), StringTable.StringTable.GetString2(303126), false);//29
            AddField(StringTable.StringTable.GetString2(303174), StringTable.StringTable.GetString2(303206), false);//30
            AddField(StringTable.StringTable.GetString2(303254), StringTable.StringTable.GetString2(303286), false);//31

            // Eight report options; the third argument is the starting state. Two start on, and
            // the r.s2333 option starts from the stored general property of that name.
            // OnGridOpening reads r.s164, r.s1005 and r.s63 back through this[...].
            CheckBoxes.AddChoice(r.s164, r.s165, true);
            CheckBoxes.AddChoice(r.s1005, r.s1006, false);
            CheckBoxes.AddChoice(r.s1509, r.s1510, false);
            CheckBoxes.AddChoice(r.s2332, r.s2344, true);
            CheckBoxes.AddChoice(r.s2335, r.s2345, false);
            CheckBoxes.AddChoice(r.s2333, r.s2346, DatabaseProperties.GeneralProperties.GetBoolean(r.s2333));
            CheckBoxes.AddChoice(r.s24, Translator.Term(r.s1743), false);
            CheckBoxes.AddChoice(r.s63, Translator.Term(r.s110), false);

            // Applied after the options exist and before the three extra fields are added.
            InstanceHolder67.Apply(ValidatorHolder.Get(ReportGrid.Details, ValidatorHolder.Primary), true, InstanceHolder67.Slot01);
            AddExtraField(r.s168, r.s169);
            AddExtraField(r.s2115, r.s63);
            AddExtraField(r.s17, r.s1958);
        }

        /// <summary>
        /// Load handler: adds the reconciliation button and turns on automatic grouping before the
        /// fields are registered.
        /// </summary>
        private void OnLoadAddRpButton(object c, EventArgs e)
        {
            AddRpButton(r.s170, r.s1797, Classes.ProgramIcons.CardsAccount).Click += OpenReconciliationForm;
            ReportGrid.AutoPrepareGroups = true;
            AddReportFields();
        }

        /// <summary>
        /// Opens the reconciliation form for normal accounts, using whatever LevelSearch holds at
        /// the moment of the click.
        /// </summary>
        private void OpenReconciliationForm(object c, EventArgs e)
        {
            new Dalratra.Forms.DataEntry.Tools.RelatedForm.FrmReconciliation().ShowMe(ICardType.NormalAccounts, LevelSearch.Value);
        }
        #endregion

        /// <summary>
        /// Runs each time the grid opens. It resets the totals, sets up balance recalculation,
        /// loads the data and then rebuilds the footer in one of two layouts. Setting e.Cancel is
        /// never needed, because the handler always lets the opening go ahead.
        /// </summary>
        private void OnGridOpening(object c, System.ComponentModel.CancelEventArgs e)
        {
            // The r.s63 option switches the grid's own totals on or off.
            ReportGrid.ShowTotals = this[r.s63];
            //reset
            CreditTotal = 0;
            DebitTotal = 0;
            netTotal = 0;
            // Maps debit as the positive column and credit as the negative column into the balance
            // column. The rate is AmountField's value read at this moment, not one looked up per
            // row.
            CalcCol calccol = new CalcCol()
                                  {
                                      PosetiveCol = DebitCol,
                                      Necative = CreditCol,
                                      BalanceCol = BalanceCol,
                                      Rate = AmountField.Value
                                  };
            ReportGrid.Details.RecalcCol = calccol;
            // Rate reading is turned off, so the rate above is the one used for recalculation.
            ReportGrid.Details.ReadRateField = false;
            SelectedAccount = Classes.DatabaseValues.IsAdminGroup ? r.s102 : r.s101;
            LoadReport(ReportGrid);
            InstanceHolder67.Apply(ReportGrid, IsSummaryOnly, InstanceHolder67.Slot04);
            // The footer is rebuilt from scratch on every opening. Without clearing it, values
            // added by an earlier run would remain next to the new ones.
            ReportGrid.Footer.Cols.Clear();
            ReportGrid.Footer.Rows.Clear();

            // With the r.s1005 option, BuildTotals fills a column-style footer (term in column 0,
            // value in column 1). Otherwise the footer is built row-style below.
            if (this[r.s1005])
            {
                ReportGrid.FooterValuesType = ReportGridFooterValues.Col0TermCol1Value;
                BuildTotals();
            }
            else
            {
                ReportGrid.FooterValuesType = ReportGridFooterValues.Row0TermRow1Value;
                // Net-adjusted pair, shown only with r.s164 on and a nonzero net. The net's size
                // is taken off the side that matches its sign. Debit 100, credit 50, net 30 gives
                // 70 and 50. Net -30 gives 100 and 20, since 50 - (-30 * -1) = 20.
                if ((this[r.s164]) && (netTotal != 0))
                {
                    if (netTotal > 0)
                        ReportGrid.AddFooterValue(DebitTotal - netTotal, Term(r.s158) + r.s1687 + Term(r.s1866) + r.s1688, DatabaseProperties.ValuesFormat);
                    else ReportGrid.AddFooterValue(DebitTotal, Term(r.s158) + r.s1687 + Term(r.s1866) + r.s1688, DatabaseProperties.ValuesFormat);
                    if (netTotal < 0)
                        ReportGrid.AddFooterValue(CreditTotal - netTotal * -1, Term(r.s160) + r.s1687 + Term(r.s1866) + r.s1688, DatabaseProperties.ValuesFormat);
                    else ReportGrid.AddFooterValue(CreditTotal, Term(r.s160) + r.s1687 + Term(r.s1866) + r.s1688, DatabaseProperties.ValuesFormat);
                }
                // Plain totals. Debit 100 and credit 50 show 100, 50 and a balance of 50; a
                // credit-heavy result shows a negative balance.
                ReportGrid.AddFooterValue(r.s158, DebitTotal, DatabaseProperties.ValuesFormat);
                ReportGrid.AddFooterValue(r.s160, CreditTotal, DatabaseProperties.ValuesFormat);
                ReportGrid.AddFooterValue(r.s17, DebitTotal - CreditTotal, DatabaseProperties.ValuesFormat);

                GammaFourStateHolder.Apply(ReportGrid.Footer, 50, GammaFourStateHolder.Height);
                ReportGrid.Footer.SetColsWidth();
                // Adds a group row with text that states the balance in words. A debit term is
                // used only when debit strictly exceeds credit, so equal totals get the r.s160
                // term. The signed difference, for example 40 - 100 = -60, is spelled in
                // CurrencySearch2's currency.
                var row = ReportGrid.Footer.Rows.Add();
                row.Type = TenTec.Windows.iGridLib.iGRowType.AutoGroupRow;
                row.RowTextCell.Value = (DebitTotal > CreditTotal ? Classes.ProgramLanguage.Term(r.s158) : Classes.ProgramLanguage.Term(r.s160)) + r.s155 + Dalratra.Classes.NumberToString.GetNumberStringForCurrency(DebitTotal - CreditTotal, CurrencySearch2.Value, DatabaseProperties.ValuesFormat, true);
                // Copies the same text into the preview footer, keyed to the row's index.
                AddPreviewFooterValue(Term(r.s1857), row.RowTextCell.Text, row.Index, -1);
            }
        }
    }
}
