/// <summary>
/// Holds four doubles, set one by one or all to a single value.
/// </summary>
public struct Double4Values
{
	public double Value1;

	public double Value2;

	public double Value3;

	public double Value4;

	public Double4Values(double V1, double V2, double V3, double V4)
	{
		Value1 = V1;
		Value2 = V2;
		Value3 = V3;
		Value4 = V4;
	}

	public Double4Values(double All)
	{
		Value1 = All;
		Value2 = All;
		Value3 = All;
		Value4 = All;
	}
}
