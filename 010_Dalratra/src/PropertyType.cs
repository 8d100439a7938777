namespace Dalratra
{
    /// <summary>
    /// A design property of a printed card or POS layout control. The numbers are the PropertyType
    /// values stored with each property row (FrmCardDesign filters its rows by them).
    /// </summary>
    public enum PropertyType
    {
        Language = 1,
        Security = 2,
        PrintUnPrinted = 13,
        AutoSetMargins = 14,
        AutoHeight = 15,
        Punctuation = 16,
        Format = 100,
        Left = 103,
        Top = 104,
        Text = 105,
        Height = 106,
        Width = 107,
        InformationType = 116,
        BackColor = 201,
        ForeColor = 202,
        Font = 203,
        TextAlignment = 213,
        Border = 214,
        Landscape = 1000,
        FieldSource = 3000,
        Equation = 3001,
        Image = 3002,
        BarcodeType = 3003
    }
}
