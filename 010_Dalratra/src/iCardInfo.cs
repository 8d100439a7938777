/*
 * Describes a card by value and ICardType with a fresh property collection; Number, BoolValue and
 * Name start at 0, false and empty.
 */
using Dalratra.Classes;

public struct iCardInfo
{
	public StringAndObjectCollection Properties;

	public string Value;

	public ICardType CardType;

	public int Number;

	public bool BoolValue;

	public string Name;

	public iCardInfo(string vlu, ICardType ctp)
	{
		Properties = new StringAndObjectCollection();
		CardType = ctp;
		Value = vlu;
		Number = 0;
		BoolValue = false;
		Name = "";
	}
}
