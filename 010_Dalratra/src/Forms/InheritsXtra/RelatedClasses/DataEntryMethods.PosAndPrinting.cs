/*
 * Supports data-entry forms in four ways: it restores control values from a property table, builds
 * helper objects that bind number, date and group rules to a form, lays out and wires the POS
 * screen, and prints reports. The printing paths share static state, mainly Preview,
 * cardViewLoader, dataEntryForm, PendingNames and dataLoaded. QuickPrintFast queues report IDs,
 * and PrintQueuedReports prints them once dataLoaded is true. BQuickPrint and PrintFromRecord go
 * through QuickPrint instead.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dalratra.Classes;
using Dalratra.Controls.Report.ForFastReport;
using Dalratra.Controls.EnterDataXtra;
using Dalratra.Forms.DataEntry.Warehouses;
using Dalratra.Forms.DataEntry.Custumize.Tools;
using System.Data;
using Dalratra.Forms.InheritsXtra;
using Dalratra.Forms.DataEntry.Accounting;
using Dalratra.Controls.EnterDataDalratra;
using Dalratra.Forms.InheritsDalratra;
using Dalratra.Forms.InheritsDalratra.RelatedClasses;


namespace Dalratra.Forms.InheritsXtra.RelatedClasses
{
    public static partial class DataEntryMethods
    {
        /// <summary>
        /// Reading is destructive: the getter returns Counter and resets it to 0. After TempID = 5,
        /// the first read gives 5 and a second read gives 0 unless it is set again.
        /// </summary>
        public static int TempID
        {
            get
            {
                int _x = Counter;
                Counter = 0;
                return _x;
            }
            set
            {
                Counter = value;
            }
        }

        #region Grid Filling Function
        /// <summary>
        /// Looks for a row whose RelatedObject is the control's name and whose RelatedField is
        /// 'Text', and uses the first match's PropertyValue. With no match the text is cleared, so
        /// stale values do not survive.
        /// </summary>
        static void FillControlFromTable(Control c, System.Data.DataTable e)
        {
            System.Data.DataView dv = new System.Data.DataView(e);
            dv.RowFilter = "RelatedObject='" + c.Name + "' AND RelatedField='Text'";
            if (dv.Count > 0) c.Text = Functions.CString(dv[0]["PropertyValue"]);
            else c.Text = "";
        }

        /// <summary>
        /// Unlike FillControlFromTable, a missing row leaves the current Value untouched.
        /// </summary>
        static void FillSearchDataFromTable(XtrSearchData c, System.Data.DataTable e)
        {
            System.Data.DataView dv = new System.Data.DataView(e);
            dv.RowFilter = "RelatedObject='" + c.Name + "' AND RelatedField='Value'";
            if (dv.Count > 0) c.Value = dv[0]["PropertyValue"].ToString();
        }

        /// <summary>
        /// One DataView is reused and its filter is reassigned for each list item. An item ends up
        /// checked only when a row stores the literal 'FALSE' for it. Every other item, including
        /// one with no row at all, is unchecked.
        /// </summary>
        static void FillCheckBoxesFromTable(Dalratra.Controls.Explorer.StyledCheckBoxes c, System.Data.DataTable e)
        {
            System.Data.DataView dv = new System.Data.DataView(e);
            foreach (System.Windows.Forms.ListViewItem l in c.Items)
            {
                dv.RowFilter = "RelatedObject='" + c.Name + "' AND RelatedField='" + l.Text + "' AND PropertyValue='FALSE'";
                l.Checked = dv.Count > 0;
            }
        }
        #endregion

        public static DataEntryNumberMethods CheckAndPrepareDataNumber(XtrDataNumber _Cr, DataForm _Frm, XtrSearchData _SrhJob, XtrSearchData _SrhProject, XtrSearchData _SrhBranch)
        {
            DataEntryNumberMethods x = new DataEntryNumberMethods(_Cr, _Frm, _SrhJob, _SrhProject, _SrhBranch);
            return x;
        }

        public static EntryRecordDateLocker DataRecordDateAdjustment(DataForm _Frm, XtrEnterDataGrid _Tv, string _DateField)
        {
            EntryRecordDateLocker x = new EntryRecordDateLocker(_Tv, _DateField, _Frm);
            return x;
        }

        public static GroupLockDataEntry PrepareFormWithGroupRules(DataForm _frm, XtrSearchData _cost, XtrSearchData _project, XtrSearchData _branch, XtrSearchData _store)
        {
            // This overload passes null for the cash-account search control.
            GroupLockDataEntry x=new GroupLockDataEntry(_frm,_cost,_project, _branch,_store, null);
            return x;
        }
        public static GroupLockDataEntry PrepareFormWithGroupRules(DataForm _frm, XtrSearchData _cost, XtrSearchData _project, XtrSearchData _branch, XtrSearchData _store, XtrSearchData _cashAc)
        {
            GroupLockDataEntry x = new GroupLockDataEntry(_frm, _cost, _project, _branch, _store,_cashAc);
            return x;
        }

        #region POS
        /// <summary>
        /// Hides the POS button panel and gives its area to the details grid, which is anchored on
        /// all four sides so it resizes with the form. The rest of the method stacks controls below
        /// the grid, each Top computed from an earlier control's Bottom. Reordering these
        /// assignments changes the layout.
        /// </summary>
        public static void POSLoadNormalShow(POS Frm, bool _StopRightClick)
        {
            // When printing buttons are enabled, a POSPrintButtons is built for the form.
            // Otherwise the whole print group is hidden.
            if (Frm.ShowPrintingButtons)
            {
                POSPrintButtons PPBW = new POSPrintButtons(Frm);
            }
            else Frm.GrPrints.Visible = false;
            Frm.POSButtonsPanel.Visible = false;

            Frm.EGDetails.Size = Frm.POSButtonsPanel.Size;
            Frm.EGDetails.Location = Frm.POSButtonsPanel.Location;
            Frm.EGDetails.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;

            XtrDataNumber NmbOrderNumber = Frm.NmbOrderNumber;
            // Cost center and order number share a row directly under the grid, and everything
            // below chains from them.
            Frm.SrhCostCenter.Top = NmbOrderNumber.Top = Frm.EGDetails.Bottom;
            Frm.BtAddQty.Top = Frm.NmbOrderNumber.Bottom + 30;
            Frm.BtDeleteQty.Top = Frm.BtAddQty.Bottom + 36;
            XtrDataCombo ctg = Frm.CmbTables;
            Frm.xtrToggleButton1.Top = ctg.Top = Frm.BtAddQty.Bottom + 3;
            XtrDataCombo mt = Frm.CmbPayMethod;
            Frm.SrhCreditCard.Top = mt.Top = Frm.CmbTables.Bottom + 35;
            XtrSearchData ag = Frm.SrhAgent;
            Frm.BtOpenCash.Top = ag.Top = Frm.CmbPayMethod.Bottom + 35;
            XtrSearchData ac = Frm.SrhAgAccount;
            Frm.BtOpenCash.Top = ac.Top = Frm.SrhAgent.Bottom + 30;
            Frm.TxNotes.Top = Frm.SrhAgAccount.Bottom + 30;
            XtrDataNumber mx = Frm.NmbTotal;
            Frm.NmbLcTax.Top = mx.Top = Frm.TxNotes.Bottom + 30;
            XtrDataNumber tf = Frm.NmbEx;
            Frm.NmbDs.Top = tf.Top = Frm.NmbTotal.Bottom + 30;
            XtrDataNumber dt = Frm.NmbDs;
            Dalratra.Controls.Ribbon.ObdavoLabel d3 = Frm.LpDiscRatio;
            // Aligns the discount-ratio column with the local-tax column, both horizontally and in
            // width.
            Frm.NbDiscRatio.Left = d3.Left = dt.Left = Frm.NmbLcTax.Left;

            XtrDataNumber dg = Frm.NmbDs;
            XtrDataNumber d1 = Frm.NbDiscRatio;
            Frm.LpDiscRatio.Width = d1.Width = dg.Width = Frm.NmbLcTax.Width;

            Dalratra.Controls.Ribbon.ObdavoLabel ntl = Frm.LpNetTotal;
            XtrDataNumber dl = Frm.NmbRent;
            XtrDataNumber d6 = Frm.NmbDisc;
            Frm.NmbNetTotal.Left = d6.Left = dl.Left = ntl.Left = Frm.NmbEx.Left;
            Frm.LpNetTotal.Top = Frm.NmbEx.Bottom + 30;
            // The net-total column uses a fixed width of 425 rather than one copied from another
            // control.
            Frm.NmbRent.Width = Frm.NmbDownPayment.Width = Frm.NmbNetTotal.Width = Frm.LpNetTotal.Width = 425;
            Frm.NmbNetTotal.Top = Frm.LpNetTotal.Bottom + 40;

            Dalratra.Controls.Ribbon.ObdavoLabel dsc = Frm.LpDisc;
            Frm.LpDiscRatio.Top = dsc.Top = Frm.NmbNetTotal.Bottom + 55;

            XtrDataNumber nd = Frm.NmbDisc;
            Frm.NmbDisc.Width = Frm.LpDisc.Width = Frm.NmbEx.Width;
            Frm.NbDiscRatio.Top = nd.Top = Frm.LpDisc.Bottom + 22;

            Frm.NmbDownPayment.Top = Frm.NmbDisc.Bottom + 30;
            Frm.NmbRent.Top = Frm.NmbDownPayment.Bottom + 30;
            // The payments button sits under the agent search at the open-cash button's left edge
            // and size.
            Frm.BtnPayments.Location = new System.Drawing.Point(Frm.BtOpenCash.Left, Frm.SrhAgent.Bottom);
            Frm.BtnPayments.Size = Frm.BtOpenCash.Size;
        }

        /// <summary>
        /// Creates the watcher that fills POS buttons from DefaultGroup, with or without prices.
        /// When print buttons are shown, they are wired to the form's BeforePrint, whose
        /// CancelEventHandler signature lets it cancel a print, and to AfterPrint.
        /// </summary>
        public static void POSLoadButtonsShow(POS Frm, string DefaultGroup, bool WithPrices,bool _StopRightClick)
        {
            Dalratra.Forms.InheritsXtra.RelatedClasses.POSButtonsWatcher PBW = new POSButtonsWatcher(Frm, DefaultGroup, WithPrices);
            PBW.StopRightClickAction = _StopRightClick;
            if (Frm.ShowPrintingButtons)
            {
                POSPrintButtons PPBW = new POSPrintButtons(Frm);
                PPBW.BeforeFireEvent += new System.ComponentModel.CancelEventHandler(Frm.BeforePrint);
                PPBW.AfterFireEvent += new System.EventHandler(Frm.AfterPrint);
            }
            else Frm.GrPrints.Visible = false;
        }
        #endregion

        /// <summary>
        /// Appending "" turns null into an empty string. Doubling single quotes keeps the value
        /// inside an SQL string literal, so a'b becomes a''b.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value + "").Replace("'", "''");
        }

        /// <summary>
        /// DefaultPrintsCount falls back to 1 when it is null in the table. Each copy is printed
        /// with its 1-based number, and the first failure stops the loop and returns false. A count
        /// of 0 prints nothing and returns true.
        /// </summary>
        public static bool BQuickPrint(DataForm Frm, string RpID)
        {
            int printCount = (int)Functions.GetNumber("SELECT IfNull(DefaultPrintsCount,'1') FROM Reports WHERE ReportID='" + SqlText(RpID) + "'", DataAccessingType.SqlLite);
            for (int n = 0; n < printCount; n++)
            {
                if (!QuickPrint(Frm, RpID, "", n + 1)) return false;
            }
            return true;
        }

        /// <summary>
        /// Only a FormDataEntryDalratra contributes a print-button Tag. Within that list of
        /// ObjectAndInt, the last entry with Int 2 supplies the report text.
        /// </summary>
        public static void PrintFromRecord(DataForm Frm)
        {
            object lp = null;
            string ot = "";
            string pt = "";
            if (Frm is FormDataEntryDalratra)
            {
                lp = ((FormDataEntryDalratra)Frm).BtnPrint.Tag;
            }
            if (lp is List<ObjectAndInt>)
            {
                foreach (ObjectAndInt o in (List<ObjectAndInt>)lp)
                {
                    if (o.Int == 2) ot = Functions.CString(o.Object);
                }
            }
            if (!Functions.NoText(ot))
            {
                // IndexOf over the whole string acts as a contains check. Text holding '<' is
                // treated as a statement template and resolved against the form through
                // StatementsTools.GetCommand. Any other text is used directly as the report ID.
                if ((ot + "").IndexOf("<", 0, ot.Length) > -1) pt = StatementsTools.GetCommand(ot, Frm); else pt = ot;
            }
            // An empty result falls back to printing the form's card.
            if(Functions.NoText(pt)) PrintCardWithFallback(Frm); else QuickPrint(Frm, pt, "");
        }

        /// <summary>
        /// The silent preview and its card loader are created once, for the first form passed in,
        /// and are reused on later calls. The Ready handler is attached whenever dataEntryForm is
        /// null. The report ID is then queued and printed immediately only if dataLoaded is already
        /// true. The method returns true whether or not anything printed.
        /// </summary>
        public static bool QuickPrintFast(DataForm Frm, string RpID)
        {
            if (Preview == null || cardViewLoader == null)
            {
                Preview = new FastPreview(true);
                cardViewLoader = new yFastCardViewLoader((Dalratra.Controls.Forms.XtrForm)Frm, Preview);
                Preview.SilantMode = true;
            }
            if (dataEntryForm == null)
            {
                dataEntryForm = Frm;
                if (dataSavedHandler == null) dataSavedHandler = new EventHandler(OnDataChanged);
                Preview.Ready += dataSavedHandler;
            }
            if (PendingNames == null) PendingNames = new List<string>();
            PendingNames.Add(RpID);
            if (dataLoaded == true) PrintQueuedReports();

            return true;
        }

        /// <summary>
        /// Each queued ID's template is read from the Reports table, loaded into the shared loader
        /// and printed, in queue order.
        /// </summary>
        private static void PrintQueuedReports()
        {

            if (PendingNames != null)
            {
                foreach (string RpID in PendingNames)
                {
                    object tplte = Classes.Functions.GetObject("SELECT ReportData FROM Reports WHERE ReportID='" + SqlText(RpID) + "'", DataAccessingType.SqlLite);
                    cardViewLoader.ReloadTemplate(tplte);
                    Preview.Print();
                }
            }
            // Resetting dataEntryForm makes the next QuickPrintFast call register a form and the
            // Ready handler again. Clearing the list keeps printed reports from repeating.
            dataEntryForm = null;
            PendingNames.Clear();
        }

        /// <summary>
        /// Prints a single copy, numbered 1.
        /// </summary>
        public static bool QuickPrint(DataForm Frm, string RpID, string MinusTxt)
        {
            return QuickPrint(Frm, RpID, MinusTxt, 1);
        }
    }
}
