/*
 * Defines small value-type containers that group doubles, strings, booleans, objects and controls
 * so they can be passed or stored as one unit; most constructors just copy their arguments into
 * public fields. A few members carry logic. RelatedObject.ToString chooses a localized label from
 * the object type and a string list held in Value3. XMLFileProperties.LoadFrom reads a file-type
 * marker and a guide string from the first matching root element of an XML document. SingleValue
 * converts its stored object through Functions helpers each time it is read. Assigning one of
 * these structs copies its fields, but object fields in the copy still point to the same
 * instances.
 */
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0018 // Inline variable declaration

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Management;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Xml;

using Dalratra.Classes;
using TALNEVAN.EmployeeController;

/// <summary>
/// Holds ten doubles indexed from Value0 to Value9, unlike the other numeric structs, which start
/// at Value1.
/// </summary>
public struct Double10Values
{
    public double Value0, Value1, Value2, Value3, Value4, Value5, Value6, Value7, Value8, Value9;
    public Double10Values(double AllValues)
    {
        // The chained assignment runs right to left, so Value0 gets AllValues first and each field
        // to its left takes the same value; new Double10Values(0) zeroes all ten.
        Value9 = Value8 = Value7 = Value6 = Value5 = Value4 = Value3 = Value2 = Value1 = Value0 = AllValues;
    }
    public Double10Values(double V0, double V1, double V2, double V3, double V4, double V5, double V6, double V7, double V8, double V9)
    {
        Value0 = V0;
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
        Value6 = V6;
        Value7 = V7;
        Value8 = V8;
        Value9 = V9;
    }
}
public struct Double5Values
{
    public double Value1, Value2, Value3, Value4, Value5;
    public Double5Values(double V1, double V2, double V3, double V4, double V5)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
    }
};
public struct String2Double6
{
    public String Text1, Text2;
    public double Number1, Number2, Number3, Number4, Number5, Number6;
    /// <summary>
    /// The six numbers are set to zero explicitly so the struct is fully assigned when only the two
    /// texts are known.
    /// </summary>
    public String2Double6(string K1, string K2)
    {
        Text1 = K1;
        Text2 = K2;

        Number1 = 0;
        Number2 = 0;
        Number3 = 0;
        Number4 = 0;
        Number5 = 0;
        Number6 = 0;
    }
    public String2Double6(string T1, string T2, double V1, double V2, double V3, double V4, double V5, double V6)
    {
        Text1 = T1;
        Text2 = T2;
        Number1 = V1;
        Number2 = V2;
        Number3 = V3;
        Number4 = V4;
        Number5 = V5;
        Number6 = V6;
    }
}
public struct Double7Values
{
    public double Value1, Value2, Value3, Value4, Value5, Value6, Value7;
    public Double7Values(double All)
    {
        Value7 = Value6 = Value5 = Value4 = Value3 = Value2 = Value1 = All;
    }
    /// <summary>
    /// With six arguments, Value7 stays 0; for example (1,2,3,4,5,6) gives Value7 = 0, not 6.
    /// </summary>
    public Double7Values(double V1, double V2, double V3, double V4, double V5, double V6)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
        Value6 = V6;
        Value7 = 0;
    }
    public Double7Values(double V1, double V2, double V3, double V4, double V5, double V6, double V7)
    {
        Value1 = V1;
        Value2 = V2;
        Value3 = V3;
        Value4 = V4;
        Value5 = V5;
        Value6 = V6;
        Value7 = V7;
    }
}
public struct BoolAndObject
{
    public bool BoolValue;
    public object ObjectValue;
    public BoolAndObject(bool bl, object oj)
    {
        BoolValue = bl;
        ObjectValue = oj;
    }
}
public struct RelatedObject
{
    public ObjectType ObjectType;
    public object Value1, Value2, Value3;
    public string Text;

