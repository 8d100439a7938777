namespace Dalratra.Forms.DataEntry.Warehouses.POS3Components
{
    public enum ButtonsType
    {
        Vertical,
        Horizontal,
    }
}
