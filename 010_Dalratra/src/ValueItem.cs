/*
 * Holds a named, captioned value of a given ValueType, plus an optional card type to search in;
 * Number and Text are views of the same Value object through the Functions conversions.
 */
using System.Collections.Generic;
using Dalratra.Classes;

public struct ValueItem
{
	public List<object> Values;

	public string Name;

	public object Value;

	public string Caption;

	public ValueType ItemType;

	public ICardType SearchIn;

	/// <summary>
	/// Reads convert Value on each access; setting Number or Text replaces Value, which keeps the
	/// type last assigned.
	/// </summary>
	public double Number
	{
		get
		{
			return Functions.CNumber(Value);
		}
		set
		{
			Value = value;
		}
	}

	public string Text
	{
		get
		{
			return Functions.CString(Value);
		}
		set
		{
			Value = value;
		}
	}

	/// <summary>
	/// Joins Name, the literal [D] and the converted Text.
	/// </summary>
	public override string ToString()
	{
		return Name + "[D]" + Text;
	}

	public ValueItem(string iName, string Cptn, object Vlu, ValueType vTp)
	{
		Name = iName;
		Value = Vlu;
		ItemType = vTp;
		SearchIn = ICardType.None;
		Caption = Cptn;
		Values = new List<object>();
	}

	public ValueItem(string iName, string Cptn, object Vlu, ValueType vTp, ICardType CTp)
	{
		Name = iName;
		Value = Vlu;
		ItemType = vTp;
		SearchIn = CTp;
		Caption = Cptn;
		Values = new List<object>();
	}
}
