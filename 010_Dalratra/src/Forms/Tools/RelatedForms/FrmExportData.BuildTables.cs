/*
 * Builds the data tables for an export, one method per kind of data. Each method picks a query
 * text from string resources according to the form's choice list, check boxes and radio button,
 * and adds a filter clause. For users outside the admin group it also adds a security level from
 * DatabaseValues. It then reads the result through Functions.GetTable and names the table with
 * CommandHolder.Apply. The builders return null when their checks or filter leave nothing to
 * query, so callers must handle a missing table.
 */
using System.Data;

using Dalratra.Controls;
using Dalratra.Classes;
using Dalratra.Controls.Forms;
using Dalratra.Controls.EnterDataXtra;

namespace Dalratra.Forms.Tools.RelatedForms {
    public partial class FrmExportData : XtrForm {
        /// <summary>
        /// Builds the groups table. If the choice entry keyed by resource 1238650 or by 1238744
        /// passes the WorkbookHolder.MoveNext test, a whole-table query is used. Otherwise the
        /// query is narrowed by a filter from BuildFilter or BuildSimpleFilter.
        /// </summary>
        private DataTable BuildGroupsTable() {
            // TBL stays null unless GetTable runs, so every early exit and every failed check
            // returns null.
            DataTable TBL = null;

            string STR = "";
            string WHR;
            // The security level is held in a local because FileScanner.Reference takes it by ref,
            // and a ref argument must be a variable, not a method result.
            int Gid;
            if (WorkbookHolder.MoveNext(choiceList[StringResources.StringTable.GetString2(1238650)], WorkbookHolder.Checked) ||
                WorkbookHolder.MoveNext(choiceList[StringResources.StringTable.GetString2(1238744)], WorkbookHolder.Checked))
            {
                // Admin-group users get one fixed query with no security clause. Other users get a
                // resource prefix, their Groups security level and a closing resource, joined by
                // InstanceHolder26.Concatenate.
                if (Statics.IsAdminGroup) {
                    STR = StringResources.StringTable.GetString2(1245414);
                } else {
                    string SecCode = StringResources.StringTable.GetString2(1245482);
                    Gid = DatabaseValues.SecurityLevel(SearchControlType.Groups);
                    STR = InstanceHolder26.Concatenate(SecCode, FileScanner.Reference(ref Gid, FileScanner.ToStringCall),
                        StringResources.StringTable.GetString2(7398), InstanceHolder26.Concat);
                }

            } else {
                // WHR starts empty and is replaced only when the selectAllCheckBox test passes.
                // BuildFilter is used when the includeHeaderRadioButton test also passes, and
                // BuildSimpleFilter otherwise.
                WHR = "";
                if (WorkbookHolder.MoveNext(selectAllCheckBox, WorkbookHolder.Checked) && BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked))
                    WHR = BuildFilter(StringResources.StringTable.GetString2(1240640), "", StringResources.StringTable.GetString2(432642), "");
                else if (WorkbookHolder.MoveNext(selectAllCheckBox, WorkbookHolder.Checked))
                    WHR = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), StringResources.StringTable.GetString2(432642), "");
                STR = StringResources.StringTable.GetString2(1245560);
                // If the ProductCategories.Compare test on WHR is not positive, the method returns
                // null without querying. Otherwise the filter gets a leading resource string
                // before it is placed between the query head and a middle resource.
                if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(18716), WHR, UploadLimiter.Concat); else return null;
                STR = InstanceHolder26.Concatenate(STR, WHR, StringResources.StringTable.GetString2(1246124), InstanceHolder26.Concat);
                // Non-admin users get an extra security clause carrying the Groups security level,
                // placed after the filter and before the closing resource appended next.
                if (!Statics.IsAdminGroup) {
                    string SecText = StringResources.StringTable.GetString2(1246284);
                    Gid = DatabaseValues.SecurityLevel(SearchControlType.Groups);
                    STR = InstanceHolder26.Concatenate(STR, SecText, FileScanner.Reference(ref Gid, FileScanner.ToStringCall), InstanceHolder26.Concat);
                }
                // The closing resource is appended last, after any security clause, so it ends the
                // query for admin and non-admin users alike.
                STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1246336), UploadLimiter.Concat);
            }
            // The query is read only when the Compare test on the finished text is positive;
            // otherwise TBL stays null.
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);

            if (TBL != null) {
                // The loaded table is named from a resource string before any view filter runs.
                CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(58686), CommandHolder.TableName);
                // ApplyViewFilter runs whenever the 1238650 entry fails its test, so it covers
                // both the 1238744 whole-table path and the filtered path. TBL is passed by ref,
                // so the call can replace the table it points to.
                if (!WorkbookHolder.MoveNext(choiceList[StringResources.StringTable.GetString2(1238650)], WorkbookHolder.Checked))
                    ApplyViewFilter(ref TBL, StringResources.StringTable.GetString2(13880), StringResources.StringTable.GetString2(6330));
            }
            return TBL;
        }

        /// <summary>
        /// Builds the items table in the same steps as the groups table, with three differences.
        /// Only the 1238744 choice entry selects the whole-table query. The security level is read
        /// for SearchControlType.Items. No view filter is applied after loading.
        /// </summary>
        private DataTable BuildItemsTable() {
            DataTable TBL = null;

            string STR = "";
            string WHR;
            int Gid;
            if (WorkbookHolder.MoveNext(choiceList[StringResources.StringTable.GetString2(1238744)], WorkbookHolder.Checked)) {
                if (Statics.IsAdminGroup) {
                    STR = StringResources.StringTable.GetString2(1246378);
                } else {
                    string SecCode = StringResources.StringTable.GetString2(1246446);
                    Gid = DatabaseValues.SecurityLevel(SearchControlType.Items);
                    STR = InstanceHolder26.Concatenate(SecCode, FileScanner.Reference(ref Gid, FileScanner.ToStringCall),
                        StringResources.StringTable.GetString2(7398), InstanceHolder26.Concat);
                }

            } else {
                WHR = "";
                if (WorkbookHolder.MoveNext(selectAllCheckBox, WorkbookHolder.Checked) && BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked))
                    WHR = BuildFilter(StringResources.StringTable.GetString2(1240640), "", StringResources.StringTable.GetString2(432642), "");
                else if (WorkbookHolder.MoveNext(selectAllCheckBox, WorkbookHolder.Checked))
                    WHR = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), StringResources.StringTable.GetString2(432642), "");
                STR = StringResources.StringTable.GetString2(1246524);
                // As with groups, a non-positive Compare result on the filter means no items query
                // is built and null is returned.
                if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(18716), WHR, UploadLimiter.Concat); else return null;
                STR = InstanceHolder26.Concatenate(STR, WHR, StringResources.StringTable.GetString2(1246884), InstanceHolder26.Concat);
                if (!Statics.IsAdminGroup) {
                    string SecText = StringResources.StringTable.GetString2(1247056);
                    // The items security level is read again here, since the whole-table branch
                    // that also reads it did not run.
                    Gid = DatabaseValues.SecurityLevel(SearchControlType.Items);
                    STR = InstanceHolder26.Concatenate(STR, SecText, FileScanner.Reference(ref Gid, FileScanner.ToStringCall), InstanceHolder26.Concat);
                }
                STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1247108), UploadLimiter.Concat);
            }
            // Only a query text passing the Compare test is sent to GetTable in read mode.
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);

            if (TBL != null) {
                CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(174516), CommandHolder.TableName);
            }
            return TBL;
        }

        /// <summary>
        /// Builds the stores table like the groups table, keyed on the 1238812 choice entry and
        /// SearchControlType.Stors.
        /// </summary>
        private DataTable BuildStoresTable() {
            DataTable TBL = null;

            string STR = "";
            string WHR;
            int Gid;
            if (WorkbookHolder.MoveNext(choiceList[StringResources.StringTable.GetString2(1238812)], WorkbookHolder.Checked)) {
                if (Statics.IsAdminGroup) {
                    STR = StringResources.StringTable.GetString2(1247150);
                } else {
                    string SecCode = StringResources.StringTable.GetString2(1247218);
                    Gid = DatabaseValues.SecurityLevel(SearchControlType.Stors);
                    STR = InstanceHolder26.Concatenate(SecCode, FileScanner.Reference(ref Gid, FileScanner.ToStringCall),
                        StringResources.StringTable.GetString2(7398), InstanceHolder26.Concat);
                }

            } else {
                WHR = "";
                if (WorkbookHolder.MoveNext(selectAllCheckBox, WorkbookHolder.Checked) && BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked))
                    WHR = BuildFilter(StringResources.StringTable.GetString2(1240640), "", StringResources.StringTable.GetString2(432642), "");
                else if (WorkbookHolder.MoveNext(selectAllCheckBox, WorkbookHolder.Checked))
                    WHR = BuildSimpleFilter(StringResources.StringTable.GetString2(312518), StringResources.StringTable.GetString2(432642), "");
                // Query head for the filtered stores path; the filter, a middle resource, an
                // optional security clause and a closing resource follow in that order.
                STR = StringResources.StringTable.GetString2(1247296);
                if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(18716), WHR, UploadLimiter.Concat); else return null;
                STR = InstanceHolder26.Concatenate(STR, WHR, StringResources.StringTable.GetString2(1247730), InstanceHolder26.Concat);
                if (!Statics.IsAdminGroup) {
                    string SecText = StringResources.StringTable.GetString2(1247928);
                    Gid = DatabaseValues.SecurityLevel(SearchControlType.Stors);
                    STR = InstanceHolder26.Concatenate(STR, SecText, FileScanner.Reference(ref Gid, FileScanner.ToStringCall), InstanceHolder26.Concat);
                }
                STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1247980), UploadLimiter.Concat);
            }
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);

            if (TBL != null) {
                CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(183194), CommandHolder.TableName);
                // The view filter runs only when the 1238812 entry fails its test, that is, only
                // on the filtered path.
                if (!WorkbookHolder.MoveNext(choiceList[StringResources.StringTable.GetString2(1238812)], WorkbookHolder.Checked))
                    ApplyViewFilter(ref TBL, StringResources.StringTable.GetString2(183210), StringResources.StringTable.GetString2(6330));
            }
            return TBL;
        }

        /// <summary>
        /// Builds a table only when the selectNoneCheckBox test passes and returns null at once
        /// otherwise. The filter comes from CombineFilters, whose second argument is chosen by
        /// includeHeaderRadioButton.
        /// </summary>
        private DataTable BuildSimpleTable() {
            DataTable TBL = null;

            if (!WorkbookHolder.MoveNext(selectNoneCheckBox, WorkbookHolder.Checked)) return TBL;
            string WHR = "";
            string STR = "";
            if (BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked))
                WHR = CombineFilters("", StringResources.StringTable.GetString2(1240678), "", StringResources.StringTable.GetString2(1240716), false);
            else WHR = CombineFilters("", StringResources.StringTable.GetString2(1248022), "", StringResources.StringTable.GetString2(1240716), false);

            // A zero Compare result on WHR returns null. A positive one gets the leading resource
            // string below. Any other result leaves WHR unchanged and the query is still built.
            if (ProductCategories.Compare(WHR, ProductCategories.Length) == 0) return null;
            STR = StringResources.StringTable.GetString2(1248056);
            if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(18716), WHR, UploadLimiter.Concat);
            // The filter is joined between the query head and a middle resource, and the closing
            // resource is then appended.
            STR = InstanceHolder26.Concatenate(STR, WHR, StringResources.StringTable.GetString2(1248160), InstanceHolder26.Concat);
            STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1248304), UploadLimiter.Concat);
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);
            if (TBL != null) CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(654206), CommandHolder.TableName);
            return TBL;
        }

        /// <summary>
        /// Uses the same checks and CombineFilters call as BuildSimpleTable, with three
        /// differences. A non-positive Compare result returns null. The filter takes a different
        /// leading resource. The parts are joined by UploadLimiter.MergeText alone, with no middle
        /// resource.
        /// </summary>
        private DataTable BuildRadioTable() {
            DataTable TBL = null;

            if (!WorkbookHolder.MoveNext(selectNoneCheckBox, WorkbookHolder.Checked)) return TBL;
            string WHR = "";
            string STR = "";
            if (BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked))
                WHR = CombineFilters("", StringResources.StringTable.GetString2(1240678), "", StringResources.StringTable.GetString2(1240716), false);
            else WHR = CombineFilters("", StringResources.StringTable.GetString2(1248022), "", StringResources.StringTable.GetString2(1240716), false);
            STR = StringResources.StringTable.GetString2(1248346);
            if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(1248390), WHR, UploadLimiter.Concat);
            else return null;
            // The query head and the prefixed filter are merged directly, then the closing
            // resource is appended.
            STR = UploadLimiter.MergeText(STR, WHR, UploadLimiter.Concat);
            STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1248450), UploadLimiter.Concat);
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);
            if (TBL != null) CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(243922), CommandHolder.TableName);
            return TBL;
        }

        /// <summary>
        /// Builds the period table, returning null unless the selectNoneCheckBox test passes. With
        /// the includeHeaderRadioButton test passing, the filter is a range taken from bondsGrid
        /// cells [3, 0] and [4, 0]. Otherwise it is a date range that is built only when cell [1,
        /// 0] converts to true.
        /// </summary>
        private DataTable BuildPeriodTable() {
            DataTable TBL = null;
            if (!WorkbookHolder.MoveNext(selectNoneCheckBox, WorkbookHolder.Checked)) return TBL;

            string WHR = "";
            string STR = "";
            // Num is reused for every value because SessionToken.Format takes it by ref; each use
            // assigns it just before the call.
            double Num;
            if (BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked)) {
                string FromText = StringResources.StringTable.GetString2(1248508);
                // Functions.CNumber turns the grid cell into a double so it can be formatted. The
                // from value is formatted into a string before Num is overwritten with the to
                // value.
                Num = Functions.CNumber(bondsGrid[3, 0]);
                string FromValue = SessionToken.Format(ref Num, SessionToken.ToStringCall);
                string ToText = StringResources.StringTable.GetString2(1248626);
                Num = Functions.CNumber(bondsGrid[4, 0]);
                // SlotHolderD.Combine joins the two range texts and their formatted values into
                // one filter.
                WHR = SlotHolderD.Combine(FromText, FromValue, ToText, SessionToken.Format(ref Num, SessionToken.ToStringCall), SlotHolderD.ConcatOperation);
            } else {
                // If cell [1, 0] does not convert to true, there is no date filter and the method
                // returns null.
                if (Functions.CBoolean(bondsGrid[1, 0])) {
                    WHR = StringResources.StringTable.GetString2(1248666);
                    // Each date bound is added only when its DateValue is above zero, so either
                    // end can stay open. For example, StartDate.DateValue 0 with a positive
                    // EndDate.DateValue appends only the to clause to the leading resource text.
                    if (StartDate.DateValue > 0) {
                        string FromText = StringResources.StringTable.GetString2(1248748);
                        Num = StartDate.DateValue;
                        WHR = InstanceHolder26.Concatenate(WHR, FromText, SessionToken.Format(ref Num, SessionToken.ToStringCall), InstanceHolder26.Concat);
                    }
                    if (EndDate.DateValue > 0) {
                        string ToText = StringResources.StringTable.GetString2(1248786);
                        Num = EndDate.DateValue;
                        WHR = InstanceHolder26.Concatenate(WHR, ToText, SessionToken.Format(ref Num, SessionToken.ToStringCall), InstanceHolder26.Concat);
                    }
                } else return TBL;
            }
            STR = StringResources.StringTable.GetString2(1248824);
            // A non-positive Compare result returns null. Otherwise the filter gets the leading
            // resource, is merged after the query head and is followed by the closing resource.
            if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(18716), WHR, UploadLimiter.Concat); else return null;
            STR = UploadLimiter.MergeText(STR, WHR, UploadLimiter.Concat);
            STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1248870), UploadLimiter.Concat);
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);
            if (TBL != null) CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(659446), CommandHolder.TableName);
            return TBL;
        }

        /// <summary>
        /// Follows the same steps as BuildPeriodTable, with its own resource strings for the query
        /// head, range texts, date clauses, closing text and table name.
        /// </summary>
        private DataTable BuildPeriodDetailTable() {
            DataTable TBL = null;
            if (!WorkbookHolder.MoveNext(selectNoneCheckBox, WorkbookHolder.Checked)) return TBL;

            string WHR = "";
            string STR = "";
            double Num;
            if (BetaStateHolder.Evaluate(includeHeaderRadioButton, BetaStateHolder.Checked)) {
                string FromText = StringResources.StringTable.GetString2(1248918);
                Num = Functions.CNumber(bondsGrid[3, 0]);
                string FromValue = SessionToken.Format(ref Num, SessionToken.ToStringCall);
                string ToText = StringResources.StringTable.GetString2(1249078);
                Num = Functions.CNumber(bondsGrid[4, 0]);
                WHR = SlotHolderD.Combine(FromText, FromValue, ToText, SessionToken.Format(ref Num, SessionToken.ToStringCall), SlotHolderD.ConcatOperation);
            } else {
                // Without a true value in bondsGrid cell [1, 0], the detail table gets no date
                // filter and null is returned.
                if (Functions.CBoolean(bondsGrid[1, 0])) {
                    WHR = StringResources.StringTable.GetString2(1249132);
                    if (StartDate.DateValue > 0) {
                        string FromText = StringResources.StringTable.GetString2(1249242);
                        Num = StartDate.DateValue;
                        WHR = InstanceHolder26.Concatenate(WHR, FromText, SessionToken.Format(ref Num, SessionToken.ToStringCall), InstanceHolder26.Concat);
                    }
                    if (EndDate.DateValue > 0) {
                        string ToText = StringResources.StringTable.GetString2(1249294);
                        Num = EndDate.DateValue;
                        WHR = InstanceHolder26.Concatenate(WHR, ToText, SessionToken.Format(ref Num, SessionToken.ToStringCall), InstanceHolder26.Concat);
                    }
                } else return TBL;
            }
            STR = StringResources.StringTable.GetString2(1249346);
            // The detail query is built only from a filter passing the Compare test; otherwise
            // null is returned.
            if (ProductCategories.Compare(WHR, ProductCategories.Length) > 0) WHR = UploadLimiter.MergeText(StringResources.StringTable.GetString2(18716), WHR, UploadLimiter.Concat); else return null;
            STR = UploadLimiter.MergeText(STR, WHR, UploadLimiter.Concat);
            STR = UploadLimiter.MergeText(STR, StringResources.StringTable.GetString2(1249514), UploadLimiter.Concat);
            if (ProductCategories.Compare(STR, ProductCategories.Length) > 0) TBL = Functions.GetTable(STR, DataAccessingType.Read);
            if (TBL != null) CommandHolder.Apply(TBL, StringResources.StringTable.GetString2(651638), CommandHolder.TableName);
            return TBL;
        }

        /// <summary>
        /// Returns default, which for the reference type DataTable is null.
        /// </summary>
        private DataTable BuildUnusedTable() {
            return default;
        }
    }
}
