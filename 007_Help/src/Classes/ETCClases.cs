using System;

namespace Help.Classes
{
    /// <summary> Enum of Applications
    /// </summary>
    public enum MyProgram
    {
        None = -1,
        GarlaTro = 0,
        Xtra = 1
    }

    /// <summary> Enum of Element Type
    /// </summary>

    public enum ElementType
    {
        Text = 0,
        Select = 1,
        Checkbox = 2,
        Date = 3,
    }

    /// <summary> Event delegate
    /// </summary>
    public delegate void StringEventHandler(string Scrpt);

    /// <summary>
    /// Byte values match MyCommand_Para1 of the language menu items, 0 to 4, and the
    /// default-language cast.
    /// </summary>
    public enum SpLanguage : byte
    {
        English = 0,
        Arabic = 1,
        Turky = 2,
        China = 3,
        Frensh = 4,
    }
}
