// The icons of the card buttons, read by Forms/DataEntry/Tools/FrmBillsTypes.ConstructorAndEvents.cs, which shows the
// member's name on a button; only that member is called.
namespace Dalratra.Forms.DataEntry.Tools
{
    public enum SpButtonsIcons
    {
        ShowCardDetails,
    }
}
