/*
 * Describes a condition on a named field: a string value, its ValueType and a ConditionType, which
 * is Equal when the three-argument constructor is used.
 */
using Dalratra.Classes;
public struct GeneralCondition
{
	public string Field;

	public string Value;

	public ValueType ValueType;

	public ConditionType ConditionType;

	public GeneralCondition(string _Field, string _Value, ValueType _ValueType)
	{
		ConditionType = ConditionType.Equal;
		Field = _Field;
		Value = _Value;
		ValueType = _ValueType;
	}

	public GeneralCondition(string _Field, string _Value, ValueType _ValueType, ConditionType _ConditionType)
	{
		ConditionType = _ConditionType;
		Field = _Field;
		Value = _Value;
		ValueType = _ValueType;
	}
}
