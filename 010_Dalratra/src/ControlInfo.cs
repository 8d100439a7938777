/*
 * Bundles the settings for one control: its ControlType, two integers, a caption, an icon and an
 * id. Both constructors leave Items and RelatedExtraOptions null, so callers must create those
 * lists before adding to them.
 */
using System.Collections.Generic;
using System.Drawing;
using Dalratra.Classes;

public struct ControlInfo
{
	public List<ValueItem> Items;

	public ControlType ControlType;

	public int IntValue;

	public int IntValue02;

	public string Text;

	public Image Icon;

	public int MyID;

	public List<StringAndObject> RelatedExtraOptions;

	public ControlInfo(ControlType Tp, int Nmb, string Txt, Image Icn, int Nmb2)
	{
		ControlType = Tp;
		IntValue = Nmb;
		Text = Txt;
		Icon = Icn;
		IntValue02 = Nmb2;
		MyID = 0;
		RelatedExtraOptions = null;
		Items = null;
	}

	/// <summary>
	/// Same as the five-argument form, but also sets MyID, which the other form leaves at 0.
	/// </summary>
	public ControlInfo(ControlType Tp, int Nmb, string Txt, Image Icn, int Nmb2, int ControlID)
	{
		ControlType = Tp;
		IntValue = Nmb;
		Text = Txt;
		Icon = Icn;
		IntValue02 = Nmb2;
		MyID = ControlID;
		RelatedExtraOptions = null;
		Items = null;
	}
}
