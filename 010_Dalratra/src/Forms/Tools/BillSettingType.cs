namespace Dalratra.Forms.Tools
{
    public enum BillSettingType
    {
        Bill,
    }
}
