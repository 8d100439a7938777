/*
 * Three comparison outcomes: hidden, visible, or visible and also selected.
 */
namespace AutocompleteMenuNS
{
	public enum CompareResult
	{
		Hidden,
		Visible,
		VisibleAndSelected
	}
}
