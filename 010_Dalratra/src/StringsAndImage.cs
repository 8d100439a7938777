/// <summary>
/// Holds image bytes and their size with form, card and control ids; ImageID starts at 0.
/// </summary>
public struct StringsAndImage
{
	public int ImageID;

	public int DataSize;

	public string ControlID;

	public string CardID;

	public string FormID;

	public byte[] Data;

	public StringsAndImage(string Frm, string CID, string CrID, byte[] Bts, int Sz)
	{
		FormID = Frm;
		CardID = CID;
		ControlID = CrID;
		Data = Bts;
		DataSize = Sz;
		ImageID = 0;
	}
}
