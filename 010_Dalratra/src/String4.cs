// String4, the four-text sibling of ThreeStringsValues (StructDeclareations.cs); SmXDeviceInfo
// builds one from the device id, the dongle number and the two PIN orders and reads Value1..Value4.
public struct String4
{
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;

    public String4(string Vl1, string Vl2, string Vl3, string Vl4)
    {
        Value1 = Vl1;
        Value2 = Vl2;
        Value3 = Vl3;
        Value4 = Vl4;
    }
}
