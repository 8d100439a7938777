/*
 * Helpers that attach behaviour objects to form controls, plus handlers for a search control's
 * context menu and a small currency-rate binder. Most factory methods only construct a helper;
 * some return it and some discard it. The menu handlers all work on the shared static
 * CurrentSrhCr: UpdateRibbonButtons enables menu entries from its value and card type,
 * ShowSearchedCard opens the matching card, and two handlers move text between it and the
 * clipboard. GetRelatedClass keeps at most one lookup result per type in a form's RelatedClasses
 * list. CurrencyRateLocker fills a rate box from the chosen currency and locks it for the default
 * currency.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Elegant.Ui;
using Dalratra.Classes;
using Dalratra.Forms.Inherits;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Controls.Forms;
using Dalratra.Controls.Ribbon;
using Dalratra.Controls.DalratraControls.XtrRibbon;
using Dalratra.Controls.EnterDataDalratra.RelatedDataControls;
using Dalratra.Controls.VSControls;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Controls.EnterDataXtra.RelatedDataControls;
using Dalratra.Forms.InheritsXtra.RelatedClasses;

namespace Dalratra.Controls
{
    public static partial class ControlsLibraries
    {
        /// <summary>
        /// Shorter overload that passes empty strings for both the posted and unposted terms.
        /// </summary>
        public static XtrPostedToggleButton PrepareXtrPostedToggleButton(XtrToggleButton Btn, bool DefaultValue, DataForm Frm, SecurityComboBox Cmb)
        {
            return PrepareXtrPostedToggleButton(Btn, DefaultValue, Frm, "", "", Cmb);
        }
        public static XtrPostedToggleButton PrepareXtrPostedToggleButton(XtrToggleButton Btn, bool DefaultValue, DataForm Frm, string PostedTerm, string UnPostedTerm, SecurityComboBox Cmb)
        {
            XtrPostedToggleButton x = new XtrPostedToggleButton(Frm, Btn, DefaultValue, PostedTerm, UnPostedTerm, Cmb);
            return x;
        }

        public static CreditAccountLoc AddCreditAccountLoc(XtrSearchData InCr, XtrSearchData SrhCurrency, XtrSearchData AcCr, DataForm InFrm, XtrDataNumber Nmb, XtrDataNumber RtNmb, bool OutputBill)
        {
            CreditAccountLoc x = new CreditAccountLoc(InCr, SrhCurrency, AcCr, InFrm, Nmb, RtNmb, OutputBill);
            return x;
        }

        /// <summary>
        /// Same as the overload above, but after construction it also registers the grid and its
        /// account, debit, credit, currency and rate column names through AddDataGridToRules.
        /// </summary>
        public static CreditAccountLoc AddCreditAccountLoc(XtrSearchData InCr, XtrSearchData SrhCurrency, XtrSearchData AcCr, DataForm InFrm, XtrDataNumber Nmb, XtrDataNumber RtNmb, bool OutputBill, XtrEnterDataGrid _tv, string _fldAc, string _fldDebit, string _fldCredit, string _fldCurrency, string _fldRate)
        {
            CreditAccountLoc x = new CreditAccountLoc(InCr, SrhCurrency, AcCr, InFrm, Nmb, RtNmb, OutputBill);
            x.AddDataGridToRules(_tv, _fldAc, _fldDebit, _fldCredit, _fldCurrency, _fldRate);
            return x;
        }

        /// <summary>
        /// The new instance is neither stored nor returned, so anything it does comes from what its
        /// constructor attaches to the form, buttons and dates.
        /// </summary>
        public static void PrepareManufactureTowBillsButtons(DataForm Frm, XtrButton Bt1, XtrButton Bt2, XtrDataDate DateCr1, XtrDataDate DateCr2)
        {
            ManufactureTowBillsButtons Mn = new ManufactureTowBillsButtons(Frm, Bt1, Bt2, DateCr1, DateCr2);
        }

        public static XtrPricesMenu AddPricesMenu(XtrEnterDataGrid ForGrid, XtrDataNumber RateControl, XtrSearchData AgentControl, XtrSearchData CurrencyControl, XtrSearchData _srhCo, XtrSearchData _srhPr, XtrSearchData _srhBr, XtrSearchData _srhSt, XtrDataDate _edt)
        {
            XtrPricesMenu PricesMenu = new XtrPricesMenu(ForGrid, RateControl, AgentControl, CurrencyControl, _srhCo, _srhPr, _srhBr, _srhSt, _edt);
            return PricesMenu;
        }
        public static void PrepareButtonForShowEntry(XtrButton Btn, FormDataEntryDalratra Frm, bool ForBillEntry)
        {
            XtrEntryButtonRelate X = new XtrEntryButtonRelate(Btn, Frm, ForBillEntry);
        }
        public static void PrepareButtonForShowEntry(XtrButton Btn, FormDataEntryDalratra Frm, bool ForBillEntry, int WantedRecord)
        {
            XtrEntryButtonRelate X = new XtrEntryButtonRelate(Btn, Frm, ForBillEntry, WantedRecord);
        }
        public static void AddOtherLoc(Control Cr, XtrComboBox Cmb)
        {
            XtrOtherSet ot = new XtrOtherSet(Cr, Cmb);
        }
        public static void AddGridCustomValueBuilder(string Dsn, XtrEnterDataGrid Tv)
        {
            GridCustomValueBuilder G = new GridCustomValueBuilder(Dsn, Tv);
        }
        /// <summary>
        /// This overload and the next differ only in the date control type: a DateSelector goes in
        /// the last constructor argument with null in the seventh, and the XtrDataDate overload
        /// does the reverse.
        /// </summary>
        public static void AddAccountCurrencyGridLoc(XtrForm _frm, XtrEnterDataGrid ForGrid, string AccCol, string CrrCol, string RateCol, XtrSearchData CurrencyControl, DateSelector eDCr)
        {
            XtrAccountCurrencyGridLoc A = new XtrAccountCurrencyGridLoc(_frm, ForGrid, AccCol, CrrCol, RateCol, CurrencyControl, null, eDCr);
        }
        public static void AddAccountCurrencyGridLoc(XtrForm _frm, XtrEnterDataGrid ForGrid, string AccCol, string CrrCol, string RateCol, XtrSearchData CurrencyControl, XtrDataDate eDCr)
        {
            XtrAccountCurrencyGridLoc A = new XtrAccountCurrencyGridLoc(_frm, ForGrid, AccCol, CrrCol, RateCol, CurrencyControl, eDCr, null);
        }

        /// <summary>
        /// Enables the result-menu entries for the current search control and does nothing while
        /// none is set. The sender must be an ObdavoRibbonContexMenu, or the cast below throws.
        /// </summary>
        private static void UpdateRibbonButtons(object c, EventArgs e)
        {
            if (CurrentSrhCr == null) return;
            // Item index 2 of the shared "Manu_ResultM" menu is enabled only when the control's
            // value sorts above Statics.NothingValue.
            XtrButton p = (XtrButton)((ObdavoRibbonContexMenu)Statics.PublicTools["Manu_ResultM"]).Items[2];
            p.Enabled = (CurrentSrhCr.Value.CompareTo(Statics.NothingValue) > 0);
            ObdavoRibbonContexMenu Mn = (ObdavoRibbonContexMenu)c;
            // Example: with a value set and SearchAutoType Employees, ViewCard is true, so the
            // agent-card and account entries are enabled and the main-account entry is disabled.
            bool ViewCard = (CurrentSrhCr.Value.CompareTo(Statics.NothingValue) > 0 && (CurrentSrhCr.SearchAutoType == ICardType.AgentsCards || CurrentSrhCr.SearchAutoType == ICardType.Employees || CurrentSrhCr.SearchAutoType == ICardType.AllAgents));
            Mn["viewAgentCardSToolStripMenuItem"].Enabled = ViewCard;
            bool ViewAccount = (CurrentSrhCr.Value.CompareTo(Statics.NothingValue) > 0 && (CurrentSrhCr.SearchAutoType == ICardType.NormalAccounts || CurrentSrhCr.SearchAutoType == ICardType.AllAccounts || CurrentSrhCr.SearchAutoType == ICardType.MainAccounts));
            Mn["viewAccountSToolStripMenuItem"].Enabled = (ViewAccount || ViewCard);
            Mn["viewMainAccountToolStripMenuItem"].Enabled = ViewAccount;
        }

        /// <summary>
        /// Opens the card for the selected value. ShowCardType takes priority, and SearchAutoType
        /// is used when ShowCardType is None.
        /// </summary>
        private static void ShowSearchedCard(object c, EventArgs e)
        {
            ICardType WntCr = CurrentSrhCr.ShowCardType;
            if (WntCr == ICardType.None) WntCr = CurrentSrhCr.SearchAutoType;
            if (CurrentSrhCr.Value.CompareTo(Statics.NothingValue) > 0)
            {
                // The Normal and AllWithMain variants of cost centers, projects, branches and
                // stores all open the base card type.
                switch (WntCr)
                {
                    case ICardType.CostCenters:
                    case ICardType.CostCentersNormal:
                    case ICardType.CostCentersAllWithMain:
                        DatabaseVoids.RunCommand(ICardType.CostCenters, CurrentSrhCr.Value, "");
                        break;
                    case ICardType.Projects:
                    case ICardType.ProjectsNormal:
                    case ICardType.ProjectsAllWithMain:
                        {
                            DatabaseVoids.RunCommand(ICardType.Projects, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.Branches:
                    case ICardType.BranchesNormal:
                    case ICardType.BranchesAllWithMain:
                        {
                            DatabaseVoids.RunCommand(ICardType.Branches, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.ClosingAccounts:
                        {
                            DatabaseVoids.RunCommand(ICardType.ClosingAccounts, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.Currency:
                        {
                            DatabaseVoids.RunCommand(ICardType.Currency, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.Items:
                        {
                            DatabaseVoids.RunCommand(ICardType.Items, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.AgentsCards:
                    case ICardType.AllAgents:
                        {
                            // Extracts a value from the search condition through two nested
                            // Statics.GetVar lookups. If that value contains
                            // Statics.EmployeeString under Statics.CompMode, the employee card
                            // opens instead of the agent card.
                            if (Statics.GetVar(Statics.GetVar(CurrentSrhCr.SearchCondition, Statics.Q_CondEqualString), "", Statics.SeparateString).IndexOf(Statics.EmployeeString, Statics.CompMode) > -1)
                                DatabaseVoids.RunCommand(ICardType.Employees, CurrentSrhCr.Value, "");
                            else
                                DatabaseVoids.RunCommand(ICardType.AgentsCards, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.Stores:
                    case ICardType.StoresAllWithMain:
                    case ICardType.StoresNormal:
                        {
                            DatabaseVoids.RunCommand(ICardType.Stores, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.ItemsGroups:
                        {
                            DatabaseVoids.RunCommand(ICardType.ItemsGroups, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.AgentsGroups:
                        {
                            DatabaseVoids.RunCommand(ICardType.AgentsGroups, CurrentSrhCr.Value, "");
                            break;
                        }
                    case ICardType.NormalAccounts:
                    case ICardType.AllAccounts:
                        {
                            DatabaseVoids.RunCommand(ICardType.NormalAccounts, CurrentSrhCr.Value, "");
                            break;
                        }
                    // Main accounts open the NormalAccounts card, the same as normal and all
                    // accounts.
                    case ICardType.MainAccounts:
                        {
                            DatabaseVoids.RunCommand(ICardType.NormalAccounts, CurrentSrhCr.Value, "");
                            break;
                        }
                    // For entry bills and bonds the value goes in the third argument and the
                    // second is empty, the reverse of the card cases above.
                    case ICardType.EntryBills:
                    case ICardType.EntryBonds:
                        {
                            DatabaseVoids.RunCommand(WntCr, "", CurrentSrhCr.Value);
                            break;
                        }
                    // Any other type uses the two-argument RunCommand overload with the type as
                    // resolved above.
                    default:
                        {
                            DatabaseVoids.RunCommand(WntCr, CurrentSrhCr.Value);
                            break;
                        }

                }
            }

        }

        /// <summary>
        /// Replaces the search control's text with whatever text is on the clipboard.
        /// </summary>
        private static void SetSearchCondition(object c, EventArgs e)
        {
            CurrentSrhCr.Text = Clipboard.GetText();
        }

        /// <summary>
        /// Copies the control's text to the clipboard only when it sorts above
        /// Statics.NothingValue. Any exception from reading the text or setting the clipboard shows
        /// a fixed message instead of propagating.
        /// </summary>
        private static void TryRunSearchAction(object c, EventArgs e)
        {
            try
            {
                if (CurrentSrhCr.Text.CompareTo(Statics.NothingValue) > 0) Clipboard.SetText(CurrentSrhCr.Text);
            }
            catch
            {
                Functions.MsgBox("فشل فتح قناة جديدة");
            }
        }

        /// <summary>
        /// Opens the payments form and returns the table it gives back for the given number and
        /// date.
        /// </summary>
        public static System.Data.DataTable ShowPayments(System.Data.DataTable LoadedDt, double ForNumber, DateTime OnDate)
        {
            XtrFrmPayments p = new XtrFrmPayments();
            return p.ShowMe(LoadedDt, ForNumber, OnDate);
        }
        /// <summary>
        /// Creates the list on first use. There is no duplicate check, so registering a second
        /// object of the same type adds another entry.
        /// </summary>
        public static void AddToRelatedClass(XtrForm Frm, object Cls)
        {
            if (Frm.RelatedClasses == null) Frm.RelatedClasses = new List<object>();
            Frm.RelatedClasses.Add(Cls);
        }
        /// <summary>
        /// Returns the first registered object whose full type name matches Cls exactly, using an
        /// ordinal comparison. Otherwise it registers Cls and returns it. Example: calling twice
        /// with new Foo() returns the first instance both times, and the second argument is
        /// dropped. A subclass of Foo does not match, because full names must be equal.
        /// </summary>
        public static object GetRelatedClass(XtrForm Frm, object Cls)
        {
            if (Frm.RelatedClasses == null) Frm.RelatedClasses = new List<object>();
            string ClsName = Cls.GetType().FullName;
            foreach (object o in Frm.RelatedClasses)
            {
                if (String.Compare(o.GetType().FullName, ClsName, StringComparison.Ordinal) == 0) return o;
            }
            Frm.RelatedClasses.Add(Cls);
            return Cls;
        }
        /// <summary>
        /// Jumps the active entry form to the record keyed by the clicked item's text. This happens
        /// only when an item is present and activeEntryForm is set, and that form must be a
        /// DataForm.
        /// </summary>
        private static void OnDataEntryRecordSelected(object c, ListViewItemSelectionChangedEventArgs e)
        {
            if (e.Item != null)
            {
                if (activeEntryForm != null) DataEntryMethods.GotoRecord(e.Item.Text, (DataForm)activeEntryForm, true);
            }
        }
    }
    /// <summary>
    /// Keeps a rate number box in step with a currency search box. The constructor subscribes to
    /// ValueChanged, so the binding lasts as long as the currency control raises that event.
    /// </summary>
    public class CurrencyRateLocker
    {
        XtrDataNumber NmbRate;
        XtrSearchData CurrencyControl;
        DataForm InFrm;
        public CurrencyRateLocker(XtrDataNumber NmbRate, XtrSearchData CurrencyControl, DataForm InFrm)
        {
            this.NmbRate = NmbRate;
            this.CurrencyControl = CurrencyControl;
            this.InFrm = InFrm;
            CurrencyControl.ValueChanged += new EventHandler(CurrencyControl_ValueChanged);
        }

        private void CurrencyControl_ValueChanged(object c, EventArgs e)
        {
            // While the form is showing data, a currency change leaves the rate untouched. A null
            // form means the rate is always refreshed.
            if (InFrm != null && InFrm.InShowData) return;
            NmbRate.Value = DatabaseValues.CurrencyRate(CurrencyControl.Value);
            // The rate is read-only only for the default currency, matched without regard to case
            // through ToUpper: "usd" against "USD" locks the box, while any other currency leaves
            // it editable.
            NmbRate.ReadOnly = (String.Compare(CurrencyControl.Value.ToUpper(), DatabaseProperties.DefaultCurrency.ToUpper(), StringComparison.Ordinal) == 0);
        }
    }

}
