/*
 * Keeps a numeric entry field on a data form filled with the next free number, counted among rows
 * that match the form's own condition and, when the user's group enables them, the cost-center,
 * project and branch search filters. The constructor wires form and search events to
 * SetDataNumberNewValue, which queries the table's maximum and writes it plus one into the field.
 * When any filter flag is on, GetExtra also runs before each insert or update to put a group ID
 * into the form's ExtraToSave map.
 */
using Dalratra.Forms.InheritsXtra.RelatedClasses;
using Dalratra.Classes;
namespace Dalratra.Forms.InheritsDalratra.RelatedClasses
{
    /// <summary>
    /// Holds no state beyond the controls passed in, so its behaviour is entirely driven by the
    /// form events it subscribes to.
    /// </summary>
    public class DataEntryNumberMethods
    {
        private Dalratra.Controls.EnterDataXtra.XtrDataNumber FNumber;
        private DataForm FDataForm;

        /// <summary>
        /// The three search controls are optional filters; each is only touched when the matching
        /// group flag is set.
        /// </summary>
        private Dalratra.Controls.EnterDataXtra.XtrSearchData FCostSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData FProjectSearch;
        private Dalratra.Controls.EnterDataXtra.XtrSearchData FBranchSearch;

        /// <summary>
        /// The form must be non-null because its events are subscribed at once; a search control is
        /// dereferenced only if its group flag is on.
        /// </summary>
        public DataEntryNumberMethods(Dalratra.Controls.EnterDataXtra.XtrDataNumber _Cr, DataForm _Frm,
            Dalratra.Controls.EnterDataXtra.XtrSearchData _SrhJob,
            Dalratra.Controls.EnterDataXtra.XtrSearchData _SrhProject,
            Dalratra.Controls.EnterDataXtra.XtrSearchData _SrhBranch)
        {
            FNumber = null;
            FDataForm = null;
            FCostSearch = null;
            FProjectSearch = null;
            FBranchSearch = null;

            FNumber = _Cr;
            FDataForm = _Frm;
            FCostSearch = _SrhJob;
            FProjectSearch = _SrhProject;
            FBranchSearch = _SrhBranch;

            FDataForm.DataRecordNew += FDataForm_DataRecordNew;
            FDataForm.BeforeDataInsert += FDataForm_BeforeDataInsert;

            // Set to true when at least one filter flag is on, which is the only case where insert
            // and update also record a group ID.
            bool b = false;
            if (Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataCostCenter)
            {
                FCostSearch.ValueChanged += FCostSearch_ValueChanged;
                b = true;
            }
            if (Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataProject)
            {
                FProjectSearch.ValueChanged += FProjectSearch_ValueChanged;
                b = true;
            }
            if (Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataBranch)
            {
                FBranchSearch.ValueChanged += FBranchSearch_ValueChanged;
                b = true;
            }

            if (b)
            {
                FDataForm.DataWillBeInserted += FDataForm_DataWillBeInserted;
                FDataForm.DataWillBeUpdated += FDataForm_DataWillBeUpdated;
            }

        }

        /// <summary>
        /// The first enabled, non-empty filter wins in the order cost center, project, branch; for
        /// example, with cost center empty and project "P1", the saved group ID is
        /// GetCardGroupID("P1"), and with no filter value the current group is saved.
        /// </summary>
        private void GetExtra()
        {
            string TheValue = "";
            if (Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataCostCenter && !FCostSearch.IsEmpty)
                TheValue = FCostSearch.Value;
            else if (Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataProject && !FProjectSearch.IsEmpty)
                TheValue = FProjectSearch.Value;
            else if (Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataBranch && !FBranchSearch.IsEmpty)
                TheValue = FBranchSearch.Value;

            if (!Dalratra.Classes.Functions.NoText(TheValue))
                FDataForm.ExtraToSave[Dalratra.Classes.Database.UserProperties.Group.ColGroupID] = Dalratra.Classes.Database.UserProperties.Group.GetCardGroupID(TheValue);
            else
                FDataForm.ExtraToSave[Dalratra.Classes.Database.UserProperties.Group.ColGroupID] = Dalratra.Classes.Statics.CurrentGroup;
        }

        private void FDataForm_DataWillBeUpdated(object sender, System.EventArgs e)
        {
            GetExtra();
        }

        private void FDataForm_DataWillBeInserted(object sender, BooleanEventArgs e)
        {
            GetExtra();
        }

        private void FBranchSearch_ValueChanged(object sender, System.EventArgs e)
        {
            SetDataNumberNewValue();
        }

        private void FProjectSearch_ValueChanged(object sender, System.EventArgs e)
        {
            SetDataNumberNewValue();
        }

        private void FCostSearch_ValueChanged(object sender, System.EventArgs e)
        {
            SetDataNumberNewValue();
        }

        /// <summary>
        /// Recomputing right before the insert picks up rows saved by others since the number was
        /// first shown.
        /// </summary>
        private void FDataForm_BeforeDataInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            SetDataNumberNewValue();
        }

        private void FDataForm_DataRecordNew(object sender, System.EventArgs e)
        {
            SetDataNumberNewValue();
        }

