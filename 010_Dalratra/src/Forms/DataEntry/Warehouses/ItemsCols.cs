// Columns of the stock transfer's item grid. StockTransfare reaches a column by ItemsCols.X.ToFieldName(), the column's key:
// the member's name.
namespace Dalratra.Forms.DataEntry.Warehouses
{
    public enum ItemsCols
    {
        ItemsByUnit,
        Quantity,
        IsChanging,
        Amount,
    }

    public static class ItemsColsFieldNames
    {
        public static string ToFieldName(this ItemsCols column) { return column.ToString(); }
    }
}
