/*
 * Maps entry forms and reports to numeric categories and source IDs, builds per-category window
 * lists, and applies per-user database rules that block, hide or relabel fields. The
 * LoadBlockRules overloads read rule rows for Statics.CurrentUser and Statics.CurrentGroup, turn
 * them into ControlBlockRule lists and hand them to a new FormBlockRule. The report overload also
 * hooks the report's Load event to hide or rename grid columns. GetWindowsOfType builds one window
 * list per category, through SetWindowsOfTypes, and caches it in WindowsSources. GetForm then
 * creates the form for a named entry on first request and stores it in that list. Ignored-field
 * rows and report-rule rows are also cached in instance fields on first use, so they reflect the
 * database as it was at that first call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dalratra.Forms.InheritsXtra;
using DataEntry = Dalratra.Forms.DataEntry;
using TALNEVAN.EmployeeController;

namespace Dalratra.Classes
{
    /// <summary>
    /// Holds three per-instance caches (ignored fields, report rules, window lists), so two
    /// instances query and build independently and each keeps what it loaded for its own lifetime.
    /// </summary>
    public class FormsTools
    {
        /// <summary>
        /// Returns the FKey values of every Tb_Ignored_Fields row whose trimmed FName equals the
        /// trimmed argument under IsEqual. Returns an empty list when nothing matches. Duplicate
        /// rows produce duplicate keys. The table is read only once per instance, so rows added
        /// later are not seen.
        /// </summary>
        public List<string> GetIgnoredFields(string FName)
        {
            // The cache is null only before the first call. After that the whole table stays in
            // memory and later calls only filter it.
            if (ignoredFields == null)
            {
                ignoredFields = new List<TowStringsValue>();
                TBReader _lists = Functions.GetTBReader("SELECT * FROM Tb_Ignored_Fields;", DataAccessingType.Reader);
                while (_lists.Read())
                    ignoredFields.Add(new TowStringsValue(_lists.GetString("FName"), _lists.GetString("FKey")));
            }
            List<string> res = new List<string>();
            // Both sides are trimmed before comparing, so an argument " Accounts" matches a stored
            // "Accounts  ".
            FName = FName.Trim();
            foreach (TowStringsValue item in ignoredFields)
            {
                if (item.Value1.Trim().IsEqual(FName))
                    res.Add(item.Value2);
            }
            return res;
        }
        /// <summary>
        /// Removes every ignored column key for FKy from the tree view's main grid. It does nothing
        /// when DisableIgnoredFieldsOperations is set; GetTreeFields sets that flag so it can list
        /// the full column set.
        /// </summary>
        public void RemoveIgnoredFields(Dalratra.Forms.InheritsXtra.XtrDataTreeView Frm, string FKy)
        {
            if (Frm.DisableIgnoredFieldsOperations) return;
            foreach (var item in GetIgnoredFields(FKy))
                Frm.mainGrid.Cols.RemoveAt(item);
        }

        /// <summary>
        /// Shorthand for the main overload with no extra parameters and TypeIsBlockID false.
        /// </summary>
        public void LoadBlockRules(System.Windows.Forms.Form Frm)
        {
            LoadBlockRules(Frm, null, false);
        }
        /// <summary>
        /// Works in two phases. It first attaches the report's rules with IfOnlyFirstRule=1 through
        /// a FormBlockRule. It then registers a Load handler that re-reads the user's rules for
        /// this report's source ID and hides or relabels the matching detail-grid columns and field
        /// checklist entries.
        /// </summary>
        public void LoadBlockRules(Dalratra.Forms.Inherits.FinalReport Rpt)
        {
            TBReader iRules = FormOperations.StaticForms.GetReportRulesData(Rpt);
            // The reader is null when the report's source ID is empty. A reader with no rows also
            // skips FormBlockRule creation, while the Load handler below is still attached in both
            // cases.
            if (iRules != null && iRules.Count > 0)
            {
                List<ControlBlockRule> coRules = new List<ControlBlockRule>();
                while (iRules.Read())
                    coRules.Add(new ControlBlockRule(iRules.GetString("CtrlRule"), iRules.GetBoolean("InDBoolRule"), iRules.GetBoolean("AutoFixDBoolRule"), iRules.GetBoolean("AutoSelectFirstFromDBoolRule"), iRules.GetString("RxRule"), iRules.GetString("SpPass"), iRules.GetString("SpFail"), iRules.GetString("SpBlock"), iRules.GetBoolean("AutoSelectFirstIfFailBoolRule"), iRules.GetString("QrRule")));
                // Building the FormBlockRule is what binds the rules to the report. The object is
                // not kept in this class.
                FormBlockRule addblockrulns = new FormBlockRule(Rpt, coRules);
            }
            // The column changes wait for the report's Load event. The query runs each time Load
            // fires and uses the user and group current at that moment. It reassigns the captured
            // iRules variable.
            Rpt.Load += (sender, e) =>
            {
                // The SQL is assembled from resource fragments around the user, group and source
                // ID. EscapeSql doubles any single quote in each of those values.
                string sql = string.Concat(new string[] { Resources2.ResourceLookup.GetString2(4389020), EscapeSql(Statics.CurrentUser), "'" + "   AND Lo_ID='", EscapeSql(Statics.CurrentGroup), Resources2.ResourceLookup.GetString2(4389284), EscapeSql(GetReportSourceID(Rpt)), "'" });
                iRules = Functions.GetTBReader(sql, DataAccessingType.InfoAccessDataset);
                string field = "";
                string fieldKey = "";
                while (iRules.Read())
                {
                    // The column key is read from a field whose name comes from the resource
                    // lookup.
                    field = iRules.GetString(Resources2.ResourceLookup.GetString2(8426));
                    // The raw value is used for the Cols lookup, while the trimmed copy is what
                    // goes into ForbiddenFields and is compared with checklist item names.
                    fieldKey = field.Trim();
                    // Rows naming an existing detail column are handled here. Any other row is
                    // tested only against the special footer key below.
                    if (Rpt.ReportGrid.Details.Cols.KeyExists(field))
                    {
                        // InDBoolRule hides the column, records its trimmed key in ForbiddenFields
                        // (the list is created on first need), and removes the first checklist
                        // item whose trimmed name matches.
                        if (iRules.GetBoolean("InDBoolRule"))
                        {
                            Rpt.ReportGrid.Details.Cols[field].Visible = false;
                            if (Rpt.ReportGrid.Details.ForbiddenFields == null)
                                Rpt.ReportGrid.Details.ForbiddenFields = new List<string>();
                            Rpt.ReportGrid.Details.ForbiddenFields.Add(fieldKey);
                            foreach (ListViewItem item in Rpt.ChkFields.Items)
                            {
                                if (item.Name.Trim().IsEqual(fieldKey))
                                {
                                    Rpt.ChkFields.Items.Remove(item);
                                    // Leaving the loop right after Remove means that at most one
                                    // checklist item is removed per rule row.
                                    break;
                                }
                            }
                        }
                        // A non-empty CtrlRule becomes the new caption of both the grid column and
                        // the first matching checklist item. This runs whether or not the column
                        // was also hidden above.
                        if (!Functions.NoText(iRules["CtrlRule"]))
                        {
                            Rpt.ReportGrid.Details.Cols[field].Text = iRules.GetString("CtrlRule");
                            foreach (ListViewItem item in Rpt.ChkFields.Items)
                            {
                                if (item.Name.Trim().IsEqual(fieldKey))
                                {
                                    item.Text = iRules.GetString("CtrlRule");
                                    break;
                                }
                            }
                        }
                    }
                    else if (fieldKey.IsEqual(Resources2.ResourceLookup.GetString2(4389764)))
                    {
                        if (iRules.GetBoolean("InDBoolRule"))
                        {
                            // ForbiddenShowFooter is set along with hiding the footer, so the
                            // report grid carries both the flag and the hidden state.
                            Rpt.ReportGrid.ForbiddenShowFooter = true;
                            Rpt.ReportGrid.FooterVisible = false;
                        }
                    }
                }
            };
        }
        /// <summary>
        /// On the first call, loads into ReportsRulesData every Tb_Rules_Blocks row with a null
        /// GroupName for the current user and group. Each call then filters that cached data by
        /// this report's SourceID and IfOnlyFirstRule=1. Rows cached on the first call stay in use
        /// for later calls on this instance.
        /// </summary>
        public TBReader GetReportRulesData(Dalratra.Forms.Inherits.FinalReport Rpt)
        {
            if (ReportsRulesData == null)
                ReportsRulesData = Functions.GetTBReader("SELECT pRr.*" +
                     " FROM"
                     + "  (SELECT u.*"
                     + "   FROM Tb_Rules_Blocks as u"
                     + "   WHERE u.GroupName is NULL"
                     + "   AND u.UserName='" + EscapeSql(Statics.CurrentUser) + "'"
                     + "   AND Lo_ID='" + EscapeSql(Statics.CurrentGroup) + "') "
                     + "  as pRr",
                    DataAccessingType.InfoAccessDataset);
            // GetReportSourceID falls back to the report's Name, so the result here is empty only
            // when that Name is empty. In that case the method returns null rather than an empty
            // reader.
            string ReportID = GetReportSourceID(Rpt);
            if (!Functions.NoText(ReportID))
                return ReportsRulesData.GetTBReader("SELECT FK.*"
                     + " FROM Tb_Rules_Blocks as FK "
                     + " WHERE FK.SourceID='" + EscapeSql(ReportID) + "' AND FK.IfOnlyFirstRule=1;");
            else return null;
        }
        /// <summary>
        /// Resolves a numeric form type, collects rule group names from two views, queries the
        /// rules of each group for this form's Tag and Name, and attaches all collected rules
        /// through one FormBlockRule, which also receives ExtraParams. Frm.Tag must be non-null,
        /// because ToString is called on it.
        /// </summary>
        public void LoadBlockRules(System.Windows.Forms.Form Frm, List<TowStringsValue> ExtraParams, bool TypeIsBlockID)
        {
            // Stays 0 for any form that is neither a DataForm nor a MenuActionsFormLoader. A
            // MenuActionsFormLoader gets 100, the same value as EntryFormType.DesignedWindows.
            int frmID = 0;
            // For a DataForm the ID is the EntryFormType from GetFormType. For example, an FrmBill
            // yields 2, and a form matching none of the listed types yields BasicWindows, 0.
            if (Frm is Dalratra.Forms.InheritsDalratra.DataForm)
                frmID = (int)GetFormType((Dalratra.Forms.InheritsDalratra.DataForm)Frm);
            else if (Frm is Dalratra.Forms.DataEntry.Custumize.Tools.MenuActionsFormLoader)
                frmID = 100;
            // rx is a resource prefix followed by the ID text, so for a bill form it ends in "2".
            string rx = Resources2.ResourceLookup.GetString2(734254) + frmID.ToString();
            // Only ID 0 gets this extra resource fragment appended to the filter.
            if (frmID == 0)
                rx = rx + Resources2.ResourceLookup.GetString2(4330486);
            // Group names from both queries go into one list. A group returned by both queries is
            // queried twice, and its rules are then added twice.
            List<string> dependencies = new List<string>();
            TBReader gr = Functions.GetTBReader("SELECT u.GroupName FROM"
                     + "  (Tb_VewFormsRules as u)"
                     + "   WHERE u.UserName='" + EscapeSql(Statics.CurrentUser) + "'"
                     + "   AND Lo_ID='" + EscapeSql(Statics.CurrentGroup) + "' "
                 , DataAccessingType.AspDataSet);
            while (gr.Read())
                dependencies.Add(gr.GetString(0));
            // The second view is read without any user or group filter, so all of its group names
            // are added.
            gr = Functions.GetTBReader("SELECT u.GroupName FROM"
                     + "  (Tb_VewFormsRulesWithNullUser as u)"
                 , DataAccessingType.AspDataSet);
            while (gr.Read())
                dependencies.Add(gr.GetString(0));
            // With no group at all, no rule query runs and no FormBlockRule is created.
            if (dependencies.Count < 1) return;
            List<ControlBlockRule> coRules = new List<ControlBlockRule>();
            foreach (string item in dependencies)
            {
                // One query per group. The form's Tag text, the form's Name and the group name are
                // each escaped and placed between resource fragments.
                TBReader iRules = Functions.GetTBReader(string.Concat(new string[] {
                     Resources2.ResourceLookup.GetString2(4330864),
                     rx,
                     Resources2.ResourceLookup.GetString2(1443858),
                     EscapeSql(Frm.Tag.ToString()),
                     Resources2.ResourceLookup.GetString2(1443904),
                     EscapeSql(Frm.Name),
                     Resources2.ResourceLookup.GetString2(4331178),
                     EscapeSql(item),
                     Resources2.ResourceLookup.GetString2(13414) }),
                    DataAccessingType.AspDataSet);
                while (iRules.Read())
                    coRules.Add(new ControlBlockRule(iRules.GetString("CtrlRule"), iRules.GetBoolean("InDBoolRule"), iRules.GetBoolean("AutoFixDBoolRule"), iRules.GetBoolean("AutoSelectFirstFromDBoolRule"), iRules.GetString("RxRule"), iRules.GetString("SpPass"), iRules.GetString("SpFail"), iRules.GetString("SpBlock"), iRules.GetBoolean("AutoSelectFirstIfFailBoolRule"), iRules.GetString("QrRule")));
            }
            // Nothing is attached when no rules were found, so in that case ExtraParams is not
            // stored anywhere.
            if (coRules.Count < 1) return;
            FormBlockRule addblockrulns = new FormBlockRule(Frm, coRules);
            // ExtraParams is assigned after construction, so the FormBlockRule constructor runs
            // before this value is set.
            addblockrulns.ExtraParams = ExtraParams;
        }
        /// <summary>
        /// These values are the numeric form types used in the rules filter above. The list has no
        /// 11, and 100 is reserved for designed windows.
        /// </summary>
        public enum EntryFormType : int
        {
            BasicWindows = 0,
            Bonds = 1,
            Bills = 2,
            PointsOfSales = 3,
            ManufactureBill = 4,
            StockTransfer = 5,
            RestaurantPOS = 6,
            BondSingleMode = 7,
            HR = 8,
            EntryBond = 9,
            NotePapres = 10,
            Gym = 12,
            ScheduleReceivables = 13,
            TableNotePaper = 14,
            DesignedWindows = 100

        }
        /// <summary>
        /// The type tests run in order and the first match wins. If one listed class derives from
        /// another, the more specific class must stay earlier. Any DataForm that matches nothing
        /// yields BasicWindows.
        /// </summary>
        public EntryFormType GetFormType(Dalratra.Forms.InheritsDalratra.DataForm Frm)
        {
            if (Frm is DataEntry.Custumize.DataFormDesignLoader)
                return EntryFormType.DesignedWindows;
            else if (Frm is DataEntry.Gym.FrmSubscriptionsCards)
                return EntryFormType.Gym;
            else if (Frm is DataEntry.Warehouses.SingleNotePaper)
                return EntryFormType.NotePapres;
            else if (Frm is DataEntry.Warehouses.POS)
                return EntryFormType.PointsOfSales;
            else if (Frm is DataEntry.Warehouses.FrmBill)
                return EntryFormType.Bills;
            else if (Frm is DataEntry.Warehouses.FrmBond)
                return EntryFormType.Bonds;
            else if (Frm is DataEntry.Manufacture.ManufacturingForm)
                return EntryFormType.ManufactureBill;
            else if (Frm is DataEntry.Warehouses.EntryStockTransfer)
                return EntryFormType.StockTransfer;
            else if (Frm is DataEntry.Restaurant.RestaurantPOS)
                return EntryFormType.RestaurantPOS;
            else if (Frm is DataEntry.EntryBond)
                return EntryFormType.EntryBond;
            else if (Frm is DataEntry.SingleBond)
                return EntryFormType.BondSingleMode;
            else if (Frm is DataEntry.Accounting.ScheduleReceivables)
                return EntryFormType.ScheduleReceivables;
            else if (Frm is DataEntry.Warehouses.FrmNotePapre)
                return EntryFormType.TableNotePaper;
            else return EntryFormType.BasicWindows;
        }
        /// <summary>
        /// Cache of all Tb_Ignored_Fields rows as FName/FKey pairs; filled by the first
        /// GetIgnoredFields call.
        /// </summary>
        private List<TowStringsValue> ignoredFields;
        /// <summary>
        /// Cache of the current user's group-less rule rows; filled by the first GetReportRulesData
        /// call and filtered per report afterwards.
        /// </summary>
        private TBReader ReportsRulesData;
        /// <summary>
        /// One entry per category ID that SetWindowsOfTypes has built. GetForm replaces items
        /// inside these entries once it creates their forms.
        /// </summary>
        private List<ListOfObjectAndTowStringClass> WindowsSources = new List<ListOfObjectAndTowStringClass>();

        /// <summary>
        /// Doubles each single quote, so a value O'Neil becomes O''Neil inside a quoted SQL
        /// literal. Null is returned unchanged.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// The card categories as (ID text, label) pairs. For example, the entry with ID 8 becomes
        /// ("8", its label). The list is rebuilt on every get.
        /// </summary>
        public List<TowStringsValue> FormsTypes
        {
            get
            {
                List<TowStringsValue> res = new List<TowStringsValue>();
                foreach (var item in GetFormsCategories(true, false))
                    res.Add(new TowStringsValue(item.IntValue.ToString(), item.StringValue));
                return res;
            }
        }
        /// <summary>
        /// Contains only the report category, ID 200, in the same (ID text, label) form.
        /// </summary>
        public List<TowStringsValue> ReportsTypes
        {
            get
            {
                List<TowStringsValue> res = new List<TowStringsValue>();
                foreach (var item in GetFormsCategories(false, true))
                    res.Add(new TowStringsValue(item.IntValue.ToString(), item.StringValue));
                return res;
            }
        }

        /// <summary>
        /// Returns the fixed category list in display order, not numeric order. loadCard adds the
        /// card and entry categories, and loadReports adds 200. With both flags false, the result
        /// is empty. The IDs here match the cases in SetWindowsOfTypes.
        /// </summary>
        public List<IntAndString> GetFormsCategories(bool loadCard, bool loadReports)
        {
            List<IntAndString> res = new List<IntAndString>();
            if (loadCard)
            {
                // Most labels are fixed literals. The entries with IDs 14, 10 and 13 are composed
                // at run time from a translated term, a resource separator and a second translated
                // term.
                res.Add(new IntAndString(0, "حسابات"));
                res.Add(new IntAndString(8, "مخازن"));
                res.Add(new IntAndString(2, "أصناف"));
                res.Add(new IntAndString(1, "جهات"));
                res.Add(new IntAndString(14, string.Concat(ProgramLanguage.Term("cost"),
                    Resources2.ResourceLookup.GetString2(15314), Translator.Term("C3156"))));

                res.Add(new IntAndString(10, string.Concat(ProgramLanguage.Term("cost"),
                    Resources2.ResourceLookup.GetString2(15314), Translator.Term("C6305"))));
                res.Add(new IntAndString(13, string.Concat(ProgramLanguage.Term("cost"),
                   Resources2.ResourceLookup.GetString2(15314), Translator.Term("Activities"))));
                res.Add(new IntAndString(7, "الأنشطة"));
                res.Add(new IntAndString(9, "فروع"));
                res.Add(new IntAndString(3, "موظفون"));
                res.Add(new IntAndString(4, "إظافات وخصوصات"));
                res.Add(new IntAndString(5, "إجازات وساعات عمل إضافي"));
                res.Add(new IntAndString(6, "طلاب"));
                res.Add(new IntAndString(11, "المعلمين"));
                res.Add(new IntAndString(12, "الطرق"));
                res.Add(new IntAndString(99, "نماذج خاصة"));
                res.Add(new IntAndString(100, "نماذج فورم المصممة"));
            }
            if (loadReports)
            {
                res.Add(new IntAndString(200, "نماذج خاصة"));
            }
            return res;
        }
        /// <summary>
        /// Makes sure the category is built and then returns its cached entry. For example, the
        /// first call for 2 runs the query and prepares the bill form, and later calls return the
        /// same entry without querying. It returns null when SetWindowsOfTypes left early without
        /// caching.
        /// </summary>
        public ListOfObjectAndTowStringClass GetWindowsOfType(int _category)
        {
            SetWindowsOfTypes(_category);
            foreach (ListOfObjectAndTowStringClass item in WindowsSources)
            {
                if (item.ID == _category)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Builds the window list for one category and appends it to WindowsSources. A category
        /// that is already present returns at once, so each category is built at most once per
        /// instance, unless it was skipped.
        /// </summary>
        void SetWindowsOfTypes(int WinCatID)
        {
            foreach (ListOfObjectAndTowStringClass item in WindowsSources)
            {
                if (item.ID == WinCatID) return;
            }
            // Stays null for the categories that only list windows. Only the entry-form categories
            // create and prepare one shared form instance.
            Dalratra.Forms.InheritsDalratra.DataForm aForm = null;
            ListOfObjectAndTowStringClass Frms = new ListOfObjectAndTowStringClass();
            Frms.ID = WinCatID;
            TBReader _grs;
            // The categories fall into three kinds. Card categories add fixed windows with
            // translated labels. Entry categories list their windows through a query and store one
            // prepared form in Frms.Value. Category 200 reads its rows directly. An unknown ID
            // falls through with an empty list, and that empty list is still cached.
            switch (Frms.ID)
            {
                // Each fixed window is a program name and a label, both taken from resources, and
                // the label is passed through ProgramLanguage.Term.
                case 0:
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(180560), Resources2.ResourceLookup.GetString2(272370), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(150138), Resources2.ResourceLookup.GetString2(272402), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(174560), Resources2.ResourceLookup.GetString2(233152), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(194748), Resources2.ResourceLookup.GetString2(79648), true);
                    break;
                // The query rows use the ispeV column as the program name, with label columns for
                // the first and second language. The last argument adds a leading entry named by a
                // resource string when it is non-empty.
                case 1:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4331298), "ispeV", Resources2.ResourceLookup.GetString2(133820), Resources2.ResourceLookup.GetString2(133788), Resources2.ResourceLookup.GetString2(654830));
                    // This one bond form is kept as the category's Value. GetForm returns this
                    // same instance for any name requested in this category.
                    aForm = new DataEntry.Warehouses.FrmBond();
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 2:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4331496), "ispeV", Resources2.ResourceLookup.GetString2(66242), Resources2.ResourceLookup.GetString2(19232), Resources2.ResourceLookup.GetString2(166362));
                    aForm = new DataEntry.Warehouses.FrmBill();
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 3:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4331750), "ispeV", Resources2.ResourceLookup.GetString2(66242), Resources2.ResourceLookup.GetString2(19232), "");
                    aForm = new DataEntry.Warehouses.POS();
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;

                case 4:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4331912), "ispeV", Resources2.ResourceLookup.GetString2(58828), Resources2.ResourceLookup.GetString2(58986), Resources2.ResourceLookup.GetString2(1067764));
                    aForm = new DataEntry.Manufacture.ManufacturingForm("");
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 5:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4332076), "ispeV", Resources2.ResourceLookup.GetString2(58828), Resources2.ResourceLookup.GetString2(58986), Resources2.ResourceLookup.GetString2(1067764));
                    aForm = new DataEntry.Warehouses.EntryStockTransfer();
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 6:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4332240), "ispeV", Resources2.ResourceLookup.GetString2(58828), Resources2.ResourceLookup.GetString2(58986), "");
                    aForm = new DataEntry.Restaurant.RestaurantPOS();
                    aForm.PrepareForm();
                    // Here Tag receives the Kind_ID of nature 5 after PrepareForm, and
                    // PublicPrepare runs next. In the cases below, Tag is set before PrepareForm.
                    aForm.Tag = Functions.GetString("Select Kind_ID From Kinds_Table WHERE Kind_Nature=5", DataAccessingType.AspDataSet);
                    ((DataEntry.Restaurant.RestaurantPOS)aForm).PublicPrepare();
                    Frms.Value = aForm;
                    break;
                case 7:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4332538), "ispeV", Resources2.ResourceLookup.GetString2(133820), Resources2.ResourceLookup.GetString2(133788), "");
                    aForm = new DataEntry.SingleBond();
                    // Tag receives the Kind_ID selected for Kind_Nature 6 before PrepareForm runs.
                    // If several rows match, the value GetString returns is what is used.
                    aForm.Tag = Functions.GetString("Select Kind_ID From Kinds_Table WHERE Kind_Nature=6", DataAccessingType.AspDataSet);
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 9:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4332896), "ispeV", Resources2.ResourceLookup.GetString2(133820), Resources2.ResourceLookup.GetString2(133788), "");
                    aForm = new DataEntry.EntryBond();
                    aForm.Tag = Functions.GetString("Select Kind_ID From Kinds_Table WHERE Kind_Nature=2", DataAccessingType.AspDataSet);
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                // Category 8 adds six fixed windows and creates no form. Each window's form is
                // built later by GetFormXtra.
                case 8:
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(603204), Resources2.ResourceLookup.GetString2(603326), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(141132), Resources2.ResourceLookup.GetString2(141166), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(604748), Resources2.ResourceLookup.GetString2(327328), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(604410), Resources2.ResourceLookup.GetString2(142738), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(605292), Resources2.ResourceLookup.GetString2(605356), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(338482), Resources2.ResourceLookup.GetString2(338512), true);
                    break;
                // Categories 10 and 14 both take the Kind_ID of nature 23 for their form's Tag,
                // but they create different form classes.
                case 10:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4333254), "ispeV", Resources2.ResourceLookup.GetString2(133820), Resources2.ResourceLookup.GetString2(133788), "");
                    aForm = new DataEntry.Warehouses.SingleNotePaper();
                    aForm.Tag = Functions.GetString("Select Kind_ID From Kinds_Table WHERE Kind_Nature=23", DataAccessingType.AspDataSet);
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 11:
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(800814), Resources2.ResourceLookup.GetString2(800840), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(4271164), Resources2.ResourceLookup.GetString2(1326932), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(1394332), Resources2.ResourceLookup.GetString2(796064), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(1071280), Resources2.ResourceLookup.GetString2(3366), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(1327214), Resources2.ResourceLookup.GetString2(1327242), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(4333612), Resources2.ResourceLookup.GetString2(3510156), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(915174), Resources2.ResourceLookup.GetString2(915204), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(1394930), Resources2.ResourceLookup.GetString2(1394596), true);
                    break;
                case 12:
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(250106), Resources2.ResourceLookup.GetString2(250148), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(549020), Resources2.ResourceLookup.GetString2(549048), true);
                    AddWindow(Frms, Resources2.ResourceLookup.GetString2(243876), Resources2.ResourceLookup.GetString2(243938), true);
                    break;
                case 13:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4333632), "ispeV", Resources2.ResourceLookup.GetString2(133820), Resources2.ResourceLookup.GetString2(133788), "");
                    aForm = new DataEntry.Accounting.ScheduleReceivables();
                    aForm.Tag = Functions.GetString(Resources2.ResourceLookup.GetString2(4333830), DataAccessingType.AspDataSet);
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                case 14:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4333990), "ispeV", Resources2.ResourceLookup.GetString2(133820), Resources2.ResourceLookup.GetString2(133788), "");
                    aForm = new DataEntry.Warehouses.FrmNotePapre();
                    aForm.Tag = Functions.GetString("Select Kind_ID From Kinds_Table WHERE Kind_Nature=23", DataAccessingType.AspDataSet);
                    aForm.PrepareForm();
                    Frms.Value = aForm;
                    break;
                // Custom sources use WFName for both languages and ask AddWindows to translate it
                // through ProgramLanguage.Term. No first window is added.
                case 99:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4334348), "ispeV", "WFName", "WFName", "", true);
                    break;
                case 100:
                    AddWindows(Frms, Resources2.ResourceLookup.GetString2(4334450), "ispeV", Resources2.ResourceLookup.GetString2(7012), Resources2.ResourceLookup.GetString2(19232), "");
                    break;
                // Report windows come straight from the query rows: the ispeV value and the
                // translated WFName.
                case 200:
                    _grs = Functions.GetTBReader(Resources2.ResourceLookup.GetString2(322620), DataAccessingType.AspDataSet);
                    while (_grs.Read())
                        AddWindow(Frms, _grs.GetString("ispeV"), ProgramLanguage.Term(_grs.GetString("WFName")), true);
                    break;
                // An unknown ID adds no windows, but the empty entry is still cached below.
                default:
                    break;
            }
            // A prepared form with an empty Name stops here before caching. The next request
            // therefore rebuilds the whole category, and GetWindowsOfType returns null in the
            // meantime.
            if (aForm != null)
            {
                if (Functions.NoText(aForm.Name)) return;
                // Runs once per cached category, on the shared form, after all of its windows are
                // listed.
                aForm.AffectFormWillBeLoad();
            }
            // The entry is cached even when the query returned no rows.
            WindowsSources.Add(Frms);
        }

        /// <summary>
        /// Same as the full overload, but without passing labels through ProgramLanguage.Term.
        /// </summary>
        private void AddWindows(ListOfObjectAndTowStringClass Frms, string SQL, string ispeFN, string ShowingField, string ShowingFieldWhenSecond, string FirstWindowName)
        {
            AddWindows(Frms, SQL, ispeFN, ShowingField, ShowingFieldWhenSecond, FirstWindowName, false);
        }

        /// <summary>
        /// Optionally adds a first window named FirstWindowName with a translated resource label,
        /// then adds one window per row of SQL. When ShowingFieldWhenSecond is set, the current
        /// language decides the order: the preferred column is given first to IsNull and the other
        /// one second.
        /// </summary>
        private void AddWindows(ListOfObjectAndTowStringClass Frms, string SQL, string ispeFN, string ShowingField, string ShowingFieldWhenSecond, string FirstWindowName, bool TranlspanShowingField)
        {
            if (!Functions.NoText(FirstWindowName))
                AddWindow(Frms, FirstWindowName, ProgramLanguage.Term(Resources2.ResourceLookup.GetString2(6722)));
            // The SQL arrives as a resource string, or a literal for category 99, and is run as
            // plain text.
            TBReader _lists = Functions.GetTBReader(SQL, DataAccessingType.PlainText);
            while (_lists.Read())
            {
                // Without a second-language column, the label is read directly from ShowingField,
                // whatever the language.
                if (!Functions.NoText(ShowingFieldWhenSecond))
                {
                    if (ProgramLanguage.IsSecondLang)
                        AddWindow(Frms, _lists.GetString(ispeFN), Functions.CString(_lists.IsNull(ShowingFieldWhenSecond, ShowingField)), TranlspanShowingField);
                    else
                        AddWindow(Frms, _lists.GetString(ispeFN), Functions.CString(_lists.IsNull(ShowingField, ShowingFieldWhenSecond)), TranlspanShowingField);
                }
                else
                    AddWindow(Frms, _lists.GetString(ispeFN), _lists.GetString(ShowingField), TranlspanShowingField);
            }
        }


        /// <summary>
        /// Adds a window whose label is kept exactly as given.
        /// </summary>
        private void AddWindow(ListOfObjectAndTowStringClass Frms, string ProgramFName, string ShowingField)
        {
            AddWindow(Frms, ProgramFName, ShowingField, false);
        }
        /// <summary>
        /// Each window is stored with a null object. GetForm treats that null as "not yet created"
        /// and fills it on first request. When the flag is true, the label is passed through
        /// ProgramLanguage.Term first.
        /// </summary>
        private void AddWindow(ListOfObjectAndTowStringClass Frms, string ProgramFName, string ShowingField, bool TranlspanShowingField)
        {
            Frms.Add(new TowStringsAndObject(ProgramFName, TranlspanShowingField ? ProgramLanguage.Term(ShowingField) : ShowingField, null));
        }
        /// <summary>
        /// Maps a trimmed code name to a new report instance, or null for an unknown name. The case
        /// is matched exactly. A created report gets its style, the FormReady handler and
        /// AffectFormReady in that order. The same names are listed in GetCustomSource, and
        /// GetReportSourceID must cover the same classes, so a new report needs an entry in all
        /// three.
        /// </summary>
        public Dalratra.Forms.Inherits.FinalReport GetReport(string RpName)
        {
            Dalratra.Forms.Inherits.FinalReport _result = null;
            switch (RpName.Trim())
            {
                case "BalancesByIntervals":
                    _result = new Dalratra.Forms.Reports.BalancesByIntervals();
                    break;
                case "AgentStatement":
                    _result = new Dalratra.Forms.Reports.AgentStatementXtra();
                    break;
                case "RpBillsReport":
                    _result = new Dalratra.Forms.Reports.RpBillsReport();
                    break;
                case "BillsStages":
                    _result = new Dalratra.Forms.Reports.BillsStages();
                    break;
                case "CardsActivitySummary":
                    _result = new Dalratra.Forms.Reports.CardsActivitySummary();
                    break;
                case "CardsBalances":
                    _result = new Dalratra.Forms.Reports.CardsBalances();
                    break;
                case "ClosingAccountReport":
                    _result = new Dalratra.Forms.Reports.ClosingAccountReport();
                    break;
                case "CurrencyExchangeReport":
                    _result = new Dalratra.Forms.Reports.CurrencyExchangeReport();
                    break;
                case "DailyActivity":
                    _result = new Dalratra.Forms.Reports.DailyActivity();
                    break;
                case "FrmContractsRB":
                    _result = new Dalratra.Forms.Reports.FrmContractsRB();
                    break;
                case "DueNotePapers":
                    _result = new Dalratra.Forms.Reports.DinamicReports.DueNotePapers();
                    break;
                case "RpEmployeeAttendance":
                    _result = new Dalratra.Forms.DataEntry.HR.RpEmployeeAttendance();
                    break;
                case "EmployeeRefinement":
                    _result = new Dalratra.Forms.DataEntry.HR.EmployeeRefinement();
                    break;
                case "FrmEmployeesInformations":
                    _result = new Dalratra.Forms.DataEntry.HR.FrmEmployeesInformations();
                    break;
                case "EventsViewer":
                    _result = new Dalratra.Forms.Reports.EventsViewer();
                    break;
                case "GeneralJournal":
                    _result = new Dalratra.Forms.Reports.GeneralJournal();
                    break;
                case "GeneralLadgerXtr":
                    _result = new Dalratra.Forms.Reports.GeneralLadgerXtr();
                    break;
                case "InventoryCheckListXtra":
                    _result = new Dalratra.Forms.Reports.InventoryCheckListXtra();
                    break;
                case "InvoicesReceivablesAges":
                    _result = new Dalratra.Forms.Reports.InvoicesReceivablesAges();
                    break;
                case "CardsCrossReports":
                    _result = new Dalratra.Forms.Reports.CardsCrossReports();
                    break;
                case "ItemActivityReportXtra":
                    _result = new Dalratra.Forms.Reports.ItemActivityReportXtra();
                    break;
                case "ItemsCrossReports":
                    _result = new Dalratra.Forms.Reports.ItemsCrossReports();
                    break;
                case "ProfitabilityOfBillsItems":
                    _result = new Dalratra.Forms.Reports.ProfitabilityOfBillsItems();
                    break;
                case "ProfitabilityOfSalesXtr":
                    _result = new Dalratra.Forms.Reports.ProfitabilityOfSalesXtr();
                    break;
                case "RateExchangesReport":
                    _result = new Dalratra.Forms.Reports.RateExchangesReport();
                    break;
                case "SalariesReport":
                    _result = new Dalratra.Forms.Reports.SalariesReport();
                    break;
                case "SalariesSlipReport":
                    _result = new Dalratra.Forms.DataEntry.HR.SalariesSlipReport();
                    break;
                case "HRStaffLoansReport":
                    _result = new Dalratra.Forms.DataEntry.HR.HRStaffLoansReport();
                    break;
                case "FrmTaxReport":
                    _result = new Dalratra.Forms.Reports.FrmTaxReport();
                    break;
                case "TrialBalanceXtr":
                    _result = new Dalratra.Forms.Reports.TrialBalanceXtr();
                    break;
                case "RpItemsProfit":
                    _result = new Dalratra.Forms.Reports.RpItemsProfit();
                    break;
                default:
                    break;
            }
            if (_result != null)
            {
                _result.ApplyFormStyle();
                _result.FormReady += new EventHandler(FormsTools_FormReady);
                _result.AffectFormReady();
            }
            return _result;
        }

        /// <summary>
        /// Attached to every report from GetReport. It does nothing.
        /// </summary>
        private static void FormsTools_FormReady(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// For entry categories, returns the shared form stored as the list's Value, whatever
        /// FrmName is. For the others, finds the first entry whose trimmed name equals FrmName,
        /// creates its form on the first request and keeps it in the list. It returns null for an
        /// unknown name, or when creation produced nothing.
        /// </summary>
        public Dalratra.Controls.Forms.XtrForm GetForm(int _category, string FrmName)
        {
            ListOfObjectAndTowStringClass frms = GetWindowsOfType(_category);
            if (frms.Value is Dalratra.Controls.Forms.XtrForm)
                return ((Dalratra.Controls.Forms.XtrForm)frms.Value);
            int frmT = -1;
            FrmName = FrmName.Trim();
            // A linear scan in list order. With duplicate names, only the first entry is ever
            // used.
            for (int i = 0; i < frms.Count; i++)
            {
                if (frms[i].Value1.Trim().IsEqual(FrmName))
                {
                    frmT = i;
                    break;
                }
            }
            if (frmT == -1)
                return null;
            // Creation is attempted only while the stored object is null. When creation yields
            // null, the slot stays null and the next call tries again.
            if (frms[frmT].ObValue == null)
            {
                switch (_category)
                {
                    case 99:
                        // For category 99, the controls of a report's option panels become the
                        // body of a fresh XtrForm.
                        List<Control> Cs = GetCustomSource(_category, FrmName);
                        // GetCustomSource returns an empty list rather than null, so a form is
                        // created even for a name that matches no report, and that form has no
                        // controls.
                        if (Cs != null)
                        {
                            Dalratra.Controls.Forms.XtrForm frm = new Dalratra.Controls.Forms.XtrForm();
                            // Adding a control to the new form's Controls takes it out of its
                            // parent panel in the report, which is standard WinForms parenting.
                            foreach (Control item in Cs)
                                frm.Controls.Add(item);
                            // The entry is replaced with a new object that carries the same two
                            // strings plus the created form, so later calls find it filled.
                            frms[frmT] = new TowStringsAndObject(frms[frmT].Value1, frms[frmT].Value2, frm);
                        }
                        break;
                    default:
                        frms[frmT] = new TowStringsAndObject(frms[frmT].Value1, frms[frmT].Value2, GetFormXtra(_category, FrmName));
                        break;
                }
            }
            return (Dalratra.Controls.Forms.XtrForm)frms[frmT].ObValue;
        }

        /// <summary>
        /// Returns the fixed source ID stored with rules for each known report class, and the
        /// report's Name otherwise. These strings differ from the code names used by GetReport,
        /// such as "General Journal" for the name "GeneralJournal". The first matching type test
        /// wins.
        /// </summary>
        public string GetReportSourceID(Dalratra.Forms.Inherits.FinalReport Rp)
        {
            if (Rp is Dalratra.Forms.Reports.BalancesByIntervals)
                return "Balances By Intervals";
            else if (Rp is Dalratra.Forms.Reports.AgentStatementXtra)
                return "Agent Statement";
            else if (Rp is Dalratra.Forms.Reports.RpBillsReport)
                return "Bills Report Xtra";
            else if (Rp is Dalratra.Forms.Reports.BillsStages)
                return "FrmBillsStages";
            else if (Rp is Dalratra.Forms.Reports.CardsActivitySummary)
                return "Cards Activity Summary";
            else if (Rp is Dalratra.Forms.Reports.CardsBalances)
                return "Cards Balances";
            else if (Rp is Dalratra.Forms.Reports.ClosingAccountReport)
                return "ClosingAccountReport";
            else if (Rp is Dalratra.Forms.Reports.CurrencyExchangeReport)
                return "Currency Exchange Report";
            else if (Rp is Dalratra.Forms.Reports.DailyActivity)
                return "Daily Activity";
            else if (Rp is Dalratra.Forms.Reports.FrmContractsRB)
                return "Contracts Report";
            else if (Rp is Dalratra.Forms.Reports.DinamicReports.DueNotePapers)
                return "Due NotePapers";
            else if (Rp is Dalratra.Forms.DataEntry.HR.RpEmployeeAttendance)
                return "Employee Attendance";
            else if (Rp is Dalratra.Forms.DataEntry.HR.EmployeeRefinement)
                return "Employee Refinement";
            else if (Rp is Dalratra.Forms.DataEntry.HR.FrmEmployeesInformations)
                return "rpEmployeesInformations";
            else if (Rp is Dalratra.Forms.Reports.EventsViewer)
                return "EventsViewer";
            else if (Rp is Dalratra.Forms.Reports.GeneralJournal)
                return "General Journal";
            else if (Rp is Dalratra.Forms.Reports.GeneralLadgerXtr)
                return "General Ladger Xtra";
            else if (Rp is Dalratra.Forms.Reports.InventoryCheckListXtra)
                return "Inventory Check List Xtra";
            else if (Rp is Dalratra.Forms.Reports.InvoicesReceivablesAges)
                return "Invoices Receivables Ages";
            else if (Rp is Dalratra.Forms.Reports.CardsCrossReports)
                return "Cards Cross Reports";
            else if (Rp is Dalratra.Forms.Reports.ItemActivityReportXtra)
                return "ItemActivityReportXtra";
            else if (Rp is Dalratra.Forms.Reports.ItemsCrossReports)
                return "Items Cross Reports";
            else if (Rp is Dalratra.Forms.Reports.ProfitabilityOfBillsItems)
                return "Profitability of Sales Items";
            else if (Rp is Dalratra.Forms.Reports.ProfitabilityOfSalesXtr)
                return "Profitability of Sales Xtr";
            else if (Rp is Dalratra.Forms.Reports.RateExchangesReport)
                return "RateExchangesReport";
            else if (Rp is Dalratra.Forms.Reports.SalariesReport)
                return "Salaries Report";
            else if (Rp is Dalratra.Forms.DataEntry.HR.SalariesSlipReport)
                return "Salaries_Slip_Report";
            else if (Rp is Dalratra.Forms.DataEntry.HR.HRStaffLoansReport)
                return "HRStaffLoansReport";
            else if (Rp is Dalratra.Forms.Reports.FrmTaxReport)
                return "FrmTaxReport";
            else if (Rp is Dalratra.Forms.Reports.TrialBalanceXtr)
                return "TrialBalanceXtr";
            else return Rp.Name;
        }
        /// <summary>
        /// Only category 99 produces anything. For a known trimmed report name, it creates and
        /// styles the report and returns the controls of its TbConsts panel followed by those of
        /// its TbMoreOptions panel. Every other case returns an empty list.
        /// </summary>
        public List<Control> GetCustomSource(int _category, string FrmName)
        {
            List<Control> res = new List<Control>();
            switch (_category)
            {
                case 99:
                    Dalratra.Forms.Inherits.FinalReport Rp = null;
                    switch (FrmName.Trim())
                    {
                        case "BalancesByIntervals":
                            Rp = new Dalratra.Forms.Reports.BalancesByIntervals();
                            break;
                        case "AgentStatement":
                            Rp = new Dalratra.Forms.Reports.AgentStatementXtra();
                            break;
                        case "RpBillsReport":
                            Rp = new Dalratra.Forms.Reports.RpBillsReport();
                            break;
                        case "BillsStages":
                            Rp = new Dalratra.Forms.Reports.BillsStages();
                            break;
                        case "CardsActivitySummary":
                            Rp = new Dalratra.Forms.Reports.CardsActivitySummary();
                            break;
                        case "CardsBalances":
                            Rp = new Dalratra.Forms.Reports.CardsBalances();
                            break;
                        case "ClosingAccountReport":
                            Rp = new Dalratra.Forms.Reports.ClosingAccountReport();
                            break;
                        case "CurrencyExchangeReport":
                            Rp = new Dalratra.Forms.Reports.CurrencyExchangeReport();
                            break;
                        case "DailyActivity":
                            Rp = new Dalratra.Forms.Reports.DailyActivity();
                            break;
                        case "FrmContractsRB":
                            Rp = new Dalratra.Forms.Reports.FrmContractsRB();
                            break;
                        case "DueNotePapers":
                            Rp = new Dalratra.Forms.Reports.DinamicReports.DueNotePapers();
                            break;
                        case "RpEmployeeAttendance":
                            Rp = new Dalratra.Forms.DataEntry.HR.RpEmployeeAttendance();
                            break;
                        case "EmployeeRefinement":
                            Rp = new Dalratra.Forms.DataEntry.HR.EmployeeRefinement();
                            break;
                        case "FrmEmployeesInformations":
                            Rp = new Dalratra.Forms.DataEntry.HR.FrmEmployeesInformations();
                            break;
                        case "EventsViewer":
                            Rp = new Dalratra.Forms.Reports.EventsViewer();
                            break;
                        case "GeneralJournal":
                            Rp = new Dalratra.Forms.Reports.GeneralJournal();
                            break;
                        case "GeneralLadgerXtr":
                            Rp = new Dalratra.Forms.Reports.GeneralLadgerXtr();
                            break;
                        case "InventoryCheckListXtra":
                            Rp = new Dalratra.Forms.Reports.InventoryCheckListXtra();
                            break;
                        case "InvoicesReceivablesAges":
                            Rp = new Dalratra.Forms.Reports.InvoicesReceivablesAges();
                            break;
                        case "CardsCrossReports":
                            Rp = new Dalratra.Forms.Reports.CardsCrossReports();
                            break;
                        case "ItemActivityReportXtra":
                            Rp = new Dalratra.Forms.Reports.ItemActivityReportXtra();
                            break;
                        case "ItemsCrossReports":
                            Rp = new Dalratra.Forms.Reports.ItemsCrossReports();
                            break;
                        case "ProfitabilityOfBillsItems":
                            Rp = new Dalratra.Forms.Reports.ProfitabilityOfBillsItems();
                            break;
                        case "ProfitabilityOfSalesXtr":
                            Rp = new Dalratra.Forms.Reports.ProfitabilityOfSalesXtr();
                            break;
                        case "RateExchangesReport":
                            Rp = new Dalratra.Forms.Reports.RateExchangesReport();
                            break;
                        case "SalariesReport":
                            Rp = new Dalratra.Forms.Reports.SalariesReport();
                            break;
                        case "SalariesSlipReport":
                            Rp = new Dalratra.Forms.DataEntry.HR.SalariesSlipReport();
                            break;
                        case "HRStaffLoansReport":
                            Rp = new Dalratra.Forms.DataEntry.HR.HRStaffLoansReport();
                            break;
                        case "FrmTaxReport":
                            Rp = new Dalratra.Forms.Reports.FrmTaxReport();
                            break;
                        case "TrialBalanceXtr":
                            Rp = new Dalratra.Forms.Reports.TrialBalanceXtr();
                            break;
                    }
                    if (Rp != null)
                    {
                        Rp.ApplyFormStyle();
                        // The controls are only collected here. They stay in the report's panels
                        // until a caller adds them to another parent.
                        foreach (Control cItem in Rp.TbConsts.Controls)
                            res.Add(cItem);
                        foreach (Control cItem in Rp.TbMoreOptions.Controls)
                            res.Add(cItem);
                    }
                    break;
            }
            return res;
        }

        /// <summary>
        /// Creates the form behind one window of a card category, or of designed windows (100). Any
        /// other category, or a card name not listed, gives null.
        /// </summary>
        private Dalratra.Controls.Forms.XtrForm GetFormXtra(int c, string Name)
        {
            Dalratra.Controls.Forms.XtrForm Frm = null;
            switch (c)
            {
                case 0:
                case 8:
                case 11:
                case 12:
                    // The name comparison is exact: it is case-sensitive and untrimmed, unlike the
                    // trimmed lookups in GetForm. A matched form is prepared before it is
                    // returned.
                    switch (Name)
                    {
                        case "Accounts": Frm = new DataEntry.AccountsCards(); break;
                        case "Agents": Frm = new DataEntry.Warehouses.AgentsCards(); break;
                        case "Items": Frm = new DataEntry.ItemsCards(); break;
                        case "IndEmpls": Frm = new DataEntry.HR.EmployeesCards(); break;
                        case "Inducements": Frm = new DataEntry.HR.AdditionsandDeductions(); break;
                        case "Refinements": Frm = new DataEntry.HR.RefinementCards(); break;
                        case "vacations": Frm = new DataEntry.HR.VacationsCards(); break;
                        case "Students": Frm = new DataEntry.SP.Education.FrmStudents(); break;
                        case "Teachers": Frm = new DataEntry.SP.Education.FrmTeachers(); break;
                        case "Cources": Frm = new DataEntry.SP.Education.FmCources(); break;
                        case "CourceAttendance": Frm = new DataEntry.SP.Education.CourceAttendance(); break;
                        case "MethodsCards": Frm = new DataEntry.SP.Education.MethodsCards(); break;
                        case "VariableUnits": Frm = new DataEntry.Warehouses.RelatedTools.VariableUnits(); break;
                        case "ExternalMissions": Frm = new DataEntry.HR.ExternalMissions(); break;
                        case "FrmHalls": Frm = new DataEntry.SP.Education.FrmHalls(); break;
                        case "FrmWantCource": Frm = new DataEntry.SP.Education.FrmWantCource(); break;
                        case "WithdrawalBond": Frm = new DataEntry.SP.Education.WithdrawalBond(); break;
                        case "FrmSubscriptionform": Frm = new DataEntry.Gym.FrmSubscriptionform(); break;
                        case "FrmSubscriptionsCards": Frm = new DataEntry.Gym.FrmSubscriptionsCards(); break;
                        case "FrmCoachCard": Frm = new DataEntry.Gym.FrmCoachCard(); break;
                        case "HRContract": Frm = new DataEntry.HR.FrmHRContract(); break;
                    }
                    if (Frm != null)
                        Frm.PrepareForm();
                    break;
                case 100:

                    // The number stored for this WFName in Tb_Windows_Loc decides how the designed
                    // window is opened. It is cast to int and compared with ICardType.ListView.
                    int v = (int)Functions.GetNumber("SELECT ispeValueL FROM Tb_Windows_Loc WHERE WFName='" + EscapeSql(Name) + "'", DataAccessingType.PlainText);
                    if (v == (int)ICardType.ListView)
                    {
                        // List-view windows get a ListViewLoader, which loads the named window
                        // hidden and is returned without PrepareForm. Every other value opens the
                        // designed form and prepares it.
                        Frm = new DataEntry.Custumize.Tools.ListViewLoader();
                        ((DataEntry.Custumize.Tools.ListViewLoader)Frm).LoadAsHiden(Name);
                    }
                    else
                    {
                        Frm = Dalratra.Classes.DatabaseVoids.OpenDesignedForm(Name, "");
                        Frm.PrepareForm();
                    }
                    break;
                case 9:
                case 10:
                default:
                    break;
            }
            return Frm;
        }
        /// <summary>
        /// Maps a trimmed tree ID to a new guide view and returns that view's column list. Any
        /// other ID returns null.
        /// </summary>
        public List<TowStringsValue> GetTreeFields(string fID)
        {
            switch (fID.Trim())
            {
                case "Accounts":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrAccountGuide());
                case "Items":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrItemsGuide());
                case "Stores":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrStoresGuide());
                case "CostCenter":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrCostCenterGuide());
                case "Projects":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrProjectsGuide());
                case "Branchs":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrBranchsGuide());
                case "Agents":
                    return GetTreeFields(new Dalratra.Forms.ViewData.XtrAgentsGuide());
                default:
                    break;
            }
            return null;
        }

        /// <summary>
        /// Lists the columns of a tree view as (key, caption) pairs and then disposes the view. The
        /// ignored-field removal is switched off first, so ignored columns are still listed.
        /// Columns whose XtrColInformations tag has IsNeeded set, and the AddButtonF4 column, are
        /// left out.
        /// </summary>
        public List<TowStringsValue> GetTreeFields(Dalratra.Forms.InheritsXtra.XtrDataTreeView frm)
        {
            frm.DisableIgnoredFieldsOperations = true;
            List<TowStringsValue> res = new List<TowStringsValue>();
            // The grid columns are read only after this call, which runs the view's load step.
            frm.AffectFormWillBeLoad();
            foreach (TenTec.Windows.iGridLib.iGCol col in frm.mainGrid.Cols)
            {
                // A column with no XtrColInformations tag, or with IsNeeded false, is kept.
                if (col.Tag is XtrColInformations && ((XtrColInformations)col.Tag).IsNeeded) continue;
                if (col.Key.Trim() == "AddButtonF4")
                    continue;
                res.Add(new TowStringsValue(col.Key, Functions.CString(col.Text)));
            }
            // The view is disposed before returning, so callers get only the list and must not use
            // the passed form afterwards.
            frm.Dispose();
            return res;
        }
    }
}
