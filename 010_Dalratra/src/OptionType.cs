using System;


/// <summary>
/// Each setting's value kind; members are numbered implicitly in order, so inserting one shifts
/// every later value.
/// </summary>
public enum OptionType
{
    None ,
    Text ,
    Number ,
    Date ,
    Font ,
    Point ,
    Color ,
    DataSearch ,
    ListIntAndString ,
    Boolean ,
    Equation ,
    MultiText ,
    Script ,
    Image ,
    InternalDesign ,
    Table ,
    FolderSelector ,
    ListValues ,
    /// <summary>A row that heads a group of design properties (PropertiesGridControler).</summary>
    Category ,
}