        public void SetDataNumberNewValue()
        {
            // While the form is loading a stored record, the shown number must stay as read, so
            // nothing is recomputed.
            if (FDataForm.InShowData)
                return;

            // Each later non-empty filter overwrites this, so the branch value beats project,
            // which beats cost center, the reverse of GetExtra's order.
            string TheGroup = Dalratra.Classes.Statics.CurrentGroup;
            ThreeStringsValues sv = default(ThreeStringsValues);

            string WhereCondition = DataEntryMethods.FormDataCondition(FDataForm, false);
            // The unfiltered condition is kept so the result can be checked against all rows the
            // form sees.
            string WhereOriginal = WhereCondition;
            bool b = false;

            if (!FCostSearch.IsEmpty && Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataCostCenter)
            {
                b = true;
                if (!Dalratra.Classes.Functions.NoText(WhereCondition))
                    WhereCondition = WhereCondition + Dalratra.Classes.CardLanguage.ConnAnd;
                // Single quotes in the value are doubled so it stays one SQL string literal.
                WhereCondition = string.Concat(new string[] { WhereCondition, (FCostSearch.SaveInField ?? ""), Dalratra.Classes.Functions.SqlEqual, (FCostSearch.Value ?? "").Replace("'", "''"), Dalratra.Classes.Statics.Quote });
                TheGroup = FCostSearch.Value;
            }
            if (!FProjectSearch.IsEmpty && Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataProject)
            {
                b = true;
                if (!Dalratra.Classes.Functions.NoText(WhereCondition))
                    WhereCondition = WhereCondition + Dalratra.Classes.CardLanguage.ConnAnd;
                WhereCondition = string.Concat(new string[] { WhereCondition, (FProjectSearch.SaveInField ?? ""), Dalratra.Classes.Functions.SqlEqual, (FProjectSearch.Value ?? "").Replace("'", "''"), Dalratra.Classes.Statics.Quote });
                TheGroup = FProjectSearch.Value;
            }
            if (!FBranchSearch.IsEmpty && Dalratra.Classes.Database.UserProperties.Group.InFilterFormDataBranch)
            {
                b = true;
                if (!Dalratra.Classes.Functions.NoText(WhereCondition))
                    WhereCondition = WhereCondition + Dalratra.Classes.CardLanguage.ConnAnd;
                WhereCondition = string.Concat(new string[] { WhereCondition, (FBranchSearch.SaveInField ?? ""), Dalratra.Classes.Functions.SqlEqual, (FBranchSearch.Value ?? "").Replace("'", "''"), Dalratra.Classes.Statics.Quote });
                TheGroup = FBranchSearch.Value;
            }

            sv.Value1 = FNumber.SaveInField;
            sv.Value3 = WhereCondition;
            if (WhereCondition.Length > 0)
                WhereCondition = Dalratra.Classes.Functions.ConcatSql("WHERE", (string)(WhereCondition ?? ""));
            sv.Value2 = string.Concat(FNumber.SaveInField, Dalratra.Classes.Statics.Quote, FNumber.ToString(), WhereCondition);


            // The pending-change flag is saved here and restored at the end, so assigning
            // FNumber.Value leaves the form's change state as it was.
            bool TheTransAction = FDataForm.GetPendingChange();

            int StartCounter = Dalratra.Classes.Database.UserProperties.Group.GetGroupStartNumber(TheGroup);

            {
                // The start number minus one becomes the fallback for an empty table, so if that
                // fallback is taken a start of 1000 yields 1000; otherwise the fallback 0 yields
                // 1.
                if (FNumber.UseGroupStartNumber && StartCounter > 0)
                {
                    StartCounter = Dalratra.Classes.Database.UserProperties.Group.GetGroupStartNumber(TheGroup) - 1;
                }
                else
                {
                    StartCounter = 0;
                }

                // The maximum is taken only over rows matching the form condition plus the active
                // filters, then incremented.
                StartCounter = (int)Dalratra.Classes.Functions.IsNoNumber(Dalratra.Classes.Functions.GetObject(string.Concat(new string[] { "SELECT MAX(", FNumber.SaveInField, ") AS MaxCounter FROM ", FDataForm.SaveInTable, WhereCondition }), DataAccessingType.Number), StartCounter) + 1;

                // Guards against a result of zero, so the first number is never below 1.
                if (StartCounter == 0)
                    StartCounter = 1;

                FNumber.Value = StartCounter;
            }

            // With filters active the numbering is per filter value, so the number may already
            // exist under another value; for example filtered max 5 gives 6, but if 6 is used
            // elsewhere and the overall max is 12, the field becomes 13.
            if (b)
            {
                WhereCondition = WhereOriginal;
                if (!Dalratra.Classes.Functions.NoText(WhereCondition))
                    WhereCondition = WhereCondition + Dalratra.Classes.CardLanguage.ConnAnd;
                WhereCondition = string.Concat(WhereCondition, FNumber.SaveInField, Dalratra.Classes.Functions.SqlEqual, StartCounter.ToString(), Dalratra.Classes.Statics.Quote);
                WhereCondition = Dalratra.Classes.Functions.ConcatSql("WHERE", (string)(WhereCondition ?? ""));

                // Counts rows that match the original condition and already carry the proposed
                // number.
                if (Dalratra.Classes.Functions.GetNumber(string.Concat("SELECT COUNT(*) FROM ", FDataForm.SaveInTable, WhereCondition), DataAccessingType.Number) > 0)
                {
                    sv.Value3 = WhereOriginal;
                    // WHERE is added only when the original condition has text, since an empty one
                    // means the whole table.
                    if (!Dalratra.Classes.Functions.NoText(WhereOriginal))
                        WhereOriginal = Dalratra.Classes.Functions.ConcatSql("WHERE", (string)(WhereOriginal ?? ""));
                    WhereCondition = string.Concat(new string[] { "SELECT MAX(", FNumber.SaveInField, ") AS MaxCounter FROM ", FDataForm.SaveInTable, WhereOriginal });
                    StartCounter = (int)Dalratra.Classes.Functions.GetNumber(WhereCondition, DataAccessingType.Number) + 1;
                    FNumber.Value = StartCounter;
                }
            }


            // Restored after every path, including the fallback query above.
            FDataForm.SetPendingChange(TheTransAction);

        }


    }

}
