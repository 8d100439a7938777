/*
 * Carries a data-entry box's result: the table, whether it was accepted, whether defaults should
 * be restored, and an optional grid; omitted arguments stay false or null.
 */
using Dalratra.Classes;
using Dalratra.Controls.EnterDataXtra;

public struct DataBoxResault
{
	public yDataTable Data;

	public bool Accepted;

	public bool RestoreDefault;

	public XtrEnterDataGrid Tv;

	public DataBoxResault(yDataTable Dt, bool Acpt)
	{
		Tv = null;
		Data = Dt;
		Accepted = Acpt;
		RestoreDefault = false;
	}

	public DataBoxResault(yDataTable Dt, bool Acpt, bool Rstd)
	{
		Tv = null;
		Data = Dt;
		Accepted = Acpt;
		RestoreDefault = Rstd;
	}

	public DataBoxResault(yDataTable Dt, bool Acpt, bool Rstd, XtrEnterDataGrid Grd)
	{
		Tv = Grd;
		Data = Dt;
		Accepted = Acpt;
		RestoreDefault = Rstd;
	}
}