    /// <summary>
    /// Value3 is not a parameter here; it starts null and has to be set afterwards, because
    /// ToString reads it for ConditionsForPrint.
    /// </summary>
    public RelatedObject(ObjectType Tp, object Vlu1, object Vlu2, string Txt)
    {
        ObjectType = Tp;
        Value1 = Vlu1;
        Value2 = Vlu2;
        Text = Txt;
        Value3 = null;
    }
    public override string ToString()
    {
        switch (ObjectType)
        {
            // Every object type except ConditionsForPrint returns the plain "Options" term.
            default:
                return ProgramLanguage.Term("Options");
            case ObjectType.ConditionsForPrint:
                // When Functions.NoText reports Value3 as empty, the plain term is returned before
                // the cast is tried.
                if (Functions.NoText(Value3)) return ProgramLanguage.Term("Options");
                // If Value3 holds anything other than a List<string>, this cast throws
                // InvalidCastException.
                List<string> tx = (List<string>)Value3;
                if (tx.Count == 0) return ProgramLanguage.Term("Options");
                // The localized term is used as the format string, with "" at {0} and the list
                // count at {1}; with three conditions, a {1} placeholder in the term becomes 3,
                // and a term with no placeholders comes back unchanged.
                return string.Format(ProgramLanguage.Term("Options"), "", tx.Count);

        }
    }
}
public struct BalanceProperties
{
    public BRCProperties Barcode, Quantity, Price, TotalPrice;
    /// <summary>
    /// Every one of the four descriptors starts as Start 0, Length 0, Decimal 0.
    /// </summary>
    public BalanceProperties(bool ld)
    {
        Barcode = new BRCProperties(0, 0, 0);
        Quantity = new BRCProperties(0, 0, 0);
        Price = new BRCProperties(0, 0, 0);
        TotalPrice = new BRCProperties(0, 0, 0);
    }
}
/// <summary>
/// Stores start, length and decimal counts as given, with no range checks, so negative or
/// overlapping values are kept as they are.
/// </summary>
public struct BRCProperties
{
    public int Start, Length, Decimal;
    public BRCProperties(int Strt, int Lngth, int Dcml)
    {
        Start = Strt;
        Length = Lngth;
        Decimal = Dcml;
    }
}
public partial struct ControlProperty
{
    public OptionType PropertyType;
    public string ControlName;
    public string PropertyName;
    public object Value;

    public ControlProperty(OptionType Optp, string CName, string PName, object Vlu)
    {
        PropertyType = Optp;
        ControlName = CName;
        PropertyName = PName;
        Value = Vlu;
    }
}
/// <summary>
/// Each constructor except the seven-argument one sets ExtraValue to -1, and any string it is not
/// given becomes "" rather than null.
/// </summary>
public struct CellValueInformation
{
    public int ExtraValue;
    public OptionType OpetionType;
    public ICardType CardType;
    public string String1, String2, String3, String4;
    public CellValueInformation(OptionType OpTp)
    {
        ExtraValue = -1;
        OpetionType = OpTp;
        CardType = ICardType.None;
        String1 = "";
        String2 = "";
        String3 = "";
        String4 = "";
    }
    public CellValueInformation(OptionType OpTp, ICardType CTp, string St1, string St2, string St3)
    {
        ExtraValue = -1;
        OpetionType = OpTp;
        CardType = CTp;
        String1 = St1;
        String2 = St2;
        String3 = St3;
        String4 = "";
    }
    public CellValueInformation(OptionType OpTp, ICardType CTp, string St1, string St2, string St3, string St4, int ExtrValu)
    {
        ExtraValue = ExtrValu;
        OpetionType = OpTp;
        CardType = CTp;
        String1 = St1;
        String2 = St2;
        String3 = St3;
        String4 = St4;
    }
    public CellValueInformation(OptionType OpTp, ICardType CTp, string St1, string St2, string St3, string St4)
    {
        ExtraValue = -1;
        OpetionType = OpTp;
        CardType = CTp;
        String1 = St1;
        String2 = St2;
        String3 = St3;
        String4 = St4;
    }
}
public struct DesignControl
{
    public Control Control;
    public string CrName;
    public bool Changed;
    public DesignControl(Control Cr, bool Chngd)
    {
        Control = Cr;
        // CrName is computed once, when the struct is built; renaming the control later does not
        // update this copy.
        CrName = CControl.ControlName(Control);
        Changed = Chngd;
    }
    public DesignControl(Control Cr)
    {
        Control = Cr;
        CrName = CControl.ControlName(Control);
        // Changed is false unless the two-argument constructor is used.
        Changed = false;
    }
}
/// <summary>
/// Stores only a start point and a length, so any direction has to come from whoever uses it.
/// </summary>
public struct ILine
{
    public Point Point1;
    public int Length;
    public ILine(Point Pnt1, int Lng)
    {
        Point1 = Pnt1;
        Length = Lng;
    }
}
public struct IntAndBools
{
    public int Number;
    public bool Bool1, Bool2;
    public IntAndBools(int _nmb, bool _b1, bool _b2)
    {
        Number = _nmb;
        Bool1 = _b1;
        Bool2 = _b2;
    }
}
public struct NumberAndBoolean
{
    public double Number1;
    public bool Optiion1;
    public NumberAndBoolean(double Nmb, bool Bl)
    {
        Number1 = Nmb;
        Optiion1 = Bl;
    }
}
public struct PropertyValue
{
    public string Name;
    public string Term;
    public OptionType OpetionType;
    public object Value;
    public bool AutoSave;
    public PropertyValue(string IName, string iTerm, OptionType OpType, object IValue)
    {
        Name = IName;
        Term = iTerm;
        OpetionType = OpType;
        Value = IValue;
        AutoSave = true;
    }
    public PropertyValue(string IName, string iTerm, OptionType OpType, object IValue, bool IAutoSave)
    {
        Name = IName;
        Term = iTerm;
        OpetionType = OpType;
        Value = IValue;
        AutoSave = IAutoSave;
    }
}
public struct StringAndTowObjects
{
    public object Value1, Value2;
    public StringAndTowObjects(object Val1)
    {
        // The one-argument form puts the same object in both fields, so for a reference type both
        // name one instance.
        Value1 = Val1;
        Value2 = Val1;
    }
    public StringAndTowObjects(object Val1, object Val2)
    {
        Value1 = Val1;
        Value2 = Val2;
    }
}
public struct StringAndObject
{
    public String Name;
    public XtrColType ValueType;
    public Object Value, Value2;
    public StringAndObject(String Nm, Object Oj, XtrColType Tp)
    {
        ValueType = Tp;
        Name = Nm;
        Value = Oj;
        // Neither constructor sets Value2, so it stays null until assigned directly.
        Value2 = null;
    } // StringAndObject
    public StringAndObject(String Nm, Object Oj)
    {
        // Without an explicit type, the value is tagged as XtrColType.Text.
        ValueType = XtrColType.Text;
        Name = Nm;
        Value = Oj;
        Value2 = null;
    } // StringAndObject
    public override string ToString()
    {
        // Builds the name, a space and an opening parenthesis, followed by Value as converted by
        // Functions.CString.
        return Name + " (" + Functions.CString(Value);
    }
} // StringAndObject
public struct StringIntObject
{
    public String Name;
    public Object Value;
    public int Number;
    public StringIntObject(String Txt, int Nmb, Object Oj)
    {
        Name = Txt;
        Number = Nmb;
        Value = Oj;
    }
} // StringIntObject
public struct TowDoubleValues
{
    public double Value1, Value2;
    public TowDoubleValues(double V1, double V2)
    {
        Value1 = V1;
        Value2 = V2;
    }
} // TowDoubleValues

