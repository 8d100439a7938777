/*
 * Defines small value types that pair strings with bools, numbers, lists or card types, along with
 * several helper classes. ListIDCollection is a list of lower-cased IDs filled from rows read
 * through Functions.GetTBReader, and it checks membership case-insensitively.
 * ThreeStringsAndIntCollection looks up entries by their first string. SecriptGenerator assembles
 * SQL select text from a source, conditions and group-by fields. DvicesCollection loads DeviceInfo
 * entries from DefineHardware and filters or looks them up.
 */
using System.Collections.Generic;
using Dalratra.Classes;
using TALNEVAN.EmployeeController;

public struct StringAndBool
{
	public string StringValue;
	public bool BoolValue;

	public StringAndBool(string Srt, bool Bl)
	{
		StringValue = Srt;
		BoolValue = Bl;
	}
}

public struct StringAndDouble
{
	public string Txt;
	public double Value;

	public StringAndDouble(string xT, double Nmb)
	{
		Txt = xT;
		Value = Nmb;
	}
}

public struct StringBoolDoubleInt
{
	public string Text;
	public double NumberValue;
	public bool BoolValue;
	public int IntValue;

	public StringBoolDoubleInt(string xT, double Nmb, bool bl, int ix)
	{
		Text = xT;
		NumberValue = Nmb;
		BoolValue = bl;
		IntValue = ix;
	}
}

public struct StringDoubleObject
{
	public string Text;
	public double Number;
	public object Object;

	public StringDoubleObject(string xT, double Nmb, object dte)
	{
		Text = xT;
		Number = Nmb;
		Object = dte;
	}
}

public struct StringBooleanCardType
{
	public bool Bool;
	public string Value;
	public ICardType CardType;

	public StringBooleanCardType(ICardType Tp, string Vlu, bool Chk)
	{
		CardType = Tp;
		Value = Vlu;
		Bool = Chk;
	}
}

public struct ListStringBooleanCardType
{
	public bool Bool;
	public bool Bool2;
	public string Text;
	public List<string> Value;
	public ICardType CardType;

	public ListStringBooleanCardType(ICardType Tp, List<string> Lst, bool Chk)
	{
		// Value holds the passed list itself, so if Lst is null, Value ends up null.
		Value = new List<string>();
		CardType = Tp;
		Value = Lst;
		Bool = Chk;
		Bool2 = false;
		Text = "";
	}

	public ListStringBooleanCardType(ICardType Tp, List<string> Lst, bool Chk, bool Chk2)
	{
		Value = new List<string>();
		CardType = Tp;
		Value = Lst;
		Bool = Chk;
		Bool2 = Chk2;
		Text = "";
	}

	public ListStringBooleanCardType(ICardType Tp, List<string> Lst, bool Chk, bool Chk2, string vlu)
	{
		Value = new List<string>();
		CardType = Tp;
		Value = Lst;
		Bool = Chk;
		Bool2 = Chk2;
		Text = vlu;
	}

	/// <summary>
	/// This overload always gives Value a fresh empty list.
	/// </summary>
	public ListStringBooleanCardType(ICardType Tp, bool Chk)
	{
		Value = new List<string>();
		CardType = Tp;
		Value = new List<string>();
		Bool = Chk;
		Bool2 = false;
		Text = "";
	}
}

public struct BoolAndInt
{
	public bool Bool;
	public int Number;

	/// <summary>
	/// Number always starts at 0.
	/// </summary>
	public BoolAndInt(bool BoolCheck)
	{
		Bool = BoolCheck;
		Number = 0;
	}
}

public struct DataFormEvent
{
	public EventType EventType;
	public string Statement;
	public string Message;
	public int MessageType;

	public DataFormEvent(EventType Evnt, string Stmnt, string Msg, int MsgTp)
	{
		this.EventType = Evnt;
		Statement = Stmnt;
		Message = Msg;
		MessageType = MsgTp;
	}
}

public struct StringAndInt
{
	public string Txt;
	public int Value;

	public StringAndInt(string FTxt, int Vlu)
	{
		Txt = FTxt;
		Value = Vlu;
	}
}

public struct StringIntAndColInfo
{
	public string Txt;
	public int Number;
	public XtrColInformations ColumnInfo;

	public StringIntAndColInfo(string FTxt, int Vlu, XtrColInformations Op)
	{
		Txt = FTxt;
		Number = Vlu;
		ColumnInfo = Op;
	}
}

namespace Dalratra.Classes
{
public class ListIDCollection : List<string>
{
	private int SourceTable;
	private ICardType _CardType;

