namespace Dalratra.Forms.DataEntry.Cheques
{
    public enum ExtraWords
    {
        حسابdالعمل,
        etendorsementacceptedfrom,
        amountofmoney,
        extractfromaccount,
        with,
        alegordeacceptedfrom,
        summofmony,
        deductedfromthebankaccount,
    }
}