public struct String2Double
{
    public String Text;
    public double Value1, Value2;
    public String2Double(String Tx, double V1, double V2)
    {
        Text = Tx;
        Value1 = V1;
        Value2 = V2;
    }
} // String2Double 

public struct ObjectAndInt
{
    public object Object;
    public int Int;
    public ObjectAndInt(object bB, int iI)
    {
        Object = bB;
        Int = iI;
    }
}
public struct ObjectValue
{
    public ValueType ValueType;
    public String Name;
    public Object Value;
    public ObjectValue(ValueType VTp, String IName, Object ObValue)
    {
        ValueType = VTp;
        Name = IName;
        Value = ObValue;
    } // ObjectValue
} // ObjectValue
public struct TowStringAndTowBool
{
    public String Key, Text;
    public Boolean Bool1, Bool2;
    public TowStringAndTowBool(String _Key, String _Txt, Boolean _Bool1, Boolean _Bool2)
    {
        Key = _Key;
        Text = _Txt;
        Bool1 = _Bool1;
        Bool2 = _Bool2;
    }
}
public struct StringAndTowBool
{
    public String Key;
    public Boolean Bool1, Bool2;
    public StringAndTowBool(String _Key, Boolean _Bool1, Boolean _Bool2)
    {
        Key = _Key;
        Bool1 = _Bool1;
        Bool2 = _Bool2;
    }
}
public struct IntAndControl
{
    public Int32 Number;
    public Control myControl;
    public IntAndControl(int Nmb, Control Cr)
    {
        Number = Nmb;
        myControl = Cr;
    }
}
public struct StringAndControl
{
    public String Value;
    /// <summary>
    /// The field is typed Component while both constructors take a Control, so code reading it must
    /// cast it back to Control to use control members.
    /// </summary>
    public Component Control;
    public Boolean Boolean;
    public StringAndControl(String Nm, Control Cr)
    {
        Value = Nm;
        Control = Cr;
        Boolean = false;
    }
    public StringAndControl(String Nm, Control Cr, Boolean NBl)
    {
        Value = Nm;
        Control = Cr;
        Boolean = NBl;
    }
}

