using System;
using System.Windows.Forms;

/// <summary>
/// Struct TowIntAndDate
/// </summary>
public struct TowIntAndDate
{
    /// <summary>
    /// As a struct, each copy is independent, so changing a field on a copy leaves the original
    /// untouched. A default instance has both numbers at 0 and Date null.
    /// </summary>
    public int FirstNumber;
    public int SecondNumber;
    /// <summary>
    /// Nullable, so readers must check HasValue before reading Date.Value.
    /// </summary>
    public DateTime? Date;

    /// <summary>
    /// Struct TowIntAndDate
    /// </summary>
    /// <param name="I1">I1</param>
    /// <param name="I2">I2</param>
    /// <param name="T">T</param>
    public TowIntAndDate(int I1, int I2, DateTime? T)
    {
        FirstNumber = I1;
        SecondNumber = I2;

        Date = T;
    }
}

/// <summary>
/// Struct TowStringTowInt
/// </summary>
public struct TowStringTowInt
{
    public int FirstNumber;
    public int SecondNumber;
    public string Text1;
    public string Text2;

    /// <summary>
    /// Struct TowStringTowInt 1st string = ParentTable, 2nd string = ParentField
    /// </summary>
    /// <param name="I1">I1</param>
    /// <param name="I2">I2</param>
    /// <param name="T1">T1</param>
    /// <param name="T2">T2</param>
    public TowStringTowInt(int I1, int I2, string T1, string T2)
    {
        FirstNumber = I1;
        SecondNumber = I2;
        Text1 = T1;
        Text2 = T2;
    }
}

/// <summary>
/// Struct TowIntAndString
/// </summary>
public struct TowIntAndString
{
    public int FirstNumber;
    public int SecondNumber;
    public string Text;

    /// <summary>
    /// Struct TowIntAndString
    /// </summary>
    /// <param name="I1">I1</param>
    /// <param name="I2">I2</param>
    /// <param name="T">T</param>
    public TowIntAndString(int I1, int I2, string T)
    {
        FirstNumber = I1;
        SecondNumber = I2;
        Text = T;
    }
}

/// <summary>
/// Struct ThreeIntsAndString
/// </summary>
public struct ThreeIntsAndString
{
    public int FirstNumber;
    public int SecondNumber;
    public int ThirdNumber;
    public int FourthNumber;
    public string Text;

    /// <summary>
    /// Struct ThreeIntsAndString
    /// </summary>
    /// <param name="I1">I1</param>
    /// <param name="I2">I2</param>
    /// <param name="I3">I3</param>
    /// <param name="T">T</param>
    public ThreeIntsAndString(int I1, int I2, int I3, string T)
    {
        FirstNumber = I1;
        SecondNumber = I2;
        ThirdNumber = I3;

        // A struct constructor must assign every field before it returns, so FourthNumber is set
        // to 0 here even though no argument feeds it.
        FourthNumber = 0;

        Text = T;
    }
}

/// <summary>
/// Struct TowStringsAndInt
/// </summary>
public struct TowStringsAndInt
{
    public string Value1;
    public string Value2;
    public int Number;

    /// <summary>
    /// Struct TowStringsAndInt
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="Nm">Nm</param>
    public TowStringsAndInt(string V1, string V2, int Nm)
    {
        Value1 = V1;
        Value2 = V2;
        Number = Nm;
    }
}

/// <summary>
/// Struct String2Date
/// </summary>
public struct String2Date
{
    public string Text;
    public DateTime? Value1, Value2;