	public ICardType CardType
	{
		get { return _CardType;  }
		// Assigning CardType is what sets SourceTable, so the constructors go through this
		// property instead of setting the field.
		set { _CardType = value; SourceTable = DatabaseValues.GetCardSourceTableNumber(_CardType); }
	}
	
	/// <summary>
	/// Runs Qry as given and adds the first column of each row, lower-cased.
	/// </summary>
	public ListIDCollection(string Qry) : base()
	{
		SourceTable = 0;
		_CardType = ICardType.None;
		CardType = ICardType.None;
		TBReader Reader;

		Reader=Functions.GetTBReader(Qry, DataAccessingType.Write);
		while (Reader.Read())
			this.Add(Reader.GetString(0).ToLower());
	}

	public ListIDCollection(ICardType MTp) : base()
	{
		SourceTable = 0;
		_CardType = ICardType.None;
		CardType = MTp;
	}

	public ListIDCollection(string MainID,ICardType MTp) : base()
	{
		SourceTable = 0;
		_CardType = ICardType.None;
		CardType = MTp;
		// Queries only when the card type maps to a positive source table; otherwise the list
		// stays empty. Single quotes in MainID are doubled before it goes into the text.
		if (SourceTable > 0)
		{
			TBReader Reader;
			string Qry = "Select ID from ConnectTable where ConnectTable.MainID='"
				+ (MainID ?? "").Replace("'", "''") + "' and ConnectTable." + "MainTable=" +
				SourceTable + " ";
			Reader=Functions.GetTBReader(Qry, DataAccessingType.Read);
			while (Reader.Read())
				this.Add(Reader.GetString(0).ToLower());
		}
	}

	public void ExtendLoadedItems()
	{
		if (SourceTable <= 0) return;
		TBReader Reader;
		// Loops over a copy because AddItem appends to this list, and changing a List during
		// foreach would throw. Only the original items are expanded; rows added here are not
		// looked up in turn.
		foreach(string x in new List<string>(this))
		{
			string SafeID = (x ?? "").Replace("'", "''");
			// Matches ConnectTable rows where both MainID and ConnectID equal the item, within the
			// current SourceTable.
			Reader = Functions.GetTBReader("Select ID from ConnectTable where ConnectTable.MainID='"
				+ SafeID + "' and ConnectTable."
				+ "MainTable=" + SourceTable
				+ " and ConnectTable.ConnectID='" + SafeID +
				"'",
				DataAccessingType.Read);
			while (Reader.Read())
				this.AddItem(Reader.GetString(0));
		}
	}

	public void AddItem(string CID)
	{
		// Lower-casing keeps CardAccepted's comparison consistent; a null CID throws here.
		this.Add(CID.ToLower());
	}

	public bool CardAccepted(string GD)
	{
		// Linear scan with an exact comparison after lowering, so it matches only entries stored
		// lower-case, as this class's own adders store them.
		GD = GD.ToLower();
		foreach (string thr in this)
		{
			if (string.Equals(thr, GD))
				return true;
		}
		return false;
	}

}

public class ThreeStringsAndIntCollection
{
	public List<ThreeStringsAndInt> Items;
	
	public ThreeStringsAndIntCollection()
	{
		Items = new List<ThreeStringsAndInt>();
	}

	public void AddValue(string V1, string V2, int Im)
	{
		// V3 defaults to an empty string.
		AddValue(V1, V2, "", Im);
	}

	public void AddValue(string V1, string V2, string V3, int Im)
	{
		Items.Add(new ThreeStringsAndInt(V1, V2, V3, Im));
	}

	public ThreeStringsAndInt this[string Ky]
	{
		get
		{
			// A missing key yields an empty entry with Number 0, never null.
			Ky = Ky.ToLower();
			foreach (ThreeStringsAndInt Thr in Items)
			{
				if (string.Equals(Thr.Value1.ToLower(), Ky))
					return Thr;
			}
			return new ThreeStringsAndInt("", "", "", 0);
		}
		set
		{
			Ky = Ky.ToLower();
			for (int i = 0; i < this.Items.Count; i++)
			{
				if (string.Equals(Ky, Items[i].Value1.ToLower()))
				{
					// The stored entry takes value.Value1, not Ky. Setting key "a" with a value
					// whose Value1 is "b" replaces the "a" entry with one found under "b".
					Items[i] = new ThreeStringsAndInt(value.Value1, value.Value2, value.Value3, value.Number);
					return;
				}
			}
			// No existing entry matches, so the value is appended.
			AddValue(value.Value1, value.Value2, value.Value3, value.Number);
		}
	}
}

public class SecriptGenerator
{
	public string DataSource;
	public string SelectStatement;
	public string GroupByFields;
	public List<GeneralCondition> Conditions;

