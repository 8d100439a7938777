/*
 * Holds a row's custom security items and derives whether custom security applies and the row's
 * maximum level.
 */
namespace Dalratra.Controls.EnterDataXtra
{
    public struct RowScInfo
    {
        public Dalratra.Forms.DataEntry.Tools.RelatedForm.SecurityItemCoolection CustomSecurity;
        public bool WithCustomSecurity;
        public int MaxLevel;

        public RowScInfo(Dalratra.Forms.DataEntry.Tools.RelatedForm.SecurityItemCoolection _customSecurity)
        {
            #region Sub-calls

            CustomSecurity = _customSecurity;

            WithCustomSecurity = CustomSecurity != null && CustomSecurity.Count > 0;

            // With items at levels 1, 2, 3 in that order MaxLevel is 3, read from the last item; a
            // null or empty collection gives 4.
            if (WithCustomSecurity)
                MaxLevel = CustomSecurity[CustomSecurity.Count - 1].Level;
            else
                MaxLevel = 4;

            #endregion
        }
    }
}
