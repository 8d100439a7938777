/*
 * Two message box results; Cancel is first, so a default value means Cancel.
 */
namespace Dalratra.Classes
{
	public enum MyMessageBoxResult
	{
		Cancel,
		OK
	}
}
