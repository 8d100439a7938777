/*
 * Pairs two integers with a DateTime, all set together.
 */
using System;

public struct Int2AndDatetime
{
	public int Number1;

	public int Number2;

	public DateTime Time;

	public Int2AndDatetime(int N1, int N2, DateTime D)
	{
		Number1 = N1;
		Number2 = N2;
		Time = D;
	}
}
