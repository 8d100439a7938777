/// <summary>
/// Groups four integers with a string and a flag; the one-argument form sets all integers alike
/// with empty Text, and Bool stays false unless passed.
/// </summary>
public struct FourIntBoolString
{
	public int Int1;

	public int Int2;

	public int Int3;

	public int Int4;

	public string Text;

	public bool Bool;

	public FourIntBoolString(int All)
	{
		Int1 = All;
		Int2 = All;
		Int3 = All;
		Int4 = All;
		Text = "";
		Bool = false;
	}

	public FourIntBoolString(int V1, int V2, int V3, int V4, string Txt)
	{
		Int1 = V1;
		Int2 = V2;
		Int3 = V3;
		Int4 = V4;
		Text = Txt;
		Bool = false;
	}

	public FourIntBoolString(int V1, int V2, int V3, int V4, bool Bl, string Txt)
	{
		Int1 = V1;
		Int2 = V2;
		Int3 = V3;
		Int4 = V4;
		Text = Txt;
		Bool = Bl;
	}
}