    /// <summary>
    /// Struct String2Date; a date is kept only when the object is a DateTime
    /// </summary>
    /// <param name="_text">_text</param>
    /// <param name="_date1">_date1</param>
    /// <param name="_date2">_date2</param>
    public String2Date(string _text, object _date1, object _date2)
    {
        Text = _text;

        // Only a boxed DateTime passes this test. DBNull.Value, null and strings, even ones that
        // look like dates, all leave the date null, and no parsing is tried. A boxed DateTime?
        // that holds a value also passes, because it boxes as a plain DateTime.
        if (_date1 is DateTime)
            Value1 = (DateTime)_date1;
        else
            Value1 = null;

        // Checked separately from the first date, so one date can be set while the other stays
        // null.
        if (_date2 is DateTime)
            Value2 = (DateTime)_date2;
        else
            Value2 = null;
    }
}

/// <summary>
/// Struct Strings4AndInt2
/// </summary>
public struct Strings4AndInt2
{
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;
    public int Number;
    public int Number2;

    public Strings4AndInt2(string V1, string V2, string V3, string V4, int Nm, int Nm2)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;

        Number = Nm;
        Number2 = Nm2;
    }
}

/// <summary>
/// Struct Strings5AndInt
/// </summary>
public struct Strings5AndInt
{
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;
    public string Value5;
    public string Value6;
    public string Value7;
    public int Number;
    public Strings5AndInt(string V1, string V2, string V3, string V4, string V5, string V6, string V7, int Nm)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
        Value6 = V6;
        Value7 = V7;


        Number = Nm;
    }

    public Strings5AndInt(string V1, string V2, string V3, string V4, string V5, string V6, int Nm)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
        Value6 = V6;
        // This overload sets Value7 to an empty string rather than null. A default-constructed
        // instance still holds null in every string field, so code reading Value7 cannot rely on
        // "" in every case.
        Value7 = "";


        Number = Nm;
    }
}

/// <summary>
/// Struct Strings6Int3
/// </summary>
public struct Strings6Int3
{
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;
    public string Value5;
    public string Value6;

    public int Number1;
    public int Number2;
    public int Number3;
    public Strings6Int3(string All)
    {
        // The chained assignment runs right to left, so all six fields hold the same string
        // reference. Strings are immutable, so a later change to one field does not affect the
        // others.
        Value1 = Value2 = Value3 = Value4 = Value5 = Value6 = All;

        // Every field must be assigned in a struct constructor, so the three numbers are zeroed
        // explicitly.
        Number2 = Number3 = Number1 = 0;
    }

    public Strings6Int3(string V1, string V2, string V3, string V4, string V5, string V6, int Nm1,int Nm2,int Nm3)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
        Value6 = V6;

        Number1 = Nm1;
        Number2 = Nm2;
        Number3 = Nm3;
    }
}


/// <summary>
/// Struct Strings4Doubles3
/// </summary>
public struct Strings4Doubles3
{
    public string Value1;
    public string Value2;
    public string Value3;
    public string Value4;
    public double Number;
    public double Number2;
    public double Number3;

    /// <summary>
    /// Struct Strings4Doubles3
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="V3">V3</param>
    /// <param name="Nm1">Nm1</param>
    public Strings4Doubles3(string V1, string V2, string V3, double Nm1)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        // The struct constructor has to assign every field, so Value4 gets "" and both extra
        // numbers get 0.0.
        Value4 = "";

        Number = Nm1;
        Number2 = 0.0;
        Number3 = 0.0;
    }


    /// <summary>
    /// Struct Strings4Doubles3
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="V3">V3</param>
    /// <param name="Nm1">Nm1</param>
    /// <param name="Nm2">Nm2</param>
    public Strings4Doubles3(string V1, string V2, string V3, double Nm1, double Nm2)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = "";

        Number = Nm1;
        Number2 = Nm2;
        Number3 = 0.0;
    }

    /// <summary>
    /// Struct Strings4Doubles3
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="V3">V3</param>
    /// <param name="V4">V4</param>
    /// <param name="Nm1">Nm1</param>
    /// <param name="Nm2">Nm2</param>
    /// <param name="Nm3">Nm3</param>
    public Strings4Doubles3(string V1, string V2, string V3, string V4, double Nm1, double Nm2, double Nm3)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Number = Nm1;
        Number2 = Nm2;
        Number3 = Nm3;
    }
}

