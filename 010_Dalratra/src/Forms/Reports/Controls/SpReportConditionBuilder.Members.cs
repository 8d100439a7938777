// SpReportConditionBuilder members its reports use and the class lacks: the user's conditions on one field
// (FinalReport.GetPasssedQuery, which FrmSubscriptionsReport joins its sub query on).
using System;
using Dalratra.Classes;

namespace Dalratra.Forms.Reports.Controls
{
    public partial class SpReportConditionBuilder
    {
        /// <summary>
        /// The conditions the user set on the field in any level, each in brackets and joined as the rows of one level are
        /// (GetConditionForLevel); "" when none is set.
        /// </summary>
        public string GetFieldCondition(string FldName)
        {
            string Cstr = "";
            for (int i = 0; i < Grd.Rows.Count; i++)
            {
                ConditionInfo InfFl = GetField(Grd.GetString(i, ProgramLanguage.Term(5704)));
                if (InfFl.FldName.Length > 1 && string.Equals(InfFl.FldName, FldName, StringComparison.OrdinalIgnoreCase))
                {
                    string Fls = GetFieldCoditions(InfFl, i);
                    if (Fls.Length > 1)
                    {
                        if (Cstr.Length > 0) Cstr = Cstr + ProgramLanguage.Term(130158);
                        Cstr = Cstr + "(" + Fls.Replace(ProgramLanguage.Term(8726), InfFl.FldName) + ")";
                    }
                }
            }
            return Cstr;
        }
    }
}
