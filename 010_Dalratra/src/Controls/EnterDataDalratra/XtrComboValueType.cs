namespace Dalratra.Controls.EnterDataDalratra
{
    /// <summary>
    /// What an XtrDataCombo reads and writes as its value: the item's value member or its text.
    /// </summary>
    public enum XtrComboValueType
    {
        ValueMember,
        Text
    }

    /// <summary>
    /// How an XtrDataCombo's value member is compared and stored: as text or as a number.
    /// </summary>
    public enum XtrValueMemberType
    {
        String,
        Number
    }
}
