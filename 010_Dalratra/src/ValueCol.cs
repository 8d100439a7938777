/// <summary>
/// Mutable struct of column settings; assigning copies each field, but RelatedParamter still points
/// at the same control.
/// </summary>
public struct ValueCol
{
    public string ColName;
    public string ColText;
    public string ColFunction;
    public string MainColParameter;
    public string Fotmat;
    public string Term;
    public System.Windows.Forms.Control RelatedParamter;
    public ValueColType MyType;
    public ValueColType MyType2;
}
