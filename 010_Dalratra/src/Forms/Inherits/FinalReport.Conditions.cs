// FinalReport members its reports use that need the report's controls (kept apart from FinalReport.Members.cs, which
// compiles without them): GetPasssedQuery (FrmSubscriptionsReport).
namespace Dalratra.Forms.Inherits
{
    public partial class FinalReport
    {
        /// <summary>The filter the user passed on a field: the condition builder's conditions on it ("" for none).</summary>
        internal string GetPasssedQuery(string Field)
        {
            return ConditionBuilder.GetFieldCondition(Field);
        }
    }
}