public struct XMLFileProperties
{
    public XMLFileType FileType;
    public string Guide;

    public static XMLFileProperties LoadFrom(XmlDocument Doc)
    {
        // Starts from None and an empty guide, so every early return and the failure path hand
        // back these defaults unless a later step has already changed them.
        XMLFileProperties N = default;
        N.FileType = XMLFileType.None;
        N.Guide = "";

        try
        {
            // The program name is used as an XPath at document level, so this matches only when
            // the document element has exactly that name.
            XmlNodeList XmlNod = Doc.SelectNodes(ProgramProperties.ProgamName);
            if (XmlNod.Count == 0)
            {
                // Two other root names are tried in order when the first is absent, and the first
                // one that matches is used.
                XmlNod = Doc.SelectNodes("CardsMachineServicesAndRetailManagementSystem");
                if (XmlNod.Count == 0)
                {
                    XmlNod = Doc.SelectNodes("CardsMachineSystem");
                    if (XmlNod.Count == 0)
                    {
                        // If none of the three root names match, a message box is shown and the
                        // defaults are returned without reading further.
                        Functions.MsgBox("هناك خطأ في الملف");
                        return N;
                    }
                }
            }
            // decide file type
            DataTable Table = Functions.GetTableFromXML(XmlNod[0].OuterXml);
            // The first matched element is turned into a table, and only its first row is read; an
            // element that yields no rows leaves the defaults in place.
            if (Table.Rows.Count > 0)
            {
                string Type = Functions.CString(Table.Rows[0]["FileType"]);
                // Only the exact, case-sensitive text "CardDesign" sets a type; any other value
                // leaves FileType at None, but Guide is still read.
                if (Type == "CardDesign")
                {
                    N.FileType = XMLFileType.CardDesign;
                }
                N.Guide = Functions.CString(Table.Rows[0]["Guide"]);
            }
        }
        catch
        {
            // Any exception, such as a missing FileType or Guide column, shows the message and
            // returns what was set so far; if FileType is "CardDesign" but Guide is missing, the
            // result is CardDesign with an empty guide.
            Functions.MsgBox("هناك خطأ في الملف");
        }
        return N;
    } // LoadFrom

} // XMLFileProperties 

public struct IntAndString
{
    public int IntValue;
    public string StringValue;
    public IntAndString(int IntV, string Text)
    {
        IntValue = IntV;
        StringValue = Text;
    }
}
public struct IntStringBoolean
{
    public int IntValue;
    public string StringValue;
    public bool BoolValue;
    public IntStringBoolean(int IntV, string Text, bool _Bool)
    {
        IntValue = IntV;
        StringValue = Text;
        BoolValue = _Bool;
    }
    public IntStringBoolean(int IntV, string Text)
    {
        // The two-argument form leaves BoolValue false.
        BoolValue = false;
        IntValue = IntV;
        StringValue = Text;
    }
}
public struct SingleValue
{
    public string Name;
    public ValueType ValueType;
    public object Value;

    public SingleValue(string vName, ValueType vType, object oValue)
    {
        Name = vName;
        ValueType = vType;
        Value = oValue;
    }
    /// <summary>
    /// Each getter converts Value again on every read with nothing cached, so changing Value
    /// changes all three results.
    /// </summary>
    public string StringValue
    {
        get
        {
            return Functions.CString(Value);
        }
    } // StringValue
    public double NumberValue
    {
        get
        {
            return Functions.CNumber(Value);
        }
    } // NumberValue
    public DateTime DateValue
    {
        get
        {
            return Functions.CDate(Value);
        }
    } // DateValue
} // SingleValue
public struct TowStringsValue
{
    public string Value1, Value2;
    public override string ToString()
    {
        // Joins the two strings with " (", so "A" and "B" give "A (B".
        return Value1 + " (" + Value2;
    } // ToString
    public TowStringsValue(string V1, string V2)
    {
        Value1 = V1;
        Value2 = V2;
    } // TowStringsValue
} // TowStringsValue
public struct TowStringsAndDouble 
{
    public string Value1, Value2;
    public double Number;
    public override string ToString()
    {
        // Builds Value1, " (", Value2, "): ", the number and a fixed Arabic letter; ("A","B",2.5)
        // gives "A (B): 2.5م", and the decimal separator follows the current culture.
        return Value1 + " (" + Value2 + "): " + Number.ToString() + "م";
    }
    public TowStringsAndDouble(string V1, string V2, double N)
    {
        Value1 = V1;
        Value2 = V2;
        Number = N;
    }
}
#pragma warning restore IDE0018 
#pragma warning restore IDE1006 
