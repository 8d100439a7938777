/// <summary>
/// Four integer margins; the four-argument constructor takes left, top, right, bottom.
/// </summary>
public struct SpMargins
{
	public int Left;

	public int Right;

	public int Top;

	public int Bottom;

	public SpMargins(int All)
	{
		Bottom = (Top = (Right = (Left = All)));
	}

	public SpMargins(int mLeft, int mTop, int mRight, int mBottom)
	{
		Left = mLeft;
		Right = mRight;
		Top = mTop;
		Bottom = mBottom;
	}
}
