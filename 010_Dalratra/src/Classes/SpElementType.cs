/*
 * Element kinds with fixed integer codes; None is -1, and no member uses 3, so casting 3 gives an
 * unnamed value.
 */
namespace Dalratra.Classes
{
	public enum SpElementType
	{
		None = -1,
		Body = 0,
		Head = 1,
		Title = 2,
		Center = 4,
		Label = 5,
		Input = 6,
		Left = 7,
		Right = 8,
		Select = 9,
		Option = 10,
		FieldSet = 11,
		Legend = 12,
		Div = 13,
		Table = 14,
		Tr = 15,
		Td = 16,
		Th = 17,
		Img = 18
	}
}
