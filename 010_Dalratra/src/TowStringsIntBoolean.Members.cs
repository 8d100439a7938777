// Member of TowStringsIntBoolean (StructDeclareations.cs) that ControlsLibraries.GetControlsList calls: a control's name,
// caption, Visible and Enabled; the second flag is kept in Number (1 or 0), the struct's only other field.
public partial struct TowStringsIntBoolean
{
    public TowStringsIntBoolean(string V1, string V2, bool Bl, bool Bl2)
    {
        Value1 = V1;
        Value2 = V2;
        BoolValue = Bl;
        Number = Bl2 ? 1 : 0;
    }
}
