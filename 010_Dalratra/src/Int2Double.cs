/// <summary>
/// Pairs one integer with two doubles, all set together.
/// </summary>
public struct Int2Double
{
	public int IntValue;

	public double Value1;

	public double Value2;

	public Int2Double(int _int, double _value1, double _value2)
	{
		IntValue = _int;
		Value1 = _value1;
		Value2 = _value2;
	}
}
