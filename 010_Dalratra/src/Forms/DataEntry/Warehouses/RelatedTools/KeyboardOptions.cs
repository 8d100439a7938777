namespace Dalratra.Forms.DataEntry.Warehouses.RelatedTools
{
    public enum KeyboardOptions
    {
        Numbers_AutoCodeSpecial,
    }
}