	/// <summary>
	/// Maps a condition type to its SQL operator. None gives an empty string, which makes ToString
	/// skip that condition. Equal and any unlisted type fall through to " = ".
	/// </summary>
	private string fCondType(ConditionType c)
	{
		switch (c)
		{
			case ConditionType.MoreThan:
				return " > ";
			case ConditionType.LessThan:
				return " < ";
			case ConditionType.MoreThanOrEqual:
				return " >= ";
			case ConditionType.LessThanOrEqual:
				return " <= ";
			case ConditionType.NotEqual:
				return " <> ";
			case ConditionType.None:
				return "";
		}
		return " = ";
	}

	public SecriptGenerator()
	{
		DataSource = "";
		SelectStatement = "";
		GroupByFields = "";
		Conditions = null;
		Conditions = new List<GeneralCondition>();
	}

	public void AddCondition(string Field, string Value)
	{
		AddCondition(Field, Value, ValueType.Text);
	}

	public void AddCondition(string Field, string Value, ValueType VType)
	{
		AddCondition(Field, Value, VType, ConditionType.Equal);
	}

	public void AddCondition(string Field, string Value, ValueType VType, ConditionType _ConditionType)
	{
		Conditions.Add(new GeneralCondition(Field, Value, VType, _ConditionType));
	}

	public override string ToString()
	{
		// This writes the derived text back into SelectStatement, so the field stays changed after
		// the call.
		if (Functions.NoText(SelectStatement) && !Functions.NoText(DataSource))
			SelectStatement = "Select " + DataSource;

		if (Functions.NoText(SelectStatement)) return "";

		string Qry = SelectStatement.Trim();
		// The check is a substring match anywhere in the text, not a prefix check.
		if (!Qry.ToLower().Contains("select"))
			Qry = "Select " + SelectStatement;

		string Cnds = "";
		string Cf = "";
		string ConDt;
		foreach (GeneralCondition cnd in this.Conditions)
		{
			ConDt = fCondType(cnd.ConditionType);
			if (!Functions.NoText(ConDt))
			{
				// Fields are qualified with DataSource whenever it is set.
				if (Functions.NoText(this.DataSource))
					Cf = cnd.Field + ConDt;
				else
					Cf = DataSource + "." + cnd.Field + ConDt;
				switch (cnd.ValueType)
				{
					// Number, Date and CheckBox values are inserted unquoted and as given; every
					// other type is quoted with its single quotes doubled.
					case ValueType.Number:
					case ValueType.Date:
					case ValueType.CheckBox:
						Cf = Cf + cnd.Value;
						break;
					default:
						Cf = Cf + "'" + (cnd.Value ?? "").Replace("'", "''") + "'";
						break;
				}

				// Joins conditions with " and " after the first. With DataSource "T", Name='x' and
				// Age>5 give " T.Name = 'x'  and  T.Age > 5 ", which is then prefixed with " Where
				// ".
				if (Cnds.Length > 1)
					Cnds = Cnds + " and ";
				Cnds = Cnds + " " + Cf + " ";
			}
		}

		if (!Functions.NoText(Cnds))
			Cnds = " Where " + Cnds;

		Qry = Qry + Cnds;

		// Group By is appended after any Where clause.
		if (!Functions.NoText(this.GroupByFields))
			Qry = Qry + " Group By " + GroupByFields;

		return Qry;
	}
}

public class DvicesCollection
{
	public List<DeviceInfo> Items;

	public DvicesCollection()
	{
		// Loads every device from DefineHardware, and GetForType filters this loaded list.
		Items = DefineHardware.GetDevices();
	}

	public List<DeviceInfo> GetForType(DeviceType Tp)
	{
		// Returns a new list, so changing it leaves Items unchanged.
		List<DeviceInfo>Lst = new List<DeviceInfo>();
		foreach (DeviceInfo dv in this.Items)
		{
			if (dv.DeviceType == Tp)
				Lst.Add(dv);
		}
		return Lst;
	}

	public DvicesCollection(DeviceType Tp)
	{
		// Loads only devices of the given type.
		Items = DefineHardware.GetDevices(Tp);
	}

	public DeviceInfo this[string DvName]
	{
		get
		{
			// Compares against DeviceGuide, ignoring case. When nothing matches, it returns a new
			// default DeviceInfo instead of null.
			DvName = DvName.ToLower();
			foreach (DeviceInfo dvs in Items)
			{
				if (string.Equals(dvs.DeviceGuide.ToLower(), DvName))
				{
					return dvs;
				}
			}
			return new DeviceInfo();
		}

	}
}
}
