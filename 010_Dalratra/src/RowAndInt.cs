/*
 * Pairs an iGrid row with an index and a type code defaulting to 0.
 */
using TenTec.Windows.iGridLib;

public struct RowAndInt
{
	public iGRow Row;

	public int Index;

	public int iType;

	public RowAndInt(iGRow Rw, int Ix)
	{
		Row = Rw;
		Index = Ix;
		iType = 0;
	}

	public RowAndInt(iGRow Rw, int Ix, int Tp)
	{
		Row = Rw;
		Index = Ix;
		iType = Tp;
	}
}