/// <summary>
/// Struct ThreeStringsTowInt
/// </summary>
public struct ThreeStringsTowInt
{
    public string Value1;
    public string Value2;
    public string Value3;
    public int Number1;
    public int Number2;

    /// <summary>
    /// Struct ThreeStringsTowInt
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="Nm1">Nm1</param>
    /// <param name="Nm2">Nm2</param>
    public ThreeStringsTowInt(string V1, string V2, int Nm1, int Nm2)
    {
        Value1 = V1;
        Value2 = V2;

        Number1 = Nm1;
        Number2 = Nm2;

        // With this overload Value3 is "" rather than null; for example ("a", "b", 1, 2) gives
        // Value3 == "".
        Value3 = "";

    }

    /// <summary>
    /// Struct ThreeStringsTowInt
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="V3">V3</param>
    /// <param name="Nm1">Nm1</param>
    /// <param name="Nm2">Nm2</param>
    public ThreeStringsTowInt(string V1, string V2,string V3, int Nm1, int Nm2)
    {
        Value1 = V1;
        Value2 = V2;

        Number1 = Nm1;
        Number2 = Nm2;

        Value3 = V3;
    }
}

/// <summary>
/// Struct ThreeStringsAndInt
/// </summary>
public struct ThreeStringsAndInt
{
    public string Value1;
    public string Value2;
    public string Value3;
    public int Number;
    /// <summary>
    /// Struct ThreeStringsAndInt
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="Nm">Nm</param>
    public ThreeStringsAndInt(string V1, string V2, int Nm)
    {
        Value1 = V1;
        Value2 = V2;
        Number = Nm;

        // As with the other overloads, Value3 gets "" so that every field is assigned.
        Value3 = "";
    }
    /// <summary>
    /// Struct ThreeStringsAndInt
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="V3">V3</param>
    /// <param name="Nm">Nm</param>
    public ThreeStringsAndInt(string V1, string V2, string V3, int Nm)
    {
        Value1 = V1;
        Value2 = V2;
        Number = Nm;

        Value3 = V3;
    }
}

/// <summary>
/// Struct TowStringsAndObject
/// </summary>
public struct TowStringsAndObject
{
    public string Value1;
    public string Value2;
    /// <summary>
    /// For a reference type this holds a reference, so copies of the struct share the same object.
    /// A value type passed in is boxed.
    /// </summary>
    public object ObValue;

    /// <summary>
    /// Struct TowStringsAndObject
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="Ob">Ob</param>
    public TowStringsAndObject(string V1, string V2, object Ob)
    {
        Value1 = V1;
        Value2 = V2;

        ObValue = Ob;
    }
}

/// <summary>
/// Struct TowStringsIntBoolean
/// </summary>
public partial struct TowStringsIntBoolean
{
    public string Value1;
    public string Value2;
    public int Number;
    public bool BoolValue;

    /// <summary>
    /// Struct TowStringsIntBoolean
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    /// <param name="Bl">Bl</param>
    /// <param name="Nmb">Nmb</param>
    public TowStringsIntBoolean(string V1, string V2, bool Bl, int Nmb)
    {
        // The parameters come in the order string, string, bool, int, which is not the field
        // order, so positional calls must put the flag before the number.
        Value1 = V1;
        Value2 = V2;
        BoolValue = Bl;
        Number = Nmb;
    }

    public TowStringsIntBoolean(string V1, string V2, bool Bl)
    {
        Value1 = V1;
        Value2 = V2;
        BoolValue = Bl;
        // The three-argument overload always sets Number to 0.
        Number = 0;
    }
}

/// <summary>
/// Struct ThreeStringsValues
/// </summary>
public partial struct ThreeStringsValues
{
    public string Value1;
    public string Value2;
    public string Value3;

