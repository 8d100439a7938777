// The kind of value a card-design data box shows (DataControl.DataType, nUnderControl.AddDataBox), in the card designer
// and the restaurant views, which also read it from a stored number.
namespace Dalratra.Controls.Report.DesignCard
{
    public enum DataType
    {
        Text,
        Number,
        Date,
        FromFunction
    }
}
