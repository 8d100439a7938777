namespace Dalratra.Controls.SpControls
{
    public enum BillColsPass
    {
        ClientRec,
        ClientType,
        Currency,
        CurrencyRate,
        CurrencyVal,
        PaymentMethod,
        Price,
        Product,
        ProductRecord,
        Quantity,
        Unit,
        Value,
    }
}