    /// <summary>
    /// Struct ThreeStringsValues
    /// </summary>
    /// <param name="Vl1">Vl1</param>
    /// <param name="Vl2">Vl2</param>
    /// <param name="Vl3">Vl3</param>
    public ThreeStringsValues(string Vl1, string Vl2,string Vl3)
    {
        Value1 = Vl1;
        Value2 = Vl2;
        Value3 = Vl3;
    }
}

/// <summary>
/// Struct ChoiceValue
/// </summary>
public struct ChoiceValue
{
    public string Text;
    public int Value;

    /// <summary>
    /// Struct ChoiceValue
    /// </summary>
    /// <param name="Txt">Txt</param>
    /// <param name="Vlu">Vlu</param>
    public ChoiceValue(string Txt, int Vlu)
    {
        Text = Txt;
        Value = Vlu;
    }
}

/// <summary>
/// Struct IntAndInt
/// </summary>
public struct IntAndInt
{
    /// <summary>
    /// Equals and GetHashCode are not overridden, so comparing two instances or using one as a
    /// dictionary key falls back to the ValueType defaults, which compare every field.
    /// </summary>
    public int IntKey;
    public int IntValue;

    /// <summary>
    /// Struct IntAndInt
    /// </summary>
    /// <param name="V1">V1</param>
    /// <param name="V2">V2</param>
    public IntAndInt(int V1, int V2)
    {
        IntKey = V1;
        IntValue = V2;
    }
}

/// <summary>
/// Struct IntAndDouble
/// </summary>
public struct IntAndDouble
{
    /// <summary>
    /// The key is an int and the value a double; Equals and GetHashCode again come from the
    /// ValueType defaults.
    /// </summary>
    public int IntKey;
    public double Value;

    /// <summary>
    /// Struct IntAndDouble
    /// </summary>
    /// <param name="intky">intky</param>
    /// <param name="vlu">vlu</param>
    public IntAndDouble(int intky, double vlu)
    {
        IntKey = intky;
        Value = vlu;
    }
}

/// <summary>
/// Struct IntTowDouble
/// </summary>
public struct IntTowDouble
{
    public int IntKey;
    public double Value1;
    public double Value2;

    /// <summary>
    /// Struct IntTowDouble
    /// </summary>
    /// <param name="intky">intky</param>
    /// <param name="vlu1">vlu1</param>
    /// <param name="vlu2">vlu2</param>
    public IntTowDouble(int intky, double vlu1,double vlu2)
    {
        IntKey = intky;
        Value1 = vlu1;
        Value2 = vlu2;
    }
}

/// <summary>
/// Struct IntDoubleString
/// </summary>
public struct IntDoubleString
{
    public int IntKey;
    public double Value;
    public string Text;

    /// <summary>
    /// Struct IntDoubleString
    /// </summary>
    /// <param name="intky">intky</param>
    /// <param name="vlu">vlu</param>
    /// <param name="Txt">Txt</param>
    public IntDoubleString(int intky, double vlu, string Txt)
    {
        IntKey = intky;
        Value = vlu;
        Text = Txt;
    }
}


/// <summary>
/// Struct MvInfo
/// </summary>
public struct MvInfo
{
    /// <summary>
    /// The three strings are stored as given, with no check for null or empty, and copies of the
    /// struct share the same string references.
    /// </summary>
    public string SourceGuide;
    public string SourceTypeGuide;
    public string AccountGuide;
    public SourceType Type;

    /// <summary>
    /// Struct MvInfo
    /// </summary>
    /// <param name="Sgd">Sgd</param>
    /// <param name="Stp">Stp</param>
    /// <param name="Acc">Acc</param>
    /// <param name="Tp">Tp</param>
    public MvInfo(string Sgd, string Stp, string Acc, SourceType Tp)
    {
        SourceGuide = Sgd;
        SourceTypeGuide = Stp;
        AccountGuide = Acc;
        Type = Tp;
    }
}
