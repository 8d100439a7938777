public enum ValueColType : byte
{
    Text = 0,
    Number = 1,
    Image = 2,
    CheckBox = 3,
    Equation = 4,
    EquationByParameter = 5,
    ImageLocation = 6,
    Datetime = 7,
    /// <summary>
    /// NotSet uses 255, the byte maximum, kept apart from kinds 0–7.
    /// </summary>
    NotSet = 255,
}
