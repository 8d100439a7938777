/*
 * Message box button layouts, where OKOnly is the default zero value.
 */
namespace Dalratra.Classes
{
	public enum MyMessageBoxStyle
	{
		OKOnly,
		OKCancel,
		YesNo
	}
}
