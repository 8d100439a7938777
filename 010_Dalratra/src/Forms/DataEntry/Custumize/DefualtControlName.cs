namespace Dalratra.Forms.DataEntry.Custumize
{
    public enum DefualtControlName
    {
        CardTypeCallSite,
        fldCallSite,
        CardTypeWarName,
    }
}
